using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ModbusRTULib;
using System.IO;
using System.Threading.Tasks;

namespace ModbusTXandTx
{
    public partial class FemMain : Form
    {
        /// <summary>
        /// Writes all alarm and protection parameters as seven register blocks, four alarm frames
        /// then three protection frames, and reports every result.
        /// </summary>
        private void btnSet_AllAlarmAndProtectPara_Click(object sender, EventArgs e)
        {
            btnSet_AllAlarmAndProtectPara.Enabled = false;
            try
            {
                // 帧1：预警告警参数（地址 10752 开始，36 寄存器）
                ushort[] frame1Vals = new ushort[36];
                // All 84 values are read before the first write below, so if any read throws, the
                // catch runs with nothing written to the device yet.
                frame1Vals[0] = GetModbusValue(this.txtb_CellOverVoltAlarm,0,4200,1);
                frame1Vals[1] = GetModbusValue(this.txtb_CellOverVoltAlarmRe,0,4200,1);
                frame1Vals[2] = GetModbusValue(this.txtb_CellOverVoltAlarmDelay,0,4200,1);
                frame1Vals[3] = GetModbusValue(this.txtb_CellOverVoltAlarmReDelay,0,4200,1);
                frame1Vals[4] = GetModbusValue(this.txtb_TotalOverVoltAlarm,0,4200,10);
                frame1Vals[5] = GetModbusValue(this.txtb_TotalOverVoltAlarmRe,0,4200,10);
                frame1Vals[6] = GetModbusValue(this.txtb_TotalOverVoltAlarmDelay,0,4200,1);
                frame1Vals[7] = GetModbusValue(this.txtb_TotalOverVoltAlarmReDelay,0,4200,1);
                frame1Vals[8] = GetModbusValue(this.txtb_ChgOCAlarm,0,4200,10);
                frame1Vals[9] = GetModbusValue(this.txtb_ChgOCAlarmRe,0,4200,10);
                frame1Vals[10] = GetModbusValue(this.txtb_ChgOCAlarmDelay,0,4200,1);
                frame1Vals[11] = GetModbusValue(this.txtb_ChgOCAlarmReDelay,0,4200,1);
                frame1Vals[12] = GetModbusValue(this.txtb_CellUnderVoltAlarm,0,4200,1);
                frame1Vals[13] = GetModbusValue(this.txtb_CellUnderVoltAlarmRe,0,4200,1);
                frame1Vals[14] = GetModbusValue(this.txtb_CellUnderVoltAlarmDelay,0,4200,1);
                frame1Vals[15] = GetModbusValue(this.txtb_CellUnderVoltAlarmReDelay,0,4200,1);
                frame1Vals[16] = GetModbusValue(this.txtb_TotalUnderVoltAlarm,0,4200,10);
                frame1Vals[17] = GetModbusValue(this.txtb_TotalUnderVoltAlarmRe,0,4200,10);
                frame1Vals[18] = GetModbusValue(this.txtb_TotalUnderVoltAlarmDelay,0,4200,1);
                frame1Vals[19] = GetModbusValue(this.txtb_TotalUnderVoltAlarmReDelay,0,4200,1);
                frame1Vals[20] = GetModbusValue(this.txtb_DsgOCAlarm,0,4200,10);
                frame1Vals[21] = GetModbusValue(this.txtb_DsgOCAlarmRe,0,4200,10);
                frame1Vals[22] = GetModbusValue(this.txtb_DsgOCAlarmDelay,0,4200,1);
                frame1Vals[23] = GetModbusValue(this.txtb_DsgOCAlarmReDelay,0,4200,1);
                frame1Vals[24] = GetModbusValue(this.txtb_ChgHighTempAlarm, -10000, 10000, 10);
                frame1Vals[25] = GetModbusValue(this.txtb_ChgHighTempAlarmRe, -10000, 10000, 10);
                frame1Vals[26] = GetModbusValue(this.txtb_ChgHighTempAlarmDelay,0,4200,1);
                frame1Vals[27] = GetModbusValue(this.txtb_ChgHighTempAlarmReDelay,0,4200,1);
                frame1Vals[28] = GetModbusValue(this.txtb_ChgLowTempAlarm, -10000, 10000, 10);
                frame1Vals[29] = GetModbusValue(this.txtb_ChgLowTempAlarmRe, -10000, 10000, 10);
                frame1Vals[30] = GetModbusValue(this.txtb_ChgLowTempAlarmDelay,0,4200,1);
                frame1Vals[31] = GetModbusValue(this.txtb_ChgLowTempAlarmReDelay,0,4200,1);
                frame1Vals[32] = GetModbusValue(this.txtb_LowSOCAlm,0,100,10);
                frame1Vals[33] = GetModbusValue(this.txtb_LowSOCAlmRe,0,100,10);
                frame1Vals[34] = GetModbusValue(this.txtb_LowSOCAlmDelay,0,4200,1);
                frame1Vals[35] = GetModbusValue(this.txtb_LowSOCAlmReDelay,0,4200,1);

                // 帧2：预警告警参数（地址 10792 开始，12 寄存器）
                ushort[] frame2Vals = new ushort[12];
                frame2Vals[0] = GetModbusValue(this.txtb_PowerTempHighAlarm, -10000, 10000, 10);
                frame2Vals[1] = GetModbusValue(this.txtb_PowerTempHighAlarmRe, -10000, 10000, 10);
                frame2Vals[2] = GetModbusValue(this.txtb_PowerTempHighAlarmDelay,0,4200,1);
                frame2Vals[3] = GetModbusValue(this.txtb_PowerTempHighAlarmReDelay,0,4200,1);
                frame2Vals[4] = GetModbusValue(this.txtb_EnvirTempHighAlarm, -10000, 10000, 10);
                frame2Vals[5] = GetModbusValue(this.txtb_EnvirTempHighAlarmRe, -10000, 10000, 10);
                frame2Vals[6] = GetModbusValue(this.txtb_EnvirTempHighAlarmDelay,0,4200,1);
                frame2Vals[7] = GetModbusValue(this.txtb_EnvirTempHighAlarmReDelay,0,4200,1);
                frame2Vals[8] = GetModbusValue(this.txtb_EnvirTempLowAlarm, -10000, 10000, 10);
                frame2Vals[9] = GetModbusValue(this.txtb_EnvirTempLowAlarmRe, -10000, 10000, 10);
                frame2Vals[10] = GetModbusValue(this.txtb_EnvirTempLowAlarmDelay,0,4200,1);
                frame2Vals[11] = GetModbusValue(this.txtb_EnvirTempLowAlarmReDelay,0,4200,1);

                // 帧3：预警告警参数（地址 10808 开始，12 寄存器）
                ushort[] frame3Vals = new ushort[12];
                frame3Vals[0] = GetModbusValue(this.txtb_DsgHighTempAlarm, -10000, 10000, 10);
                frame3Vals[1] = GetModbusValue(this.txtb_DsgHighTempAlarmRe, -10000, 10000, 10);
                frame3Vals[2] = GetModbusValue(this.txtb_DsgHighTempAlarmDelay,0,4200,1);
                frame3Vals[3] = GetModbusValue(this.txtb_DsgHighTempAlarmReDelay,0,4200,1);
                frame3Vals[4] = GetModbusValue(this.txtb_DsgLowTempAlarm, -10000, 10000, 10);
                frame3Vals[5] = GetModbusValue(this.txtb_DsgLowTempAlarmRe, -10000, 10000, 10);
                frame3Vals[6] = GetModbusValue(this.txtb_DsgLowTempAlarmDelay,0,4200,1);
                frame3Vals[7] = GetModbusValue(this.txtb_DsgLowTempAlarmReDelay,0,4200,1);
                frame3Vals[8] = GetModbusValue(this.txtb_CellDiffVoltAlarm,0,4200,1);
                frame3Vals[9] = GetModbusValue(this.txtb_CellDiffVoltAlarmRe,0,4200,1);
                frame3Vals[10] = GetModbusValue(this.txtb_CellDiffVoltAlarmDelay,0,4200,1);
                frame3Vals[11] = GetModbusValue(this.txtb_CellDiffVoltAlarmReDelay,0,4200,1);
                
                // 帧4：预警告警参数（地址 10828 开始，4 寄存器）
                ushort[] frame4Vals = new ushort[4];
                frame4Vals[0] = GetModbusValue(this.txtb_CLTempHighAlarm, -10000, 10000, 10);
                frame4Vals[1] = GetModbusValue(this.txtb_CLTempHighAlarmRe, -10000, 10000, 10);
                frame4Vals[2] = GetModbusValue(this.txtb_CLTempHighAlarmDelay,0,600,1);
                frame4Vals[3] = GetModbusValue(this.txtb_CLTempHighAlarmReDelay,0,600,1);

                // 帧5：保护参数（地址 9728 开始，32 寄存器）
                ushort[] frame5Vals = new ushort[32];
                frame5Vals[0] = GetModbusValue(this.txtb_CellOverVoltProtect,0,4200,1);
                frame5Vals[1] = GetModbusValue(this.txtb_CellOverVoltProtectRe,0,4200,1);
                frame5Vals[2] = GetModbusValue(this.txtb_CellOverVoltProtectDelay,0,4200,1);
                frame5Vals[3] = GetModbusValue(this.txtb_CellOverVoltProtectReDelay, 0, 4200, 1);
                frame5Vals[4] = GetModbusValue(this.txtb_TotalOverVoltPortect, 0, 4200, 10);  
                frame5Vals[5] = GetModbusValue(this.txtb_TotalOverVoltPortectRe, 0, 4200, 10);
                frame5Vals[6] = GetModbusValue(this.txtb_TotalOverVoltPortectDelay, 0, 4200, 1);
                frame5Vals[7] = GetModbusValue(this.txtb_TotalOverVoltPortectReDelay, 0, 4200, 1);
                frame5Vals[8] = GetModbusValue(this.txtb_ChgOCProtect1, 0, 4200, 10);   
                frame5Vals[9] = GetModbusValue(this.txtb_ChgOCProtect1Re, 0, 4200, 10);
                frame5Vals[10] = GetModbusValue(this.txtb_ChgOCProtect1Delay, 0, 4200, 1);
                frame5Vals[11] = GetModbusValue(this.txtb_ChgOCProtect1ReDelay, 0, 4200, 1);
                frame5Vals[12] = GetModbusValue(this.txtb_CellUnderVoltProtect, 0, 4200, 1);
                frame5Vals[13] = GetModbusValue(this.txtb_CellUnderVoltProtectRe, 0, 4200, 1);
                frame5Vals[14] = GetModbusValue(this.txtb_CellUnderVoltProtectDelay, 0, 4200, 1);
                frame5Vals[15] = GetModbusValue(this.txtb_CellUnderVoltProtectReDelay, 0, 4200, 1);
                frame5Vals[16] = GetModbusValue(this.txtb_TotalUnderVoltProtect, 0, 4200, 10);   
                frame5Vals[17] = GetModbusValue(this.txtb_TotalUnderVoltProtectRe, 0, 4200, 10);
                frame5Vals[18] = GetModbusValue(this.txtb_TotalUnderVoltProtectDelay, 0, 4200, 1);
                frame5Vals[19] = GetModbusValue(this.txtb_TotalUnderVoltProtectReDelay, 0, 4200, 1);
                frame5Vals[20] = GetModbusValue(this.txtb_DsgOCProtect1, 0, 4200, 10);   
                frame5Vals[21] = GetModbusValue(this.txtb_DsgOCProtect1Re, 0, 4200, 10);
                frame5Vals[22] = GetModbusValue(this.txtb_DsgOCProtect1Delay, 0, 4200, 1);
                frame5Vals[23] = GetModbusValue(this.txtb_DsgOCProtect1ReDelay, 0, 4200, 1);
                frame5Vals[24] = GetModbusValue(this.txtb_ChgHighTempProtect, -10000, 10000, 10);
                frame5Vals[25] = GetModbusValue(this.txtb_ChgHighTempProtectRe, -10000, 10000, 10);
                frame5Vals[26] = GetModbusValue(this.txtb_ChgHighTempProtectDelay, 0, 4200, 1);
                frame5Vals[27] = GetModbusValue(this.txtb_ChgHighTempProtectReDelay, 0, 4200, 1);
                frame5Vals[28] = GetModbusValue(this.txtb_ChgLowTempProtect, -10000, 10000, 10);
                frame5Vals[29] = GetModbusValue(this.txtb_ChgLowTempProtectRe, -10000, 10000, 10);
                frame5Vals[30] = GetModbusValue(this.txtb_ChgLowTempProtectDelay, 0, 4200, 1);
                frame5Vals[31] = GetModbusValue(this.txtb_ChgLowTempProtectReDelay, 0, 4200, 1);

                // 帧6：保护参数（地址 9764 开始，32 寄存器）
                ushort[] frame6Vals = new ushort[32];
                frame6Vals[0] = GetModbusValue(this.txtb_ChgOCProtect2, 0, 4200, 10);   
                frame6Vals[1] = GetModbusValue(this.txtb_ChgOCProtect2Re, 0, 4200, 10);
                frame6Vals[2] = GetModbusValue(this.txtb_ChgOCProtect2Delay, 0, 4200, 1);
                frame6Vals[3] = GetModbusValue(this.txtb_ChgOCProtect2ReDelay, 0, 4200, 1);
                frame6Vals[4] = GetModbusValue(this.txtb_PowerTempHighProtect, -10000, 10000, 10);
                frame6Vals[5] = GetModbusValue(this.txtb_PowerTempHighProtectRe, -10000, 10000, 10);
                frame6Vals[6] = GetModbusValue(this.txtb_PowerTempHighProtectDelay, 0, 4200, 1);
                frame6Vals[7] = GetModbusValue(this.txtb_PowerTempHighProtectReDelay, 0, 4200, 1);
                frame6Vals[8] = GetModbusValue(this.txtb_EnvirTempHighProtect, -10000, 10000, 10);
                frame6Vals[9] = GetModbusValue(this.txtb_EnvirTempHighProtectRe, -10000, 10000, 10);
                frame6Vals[10] = GetModbusValue(this.txtb_EnvirTempHighProtectDelay, 0, 4200, 1);
                frame6Vals[11] = GetModbusValue(this.txtb_EnvirTempHighProtectReDelay, 0, 4200, 1);
                frame6Vals[12] = GetModbusValue(this.txtb_EnvirTempLowProtect, -10000, 10000, 10);
                frame6Vals[13] = GetModbusValue(this.txtb_EnvirTempLowProtectRe, -10000, 10000, 10);
                frame6Vals[14] = GetModbusValue(this.txtb_EnvirTempLowProtectDelay, 0, 4200, 1);
                frame6Vals[15] = GetModbusValue(this.txtb_EnvirTempLowProtectReDelay, 0, 4200, 1);
                frame6Vals[16] = GetModbusValue(this.txtb_DsgOCProtect2, 0, 4200, 10);   
                frame6Vals[17] = GetModbusValue(this.txtb_DsgOCProtect2Re, 0, 4200, 10);
                frame6Vals[18] = GetModbusValue(this.txtb_DsgOCProtect2Delay, 0, 4200, 1);
                frame6Vals[19] = GetModbusValue(this.txtb_DsgOCProtect2ReDelay, 0, 4200, 1);
                frame6Vals[20] = GetModbusValue(this.txtb_DsgHighTempProtect, -10000, 10000, 10);
                frame6Vals[21] = GetModbusValue(this.txtb_DsgHighTempProtectRe, -10000, 10000, 10);
                frame6Vals[22] = GetModbusValue(this.txtb_DsgHighTempProtectDelay, 0, 4200, 1);
                frame6Vals[23] = GetModbusValue(this.txtb_DsgHighTempProtectReDelay, 0, 4200, 1);
                frame6Vals[24] = GetModbusValue(this.txtb_DsgLowTempProtect, -10000, 10000, 10);
                frame6Vals[25] = GetModbusValue(this.txtb_DsgLowTempProtectRe, -10000, 10000, 10);
                frame6Vals[26] = GetModbusValue(this.txtb_DsgLowTempProtectDelay, 0, 4200, 1);
                frame6Vals[27] = GetModbusValue(this.txtb_DsgLowTempProtectReDelay, 0, 4200, 1);
                frame6Vals[28] = GetModbusValue(this.txtb_CellDiffVoltProtect, 0, 4200, 1);
                frame6Vals[29] = GetModbusValue(this.txtb_CellDiffVoltProtectRe, 0, 4200, 1);
                frame6Vals[30] = GetModbusValue(this.txtb_CellDiffVoltProtectDelay, 0, 4200, 1);
                frame6Vals[31] = GetModbusValue(this.txtb_CellDiffVoltProtectReDelay, 0, 4200, 1);

                // 帧7：保护参数（地址9804 开始，4 寄存器）
                ushort[] frame7Vals = new ushort[4];

                frame7Vals[0] = GetModbusValue(this.txtb_CLTempHighProtect, -10000, 10000, 10);
                frame7Vals[1] = GetModbusValue(this.txtb_CLTempHighProtectRe, -10000, 10000, 10);
                frame7Vals[2] = GetModbusValue(this.txtb_CLTempHighProtectDelay, 0, 600, 1);
                frame7Vals[3] = GetModbusValue(this.txtb_CLTempHighProtectReDelay, 0, 600, 1);
                // 发送所有帧
                bool f1Result = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(), 0x2A00, frame1Vals);
                // Each frame is written whatever the previous one returned; the results are only
                // gathered for the message box. These waits block the UI thread, about 0.6 s over
                // the six gaps.
                Task.Delay(100).Wait();
                // 0x2A28 is 10792. Frame 1 covers 10752 to 10787, so the four registers between
                // them are not written here.
                bool f2Result = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(), 0x2A28, frame2Vals);
                Task.Delay(100).Wait();
                bool f3Result = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(), 0x2A38, frame3Vals);
                Task.Delay(100).Wait();
                bool f4Result = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(), 0x2A4C, frame4Vals);
                 Task.Delay(100).Wait();
                bool f5Result = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(), 0x2600, frame5Vals);
                Task.Delay(100).Wait();
                // 0x2624 is 9764. Frame 5 ends at 9759, so the four registers between are skipped.
                // Frame 6 ends at 9795 and frame 7 starts at 0x264C, which is 9804.
                bool f6Result = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(), 0x2624, frame6Vals);
                Task.Delay(100).Wait();
                bool f7Result = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(), 0x264C, frame7Vals);


                // The icon turns to Warning if any of the seven writes returned false.
                MessageBox.Show(
                    $"帧1发送: {f1Result}\n" +
                    $"帧2发送: {f2Result}\n" +
                    $"帧3发送: {f3Result}\n" +
                    $"帧4发送: {f4Result}\n" +
                    $"帧5发送: {f5Result}\n" +
                    $"帧6发送: {f6Result}\n" +
                    $"帧7发送: {f7Result}\n" ,
                    "写入结果",
                    MessageBoxButtons.OK,
                    (f1Result && f2Result && f3Result && f4Result && f5Result && f6Result && f7Result) ? MessageBoxIcon.Information : MessageBoxIcon.Warning);
                
            }
            catch (Exception ex)
            {
                MessageBox.Show("写入失败: " + ex.Message,
                    "错误",MessageBoxButtons.OK,MessageBoxIcon.Error);
            }
            finally
            {
                // 恢复按钮可用性
                btnSet_AllAlarmAndProtectPara.Enabled = true;
            }
        }
        private void btn_Selectbin_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                txtb_BinPath.Text = openFileDialog1.FileName;
                txtb_BinName.Text = Path.GetFileName(openFileDialog1.FileName);

                // 设置进度条最大值为文件大小（备用）
                FileInfo fileInfo = new FileInfo(openFileDialog1.FileName);
                // The upgrade sets Maximum again from the bytes it reads, so this value only
                // matters until then.
                progressBar1.Maximum = (int)fileInfo.Length;
            }
        }

        // 每包固件数据的字节数：长度用一个字节发送
        private const int CHUNK_SIZE = 128;
        // 取消升级：升级循环中由“取消升级”按钮置位
        private bool upgradeCancelled = false;

        /// <summary>
        /// Sends the file in CHUNK_SIZE pieces, then the end frame, then the reset command. The
        /// result label ends as PASS, FAIL or ERROR.
        /// </summary>
        public void btn_StartUpgrade_Click(object sender, EventArgs e)
        {
            // This click happens before the file check, so it runs even when the upgrade then
            // stops for a missing file.
            if(btn_Start.Text == "停止读取") {btn_Start.PerformClick();}

            if (!File.Exists(txtb_BinPath.Text))
            {
                MessageBox.Show("请选择升级固件！"); return;
            }

            // Stays disabled for the whole run because DoEvents in the loop lets other clicks
            // through. This keeps a second upgrade from starting inside the first.
            btn_StartUpgrade.Enabled = false;
            upgradeCancelled = false;
            lab_Result.Text = "升级中...";
            lab_Result.ForeColor = System.Drawing.Color.Blue;
            progressBar1.Value = 0;

            try
            {
                byte[] fileData = File.ReadAllBytes(txtb_BinPath.Text);
                // The bar follows the file as read now, which may differ from the one selected.
                progressBar1.Maximum = fileData.Length;
                bool success = true;

                // 逐包切分数据并发送
                for (int offset = 0; offset < fileData.Length && success; offset += CHUNK_SIZE)
                {
                    int remaining = Math.Min(CHUNK_SIZE, fileData.Length - offset);
                    byte[] chunk = new byte[remaining];
                    Array.Copy(fileData, offset, chunk, 0, remaining);

                    
                    byte[] frame = BuildDataFrame(chunk, offset);

                    success = SendFrameWithRetry(frame, 5);
                    // Offset is always below fileData.Length, which is the Maximum set from the
                    // bytes just read, so this stays in range. It shows where the chunk started,
                    // so a 300-byte file tops out at 256, or 85%.
                    progressBar1.Value = offset;
                    lbl_Progress.Text = $"{offset * 100 / fileData.Length}%";
                    Application.DoEvents();
                    // The flag is seen only because the DoEvents call above lets the cancel click
                    // run. It is checked after the send, so the current chunk still goes out, and
                    // the 200 ms pause below still runs before the loop exits.
                    if (upgradeCancelled) success = false;

                    Task.Delay(200).Wait();
                }

                // 发送结束帧
                if (success)
                {
                    // Reached only when every chunk went through and no cancel was seen.
                    byte[] endFrame = BuildEndFrame(fileData);
                    success = SendFrameWithRetry(endFrame, 5);
                    Task.Delay(500).Wait();
                }

                // 结束帧发送成功后才重启
                if (success)
                {
                    byte[] resetCmd = new byte[]{
                        0x30, 0x78, 0x31, 0x33, 0x30, 0x30, 0x20, 0x72, 0x65, 0x73, 0x65, 0x74};
                    // The reset result is not checked; PASS depends only on the chunks and the end
                    // frame.
                    modbusRTU.SendCustomCommand(resetCmd);
                    lbl_Progress.Text = "100%";
                }

                lab_Result.Text = success ? "PASS" : "FAIL";
                lab_Result.ForeColor = success ? System.Drawing.Color.Green : System.Drawing.Color.Red;
            }
            catch
            {
                // Any exception lands here, including one from reading the file. If it came
                // earlier, neither the end frame nor the reset is sent.
                lab_Result.Text = "ERROR";
                lab_Result.ForeColor = System.Drawing.Color.Red;
            }
            finally
            {
                btn_StartUpgrade.Enabled = true;
            }
        }

        /// <summary>
        /// Only sets the flag; the upgrade loop sees it after its current chunk.
        /// </summary>
        public void btn_CancelUpgrade_Click(object sender, EventArgs e)
        {
            upgradeCancelled = true;
        }

        private byte[] BuildDataFrame(byte[] data, int offset)
        {
            // Layout is D0, 80 10, 00, length, data, then the CRC. A full 128-byte chunk gives 133
            // bytes before the CRC.
            using (MemoryStream ms = new MemoryStream())
            {
                ms.WriteByte(0xD0);
                WriteUInt16BigEndian(ms, 0x8010);
                ms.WriteByte(0x00);
                // The length goes out as a single byte, so CHUNK_SIZE must stay at or below 255,
                // or this byte wraps.
                ms.WriteByte((byte)data.Length);
                ms.Write(data, 0, data.Length);

                byte[] data1 = ms.ToArray();
                // The CRC covers the header and data as written so far, before it is appended.
                byte[] crc = modbusRTU.CalculateCRC(data1, data1.Length);
                ms.Write(crc, 0, crc.Length);
                return ms.ToArray();
            }
        }
        /// <summary>
        /// Builds the closing frame with the file length and a CRC of the whole file, followed by a
        /// second CRC computed from the frame bytes.
        /// </summary>
        private byte[] BuildEndFrame(byte[] fullData)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                ms.WriteByte(0xD0);
                WriteUInt16BigEndian(ms,0x8010);
                ms.WriteByte(0x0c);
                ms.WriteByte(0x08);
                // Total file length as four bytes, big-endian; a 300-byte file gives 00 00 01 2C.
                WriteUInt32BigEndian(ms, (uint)fullData.Length);

                // This CRC is over the file content itself, not over the frame.
                byte[] crc = modbusRTU.CalculateCRC(fullData, fullData.Length);
                ms.Write(crc, 0, crc.Length);

                byte[] data1 = ms.ToArray();
                byte[] trafficCrc = modbusRTU.CalculateCRC(data1, data1.Length - 2);
                ms.Write(trafficCrc, 0, trafficCrc.Length);
                return ms.ToArray();
            }
        }
        /// <summary>
        /// MaxRetry is the total number of sends, not extra attempts. With 5 there are at most 5
        /// sends and a 200 ms pause after each failure, so a frame that never succeeds costs about
        /// 1 s of waiting. Zero or less sends nothing and returns false.
        /// </summary>
        private bool SendFrameWithRetry(byte[] frame, int maxRetry)
        {
            for (int i = 0; i < maxRetry; i++)
            {
                if (modbusRTU.SendCustomCommand(frame))
                {
                    return true;
                }
                Task.Delay(200).Wait();
            }
            return false; // 超过最大重试失败
        }
        private void WriteUInt16BigEndian(MemoryStream ms, ushort value)
        {
            // For 0x8010 this writes 80, then 10.
            ms.WriteByte((byte)((value >> 8) & 0xFF)); // 高字节
            ms.WriteByte((byte)(value & 0xFF));        // 低字节
        }
        private void WriteUInt32BigEndian(MemoryStream ms, uint value)
        {
            ms.WriteByte((byte)((value >> 24) & 0xFF)); // 最高字节
            ms.WriteByte((byte)((value >> 16) & 0xFF));
            ms.WriteByte((byte)((value >> 8) & 0xFF));
            ms.WriteByte((byte)(value & 0xFF)); // 最低字节
        }
        private void btn_Login_Click(object sender, EventArgs e)
        {
            string inputPwd = txtb_PassWord.Text;
            // The box is cleared before the compare, so it is empty after either outcome.
            txtb_PassWord.Clear();

            // A match only enables buttons; nothing in this method disables them again.
            if (inputPwd == currentDailyPassword)
            {
                // 登录成功，启用所有Set按钮
                EnableSetButtons(this, true);
                MessageBox.Show("登录成功！");
            }
            else
            {
                MessageBox.Show("密码错误！");
            }
        }
        private void DisableButtonsByNamePart(string namePart)
        {
            // The name match is case-sensitive and reaches buttons in all nested containers.
            var buttons = GetAllControls(this)
                .OfType<Button>()
                .Where(b => b.Name.Contains(namePart));
            foreach (var btn in buttons)
            {
                btn.Enabled = false;
            }
        }
        private IEnumerable<Control> GetAllControls(Control control)
        {
            var controls = control.Controls.Cast<Control>();
            // Yields every descendant, deepest first, then the direct children; the control itself
            // is not included. The result is lazy and walks the tree again each time it is
            // enumerated.
            return controls.SelectMany(ctrl => GetAllControls(ctrl)).Concat(controls);
        }
        private void EnableSetButtons(Control parent, bool enable)
        {
            foreach (Control ctrl in parent.Controls)
            {
                // The match is case-sensitive and anywhere in the name, so any button containing
                // "Set" is switched, for example btnSet_AllAlarmAndProtectPara.
                if (ctrl is Button btn && btn.Name.Contains("Set"))
                    btn.Enabled = enable;
                if (ctrl.HasChildren) EnableSetButtons(ctrl, enable);
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // The flag follows Ctrl down and up, so Delete triggers a login only while Ctrl is
            // held.
            if (e.KeyCode == Keys.ControlKey)
                ctrlKeyPressed = true;
            // Ctrl+Delete logs in like 登录: it checks the password box first.
            if (e.KeyCode == Keys.Delete && ctrlKeyPressed)
            {
                btn_Login_Click(this, EventArgs.Empty);
            }
            base.OnKeyDown(e);
        }
        protected override void OnKeyUp(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.ControlKey)
                ctrlKeyPressed = false;
            base.OnKeyUp(e);
        }



        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


    }
}
