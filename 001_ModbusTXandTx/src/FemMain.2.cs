/*
 * Each Read button on the form fetches one Modbus holding register from the slave currently
 * selected and shows its value as a decimal number in the matching text box. Every handler takes
 * the same path: it gets the slave id from GetCurrentSlaveId, calls modbusRTU.ReadKeepRegisters
 * with a count of 1, and checks for a two-byte reply. It then joins the bytes high byte first and
 * sets the text box through Invoke. The handlers share only the modbusRTU field and the form's
 * controls, keep no state between clicks, and can be clicked in any order. Most read the word as a
 * signed 16-bit value; those at 0x20C5, 0x20C7 and 0x20C4 read it as unsigned.
 */
using ModbusRTULib;
using System.IO.Ports;
using System.Windows;
using System;
using System.Windows.Forms;

namespace ModbusTXandTx
{
    public partial class FemMain : Form
    {
        //均衡闭合压差 0x20DC

        private void btnRead_EqualCloseDiffVolt_Click(object sender, EventArgs e)
        {
            // This handler sets the pattern the rest repeat. The slave id is fetched again on
            // every click, so a change of selected slave applies to the next read with no extra
            // step. The count of 1 asks for a single 16-bit register at 0x20DC.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x20DC, 1);
            // One register is two bytes. A null result, or any other length, skips the update, so
            // the text box keeps its previous text and nothing else signals that the read did not
            // complete.
            if (data != null && data.Length == 2)
            {
                // Invoke runs the lambda on the thread that owns the form. A click handler is
                // already on that thread, so the lambda runs at once and finishes before the
                // handler returns.
                this.Invoke(new MethodInvoker(() =>
                {
                    // The high byte comes first, as Modbus sends it: bytes 0x01 and 0x2C give 256
                    // + 44 = 300. The cast to short turns any word from 0x8000 up negative, so
                    // bytes 0xFF and 0xFE show as -2.
                    txtb_EqualCloseDiffVolt.Text = ((short)((data[0] << 8) + data[1])).ToString();
                }));
            }
        }

        //均衡单体电压高保护值 0x2048

