/*
 * Reads battery-management alarm thresholds, protection thresholds, delays and configuration
 * blocks from the holding registers of the Modbus RTU slave chosen by GetCurrentSlaveId, and shows
 * them in the form's text boxes. Each single-field click handler asks modbusRTU for one register
 * at a fixed address and checks for a two-byte reply. It decodes the reply high byte first and
 * writes the text through Invoke. The bulk alarm and protect handler reads 80-register blocks at
 * 0x2A00 and 0x2600 and hands them to ParseAlarmData and ParseProtectData. In those parsers, byte
 * offset n holds register base + n / 2. Thresholds are scaled to tenths, some decoded as signed
 * 16-bit and some unsigned, while delays are shown unscaled. Bulk reads run in a fixed order, stop
 * at the first block that comes back wrong and report the result in a message box.
 */
using System;
using System.Windows.Forms;
using ModbusRTULib;
using System.IO.Ports;
using System.Threading;
using System.Security.Principal;//解决 windows权限问题;
using System.Diagnostics;//进程调用
using System.Security.Permissions;
using System.Security.Policy;
using System.Security.Cryptography;
using System.Runtime.Remoting.Messaging;

namespace ModbusTXandTx
{
    public partial class FemMain : Form
    {
        /// <summary>
        /// Reads register 0x2609 on its own. ParseProtectData fills the same box from bytes 18–19
        /// of the 0x2600 block (0x2600 + 18 / 2 = 0x2609), and both paths decode it as signed
        /// tenths, so the same raw value gives the same text either way.
        /// </summary>
        private void btnRead_ChgOCProtect1Re_Click(object sender, EventArgs e)
        {
            // Requests exactly one register, so a usable reply is its two data bytes, high byte
            // first. A null or wrong-length result leaves the box unchanged and shows no message.
            byte[] result = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2609, 1);
            if (result != null && result.Length == 2)
            {
                // F1 可正可负	充电过流1释放电流
                double ChgOCProtect1Re = ((short)((result[0] << 8) | result[1])) / 10.0;  //然后转换成带小数点的十进制
                // Control.Invoke runs the delegate on the thread that owns the form and waits for
                // it to finish. When the handler is already on that thread, the delegate runs at
                // once.
                this.Invoke(new MethodInvoker(() =>
                {
                    // F1 always prints one decimal place, using the current culture's decimal
                    // separator. For example, raw 0x0000 shows 0.0 and raw 0x0005 shows 0.5.
                    txtb_ChgOCProtect1Re.Text = ChgOCProtect1Re.ToString("F1"); //显示十进制读回来的数据
                }));
            }
        }

