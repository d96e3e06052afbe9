/*
 * Reads battery-protection settings and per-channel offsets from a Modbus RTU slave and shows each
 * value in its own text box. Each click handler calls modbusRTU.ReadKeepRegisters with the slave
 * id from GetCurrentSlaveId, screens the reply, decodes the big-endian register bytes and writes
 * the text through Invoke. Values appear as raw signed 16-bit integers, as tenths with one
 * decimal, or as the result of the ParseOffset and LowTemp helpers. Alarm settings start at 10752
 * and each matching protect setting sits exactly 1024 registers lower, with a threshold followed
 * by its Re, Delay and ReDelay registers. The handlers do not depend on each other, and a null
 * reply leaves the text box as it was.
 */
using System;
using System.Windows.Forms;
using ModbusRTULib;
using System.Linq;
using System.Threading.Tasks;
using System.IO; // 添加 System.IO 命名空间
using System.Collections.Generic; // 添加 System.Collections.Generic 命名空间

namespace ModbusTXandTx
{
    public partial class FemMain : Form
    {
        private void btnRead_Line8Offset_Click(object sender, EventArgs e)
        {
            // The slave id is fetched on every click, so a change of the selected slave takes
            // effect on the next read without any reset.
            var response = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 12039, 1);
            // A null reply or one of any other length skips the update entirely, so the box keeps
            // whatever it showed before.
            if (response != null && response.Length == 2) // 期待 2 个字节的响应
            {
                // Decoding is left to ParseOffset, which is handed the whole two-byte reply and a
                // start offset of 0, the first byte of the single register.
                double Line8Offset = ParseOffset(response, 0); // 只要第0个字节
                // Invoke runs the lambda on the thread that owns the form and waits for it to
                // finish; the lambda captures the already decoded local, not the reply array.
                Invoke(new MethodInvoker(() =>
                {
                    // The double is converted with the default ToString, so the number of decimals
                    // and the decimal separator follow the current culture rather than a fixed
                    // format.
                    txtb_Line8Offset.Text = Line8Offset.ToString(); // 显示到第8行
                }));
            }
        }