        private void btnRead_EqualCellVoltHighProtect_Click(object sender, EventArgs e)
        {
            // The address is 0x2048. No scaling is applied, so the box shows the raw register
            // number and not a value converted to a unit.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2048, 1);
            if (data != null && data.Length == 2)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    // With the signed cast, raw 0x0E10 shows as 3600, while any word above 0x7FFF
                    // shows with a minus sign.
                    txtb_EqualCellVoltHighProtect.Text = ((short)((data[0] << 8) + data[1])).ToString();
                }));
            }
        }
        //均衡单体电压低保护值
        private void btnRead_EqualCellVoltLowProtect_Click(object sender, EventArgs e)
        {
            // 0x2049 sits right after 0x2048, but each handler sends its own request, so reading
            // both values takes two separate exchanges with the slave.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2049, 1);
            if (data != null && data.Length == 2)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    // This is the same decode as above; raw 0x0000 shows as 0.
                    txtb_EqualCellVoltLowProtect.Text = ((short)((data[0] << 8) + data[1])).ToString();
                }));
            }
        }
        //均衡单体压差高保护值
        private void btnRead_EqualCellDiffVoltHighProtect_Click(object sender, EventArgs e)
        {
            // The address is 0x204A, the third of the consecutive settings starting at 0x2048.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x204A, 1);
            if (data != null && data.Length == 2)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    // The word is written out unchanged; the box gets the plain decimal text.
                    txtb_EqualCellDiffVoltHighProtect.Text = ((short)((data[0] << 8) + data[1])).ToString();
                }));
            }
        }
        //均衡温度高保护值
        private void btnRead_EqualTempHighProtect_Click(object sender, EventArgs e)
        {
            // The address is 0x204B. The signed cast lets a word below zero show with its sign:
            // raw 0xFFF6 shows as -10.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x204B, 1);
            if (data != null && data.Length == 2)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_EqualTempHighProtect.Text = ((short)((data[0] << 8) + data[1])).ToString();
                }));
            }
        }

        //均衡使能标志
        private void btnRead_EqualEnableFlags_Click(object sender, EventArgs e)
        {
            // The address is 0x204F. No handler in this file reads 0x204C to 0x204E.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x204F, 1);
            if (data != null && data.Length == 2)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    // The flags are shown as one signed decimal and not as separate bits. Raw
                    // 0x8001 shows as -32767, so checking a single bit means converting the number
                    // back to binary by hand.
                    txtb_EqualEnableFlags.Text = ((short)((data[0] << 8) + data[1])).ToString();
                }));
            }
        }

        //强制均衡标志
        private void btnRead_ForceEquilFlags_Click(object sender, EventArgs e)
        {
            // The address is 0x2060, read with the same guard and decode.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2060, 1);
            if (data != null && data.Length == 2)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    // Raw 0x0003 shows as 3; bit 0 and bit 1 are both set, but they are not shown
                    // apart.
                    txtb_ForceEquilFlags.Text = ((short)((data[0] << 8) + data[1])).ToString();
                }));
            }
        }

        //系统额定总容量
        private void btnRead_SysNominalTotalCapacity_Click(object sender, EventArgs e)
        {
            // The address is 0x20CC. The value goes to txtb_SysNominalTotalCapacity with no unit
            // attached.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x20CC, 1);
            if (data != null && data.Length == 2)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    // Any raw word above 32767 would show below zero here, because this register
                    // goes through the signed cast.
                    txtb_SysNominalTotalCapacity.Text = ((short)((data[0] << 8) + data[1])).ToString();
                }));
            }
        }


        //系统总剩余容量ah
        private void btnRead_SysTotalCapacity_Click(object sender, EventArgs e)
        {
            // The address is 0x20DE. 0x20DC is read at the top of this file; 0x20DD is not read by
            // any handler here.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x20DE, 1);
            if (data != null && data.Length == 2)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    // The raw word is shown with no scaling applied.
                    txtb_SysTotalCapacity.Text = ((short)((data[0] << 8) + data[1])).ToString();
                }));
            }
        }

        //系统总SOC值
        private void btnRead_SysSOC_Click(object sender, EventArgs e)
        {
            // The address is 0x20E7; the word is shown exactly as stored.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x20E7, 1);
            if (data != null && data.Length == 2)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_SysSOC.Text = ((short)((data[0] << 8) + data[1])).ToString();
                }));
            }
        }

        //系统总可放电量ah
        private void btnRead_SysTotalDsgCapacity_Click(object sender, EventArgs e)
        {
            // 0x20FC to 0x20FF are four consecutive registers. Each is fetched by its own button,
            // so the four boxes can hold values from different moments.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x20FC, 1);
            if (data != null && data.Length == 2)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    // Signed decode: raw 0x0064 shows as 100.
                    txtb_SysTotalDsgCapacity.Text = ((short)((data[0] << 8) + data[1])).ToString();
                }));
            }
        }

        //系统总可放电量wh
        private void btnRead_SysTotalDsgCapacity1_Click(object sender, EventArgs e)
        {
            // The address is 0x20FD, the second of the four registers above.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x20FD, 1);
            if (data != null && data.Length == 2)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_SysTotalDsgCapacity1.Text = ((short)((data[0] << 8) + data[1])).ToString();
                }));
            }
        }

        //系统总可充电量ah
        private void btnRead_SysTotalChgCapacity_Click(object sender, EventArgs e)
        {
            // The address is 0x20FE, the third of the four.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x20FE, 1);
            if (data != null && data.Length == 2)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_SysTotalChgCapacity.Text = ((short)((data[0] << 8) + data[1])).ToString();
                }));
            }
        }

        //系统总可充电量wh
        private void btnRead_SysTotalChgCapacity1_Click(object sender, EventArgs e)
        {
            // The address is 0x20FF, the last of the four.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x20FF, 1);
            if (data != null && data.Length == 2)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_SysTotalChgCapacity1.Text = ((short)((data[0] << 8) + data[1])).ToString();
                }));
            }
        }


        //年0x20E8
        private void btnRead_Year_Click(object sender, EventArgs e)
        {
            // The year, month, day, week, hour, minute and second sit at 0x20E8 to 0x20EE and are
            // read one click at a time, so the boxes together can mix values taken at different
            // instants.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x20E8, 1);
            if (data != null && data.Length == 2)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    // The year is shown exactly as stored, with no offset added and no formatting.
                    txtb_Year.Text = ((short)((data[0] << 8) + data[1])).ToString();
                }));
            }
        }
        //月
        private void btnRead_Month_Click(object sender, EventArgs e)
        {
            // The address is 0x20E9, the second of the time registers.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x20E9, 1);
            if (data != null && data.Length == 2)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    // A raw 0x000C shows as 12; single digits get no leading zero.
                    txtb_Month.Text = ((short)((data[0] << 8) + data[1])).ToString();
                }));
            }
        }
        //日
        private void btnRead_Day_Click(object sender, EventArgs e)
        {
            // The address is 0x20EA.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x20EA, 1);
            if (data != null && data.Length == 2)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_Day.Text = ((short)((data[0] << 8) + data[1])).ToString();
                }));
            }
        }

        //周
        private void brnRead_Week_Click(object sender, EventArgs e)
        {
            // This method name starts with brnRead, not btnRead. Any rename must match wherever
            // its Click event is subscribed. The address is 0x20EB.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x20EB, 1);
            if (data != null && data.Length == 2)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_Week.Text = ((short)((data[0] << 8) + data[1])).ToString();
                }));
            }
        }
        //时
        private void brnRead_Hour_Click(object sender, EventArgs e)
        {
            // This handler also starts with brnRead; the address is 0x20EC.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x20EC, 1);
            if (data != null && data.Length == 2)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    // The hour appears as a bare number, for example raw 0x0009 shows as 9.
                    txtb_Hour.Text = ((short)((data[0] << 8) + data[1])).ToString();
                }));
            }
        }

        //分
        private void btnRead_Minute_Click(object sender, EventArgs e)
        {
            // The address is 0x20ED.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x20ED, 1);
            if (data != null && data.Length == 2)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_Minute.Text = ((short)((data[0] << 8) + data[1])).ToString();
                }));
            }
        }

        //秒
        private void btnRead_Second_Click(object sender, EventArgs e)
        {
            // The address is 0x20EE, the last of the time registers.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x20EE, 1);
            if (data != null && data.Length == 2)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_Second.Text = ((short)((data[0] << 8) + data[1])).ToString();
                }));
            }
        }

        //当前校准因子
        private void btnRead_CurrentCalibrationFactor_Click(object sender, EventArgs e)
        {
            // The address is 0x20C2. The factor is shown as a raw integer; no decimal point is
            // inserted.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x20C2, 1);
            if (data != null && data.Length == 2)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_CurrentCalibrationFactor.Text = ((short)((data[0] << 8) + data[1])).ToString();
                }));
            }
        }

        //0x20C3当前校准偏置值

        private void btnRead_CurrentCalibrationOffset_Click(object sender, EventArgs e)
        {
            // This handler names the buffer b, and it decodes the value before calling Invoke
            // instead of inside the lambda.
            byte[] b = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x20C3, 1);
            if (b != null && b.Length == 2)
            {
                // The decode runs outside the lambda, so the lambda only captures the finished
                // short. The result is the same as in the other handlers: raw 0xFF9C gives -100.
                short current = (short)((b[0] << 8) + b[1]);
                this.Invoke(new MethodInvoker(() =>
                {
                    // This step only formats the captured value; the byte array is not touched
                    // again.
                    txtb_CurrentCalibrationOffset.Text = current.ToString();
                }));
            }
        }

        //系统复位
        private void btnRead_SysReStart_Click(object sender, EventArgs e)
        {
            // The address is 0x2004. This handler only reads the register; it sends no write.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2004, 1);
            if (data != null && data.Length == 2)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_SysReStart.Text = ((short)((data[0] << 8) + data[1])).ToString();
                }));
            }
        }

        //MOS状态
        private void btnRead_MOSStatu_Click(object sender, EventArgs e)
        {
            // The address is 0x2001. The state is shown as one number, not decoded into its parts.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2001, 1);
            if (data != null && data.Length == 2)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_MOSStatu.Text = ((short)((data[0] << 8) + data[1])).ToString();
                }));
            }
        }

        //限流状态
        private void btnRead_ThrottlingStatus_Click(object sender, EventArgs e)
        {
            // The address is 0x2006.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2006, 1);
            if (data != null && data.Length == 2)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_ThrottlingStatus.Text = ((short)((data[0] << 8) + data[1])).ToString();
                }));
            }
        }

        //蜂鸣器报警开关   注意写说明0开1关   值为65535开 1关    读最后一位   
        private void btnRead_BuzzerAlarmEnableSwitch_Click(object sender, EventArgs e)
        {
            // 0x2000 is the lowest address any handler in this file reads.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2000, 1);
            if (data != null && data.Length == 2)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    // The 65535 in the note above reaches this box as -1, because the word is read
                    // as signed. Its lowest bit is 1, as it is for every odd value shown here.
                    txtb_BuzzerAlarmEnableSwitch.Text = ((short)((data[0] << 8) + data[1])).ToString();
                }));
            }
        }

        //进入休眠功能
        private void btnRead_EnterSleepingFunc_Click(object sender, EventArgs e)
        {
            // The address is 0x201F. This handler only reads the value.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x201F, 1);
            if (data != null && data.Length == 2)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_EnterSleepingFunc.Text = ((short)((data[0] << 8) + data[1])).ToString();
                }));
            }
        }
        //强制控制
        private void btnRead_ForceControl_Click(object sender, EventArgs e)
        {
            // The address is 0x201C.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x201C, 1);
            if (data != null && data.Length == 2)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_ForceControl.Text = ((short)((data[0] << 8) + data[1])).ToString();
                }));
            }
        }

        //外部控制
        private void btnRead_ExternalControl_Click(object sender, EventArgs e)
        {
            // The address is 0x2020. 0x2021 to 0x2024 are read by the handlers below, each with
            // its own request.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2020, 1);
            if (data != null && data.Length == 2)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_ExternalControl.Text = ((short)((data[0] << 8) + data[1])).ToString();
                }));
            }
        }
        //并机充电状态
        private void btnRead_ParallelChgState_Click(object sender, EventArgs e)
        {
            // The address is 0x2021.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2021, 1);
            if (data != null && data.Length == 2)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_ParallelChgState.Text = ((short)((data[0] << 8) + data[1])).ToString();
                }));
            }
        }

        //通信测试 2022
        private void btnRead_CommunicationTesting_Click(object sender, EventArgs e)
        {
            // The "2022" in the label above is this register's address, 0x2022.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2022, 1);
            if (data != null && data.Length == 2)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_CommunicationTesting.Text = ((short)((data[0] << 8) + data[1])).ToString();
                }));
            }
        }

        //LED测试
        private void btnRead_LEDTesting_Click(object sender, EventArgs e)
        {
            // The address is 0x2023. This handler reads the stored value and does not start any
            // test.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2023, 1);
            if (data != null && data.Length == 2)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_LEDTesting.Text = ((short)((data[0] << 8) + data[1])).ToString();
                }));
            }
        }

        //清除记录
        private void btnRead_ClearLog_Click(object sender, EventArgs e)
        {
            // The address is 0x2024. This is a read only; nothing is cleared by clicking it.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2024, 1);
            if (data != null && data.Length == 2)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_ClearLog.Text = ((short)((data[0] << 8) + data[1])).ToString();
                }));
            }
        }

        //强制均衡
        private void btnRead_ForceEquil_Click(object sender, EventArgs e)
        {
            // The address is 0x201D, which sits between the 0x201C and 0x201F handlers above.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x201D, 1);
            if (data != null && data.Length == 2)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_ForceEquil.Text = ((short)((data[0] << 8) + data[1])).ToString();
                }));
            }
        }

        //并机主从状态
        private void btnRead_ParallelAddre_Click(object sender, EventArgs e)
        {
            // The address is 0x205C. The state is shown as a raw number.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x205C, 1);
            if (data != null && data.Length == 2)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_ParallelAddre.Text = ((short)((data[0] << 8) + data[1])).ToString();
                }));
            }
        }

        //LED类型
        private void btnRead_LEDType_Click(object sender, EventArgs e)
        {
            // The address is 0x205D.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x205D, 1);
            if (data != null && data.Length == 2)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_LEDType.Text = ((short)((data[0] << 8) + data[1])).ToString();
                }));
            }
        }
        //FSTDPV
        private void btnRead_FSTDPV_Click(object sender, EventArgs e)
        {
            // Raw word from 0x205E, signed as most registers in this file are.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x205E, 1);
            // The same two-byte guard applies; a failed or short reply leaves txtb_FSTDPV as it
            // was.
            if (data != null && data.Length == 2)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_FSTDPV.Text = ((short)((data[0] << 8) + data[1])).ToString();
                }));
            }
        }
        /// <summary>
        /// This handler has no label comment. It reads holding register 0x205F from the current
        /// slave and shows the value signed in txtb_ForceMOS.
        /// </summary>
        private void btnRead_ForceMOS_Click(object sender, EventArgs e)
        {
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x205F, 1);
            if (data != null && data.Length == 2)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_ForceMOS.Text = ((short)((data[0] << 8) + data[1])).ToString();
                }));
            }
        }
        //强制干触点1
        private void btnRead_ForcedDryContact1_Click(object sender, EventArgs e)
        {
            // The address is 0x2025.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2025, 1);
            if (data != null && data.Length == 2)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_ForcedDryContact1.Text = ((short)((data[0] << 8) + data[1])).ToString();
                }));
            }
        }

        //强制干触点2
        private void btnRead_ForcedDryContact2_Click(object sender, EventArgs e)
        {
            // The address is 0x2026, next to 0x2025, with its own separate request.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2026, 1);
            if (data != null && data.Length == 2)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_ForcedDryContact2.Text = ((short)((data[0] << 8) + data[1])).ToString();
                }));
            }
        }
        //通信协议版本
        private void btnRead_CommuniProtocolVer_Click(object sender, EventArgs e)
        {
            // The address is 0x2027. The version is shown as one decimal number: raw 0x0102 shows
            // as 258, not split into two bytes.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2027, 1);
            if (data != null && data.Length == 2)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_CommuniProtocolVer.Text = ((short)((data[0] << 8) + data[1])).ToString();
                }));
            }
        }
        //告警功能开关
        private void btnRead_AlarmFunctionSwitch_Click(object sender, EventArgs e)
        {
            // The address is 0x2007. The switch word is shown as a signed decimal, not as
            // individual bits.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2007, 1);
            if (data != null && data.Length == 2)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_AlarmFunctionSwitch.Text = ((short)((data[0] << 8) + data[1])).ToString();
                }));
            }
        }

        //保护功能开关
        private void btnRead_ProtecFunctionSwitch_Click(object sender, EventArgs e)
        {
            // The address is 0x2008. A word with its top bit set, such as 0x8000, shows as -32768.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2008, 1);
            if (data != null && data.Length == 2)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_ProtecFunctionSwitch.Text = ((short)((data[0] << 8) + data[1])).ToString();
                }));
            }
        }

        //重置Eeprom
        private void btnRead_ReEeprom_Click(object sender, EventArgs e)
        {
            // The address is 0x2017. Clicking only reads the register; no reset is sent.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2017, 1);
            if (data != null && data.Length == 2)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_ReEeprom.Text = ((short)((data[0] << 8) + data[1])).ToString();
                }));
            }
        }
        //系统运行模式
        private void btnRead_SysRunningMode_Click(object sender, EventArgs e)
        {
            // The address is 0x2005.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2005, 1);
            if (data != null && data.Length == 2)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_SysRunningMode.Text = ((short)((data[0] << 8) + data[1])).ToString();
                }));
            }
        }

        //电芯数
        private void btnRead_CellVoltNum_Click(object sender, EventArgs e)
        {
            // The address is 0x2046. A count of 16 appears as 16, since small positive values are
            // unaffected by the signed cast.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2046, 1);
            if (data != null && data.Length == 2)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_CellVoltNum.Text = ((short)((data[0] << 8) + data[1])).ToString();
                }));
            }
        }
        //温度数量
        private void btnRead_TempNum_Click(object sender, EventArgs e)
        {
            // The address is 0x2047.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2047, 1);
            if (data != null && data.Length == 2)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_TempNum.Text = ((short)((data[0] << 8) + data[1])).ToString();
                }));
            }
        }
        /// <summary>
        /// This handler has no label comment. It reads 0x20D6 and shows the signed value in
        /// txtb_ChgCLMode.
        /// </summary>
        private void btnRead_ChgCLMode_Click(object sender, EventArgs e)
        {
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x20D6, 1);
            if (data != null && data.Length == 2)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_ChgCLMode.Text = ((short)((data[0] << 8) + data[1])).ToString();
                }));
            }
        }
        /// <summary>
        /// This handler reads 0x20DF and shows the signed value in txtb_YJXLZYMX.
        /// </summary>
        private void btnRead_YJXLZYMX_Click(object sender, EventArgs e)
        {
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x20DF, 1);
            if (data != null && data.Length == 2)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_YJXLZYMX.Text = ((short)((data[0] << 8) + data[1])).ToString();
                }));
            }
        }
        /// <summary>
        /// This handler reads 0x20E0, the register after 0x20DF, into txtb_EJXLZYMX.
        /// </summary>
        private void btnRead_EJXLZYMX_Click(object sender, EventArgs e)
        {
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x20E0, 1);
            if (data != null && data.Length == 2)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_EJXLZYMX.Text = ((short)((data[0] << 8) + data[1])).ToString();
                }));
            }
        }
        //存储时间
        private void btnRead_StorageTime_Click(object sender, EventArgs e)
        {
            // The address is 0x20D1.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x20D1, 1);
            if (data != null && data.Length == 2)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_StorageTime.Text = ((short)((data[0] << 8) + data[1])).ToString();
                }));
            }
        }
        //满充电压	20CA
        private void btnRead_FullChgVolt_Click(object sender, EventArgs e)
        {
            // The address is 0x20CA. The voltage is shown raw, with no unit conversion.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x20CA, 1);
            if (data != null && data.Length == 2)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_FullChgVolt.Text = ((short)((data[0] << 8) + data[1])).ToString();
                }));
            }
        }
        //满充电流	20CB
        private void btnRead_FullChgCurr_Click(object sender, EventArgs e)
        {
            // The address is 0x20CB, next to the full-charge voltage.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x20CB, 1);
            if (data != null && data.Length == 2)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_FullChgCurr.Text = ((short)((data[0] << 8) + data[1])).ToString();
                }));
            }
        }
        //充电过流尝试次数
        private void btnRead_ChgOCRetryCount_Click(object sender, EventArgs e)
        {
            // The address is 0x2040.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2040, 1);
            if (data != null && data.Length == 2)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_ChgOCRetryCount.Text = ((short)((data[0] << 8) + data[1])).ToString();
                }));
            }
        }
        //RTD/SHCO
        private void btnRead_RTDSHCO_Click(object sender, EventArgs e)
        {
            // The address is 0x2041.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2041, 1);
            if (data != null && data.Length == 2)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_RTDSHCO.Text = ((short)((data[0] << 8) + data[1])).ToString();
                }));
            }
        }
        //放电过流尝试次数
        private void btnRead_DsgOCRetryCount_Click(object sender, EventArgs e)
        {
            // The address is 0x2042.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2042, 1);
            if (data != null && data.Length == 2)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_DsgOCRetryCount.Text = ((short)((data[0] << 8) + data[1])).ToString();
                }));
            }
        }
        /// <summary>
        /// This handler reads 0x2043, between 0x2042 and 0x2044, into txtb_RTFSTDD.
        /// </summary>
        private void btnRead_RTFSTDD_Click(object sender, EventArgs e)
        {
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2043, 1);
            if (data != null && data.Length == 2)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_RTFSTDD.Text = ((short)((data[0] << 8) + data[1])).ToString();
                }));
            }
        }
        //充电过流恢复时间 0x2044	单位：分钟	1~7200	10
        private void btnRead_ChgTimingRecoveryTime_Click(object sender, EventArgs e)
        {
            // The range of 1 to 7200 in the label stays below 32767, so the signed cast shows
            // every value in it unchanged: 7200 shows as 7200.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2044, 1);
            if (data != null && data.Length == 2)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_ChgTimingRecoveryTime.Text = ((short)((data[0] << 8) + data[1])).ToString();
                }));
            }
        }
        //放电过流恢复时间	2045	单位：分钟	1~7200	10
        private void btnRead_DsgTimingRecoveryTime_Click(object sender, EventArgs e)
        {
            // The address is 0x2045, with the same range as 0x2044, so the signed decode is enough
            // here too.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2045, 1);
            if (data != null && data.Length == 2)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_DsgTimingRecoveryTime.Text = ((short)((data[0] << 8) + data[1])).ToString();
                }));
            }
        }
        //充电过压停充电压 0x2057	充电过压停充电压（单位：0.1V）	停充电压范围1000~10000	7200 
        private void btnRead_ChgCOVoltage_Click(object sender, EventArgs e)
        {
            // The stated range of 1000 to 10000 fits in a short. The box shows the count of tenths
            // of a volt, so 7200 shows as "7200", not 720.0.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2057, 1);
            if (data != null && data.Length == 2)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_ChgCOVoltage.Text = ((short)((data[0] << 8) + data[1])).ToString();
                }));
            }
        }
        //小电流休眠电流定值	批次1已生产BMS的默认定值为9000，批次2及之后生产 BMS的默认定值为2000(范围1000~65535)(单位0.1A)	0x20C5	7200
        private void btnRead_SmallCurrentValue_Click(object sender, EventArgs e)
        {
            // Unsigned, as the stated range reaches 65535: 40000 shows as 40000.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x20C5, 1);
            if (data != null && data.Length == 2)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    // Without the cast, the int sum stays in the range 0 to 65535: bytes 0x23 and
                    // 0x28 give 9000. A raw 0xFFFF shows as 65535, where the signed handlers show
                    // -1.
                    txtb_SmallCurrentValue.Text = ((data[0] << 8) + data[1]).ToString();
                }));
            }
        }
        //小电流休眠进入个数	0x20C6	7200
        private void btnRead_SmallCurrentEnterNum_Click(object sender, EventArgs e)
        {
            // The address is 0x20C6, read signed like most registers here.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x20C6, 1);
            if (data != null && data.Length == 2)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_SmallCurrentEnterNum.Text = ((short)((data[0] << 8) + data[1])).ToString();
                }));
            }
        }
        //进入持续小电流休眠的时间	单位：0.1秒	范围10~60000，	0x20C7 	7200
        private void btnRead_DurSmallCurrent_Click(object sender, EventArgs e)
        {
            // Unsigned, as the stated range of 10 to 60000 tenths of a second goes past 32767:
            // 60000 (6000.0 s) shows as 60000.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x20C7, 1);
            if (data != null && data.Length == 2)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    // This is the unsigned decode: bytes 0xEA and 0x60 give 60000, which is 6000.0
                    // seconds.
                    txtb_DurSmallCurrent.Text = ((data[0] << 8) + data[1]).ToString();
                }));
            }
        }
        //PCS型号及充放电能力 0x205B	PCS型号
        private void btnRead_PCSType_Click(object sender, EventArgs e)
        {
            // The address is 0x205B. The model is shown as a plain number.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x205B, 1);
            if (data != null && data.Length == 2)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    txtb_PCSType.Text = ((short)((data[0] << 8) + data[1])).ToString();
                }));
            }
        }
        //0x20C4满充降流电压 0.1v，从机使用，用于手动输入SOC时判断用，在可充电量时会自动更新为当前下限截止电压，此项需在设备大于25%低于25%时手动输入，大于25用默认数据65000，小于25用6370。
        private void btnRead_ChgDownCurrentVolt_Click(object sender, EventArgs e)
        {
            // Unsigned, so the default 65000 from the note above shows as 65000.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x20C4, 1);
            if (data != null && data.Length == 2)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    // Unsigned decode: 65000 arrives as bytes 0xFD and 0xE8 and shows as 65000;
                    // the 6370 from the note arrives as bytes 0x18 and 0xE2.
                    txtb_ChgDownCurrentVolt.Text = ((data[0] << 8) + data[1]).ToString();
                }));
            }
        }
        //短路放电故障延时启动 0x20EF 延时启动时间 ，20000(20s)，C20需设置为2000
        private void btnRead_ShortCircuitProtectionDelay_Click(object sender, EventArgs e)
        {
            // The address is 0x20EF. Both 20000 and 2000 from the note stay below 32767, so the
            // signed cast shows them unchanged.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x20EF, 1);
            if (data != null && data.Length == 2)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    // This handler ends the file with the same guard and signed decode as the
                    // others.
                    txtb_ShortCircuitProtectionDelay.Text = ((short)((data[0] << 8) + data[1])).ToString();
                }));
            }
        }
    }
}
