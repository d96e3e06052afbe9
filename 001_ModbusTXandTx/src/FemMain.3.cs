/*
 * Click handlers that read holding registers from the currently selected Modbus RTU slave and show
 * the decoded values in the form's text boxes. Each handler calls modbusRTU.ReadKeepRegisters with
 * GetCurrentSlaveId(), a start address and a register count. It accepts the reply only when it is
 * non-null and holds exactly two bytes per register, decodes the big-endian 16-bit words, and sets
 * the text inside this.Invoke. Cell calibration pairs sit at 0x2400–0x241F, temperature offsets at
 * 0x2E00–0x2E0F and line offsets at 0x2F00–0x2F06, and ParseOffset is the shared word decoder.
 */
using ModbusRTULib;
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace ModbusTXandTx
{
    public partial class FemMain : Form
    {
        //读取电池包RC保护延时
        private void btnRead_RCProtectionDelay_Click(object sender, EventArgs e)
        {
            // Register 8432 (0x20F0) is read on its own. The handlers treat the reply as the raw
            // register bytes, high byte first, so one register gives two bytes.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 8432, 1); // 常规读取1个寄存器

            // 解析数据
            if (data != null && data.Length == 2)
            {
                // Reached only for a two-byte reply. A null or differently sized reply falls
                // through, leaves the text box as it was and shows no message.
                this.Invoke(new MethodInvoker(delegate
                {
                    // Big-endian decode with data[0] as the high byte. The int 0xFF9C (65436)
                    // narrowed to short gives -100, so any register value above 0x7FFF is shown as
                    // negative.
                    short value = (short)(data[0] << 8 | data[1]);
                    // The raw register value is shown as is, with no scaling or unit applied.
                    txtb_RCProtectionDelay.Text = value.ToString();
                }));

            }
        }
        //读取电流死区
        private void btnRead_CurrentZeroRange_Click(object sender, EventArgs e)
        {
            // Register 8418 (0x20E2), one word, using the same read, length check and decode as
            // the RC delay handler above.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 8418, 1); // 常规读取1个寄存器

            // 解析数据
            if (data != null && data.Length == 2)
            {
                // Invoke runs the delegate on the thread that owns the form's window handle and
                // waits for it to finish. Called from the click handler's own UI thread, it simply
                // runs inline.
                this.Invoke(new MethodInvoker(delegate
                {
                    // Signed decode: bytes 0x00 0x0A give 10, and bytes 0x80 0x00 give -32768, the
                    // lowest value a register can show here.
                    short value = (short)(data[0] << 8 | data[1]);
                    txtb_CurrentZeroRange.Text = value.ToString();
                }));

            }
        }
        //读取清除校准参数
        private void btnRead_ClearCalibrationPara_Click(object sender, EventArgs e)
        {
            // Register 8422 (0x20E6), read as a single word.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 8422, 1); // 常规读取1个寄存器

            // 解析数据
            if (data != null && data.Length == 2)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    // Decoded as signed 16-bit, so a register holding 0xFFFF shows as -1 rather
                    // than 65535.
                    short value = (short)(data[0] << 8 | data[1]);
                    txtb_ClearCalibrationPara.Text = value.ToString();
                }));
            }
        }

        //读取工厂模式
        private void btnRead_FactoryMode_Click(object sender, EventArgs e)
        {
            // Register 8219 (0x201B). This handler only reads and displays the value and writes
            // nothing back to the slave.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 8219, 1); // 常规读取1个寄存器

            // 解析数据
            if (data != null && data.Length == 2)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    // Same signed decode; bytes 0x00 0x01 give 1.
                    short value = (short)(data[0] << 8 | data[1]);
                    txtb_FactoryMode.Text = value.ToString();
                }));
            }
        }

        //解析电压和偏移值共享的解析逻辑
        private double ParseOffset(byte[] data, int startIndex = 0)
        {
            // Combines data[startIndex] as the high byte with data[startIndex + 1] as the low byte
            // into a signed word. The array must hold at least startIndex + 2 bytes, or indexing
            // throws IndexOutOfRangeException. Example: bytes 0xFE 0x0C form 0xFE0C (65036), which
            // narrows to -500.
            short shortValue = (short)(data[startIndex] << 8 | data[startIndex + 1]);
            // The short widens to double exactly, so the result is always a whole number from
            // -32768 to 32767. Every caller here passes a checked two-byte array and the default
            // startIndex of 0.
            return shortValue;
        }

        //读取cell1的OffsetFactor
        private void btnRead_Cell1OffsetFactor_Click(object sender, EventArgs e)
        {
            // 0x2400 is the first address of the cell block. Cell n's factor is at 0x2400 + 2(n -
            // 1) and its offset is at the next address, so cell 1 uses 0x2400 and 0x2401.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2400, 1); // 常规读取1个寄存器

            // 解析数据
            if (data != null && data.Length == 2)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    // The factor is decoded as a signed short in this handler, so bytes 0xFF 0x38
                    // show as -200.
                    short value = (short)(data[0] << 8 | data[1]);
                    txtb_Cell1OffsetFactor.Text = value.ToString();
                }));

            }
        }
        //读取cell1的offset值
        private void btnRead_Cell1VoltOffset_Click(object sender, EventArgs e)
        {
            // 0x2401 is the odd-numbered register of the cell 1 pair, which holds its offset word.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2401, 1);
            if (data != null && data.Length == 2)
            {
                // Decoded before Invoke, so the delegate only formats the number. A double made
                // from a short has no fraction, so -500 is shown as "-500".
                double Cell1VoltOffset = ParseOffset(data);
                this.Invoke(new MethodInvoker(delegate
                {
                    // The local is captured by the delegate. Because Invoke waits for the delegate
                    // to finish, the value is still current when the text is set.
                    txtb_Cell1VoltOffset.Text = Cell1VoltOffset.ToString();
                }));
            }
        }

        //读取cell2的OffsetFactor值
        private void btnRead_Cell2OffsetFactor_Click(object sender, EventArgs e)
        {
            // Cell 2 factor: 0x2400 + 2 × 1 = 0x2402.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2402, 1);
            if (data != null && data.Length == 2)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    // Same signed decode as cell 1; the two bytes are the whole register.
                    short value = (short)(data[0] << 8 | data[1]);
                    txtb_Cell2OffsetFactor.Text = value.ToString();
                }));

            }
        }
        //读取cell2的Offset值
        private void btnRead_Cell2VoltOffset_Click(object sender, EventArgs e)
        {
            // Cell 2 offset: the factor address plus one, 0x2403.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2403, 1);
            if (data != null && data.Length == 2)
            {
                double Cell2VoltOffset = ParseOffset(data);
                this.Invoke(new MethodInvoker(delegate
                {
                    txtb_Cell2VoltOffset.Text = Cell2VoltOffset.ToString();
                }));
            }
        }

        //读取cell3的OffsetFactor值
        private void btnRead_Cell3OffsetFactor_Click(object sender, EventArgs e)
        {
            // Cell 3 factor at 0x2404. These are the same register bytes the bulk read below
            // places at data[8] and data[9].
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2404, 1);
            if (data != null && data.Length == 2)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    // Bytes 0x00 0x64 give 100.
                    short value = (short)(data[0] << 8 | data[1]);
                    txtb_Cell3OffsetFactor.Text = value.ToString();
                }));

            }
        }
        //读取cell3的Offset值
        private void btnRead_Cell3VoltOffset_Click(object sender, EventArgs e)
        {
            // Cell 3 offset at 0x2405, which is data[10] and data[11] in the bulk read.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2405, 1);
            if (data != null && data.Length == 2)
            {
                double Cell3VoltOffset = ParseOffset(data);
                this.Invoke(new MethodInvoker(delegate
                {
                    txtb_Cell3VoltOffset.Text = Cell3VoltOffset.ToString();
                }));
            }
        }

        //读取cell4的OffsetFactor值
        private void btnRead_Cell4OffsetFactor_Click(object sender, EventArgs e)
        {
            // Cell 4 factor: 0x2400 + 2 × 3 = 0x2406.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2406, 1);
            if (data != null && data.Length == 2)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    short value = (short)(data[0] << 8 | data[1]);
                    txtb_Cell4OffsetFactor.Text = value.ToString();
                }));

            }
        }
        //读取cell4的Offset值
        private void btnRead_Cell4VoltOffset_Click(object sender, EventArgs e)
        {
            // 0x2407 pairs with 0x2406 as cell 4's offset word.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2407, 1);
            if (data != null && data.Length == 2)
            {
                double Cell4VoltOffset = ParseOffset(data);
                this.Invoke(new MethodInvoker(delegate
                {
                    txtb_Cell4VoltOffset.Text = Cell4VoltOffset.ToString();
                }));
            }
        }

        //读取cell5的OffsetFactor值
        private void btnRead_Cell5OffsetFactor_Click(object sender, EventArgs e)
        {
            // Cell 5 factor: 0x2400 + 2 × 4 = 0x2408.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2408, 1);
            if (data != null && data.Length == 2)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    short value = (short)(data[0] << 8 | data[1]);
                    txtb_Cell5OffsetFactor.Text = value.ToString();
                }));

            }
        }
        //读取cell5的Offset值
        private void btnRead_Cell5VoltOffset_Click(object sender, EventArgs e)
        {
            // Cell 5 offset at 0x2409. In the bulk read it sits at byte offset 4 × 4 + 2 = 18.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2409, 1);
            if (data != null && data.Length == 2)
            {
                double Cell5VoltOffset = ParseOffset(data);
                this.Invoke(new MethodInvoker(delegate
                {
                    txtb_Cell5VoltOffset.Text = Cell5VoltOffset.ToString();
                }));
            }
        }

        //读取cell6的OffsetFactor值
        private void btnRead_Cell6OffsetFactor_Click(object sender, EventArgs e)
        {
            // Cell 6 factor: 0x2400 + 2 × 5 = 0x240A (hex A is 10).
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x240A, 1);
            if (data != null && data.Length == 2)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    short value = (short)(data[0] << 8 | data[1]);
                    txtb_Cell6OffsetFactor.Text = value.ToString();
                }));

            }
        }
        //读取cell6的Offset值
        private void btnRead_Cell6VoltOffset_Click(object sender, EventArgs e)
        {
            // Cell 6 offset at 0x240B.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x240B, 1);
            if (data != null && data.Length == 2)
            {
                double Cell6VoltOffset = ParseOffset(data);
                this.Invoke(new MethodInvoker(delegate
                {
                    txtb_Cell6VoltOffset.Text = Cell6VoltOffset.ToString();
                }));
            }
        }

        //读取cell7的OffsetFactor值
        private void btnRead_Cell7OffsetFactor_Click(object sender, EventArgs e)
        {
            // Cell 7 factor: 0x2400 + 2 × 6 = 0x240C.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x240C, 1);
            if (data != null && data.Length == 2)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    short value = (short)(data[0] << 8 | data[1]);
                    txtb_Cell7OffsetFactor.Text = value.ToString();
                }));

            }
        }
        //读取cell7的Offset值
        private void btnRead_Cell7VoltOffset_Click(object sender, EventArgs e)
        {
            // Cell 7 offset at 0x240D.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x240D, 1);
            if (data != null && data.Length == 2)
            {
                double Cell7VoltOffset = ParseOffset(data);
                this.Invoke(new MethodInvoker(delegate
                {
                    txtb_Cell7VoltOffset.Text = Cell7VoltOffset.ToString();
                }));
            }
        }

        //读取cell8的OffsetFactor值
        private void btnRead_Cell8OffsetFactor_Click(object sender, EventArgs e)
        {
            // Cell 8 factor: 0x2400 + 2 × 7 = 0x240E.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x240E, 1);
            if (data != null && data.Length == 2)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    short value = (short)(data[0] << 8 | data[1]);
                    txtb_Cell8OffsetFactor.Text = value.ToString();
                }));

            }
        }
        //读取cell8的Offset值
        private void btnRead_Cell8VoltOffset_Click(object sender, EventArgs e)
        {
            // 0x240F, the last address below 0x2410, is cell 8's offset and ends the first half of
            // the block.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x240F, 1);
            if (data != null && data.Length == 2)
            {
                double Cell8VoltOffset = ParseOffset(data);
                this.Invoke(new MethodInvoker(delegate
                {
                    txtb_Cell8VoltOffset.Text = Cell8VoltOffset.ToString();
                }));
            }
        }

        //读取cell9的OffsetFactor值
        private void btnRead_Cell9OffsetFactor_Click(object sender, EventArgs e)
        {
            // Cell 9 starts the second half of the block: 0x2400 + 2 × 8 = 0x2410.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2410, 1);
            if (data != null && data.Length == 2)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    short value = (short)(data[0] << 8 | data[1]);
                    txtb_Cell9OffsetFactor.Text = value.ToString();
                }));

            }
        }
        //读取cell9的Offset值
        private void btnRead_Cell9VoltOffset_Click(object sender, EventArgs e)
        {
            // Cell 9 offset at 0x2411. In the bulk read it sits at byte offset 8 × 4 + 2 = 34.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2411, 1);
            if (data != null && data.Length == 2)
            {
                double Cell9VoltOffset = ParseOffset(data);
                this.Invoke(new MethodInvoker(delegate
                {
                    txtb_Cell9VoltOffset.Text = Cell9VoltOffset.ToString();
                }));
            }
        }

        //读取cell10的OffsetFactor值
        private void btnRead_Cell10OffsetFactor_Click(object sender, EventArgs e)
        {
            // Cell 10 factor: 0x2400 + 2 × 9 = 0x2412.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2412, 1);
            if (data != null && data.Length == 2)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    short value = (short)(data[0] << 8 | data[1]);
                    txtb_Cell10OffsetFactor.Text = value.ToString();
                }));

            }
        }
        //读取cell10的Offset值
        private void btnRead_Cell10VoltOffset_Click(object sender, EventArgs e)
        {
            // Cell 10 offset at 0x2413.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2413, 1);
            if (data != null && data.Length == 2)
            {
                double Cell10VoltOffset = ParseOffset(data);
                this.Invoke(new MethodInvoker(delegate
                {
                    txtb_Cell10VoltOffset.Text = Cell10VoltOffset.ToString();
                }));
            }
        }

        //读取cell11的OffsetFactor值
        private void btnRead_Cell11OffsetFactor_Click(object sender, EventArgs e)
        {
            // Cell 11 factor: 0x2400 + 2 × 10 = 0x2414.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2414, 1);
            if (data != null && data.Length == 2)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    short value = (short)(data[0] << 8 | data[1]);
                    txtb_Cell11OffsetFactor.Text = value.ToString();
                }));

            }
        }
        //读取cell11的Offset值
        private void btnRead_Cell11VoltOffset_Click(object sender, EventArgs e)
        {
            // Cell 11 offset at 0x2415.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2415, 1);
            if (data != null && data.Length == 2)
            {
                double Cell11VoltOffset = ParseOffset(data);
                this.Invoke(new MethodInvoker(delegate
                {
                    txtb_Cell11VoltOffset.Text = Cell11VoltOffset.ToString();
                }));
            }
        }

        //读取cell12的OffsetFactor值
        private void btnRead_Cell12OffsetFactor_Click(object sender, EventArgs e)
        {
            // Cell 12 factor: 0x2400 + 2 × 11 = 0x2416.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2416, 1);
            if (data != null && data.Length == 2)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    short value = (short)(data[0] << 8 | data[1]);
                    txtb_Cell12OffsetFactor.Text = value.ToString();
                }));

            }
        }
        //读取cell12的Offset值
        private void btnRead_Cell12VoltOffset_Click(object sender, EventArgs e)
        {
            // Cell 12 offset at 0x2417.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2417, 1);
            if (data != null && data.Length == 2)
            {
                double Cell12VoltOffset = ParseOffset(data);
                this.Invoke(new MethodInvoker(delegate
                {
                    txtb_Cell12VoltOffset.Text = Cell12VoltOffset.ToString();
                }));
            }
        }

        //读取cell13的OffsetFactor值
        private void btnRead_Cell13OffsetFactor_Click(object sender, EventArgs e)
        {
            // Cell 13 factor: 0x2400 + 2 × 12 = 0x2418.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2418, 1);
            if (data != null && data.Length == 2)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    short value = (short)(data[0] << 8 | data[1]);
                    txtb_Cell13OffsetFactor.Text = value.ToString();
                }));

            }
        }
        //读取cell13的Offset值
        private void btnRead_Cell13VoltOffset_Click(object sender, EventArgs e)
        {
            // Cell 13 offset at 0x2419.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2419, 1);
            if (data != null && data.Length == 2)
            {
                double Cell13VoltOffset = ParseOffset(data);
                this.Invoke(new MethodInvoker(delegate
                {
                    txtb_Cell13VoltOffset.Text = Cell13VoltOffset.ToString();
                }));
            }
        }

        //读取cell14的OffsetFactor值
        private void btnRead_Cell14OffsetFactor_Click(object sender, EventArgs e)
        {
            // Cell 14 factor: 0x2400 + 2 × 13 = 0x241A.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x241A, 1);
            if (data != null && data.Length == 2)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    short value = (short)(data[0] << 8 | data[1]);
                    txtb_Cell14OffsetFactor.Text = value.ToString();
                }));

            }
        }
        //读取cell14的Offset值
        private void btnRead_Cell14VoltOffset_Click(object sender, EventArgs e)
        {
            // Cell 14 offset at 0x241B.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x241B, 1);
            if (data != null && data.Length == 2)
            {
                double Cell14VoltOffset = ParseOffset(data);
                this.Invoke(new MethodInvoker(delegate
                {
                    txtb_Cell14VoltOffset.Text = Cell14VoltOffset.ToString();
                }));
            }
        }

        //读取cell15的OffsetFactor值
        private void btnRead_Cell15OffsetFactor_Click(object sender, EventArgs e)
        {
            // Cell 15 factor: 0x2400 + 2 × 14 = 0x241C.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x241C, 1);
            if (data != null && data.Length == 2)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    short value = (short)(data[0] << 8 | data[1]);
                    txtb_Cell15OffsetFactor.Text = value.ToString();
                }));

            }
        }
        //读取cell15的Offset值
        private void btnRead_Cell15VoltOffset_Click(object sender, EventArgs e)
        {
            // Cell 15 offset at 0x241D.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x241D, 1);
            if (data != null && data.Length == 2)
            {
                double Cell15VoltOffset = ParseOffset(data);
                this.Invoke(new MethodInvoker(delegate
                {
                    txtb_Cell15VoltOffset.Text = Cell15VoltOffset.ToString();
                }));
            }
        }

        //读取cell16的OffsetFactor值
        private void btnRead_Cell16OffsetFactor_Click(object sender, EventArgs e)
        {
            // Cell 16 factor: 0x2400 + 2 × 15 = 0x241E.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x241E, 1);
            if (data != null && data.Length == 2)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    short value = (short)(data[0] << 8 | data[1]);
                    txtb_Cell16OffsetFactor.Text = value.ToString();
                }));

            }
        }
        //读取cell16的Offset值
        private void btnRead_Cell16VoltOffset_Click(object sender, EventArgs e)
        {
            // 0x241F is the last of the 32 registers that the bulk read below covers.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x241F, 1);
            if (data != null && data.Length == 2)
            {
                double Cell16VoltOffset = ParseOffset(data);
                this.Invoke(new MethodInvoker(delegate
                {
                    txtb_Cell16VoltOffset.Text = Cell16VoltOffset.ToString();
                }));
            }
        }

        #region 读取16节电压值
        //读取所有电压offset Factor值和Volt Offset值
        private void btnRead_AllVoltOffet_Click(object sender, EventArgs e)
        {
            // One request covers all 32 cell registers from 0x2400, two per cell for 16 cells. At
            // two bytes per register the reply must be exactly 64 bytes, or nothing is shown and
            // no message appears.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2400, 32);
            if (data != null && data.Length == 64)
            {
                // All 32 text boxes are filled within this single delegate, so the form is updated
                // in one pass on its own thread.
                this.Invoke(new MethodInvoker(delegate
                {
                    // 电芯偏移值
                    var offsetFactorBoxes = new TextBox[] { txtb_Cell1OffsetFactor, txtb_Cell2OffsetFactor, txtb_Cell3OffsetFactor, txtb_Cell4OffsetFactor, txtb_Cell5OffsetFactor, txtb_Cell6OffsetFactor, txtb_Cell7OffsetFactor, txtb_Cell8OffsetFactor, 
                     txtb_Cell9OffsetFactor, txtb_Cell10OffsetFactor, txtb_Cell11OffsetFactor, txtb_Cell12OffsetFactor, txtb_Cell13OffsetFactor, txtb_Cell14OffsetFactor, txtb_Cell15OffsetFactor, txtb_Cell16OffsetFactor};
                    // Both arrays are indexed by cell number minus one, so their order must follow
                    // the register order. A reordered box shows another cell's value, and a
                    // shorter array throws IndexOutOfRangeException inside the loop.
                    var cellVoltBoxes = new TextBox[] { txtb_Cell1VoltOffset, txtb_Cell2VoltOffset, txtb_Cell3VoltOffset, txtb_Cell4VoltOffset, txtb_Cell5VoltOffset, txtb_Cell6VoltOffset, txtb_Cell7VoltOffset, txtb_Cell8VoltOffset, 
                     txtb_Cell9VoltOffset, txtb_Cell10VoltOffset, txtb_Cell11VoltOffset, txtb_Cell12VoltOffset, txtb_Cell13VoltOffset, txtb_Cell14VoltOffset, txtb_Cell15VoltOffset, txtb_Cell16VoltOffset };

                    // The bound of 16 matches both array lengths and 64 bytes divided by 4 bytes
                    // per cell.
                    for (int i = 0; i < 16; i++)
                    {
                        // Each cell takes four bytes, its factor word and then its offset word.
                        // Cell 3 (i = 2) starts at byte 8: the factor is bytes 8–9 from register
                        // 0x2404, and the offset is bytes 10–11 from 0x2405.
                        int offset = i * 4;
                        // 偏移值解析 (2字节)
                        ushort offsetFactorValue = (ushort)(data[offset] << 8 | data[offset + 1]);
                        // In this path the factor word is cast to ushort, so bytes 0xFF 0x38 show
                        // as 65336.
                        offsetFactorBoxes[i].Text = offsetFactorValue.ToString();
                        // 电压值解析 (2字节，补码表示)
                        short voltOffsetValue = (short)((data[offset + 2] << 8) | data[offset + 3]);
                        // The offset word is signed. Bytes 0xFE 0x0C show as -500, the same text
                        // ParseOffset gives when one cell's offset is read on its own.
                        cellVoltBoxes[i].Text = voltOffsetValue.ToString();
                    }
                }));
            }
        }
        #endregion

        #region 读取温度值
        // 读取Temp1的Offset值
        private void btnRead_Temp1Offset_Click(object sender, EventArgs e)
        {
            btnRead.Enabled = false;
            // Temperature offsets start at 0x2E00, and sensor n reads register 0x2E00 + (n - 1).
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2E00, 1); // Modbus发送指令
            if (data != null && data.Length == 2)
            {
                // ParseOffset makes this a signed value, so bytes 0xFF 0xF6 give -10.
                double Temp1Offset = ParseOffset(data);
                this.Invoke(new MethodInvoker(delegate
                {
                    txtb_Temp1Offset.Text = Temp1Offset.ToString();
                }));
            }
            else
            {
                // In this handler, and no other here, a null or wrong-length reply opens a modal
                // message box. The click handler waits until the user closes it.
                MessageBox.Show("读取失败！");
            }
        }
        // 读取Temp2的Offset值
        private void btnRead_Temp2Offset_Click(object sender, EventArgs e)
        {
            // Temp2 at 0x2E00 + 1 = 0x2E01. A failed read is not reported here.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2E01, 1);
            if (data != null && data.Length == 2)
            {
                double Temp2Offset = ParseOffset(data);
                this.Invoke(new MethodInvoker(delegate
                {
                    txtb_Temp2Offset.Text = Temp2Offset.ToString();
                }));
            }
        }

        // 读取Temp3的Offset值
        private void btnRead_Temp3Offset_Click(object sender, EventArgs e)
        {
            // Temp3 at 0x2E00 + 2 = 0x2E02.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2E02, 1);
            if (data != null && data.Length == 2)
            {
                double Temp3Offset = ParseOffset(data);
                this.Invoke(new MethodInvoker(delegate
                {
                    txtb_Temp3Offset.Text = Temp3Offset.ToString();
                }));
            }
        }

        // 读取Temp4的Offset值
        private void btnRead_Temp4Offset_Click(object sender, EventArgs e)
        {
            // Temp4 at 0x2E03.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2E03, 1);
            if (data != null && data.Length == 2)
            {
                double Temp4Offset = ParseOffset(data);
                this.Invoke(new MethodInvoker(delegate
                {
                    txtb_Temp4Offset.Text = Temp4Offset.ToString();
                }));
            }
        }

        // 读取Temp5的Offset值
        private void btnRead_Temp5Offset_Click(object sender, EventArgs e)
        {
            // Temp5 at 0x2E04.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2E04, 1);
            if (data != null && data.Length == 2)
            {
                double Temp5Offset = ParseOffset(data);
                this.Invoke(new MethodInvoker(delegate
                {
                    txtb_Temp5Offset.Text = Temp5Offset.ToString();
                }));
            }
        }

        // 读取Temp6的Offset值
        private void btnRead_Temp6Offset_Click(object sender, EventArgs e)
        {
            // Temp6 at 0x2E05.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2E05, 1);
            if (data != null && data.Length == 2)
            {
                double Temp6Offset = ParseOffset(data);
                this.Invoke(new MethodInvoker(delegate
                {
                    txtb_Temp6Offset.Text = Temp6Offset.ToString();
                }));
            }
        }

        // 读取Temp7的Offset值
        private void btnRead_Temp7Offset_Click(object sender, EventArgs e)
        {
            // Temp7 at 0x2E06.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2E06, 1);
            if (data != null && data.Length == 2)
            {
                double Temp7Offset = ParseOffset(data);
                this.Invoke(new MethodInvoker(delegate
                {
                    txtb_Temp7Offset.Text = Temp7Offset.ToString();
                }));
            }
        }

        // 读取Temp8的Offset值
        private void btnRead_Temp8Offset_Click(object sender, EventArgs e)
        {
            // Temp8 at 0x2E07.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2E07, 1);
            if (data != null && data.Length == 2)
            {
                double Temp8Offset = ParseOffset(data);
                this.Invoke(new MethodInvoker(delegate
                {
                    txtb_Temp8Offset.Text = Temp8Offset.ToString();
                }));
            }
        }

        // 读取Temp9的Offset值
        private void btnRead_Temp9Offset_Click(object sender, EventArgs e)
        {
            // Temp9 at 0x2E08.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2E08, 1);
            if (data != null && data.Length == 2)
            {
                double Temp9Offset = ParseOffset(data);
                this.Invoke(new MethodInvoker(delegate
                {
                    txtb_Temp9Offset.Text = Temp9Offset.ToString();
                }));
            }
        }

        // 读取Temp10的Offset值
        private void btnRead_Temp10Offset_Click(object sender, EventArgs e)
        {
            // Temp10 at 0x2E00 + 9 = 0x2E09.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2E09, 1);
            if (data != null && data.Length == 2)
            {
                double Temp10Offset = ParseOffset(data);
                this.Invoke(new MethodInvoker(delegate
                {
                    txtb_Temp10Offset.Text = Temp10Offset.ToString();
                }));
            }
        }

        // 读取Temp11的Offset值
        private void btnRead_Temp11Offset_Click(object sender, EventArgs e)
        {
            // Temp11 at 0x2E0A (hex A is 10, which is n - 1).
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2E0A, 1);
            if (data != null && data.Length == 2)
            {
                double Temp11Offset = ParseOffset(data);
                this.Invoke(new MethodInvoker(delegate
                {
                    txtb_Temp11Offset.Text = Temp11Offset.ToString();
                }));
            }
        }

        // 读取Temp12的Offset值
        private void btnRead_Temp12Offset_Click(object sender, EventArgs e)
        {
            // Temp12 at 0x2E0B.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2E0B, 1);
            if (data != null && data.Length == 2)
            {
                double Temp12Offset = ParseOffset(data);
                this.Invoke(new MethodInvoker(delegate
                {
                    txtb_Temp12Offset.Text = Temp12Offset.ToString();
                }));
            }
        }

        // 读取Temp13的Offset值
        private void btnRead_Temp13Offset_Click(object sender, EventArgs e)
        {
            // Temp13 at 0x2E0C.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2E0C, 1);
            if (data != null && data.Length == 2)
            {
                double Temp13Offset = ParseOffset(data);
                this.Invoke(new MethodInvoker(delegate
                {
                    txtb_Temp13Offset.Text = Temp13Offset.ToString();
                }));
            }
        }

        // 读取Temp14的Offset值
        private void btnRead_Temp14Offset_Click(object sender, EventArgs e)
        {
            // Temp14 at 0x2E0D.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2E0D, 1);
            if (data != null && data.Length == 2)
            {
                double Temp14Offset = ParseOffset(data);
                this.Invoke(new MethodInvoker(delegate
                {
                    txtb_Temp14Offset.Text = Temp14Offset.ToString();
                }));
            }
        }

        // 读取Temp15的Offset值
        private void btnRead_Temp15Offset_Click(object sender, EventArgs e)
        {
            // Temp15 at 0x2E0E.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2E0E, 1);
            if (data != null && data.Length == 2)
            {
                double Temp15Offset = ParseOffset(data);
                this.Invoke(new MethodInvoker(delegate
                {
                    txtb_Temp15Offset.Text = Temp15Offset.ToString();
                }));
            }
        }

        // 读取Temp16的Offset值
        private void btnRead_Temp16Offset_Click(object sender, EventArgs e)
        {
            // 0x2E0F, for Temp16, is the last of the 16 temperature registers. There is no bulk
            // read for this block, so each sensor takes its own request.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2E0F, 1);
            if (data != null && data.Length == 2)
            {
                double Temp16Offset = ParseOffset(data);
                this.Invoke(new MethodInvoker(delegate
                {
                    // Same signed whole-number text as the other temperature boxes.
                    txtb_Temp16Offset.Text = Temp16Offset.ToString();
                }));
            }
        }
        #endregion

        #region 读取电流电压值
        // 读取Line1的Offset值
        private void btnRead_Line1Offset_Click(object sender, EventArgs e)
        {
            // Line offsets start at 0x2F00, and line n reads 0x2F00 + (n - 1).
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2F00, 1);
            if (data != null && data.Length == 2)
            {
                // Decoded with ParseOffset, so these are signed whole numbers from -32768 to
                // 32767.
                double Line1Offset = ParseOffset(data);
                this.Invoke(new MethodInvoker(delegate
                {
                    txtb_Line1Offset.Text = Line1Offset.ToString();
                }));
            }
        }
        // 读取Line2的Offset值
        private void btnRead_Line2Offset_Click(object sender, EventArgs e)
        {
            // Line2 at 0x2F01.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2F01, 1);
            if (data != null && data.Length == 2)
            {
                double Line2Offset = ParseOffset(data);
                this.Invoke(new MethodInvoker(delegate
                {
                    txtb_Line2Offset.Text = Line2Offset.ToString();
                }));
            }
        }
        // 读取Line3的Offset值
        private void btnRead_Line3Offset_Click(object sender, EventArgs e)
        {
            // Line3 at 0x2F02.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2F02, 1);
            if (data != null && data.Length == 2)
            {
                double Line3Offset = ParseOffset(data);
                this.Invoke(new MethodInvoker(delegate
                {
                    txtb_Line3Offset.Text = Line3Offset.ToString();
                }));
            }
        }
        // 读取Line4的Offset值
        private void btnRead_Line4Offset_Click(object sender, EventArgs e)
        {
            // Line4 at 0x2F03.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2F03, 1);
            if (data != null && data.Length == 2)
            {
                double Line4Offset = ParseOffset(data);
                this.Invoke(new MethodInvoker(delegate
                {
                    txtb_Line4Offset.Text = Line4Offset.ToString();
                }));
            }
        }
        // 读取Line5的Offset值
        private void btnRead_Line5Offset_Click(object sender, EventArgs e)
        {
            // Line5 at 0x2F04.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2F04, 1);
            if (data != null && data.Length == 2)
            {
                double Line5Offset = ParseOffset(data);
                this.Invoke(new MethodInvoker(delegate
                {
                    txtb_Line5Offset.Text = Line5Offset.ToString();
                }));
            }
        }
        // 读取Line6的Offset值
        private void btnRead_Line6Offset_Click(object sender, EventArgs e)
        {
            // Line6 at 0x2F05.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2F05, 1);
            if (data != null && data.Length == 2)
            {
                double Line6Offset = ParseOffset(data);
                this.Invoke(new MethodInvoker(delegate
                {
                    txtb_Line6Offset.Text = Line6Offset.ToString();
                }));
            }
        }
        // 读取Line7的Offset值
        private void btnRead_Line7Offset_Click(object sender, EventArgs e)
        {
            // 0x2F06 for Line7 is the highest line address read here. As with the other line
            // handlers, a failed read leaves the box unchanged.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2F06, 1);
            if (data != null && data.Length == 2)
            {
                double Line7Offset = ParseOffset(data);
                this.Invoke(new MethodInvoker(delegate
                {
                    txtb_Line7Offset.Text = Line7Offset.ToString();
                }));
            }
        }
        #endregion
    }
}
