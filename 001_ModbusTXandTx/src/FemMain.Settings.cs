/*
 * Writes single BMU settings and control values over Modbus RTU, with one button handler per
 * holding register on the partial form class. Each handler reads its own text box and parses the
 * text as an unsigned 16-bit number. It then applies that register's own range or allowed-value
 * check and passes a one-element array to modbusRTU.WriteKeepRegisters, together with the slave id
 * from GetCurrentSlaveId and a fixed decimal address. The boolean result picks a success or a
 * connection-failure message, and any exception goes to a shared error message. No handler depends
 * on another having run first; they share only modbusRTU and the slave id lookup.
 */
namespace ModbusTXandTx
{
    using System;
    using System.Windows.Forms;

    public partial class FemMain
    {
        /// <summary>强制控制（寄存器 0x201C）。</summary>
        private void btnSet_ForceControl_Click(object sender, EventArgs e)
        {
            // The try covers both the parse and the register write, so an exception from
            // WriteKeepRegisters or from GetCurrentSlaveId ends in the 设置失败 message box with the
            // exception text and does not escape the click handler.
            try
            {
                // ushort.TryParse fails on empty text, letters, a negative number or anything
                // above 65535, and all of those reach the prompt branch. A parsed value is then
                // accepted only from 0 through 2000, so "2000" is written and "2001" is refused.
                if (!ushort.TryParse(txtb_ForceControl.Text, out var value) || value < 0 || value > 2000)
                {
                    // The prompt lists bit0 through bit9; with all ten bits set the value is 1023,
                    // which lies inside the accepted range.
                    MessageBox.Show("请输入有效值!\n（1：闭合；2：断开）bit0：限流（10/14A）；bit1：限流（5/7A）；bit2：干接点1；bit3：干接点2；bit4：风扇；bit5：PTC加热；bit6：进入休眠；bit7：充电；bit8：放电；bit9：预充");
                    // Returning here means nothing is sent on bad input, and the text box keeps
                    // what was typed so it can be corrected and sent again.
                    return;
                }
                // 8220 is the decimal form of the summary's 0x201C, so both must be changed
                // together. The value goes out as a one-element array, so exactly one holding
                // register at that address is written for the slave id current at click time.
                var result = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(), 8220, new ushort[] { value });
                // The boolean from WriteKeepRegisters picks the message: true reports the value
                // and slave id, and false asks for the device connection to be checked.
                // GetCurrentSlaveId is called again here, so the id shown is whatever it returns
                // at this moment.
                MessageBox.Show(result ? $"值 {value} 已发送到BMU {GetCurrentSlaveId()}" : "发送失败，请检查设备连接", "操作结果");
            }
            catch (Exception ex) { MessageBox.Show("设置失败：" + ex.Message, "错误"); }
        }

