/*
 * Shows register blocks read from a Modbus RTU device in the form's text boxes, and turns alarm,
 * protection and fault bit registers into lines of text. It also writes holding registers from
 * text box input, from the PC clock or from fixed button commands. Each register arrives as two
 * big-endian bytes, so register n of a block sits at byte offsets 2n and 2n+1. The ReadXInfo
 * methods clear their box, read one or two single-register addresses, and pass each pair of bytes
 * to a ParseX method. ParseX appends description lines and raises a flag shared by ref, and the
 * box is tinted only after every read has succeeded. All control updates run through Invoke, so
 * they execute on the form's thread; every device access uses modbusRTU with the slave id from
 * GetCurrentSlaveId.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;

namespace ModbusTXandTx
{
    public partial class FemMain : Form
    {
        /// <summary>
        /// Needs at least 80 bytes, because the last field reads data[78] and data[79]; a shorter
        /// array throws IndexOutOfRangeException inside the delegate, and Invoke rethrows it to the
        /// caller. Only the first register is cast to short, so bytes FF FE show as -2 there, while
        /// the unsigned data[i]*256+data[i+1] form shows the same bytes as 65534. Byte ranges 4–7,
        /// 18–45, 48–53 and 60–61 are read past and not shown.
        /// </summary>
        private void ConfigData1(byte[] data)
        {
            // Invoke is synchronous: the caller waits until every text box below has been
            // assigned, and one marshalled call covers the whole block.
            this.Invoke((MethodInvoker)(() =>
            {// 告警使能开关
                //显示有符号数
                txtb_BuzzerAlarmEnableSwitch.Text = ((short)((data[0] << 8) | data[1])).ToString();
                // MOS状态
                txtb_MOSStatu.Text = ((data[2] * 256) + data[3]).ToString();
                // 系统重启控制
                txtb_SysReStart.Text = ((data[8] * 256) + data[9]).ToString();
                // 系统运行模式
                txtb_SysRunningMode.Text = ((data[10] * 256) + data[11]).ToString();
                // 限流板状态
                txtb_ThrottlingStatus.Text = ((data[12] * 256) + data[13]).ToString();
                // 告警功能开关
                txtb_AlarmFunctionSwitch.Text = ((data[14] * 256) + data[15]).ToString();
                // 保护功能开关
                txtb_ProtecFunctionSwitch.Text = ((data[16] * 256) + data[17]).ToString();
                // EEPROM操作
                txtb_ReEeprom.Text = ((data[46] * 256) + data[47]).ToString();
                // 工厂模式
                txtb_FactoryMode.Text = ((data[54] * 256) + data[55]).ToString();
                // 强制控制
                txtb_ForceControl.Text = ((data[56] * 256) + data[57]).ToString();
                // 强制均衡标识
                txtb_ForceEquil.Text = ((data[58] * 256) + data[59]).ToString();
                // 休眠使能控制
                txtb_EnterSleepingFunc.Text = ((data[62] * 256) + data[63]).ToString();
                // 外置控制
                txtb_ExternalControl.Text = ((data[64] * 256) + data[65]).ToString();
                // 并机充电状态
                txtb_ParallelChgState.Text = ((data[66] * 256) + data[67]).ToString();
                // 通讯测试
                txtb_CommunicationTesting.Text = ((data[68] * 256) + data[69]).ToString();
                // LED灯测试
                txtb_LEDTesting.Text = ((data[70] * 256) + data[71]).ToString();
                // 清除日志
                txtb_ClearLog.Text = ((data[72] * 256) + data[73]).ToString();
                //强制干结点
                txtb_ForcedDryContact1.Text = ((data[74] * 256) + data[75]).ToString();
                // The two forced dry-contact values are adjacent registers, 38 and 39 of the block
                // (byte offsets 76 and 78).
                txtb_ForcedDryContact2.Text = ((data[76] * 256) + data[77]).ToString();
                // 通讯协议版本
                txtb_CommuniProtocolVer.Text = ((data[78] * 256) + data[79]).ToString();
            }));
        }

        /// <summary>
        /// Needs at least 66 bytes, because the highest offset read is 65. Register 0 is decoded as
        /// signed and every other field as unsigned 0–65535. Bytes 24–29, 32–45 and 48–53 are
        /// skipped.
        /// </summary>
        private void ConfigData2(byte[] data)
        {
            this.Invoke((MethodInvoker)(() =>
            {
                // Signed decode: the cast to short reinterprets bit 15 as the sign, so 00 03 gives
                // 3 and FF FF gives -1.
                txtb_ChgOCRetryCount.Text = ((short)((data[0] << 8) | data[1])).ToString();   // 有符号充电过流恢复次数
                txtb_RTDSHCO.Text = ((data[2] * 256) + data[3]).ToString();      // 充电过流，放电过流恢复时间
                txtb_DsgOCRetryCount.Text = ((data[4] * 256) + data[5]).ToString();      // 放电过流恢复次数
                txtb_RTFSTDD.Text = ((data[6] * 256) + data[7]).ToString();      // 充放电保护恢复时间
                txtb_ChgTimingRecoveryTime.Text = ((data[8] * 256) + data[9]).ToString();  // 充电定时恢复时间
                txtb_DsgTimingRecoveryTime.Text = ((data[10] * 256) + data[11]).ToString();    // 放电定时恢复时间
                txtb_CellVoltNum.Text = ((data[12] * 256) + data[13]).ToString();  // 单体电压节数
                txtb_TempNum.Text = ((data[14] * 256) + data[15]).ToString();  // 单体温度节数
                txtb_EqualCellVoltHighProtect.Text = ((data[16] * 256) + data[17]).ToString(); // 均衡单体过压保护
                txtb_EqualCellVoltLowProtect.Text = ((data[18] * 256) + data[19]).ToString();  // 均衡单体欠压保护
                txtb_EqualCellDiffVoltHighProtect.Text = ((data[20] * 256) + data[21]).ToString();  // 均衡单体压差保护
                txtb_EqualTempHighProtect.Text = ((data[22] * 256) + data[23]).ToString(); // 均衡温度过高保护
                txtb_EqualEnableFlags.Text = ((data[30] * 256) + data[31]).ToString(); // 均衡开启标识
                txtb_ChgCOVoltage.Text = ((data[46] * 256) + data[47]).ToString(); // 充电过流恢复电压
                txtb_PCSType.Text = ((data[54] * 256) + data[55]).ToString();  // PCS类型
                txtb_ParallelAddre.Text = ((data[56] * 256) + data[57]).ToString();    // 并联地址
                txtb_LEDType.Text = ((data[58] * 256) + data[59]).ToString();  // LED灯类型
                txtb_FSTDPV.Text = ((data[60] * 256) + data[61]).ToString();   // 功能安全单体压差上限
                txtb_ForceMOS.Text = ((data[62] * 256) + data[63]).ToString(); // 强制MOS
                txtb_ForceEquilFlags.Text = ((data[64] * 256) + data[65]).ToString();  // 强制均衡
            }));
        }


        /// <summary>
        /// Needs at least 124 bytes, because the last field reads data[122] and data[123]. The
        /// first two registers are decoded as signed, and everything after them as unsigned.
        /// </summary>
        private void ConfigData3(byte[] data)
        {
            this.Invoke((MethodInvoker)(() =>
            {
                // Example: an offset stored as FF 9C becomes (short)0xFF9C = -100. A factor of 03
                // E8 becomes 1000.
                txtb_CurrentCalibrationFactor.Text = ((short)((data[0] << 8) | data[1])).ToString();  // 有符号电流校准系数
                txtb_CurrentCalibrationOffset.Text = ((short)((data[2] << 8) | data[3])).ToString();  // 有符号电流校准偏移

                txtb_ChgDownCurrentVolt.Text = ((data[4] * 256) + data[5]).ToString(); // 充电降电流电压
                txtb_SmallCurrentValue.Text = ((data[6] * 256) + data[7]).ToString();  // 小电流值
                txtb_SmallCurrentEnterNum.Text = ((data[8] * 256) + data[9]).ToString();   // 小电流进入次数
                txtb_DurSmallCurrent.Text = ((data[10] * 256) + data[11]).ToString();  // 持续小电流时间

                txtb_FullChgVolt.Text = ((data[16] * 256) + data[17]).ToString();  // 满充电压
                txtb_FullChgCurr.Text = ((data[18] * 256) + data[19]).ToString();  // 满充电流

                txtb_SysNominalTotalCapacity.Text = ((data[20] * 256) + data[21]).ToString();  // 系统标称容量

                txtb_StorageTime.Text = ((data[30] * 256) + data[31]).ToString();  // 存储时间
                txtb_ChgCLMode.Text = ((data[40] * 256) + data[41]).ToString();   // 充电限流模式

                txtb_DynaEqualOpenVolt.Text = ((data[46] * 256) + data[47]).ToString();    // 动态均衡开启电压
                txtb_DynaEqualOpenDiffVolt.Text = ((data[48] * 256) + data[49]).ToString();    // 动态均衡开启压差
                txtb_EqualCloseDiffVolt.Text = ((data[52] * 256) + data[53]).ToString();   // 均衡关闭压差

                txtb_SysTotalCapacity.Text = ((data[56] * 256) + data[57]).ToString(); // 系统当前总容量
                // These two boxes have no label in the code; they are decoded as plain unsigned
                // registers like their neighbours.
                txtb_YJXLZYMX.Text = ((data[58] * 256) + data[59]).ToString();
                txtb_EJXLZYMX.Text = ((data[60] * 256) + data[61]).ToString();

                txtb_CurrentZeroRange.Text = ((data[64] * 256) + data[65]).ToString(); // 电流为0范围


                txtb_ClearCalibrationPara.Text = ((data[72] * 256) + data[73]).ToString(); // 重置系数偏移

                txtb_SysSOC.Text = ((data[74] * 256) + data[75]).ToString();   // 系统SOC
                // The seven date and time registers (byte offsets 76–89) come in the same order as
                // the payload that btnSet_RTCSysTime_Click writes: year, month, day, week, hour,
                // minute, second.
                txtb_Year.Text = ((data[76] * 256) + data[77]).ToString(); // 年
                txtb_Month.Text = ((data[78] * 256) + data[79]).ToString();    // 月
                txtb_Day.Text = ((data[80] * 256) + data[81]).ToString();  // 日
                txtb_Week.Text = ((data[82] * 256) + data[83]).ToString(); // 周
                txtb_Hour.Text = ((data[84] * 256) + data[85]).ToString(); // 时
                txtb_Minute.Text = ((data[86] * 256) + data[87]).ToString();   // 分
                txtb_Second.Text = ((data[88] * 256) + data[89]).ToString();   // 秒

                txtb_ShortCircuitProtectionDelay.Text = ((data[90] * 256) + data[91]).ToString();  // 短路保护延时
                txtb_RCProtectionDelay.Text = ((data[92] * 256) + data[93]).ToString();    // RC短路保护延时

                txtb_StaticSleepVolt.Text = ((data[94] * 256) + data[95]).ToString();  // 静置休眠电压
                txtb_RestingSleepDelayTime.Text = ((data[108] * 256) + data[109]).ToString();  // 静置进入休眠延时时间
                txtb_NormalSleepTime.Text = ((data[110] * 256) + data[111]).ToString();    // 普通休眠时间
                txtb_UndervoltSleepTime.Text = ((data[112] * 256) + data[113]).ToString(); // 欠压休眠时间
                txtb_ManualSleepTime.Text = ((data[114] * 256) + data[115]).ToString();    // 馈电休眠时间

                // Each total capacity spans two registers. The tooltips call the unsuffixed one
                // the low 16 bits and the "1" one the high 16 bits. They are shown separately
                // here; the combined value would be high*65536+low, so low 0x0010 and high 0x0001
                // mean 65552.
                txtb_SysTotalDsgCapacity.Text = ((data[116] * 256) + data[117]).ToString();    // 系统总放电容量
                txtb_SysTotalDsgCapacity1.Text = ((data[118] * 256) + data[119]).ToString();   // 系统总放电容量1
                txtb_SysTotalChgCapacity.Text = ((data[120] * 256) + data[121]).ToString();    // 系统总充电容量
                txtb_SysTotalChgCapacity1.Text = ((data[122] * 256) + data[123]).ToString();   // 系统总充电容量1


            }));
        }


        /// <summary>
        /// Needs at least 4 bytes. The sleep mode register is decoded as signed and the wake mode
        /// register as unsigned.
        /// </summary>
        private void ConfigData4(byte[] data)
        {
            this.Invoke((MethodInvoker)(() =>
            {
                txtb_SleepingMode.Text = ((short)((data[0] << 8) | data[1])).ToString(); // 休眠模式，有符号数
                txtb_AwakMode.Text = ((data[2] * 256) + data[3]).ToString();   // 唤醒模式
            }));
        }

        /// <summary>
        /// 解析告警信息
        /// </summary>
        private bool ReadAlarmInfo()
        {
            // Returns true only when both registers, 0x2141 and then 0x2171, are read as exactly
            // one register (2 bytes). Any exception, including one rethrown by Invoke, is
            // swallowed and reported as false.
            try
            {
                // 清空显示
                this.Invoke((MethodInvoker)(() =>
                {
                    // The box is emptied before reading because ParseAlarm only appends; without
                    // this, the text from earlier polls would pile up.
                    txtb_AlarmBox.Clear();
                    txtb_AlarmBox.BackColor = SystemColors.Window;
                }));

                // A single flag is shared by ref with both ParseAlarm calls, so a set bit in
                // either register is enough to tint the box.
                bool hasAlarm = false;

                // 第一部分：单体过压、总压过压、充电过流、单体欠压、总压欠压、放电过流
                // 对应Bit0-Bit5: 单体过压、系统过压、充电过流、单体欠压、系统欠压、放电过流
                byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2141, 1);
                // The length check guarantees that data[0] and data[1] exist before ParseAlarm
                // indexes them.
                if (data != null && data.Length == 2)
                {
                    ParseAlarm(data, true, ref hasAlarm);
                }
                else
                {
                    // If the first read fails, the second register is not read and the box stays
                    // cleared with the default background.
                    return false;
                }

                // 第二部分：单体压差过大、电芯温差过大、功率欠温、限流板过温
                // 对应Bit0-Bit3
                byte[] data2 = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2171, 1);
                if (data2 != null && data2.Length == 2)
                {
                    // The second register's lines are appended after those of the first register,
                    // because ParseAlarm uses AppendText.
                    ParseAlarm(data2, false, ref hasAlarm);

                    // 更新背景色
                    this.Invoke((MethodInvoker)(() =>
                    {
                        // The tint is applied only after both reads succeed. If there is no alarm,
                        // the box keeps the Window colour set at the start.
                        if (hasAlarm)
                            txtb_AlarmBox.BackColor = Color.LightYellow;
                    }));

                    return true;
                }

                // Reached when the second read fails: the first register's lines are already in
                // the box, but the background is left untinted.
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 解析保护信息
        /// </summary>
        private bool ReadProtectInfo()
        {
            // Same flow as ReadAlarmInfo, but for protection registers 0x2140 and 0x2170, with
            // LightCyan as the tint. The box is cleared first because ParseProtect only appends.
            try
            {
                this.Invoke((MethodInvoker)(() =>
                {
                    txtb_ProtectBox.Clear();
                    txtb_ProtectBox.BackColor = SystemColors.Window;
                }));

                bool hasProtect = false;

                // 第一部分：保护位（Bit0-Bit15）
                byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2140, 1);
                if (data != null && data.Length == 2)
                {
                    ParseProtect(data, true, ref hasProtect);
                }
                else
                {
                    // If the first register fails, the second is never requested and the method
                    // reports false.
                    return false;
                }

                // 第二部分：第二个保护寄存器
                byte[] data2 = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2170, 1);
                if (data2 != null && data2.Length == 2)
                {
                    ParseProtect(data2, false, ref hasProtect);

                    // 更新背景色
                    this.Invoke((MethodInvoker)(() =>
                    {
                        if (hasProtect)
                            txtb_ProtectBox.BackColor = Color.LightCyan;
                    }));

                    return true;
                }

                // Reached when the second read fails: the first register's lines stay in the box
                // and the background stays default.
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 解析故障信息
        /// </summary>
        private bool ReadFaultInfo()
        {
            // Reads the single fault register 0x215B. True means the read returned 2 bytes and was
            // parsed; false covers a null or wrong-length reply and any exception.
            try
            {
                this.Invoke((MethodInvoker)(() =>
                {
                    txtb_FaultBox.Clear();
                    txtb_FaultBox.BackColor = SystemColors.Window;
                }));

                bool hasFault = false;

                byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x215B, 1);
                if (data != null && data.Length == 2)
                {
                    ParseFault(data, ref hasFault);

                    // 更新背景色
                    this.Invoke((MethodInvoker)(() =>
                    {
                        if (hasFault)
                            txtb_FaultBox.BackColor = Color.LightPink;
                    }));

                    return true;
                }

                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 解析告警信息
        /// </summary>
        /// <param name="isFirstRegister">是否是第一个寄存器（0x2141）</param>
        private void ParseAlarm(byte[] data, bool isFirstRegister, ref bool hasAlarm)
        {
            // Builds the 16-bit value from big-endian bytes, then tests bits 0 to 15 from the
            // least significant upward. Example: with the first register and the value 0x0005,
            // bits 0 and 2 are set, giving the lines for cell overvoltage and then charge
            // overcurrent.
            ushort registerValue = (ushort)((data[0] << 8) | data[1]);
            // All lines are collected first and appended in one Invoke, so each register costs one
            // marshalled call.
            StringBuilder faultMessage = new StringBuilder();

            // 解析16个告警位
            for (int i = 0; i < 16; i++)
            {
                bool isAlarm = (registerValue & (1 << i)) != 0; // 检查第i位是否为1

                if (isAlarm)
                {
                    string alarmDesc = GetAlarmDescription(i, isFirstRegister);

                    // GetAlarmDescription returns text for every index, including the reserved
                    // bits and the default branch, so in practice every set bit adds a line and
                    // sets the flag.
                    if (!string.IsNullOrEmpty(alarmDesc))
                    {
                        faultMessage.AppendLine(alarmDesc);
                        // The flag is only ever raised here, never cleared; the caller resets it
                        // by initialising it to false before each poll.
                        hasAlarm = true;
                    }
                }
            }

            // 更新UI
            this.Invoke((MethodInvoker)(() =>
            {
                // AppendText adds to the box's existing contents, which is why the caller clears
                // the box first.
                txtb_AlarmBox.AppendText(faultMessage.ToString());
            }));
        }

        /// <summary>
        /// 解析保护信息
        /// </summary>
        private void ParseProtect(byte[] data, bool isFirstRegister, ref bool hasProtect)
        {
            // Same bit scan as ParseAlarm. GetProtectDescription falls back to a generic "保护位n"
            // label for unlisted bits, so every set bit yields a line and raises the flag.
            ushort registerValue = (ushort)((data[0] << 8) | data[1]);
            StringBuilder sb = new StringBuilder();

            // 解析16个保护位
            for (int i = 0; i < 16; i++)
            {
                bool isProtect = (registerValue & (1 << i)) != 0; // 检查第i位是否为1

                if (isProtect)
                {
                    string protectDesc = GetProtectDescription(i, isFirstRegister);

                    if (!string.IsNullOrEmpty(protectDesc))
                    {
                        sb.AppendLine(protectDesc);
                        hasProtect = true;
                    }
                }
            }

            // 更新UI
            this.Invoke((MethodInvoker)(() =>
            {
                txtb_ProtectBox.AppendText(sb.ToString());
            }));
        }

        /// <summary>
        /// 解析故障信息
        /// </summary>
        private void ParseFault(byte[] data, ref bool hasFault)
        {
            // Only bits 0 to 13 are examined; bits 14 and 15 never produce text. A value of 0xC000
            // leaves the box empty and the flag false, so the box is not tinted.
            ushort registerValue = (ushort)((data[0] << 8) | data[1]);
            StringBuilder sb = new StringBuilder();

            // 解析14个故障位
            for (int i = 0; i < 14; i++)
            {
                bool isFault = (registerValue & (1 << i)) != 0; // 检查第i位是否为1

                if (isFault)
                {
                    // There is no empty-string check here, because GetFaultDescription always
                    // returns text.
                    sb.AppendLine(GetFaultDescription(i));
                    hasFault = true;
                }
            }

            // 更新UI
            this.Invoke((MethodInvoker)(() =>
            {
                txtb_FaultBox.AppendText(sb.ToString());
            }));
        }

        /// <summary>
        /// 获取告警描述
        /// </summary>
        private string GetAlarmDescription(int bitIndex, bool isFirstRegister)
        {
            // The first register maps all 16 bits. For the second register only bits 0 to 3 have
            // names, so any other set bit falls to the default; bit 5 gives "Bit 5: [告警]未知故障".
            if (isFirstRegister)
            {
                // 第一个寄存器（0x2141）的告警位定义
                switch (bitIndex)
                {
                    case 0: return "[告警]单体过压";     // 单体过压
                    case 1: return "[告警]总压过压";    // 总压过压
                    case 2: return "[告警]充电过流";     // 充电过流
                    case 3: return "[告警]单体欠压";     // 单体欠压
                    case 4: return "[告警]总压欠压";    // 总压欠压
                    case 5: return "[告警]放电过流";     // 放电过流
                    case 6: return "[告警]充电过温";     // 充电过温
                    case 7: return "[告警]充电欠温";     // 充电欠温
                    case 8: return "[告警]SOC过低";      // SOC过低
                    case 9: return "[告警]保留";         // 保留
                    case 10: return "[告警]功率过温";    // 功率过温
                    case 11: return "[告警]环境过温";    // 环境过温
                    case 12: return "[告警]环境欠温";    // 环境欠温
                    case 13: return "[告警]保留";        // 保留
                    case 14: return "[告警]放电过温";    // 放电过温
                    case 15: return "[告警]放电欠温";    // 放电欠温
                    default: return $"Bit {bitIndex}: [告警]未知故障";
                }
            }
            else
            {
                // 第二个寄存器（0x2171）的告警位定义
                switch (bitIndex)
                {
                    case 0: return "[告警]单体压差过大";     // 单体压差过大
                    case 1: return "[告警]电芯温差过大";     // 电芯温差过大
                    case 2: return "[告警]功率欠温";         // 功率欠温
                    case 3: return "[告警]限流板过温";     // 限流板过温
                    default: return $"Bit {bitIndex}: [告警]未知故障";
                }
            }
        }

        /// <summary>
        /// 获取保护描述
        /// </summary>
        private string GetProtectDescription(int bitIndex, bool isFirstRegister)
        {
            // Written as an if-chain rather than a switch. Any index not matched in the active
            // branch falls through to the shared generic return at the end.
            if (isFirstRegister)
            {
                // 第一个寄存器（0x2140）的保护位定义
                if (bitIndex == 0) return "[保护]单体过压";
                if (bitIndex == 1) return "[保护]总压过压";
                if (bitIndex == 2) return "[保护]充电过流";
                if (bitIndex == 3) return "[保护]单体欠压";
                if (bitIndex == 4) return "[保护]总压欠压";
                if (bitIndex == 5) return "[保护]放电过流";
                if (bitIndex == 6) return "[保护]充电过温";
                if (bitIndex == 7) return "[保护]充电欠温";
                if (bitIndex == 8) return "[保护]SOC过低";
                if (bitIndex == 9) return "[保护]保留";
                if (bitIndex == 10) return "[保护]功率过温";
                if (bitIndex == 11) return "[保护]环境过温";
                if (bitIndex == 12) return "[保护]环境欠温";
                if (bitIndex == 13) return "[保护]保留";
                if (bitIndex == 14) return "[保护]放电过温";
                if (bitIndex == 15) return "[保护]放电欠温";
            }
            else
            {
                // 第二个寄存器（0x2170）的保护位定义
                if (bitIndex == 0) return "[保护]单体压差过大";
                if (bitIndex == 1) return "[保护]电芯温差过大";
                if (bitIndex == 2) return "[保护]功率欠温";
                if (bitIndex == 3) return "[保护]限流板过温";
            }

            // Example: bit 7 of the second register (0x2170) has no entry, so the line shown is
            // "保护位7".
            return $"保护位{bitIndex}";
        }

        /// <summary>
        /// 获取故障描述
        /// </summary>
        private string GetFaultDescription(int bitIndex)
        {
            // ParseFault passes only indices 0 to 13, and each of those has its own case; the
            // default builds a generic "位n" label.
            switch (bitIndex)
            {
                case 0: return "[故障]短路保护";
                case 1: return "[故障]保留";
                case 2: return "[故障]保留";
                case 3: return "[故障]充电MOS故障";
                case 4: return "[故障]放电MOS故障";
                case 5: return "[故障]电压采样故障";
                case 6: return "[故障]Flash故障";
                case 7: return "[故障]预充故障";
                case 8: return "[故障]AFE故障";
                case 9: return "[故障]温度采样故障";
                case 10: return "[故障]EEPROM故障";
                case 11: return "[故障]被动均衡故障";
                case 12: return "[故障]SN码故障";
                case 13: return "[故障]功能安全故障";
                default: return $"[故障]位{bitIndex}故障";
            }
        }

        /// <summary>
        /// Attaches hint text to the setter buttons, giving allowed ranges, enumerated values and
        /// bit meanings. SetToolTip only displays this text; it does not check anything that is
        /// written.
        /// </summary>
        private void InitToolTips()
        {
            // 为每个按钮设置独特的提示内容
            toolTip1.SetToolTip(btnSet_StaticSleepVolt, "低于休眠电压，无通信，超过静置休眠时间进入休眠");
            toolTip1.SetToolTip(btnSet_SleepingMode, "0：静置休眠；1：普通休眠；2：馈电休眠；3：强制休眠");
            toolTip1.SetToolTip(btnSet_AwakMode, "bit0：充电唤醒；bit1：放电唤醒；bit2：按键唤醒；bit3：短路唤醒；bit4：反接唤醒；bit5：通讯唤醒；bit6：RTC唤醒；bit7：BQ采样芯片ALARM；bit8：CAN；Bit9：485；bit10：电流；bit11：电压异常");
            toolTip1.SetToolTip(btnSet_SysTotalCapacity, "系统当前总容量配置，一般不应大于标称容量");
            toolTip1.SetToolTip(btnSet_SysTotalDsgCapacity, "系统总放电容量，低16位");
            toolTip1.SetToolTip(btnSet_SysTotalDsgCapacity1, "系统总放电容量，高16位");
            toolTip1.SetToolTip(btnSet_SysTotalChgCapacity, "系统总充电容量，低16位");
            toolTip1.SetToolTip(btnSet_SysTotalChgCapacity1, "系统总充电容量，高16位");
            toolTip1.SetToolTip(btnSet_DynaEqualOpenVolt, "2500~3800");
            toolTip1.SetToolTip(btnSet_DynaEqualOpenDiffVolt, "0~1000");
            toolTip1.SetToolTip(btnSet_EqualCloseDiffVolt, "0~1000");

            toolTip1.SetToolTip(btnSet_EqualCellVoltHighProtect, "0~5000");
            toolTip1.SetToolTip(btnSet_EqualCellVoltLowProtect, "0~5000");
            toolTip1.SetToolTip(btnSet_EqualCellDiffVoltHighProtect, "0~1000");
            toolTip1.SetToolTip(btnSet_EqualTempHighProtect, "0~1400");
            toolTip1.SetToolTip(btnSet_EqualEnableFlags, "0：不使能；1：使能");
            toolTip1.SetToolTip(btnSet_ForceEquilFlags, "0：取消强控；1：电芯基数位开启均衡；2：电芯偶数位开启均衡");
            toolTip1.SetToolTip(btnSet_Week, "星期");
            toolTip1.SetToolTip(btnSet_SysReStart, "1：复位");
            toolTip1.SetToolTip(btnSet_MOSStatu, "bit0：充电；bit1：放电；bit2：预充（1：闭合；0：断开）");
            toolTip1.SetToolTip(btnSet_ThrottlingStatus, "0：关闭；1：5A；2：10A");
            toolTip1.SetToolTip(btnSet_BuzzerAlarmEnableSwitch, "1：使能；2：禁止");
            toolTip1.SetToolTip(btnSet_EnterSleepingFunc, "0：静置；1：低压；2：欠压；3：强制");
            toolTip1.SetToolTip(btnSet_ForceControl, "（1：闭合；2：断开）bit0：限流（10/14A）；bit1：限流（5/7A）；bit2：干接点1；bit3：干接点2；bit4：风扇；bit5：PTC加热；bit6：进入休眠；bit7：充电；bit8：放电；bit9：预充");
            toolTip1.SetToolTip(btnSet_ExternalControl, "（1：开启；2：关闭）bit0：充电；bit1：放电；bit2：预充；bit3：限流");
            toolTip1.SetToolTip(btnSet_ParallelChgState, "0：非充电；1：充电");
            toolTip1.SetToolTip(btnSet_CommunicationTesting, "bit0：串口0；bit1：串口1；bit8：CAN0");
            toolTip1.SetToolTip(btnSet_LEDTesting, "LED全闪烁");
            toolTip1.SetToolTip(btnSet_ForceEquil, "bit0：电池1；bit1：电池2；bit2：电池3；依次类推");
            toolTip1.SetToolTip(btnSet_ParallelAddre, "1~5");
            toolTip1.SetToolTip(btnSet_LEDType, "0或1");
            toolTip1.SetToolTip(btnSet_FSTDPV, "修改此值可能会报功能安全故障！");
            toolTip1.SetToolTip(btnSet_ForceMOS, "bit0：充电MOS；bit1：放电MOS；bit2：限流MOS；bit3：预充MOS；bit4：脱扣器");
            toolTip1.SetToolTip(btnSet_ForcedDryContact1, "1：闭合；0：断开");
            toolTip1.SetToolTip(btnSet_ForcedDryContact2, "1：闭合；0：断开");
            toolTip1.SetToolTip(brnSet_CommuniProtocolVer, "1：TELNOTIX_V1_4\n2：CYTERIA_1_5");
            // The embedded \n sequences become line breaks in the tooltip, which splits the 16 bit
            // names into two rows of eight.
            toolTip1.SetToolTip(btnSet_AlarmFunctionSwitch, "bit0~bit7：单体过压、系统过压、充电过流、单体欠压、系统欠压、放电过流、充电温度过高、充电温度过低\nbit8~bit15：SOC过低、充电过流、功率温度过高、环境温度过高、环境温度过低、放电过流、放电温度过高、放电温度过低\n复位生效");
            toolTip1.SetToolTip(btnSet_ProtecFunctionSwitch, "bit0~bit7：单体过压、系统过压、充电过流、单体欠压、系统欠压、放电过流、充电温度过高、充电温度过低\nbit8~bit15：SOC过低、充电过流、功率温度过高、环境温度过高、环境温度过低、放电过流、放电温度过高、放电温度过低\n复位生效");
            toolTip1.SetToolTip(btnSet_ReEeprom, "1：复位校准值\n2：复位参数\n复位生效");
            toolTip1.SetToolTip(btnSet_SysRunningMode, "0：正常运行\n1：调试维护");
            toolTip1.SetToolTip(btnSet_CellVoltNum, "1~16");
            toolTip1.SetToolTip(btnSet_TempNum, "1~8");
            toolTip1.SetToolTip(btnSet_ChgCLMode, "0：无限流\n3：过流5A\n4：过流10A");
            toolTip1.SetToolTip(btnSet_FullChgVolt, "电压高于满充电压门限，持续120秒进入满充状态禁止充电");
            toolTip1.SetToolTip(btnSet_FullChgCurr, "电流低于满充电流门限，持续120秒进入满充状态禁止充电");
            toolTip1.SetToolTip(btnSet_ShortCircuitProtectionDelay, "延时≤0.8ms");
            toolTip1.SetToolTip(btnSet_RCProtectionDelay, "延时≤2ms");
            toolTip1.SetToolTip(btnSet_CurrentZeroRange, "电流绝对值小于等于本参数，认为电流为0");
            toolTip1.SetToolTip(btnSet_ClearCalibrationPara, "写入1，重置系数为1000，偏移值为0，便于下一次校准");

        }

        /// <summary>
        /// An input is rejected, with a message box and no write, when it is not an unsigned 16-bit
        /// number or when the validation delegate returns false. "-1", "70000" and "abc" all fail
        /// TryParse. A valid value is written as a single holding register.
        /// </summary>
        private void WriteModbusValue(TextBox textBox, ushort registerAddress, Func<ushort, bool> validation)
        {
            try
            {
                if (!ushort.TryParse(textBox.Text, out ushort value) || value < 0 || !validation(value))
                {
                    MessageBox.Show("请输入有效值!");
                    return;
                }

                // The reply is only reported, never retried. On success, the message shows the
                // parsed value and the slave id that GetCurrentSlaveId returns when the message is
                // built.
                bool success = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(), registerAddress, new ushort[] { value });
                MessageBox.Show(success
                    ? $"值 {value} 已发送到BMU {GetCurrentSlaveId()}"
                    : "发送失败，请检查设备连接",
                    "操作结果");
            }
            catch (Exception ex)
            {
                // Any exception, whether from parsing, the validation delegate or the Modbus call,
                // ends up in this one box, with the exception message as its text.
                MessageBox.Show(ex.Message ?? "", "错误");
            }
        }

        private void WriteModbusValue(TextBox textBox, ushort registerAddress, string valueName)
        {
            // Passes a validator that accepts every value, so any text from 0 to 65535 is written
            // unchanged.
            WriteModbusValue(textBox, registerAddress, _ => true);
        }

        /// <summary>
        /// 通用电池配置写入方法
        /// </summary>
        /// <param name="textBox">绑定的文本输入框</param>
        /// <param name="registerAddress">目标寄存器地址</param>
        /// <param name="validation">参数校验委托（默认无校验）</param>
        private void WriteModbusValueOffset(
            TextBox textBox,
            ushort registerAddress,
            Func<short, bool> validation = null,
            string successMessage = null)
        {
            // Signed counterpart of WriteModbusValue. It parses the text as a short, applies the
            // optional validator (null skips the range check), and then writes the
            // two's-complement bit pattern as one register.
            try
            {
                // 参数解析（支持有符号）
                if (!short.TryParse(textBox.Text, out short value))
                {
                    // TryParse fails for non-numeric text and for values outside the short range;
                    // for example, 40000 lands here and nothing is written.
                    MessageBox.Show("请输入有效的整数（范围：-32768 ~ 32767）",
                        "输入错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // 参数范围校验
                if (validation != null && !validation(value))
                {
                    // This check runs only after a successful parse, so the validator always
                    // receives an in-range short.
                    MessageBox.Show("超出允许范围！", "范围错误",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // 写入操作
                ushort writeValue = (ushort)value;
                // The cast keeps the bit pattern: -100 becomes 0xFF9C (65436), which the (short)
                // decode in ConfigData3 turns back into -100.
                bool success = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(), registerAddress, new ushort[] { writeValue });

                // 结果反馈
                MessageBox.Show(
                    success
                    ? $"值 {value} 已发送到BMU {GetCurrentSlaveId()}"
                    : "发送失败，请检查设备连接",
                    "操作结果");
            }
            catch (Exception ex)
            {
                // Exceptions get an error icon and a hint list; failed parses and range errors
                // have already returned with warning-icon messages above.
                MessageBox.Show(
                    $"设置失败：{ex.Message}\n\n建议检查：\n1. 寄存器地址权限\n2. 设备连接状态",
                    "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// 写入时间
        /// </summary>
        private void btnSet_RTCSysTime_Click(object sender, EventArgs e)
        {
            // Takes the local PC time plus two seconds and writes it as seven consecutive
            // registers in a single multi-register request.
            try
            {
                // 获取当前系统时间（补偿2秒发送延时）
                DateTime now = DateTime.Now.AddSeconds(2);
                // The order of the array decides the register each field lands in, from 0x20E8
                // (year) up to 0x20EE (second). DayOfWeek casts to 0 for Sunday up to 6 for
                // Saturday.
                ushort[] payload = new ushort[]
                {
                (ushort)now.Year,
                (ushort)now.Month,
                (ushort)now.Day,
                (ushort)now.DayOfWeek,
                (ushort)now.Hour,
                (ushort)now.Minute,
                (ushort)now.Second
                };

                // 发送0x10功能码写入时间
                bool result = modbusRTU.WriteKeepRegisters(
                    GetCurrentSlaveId(),
                    0x20E8,                      // 起始地址
                    payload
                );

                // 显示结果
                string reportFormat = result
                    ? $"时间同步成功！\n" +
                      $"寄存器数据：\n" +
                      $"年: {payload[0]} 月: {payload[1]} 日: {payload[2]}\n" +
                      $"周: {payload[3]} 时: {payload[4]} 分: {payload[5]} 秒: {payload[6]}\n\n" +
                      $"对应报文：\n" +
                      $"{GetCurrentSlaveId():X2} 10 20 E8 00 07 00 0E " +
                      $"{payload[0]:X4} {payload[1]:X4} {payload[2]:X4} {payload[3]:X4} " +
                      $"{payload[4]:X4} {payload[5]:X4} {payload[6]:X4} [CRC]"
                    : "写入失败，请检查设备连接";


                // The caption and icon follow the result, so a failed write shows an error icon
                // together with the short failure text.
                MessageBox.Show(
                    reportFormat,
                    result ? "成功" : "错误",
                    MessageBoxButtons.OK,
                    result ? MessageBoxIcon.Information : MessageBoxIcon.Error
                );
            }
            catch (Exception ex)
            {
                // Only exceptions reach this box; a write that returns false is reported through
                // the normal result box above.
                MessageBox.Show(
                    $"严重错误：{ex.Message}\n" +
                    $"建议检查：\n1. 串口连接\n2. 设备地址\n3. 寄存器权限",
                    "系统异常",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error
                );
            }
        }

        /// <summary>
        /// Writes the value 1 to register 0x205F. The two buttons below write 2 and 3 to the same
        /// register, and 3 is 1 | 2, so the three buttons send bit 0, bit 1, or both.
        /// </summary>
        private void btn_ForcedChgMOS_Click(object sender, EventArgs e)
        {
            try
            {
                // This is a one-register write with a fixed value, so no text box input is parsed
                // or checked.
                bool result = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(), 0x205F, new ushort[] { 1 });
                MessageBox.Show(result ? "强制控制命令发送成功" : "发送失败", "操作结果",
                    MessageBoxButtons.OK, result ? MessageBoxIcon.Information : MessageBoxIcon.Error);

            }
            catch (Exception ex)
            {
                MessageBox.Show($"强制控制失败：{ex.Message}", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btn_ForcedDsgMOS_Click(object sender, EventArgs e)
        {
            try
            {
                // Same register as the button above, with the value 2, which has only bit 1 set.
                bool result = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(), 0x205F, new ushort[] { 2 });
                MessageBox.Show(result ? "强制控制命令发送成功" : "发送失败", "操作结果",
                    MessageBoxButtons.OK, result ? MessageBoxIcon.Information : MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show($"强制控制失败：{ex.Message}", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btn_ForcedChgDsgMOS_Click(object sender, EventArgs e)
        {
            try
            {
                // The value 3 sets bits 0 and 1 together in a single write, so there is no moment
                // where only one bit has been sent.
                bool result = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(), 0x205F, new ushort[] { 3 });
                MessageBox.Show(result ? "强制控制命令发送成功" : "发送失败", "操作结果",
                    MessageBoxButtons.OK, result ? MessageBoxIcon.Information : MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                // Failures are reported with the same wording as the two single-bit buttons, so
                // the message does not say which of the three commands failed.
                MessageBox.Show($"强制控制失败：{ex.Message}", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