        /// <summary>
        /// Register 0x260A is bytes 20–21 of the protect block. This handler decodes it as a signed
        /// short, while ParseProtectData shows the same bytes unsigned. Raw values above 0x7FFF
        /// therefore print differently on the two paths: 0x8000 shows -32768 here and 32768 there.
        /// </summary>
        private void btnRead_ChgOCProtect1Delay_Click(object sender, EventArgs e)
        {
            byte[] resultData = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x260A, 1);
            if (resultData != null && resultData.Length == 2)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    // resultData[0] * 256 + resultData[1] is an int from 0 to 65535, and the short
                    // cast wraps anything from 32768 upward. For example, 0xFFFF (65535) becomes
                    // -1. Delays get no /10 scaling and are shown as whole numbers.
                    txtb_ChgOCProtect1Delay.Text = ((short)(resultData[0] * 256 + resultData[1])).ToString();
                }));
            }
        }

        /// <summary>
        /// Reads 0x260B, the word right after the delay at 0x260A. ParseProtectData shows the same
        /// register from bytes 22–23, as an unsigned number.
        /// </summary>
        private void btnRead_ChgOCProtect1ReDelay_Click(object sender, EventArgs e)
        {
            byte[] resultData = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x260B, 1);
            if (resultData != null && resultData.Length == 2)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_ChgOCProtect1ReDelay.Text = ((short)(resultData[0] * 256 + resultData[1])).ToString();
                }));
            }
        }

        /// <summary>
        /// 0x2624 sits at bytes 72–73 of the 0x2600 block (72 / 2 = 36 = 0x24). Both this handler
        /// and the bulk read fill txtb_ChgOCProtect2 as signed tenths.
        /// </summary>
        private void btnRead_ChgOCProtect2_Click(object sender, EventArgs e)
        {
            byte[] result = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2624, 1);
            if (result != null && result.Length == 2)
            {
                // F1 可正可负 充电过流2保护电流
                double ChgOCProtect2 = ((short)((result[0] << 8) | result[1])) / 10.0;  //然后转换成带小数点的十进制
                // Example: bytes 0x01, 0xF4 give 500 and show 50.0. Bytes 0xFE, 0x0C form 0xFE0C =
                // 65036, which the short cast turns into -500, so the box shows -50.0.
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_ChgOCProtect2.Text = ChgOCProtect2.ToString("F1"); //显示十进制读回来的数据
                }));
            }
        }

        /// <summary>
        /// 0x2625 is bytes 74–75 of the protect block and is decoded the same signed way as the
        /// threshold before it.
        /// </summary>
        private void btnRead_ChgOCProtect2Re_Click(object sender, EventArgs e)
        {
            byte[] result = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2625, 1);
            if (result != null && result.Length == 2)
            {
                // F1 可正可负 充电过流2释放电流
                double ChgOCProtect2Re = ((short)((result[0] << 8) | result[1])) / 10.0;  //然后转换成带小数点的十进制
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_ChgOCProtect2Re.Text = ChgOCProtect2Re.ToString("F1"); //显示十进制读回来的数据
                }));
            }

        }

        /// <summary>
        /// The delay at 0x2626 is bytes 76–77 of the protect block. The bulk path shows it
        /// unsigned, and this handler shows it as a signed short.
        /// </summary>
        private void btnRead_ChgOCProtect2Delay_Click(object sender, EventArgs e)
        {
            byte[] resultData = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2626, 1);
            if (resultData != null && resultData.Length == 2)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_ChgOCProtect2Delay.Text = ((short)(resultData[0] * 256 + resultData[1])).ToString();
                }));
            }
        }

        /// <summary>
        /// 0x2627 closes the ChgOCProtect2 group of four registers. The bulk path reads it from
        /// bytes 78–79.
        /// </summary>
        private void btnRead_ChgOCProtect2ReDelay_Click(object sender, EventArgs e)
        {
            byte[] resultData = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2627, 1);
            if (resultData != null && resultData.Length == 2)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_ChgOCProtect2ReDelay.Text = ((short)(resultData[0] * 256 + resultData[1])).ToString();
                }));
            }
        }

        /// <summary>
        /// The four DsgOCAlarm handlers read 0x2A14 to 0x2A17 with one request each. The bulk alarm
        /// read fetches the same four registers in a single request.
        /// </summary>
        private void btnRead_DsgOCAlarm_Click(object sender, EventArgs e)
        {
            byte[] result = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2A14, 1);
            if (result != null && result.Length == 2)
            {
                //F1 可正可负 放电过流2告警电流
                double DsgOCAlarm = ((short)((result[0] << 8) | result[1])) / 10.0;  //然后转换成带小数点的十进制
                // Example: raw 0x0096 = 150 shows 15.0, and raw 0xFF6A = -150 shows -15.0.
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_DsgOCAlarm.Text = DsgOCAlarm.ToString("F1"); //显示十进制读回来的数据
                }));
            }
        }

        /// <summary>
        /// ParseAlarmData takes this register from bytes 42–43 and also decodes it as signed
        /// tenths, so both paths agree.
        /// </summary>
        private void btnRead_DsgOCAlarmRe_Click(object sender, EventArgs e)
        {
            byte[] result = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2A15, 1);
            if (result != null && result.Length == 2)
            {
                //F1 可正可负 放电过流2告警释放电流
                double DsgOCAlarmRe = ((short)((result[0] << 8) | result[1])) / 10.0;  //然后转换成带小数点的十进制
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_DsgOCAlarmRe.Text = DsgOCAlarmRe.ToString("F1"); //显示十进制读回来的数据
                }));
            }

        }

        /// <summary>
        /// Bytes 44–45 of the alarm block hold this register. The bulk path shows them unsigned,
        /// and this handler shows them as a signed short.
        /// </summary>
        private void btnRead_DsgOCAlarmDelay_Click(object sender, EventArgs e)
        {
            byte[] resultData = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2A16, 1);
            if (resultData != null && resultData.Length == 2)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_DsgOCAlarmDelay.Text = ((short)(resultData[0] * 256 + resultData[1])).ToString();
                }));
            }
        }

        /// <summary>
        /// 0x2A17 is the last register of the DsgOCAlarm group. The bulk alarm read shows it from
        /// bytes 46–47.
        /// </summary>
        private void btnRead_DsgOCAlarmReDelay_Click(object sender, EventArgs e)
        {
            byte[] resultData = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2A17, 1);
            if (resultData != null && resultData.Length == 2)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_DsgOCAlarmReDelay.Text = ((short)(resultData[0] * 256 + resultData[1])).ToString();
                }));
            }
        }

        /// <summary>
        /// 0x2614 begins the DsgOCProtect1 group, which sits at bytes 40–47 of the protect block.
        /// This handler and ParseProtectData both decode the threshold as signed tenths.
        /// </summary>
        private void btnRead_DsgOCProtect1_Click(object sender, EventArgs e)
        {
            byte[] result = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2614, 1);
            if (result != null && result.Length == 2)
            {
                //F1 可正可负 放电过流1保护电流
                double DsgOCProtect1 = ((short)((result[0] << 8) | result[1])) / 10.0;  //然后转换成带小数点的十进制
                // Example: raw 0x0064 = 100 shows 10.0.
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_DsgOCProtect1.Text = DsgOCProtect1.ToString("F1"); //显示十进制读回来的数据
                }));
            }
        }

        /// <summary>
        /// Reads 0x2615, which the bulk parser takes from bytes 42–43 with the same signed
        /// decoding.
        /// </summary>
        private void btnRead_DsgOCProtect1Re_Click(object sender, EventArgs e)
        {
            byte[] result = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2615, 1);
            if (result != null && result.Length == 2)
            {
                //F1 可正可负 放电过流1释放电流
                double DsgOCProtect1Re = ((short)((result[0] << 8) | result[1])) / 10.0;  //然后转换成带小数点的十进制
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_DsgOCProtect1Re.Text = DsgOCProtect1Re.ToString("F1"); //显示十进制读回来的数据
                }));
            }
        }

        /// <summary>
        /// The delay at 0x2616 is bytes 44–45 of the protect block. Values from 0x8000 up show
        /// negative here and unsigned in the bulk path.
        /// </summary>
        private void btnRead_DsgOCProtect1Delay_Click(object sender, EventArgs e)
        {
            byte[] resultData = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2616, 1);
            if (resultData != null && resultData.Length == 2)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_DsgOCProtect1Delay.Text = ((short)(resultData[0] * 256 + resultData[1])).ToString();
                }));
            }
        }

        /// <summary>
        /// 0x2617 ends the DsgOCProtect1 group at bytes 46–47.
        /// </summary>
        private void btnRead_DsgOCProtect1ReDelay_Click(object sender, EventArgs e)
        {
            byte[] resultData = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2617, 1);
            if (resultData != null && resultData.Length == 2)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_DsgOCProtect1ReDelay.Text = ((short)(resultData[0] * 256 + resultData[1])).ToString();
                }));
            }
        }

        /// <summary>
        /// 0x2634 is byte 104 of the protect block (0x34 = 52 registers in). Between the
        /// ChgOCProtect2 group and this one, bytes 80–103 hold the temperature fields that
        /// ParseProtectData shows.
        /// </summary>
        private void btnRead_DsgOCProtect2_Click(object sender, EventArgs e)
        {
            byte[] result = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2634, 1);
            if (result != null && result.Length == 2)
            {
                //F1 可正可负	放电过流2保护电流
                double DsgOCProtect2 = ((short)((result[0] << 8) | result[1])) / 10.0;  //然后转换成带小数点的十进制
                // Signed tenths: raw 0xFC18 = -1000 shows -100.0.
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_DsgOCProtect2.Text = DsgOCProtect2.ToString("F1"); //显示十进制读回来的数据
                }));
            }
        }

        /// <summary>
        /// Reads 0x2635, bytes 106–107 of the protect block, decoded signed on both paths.
        /// </summary>
        private void btnRead_DsgOCProtect2Re_Click(object sender, EventArgs e)
        {
            byte[] result = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2635, 1);
            if (result != null && result.Length == 2)
            {
                //F1 可正可负	放电过流2释放电流
                double DsgOCProtect2Re = ((short)((result[0] << 8) | result[1])) / 10.0;  //然后转换成带小数点的十进制
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_DsgOCProtect2Re.Text = DsgOCProtect2Re.ToString("F1"); //显示十进制读回来的数据
                }));
            }
        }

        /// <summary>
        /// The delay at 0x2636 maps to bytes 108–109. The bulk path shows it unsigned.
        /// </summary>
        private void btnRead_DsgOCProtect2Delay_Click(object sender, EventArgs e)
        {
            byte[] resultData = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2636, 1);
            if (resultData != null && resultData.Length == 2)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_DsgOCProtect2Delay.Text = ((short)(resultData[0] * 256 + resultData[1])).ToString();
                }));
            }
        }

        /// <summary>
        /// 0x2637 ends the DsgOCProtect2 group at bytes 110–111. Discharge high-temperature fields
        /// follow it at 0x2638.
        /// </summary>
        private void btnRead_DsgOCProtect2ReDelay_Click(object sender, EventArgs e)
        {
            byte[] resultData = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2637, 1);
            if (resultData != null && resultData.Length == 2)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_DsgOCProtect2ReDelay.Text = ((short)(resultData[0] * 256 + resultData[1])).ToString();
                }));
            }
        }

        /// <summary>
        /// The low SOC threshold at 0x2A20 is decoded here as signed tenths. ParseAlarmData reads
        /// the same bytes 64–65 unsigned, so raw 0xFFFF shows -0.1 here and 6553.5 there.
        /// </summary>
        private void btnRead_LowSOCAlm_Click(object sender, EventArgs e)
        {
            byte[] result = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2A20, 1);
            if (result != null && result.Length == 2)
            {
                //F1 单位% 可正可负	低SOC告警阈值
                double LowSOCAlm = ((short)((result[0] << 8) | result[1])) / 10.0;  //然后转换成带小数点的十进制
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_LowSOCAlm.Text = LowSOCAlm.ToString("F1"); //显示十进制读回来的数据
                }));
            }
        }

        /// <summary>
        /// Reads 0x2A21 and decodes it signed. The bulk path shows the same bytes 66–67 unsigned.
        /// </summary>
        private void btnRead_LowSOCAlmRe_Click(object sender, EventArgs e)
        {
            byte[] result = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2A21, 1);
            if (result != null && result.Length == 2)
            {
                //F1 单位% 可正可负	 低SOC告警恢复阈值
                double LowSOCAlmRe = ((short)((result[0] << 8) | result[1])) / 10.0;  //然后转换成带小数点的十进制
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_LowSOCAlmRe.Text = LowSOCAlmRe.ToString("F1"); //显示十进制读回来的数据
                }));
            }
        }

        /// <summary>
        /// The delay at 0x2A22 is bytes 68–69 of the alarm block, shown here as a signed short.
        /// </summary>
        private void btnRead_LowSOCAlmDelay_Click(object sender, EventArgs e)
        {
            byte[] resultData = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2A22, 1);
            if (resultData != null && resultData.Length == 2)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_LowSOCAlmDelay.Text = ((short)(resultData[0] * 256 + resultData[1])).ToString();
                }));
            }
        }

        /// <summary>
        /// 0x2A23 is the last SOC register. The bulk alarm parser skips the four registers after
        /// it.
        /// </summary>
        private void btnRead_LowSOCAlmReDelay_Click(object sender, EventArgs e)
        {
            byte[] resultData = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2A23, 1);
            if (resultData != null && resultData.Length == 2)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_LowSOCAlmReDelay.Text = ((short)(resultData[0] * 256 + resultData[1])).ToString();
                }));
            }
        }


        /// <summary>
        /// Reads the whole alarm block first, and asks for the protect block only after that
        /// succeeds. If the alarm read fails, no protect register is requested and the protect
        /// boxes keep their old text.
        /// </summary>
        private void btnRead_AllAlarmAndProtectPara_Click(object sender, EventArgs e)
        {
            //1，读取报警参数
            //2A00 到 2A4F 共80个寄存器
            byte[] result1 = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2A00, 80);
            // 80 registers must come back as 160 bytes. Any other length, including a partial
            // reply, counts as failure. The parsers index fixed offsets up to byte 159 with no
            // length check of their own and would throw on a shorter array.
            if (result1 != null && result1.Length == 80 * 2)
            {
                // The alarm boxes are updated before the protect request is sent. If the second
                // read then fails, the alarm boxes already show the new values even though the
                // failure message appears.
                ParseAlarmData(result1);
                //2，读取保护参数
                //2600 到 264F 共80个寄存器
                byte[] result2 = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2600, 80);
                // The same 160-byte check applies to the protect block at 0x2600–0x264F.
                if (result2 != null && result2.Length == 80 * 2)
                {
                    ParseProtectData(result2);
                    // Success is reported only when both blocks were read and parsed. Each
                    // MessageBox.Show holds the handler until the user dismisses it.
                    MessageBox.Show("读取参数成功！");
                }
                else
                {
                    // The failure text names the block that failed. Here that is the protect
                    // block, and the alarm boxes have already been refreshed.
                    MessageBox.Show("读取保护参数失败！");
                }
            }
            else
            {
                // Reached when the first read fails, so the protect block is never tried.
                MessageBox.Show("读取告警参数失败！");
            }
        }

        /// <summary>
        /// Turns the 160-byte alarm block from 0x2A00 into text. Fields come in groups of four
        /// registers: threshold, recovery threshold, delay and recovery delay. Values built with a
        /// short cast can be negative, and those built as hi * 256 + lo range from 0 to 65535.
        /// Offsets 72–79, 104–111 and 136–151 are read but never displayed. With no length check of
        /// its own, the method needs at least 160 bytes.
        /// </summary>
        private void ParseAlarmData(byte[] data) //0x2A00
        {
            // Every assignment runs inside this one delegate on the form's thread. An exception
            // raised inside it, such as an out-of-range index, comes back out of Invoke into the
            // calling handler.
            this.Invoke(new MethodInvoker(() =>
            {
                /// <summary>
                /// 单体过压告警阈值
                /// </summary>
                txtb_CellOverVoltAlarm.Text = ((short)(data[0] << 8 | data[1])).ToString();
                /// <summary>
                /// 单体过压告警恢复阈值
                /// </summary>
                txtb_CellOverVoltAlarmRe.Text = (data[2] * 256 + data[3]).ToString();
                /// <summary>
                /// 单体过压告警延迟
                /// </summary>
                txtb_CellOverVoltAlarmDelay.Text = (data[4] * 256 + data[5]).ToString();
                /// <summary>
                /// 单体过压告警恢复延迟
                /// </summary>
                txtb_CellOverVoltAlarmReDelay.Text = (data[6] * 256 + data[7]).ToString();

                /// <summary>
                /// 总压过高告警阈值
                /// </summary>
                double TotalOverVoltAlarm = (data[8] * 256 + data[9]) / 10.0;
                // Total overvoltage is unsigned tenths. For example, bytes 0x02, 0x1C give 540 and
                // show 54.0.
                txtb_TotalOverVoltAlarm.Text = TotalOverVoltAlarm.ToString("F1");
                /// <summary>
                /// 总压过高告警恢复阈值
                /// </summary>
                double TotalOverVoltAlarmRe = (data[10] * 256 + data[11]) / 10.0;
                // The recovery threshold uses the same unsigned tenths scale as its threshold at
                // bytes 8–9.
                txtb_TotalOverVoltAlarmRe.Text = TotalOverVoltAlarmRe.ToString("F1");
                /// <summary>
                /// 总压过高告警延迟
                /// </summary>
                txtb_TotalOverVoltAlarmDelay.Text = (data[12] * 256 + data[13]).ToString();
                /// <summary>
                /// 总压过高告警恢复延迟
                /// </summary>
                txtb_TotalOverVoltAlarmReDelay.Text = (data[14] * 256 + data[15]).ToString();

                /// <summary>
                /// 充电过流1告警阈值
                /// </summary>
                double ChgOCAlarm = (short)(data[16] << 8 | data[17]) / 10.0;
                // Signed, as btnRead_ChgOCAlarm_Click reads it: a raw 0xFF38 shows as -20.0.
                txtb_ChgOCAlarm.Text = ChgOCAlarm.ToString("F1");
                /// <summary>
                /// 充电过流1告警恢复阈值
                /// </summary>
                double ChgOCAlarmRe = (short)(data[18] << 8 | data[19]) / 10.0;
                // The ChgOCAlarm recovery value is signed like its threshold, so both boxes can
                // show negative values. The two delays after it are unsigned.
                txtb_ChgOCAlarmRe.Text = ChgOCAlarmRe.ToString("F1");
                /// <summary>
                /// 充电过流1告警延迟
                /// </summary>
                txtb_ChgOCAlarmDelay.Text = (data[20] * 256 + data[21]).ToString();
                /// <summary>
                /// 充电过流1告警恢复延迟
                /// </summary>
                txtb_ChgOCAlarmReDelay.Text = (data[22] * 256 + data[23]).ToString();

                /// <summary>
                /// 单体欠压告警阈值
                /// </summary>
                txtb_CellUnderVoltAlarm.Text = (data[24] * 256 + data[25]).ToString();
                /// <summary>
                /// 单体欠压告警恢复阈值
                /// </summary>
                txtb_CellUnderVoltAlarmRe.Text = (data[26] * 256 + data[27]).ToString();
                /// <summary>
                /// 单体欠压告警延迟
                /// </summary>
                txtb_CellUnderVoltAlarmDelay.Text = (data[28] * 256 + data[29]).ToString();
                /// <summary>
                /// 单体欠压告警恢复延迟
                /// </summary>
                txtb_CellUnderVoltAlarmReDelay.Text = (data[30] * 256 + data[31]).ToString();

                /// <summary>
                /// 总压欠压告警阈值
                /// </summary>
                double TotalUnderVoltAlarm = (data[32] * 256 + data[33]) / 10.0;
                // Total undervoltage at bytes 32–33 (register 0x2A10) is unsigned tenths, so it
                // never shows below 0.0. At most it shows 6553.5.
                txtb_TotalUnderVoltAlarm.Text = TotalUnderVoltAlarm.ToString("F1");
                /// <summary>
                /// 总压欠压告警恢复阈值
                /// </summary>
                double TotalUnderVoltAlarmRe = (data[34] * 256 + data[35]) / 10.0;
                // Bytes 34–35 are register 0x2A11, decoded in the same unsigned way.
                txtb_TotalUnderVoltAlarmRe.Text = TotalUnderVoltAlarmRe.ToString("F1");
                /// <summary>
                /// 总压欠压告警延迟
                /// </summary>
                txtb_TotalUnderVoltAlarmDelay.Text = (data[36] * 256 + data[37]).ToString();
                /// <summary>
                /// 总压欠压告警恢复延迟
                /// </summary>
                txtb_TotalUnderVoltAlarmReDelay.Text = (data[38] * 256 + data[39]).ToString();

                /// <summary>
                /// 放电过流2告警阈值
                /// </summary>
                double DsgOCAlarm = (short)(data[40] << 8 | data[41]) / 10.0;
                // Bytes 40–41 are register 0x2A14, the register btnRead_DsgOCAlarm_Click reads on
                // its own. Both cast to short, so they show the same value.
                txtb_DsgOCAlarm.Text = DsgOCAlarm.ToString("F1");
                /// <summary>
                /// 放电过流2告警恢复阈值
                /// </summary>
                double DsgOCAlarmRe = (short)(data[42] << 8 | data[43]) / 10.0;
                // The recovery value at 0x2A15 is signed, the same as btnRead_DsgOCAlarmRe_Click.
                // The delays that follow at bytes 44–47 are unsigned here.
                txtb_DsgOCAlarmRe.Text = DsgOCAlarmRe.ToString("F1");
                /// <summary>
                /// 放电过流2告警延迟
                /// </summary>
                txtb_DsgOCAlarmDelay.Text = (data[44] * 256 + data[45]).ToString();
                /// <summary>
                /// 放电过流2告警恢复延迟
                /// </summary>
                txtb_DsgOCAlarmReDelay.Text = (data[46] * 256 + data[47]).ToString();

                /// <summary>
                /// 充电过热告警阈值
                /// </summary>
                double ChgHighTempAlarm = (short)(data[48] << 8 | data[49]) / 10.0;
                // The charge high-temperature threshold at 0x2A18 is signed tenths. Raw 0x0226 =
                // 550 shows 55.0, and raw 0xFFEC = -20 shows -2.0.
                txtb_ChgHighTempAlarm.Text = ChgHighTempAlarm.ToString("F1");
                /// <summary>
                /// 充电过热告警恢复阈值
                /// </summary>
                double ChgHighTempAlarmRe = (short)(data[50] << 8 | data[51]) / 10.0;
                // Bytes 50–51 are register 0x2A19, also signed tenths.
                txtb_ChgHighTempAlarmRe.Text = ChgHighTempAlarmRe.ToString("F1");
                /// <summary>
                /// 充电过热告警延迟
                /// </summary>
                txtb_ChgHighTempAlarmDelay.Text = (data[52] * 256 + data[53]).ToString();
                /// <summary>
                /// 充电过热告警恢复延迟
                /// </summary>
                txtb_ChgHighTempAlarmReDelay.Text = (data[54] * 256 + data[55]).ToString();

                /// <summary>
                /// 充电低温告警阈值
                /// </summary>
                short HighByte56 = (short)(data[56] << 8 | data[57]); //三个（一共四个）强制类型准换还算顺，就最后一个蛋疼要有可能会报错，用变量来处理吧
                // Keeping the short in a variable before dividing gives the same result as the
                // inline casts above. Raw 0xFF9C becomes -100 and then shows -10.0.
                double ChgLowTempAlarm = HighByte56 / 10.0;
                // The charge low-temperature threshold is register 0x2A1C (56 / 2 = 28 = 0x1C).
                txtb_ChgLowTempAlarm.Text = ChgLowTempAlarm.ToString("F1");
                /// <summary>
                /// 充电低温告警恢复阈值
                /// </summary>
                short HighByte58 = (short)(data[58] << 8 | data[59]); //三个（一共四个）强制类型准换还算顺，就最后一个蛋疼要有可能会报错，用变量来处理吧
                // Bytes 58–59 are register 0x2A1D, decoded signed in the same way.
                double ChgLowTempAlarmRe = HighByte58 / 10.0;
                txtb_ChgLowTempAlarmRe.Text = ChgLowTempAlarmRe.ToString("F1");
                /// <summary>
                /// 充电低温告警延迟
                /// </summary>
                txtb_ChgLowTempAlarmDelay.Text = (data[60] * 256 + data[61]).ToString();
                /// <summary>
                /// 充电低温告警恢复延迟
                /// </summary>
                txtb_ChgLowTempAlarmReDelay.Text = (data[62] * 256 + data[63]).ToString();

                /// <summary>
                /// 低SOC告警阈值
                /// </summary>
                double LowSOCAlm = (data[64] * 256 + data[65]) / 10.0;
                // The low SOC threshold at 0x2A20 is decoded unsigned here. For example, 0x0064 =
                // 100 shows 10.0.
                txtb_LowSOCAlm.Text = LowSOCAlm.ToString("F1");
                /// <summary>
                /// 低SOC告警恢复阈值
                /// </summary>
                double LowSOCAlmRe = (data[66] * 256 + data[67]) / 10.0;
                // After the SOC group at bytes 64–71, bytes 72–79 (registers 0x2A24–0x2A27) are
                // skipped. The next displayed field starts at byte 80.
                txtb_LowSOCAlmRe.Text = LowSOCAlmRe.ToString("F1");
                /// <summary>
                /// 低SOC告警延迟
                /// </summary>
                txtb_LowSOCAlmDelay.Text = (data[68] * 256 + data[69]).ToString();
                /// <summary>
                /// 低SOC告警恢复延迟
                /// </summary>
                txtb_LowSOCAlmReDelay.Text = (data[70] * 256 + data[71]).ToString();

                /// <summary>
                /// 功率管过热告警阈值
                /// </summary>
                short HighByte80 = (short)(data[80] << 8 | data[81]); //三个（一共四个）强制类型准换还算顺，就最后一个蛋疼要有可能会报错，用变量来处理吧
                // The power-tube temperature threshold at 0x2A28 (80 / 2 = 40 = 0x28) is signed
                // tenths, so raw 0xFFF6 shows -1.0.
                double PowerTempHighAlarm = HighByte80 / 10.0;
                txtb_PowerTempHighAlarm.Text = PowerTempHighAlarm.ToString("F1");
                /// <summary>
                /// 功率管过热告警恢复阈值
                /// </summary>
                short HighByte82 = (short)(data[82] << 8 | data[83]); //三个（一共四个）强制类型准换还算顺，就最后一个蛋疼要有可能会报错，用变量来处理吧
                // Bytes 82–83 are register 0x2A29, also signed tenths.
                double PowerTempHighAlarmRe = HighByte82 / 10.0;
                txtb_PowerTempHighAlarmRe.Text = PowerTempHighAlarmRe.ToString("F1");
                /// <summary>
                /// 功率管过热告警延迟
                /// </summary>
                txtb_PowerTempHighAlarmDelay.Text = (data[84] * 256 + data[85]).ToString();
                /// <summary>
                /// 功率管过热告警恢复延迟
                /// </summary>
                txtb_PowerTempHighAlarmReDelay.Text = (data[86] * 256 + data[87]).ToString();

                /// <summary>
                /// 环境高温告警阈值
                /// </summary>
                short HighByte88 = (short)(data[88] << 8 | data[89]); //三个（一共四个）强制类型准换还算顺，就最后一个蛋疼要有可能会报错，用变量来处理吧
                // The ambient high-temperature threshold at 0x2A2C is signed tenths.
                double EnvirTempHighAlarm = HighByte88 / 10.0;
                txtb_EnvirTempHighAlarm.Text = EnvirTempHighAlarm.ToString("F1");
                /// <summary>
                /// 环境高温告警恢复阈值
                /// </summary>
                short HighByte90 = (short)(data[90] << 8 | data[91]); //三个（一共四个）强制类型准换还算顺，就最后一个蛋疼要有可能会报错，用变量来处理吧
                // Bytes 90–91 are register 0x2A2D.
                double EnvirTempHighAlarmRe = HighByte90 / 10.0;
                txtb_EnvirTempHighAlarmRe.Text = EnvirTempHighAlarmRe.ToString("F1");
                /// <summary>
                /// 环境高温告警延迟
                /// </summary>
                txtb_EnvirTempHighAlarmDelay.Text = (data[92] * 256 + data[93]).ToString();
                /// <summary>
                /// 环境高温告警恢复延迟
                /// </summary>
                txtb_EnvirTempHighAlarmReDelay.Text = (data[94] * 256 + data[95]).ToString();

                /// <summary>
                /// 环境低温告警阈值
                /// </summary>
                short HighByte96 = (short)(data[96] << 8 | data[97]); //三个（一共四个）强制类型准换还算顺，就最后一个蛋疼要有可能会报错，用变量来处理吧
                // The ambient low-temperature threshold at 0x2A30 depends on signed decoding. Raw
                // 0xFF38 is -200 and shows -20.0, whereas hi * 256 + lo would give 65336 and show
                // 6533.6.
                double EnvirTempLowAlarm = HighByte96 / 10.0;
                txtb_EnvirTempLowAlarm.Text = EnvirTempLowAlarm.ToString("F1");
                /// <summary>
                /// 环境低温告警恢复阈值
                /// </summary>
                short HighByte98 = (short)(data[98] << 8 | data[99]); //三个（一共四个）强制类型准换还算顺，就最后一个蛋疼要有可能会报错，用变量来处理吧
                // Bytes 98–99 are register 0x2A31. The unsigned delays that follow end at byte
                // 103.
                double EnvirTempLowAlarmRe = HighByte98 / 10.0;
                txtb_EnvirTempLowAlarmRe.Text = EnvirTempLowAlarmRe.ToString("F1");
                /// <summary>
                /// 环境低温告警延迟
                /// </summary>
                txtb_EnvirTempLowAlarmDelay.Text = (data[100] * 256 + data[101]).ToString();
                /// <summary>
                /// 环境低温告警恢复延迟
                /// </summary>
                txtb_EnvirTempLowAlarmReDelay.Text = (data[102] * 256 + data[103]).ToString();

                /// <summary>
                /// 放电过热告警阈值
                /// </summary>
                short HighByte112 = (short)(data[112] << 8 | data[113]); //三个（一共四个）强制类型准换还算顺，就最后一个蛋疼要有可能会报错，用变量来处理吧
                // Bytes 104–111 (0x2A34–0x2A37) are passed over. The discharge high-temperature
                // group starts at byte 112, which is register 0x2A38.
                double DsgHighTempAlarm = HighByte112 / 10.0;
                txtb_DsgHighTempAlarm.Text = DsgHighTempAlarm.ToString("F1");
                /// <summary>
                /// 放电过热告警恢复阈值
                /// </summary>
                short HighByte114 = (short)(data[114] << 8 | data[115]); //三个（一共四个）强制类型准换还算顺，就最后一个蛋疼要有可能会报错，用变量来处理吧
                // Bytes 114–115 are register 0x2A39, signed tenths.
                double DsgHighTempAlarmRe = HighByte114 / 10.0;
                txtb_DsgHighTempAlarmRe.Text = DsgHighTempAlarmRe.ToString("F1");
                /// <summary>
                /// 放电过热告警延迟
                /// </summary>
                txtb_DsgHighTempAlarmDelay.Text = (data[116] * 256 + data[117]).ToString();
                /// <summary>
                /// 放电过热告警恢复延迟
                /// </summary>
                txtb_DsgHighTempAlarmReDelay.Text = (data[118] * 256 + data[119]).ToString();

                /// <summary>
                /// 放电低温告警阈值
                /// </summary>
                short HighByte120 = (short)(data[120] << 8 | data[121]); //三个（一共四个）强制类型准换还算顺，就最后一个蛋疼要有可能会报错，用变量来处理吧
                // The discharge low-temperature threshold at 0x2A3C is signed tenths.
                double DsgLowTempAlarm = HighByte120 / 10.0;
                txtb_DsgLowTempAlarm.Text = DsgLowTempAlarm.ToString("F1");
                /// <summary>
                /// 放电低温告警恢复阈值
                /// </summary>
                short HighByte122 = (short)(data[122] << 8 | data[123]); //三个（一共四个）强制类型准换还算顺，就最后一个蛋疼要有可能会报错，用变量来处理吧
                // Bytes 122–123 are register 0x2A3D. The cell voltage difference group at bytes
                // 128–135 comes next and is shown unsigned without scaling.
                double DsgLowTempAlarmRe = HighByte122 / 10.0;
                txtb_DsgLowTempAlarmRe.Text = DsgLowTempAlarmRe.ToString("F1");
                /// <summary>
                /// 放电低温告警延迟
                /// </summary>
                txtb_DsgLowTempAlarmDelay.Text = (data[124] * 256 + data[125]).ToString();
                /// <summary>
                /// 放电低温告警恢复延迟
                /// </summary>
                txtb_DsgLowTempAlarmReDelay.Text = (data[126] * 256 + data[127]).ToString();

                /// <summary>
                /// 压差告警阈值
                /// </summary>
                txtb_CellDiffVoltAlarm.Text = (data[128] * 256 + data[129]).ToString();
                /// <summary>
                /// 压差告警恢复阈值
                /// </summary>
                txtb_CellDiffVoltAlarmRe.Text = (data[130] * 256 + data[131]).ToString();
                /// <summary>
                /// 压差告警延迟
                /// </summary>
                txtb_CellDiffVoltAlarmDelay.Text = (data[132] * 256 + data[133]).ToString();
                /// <summary>
                /// 压差告警恢复延迟
                /// </summary>
                txtb_CellDiffVoltAlarmReDelay.Text = (data[134] * 256 + data[135]).ToString();

                /// <summary>
                /// 均衡管过热告警阈值
                /// </summary>
                short HighByte152 = (short)(data[152] << 8 | data[153]); //三个（一共四个）强制类型准换还算顺，就最后一个蛋疼要有可能会报错，用变量来处理吧
                // Bytes 136–151 (0x2A44–0x2A4B) are skipped. The balancing-transistor temperature
                // group starts at byte 152, which is register 0x2A4C, and is signed tenths.
                double CLTempHighAlarm = HighByte152 / 10.0;
                txtb_CLTempHighAlarm.Text = CLTempHighAlarm.ToString("F1");
                /// <summary>
                /// 均衡管过热告警恢复阈值
                /// </summary>
                short HighByte154 = (short)(data[154] << 8 | data[155]); //三个（一共四个）强制类型准换还算顺，就最后一个蛋疼要有可能会报错，用变量来处理吧
                // The last group ends at bytes 158–159, register 0x2A4F, which is the final
                // register of the 80 read.
                double CLTempHighAlarmRe = HighByte154 / 10.0;
                txtb_CLTempHighAlarmRe.Text = CLTempHighAlarmRe.ToString("F1");
                /// <summary>
                /// 均衡管过热告警延迟
                /// </summary>
                txtb_CLTempHighAlarmDelay.Text = (data[156] * 256 + data[157]).ToString();
                /// <summary>
                /// 均衡管过热告警恢复延迟
                /// </summary>
                txtb_CLTempHighAlarmReDelay.Text = (data[158] * 256 + data[159]).ToString();
            }));
        }

        /// <summary>
        /// Turns the 160-byte protect block from 0x2600 into text, where offset n holds register
        /// 0x2600 + n / 2. It uses the same four-register grouping as ParseAlarmData. It fills the
        /// same boxes as the single-register protect handlers. Its signed thresholds match theirs,
        /// but its delays are unsigned. Offsets 64–71 and 136–151 are not displayed, and the method
        /// needs at least 160 bytes.
        /// </summary>
        private void ParseProtectData(byte[] data) //0x2600
        {
            // One Invoke updates every protect box. An exception inside it ends the update partway
            // and is raised back into btnRead_AllAlarmAndProtectPara_Click.
            this.Invoke(new MethodInvoker(() =>
            {
                /// <summary>
                /// 单体过压保护阈值
                /// </summary>
                txtb_CellOverVoltProtect.Text = ((short)(data[0] << 8 | data[1])).ToString();
                /// <summary>
                /// 单体过压保护恢复阈值
                /// </summary>
                txtb_CellOverVoltProtectRe.Text = (data[2] * 256 + data[3]).ToString();
                /// <summary>
                /// 单体过压保护延迟
                /// </summary>
                txtb_CellOverVoltProtectDelay.Text = (data[4] * 256 + data[5]).ToString();
                /// <summary>
                /// 单体过压保护恢复延迟
                /// </summary>
                txtb_CellOverVoltProtectReDelay.Text = (data[6] * 256 + data[7]).ToString();

                /// <summary>
                /// 总压过高保护阈值
                /// </summary>
                txtb_TotalOverVoltPortect.Text = ((data[8] * 256 + data[9]) / 10.0).ToString("F1");
                /// <summary>
                /// 总压过高保护恢复阈值
                /// </summary>
                txtb_TotalOverVoltPortectRe.Text = ((data[10] * 256 + data[11]) / 10.0).ToString("F1");
                /// <summary>
                ///  总压过高保护延迟
                /// </summary>
                txtb_TotalOverVoltPortectDelay.Text = (data[12] * 256 + data[13]).ToString();
                /// <summary>
                /// 总压过高保护恢复延迟
                /// </summary>
                txtb_TotalOverVoltPortectReDelay.Text = (data[14] * 256 + data[15]).ToString();

                /// <summary>
                /// 充电过流1保护阈值
                /// </summary>
                txtb_ChgOCProtect1.Text = ((short)(data[16] << 8 | data[17]) / 10.0).ToString("F1");
                /// <summary>
                /// 充电过流1保护恢复阈值
                /// </summary>
                txtb_ChgOCProtect1Re.Text = ((short)(data[18] << 8 | data[19]) / 10.0).ToString("F1");
                /// <summary>
                /// 充电过流1保护延迟
                /// </summary>
                txtb_ChgOCProtect1Delay.Text = (data[20] * 256 + data[21]).ToString();
                /// <summary>
                /// 充电过流1保护恢复延迟
                /// </summary>
                txtb_ChgOCProtect1ReDelay.Text = (data[22] * 256 + data[23]).ToString();

                /// <summary>
                /// 单体欠压保护阈值
                /// </summary>
                txtb_CellUnderVoltProtect.Text = (data[24] * 256 + data[25]).ToString();
                /// <summary>
                /// 单体欠压保护恢复阈值
                /// </summary>
                txtb_CellUnderVoltProtectRe.Text = (data[26] * 256 + data[27]).ToString();
                /// <summary>
                /// 单体欠压保护延迟
                /// </summary>
                txtb_CellUnderVoltProtectDelay.Text = (data[28] * 256 + data[29]).ToString();
                /// <summary>
                /// 单体欠压保护恢复延迟
                /// </summary>
                txtb_CellUnderVoltProtectReDelay.Text = (data[30] * 256 + data[31]).ToString();

                /// <summary>
                /// 总压欠压保护阈值
                /// </summary>
                txtb_TotalUnderVoltProtect.Text = ((data[32] * 256 + data[33]) / 10.0).ToString("F1");
                /// <summary>
                /// 总压欠压保护恢复阈值
                /// </summary>
                txtb_TotalUnderVoltProtectRe.Text = ((data[34] * 256 + data[35]) / 10.0).ToString("F1");
                /// <summary>
                /// 总压欠压保护延迟
                /// </summary>
                txtb_TotalUnderVoltProtectDelay.Text = (data[36] * 256 + data[37]).ToString();
                /// <summary>
                /// 总压欠压保护恢复延迟
                /// </summary>
                txtb_TotalUnderVoltProtectReDelay.Text = (data[38] * 256 + data[39]).ToString();


                /// <summary>
                /// 放电过流1保护阈值
                /// </summary>
                txtb_DsgOCProtect1.Text = ((short)(data[40] << 8 | data[41]) / 10.0).ToString("F1");
                /// <summary>
                /// 放电过流1保护恢复阈值
                /// </summary>
                txtb_DsgOCProtect1Re.Text = ((short)(data[42] << 8 | data[43]) / 10.0).ToString("F1");
                /// <summary>
                /// 放电过流1保护延迟
                /// </summary>
                txtb_DsgOCProtect1Delay.Text = (data[44] * 256 + data[45]).ToString();
                /// <summary>
                /// 放电过流1保护恢复延迟
                /// </summary>
                txtb_DsgOCProtect1ReDelay.Text = (data[46] * 256 + data[47]).ToString();

                /// <summary>
                /// 充电过热保护阈值
                /// </summary>
                txtb_ChgHighTempProtect.Text = ((short)(data[48] << 8 | data[49]) / 10.0).ToString("F1"); ;
                /// <summary>
                /// 充电过热保护恢复阈值
                /// </summary>
                txtb_ChgHighTempProtectRe.Text = ((short)(data[50] << 8 | data[51]) / 10.0).ToString("F1"); ;
                /// <summary>
                /// 充电过热保护延迟
                /// </summary>
                txtb_ChgHighTempProtectDelay.Text = (data[52] * 256 + data[53]).ToString();
                /// <summary>
                /// 充电过热保护恢复延迟
                /// </summary>
                txtb_ChgHighTempProtectReDelay.Text = (data[54] * 256 + data[55]).ToString();

                /// <summary>
                /// 充电低温保护阈值
                /// </summary>
                short HighByte56 = (short)(data[56] << 8 | data[57]); //三个（一共四个）强制类型准换还算顺，就最后一个蛋疼要有可能会报错，用变量来处理吧
                // The charge low-temperature protection threshold is register 0x261C. Signed
                // decoding lets a value such as raw 0xFF9C show -10.0.
                double ChgLowTemProtect = HighByte56 / 10.0;
                txtb_ChgLowTempProtect.Text = ChgLowTemProtect.ToString("F1"); ;
                /// <summary>
                /// 充电低温保护恢复阈值
                /// </summary>
                short HighByte58 = (short)(data[58] << 8 | data[59]); //三个（一共四个）强制类型准换还算顺，就最后一个蛋疼要有可能会报错，用变量来处理吧
                // Bytes 58–59 are register 0x261D, decoded the same way.
                double ChgLowTemProtectRe = HighByte58 / 10.0;
                txtb_ChgLowTempProtectRe.Text = ChgLowTemProtectRe.ToString("F1"); ;
                /// <summary>
                /// 充电低温保护延迟
                /// </summary>
                txtb_ChgLowTempProtectDelay.Text = (data[60] * 256 + data[61]).ToString();
                /// <summary>
                /// 充电低温保护恢复延迟
                /// </summary>
                txtb_ChgLowTempProtectReDelay.Text = (data[62] * 256 + data[63]).ToString();

                /// <summary>
                /// 充电过流2保护阈值
                /// </summary>
                txtb_ChgOCProtect2.Text = ((short)(data[72] << 8 | data[73]) / 10.0).ToString("F1"); ;
                /// <summary>
                /// 充电过流2保护恢复阈值
                /// </summary>
                txtb_ChgOCProtect2Re.Text = ((short)(data[74] << 8 | data[75]) / 10.0).ToString("F1"); ;
                /// <summary>
                /// 充电过流2保护延迟
                /// </summary>
                txtb_ChgOCProtect2Delay.Text = (data[76] * 256 + data[77]).ToString();
                /// <summary>
                /// 充电过流2保护恢复延迟
                /// </summary>
                txtb_ChgOCProtect2ReDelay.Text = (data[78] * 256 + data[79]).ToString();

                /// <summary>
                /// 功率管过热保护阈值
                /// </summary>
                short HighByte80 = (short)(data[80] << 8 | data[81]); //三个（一共四个）强制类型准换还算顺，就最后一个蛋疼要有可能会报错，用变量来处理吧
                // The power-tube temperature at 0x2628 follows ChgOCProtect2 at bytes 72–79
                // (0x2624–0x2627). The bytes 64–71 before that group are not displayed.
                double PowerTempHighProtect = HighByte80 / 10.0;
                txtb_PowerTempHighProtect.Text = PowerTempHighProtect.ToString("F1"); ;
                /// <summary>
                /// 功率管过热保护恢复阈值
                /// </summary>
                short HighByte82 = (short)(data[82] << 8 | data[83]); //三个（一共四个）强制类型准换还算顺，就最后一个蛋疼要有可能会报错，用变量来处理吧
                // Bytes 82–83 are register 0x2629, signed tenths.
                double PowerTempHighProtectRe = HighByte82 / 10.0;
                txtb_PowerTempHighProtectRe.Text = PowerTempHighProtectRe.ToString("F1"); ;
                /// <summary>
                /// 功率管过热保护延迟
                /// </summary>
                txtb_PowerTempHighProtectDelay.Text = (data[84] * 256 + data[85]).ToString();
                /// <summary>
                /// 功率管过热保护恢复延迟
                /// </summary>
                txtb_PowerTempHighProtectReDelay.Text = (data[86] * 256 + data[87]).ToString();

                /// <summary>
                /// 环境高温保护阈值
                /// </summary>
                short HighByte88 = (short)(data[88] << 8 | data[89]); //三个（一共四个）强制类型准换还算顺，就最后一个蛋疼要有可能会报错，用变量来处理吧
                // The ambient high-temperature threshold at 0x262C is signed tenths.
                double EnvirTempHighProtect = HighByte88 / 10.0;
                txtb_EnvirTempHighProtect.Text = EnvirTempHighProtect.ToString("F1");
                /// <summary>
                /// 环境高温保护恢复阈值
                /// </summary>
                short HighByte90 = (short)(data[90] << 8 | data[91]); //三个（一共四个）强制类型准换还算顺，就最后一个蛋疼要有可能会报错，用变量来处理吧
                // Bytes 90–91 are register 0x262D.
                double EnvirTempHighProtectRe = HighByte90 / 10.0;
                txtb_EnvirTempHighProtectRe.Text = EnvirTempHighProtectRe.ToString("F1");
                /// <summary>
                /// 环境高温保护延迟
                /// </summary>
                txtb_EnvirTempHighProtectDelay.Text = (data[92] * 256 + data[93]).ToString();
                /// <summary>
                /// 环境高温保护恢复延迟
                /// </summary>
                txtb_EnvirTempHighProtectReDelay.Text = (data[94] * 256 + data[95]).ToString();

                /// <summary>
                ///环境低温保护阈值
                ///(数据类型为SIGN)
                /// </summary>
                short HighByte96 = (short)(data[96] << 8 | data[97]); //三个（一共四个）强制类型准换还算顺，就最后一个蛋疼要有可能会报错，用变量来处理吧
                // The ambient low-temperature threshold at 0x2630 is signed. Raw 0xFFCE = -50
                // shows -5.0.
                double EnvirTempLowProtect = HighByte96 / 10.0;
                txtb_EnvirTempLowProtect.Text = EnvirTempLowProtect.ToString("F1");
                /// <summary>
                /// 环境低温保护恢复阈值
                /// </summary>
                short HighByte98 = (short)(data[98] << 8 | data[99]); //三个（一共四个）强制类型准换还算顺，就最后一个蛋疼要有可能会报错，用变量来处理吧
                // Bytes 98–99 are register 0x2631. The DsgOCProtect2 group at 0x2634 follows after
                // the two delays.
                double EnvirTempLowProtectRe = HighByte98 / 10.0;
                txtb_EnvirTempLowProtectRe.Text = EnvirTempLowProtectRe.ToString("F1");
                /// <summary>
                /// 环境低温保护延迟
                /// </summary>
                txtb_EnvirTempLowProtectDelay.Text = (data[100] * 256 + data[101]).ToString();
                /// <summary>
                /// 环境低温保护恢复延迟
                /// </summary>
                txtb_EnvirTempLowProtectReDelay.Text = (data[102] * 256 + data[103]).ToString();

                /// <summary>
                /// 放电过流2保护阈值
                /// </summary>
                txtb_DsgOCProtect2.Text = ((short)(data[104] << 8 | data[105]) / 10.0).ToString("F1"); ;
                /// <summary>
                /// 放电过流2保护恢复阈值
                /// </summary>
                txtb_DsgOCProtect2Re.Text = ((short)(data[106] << 8 | data[107]) / 10.0).ToString("F1"); ;
                /// <summary>
                /// 放电过流2保护延迟
                /// </summary>
                txtb_DsgOCProtect2Delay.Text = (data[108] * 256 + data[109]).ToString();
                /// <summary>
                /// 放电过流2保护恢复延迟
                /// </summary>
                txtb_DsgOCProtect2ReDelay.Text = (data[110] * 256 + data[111]).ToString();

                /// <summary>
                /// 放电过热保护阈值
                /// </summary>
                short HighByte112 = (short)(data[112] << 8 | data[113]); //三个（一共四个）强制类型准换还算顺，就最后一个蛋疼要有可能会报错，用变量来处理吧
                // The discharge high-temperature threshold at 0x2638 comes right after
                // DsgOCProtect2 at bytes 104–111.
                double DsgHighTempProtect = HighByte112 / 10.0;
                txtb_DsgHighTempProtect.Text = DsgHighTempProtect.ToString("F1");
                /// <summary>
                /// 放电过热保护恢复阈值
                /// </summary>
                short HighByte114 = (short)(data[114] << 8 | data[115]); //三个（一共四个）强制类型准换还算顺，就最后一个蛋疼要有可能会报错，用变量来处理吧
                // Bytes 114–115 are register 0x2639, signed tenths.
                double DsgHighTempProtectRe = HighByte114 / 10.0;
                txtb_DsgHighTempProtectRe.Text = DsgHighTempProtectRe.ToString("F1");
                /// <summary>
                /// 放电过热保护延迟
                /// </summary>
                txtb_DsgHighTempProtectDelay.Text = (data[116] * 256 + data[117]).ToString();
                /// <summary>
                /// 放电过热保护恢复延迟
                /// </summary>
                txtb_DsgHighTempProtectReDelay.Text = (data[118] * 256 + data[119]).ToString();

                /// <summary>
                ///放电低温保护阈值
                /// </summary>
                short HighByte120 = (short)(data[120] << 8 | data[121]); //三个（一共四个）强制类型准换还算顺，就最后一个蛋疼要有可能会报错，用变量来处理吧
                // The discharge low-temperature threshold at 0x263C is signed tenths.
                double DsgLowTempProtect = HighByte120 / 10.0;
                txtb_DsgLowTempProtect.Text = DsgLowTempProtect.ToString("F1");
                /// <summary>
                /// 放电低温保护恢复阈值
                /// </summary>
                short HighByte122 = (short)(data[122] << 8 | data[123]); //三个（一共四个）强制类型准换还算顺，就最后一个蛋疼要有可能会报错，用变量来处理吧
                // Bytes 122–123 are register 0x263D. The voltage difference group at bytes 128–135
                // that follows is unsigned and unscaled.
                double DsgLowTempProtectRe = HighByte122 / 10.0;
                txtb_DsgLowTempProtectRe.Text = DsgLowTempProtectRe.ToString("F1");
                /// <summary>
                /// 放电低温保护延迟
                /// </summary>
                txtb_DsgLowTempProtectDelay.Text = (data[124] * 256 + data[125]).ToString();
                /// <summary>
                /// 放电低温保护恢复延迟
                /// </summary>
                txtb_DsgLowTempProtectReDelay.Text = (data[126] * 256 + data[127]).ToString();

                /// <summary>
                /// 压差保护阈值
                /// </summary>
                txtb_CellDiffVoltProtect.Text = (data[128] * 256 + data[129]).ToString();
                /// <summary>
                /// 压差保护恢复阈值
                /// </summary>
                txtb_CellDiffVoltProtectRe.Text = (data[130] * 256 + data[131]).ToString();
                /// <summary>
                /// 压差保护延迟
                /// </summary>
                txtb_CellDiffVoltProtectDelay.Text = (data[132] * 256 + data[133]).ToString();
                /// <summary>
                /// 压差保护恢复延迟
                /// </summary>
                txtb_CellDiffVoltProtectReDelay.Text = (data[134] * 256 + data[135]).ToString();

                /// <summary>
                /// 均衡管过热保护阈值
                /// </summary>
                short HighByte152 = (short)(data[152] << 8 | data[153]); //三个（一共四个）强制类型准换还算顺，就最后一个蛋疼要有可能会报错，用变量来处理吧
                // The balancing-transistor temperature at 0x264C is reached after skipping bytes
                // 136–151 (0x2644–0x264B).
                double CLTempHightProtect = HighByte152 / 10.0;
                txtb_CLTempHighProtect.Text = CLTempHightProtect.ToString("F1");
                /// <summary>
                /// 均衡管过热保护恢复阈值
                /// </summary>
                short HighByte154 = (short)(data[154] << 8 | data[155]); //三个（一共四个）强制类型准换还算顺，就最后一个蛋疼要有可能会报错，用变量来处理吧
                // The group ends at bytes 158–159, register 0x264F, the last of the 80 registers
                // read.
                double CLTempHightProtectRe = HighByte154 / 10.0;
                txtb_CLTempHighProtectRe.Text = CLTempHightProtectRe.ToString("F1");
                /// <summary>
                /// 均衡管过热保护延迟
                /// </summary>
                txtb_CLTempHighProtectDelay.Text = (data[156] * 256 + data[157]).ToString();
                /// <summary>
                /// 均衡管过热保护恢复延迟
                /// </summary>
                txtb_CLTempHighProtectReDelay.Text = (data[158] * 256 + data[159]).ToString();
            }));
        }

        //自定义读写
        private void btnRead_AllMasterConfig_Click(object sender, EventArgs e)
        {
            //1，读取自定义0x2000	配置参数1
            //2000 到 2027 共40个寄存器
            byte[] result1 = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2000, 40);
            // Only an 80-byte reply passes. Anything else drops to the outermost else, and no
            // later block is requested.
            if (result1 != null && result1.Length == 40 * 2)
            {
                // ConfigData1 gets the raw bytes before the next block is requested. Whatever it
                // shows stays in place even when a later stage fails.
                ConfigData1(result1);
                //2，读取自定义0x2040	配置参数2
                //2040 到 2060 共33个寄存器
                byte[] result2 = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2040, 33);
                // The reply must be 66 bytes. This block starts at 0x2040, not right after 0x2027,
                // so registers 0x2028–0x203F are not read.
                if (result2 != null && result2.Length == 33 * 2)
                {
                    ConfigData2(result2);
                    //3，读取自定义0x20C2 配置参数3
                    //20C2 到 20FF 共62个寄存器
                    byte[] result3 = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x20C2, 62);
                    // 62 registers come back as 124 bytes. The last one is 0x20C2 + 61 = 0x20FF.
                    if (result3 != null && result3.Length == 62 * 2)
                    {
                        ConfigData3(result3);
                        //4，读取自定义0x21B4 配置参数4 (0x21B4-0x21B5)
                        byte[] result4 = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x21B4, 2);
                        // Two registers, 0x21B4 and 0x21B5, come back as 4 bytes.
                        if (result4 != null && result4.Length == 2 * 2)
                        {
                            ConfigData4(result4);
                            // PerformClick raises that button's Click handler synchronously on
                            // this thread, and only when the button can be selected, meaning
                            // enabled and visible. Its handler has returned before the next line
                            // runs.
                            btnRead_AllVoltOffet.PerformClick();
                            // Holds this thread for 100 ms between the two triggered handlers. If
                            // this is the UI thread, the form does not repaint or respond during
                            // the pause.
                            Thread.Sleep(100);
                            btnRead_AllTempAndLineOffset.PerformClick();
                            // Shown once all four blocks were read and both triggered handlers
                            // have returned. This method checks nothing those handlers do, so this
                            // message does not depend on their reads.
                            MessageBox.Show("读取参数成功！");
                        }
                        else
                        {
                            // All four failure branches show the same text, so the message does
                            // not say which block failed. Blocks before the failed one have
                            // already been passed to their ConfigData method.
                            MessageBox.Show("读取参数失败！");
                        }
                    }
                    else
                    {
                        MessageBox.Show("读取参数失败！");
                    }
                }
                else
                {
                    MessageBox.Show("读取参数失败！");
                }
            }
            else
            {
                MessageBox.Show("读取参数失败！");
            }
        }
    }
}