        /// <summary>外部控制（寄存器 0x2020）。</summary>
        private void btnSet_ExternalControl_Click(object sender, EventArgs e)
        {
            try
            {
                // Accepts 0 through 15 inclusive: the bit list in the prompt covers bit0 to bit3,
                // whose combined mask is 15.
                if (!ushort.TryParse(txtb_ExternalControl.Text, out var value) || value > 15)
                {
                    MessageBox.Show("请输入有效值!\n（1：开启；2：关闭）bit0：充电；bit1：放电；bit2：预充；bit3：限流");
                    return;
                }
                // 8224 is 0x2020. For example, charge plus pre-charge (bit0 and bit2) is 1 + 4 = 5
                // and is sent, while 16 fails the check above and never reaches this line.
                var result = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(), 8224, new ushort[] { value });
                MessageBox.Show(result ? $"值 {value} 已发送到BMU {GetCurrentSlaveId()}" : "发送失败，请检查设备连接", "操作结果");
            }
            catch (Exception ex) { MessageBox.Show("设置失败：" + ex.Message, "错误"); }
        }

        /// <summary>并联充电状态（寄存器 0x2021）。0=非充电、1=充电。</summary>
        private void btnSet_ParallelChgState_Click(object sender, EventArgs e)
        {
            try
            {
                // Only 0 and 1 pass: "2" parses as a ushort but is refused by the second test.
                if (!ushort.TryParse(txtb_ParallelChgState.Text, out var value) || (value != 0 && value != 1))
                {
                    MessageBox.Show("请输入有效值!\n0：非充电；1：充电");
                    return;
                }
                // 8225 is 0x2021, the register right after the external-control register written
                // by the previous handler.
                var result = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(), 8225, new ushort[] { value });
                MessageBox.Show(result ? $"值 {value} 已发送到BMU {GetCurrentSlaveId()}" : "发送失败，请检查设备连接", "操作结果");
            }
            catch (Exception ex) { MessageBox.Show("设置失败：" + ex.Message, "错误"); }
        }

        /// <summary>通讯测试（寄存器 0x2022）。bit0 串口0、bit1 串口1、bit8 CAN0。</summary>
        private void btnSet_CommunicationTesting_Click(object sender, EventArgs e)
        {
            try
            {
                // Values from 0 through 260 pass. Serial 0, serial 1 and CAN0 together are 1 + 2 +
                // 256 = 259, so all three listed channels fit, and 256 alone selects only CAN0.
                if (!ushort.TryParse(txtb_CommunicationTesting.Text, out var value) || value < 0 || value > 260)
                {
                    MessageBox.Show("请输入有效值!\nbit0：串口0；bit1：串口1；bit8：CAN0");
                    return;
                }
                // 8226 is 0x2022.
                var result = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(), 8226, new ushort[] { value });
                MessageBox.Show(result ? $"值 {value} 已发送到BMU {GetCurrentSlaveId()}" : "发送失败，请检查设备连接", "操作结果");
            }
            catch (Exception ex) { MessageBox.Show("设置失败：" + ex.Message, "错误"); }
        }

        /// <summary>LED 测试（寄存器 0x2023）。</summary>
        private void btnSet_LEDTesting_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the parse is checked, so any number from 0 to 65535 is sent unchanged and
                // the device alone decides what it means.
                if (!ushort.TryParse(txtb_LEDTesting.Text, out var value))
                {
                    MessageBox.Show("请输入有效值!");
                    return;
                }
                // 8227 is 0x2023.
                var result = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(), 8227, new ushort[] { value });
                MessageBox.Show(result ? $"值 {value} 已发送到BMU {GetCurrentSlaveId()}" : "发送失败，请检查设备连接", "操作结果");
            }
            catch (Exception ex) { MessageBox.Show("设置失败：" + ex.Message, "错误"); }
        }

        /// <summary>日志清除（寄存器 0x2024）。</summary>
        private void btnSet_ClearLog_Click(object sender, EventArgs e)
        {
            try
            {
                // Any parsed value, including 0, goes on to the write below; there is no
                // confirmation step before the log register is written.
                if (!ushort.TryParse(txtb_ClearLog.Text, out var value))
                {
                    MessageBox.Show("请输入有效值!");
                    return;
                }
                // 8228 is 0x2024.
                var result = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(), 8228, new ushort[] { value });
                MessageBox.Show(result ? $"值 {value} 已发送到BMU {GetCurrentSlaveId()}" : "发送失败，请检查设备连接", "操作结果");
            }
            catch (Exception ex) { MessageBox.Show("设置失败：" + ex.Message, "错误"); }
        }

        /// <summary>强制均衡（寄存器 0x201D，按 bit 表示单体）。</summary>
        private void btnSet_ForceEquil_Click(object sender, EventArgs e)
        {
            try
            {
                // Each bit stands for one cell, per the prompt, so a 16-bit register covers up to
                // 16 cells. For example, cells 1 and 3 are 1 + 4 = 5.
                if (!ushort.TryParse(txtb_ForceEquil.Text, out var value))
                {
                    MessageBox.Show("请输入有效值!\nbit0：电池1；bit1：电池2；bit2：电池3；依次类推");
                    return;
                }
                // 8221 is 0x201D, next to the force-control register 0x201C written by the first
                // handler.
                var result = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(), 8221, new ushort[] { value });
                MessageBox.Show(result ? $"值 {value} 已发送到BMU {GetCurrentSlaveId()}" : "发送失败，请检查设备连接", "操作结果");
            }
            catch (Exception ex) { MessageBox.Show("设置失败：" + ex.Message, "错误"); }
        }

        /// <summary>并联地址（寄存器 0x205C）。</summary>
        private void btnSet_ParallelAddre_Click(object sender, EventArgs e)
        {
            try
            {
                // 1 through 5 pass, as the prompt says.
                if (!ushort.TryParse(txtb_ParallelAddre.Text, out var value) || value < 1 || value > 5)
                {
                    MessageBox.Show("请输入有效值!1~5");
                    return;
                }
                // 8284 is 0x205C.
                var result = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(), 8284, new ushort[] { value });
                MessageBox.Show(result ? $"值 {value} 已发送到BMU {GetCurrentSlaveId()}" : "发送失败，请检查设备连接", "操作结果");
            }
            catch (Exception ex) { MessageBox.Show("设置失败：" + ex.Message, "错误"); }
        }

        /// <summary>LED 类型（寄存器 0x205D）。0 或 1。</summary>
        private void btnSet_LEDType_Click(object sender, EventArgs e)
        {
            try
            {
                // Only 0 and 1 pass; any other parsed number shows the 0或1 prompt.
                if (!ushort.TryParse(txtb_LEDType.Text, out var value) || (value != 0 && value != 1))
                {
                    MessageBox.Show("请输入有效值!0或1");
                    return;
                }
                // 8285 is 0x205D.
                var result = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(), 8285, new ushort[] { value });
                MessageBox.Show(result ? $"值 {value} 已发送到BMU {GetCurrentSlaveId()}" : "发送失败，请检查设备连接", "操作结果");
            }
            catch (Exception ex) { MessageBox.Show("设置失败：" + ex.Message, "错误"); }
        }

        /// <summary>寄存器 0x205E。</summary>
        private void brnSet_FSTDPV_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the parse is checked, so the whole 0 to 65535 range is sent as typed.
                if (!ushort.TryParse(txtb_FSTDPV.Text, out var value))
                {
                    MessageBox.Show("请输入有效值!");
                    return;
                }
                // 8286 is 0x205E.
                var result = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(), 8286, new ushort[] { value });
                MessageBox.Show(result ? $"值 {value} 已发送到BMU {GetCurrentSlaveId()}" : "发送失败，请检查设备连接", "操作结果");
            }
            catch (Exception ex) { MessageBox.Show("设置失败：" + ex.Message, "错误"); }
        }

        /// <summary>强制 MOS 按位使能（寄存器 0x205F）。</summary>
        private void btnSet_ForceMOS_Click(object sender, EventArgs e)
        {
            try
            {
                // Accepts 0 through 31 inclusive: the five listed bits, bit0 to bit4, combined.
                if (!ushort.TryParse(txtb_ForceMOS.Text, out var value) || value > 31)
                {
                    MessageBox.Show("请输入有效值!\nbit0：充电MOS；bit1：放电MOS；bit2：限流MOS；bit3：预充MOS；bit4：脱扣器");
                    return;
                }
                // 8287 is 0x205F. For example, charge MOS plus discharge MOS (bit0 and bit1) is 1
                // + 2 = 3.
                var result = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(), 8287, new ushort[] { value });
                MessageBox.Show(result ? $"值 {value} 已发送到BMU {GetCurrentSlaveId()}" : "发送失败，请检查设备连接", "操作结果");
            }
            catch (Exception ex) { MessageBox.Show("设置失败：" + ex.Message, "错误"); }
        }

        /// <summary>强制干接点 1（寄存器 0x2025）。0=断开 1=闭合。</summary>
        private void btnSet_ForcedDryContact1_Click(object sender, EventArgs e)
        {
            try
            {
                // 0 opens and 1 closes, per the prompt; every other parsed value is refused.
                if (!ushort.TryParse(txtb_ForcedDryContact1.Text, out var value) || (value != 0 && value != 1))
                {
                    MessageBox.Show("请输入有效值!\n1：闭合；0：断开");
                    return;
                }
                // 8229 is 0x2025.
                var result = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(), 8229, new ushort[] { value });
                MessageBox.Show(result ? $"值 {value} 已发送到BMU {GetCurrentSlaveId()}" : "发送失败，请检查设备连接", "操作结果");
            }
            catch (Exception ex) { MessageBox.Show("设置失败：" + ex.Message, "错误"); }
        }

        /// <summary>强制干接点 2（寄存器 0x2026）。0=断开 1=闭合。</summary>
        private void btnSet_ForcedDryContact2_Click(object sender, EventArgs e)
        {
            try
            {
                // Same 0/1 check as dry contact 1; only the text box and register differ.
                if (!ushort.TryParse(txtb_ForcedDryContact2.Text, out var value) || (value != 0 && value != 1))
                {
                    MessageBox.Show("请输入有效值!\n1：闭合；0：断开");
                    return;
                }
                // 8230 is 0x2026, the register directly after dry contact 1.
                var result = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(), 8230, new ushort[] { value });
                MessageBox.Show(result ? $"值 {value} 已发送到BMU {GetCurrentSlaveId()}" : "发送失败，请检查设备连接", "操作结果");
            }
            catch (Exception ex) { MessageBox.Show("设置失败：" + ex.Message, "错误"); }
        }

        /// <summary>通讯协议版本（寄存器 0x2027）。</summary>
        private void brnSet_CommuniProtocolVer_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the parse is checked, so numbers beyond the two listed in the prompt are
                // also sent.
                if (!ushort.TryParse(txtb_CommuniProtocolVer.Text, out var value))
                {
                    MessageBox.Show("请输入有效值!\n1：TELNOTIX_V1_4\n2：CYTERIA_1_5");
                    return;
                }
                // 8231 is 0x2027.
                var result = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(), 8231, new ushort[] { value });
                MessageBox.Show(result ? $"值 {value} 已发送到BMU {GetCurrentSlaveId()}" : "发送失败，请检查设备连接", "操作结果");
            }
            catch (Exception ex) { MessageBox.Show("设置失败：" + ex.Message, "错误"); }
        }

        /// <summary>报警功能开关（0x2007）。</summary>
        private void btnSet_AlarmFunctionSwitch_Click(object sender, EventArgs e)
        {
            try
            {
                // No range check is needed past the parse, because all 16 bits of the ushort map
                // to listed alarms. For example, 65535 enables every alarm and 0 disables them
                // all. The prompt notes the change takes effect after a reset.
                if (!ushort.TryParse(txtb_AlarmFunctionSwitch.Text, out var value))
                {
                    MessageBox.Show("请输入有效值!\nbit0~bit7：单体过压、系统过压、充电过流、单体欠压、系统欠压、放电过流、充电温度过高、充电温度过低\nbit8~bit15：SOC过低、充电过流、功率温度过高、环境温度过高、环境温度过低、放电过流、放电温度过高、放电温度过低\n复位生效");
                    return;
                }
                // 8199 is 0x2007.
                var result = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(), 8199, new ushort[] { value });
                MessageBox.Show(result ? $"值 {value} 已发送到BMU {GetCurrentSlaveId()}" : "发送失败，请检查设备连接", "操作结果");
            }
            catch (Exception ex) { MessageBox.Show("设置失败：" + ex.Message, "错误"); }
        }

        /// <summary>保护功能开关（0x2008）。</summary>
        private void btnSet_ProtecFunctionSwitch_Click(object sender, EventArgs e)
        {
            try
            {
                // The bit layout matches the alarm switch register, but it is written to its own
                // register, so alarms and protections are switched separately.
                if (!ushort.TryParse(txtb_ProtecFunctionSwitch.Text, out var value))
                {
                    MessageBox.Show("请输入有效值!\nbit0~bit7：单体过压、系统过压、充电过流、单体欠压、系统欠压、放电过流、充电温度过高、充电温度过低\nbit8~bit15：SOC过低、充电过流、功率温度过高、环境温度过高、环境温度过低、放电过流、放电温度过高、放电温度过低\n复位生效");
                    return;
                }
                // 8200 is 0x2008, the register directly after the alarm switch.
                var result = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(), 8200, new ushort[] { value });
                MessageBox.Show(result ? $"值 {value} 已发送到BMU {GetCurrentSlaveId()}" : "发送失败，请检查设备连接", "操作结果");
            }
            catch (Exception ex) { MessageBox.Show("设置失败：" + ex.Message, "错误"); }
        }

        /// <summary>复位 EEPROM（0x2017）。1=复位校准值、2=复位参数。</summary>
        private void btnSet_ReEeprom_Click(object sender, EventArgs e)
        {
            try
            {
                // Only 1 (reset calibration values) and 2 (reset parameters) pass, so 0 is refused
                // as well as anything above 2.
                if (!ushort.TryParse(txtb_ReEeprom.Text, out var value) || (value != 1 && value != 2))
                {
                    MessageBox.Show("请输入有效值!\n1：复位校准值\n2：复位参数\n复位生效");
                    return;
                }
                // 8215 is 0x2017.
                var result = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(), 8215, new ushort[] { value });
                MessageBox.Show(result ? $"值 {value} 已发送到BMU {GetCurrentSlaveId()}" : "发送失败，请检查设备连接", "操作结果");
            }
            catch (Exception ex) { MessageBox.Show("设置失败：" + ex.Message, "错误"); }
        }

        /// <summary>软件运行模式（0x2005）。</summary>
        private void btnSet_SysRunningMode_Click(object sender, EventArgs e)
        {
            try
            {
                // 0 is normal running and 1 is debug/maintenance; any other number is refused.
                if (!ushort.TryParse(txtb_SysRunningMode.Text, out var value) || (value != 0 && value != 1))
                {
                    MessageBox.Show("请输入有效值!\n0：正常运行\n1：调试维护");
                    return;
                }
                // 8197 is 0x2005.
                var result = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(), 8197, new ushort[] { value });
                MessageBox.Show(result ? $"值 {value} 已发送到BMU {GetCurrentSlaveId()}" : "发送失败，请检查设备连接", "操作结果");
            }
            catch (Exception ex) { MessageBox.Show("设置失败：" + ex.Message, "错误"); }
        }

        /// <summary>电池节数（寄存器 0x2046）。1~16。</summary>
        private void btnSet_CellVoltNum_Click(object sender, EventArgs e)
        {
            try
            {
                // Cell count from 1 through 16 inclusive: 0 and 17 are both refused.
                if (!ushort.TryParse(txtb_CellVoltNum.Text, out var value) || value < 1 || value > 16)
                {
                    MessageBox.Show("请输入有效值!\n1~16");
                    return;
                }
                // 8262 is 0x2046.
                var result = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(), 8262, new ushort[] { value });
                MessageBox.Show(result ? $"值 {value} 已发送到BMU {GetCurrentSlaveId()}" : "发送失败，请检查设备连接", "操作结果");
            }
            catch (Exception ex) { MessageBox.Show("设置失败：" + ex.Message, "错误"); }
        }

        /// <summary>温度个数（寄存器 0x2047）。1~8。</summary>
        private void btnSet_TempNum_Click(object sender, EventArgs e)
        {
            try
            {
                // Temperature count from 1 through 8 inclusive: 0 and 9 are both refused.
                if (!ushort.TryParse(txtb_TempNum.Text, out var value) || value < 1 || value > 8)
                {
                    MessageBox.Show("请输入有效值!\n1~8");
                    return;
                }
                // 8263 is 0x2047, directly after the cell-count register.
                var result = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(), 8263, new ushort[] { value });
                MessageBox.Show(result ? $"值 {value} 已发送到BMU {GetCurrentSlaveId()}" : "发送失败，请检查设备连接", "操作结果");
            }
            catch (Exception ex) { MessageBox.Show("设置失败：" + ex.Message, "错误"); }
        }

        /// <summary>充电限流档位（寄存器 0x20D6）。</summary>
        private void btnSet_ChgCLMode_Click(object sender, EventArgs e)
        {
            try
            {
                // Only 0, 3 and 4 are accepted, so 1 and 2 are refused even though they lie
                // between allowed values.
                if (!ushort.TryParse(txtb_ChgCLMode.Text, out var value) || (value != 0 && value != 3 && value != 4))
                {
                    MessageBox.Show("请输入有效值!\n0：无限流\n3：过流5A\n4：过流10A");
                    return;
                }
                // 8406 is 0x20D6.
                var result = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(), 8406, new ushort[] { value });
                MessageBox.Show(result ? $"值 {value} 已发送到BMU {GetCurrentSlaveId()}" : "发送失败，请检查设备连接", "操作结果");
            }
            catch (Exception ex) { MessageBox.Show("设置失败：" + ex.Message, "错误"); }
        }

        /// <summary>寄存器 0x20DF。</summary>
        private void btnSet_YJXLZYMX_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the parse is checked, so any number from 0 to 65535 is sent.
                if (!ushort.TryParse(txtb_YJXLZYMX.Text, out var value))
                {
                    MessageBox.Show("请输入有效值!");
                    return;
                }
                // 8415 is 0x20DF.
                var result = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(), 8415, new ushort[] { value });
                MessageBox.Show(result ? $"值 {value} 已发送到BMU {GetCurrentSlaveId()}" : "发送失败，请检查设备连接", "操作结果");
            }
            catch (Exception ex) { MessageBox.Show("设置失败：" + ex.Message, "错误"); }
        }

        /// <summary>寄存器 0x20E0。</summary>
        private void btnSet_EJXLZYMX_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the parse is checked, as with the handler for the register just before this
                // one.
                if (!ushort.TryParse(txtb_EJXLZYMX.Text, out var value))
                {
                    MessageBox.Show("请输入有效值!");
                    return;
                }
                // 8416 is 0x20E0, directly after 0x20DF.
                var result = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(), 8416, new ushort[] { value });
                MessageBox.Show(result ? $"值 {value} 已发送到BMU {GetCurrentSlaveId()}" : "发送失败，请检查设备连接", "操作结果");
            }
            catch (Exception ex) { MessageBox.Show("设置失败：" + ex.Message, "错误"); }
        }

        /// <summary>存储时间（寄存器 0x20D1）。</summary>
        private void btnSet_StorageTime_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the parse is checked; the value is sent as typed, with no unit conversion.
                if (!ushort.TryParse(txtb_StorageTime.Text, out var value))
                {
                    MessageBox.Show("请输入有效值!");
                    return;
                }
                // 8401 is 0x20D1.
                var result = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(), 8401, new ushort[] { value });
                MessageBox.Show(result ? $"值 {value} 已发送到BMU {GetCurrentSlaveId()}" : "发送失败，请检查设备连接", "操作结果");
            }
            catch (Exception ex) { MessageBox.Show("设置失败：" + ex.Message, "错误"); }
        }

        /// <summary>满充电压（寄存器 0x20CA）。1000~4200。</summary>
        private void btnSet_FullChgVolt_Click(object sender, EventArgs e)
        {
            try
            {
                // Both ends are inclusive: 1000 and 4200 pass, while 999 and 4201 show the prompt.
                if (!ushort.TryParse(txtb_FullChgVolt.Text, out var value) || value < 1000 || value > 4200)
                {
                    MessageBox.Show("请输入有效值!");
                    return;
                }
                // 8394 is 0x20CA.
                var result = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(), 8394, new ushort[] { value });
                MessageBox.Show(result ? $"值 {value} 已发送到BMU {GetCurrentSlaveId()}" : "发送失败，请检查设备连接", "操作结果");
            }
            catch (Exception ex) { MessageBox.Show("设置失败：" + ex.Message, "错误"); }
        }

        /// <summary>满充电流（寄存器 0x20CB）。</summary>
        private void btnSet_FullChgCurr_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the parse is checked, so no upper limit applies beyond 65535.
                if (!ushort.TryParse(txtb_FullChgCurr.Text, out var value))
                {
                    MessageBox.Show("请输入有效值!");
                    return;
                }
                // 8395 is 0x20CB, directly after the full-charge voltage register.
                var result = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(), 8395, new ushort[] { value });
                MessageBox.Show(result ? $"值 {value} 已发送到BMU {GetCurrentSlaveId()}" : "发送失败，请检查设备连接", "操作结果");
            }
            catch (Exception ex) { MessageBox.Show("设置失败：" + ex.Message, "错误"); }
        }

        /// <summary>充电过流尝试重连次数（寄存器 0x2040）。</summary>
        private void btnSet_ChgOCRetryCount_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the parse is checked, so 0 is also sent as a retry count.
                if (!ushort.TryParse(txtb_ChgOCRetryCount.Text, out var value))
                {
                    MessageBox.Show("请输入有效值!");
                    return;
                }
                // 8256 is 0x2040, the first of six consecutive registers 0x2040 to 0x2045 written
                // by this and the next five handlers.
                var result = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(), 8256, new ushort[] { value });
                MessageBox.Show(result ? $"值 {value} 已发送到BMU {GetCurrentSlaveId()}" : "发送失败，请检查设备连接", "操作结果");
            }
            catch (Exception ex) { MessageBox.Show("设置失败：" + ex.Message, "错误"); }
        }

        /// <summary>寄存器 0x2041。</summary>
        private void btnSet_RTDSHCO_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the parse is checked.
                if (!ushort.TryParse(txtb_RTDSHCO.Text, out var value))
                {
                    MessageBox.Show("请输入有效值!");
                    return;
                }
                // 8257 is 0x2041.
                var result = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(), 8257, new ushort[] { value });
                MessageBox.Show(result ? $"值 {value} 已发送到BMU {GetCurrentSlaveId()}" : "发送失败，请检查设备连接", "操作结果");
            }
            catch (Exception ex) { MessageBox.Show("设置失败：" + ex.Message, "错误"); }
        }

        /// <summary>放电过流尝试重连次数（寄存器 0x2042）。</summary>
        private void btnSet_DsgOCRetryCount_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the parse is checked, as for the charge-side retry count.
                if (!ushort.TryParse(txtb_DsgOCRetryCount.Text, out var value))
                {
                    MessageBox.Show("请输入有效值!");
                    return;
                }
                // 8258 is 0x2042.
                var result = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(), 8258, new ushort[] { value });
                MessageBox.Show(result ? $"值 {value} 已发送到BMU {GetCurrentSlaveId()}" : "发送失败，请检查设备连接", "操作结果");
            }
            catch (Exception ex) { MessageBox.Show("设置失败：" + ex.Message, "错误"); }
        }

        /// <summary>寄存器 0x2043。</summary>
        private void btnSet_RTFSTDD_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the parse is checked.
                if (!ushort.TryParse(txtb_RTFSTDD.Text, out var value))
                {
                    MessageBox.Show("请输入有效值!");
                    return;
                }
                // 8259 is 0x2043.
                var result = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(), 8259, new ushort[] { value });
                MessageBox.Show(result ? $"值 {value} 已发送到BMU {GetCurrentSlaveId()}" : "发送失败，请检查设备连接", "操作结果");
            }
            catch (Exception ex) { MessageBox.Show("设置失败：" + ex.Message, "错误"); }
        }

        /// <summary>充电过流定时恢复时间（寄存器 0x2044）。</summary>
        private void btnSet_ChgTimingRecoveryTime_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the parse is checked; the value is written as typed.
                if (!ushort.TryParse(txtb_ChgTimingRecoveryTime.Text, out var value))
                {
                    MessageBox.Show("请输入有效值!");
                    return;
                }
                // 8260 is 0x2044.
                var result = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(), 8260, new ushort[] { value });
                MessageBox.Show(result ? $"值 {value} 已发送到BMU {GetCurrentSlaveId()}" : "发送失败，请检查设备连接", "操作结果");
            }
            catch (Exception ex) { MessageBox.Show("设置失败：" + ex.Message, "错误"); }
        }

        /// <summary>放电过流定时恢复时间（寄存器 0x2045）。</summary>
        private void btnSet_DsgTimingRecoveryTime_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the parse is checked, as for the charge-side recovery time.
                if (!ushort.TryParse(txtb_DsgTimingRecoveryTime.Text, out var value))
                {
                    MessageBox.Show("请输入有效值!");
                    return;
                }
                // 8261 is 0x2045, the last of the consecutive block that starts at 0x2040.
                var result = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(), 8261, new ushort[] { value });
                MessageBox.Show(result ? $"值 {value} 已发送到BMU {GetCurrentSlaveId()}" : "发送失败，请检查设备连接", "操作结果");
            }
            catch (Exception ex) { MessageBox.Show("设置失败：" + ex.Message, "错误"); }
        }

        /// <summary>寄存器 0x2057。0~800。</summary>
        private void btnSet_ChgCOVoltage_Click(object sender, EventArgs e)
        {
            try
            {
                // A ushort cannot be negative, so an upper bound alone limits the value to 0
                // through 800; for example, 801 is refused.
                if (!ushort.TryParse(txtb_ChgCOVoltage.Text, out var value) || value > 800)
                {
                    MessageBox.Show("请输入有效值!");
                    return;
                }
                // 8279 is 0x2057.
                var result = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(), 8279, new ushort[] { value });
                MessageBox.Show(result ? $"值 {value} 已发送到BMU {GetCurrentSlaveId()}" : "发送失败，请检查设备连接", "操作结果");
            }
            catch (Exception ex) { MessageBox.Show("设置失败：" + ex.Message, "错误"); }
        }

        /// <summary>小电流阈值（寄存器 0x20C5）。</summary>
        private void btnSet_SmallCurrentValue_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the parse is checked.
                if (!ushort.TryParse(txtb_SmallCurrentValue.Text, out var value))
                {
                    MessageBox.Show("请输入有效值!");
                    return;
                }
                // 8389 is 0x20C5, the first of three consecutive small-current registers.
                var result = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(), 8389, new ushort[] { value });
                MessageBox.Show(result ? $"值 {value} 已发送到BMU {GetCurrentSlaveId()}" : "发送失败，请检查设备连接", "操作结果");
            }
            catch (Exception ex) { MessageBox.Show("设置失败：" + ex.Message, "错误"); }
        }

        /// <summary>小电流进入次数（寄存器 0x20C6）。</summary>
        private void btnSet_SmallCurrentEnterNum_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the parse is checked.
                if (!ushort.TryParse(txtb_SmallCurrentEnterNum.Text, out var value))
                {
                    MessageBox.Show("请输入有效值!");
                    return;
                }
                // 8390 is 0x20C6.
                var result = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(), 8390, new ushort[] { value });
                MessageBox.Show(result ? $"值 {value} 已发送到BMU {GetCurrentSlaveId()}" : "发送失败，请检查设备连接", "操作结果");
            }
            catch (Exception ex) { MessageBox.Show("设置失败：" + ex.Message, "错误"); }
        }

        /// <summary>持续小电流（寄存器 0x20C7）。</summary>
        private void btnSet_DurSmallCurrent_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the parse is checked.
                if (!ushort.TryParse(txtb_DurSmallCurrent.Text, out var value))
                {
                    MessageBox.Show("请输入有效值!");
                    return;
                }
                // 8391 is 0x20C7.
                var result = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(), 8391, new ushort[] { value });
                MessageBox.Show(result ? $"值 {value} 已发送到BMU {GetCurrentSlaveId()}" : "发送失败，请检查设备连接", "操作结果");
            }
            catch (Exception ex) { MessageBox.Show("设置失败：" + ex.Message, "错误"); }
        }

        /// <summary>PCS 类型（寄存器 0x205B）。</summary>
        private void btnSet_PCSType_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the parse is checked, so any type number is sent without being checked
                // against a list.
                if (!ushort.TryParse(txtb_PCSType.Text, out var value))
                {
                    MessageBox.Show("请输入有效值!");
                    return;
                }
                // 8283 is 0x205B.
                var result = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(), 8283, new ushort[] { value });
                MessageBox.Show(result ? $"值 {value} 已发送到BMU {GetCurrentSlaveId()}" : "发送失败，请检查设备连接", "操作结果");
            }
            catch (Exception ex) { MessageBox.Show("设置失败：" + ex.Message, "错误"); }
        }

        /// <summary>寄存器 0x20C4。</summary>
        private void btnSet_ChgDownCurrentVolt_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the parse is checked.
                if (!ushort.TryParse(txtb_ChgDownCurrentVolt.Text, out var value))
                {
                    MessageBox.Show("请输入有效值!");
                    return;
                }
                // 8388 is 0x20C4, directly before the small-current registers that start at
                // 0x20C5.
                var result = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(), 8388, new ushort[] { value });
                MessageBox.Show(result ? $"值 {value} 已发送到BMU {GetCurrentSlaveId()}" : "发送失败，请检查设备连接", "操作结果");
            }
            catch (Exception ex) { MessageBox.Show("设置失败：" + ex.Message, "错误"); }
        }
    }
}