        private void btnRead_Line9Offset_Click(object sender, EventArgs e)
        {
            // One register is requested, so a well-formed reply carries exactly two data bytes.
            var response = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 12040, 1);
            if (response != null && response.Length == 2) // 期待 2 个字节的响应
            {
                double Line9Offset = ParseOffset(response, 0); // 只要第0个字节
                Invoke(new MethodInvoker(() =>
                {
                    txtb_Line9Offset.Text = Line9Offset.ToString(); // 显示到第9行
                }));
            }
        }

        private void btnRead_Line10Offset_Click(object sender, EventArgs e)
        {
            var response = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 12041, 1);
            if (response != null && response.Length == 2) // 期待 2 个字节的响应
            {
                // Decoded through ParseOffset from offset 0 like the other single-line readers.
                double Line10Offset = ParseOffset(response, 0); // 只要第0个字节
                Invoke(new MethodInvoker(() =>
                {
                    txtb_Line10Offset.Text = Line10Offset.ToString(); // 显示到第10行
                }));
            }
        }

        private void btnRead_Line11Offset_Click(object sender, EventArgs e)
        {
            var response = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 12042, 1);
            if (response != null && response.Length == 2) // 期待 2 个字节的响应
            {
                // Same ParseOffset decode with offset 0.
                double Line11Offset = ParseOffset(response, 0); // 只要第0个字节
                Invoke(new MethodInvoker(() =>
                {
                    txtb_Line11Offset.Text = Line11Offset.ToString(); // 显示到第11行
                }));
            }
        }

        private void btnRead_Line12Offset_Click(object sender, EventArgs e)
        {
            var response = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 12043, 1);
            if (response != null && response.Length == 2) // 期待 2 个字节的响应
            {
                // Same ParseOffset decode with offset 0.
                double Line12Offset = ParseOffset(response, 0); // 只要第0个字节
                Invoke(new MethodInvoker(() =>
                {
                    txtb_Line12Offset.Text = Line12Offset.ToString(); // 显示到第12行
                }));
            }
        }

        private void btnRead_Line13Offset_Click(object sender, EventArgs e)
        {
            var response = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 12044, 1);
            if (response != null && response.Length == 2) // 期待 2 个字节的响应
            {
                // Same ParseOffset decode with offset 0.
                double Line13Offset = ParseOffset(response, 0); // 只要第0个字节
                Invoke(new MethodInvoker(() =>
                {
                    txtb_Line13Offset.Text = Line13Offset.ToString(); // 显示到第13行
                }));
            }
        }

        private void btnRead_Line14Offset_Click(object sender, EventArgs e)
        {
            var response = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 12045, 1);
            if (response != null && response.Length == 2) // 期待 2 个字节的响应
            {
                // Same ParseOffset decode with offset 0.
                double Line14Offset = ParseOffset(response, 0); // 只要第0个字节
                Invoke(new MethodInvoker(() =>
                {
                    txtb_Line14Offset.Text = Line14Offset.ToString(); // 显示到第14行
                }));
            }
        }

        private void btnRead_Line15Offset_Click(object sender, EventArgs e)
        {
            var response = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 12046, 1);
            if (response != null && response.Length == 2) // 期待 2 个字节的响应
            {
                // Same ParseOffset decode with offset 0.
                double Line15Offset = ParseOffset(response, 0); // 只要第0个字节
                Invoke(new MethodInvoker(() =>
                {
                    txtb_Line15Offset.Text = Line15Offset.ToString(); // 显示到第15行
                }));
            }
        }

        private void btnRead_Line16Offset_Click(object sender, EventArgs e)
        {
            var response = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 12047, 1);
            if (response != null && response.Length == 2) // 期待 2 个字节的响应
            {
                // Same ParseOffset decode with offset 0.
                double Line16Offset = ParseOffset(response, 0); // 只要第0个字节
                Invoke(new MethodInvoker(() =>
                {
                    txtb_Line16Offset.Text = Line16Offset.ToString(); // 显示到第16行
                }));
            }
        }

        #region Temp & Line Offset

        // 另外2个标签函数
        private void UpdateTextBoxes(byte[] data, string prefix, int startIndex, int endIndex)
        {
            // Writes a block of consecutive registers to text boxes named by prefix and index. All
            // boxes are updated inside one Invoke, so the UI thread receives a single marshalled
            // call for the whole block instead of one per register.
            Invoke(new MethodInvoker(() =>
            {
                // Both bounds are inclusive: with 1 and 16 the loop runs 16 times. Callers must
                // supply at least 2 × (endIndex − startIndex + 1) bytes; the bulk handler checks
                // for 32 before calling.
                for (int i = startIndex; i <= endIndex; i++)
                {
                    // The byte position is relative to startIndex, not to i itself: with
                    // startIndex 1, i = 1 reads bytes 0 and 1, and i = 16 reads bytes 30 and 31.
                    int index = (i - startIndex) * 2;
                    // The high byte comes first, and the cast to short makes the value signed:
                    // bytes 0xFF, 0xF6 give 0xFFF6, which is 65526 and becomes −10.
                    short value = (short)((data[index] << 8) | data[index + 1]);
                    // The name is built from prefix and index, e.g. "txtb_Temp5Offset". The search
                    // with true also looks inside nested containers. The first match is taken, and
                    // a control that is not a TextBox turns into null.
                    var control = Controls.Find($"{prefix}{i}Offset", true).FirstOrDefault() as TextBox;
                    // A name with no matching TextBox is skipped without error, so the other
                    // registers in the block are still shown.
                    if (control != null)
                    {
                        control.Text = value.ToString();
                    }
                }
            }));
        }

        /// <summary>
        /// Fills the temperature and line offset boxes in two bulk reads of 16 registers each. The
        /// two reads are independent: a failed first read does not stop the second.
        /// </summary>
        private void btnRead_AllTempAndLineOffset_Click(object sender, EventArgs e)
        {
            // 读取 11777 到 11792 的数据，共16个寄存器
            var response1 = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 11776, 16);
            // 16 registers at 2 bytes each make 32 bytes. Any other length skips the whole
            // temperature group.
            if (response1 != null && response1.Length == 32) // 期待 32 个字节的响应
            {
                // Register 11776 + k is shown in txtb_Temp{k + 1}Offset, so the first register
                // goes to txtb_Temp1Offset.
                UpdateTextBoxes(response1, "txtb_Temp", 1, 16);
            }

            // Wait blocks the calling thread for 500 ms between the two requests. The pause
            // happens whether or not the first read succeeded.
            Task.Delay(500).Wait(); // 添加延时函数，延时500毫秒

            // 读取 12033 到 12048 的数据，共16个寄存器
            var response2 = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 12032, 16);
            // The same 32-byte check applies to the line block. A failure here leaves all line
            // boxes unchanged, even if the temperature boxes were just updated.
            if (response2 != null && response2.Length == 32) // 期待 32 个字节的响应
            {
                UpdateTextBoxes(response2, "txtb_Line", 1, 16);
            }
        }
        #endregion

        // CellOverVoltAlarm
        private void btnRead_CellOverVoltAlarm_Click(object sender, EventArgs e)
        {
            // Cell over-voltage alarm threshold, the first of four consecutive alarm registers:
            // value, Re, Delay and ReDelay at 10752 to 10755.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 10752, 1);
            if (data != null && data.Length == 2) // 期待 2 个字节的响应
            {
                Invoke(new MethodInvoker(() =>
                {
                    // Shown as a raw signed integer with no scaling: bytes 0x0E, 0x10 give 3600.
                    txtb_CellOverVoltAlarm.Text = ((short)((data[0] << 8) | data[1])).ToString();
                }));
            }
        }

        // CellOverVoltAlarmRe
        private void btnRead_CellOverVoltAlarmRe_Click(object sender, EventArgs e)
        {
            // Release value of the cell over-voltage alarm, one register after the threshold.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 10753, 1);
            if (data != null && data.Length == 2) // 期待 2 个字节的响应
            {
                Invoke(new MethodInvoker(() =>
                {
                    txtb_CellOverVoltAlarmRe.Text = ((short)((data[0] << 8) | data[1])).ToString();
                }));
            }
        }

        // CellOverVoltAlarmDelay
        private void btnRead_CellOverVoltAlarmDelay_Click(object sender, EventArgs e)
        {
            // Alarm delay is shown unscaled, in whatever unit the slave stores.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 10754, 1);
            if (data != null && data.Length == 2) // 期待 2 个字节的响应
            {
                Invoke(new MethodInvoker(() =>
                {
                    txtb_CellOverVoltAlarmDelay.Text = ((short)((data[0] << 8) | data[1])).ToString();
                }));
            }
        }

        // CellOverVoltAlarmReDelay
        private void btnRead_CellOverVoltAlarmReDelay_Click(object sender, EventArgs e)
        {
            // Last of the four cell over-voltage alarm registers.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 10755, 1);
            if (data != null && data.Length == 2) // 期待 2 个字节的响应
            {
                Invoke(new MethodInvoker(() =>
                {
                    txtb_CellOverVoltAlarmReDelay.Text = ((short)((data[0] << 8) | data[1])).ToString();
                }));
            }
        }

        // CellOverVoltProtect
        private void btnRead_CellOverVoltProtect_Click(object sender, EventArgs e)
        {
            // Protect thresholds mirror the alarm block 1024 registers lower: 10752 − 1024 = 9728.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 9728, 1);
            if (data != null && data.Length == 2) // 期待 2 个字节的响应
            {
                // this.Invoke and the bare Invoke used by other handlers call the same form
                // method.
                this.Invoke(new MethodInvoker(() =>
                {
                    // Unscaled signed integer, the same decode as the alarm thresholds.
                    txtb_CellOverVoltProtect.Text = ((short)((data[0] << 8) | data[1])).ToString();
                }));
            }
        }

        // CellOverVoltProtectRe
        private void btnRead_CellOverVoltProtectRe_Click(object sender, EventArgs e)
        {
            // 9729 mirrors the alarm release register 10753.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 9729, 1);
            if (data != null && data.Length == 2) // 期待 2 个字节的响应
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_CellOverVoltProtectRe.Text = ((short)((data[0] << 8) | data[1])).ToString();
                }));
            }
        }

        // CellOverVoltProtectDelay
        private void btnRead_CellOverVoltProtectDelay_Click(object sender, EventArgs e)
        {
            // 9730 mirrors 10754 and is shown unscaled.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 9730, 1);
            if (data != null && data.Length == 2) // 期待 2 个字节的响应
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_CellOverVoltProtectDelay.Text = ((short)((data[0] << 8) | data[1])).ToString();
                }));
            }
        }

        // CellOverVoltProtectReDelay
        private void btnRead_CellOverVoltProtectReDelay_Click(object sender, EventArgs e)
        {
            // 9731 closes the cell over-voltage protect group.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 9731, 1);
            if (data != null && data.Length == 2) // 期待 2 个字节的响应
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_CellOverVoltProtectReDelay.Text = ((short)((data[0] << 8) | data[1])).ToString();
                }));
            }
        }

        // CellUnderVoltAlarm
        private void btnRead_CellUnderVoltAlarm_Click(object sender, EventArgs e)
        {
            // Cell under-voltage alarm group starts at 10764, with Re, Delay and ReDelay at 10765
            // to 10767.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 10764, 1);
            if (data != null && data.Length == 2) // 期待 2 个字节的响应
            {
                Invoke(new MethodInvoker(() =>
                {
                    // Raw signed integer like the other cell thresholds, so negative register
                    // values show with a minus sign.
                    txtb_CellUnderVoltAlarm.Text = ((short)((data[0] << 8) | data[1])).ToString();
                }));
            }
        }

        // CellUnderVoltAlarmRe
        private void btnRead_CellUnderVoltAlarmRe_Click(object sender, EventArgs e)
        {
            // Release value for cell under-voltage, 10765.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 10765, 1);
            if (data != null && data.Length == 2) // 期待 2 个字节的响应
            {
                Invoke(new MethodInvoker(() =>
                {
                    txtb_CellUnderVoltAlarmRe.Text = ((short)((data[0] << 8) | data[1])).ToString();
                }));
            }
        }

        // CellUnderVoltAlarmDelay
        private void btnRead_CellUnderVoltAlarmDelay_Click(object sender, EventArgs e)
        {
            // Delay register, shown without scaling.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 10766, 1);
            if (data != null && data.Length == 2) // 期待 2 个字节的响应
            {
                Invoke(new MethodInvoker(() =>
                {
                    txtb_CellUnderVoltAlarmDelay.Text = ((short)((data[0] << 8) | data[1])).ToString();
                }));
            }
        }

        // CellUnderVoltAlarmReDelay
        private void btnRead_CellUnderVoltAlarmReDelay_Click(object sender, EventArgs e)
        {
            // Last register of the cell under-voltage alarm group.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 10767, 1);
            if (data != null && data.Length == 2) // 期待 2 个字节的响应
            {
                Invoke(new MethodInvoker(() =>
                {
                    txtb_CellUnderVoltAlarmReDelay.Text = ((short)((data[0] << 8) | data[1])).ToString();
                }));
            }
        }

        // CellUnderVoltProtect
        private void btnRead_CellUnderVoltProtect_Click(object sender, EventArgs e)
        {
            // 9740 = 10764 − 1024, the protect counterpart of the cell under-voltage alarm.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 9740, 1);
            if (data != null && data.Length == 2) // 期待 2 个字节的响应
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_CellUnderVoltProtect.Text = ((short)((data[0] << 8) | data[1])).ToString();
                }));
            }
        }

        // CellUnderVoltProtectRe
        private void btnRead_CellUnderVoltProtectRe_Click(object sender, EventArgs e)
        {
            // 9741 mirrors the release register 10765.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 9741, 1);
            if (data != null && data.Length == 2) // 期待 2 个字节的响应
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_CellUnderVoltProtectRe.Text = ((short)((data[0] << 8) | data[1])).ToString();
                }));
            }
        }

        // CellUnderVoltProtectDelay
        private void btnRead_CellUnderVoltProtectDelay_Click(object sender, EventArgs e)
        {
            // 9742 mirrors the delay register 10766.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 9742, 1);
            if (data != null && data.Length == 2) // 期待 2 个字节的响应
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_CellUnderVoltProtectDelay.Text = ((short)((data[0] << 8) | data[1])).ToString();
                }));
            }
        }

        // CellUnderVoltProtectReDelay
        private void btnRead_CellUnderVoltProtectReDelay_Click(object sender, EventArgs e)
        {
            // 9743 closes the cell under-voltage protect group.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 9743, 1);
            if (data != null && data.Length == 2) // 期待 2 个字节的响应
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_CellUnderVoltProtectReDelay.Text = ((short)((data[0] << 8) | data[1])).ToString();
                }));
            }
        }

        // TotalOverVoltAlarm
        private void btnRead_TotalOverVoltAlarm_Click(object sender, EventArgs e)
        {
            // Total over-voltage thresholds sit right after the cell group at 10756, and unlike
            // cell values they are stored in tenths.
            byte[] response = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 10756, 1);
            if (response != null && response.Length == 2) // 期待 2 个字节的响应
            {
                // The cast to short comes before the division, so the sign is kept, and 10.0
                // forces floating-point division. Bytes 0x02, 0x1C give 540, so 54.0; bytes 0xFF,
                // 0xF6 give −10, so −1.0.
                double TotalOverVoltAlarm = (short)((response[0] << 8) | response[1]) / 10.0;
                this.Invoke(new MethodInvoker(() =>
                {
                    // "F1" always prints one decimal, so 54 shows as "54.0".
                    txtb_TotalOverVoltAlarm.Text = TotalOverVoltAlarm.ToString("F1");
                }));
            }
        }

        // TotalOverVoltAlarmRe
        private void btnRead_TotalOverVoltAlarmRe_Click(object sender, EventArgs e)
        {
            // Release value in tenths at 10757, decoded the same way as the threshold.
            var response = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 10757, 1);
            if (response != null && response.Length == 2) // 期待 2 个字节的响应
            {
                double TotalOverVoltAlarmRe = (short)((response[0] << 8) | response[1]) / 10.0;
                Invoke(new MethodInvoker(() =>
                {
                    txtb_TotalOverVoltAlarmRe.Text = TotalOverVoltAlarmRe.ToString("F1");
                }));
            }
        }

        // TotalOverVoltAlarmDelay
        private void btnRead_TotalOverVoltAlarmDelay_Click(object sender, EventArgs e)
        {
            // Delay registers are not scaled even inside the total-voltage group, so they are
            // printed as plain integers.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 10758, 1);
            if (data != null && data.Length == 2) // 期待 2 个字节的响应
            {
                Invoke(new MethodInvoker(() =>
                {
                    txtb_TotalOverVoltAlarmDelay.Text = ((short)((data[0] << 8) | data[1])).ToString();
                }));
            }
        }

        // TotalOverVoltAlarmReDelay
        private void btnRead_TotalOverVoltAlarmReDelay_Click(object sender, EventArgs e)
        {
            // 10759 is the last total over-voltage alarm register.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 10759, 1);
            if (data != null && data.Length == 2) // 期待 2 个字节的响应
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_TotalOverVoltAlarmReDelay.Text = ((short)((data[0] << 8) | data[1])).ToString();
                }));
            }
        }

        // TotalOverVoltPortect
        private void btnRead_TotalOverVoltPortect_Click(object sender, EventArgs e)
        {
            // 9732 = 10756 − 1024, the total over-voltage protect threshold, in tenths.
            byte[] response = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 9732, 1);
            if (response != null && response.Length == 2) // 期待 2 个字节的响应
            {
                double TotalOverVoltPortect = (short)((response[0] << 8) | response[1]) / 10.0;
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_TotalOverVoltPortect.Text = TotalOverVoltPortect.ToString("F1");
                }));
            }
        }

        // TotalOverVoltPortectRe
        private void btnRead_TotalOverVoltPortectRe_Click(object sender, EventArgs e)
        {
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 9733, 1);
            if (data != null && data.Length == 2) // 期待 2 个字节的响应
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    // The same tenths decode done inline: the signed short is divided by 10.0 and
                    // shown with one decimal.
                    txtb_TotalOverVoltPortectRe.Text = (((short)((data[0] << 8) | data[1])) / 10.0).ToString("F1");
                }));
            }
        }

        // TotalOverVoltPortectDelay
        private void btnRead_TotalOverVoltPortectDelay_Click(object sender, EventArgs e)
        {
            // Protect delay is shown unscaled.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 9734, 1);
            if (data != null && data.Length == 2) // 期待 2 个字节的响应
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_TotalOverVoltPortectDelay.Text = ((short)((data[0] << 8) | data[1])).ToString();
                }));
            }
        }

        // TotalOverVoltPortectReDelay 
        private void btnRead_TotalOverVoltPortectReDelay_Click(object sender, EventArgs e)
        {
            // 9735 closes the total over-voltage protect group.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 9735, 1);
            if (data != null && data.Length == 2) // 期待 2 个字节的响应
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_TotalOverVoltPortectReDelay.Text = ((short)((data[0] << 8) | data[1])).ToString();
                }));
            }
        }

        // TotalUnderVoltAlarm
        private void btnRead_TotalUnderVoltAlarm_Click(object sender, EventArgs e)
        {
            // Total under-voltage alarm at 10768, directly after the cell under-voltage group and
            // scaled by tenths.
            byte[] response = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 10768, 1);
            if (response != null && response.Length == 2) // 期待 2 个字节的响应
            {
                // For example, 0x01, 0xF4 gives 500, which is shown as 50.0.
                double TotalUnderVoltAlarm = (short)((response[0] << 8) | response[1]) / 10.0;
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_TotalUnderVoltAlarm.Text = TotalUnderVoltAlarm.ToString("F1");
                }));
            }
        }

        // TotalUnderVoltAlarmRe
        private void btnRead_TotalUnderVoltAlarmRe_Click(object sender, EventArgs e)
        {
            // Release value at 10769, also in tenths.
            byte[] response = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 10769, 1);
            if (response != null && response.Length == 2) // 期待 2 个字节的响应
            {
                double TotalUnderVoltAlarmRe = (short)((response[0] << 8) | response[1]) / 10.0;
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_TotalUnderVoltAlarmRe.Text = TotalUnderVoltAlarmRe.ToString("F1");
                }));
            }
        }

        // TotalUnderVoltAlarmDelay
        private void btnRead_TotalUnderVoltAlarmDelay_Click(object sender, EventArgs e)
        {
            // Delay at 10770, unscaled.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 10770, 1);
            if (data != null && data.Length == 2) // 期待 2 个字节的响应
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_TotalUnderVoltAlarmDelay.Text = ((short)((data[0] << 8) | data[1])).ToString();
                }));
            }
        }

        // TotalUnderVoltAlarmReDelay
        private void btnRead_TotalUnderVoltAlarmReDelay_Click(object sender, EventArgs e)
        {
            // 10771 closes the total under-voltage alarm group.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 10771, 1);
            if (data != null && data.Length == 2) // 期待 2 个字节的响应
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_TotalUnderVoltAlarmReDelay.Text = ((short)((data[0] << 8) | data[1])).ToString();
                }));
            }
        }

        // TotalUnderVoltProtect
        private void btnRead_TotalUnderVoltProtect_Click(object sender, EventArgs e)
        {
            // 9744 = 10768 − 1024, the total under-voltage protect threshold.
            byte[] response = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 9744, 1);
            if (response != null && response.Length == 2) // 期待 2 个字节的响应
            {
                double TotalUnderVoltProtect = (short)((response[0] << 8) | response[1]) / 10.0;
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_TotalUnderVoltProtect.Text = TotalUnderVoltProtect.ToString("F1");
                }));
            }
        }

        // TotalUnderVoltProtectRe
        private void btnRead_TotalUnderVoltProtectRe_Click(object sender, EventArgs e)
        {
            // Protect release at 9745, in tenths.
            byte[] response = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 9745, 1);
            if (response != null && response.Length == 2) // 期待 2 个字节的响应
            {
                double TotalUnderVoltProtectRe = (short)((response[0] << 8) | response[1]) / 10.0;
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_TotalUnderVoltProtectRe.Text = TotalUnderVoltProtectRe.ToString("F1");
                }));
            }
        }

        // TotalUnderVoltProtectDelay
        private void btnRead_TotalUnderVoltProtectDelay_Click(object sender, EventArgs e)
        {
            // Protect delay at 9746, unscaled.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 9746, 1);
            if (data != null && data.Length == 2) // 期待 2 个字节的响应
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_TotalUnderVoltProtectDelay.Text = ((short)((data[0] << 8) | data[1])).ToString();
                }));
            }
        }

        // TotalUnderVoltProtectReDelay
        private void btnRead_TotalUnderVoltProtectReDelay_Click(object sender, EventArgs e)
        {
            // 9747 closes the total under-voltage protect group.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 9747, 1);
            if (data != null && data.Length == 2) // 期待 2 个字节的响应
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_TotalUnderVoltProtectReDelay.Text = ((short)((data[0] << 8) | data[1])).ToString();
                }));
            }
        }

        //ChgHighTempAlarm
        private void btnRead_ChgHighTempAlarm_Click(object sender, EventArgs e)
        {
            // Charge high-temperature alarm at 10776, decoded as signed tenths like the
            // total-voltage values.
            byte[] response = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 10776, 1);
            // Only null is screened here, so the decode below needs a reply of at least two bytes.
            if (response != null) // 期待 2 个字节的响应
            {
                // The signed decode allows values below zero: −50 in the register shows as −5.0.
                double ChgHighTempAlarm = (short)((response[0] << 8) | response[1]) / 10.0;
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_ChgHighTempAlarm.Text = ChgHighTempAlarm.ToString("F1");
                }));
            }
        }

        //ChgHighTempAlarmRe
        private void btnRead_ChgHighTempAlarmRe_Click(object sender, EventArgs e)
        {
            // Release value at 10777, same tenths decode.
            byte[] response = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 10777, 1);
            if (response != null) // 期待 2 个字节的响应
            {
                double ChgHighTempAlarmRe = (short)((response[0] << 8) | response[1]) / 10.0;
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_ChgHighTempAlarmRe.Text = ChgHighTempAlarmRe.ToString("F1");
                }));
            }
        }

        //ChgHighTempAlarmDelay
        private void btnRead_ChgHighTempAlarmDelay_Click(object sender, EventArgs e)
        {
            // Delay at 10778, printed as a raw integer.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 10778, 1);
            if (data != null) // 期待 2 个字节的响应
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_ChgHighTempAlarmDelay.Text = ((short)((data[0] << 8) | data[1])).ToString();
                }));
            }
        }

        //ChgHighTempAlarmReDelay
        private void btnRead_ChgHighTempAlarmReDelay_Click(object sender, EventArgs e)
        {
            // 10779 closes the charge high-temperature alarm group.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 10779, 1);
            if (data != null) // 期待 2 个字节的响应
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_ChgHighTempAlarmReDelay.Text = ((short)((data[0] << 8) | data[1])).ToString();
                }));
            }
        }

        //ChgHighTempProtect
        private void btnRead_ChgHighTempProtect_Click(object sender, EventArgs e)
        {
            // 9752 = 10776 − 1024, the charge high-temperature protect threshold.
            byte[] response = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 9752, 1);
            if (response != null) // 期待 2 个字节的响应
            {
                double ChgHighTempProtect = (short)((response[0] << 8) | response[1]) / 10.0;
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_ChgHighTempProtect.Text = ChgHighTempProtect.ToString("F1");
                }));
            }
        }

        //ChgHighTempProtectRe
        private void btnRead_ChgHighTempProtectRe_Click(object sender, EventArgs e)
        {
            // Protect release at 9753, in tenths.
            byte[] response = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 9753, 1);
            if (response != null) // 期待 2 个字节的响应
            {
                double ChgHighTempProtectRe = (short)((response[0] << 8) | response[1]) / 10.0;
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_ChgHighTempProtectRe.Text = ChgHighTempProtectRe.ToString("F1");
                }));
            }
        }

        //ChgHighTempProtectDelay
        private void btnRead_ChgHighTempProtectDelay_Click(object sender, EventArgs e)
        {
            // Protect delay at 9754, unscaled.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 9754, 1);
            if (data != null) // 期待 2 个字节的响应
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_ChgHighTempProtectDelay.Text = ((short)((data[0] << 8) | data[1])).ToString();
                }));
            }
        }

        //ChgHighTempProtectReDelay
        private void btnRead_ChgHighTempProtectReDelay_Click(object sender, EventArgs e)
        {
            // 9755 closes the charge high-temperature protect group.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 9755, 1);
            if (data != null) // 期待 2 个字节的响应
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_ChgHighTempProtectReDelay.Text = ((short)((data[0] << 8) | data[1])).ToString();
                }));
            }
        }

        //ChgLowTempAlarm
        private void btnRead_ChgLowTempAlarm_Click(object sender, EventArgs e)
        {
            // Charge low-temperature alarm at 10780. Decoding is delegated to LowTemp instead of
            // the inline divide by 10, and its result is shown with one decimal.
            byte[] response = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 10780, 1);
            if (response != null && response.Length == 2) // 期待 2 个字节的响应
            {
                // LowTemp receives the reply and start offset 0, the first byte of the single
                // register.
                double ChgLowTempAlarm = LowTemp(response, 0);
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_ChgLowTempAlarm.Text = ChgLowTempAlarm.ToString("F1");
                }));
            }
        }

        //ChgLowTempAlarmRe
        private void btnRead_ChgLowTempAlarmRe_Click(object sender, EventArgs e)
        {
            // Release value at 10781, also through LowTemp.
            byte[] response = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 10781, 1);
            if (response != null && response.Length == 2) // 期待 2 个字节的响应
            {
                double ChgLowTempAlarmRe = LowTemp(response, 0);
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_ChgLowTempAlarmRe.Text = ChgLowTempAlarmRe.ToString("F1");
                }));
            }
        }

        //ChgLowTempAlarmDelay
        private void btnRead_ChgLowTempAlarmDelay_Click(object sender, EventArgs e)
        {
            // Delay at 10782 uses the inline raw decode, not LowTemp, and only null is screened.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 10782, 1);
            if (data != null) // 期待 2 个字节的响应
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_ChgLowTempAlarmDelay.Text = ((short)((data[0] << 8) | data[1])).ToString();
                }));
            }
        }

        //ChgLowTempAlarmReDelay
        private void btnRead_ChgLowTempAlarmReDelay_Click(object sender, EventArgs e)
        {
            // 10783 closes the charge low-temperature alarm group.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 10783, 1);
            if (data != null) // 期待 2 个字节的响应
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_ChgLowTempAlarmReDelay.Text = ((short)((data[0] << 8) | data[1])).ToString();
                }));
            }
        }

        //ChgLowTempProtect
        private void btnRead_ChgLowTempProtect_Click(object sender, EventArgs e)
        {
            // 9756 = 10780 − 1024, the charge low-temperature protect threshold, decoded by
            // LowTemp.
            byte[] response = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 9756, 1);
            if (response != null && response.Length == 2) // 期待 2 个字节的响应
            {
                double ChgLowTempProtect = LowTemp(response, 0);
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_ChgLowTempProtect.Text = ChgLowTempProtect.ToString("F1");
                }));
            }
        }

        //ChgLowTempProtectRe
        private void btnRead_ChgLowTempProtectRe_Click(object sender, EventArgs e)
        {
            // Protect release at 9757, also through LowTemp.
            byte[] response = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 9757, 1);
            if (response != null && response.Length == 2) // 期待 2 个字节的响应
            {
                double ChgLowTempProtectRe = LowTemp(response, 0);
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_ChgLowTempProtectRe.Text = ChgLowTempProtectRe.ToString("F1");
                }));
            }
        }

        //ChgLowTempProtectDelay
        private void btnRead_ChgLowTempProtectDelay_Click(object sender, EventArgs e)
        {
            // Protect delay at 9758, raw signed integer.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 9758, 1);
            if (data != null) // 期待 2 个字节的响应
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_ChgLowTempProtectDelay.Text = ((short)((data[0] << 8) | data[1])).ToString();
                }));
            }
        }

        //ChgLowTempProtectReDelay
        private void btnRead_ChgLowTempProtectReDelay_Click(object sender, EventArgs e)
        {
            // 9759 closes the charge low-temperature protect group.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 9759, 1);
            if (data != null) // 期待 2 个字节的响应
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_ChgLowTempProtectReDelay.Text = ((short)((data[0] << 8) | data[1])).ToString();
                }));
            }
        }

        //DsgHighTempAlarm
        private void btnRead_DsgHighTempAlarm_Click(object sender, EventArgs e)
        {
            // Discharge high-temperature alarm at 10808, 32 registers above the charge
            // high-temperature alarm. Its decode goes through LowTemp, the same helper the charge
            // low-temperature readers use.
            byte[] response = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 10808, 1);
            if (response != null && response.Length == 2) // 期待 2 个字节的响应
            {
                double DsgHighTempAlarm = LowTemp(response, 0);
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_DsgHighTempAlarm.Text = DsgHighTempAlarm.ToString("F1");
                }));
            }
        }
    }
}
