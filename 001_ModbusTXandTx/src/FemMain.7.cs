/*
 * Each handler turns one button click into a single Modbus holding-register write to the device
 * whose id GetCurrentSlaveId returns, and reports the outcome in a message box. Every handler but
 * the forced MOS shut-off first parses one text box, checks the number against that register's
 * allowed range or code set, and only then calls modbusRTU.WriteKeepRegisters with a one-word
 * array. Input that fails the check never reaches the bus; it only shows a prompt naming the
 * accepted values. Handlers share the modbusRTU connection and the current slave id and keep no
 * state between clicks, so they can be used in any order. A write to one field, such as the hour,
 * changes only that register.
 */
using System;
using System.Windows.Forms;

namespace ModbusTXandTx {
    public partial class FemMain : Form {
        /// <summary>
        /// Sends a fixed 0 to register 0x205F without reading any text box, so each click issues
        /// the same request whatever the form shows.
        /// </summary>
        private void btn_DisForceChgDsgMOS_Click(object sender, EventArgs e)
        {
            try
            {
                // 强制关断充放电MOS接口
                bool success = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(), 0x205F/*8287*/, new ushort[] { 0x0 });
                // The single bool chooses both the text and the icon: true gives the success text
                // with an information icon, false gives the failure text with an error icon.
                MessageBox.Show(success
                    ? $"强制控制命令发送成功"
                    : "发送失败", "操作结果",

                    MessageBoxButtons.OK, success
                    ? MessageBoxIcon.Information
                    : MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                // TryParse is not involved here, so an exception can only come from the slave-id
                // lookup or the register write; its message is shown once and nothing is retried.
                MessageBox.Show($"强制控制失败：{ex.Message}", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sets register 0x20F1 from a ushort parse limited to 1000..3600 inclusive: "3600" is
        /// written, while "999" and "3601" are rejected. Integer parsing allows surrounding
        /// whitespace, so " 1200 " is also accepted as 1200.
        /// </summary>
        private void btnSet_StaticSleepVolt_Click(object sender, EventArgs e)
        {
            try
            {
                if (ushort.TryParse(txtb_StaticSleepVolt.Text, out ushort value) && value >= 1000 && value <= 3600)
                {
                    // The parsed value is sent as the register word unchanged, with no scaling.
                    bool success = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(), 0x20F1/*8433*/, new ushort[] { value });

                    // GetCurrentSlaveId is called again for the message, so the id shown is read
                    // when the box appears rather than kept from the write call.
                    if (success)
                        MessageBox.Show($"值 {value} 已发送到BMU {GetCurrentSlaveId()}", "操作结果");
                    else
                        MessageBox.Show("发送失败，请检查设备连接", "操作结果");
                }
                else
                {
                    // Rejected input ends here without any bus traffic, and the text box keeps its
                    // contents.
                    MessageBox.Show("请输入有效的电压值(1000-3600)!");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("设置失败：" + ex.Message, "错误");
            }
        }

        /// <summary>
        /// Parses as int rather than ushort, so "-5" and "70000" both parse and are then refused by
        /// the 0..65535 range test. That test keeps the later (ushort) cast free of any wrap, so
        /// 65535 is written as 65535.
        /// </summary>
        private void btnSet_RestingSleepDelayTime_Click(object sender, EventArgs e)
        {
            try
            {
                if (int.TryParse(txtb_RestingSleepDelayTime.Text, out int value) && value >= 0 && value <= 65535)
                {
                    bool success = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(), 0x20F8/*8440*/, new ushort[] { (ushort)value }); // 假设最大值是65535（16位）

                    if (success)
                        MessageBox.Show($"值 {value} 已发送到BMU {GetCurrentSlaveId()}", "操作结果");
                    else
                        MessageBox.Show("发送失败，请检查设备连接", "操作结果");
                }
                else
                {
                    MessageBox.Show("请输入0-65535之间的整数秒数");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("设置失败：" + ex.Message, "错误");
            }
        }

        /// <summary>
        /// Same int parse, range test and cast path as the resting delay handler, but the value
        /// goes to register 0x20F9.
        /// </summary>
        private void btnSet_NormalSleepTime_Click(object sender, EventArgs e)
        {
            try
            {
                if (int.TryParse(txtb_NormalSleepTime.Text, out int value) && value >= 0 && value <= 65535)
                {
                    bool success = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(), 0x20F9/*8441*/, new ushort[] { (ushort)value }); // 假设最大值是65535（16位）

                    if (success)
                        MessageBox.Show($"值 {value} 已发送到BMU {GetCurrentSlaveId()}", "操作结果");
                    else
                        MessageBox.Show("发送失败，请检查设备连接", "操作结果");
                }
                else
                {
                    MessageBox.Show("请输入0-65535之间的整数秒数");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("设置失败：" + ex.Message, "错误");
            }
        }

        /// <summary>
        /// Same int parse and 0..65535 check as the other sleep-time handlers, writing to register
        /// 0x20FA.
        /// </summary>
        private void btnSet_UndervoltSleepTime_Click(object sender, EventArgs e)
        {
            try
            {
                if (int.TryParse(txtb_UndervoltSleepTime.Text, out int value) && value >= 0 && value <= 65535)
                {
                    bool success = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(), 0x20FA/*8442*/, new ushort[] { (ushort)value }); // 假设最大值是65535（16位）

                    if (success)
                        MessageBox.Show($"值 {value} 已发送到BMU {GetCurrentSlaveId()}", "操作结果");
                    else
                        MessageBox.Show("发送失败，请检查设备连接", "操作结果");
                }
                else
                {
                    MessageBox.Show("请输入0-65535之间的整数秒数");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("设置失败：" + ex.Message, "错误");
            }
        }

        /// <summary>
        /// Same int parse and 0..65535 check again, writing to register 0x20FB.
        /// </summary>
        private void btnSet_ManualSleepTime_Click(object sender, EventArgs e)
        {
            try
            {
                if (int.TryParse(txtb_ManualSleepTime.Text, out int value) && value >= 0 && value <= 65535)
                {
                    bool success = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(), 0x20FB/*8443*/, new ushort[] { (ushort)value }); // 假设最大值是65535（16位）

                    if (success)
                        MessageBox.Show($"值 {value} 已发送到BMU {GetCurrentSlaveId()}", "操作结果");
                    else
                        MessageBox.Show("发送失败，请检查设备连接", "操作结果");
                }
                else
                {
                    MessageBox.Show("请输入0-65535之间的整数秒数");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("设置失败：" + ex.Message, "错误");
            }
        }

        /// <summary>
        /// Accepts only 0, 1, 2 or 3, for register 0x21B4. "4" and "-1" both parse as int but fail
        /// the range test and get the prompt listing those four codes.
        /// </summary>
        private void btnSet_SleepingMode_Click(object sender, EventArgs e)
        {
            try
            {
                if (int.TryParse(txtb_SleepingMode.Text, out int value) && value >= 0 && value <= 3)
                {
                    bool success = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(), 0x21B4/*8628*/, new ushort[] {(ushort)value });

                    if (success)
                        MessageBox.Show($"值 {value} 已发送到BMU {GetCurrentSlaveId()}", "操作结果");
                    else
                        MessageBox.Show("发送失败，请检查设备连接", "操作结果");
                }
                else
                {
                    MessageBox.Show("请输入0、1、2或3");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("设置失败：" + ex.Message, "错误");
            }
        }

        /// <summary>
        /// Unlike the sleeping-mode register next to it at 0x21B4, register 0x21B5 gets no range
        /// check beyond the ushort type. So "-1" and "65536" fail the parse and reach the prompt,
        /// while "65535" is written.
        /// </summary>
        private void btnSet_AwakMode_Click(object sender, EventArgs e)
        {
            try
            {
                // Any whole number that fits the register word, 0 to 65535, is accepted.
                if (ushort.TryParse(txtb_AwakMode.Text, out ushort value))
                {
                    bool success = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(), 0x21B5/*8629*/, new ushort[] { value });

                    if (success)
                        MessageBox.Show($"值 {value} 已发送到BMU {GetCurrentSlaveId()}", "操作结果");
                    else
                        MessageBox.Show("发送失败，请检查设备连接", "操作结果");
                }
                else
                {
                    MessageBox.Show("请输入整数！");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("设置失败：" + ex.Message, "错误");
            }
        }

        /// <summary>
        /// The ushort parse is the only bound on register 0x20CC. "65535" is accepted, while
        /// "65536", "12.5" and an empty box fail the parse.
        /// </summary>
        private void btnSet_SysNominalTotalCapacity_Click(object sender, EventArgs e)
        {
            try
            {
                if (ushort.TryParse(txtb_SysNominalTotalCapacity.Text, out ushort value) && value >= 0)
                {
                    bool success = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(), 0x20CC/*8396*/, new ushort[] { value });

                    if (success)
                        MessageBox.Show($"值 {value} 已发送到BMU {GetCurrentSlaveId()}", "操作结果");
                    else
                        MessageBox.Show("发送失败，请检查设备连接", "操作结果");
                }
                else
                {
                    MessageBox.Show("请输入有效值!");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("设置失败：" + ex.Message, "错误");
            }
        }

        /// <summary>
        /// Same ushort-only bound as the nominal capacity handler, for register 0x20DE.
        /// </summary>
        private void btnSet_SysTotalCapacity_Click(object sender, EventArgs e)
        {
            try
            {
                if (ushort.TryParse(txtb_SysTotalCapacity.Text, out ushort value) && value >= 0)
                {
                    bool success = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(), 0x20DE/*8414*/, new ushort[] { value });

                    if (success)
                        MessageBox.Show($"值 {value} 已发送到BMU {GetCurrentSlaveId()}", "操作结果");
                    else
                        MessageBox.Show("发送失败，请检查设备连接", "操作结果");
                }
                else
                {
                    MessageBox.Show("请输入有效值!");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("设置失败：" + ex.Message, "错误");
            }
        }

        /// <summary>
        /// Writes register 0x20E7 with a value from 0 to 1000 inclusive: "1000" is sent, "1001" is
        /// rejected.
        /// </summary>
        private void brnSet_SysSOC_Click(object sender, EventArgs e)
        {
            try
            {
                if (ushort.TryParse(txtb_SysSOC.Text, out ushort value) && value >= 0 && value <= 1000) // 最大值为1000
                {
                    bool success = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(), 0x20E7/*8423*/, new ushort[] { value });

                    // On success the message adds a request to restart the battery so the SOC
                    // matches the displayed SOC. The code itself sends no restart.
                    if (success)
                        MessageBox.Show($"值 {value} 已发送到BMU {GetCurrentSlaveId()}\n请重启电池以保证SOC=显示SOC！", "操作结果");
                    else
                        MessageBox.Show("发送失败，请检查设备连接", "操作结果");
                }
                else
                {
                    MessageBox.Show("请输入有效值!");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("设置失败：" + ex.Message, "错误");
            }
        }

        /// <summary>
        /// Writes register 0x20FC, bounded only by the ushort parse.
        /// </summary>
        private void btnSet_SysTotalDsgCapacity_Click(object sender, EventArgs e)
        {
            try
            {
                if (ushort.TryParse(txtb_SysTotalDsgCapacity.Text, out ushort value) && value >= 0)
                {
                    bool success = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(), 0x20FC/*8444*/, new ushort[] { value });

                    if (success)
                        MessageBox.Show($"值 {value} 已发送到BMU {GetCurrentSlaveId()}", "操作结果");
                    else
                        MessageBox.Show("发送失败，请检查设备连接", "操作结果");
                }
                else
                {
                    MessageBox.Show("请输入有效值!");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("设置失败：" + ex.Message, "错误");
            }
        }

        /// <summary>
        /// Writes register 0x20FD, the word right after the one btnSet_SysTotalDsgCapacity_Click
        /// writes. Each of the two boxes is sent by its own click, so one register can be updated
        /// while the other is not.
        /// </summary>
        private void btnSet_SysTotalDsgCapacity1_Click(object sender, EventArgs e)
        {
            try
            {
                if (ushort.TryParse(txtb_SysTotalDsgCapacity1.Text, out ushort value) && value >= 0)
                {
                    bool success = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(), 0x20FD/*8445*/, new ushort[] { value });

                    if (success)
                        MessageBox.Show($"值 {value} 已发送到BMU {GetCurrentSlaveId()}", "操作结果");
                    else
                        MessageBox.Show("发送失败，请检查设备连接", "操作结果");
                }
                else
                {
                    MessageBox.Show("请输入有效值!");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("设置失败：" + ex.Message, "错误");
            }
        }

        /// <summary>
        /// Writes register 0x20FE, bounded only by the ushort parse.
        /// </summary>
        private void btnSet_SysTotalChgCapacity_Click(object sender, EventArgs e)
        {
            try
            {
                if (ushort.TryParse(txtb_SysTotalChgCapacity.Text, out ushort value) && value >= 0)
                {
                    bool success = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(), 0x20FE/*8446*/, new ushort[] { value });

                    if (success)
                        MessageBox.Show($"值 {value} 已发送到BMU {GetCurrentSlaveId()}", "操作结果");
                    else
                        MessageBox.Show("发送失败，请检查设备连接", "操作结果");
                }
                else
                {
                    MessageBox.Show("请输入有效值!");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("设置失败：" + ex.Message, "错误");
            }
        }

        /// <summary>
        /// Writes register 0x20FF, adjacent to 0x20FE written by the previous handler. As with the
        /// discharge pair, each word goes out in a separate request.
        /// </summary>
        private void btnSet_SysTotalChgCapacity1_Click(object sender, EventArgs e)
        {
            try
            {
                if (ushort.TryParse(txtb_SysTotalChgCapacity1.Text, out ushort value) && value >= 0)
                {
                    bool success = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(), 0x20FF/*8447*/, new ushort[] { value });

                    if (success)
                        MessageBox.Show($"值 {value} 已发送到BMU {GetCurrentSlaveId()}", "操作结果");
                    else
                        MessageBox.Show("发送失败，请检查设备连接", "操作结果");
                }
                else
                {
                    MessageBox.Show("请输入有效值!");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("设置失败：" + ex.Message, "错误");
            }
        }

        /// <summary>
        /// Accepts 2500..3800 inclusive for register 0x20D9, and the rejection prompt shows that
        /// range. For example, "2499" is refused and "3800" is sent.
        /// </summary>
        private void btnSet_DynaEqualOpenVolt_Click(object sender, EventArgs e)
        {
            try
            {
                if (ushort.TryParse(txtb_DynaEqualOpenVolt.Text, out ushort value) && value >= 2500 && value <= 3800)
                {
                    bool success = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(), 0x20D9/*8409*/, new ushort[] { value });

                    if (success)
                        MessageBox.Show($"值 {value} 已发送到BMU {GetCurrentSlaveId()}", "操作结果");
                    else
                        MessageBox.Show("发送失败，请检查设备连接", "操作结果");
                }
                else
                {
                    MessageBox.Show("请输入有效值!\n2500~3800");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("设置失败：" + ex.Message, "错误");
            }
        }

        /// <summary>
        /// Accepts 0..1000 for register 0x20DA.
        /// </summary>
        private void btnSet_DynaEqualOpenDiffVolt_Click(object sender, EventArgs e)
        {
            try
            {
                if (ushort.TryParse(txtb_DynaEqualOpenDiffVolt.Text, out ushort value) && value >= 0 && value <= 1000)
                {
                    bool success = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(), 0x20DA/*8410*/, new ushort[] { value });

                    if (success)
                        MessageBox.Show($"值 {value} 已发送到BMU {GetCurrentSlaveId()}", "操作结果");
                    else
                        MessageBox.Show("发送失败，请检查设备连接", "操作结果");
                }
                else
                {
                    MessageBox.Show("请输入有效值!\n0~1000");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("设置失败：" + ex.Message, "错误");
            }
        }

        /// <summary>
        /// Accepts 0..1000 for register 0x20DC. No handler here writes 0x20DB, which lies between
        /// this register and the open-difference one.
        /// </summary>
        private void btnSet_EqualCloseDiffVolt_Click(object sender, EventArgs e)
        {
            try
            {
                if (ushort.TryParse(txtb_EqualCloseDiffVolt.Text, out ushort value) && value >= 0 && value <= 1000)
                {
                    bool success = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(), 0x20DC/*8412*/, new ushort[] {value });

                    if (success)
                        MessageBox.Show($"值 {value} 已发送到BMU {GetCurrentSlaveId()}", "操作结果");
                    else
                        MessageBox.Show("发送失败，请检查设备连接", "操作结果");
                }
                else
                {
                    MessageBox.Show("请输入有效值!\n0~1000");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("设置失败：" + ex.Message, "错误");
            }
        }

        /// <summary>
        /// Accepts 0..5000 for register 0x2048. The value is checked on its own, and nothing
        /// compares it with the low-protect value sent to 0x2049.
        /// </summary>
        private void btnSet_EqualCellVoltHighProtect_Click(object sender, EventArgs e)
        {
            try
            {
                if (ushort.TryParse(txtb_EqualCellVoltHighProtect.Text, out ushort value) && value >= 0 && value <= 5000)
                {
                    bool success = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(), 0x2048/*8264*/, new ushort[] { value });

                    if (success)
                        MessageBox.Show($"值 {value} 已发送到BMU {GetCurrentSlaveId()}", "操作结果");
                    else
                        MessageBox.Show("发送失败，请检查设备连接", "操作结果");
                }
                else
                {
                    MessageBox.Show("请输入有效值!\n0~5000");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("设置失败：" + ex.Message, "错误");
            }
        }

        /// <summary>
        /// Accepts 0..5000 for register 0x2049, checked independently of the high-protect register.
        /// </summary>
        private void btnSet_EqualCellVoltLowProtect_Click(object sender, EventArgs e)
        {
            try
            {
                if (ushort.TryParse(txtb_EqualCellVoltLowProtect.Text, out ushort value) && value >= 0 && value <= 5000)
                {
                    bool success = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(), 0x2049/*8265*/, new ushort[] { value });

                    if (success)
                        MessageBox.Show($"值 {value} 已发送到BMU {GetCurrentSlaveId()}", "操作结果");
                    else
                        MessageBox.Show("发送失败，请检查设备连接", "操作结果");
                }
                else
                {
                    MessageBox.Show("请输入有效值!\n0~5000");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("设置失败：" + ex.Message, "错误");
            }
        }

        /// <summary>
        /// Accepts 0..1000 for register 0x204A.
        /// </summary>
        private void btnSet_EqualCellDiffVoltHighProtect_Click(object sender, EventArgs e)
        {
            try
            {
                if (ushort.TryParse(txtb_EqualCellDiffVoltHighProtect.Text, out ushort value) && value >= 0 && value <= 1000)
                {
                    bool success = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(), 0x204A/*8266*/, new ushort[] { value });

                    if (success)
                        MessageBox.Show($"值 {value} 已发送到BMU {GetCurrentSlaveId()}", "操作结果");
                    else
                        MessageBox.Show("发送失败，请检查设备连接", "操作结果");
                }
                else
                {
                    MessageBox.Show("请输入有效值!\n0~1000");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("设置失败：" + ex.Message, "错误");
            }
        }

        /// <summary>
        /// Accepts 0..1400 for register 0x204B. "1400" is sent and "1401" is rejected.
        /// </summary>
        private void btnSet_EqualTempHighProtect_Click(object sender, EventArgs e)
        {
            try
            {
                if (ushort.TryParse(txtb_EqualTempHighProtect.Text, out ushort value) && value >= 0 && value <= 1400)
                {
                    bool success = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(), 0x204B/*8267*/, new ushort[] { value });

                    if (success)
                        MessageBox.Show($"值 {value} 已发送到BMU {GetCurrentSlaveId()}", "操作结果");
                    else
                        MessageBox.Show("发送失败，请检查设备连接", "操作结果");
                }
                else
                {
                    MessageBox.Show("请输入有效值!\n0~1400");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("设置失败：" + ex.Message, "错误");
            }
        }

        /// <summary>
        /// Only 0 or 1 pass. The prompt calls 0 disabled and 1 enabled, so "2" parses but is
        /// refused.
        /// </summary>
        private void btnSet_EqualEnableFlags_Click(object sender, EventArgs e)
        {
            try
            {
                if (ushort.TryParse(txtb_EqualEnableFlags.Text, out ushort value) && (value == 0 || value == 1))
                {
                    bool success = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(), 0x204F/*8271*/, new ushort[]{ value });

                    if (success)
                        MessageBox.Show($"值 {value} 已发送到BMU {GetCurrentSlaveId()}", "操作结果");
                    else
                        MessageBox.Show("发送失败，请检查设备连接", "操作结果");
                }
                else
                {
                    MessageBox.Show("请输入有效值!\n0或1\n0：不使能；1：使能");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("设置失败：" + ex.Message, "错误");
            }
        }

        /// <summary>
        /// Uses a switch rather than one compound condition, so a number that parses but is not 0,
        /// 1 or 2 lands in the default branch instead of the outer else.
        /// </summary>
        private void btnSet_ForceEquilFlags_Click(object sender, EventArgs e)
        {
            try
            {
                if (ushort.TryParse(txtb_ForceEquilFlags.Text, out ushort value))
                {
                    switch (value)
                    {
                        case 0: case 1: case 2:
                            // The success variable is declared inside the shared case section; the
                            // grouped labels 0, 1 and 2 all run this same write to register
                            // 0x2060.
                            bool success = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(), 0x2060/*8288*/, new ushort[] { value });

                            if (success)
                                MessageBox.Show($"值 {value} 已发送到BMU {GetCurrentSlaveId()}", "操作结果");
                            else
                                MessageBox.Show("发送失败，请检查设备连接", "操作结果");
                            break;
                        // Shows the same prompt text as the parse-failure branch below, so a user
                        // sees identical guidance for "7" and for "abc".
                        default: // Invalid value
                            MessageBox.Show("请输入有效值!\n0、1或2\n0：取消强控；1：电芯基数位开启均衡；2：电芯偶数位开启均衡");
                            break;
                    }
                }
                else
                {
                    // void txt or unsuccessful conversion
                    MessageBox.Show("请输入有效值!\n0、1或2\n0：取消强控；1：电芯基数位开启均衡；2：电芯偶数位开启均衡");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("设置失败：" + ex.Message, "错误");
            }
        }

        /// <summary>
        /// Accepts a year from 1900 to 2500 inclusive for register 0x20E8. The seven time registers
        /// 0x20E8 through 0x20EE are each written by their own button, so setting a full date and
        /// time takes seven separate requests in any order.
        /// </summary>
        private void btnSet_Year_Click(object sender, EventArgs e)
        {
            try
            {
                if (ushort.TryParse(txtb_Year.Text, out ushort value) && value >= 1900 && value <= 2500)
                {
                    bool success = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(), 0x20E8/*8424*/, new ushort[] { value });

                    if (success)
                        MessageBox.Show($"值 {value} 已发送到BMU {GetCurrentSlaveId()}", "操作结果");
                    else
                        MessageBox.Show("发送失败，请检查设备连接", "操作结果");
                }
                else
                {
                    MessageBox.Show("请输入有效年份!");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("设置失败：" + ex.Message, "错误");
            }
        }

        /// <summary>
        /// Accepts 0..12 for register 0x20E9, so 0 passes the check along with 1 to 12.
        /// </summary>
        private void btnSet_Month_Click(object sender, EventArgs e)
        {
            try
            {
                if (ushort.TryParse(txtb_Month.Text, out ushort value) && value >= 0 && value <= 12)
                {
                    bool success = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(), 0x20E9/*8425*/, new ushort[] { value });

                    if (success)
                        MessageBox.Show($"值 {value} 已发送到BMU {GetCurrentSlaveId()}", "操作结果");
                    else
                        MessageBox.Show("发送失败，请检查设备连接", "操作结果");
                }
                else
                {
                    MessageBox.Show("请输入有效月份!");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("设置失败：" + ex.Message, "错误");
            }
        }

        /// <summary>
        /// Accepts 0..31 for register 0x20EA without looking at the month, so 31 is sent whatever
        /// value the month register holds.
        /// </summary>
        private void brnSet_Day_Click(object sender, EventArgs e)
        {
            try
            {
                if (ushort.TryParse(txtb_Day.Text, out ushort value) && value >= 0 && value <= 31)
                {
                    bool success = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(), 0x20EA/*8426*/, new ushort[] { value });

                    if (success)
                        MessageBox.Show($"值 {value} 已发送到BMU {GetCurrentSlaveId()}", "操作结果");
                    else
                        MessageBox.Show("发送失败，请检查设备连接", "操作结果");
                }
                else
                {
                    MessageBox.Show("请输入有效日!");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("设置失败：" + ex.Message, "错误");
            }
        }

        /// <summary>
        /// Accepts 0..7 for register 0x20EB.
        /// </summary>
        private void btnSet_Week_Click(object sender, EventArgs e)
        {
            try
            {
                if (ushort.TryParse(txtb_Week.Text, out ushort value) && value >= 0 && value <= 7)
                {
                    bool success = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(), 0x20EB/*8427*/, new ushort[] { value });

                    if (success)
                        MessageBox.Show($"值 {value} 已发送到BMU {GetCurrentSlaveId()}", "操作结果");
                    else
                        MessageBox.Show("发送失败，请检查设备连接", "操作结果");
                }
                else
                {
                    MessageBox.Show("请输入有效星期!");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("设置失败：" + ex.Message, "错误");
            }
        }

        /// <summary>
        /// Writes register 0x20EC only; minutes and seconds are left unchanged by this click.
        /// </summary>
        private void brnSet_Hour_Click(object sender, EventArgs e)
        {
            try
            {
                // Accepts 0..23 inclusive.
                if (ushort.TryParse(txtb_Hour.Text, out ushort value) && value >= 0 && value <= 23)
                {
                    bool success = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(), 0x20EC/*8428*/, new ushort[] { value });

                    if (success)
                        MessageBox.Show($"值 {value} 已发送到BMU {GetCurrentSlaveId()}", "操作结果");
                    else
                        MessageBox.Show("发送失败，请检查设备连接", "操作结果");
                }
                else
                {
                    MessageBox.Show("请输入有效小时!");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("设置失败：" + ex.Message, "错误");
            }
        }

        /// <summary>
        /// Writes register 0x20ED only, using the same validation and reporting pattern as the
        /// other time fields.
        /// </summary>
        private void btnSet_Minute_Click(object sender, EventArgs e)
        {
            try
            {
                // Accepts 0..59 inclusive.
                if (ushort.TryParse(txtb_Minute.Text, out ushort value) && value >= 0 && value <= 59)
                {
                    bool success = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(), 0x20ED/*8429*/, new ushort[] { value });

                    if (success)
                        MessageBox.Show($"值 {value} 已发送到BMU {GetCurrentSlaveId()}", "操作结果");
                    else
                        MessageBox.Show("发送失败，请检查设备连接", "操作结果");
                }
                else
                {
                    MessageBox.Show("请输入有效分钟!");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("设置失败：" + ex.Message, "错误");
            }
        }

        /// <summary>
        /// Writes register 0x20EE, the last of the consecutive time registers starting at 0x20E8.
        /// </summary>
        private void btnSet_Second_Click(object sender, EventArgs e)
        {
            try
            {
                // Accepts 0..59 inclusive, the same check as minutes.
                if (ushort.TryParse(txtb_Second.Text, out ushort value) && value >= 0 && value <= 59)
                {
                    bool success = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(), 0x20EE/*8430*/, new ushort[] { value });

                    if (success)
                        MessageBox.Show($"值 {value} 已发送到BMU {GetCurrentSlaveId()}", "操作结果");
                    else
                        MessageBox.Show("发送失败，请检查设备连接", "操作结果");
                }
                else
                {
                    MessageBox.Show("请输入有效秒!");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("设置失败：" + ex.Message, "错误");
            }
        }

        /// <summary>
        /// Writes register 0x20C2 with any value the ushort parse accepts.
        /// </summary>
        private void btnSet_CurrentCalibrationFactor_Click(object sender, EventArgs e)
        {
            try
            {
                if (ushort.TryParse(txtb_CurrentCalibrationFactor.Text, out ushort value) && value >= 0)
                {
                    bool success = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(), 0x20C2/*8386*/, new ushort[] { value });

                    if (success)
                        MessageBox.Show($"值 {value} 已发送到BMU {GetCurrentSlaveId()}", "操作结果");
                    else
                        MessageBox.Show("发送失败，请检查设备连接", "操作结果");
                }
                else
                {
                    MessageBox.Show("请输入有效值!");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("设置失败：" + ex.Message, "错误");
            }
        }

        /// <summary>
        /// This is the only handler that parses a signed short, so negative offsets from -32768 to
        /// 32767 are accepted. "-40000" fails the parse and shows a warning-icon prompt with that
        /// range.
        /// </summary>
        private void btnSet_CurrentCalibrationOffset_Click(object sender, EventArgs e)
        {
            try
            {
                if (short.TryParse(txtb_CurrentCalibrationOffset.Text, out short value))
                {
                    // The cast keeps the 16-bit pattern: -1 becomes 65535 (0xFFFF), -32768 becomes
                    // 32768 (0x8000), and 100 stays 100. The device receives the two's-complement
                    // word.
                    ushort ushortValue = (ushort)value;
                    bool success = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(), 0x20C3/*8387*/, new ushort[] { (ushort)ushortValue });

                    // The success message shows the signed input, such as -1, even though the
                    // register received 65535.
                    if (success)
                        MessageBox.Show($"值 {value} 已发送到BMU {GetCurrentSlaveId()}", "操作结果");
                    else
                        MessageBox.Show("发送失败，请检查设备连接", "操作结果");
                }
                else
                {
                    MessageBox.Show("请输入有效的整数（范围：-32768 ~ 32767）", "输入错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("设置失败：" + ex.Message, "错误");
            }
        }

        /// <summary>
        /// Only the value 1 is accepted for register 0x2004; "0" and "2" parse but get the prompt.
        /// </summary>
        private void btnSet_SysReStart_Click(object sender, EventArgs e)
        {
            try
            {
                if (ushort.TryParse(txtb_SysReStart.Text, out ushort value) && value == 1)
                {
                    bool success = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(), 0x2004/*8196*/, new ushort[] { value });

                    // The restart wording is shown whenever the write returns true; the code does
                    // no readback to confirm the device came back.
                    if (success)
                        MessageBox.Show($"值 {value} 已发送到BMU {GetCurrentSlaveId()}\n设备{GetCurrentSlaveId()}已重启！", "操作结果");
                    else
                        MessageBox.Show("发送失败，请检查设备连接", "操作结果");
                }
                else
                {
                    MessageBox.Show("请输入有效值!\n1：重启");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("设置失败：" + ex.Message, "错误");
            }
        }

        /// <summary>
        /// Any ushort is written to register 0x2001 as a bit mask. The prompt names bit0, bit1 and
        /// bit2, and for example 5 (binary 101) sets bit0 and bit2. Higher bits are not masked off
        /// before sending.
        /// </summary>
        private void btnSet_MOSStatu_Click(object sender, EventArgs e)
        {
            try
            {
                if (ushort.TryParse(txtb_MOSStatu.Text, out ushort value))
                {
                    bool success = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(), 0x2001/*8193*/, new ushort[] { value });

                    if (success)
                        MessageBox.Show($"值 {value} 已发送到BMU {GetCurrentSlaveId()}", "操作结果");
                    else
                        MessageBox.Show("发送失败，请检查设备连接", "操作结果");
                }
                else
                {
                    MessageBox.Show("请输入有效值!\nbit0：充电；bit1：放电；bit2：预充（1：闭合；0：断开）");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("设置失败：" + ex.Message, "错误");
            }
        }

        /// <summary>
        /// Accepts 0, 1 or 2 for register 0x2006 through the same switch layout as the forced
        /// equalization handler. Its default branch and parse-failure branch show the same prompt.
        /// </summary>
        private void btnSet_ThrottlingStatus_Click(object sender, EventArgs e)
        {
            try
            {
                if (ushort.TryParse(txtb_ThrottlingStatus.Text, out ushort value))
                {
                    switch (value)
                    {
                        case 0: case 1: case 2:
                            bool success = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(), 0x2006/*8198*/, new ushort[] { value });

                            if (success)
                                MessageBox.Show($"值 {value} 已发送到BMU {GetCurrentSlaveId()}", "操作结果");
                            else
                                MessageBox.Show("发送失败，请检查设备连接", "操作结果");
                            break;
                        default:
                            MessageBox.Show("请输入有效值!\n0：关闭；1：5A；2：10A");
                            break;
                    }

                }
                else
                {
                    // void txt or unsuccessful conversion
                    MessageBox.Show("请输入有效值!\n0：关闭；1：5A；2：10A");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("设置失败：" + ex.Message, "错误");
            }
        }

        /// <summary>
        /// Accepts only 1 or 2 for register 0x2000, so 0 is rejected even though it parses.
        /// </summary>
        private void btnSet_BuzzerAlarmEnableSwitch_Click(object sender, EventArgs e)
        {
            try
            {
                if (ushort.TryParse(txtb_BuzzerAlarmEnableSwitch.Text, out ushort value) && (value == 1 || value == 2))
                {
                    bool success = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(), 0x2000/*8192*/, new ushort[] { value });

                    if (success)
                        MessageBox.Show($"值 {value} 已发送到BMU {GetCurrentSlaveId()}", "操作结果");
                    else
                        MessageBox.Show("发送失败，请检查设备连接", "操作结果");
                }
                else
                {
                    MessageBox.Show("请输入有效值!\n1：使能；2：禁止");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("设置失败：" + ex.Message, "错误");
            }
        }

        /// <summary>
        /// Accepts 0 through 3 for register 0x201F through a switch. Any other number falls to the
        /// default prompt, which lists the four codes, the same text shown when the parse fails.
        /// </summary>
        private void btnSet_EnterSleepingFunc_Click(object sender, EventArgs e)
        {
            try
            {
                if (ushort.TryParse(txtb_EnterSleepingFunc.Text, out ushort value))
                {
                    switch (value)
                    {
                        case 0: case 1: case 2: case 3:
                            bool success = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(), 0x201F/*8223*/, new ushort[] { value });

                            if (success)
                                MessageBox.Show($"值 {value} 已发送到BMU {GetCurrentSlaveId()}", "操作结果");
                            else
                                MessageBox.Show("发送失败，请检查设备连接", "操作结果");
                            break;
                        default:
                            MessageBox.Show("请输入有效值!\n0：静置；1：低压；2：欠压；3：强制");
                            break;
                    }

                }
                else
                {
                    // void txt or unsuccessful conversion
                    MessageBox.Show("请输入有效值!\n0：静置；1：低压；2：欠压；3：强制");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("设置失败：" + ex.Message, "错误");
            }
        }
    }
}
