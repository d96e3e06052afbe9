/*
 * Click handlers that read a value from a text box, check it against a range and write it to
 * holding registers on the device chosen by GetCurrentSlaveId through
 * modbusRTU.WriteKeepRegisters, then report the outcome in a message box. Single-register handlers
 * either validate inline or pass a text box, register address and range predicate to
 * WriteModbusValue, WriteModbusValueOffset or WriteModbusAlarmProt. Two batch handlers look up the
 * per-cell, temperature and line text boxes by name and check all of them before writing; if any
 * is invalid, nothing is written. They then send contiguous register blocks that use the same
 * addresses as the single handlers. Signed values go out as their 16-bit two's complement, so -5
 * is sent as 0xFFFB.
 */
using ModbusRTULib;
using System;
using System.CodeDom.Compiler;
using System.IO.Ports;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;



namespace ModbusTXandTx
{
    public partial class FemMain : System.Windows.Forms.Form
    {
        #region 新增了 3 个 延时按钮
        /// <summary>
        /// Writes one register, 0x20EF, on the current slave. ushort.TryParse already rejects
        /// empty, negative, non-numeric or above-65535 text, so the accepted range is 0 to 1000;
        /// "1500" parses but fails the upper bound, and nothing is sent.
        /// </summary>
        private void btnSet_ShortCircuitProtectionDelay_Click(object sender, EventArgs e)
		{
			// Any exception from the write ends in the catch below and is shown in a dialog
			// instead of leaving the click event.
			try
			{
				// 验证输入是否为有效正整数
				if (!ushort.TryParse(txtb_ShortCircuitProtectionDelay.Text, out ushort data) || data < 0 || data > 1000)
				{
					MessageBox.Show("请输入有效值!\n0~100ms");
					return;
				}

				// 通过 modbusRTU 统一写入
				bool success = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(),0x20EF, new ushort[] { data });
				// The bool from WriteKeepRegisters alone picks between the two texts; the slave id
				// in the message is read again by a second GetCurrentSlaveId call rather than
				// reusing the one passed to the write.
				MessageBox.Show(
					success ? $"值 {data} 已发送到BMU {GetCurrentSlaveId()}" : "发送失败，请检查设备连接",
					"操作结果"
				);
			}
			catch (Exception ex)
			{
				MessageBox.Show($"设置失败：{ex.Message}", "错误");
			}
		}

		/// <summary>
		/// Same flow as the handler above but for register 0x20F0 with an upper bound of 2000:
		/// "2000" is sent as 0x07D0, and "2001" is refused before any bus traffic.
		/// </summary>
		private void btnSet_RCProtectionDelay_Click(object sender, EventArgs e)
		{
            try
            {
                // 验证输入是否为有效正整数
                if (!ushort.TryParse(txtb_RCProtectionDelay.Text, out ushort data) || data < 0 || data > 2000)
                {
                    MessageBox.Show("请输入有效值!0~200ms");
                    return;
                }

                // 通过 modbusRTU 统一写入
                bool success = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(), 0x20F0, new ushort[] { data });
				MessageBox.Show(
					success ? $"值 {data} 已发送到BMU {GetCurrentSlaveId()}" : "发送失败，请检查设备连接",
					"操作结果"
				);
			}
			catch (Exception ex)
			{
				MessageBox.Show($"设置失败：{ex.Message}", "错误");
			}
		}
		/// <summary>
		/// Writes 0x20E2 with no upper bound: any text that parses as a ushort (0 to 65535) is
		/// sent. Only empty or non-numeric text, negative numbers and values over 65535 are
		/// refused.
		/// </summary>
		private void btnSet_CurrentZeroRange_Click(object sender, EventArgs e)
		{
            try
            {
                // 验证输入是否为有效正整数

                if (!ushort.TryParse(txtb_CurrentZeroRange.Text, out ushort data) || data < 0)
                {
                    MessageBox.Show("请输入有效值!"); return;
                }
                // 通过 modbusRTU 统一写入
                bool success = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(), 0x20E2, new ushort[] { data });

                // 写入结果
                MessageBox.Show(
                    success ? $"值 {data} 已发送到BMU {GetCurrentSlaveId()}" : "发送失败，请检查设备连接",
                    "操作结果"
                );

            }
			catch (Exception ex)
			{
				MessageBox.Show($"设置失败：{ex.Message}", "错误");
			}
		}
		/// <summary>
		/// Accepts exactly the value 1 and writes it to 0x20E6. "0", "2" or a blank box all stop at
		/// the prompt, so this handler can only ever send 1.
		/// </summary>
		private void btnSet_ClearCalibrationPara_Click(object sender, EventArgs e)
		{
            try
            {
                // 验证输入是否为有效正整数

                if (!ushort.TryParse(txtb_ClearCalibrationPara.Text, out ushort data) || data != 1)
                {
                    MessageBox.Show("请输入有效值!\n1"); return;
                }
                // 通过 modbusRTU 统一写入
                bool success = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(),0x20E6, new ushort[] { data });

                // 写入结果
                MessageBox.Show(
			        success ? $"值 {data} 已发送到BMU {GetCurrentSlaveId()}" : "发送失败，请检查设备连接",
			        "操作结果"
		        );

            }
			catch (Exception ex)
			{
				MessageBox.Show($"设置失败：{ex.Message}", "错误");
			}
		}
		
		/// <summary>
		/// Writes 0 or 1 to 0x201b. A parsed ushort cannot be negative, so data &gt; 1 is the only
		/// bound needed after parsing.
		/// </summary>
		private void btnSet_FactoryMode_Click(object sender, EventArgs e)
		{
            try
			{
				// 验证输入是否为有效正整数
				
				if (!ushort.TryParse(txtb_FactoryMode.Text, out ushort data) || data > 1)
                {
					MessageBox.Show("请输入有效值!\n0或1"); return;
				}
				// 通过 modbusRTU 统一写入
				bool success = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(), 0x201b, new ushort[] { data });

				// 写入结果
				MessageBox.Show(
                    success ? $"值 {data} 已发送到BMU {GetCurrentSlaveId()}" : "发送失败，请检查设备连接",
                    "操作结果"
				);

			}
			catch (Exception ex)
			{
				MessageBox.Show($"设置失败：{ex.Message}", "错误");
			}
		}
		#endregion

        #region 新增
		#region 生产测试界面的 电芯采样系数和偏移量 
        //2400h~2422h生产测试参数
        private void btnSet_Cell1OffsetFactor_Click(object sender, EventArgs e)
		{
			// Cell coefficients sit at even registers from 0x2400 and each cell's offset at the
			// next odd one: cell n uses 0x2400 + 2(n-1) and 0x2401 + 2(n-1). The batch handler
			// builds the same layout.
			WriteModbusValue(
				txtb_Cell1OffsetFactor,
				0x2400,
				(data) => data <= 2000 && data >= 0
			);
		}
		private void btnSet_Cell1VoltOffset_Click(object sender, EventArgs e)
		{
			// Offsets go through WriteModbusValueOffset with a signed range of -2000 to 2000 and
			// null as the last argument; coefficients use WriteModbusValue with 0 to 2000.
			WriteModbusValueOffset(
				txtb_Cell1VoltOffset,
				0x2401,
				(data) => data <= 2000 && data >= -2000,
				null
			);
		}

		private void btnSet_Cell2OffsetFactor_Click(object sender, EventArgs e)
		{
			WriteModbusValue(
				txtb_Cell2OffsetFactor,
				0x2402,
				(data) => data <= 2000 && data >= 0
			);
		}
		private void btnSet_Cell2VoltOffset_Click(object sender, EventArgs e)
		{
			WriteModbusValueOffset(
				txtb_Cell2VoltOffset,
				0x2403,
				(data) => data <= 2000 && data >= -2000,
				null
			);

		}

		private void btnSet_Cell3OffsetFactor_Click(object sender, EventArgs e)
		{
            WriteModbusValue(
				txtb_Cell3OffsetFactor,
				0x2404,
				(data) => data <= 2000 && data >= 0
			);

		}
		private void btnSet_Cell3VoltOffset_Click(object sender, EventArgs e)
		{
			WriteModbusValueOffset(
				txtb_Cell3VoltOffset,
				0x2405,
				(data) => data <= 2000 && data >= -2000,
				null

			);
		}

		private void btnSet_Cell4OffsetFactor_Click(object sender, EventArgs e)
		{
			WriteModbusValue(
				txtb_Cell4OffsetFactor,
				0x2406,
				(data) => data <= 2000 && data >= 0
			);

		}
		private void btnSet_Cell4VoltOffset_Click(object sender, EventArgs e)
		{
			WriteModbusValueOffset(
				txtb_Cell4VoltOffset,
				0x2407,
				(data) => data <= 2000 && data >= -2000,
				null

			);
		}

		private void btnSet_Cell5OffsetFactor_Click(object sender, EventArgs e)
		{
			WriteModbusValue(
				txtb_Cell5OffsetFactor,
				0x2408,
				(data) => data <= 2000 && data >= 0
			);
		}
		private void btnSet_Cell5VoltOffset_Click(object sender, EventArgs e)
		{
			WriteModbusValueOffset(
				txtb_Cell5VoltOffset,
				0x2409,
				(data) => data <= 2000 && data >= -2000,
				null

			);
		}

		private void btnSet_Cell6OffsetFactor_Click(object sender, EventArgs e)
		{
			// Cell 6 is 2 × 5 = 10 registers past the base, so its coefficient is at 0x240A and
			// its offset at 0x240B.
			WriteModbusValue(
				txtb_Cell6OffsetFactor,
				0x240a,
				(data) => data <= 2000 && data >= 0
			);

		}
		private void btnSet_Cell6VoltOffset_Click(object sender, EventArgs e)
        {
			WriteModbusValueOffset(
				txtb_Cell6VoltOffset,
				0x240b,
				(data) => data <= 2000 && data >= -2000,
				null

			);

		}

		private void btnSet_Cell7OffsetFactor_Click(object sender, EventArgs e)
        {
			WriteModbusValue(
				txtb_Cell7OffsetFactor,
				0x240c,
				(data) => data <= 2000 && data >= 0
			);
		}
		private void btnSet_Cell7VoltOffset_Click(object sender, EventArgs e)
		{
			WriteModbusValueOffset(
				txtb_Cell7VoltOffset,
				0x240d,
				(data) => data <= 2000 && data >= -2000,
				null

			);
		}

        private void btnSet_Cell8OffsetFactor_Click(object sender, EventArgs e)
        {
			// Cell 8: 0x2400 + 2 × 7 = 0x240E, with the offset at 0x240F.
			WriteModbusValue(
				txtb_Cell8OffsetFactor,
				0x240e,
				(data) => data <= 2000 && data >= 0
			);
		}
		private void btnSet_Cell8VoltOffset_Click(object sender, EventArgs e)
		{
			WriteModbusValueOffset(
				txtb_Cell8VoltOffset,
				0x240f,
				(data) => data <= 2000 && data >= -2000,
				null

			);
		}

		private void btnSet_Cell9OffsetFactor_Click(object sender, EventArgs e)
		{
			WriteModbusValue(
				txtb_Cell9OffsetFactor,
				0x2410,
				(data) => data <= 2000 && data >= 0
			);
		}
		private void btnSet_Cell9VoltOffset_Click(object sender, EventArgs e)
        {
			WriteModbusValueOffset(
				txtb_Cell9VoltOffset,
				0x2411,
				(data) => data <= 2000 && data >= -2000,
				null

			);
		}

		private void btnSet_Cell10OffsetFactor_Click(object sender, EventArgs e)
		{
			// Cell 10: 0x2400 + 2 × 9 = 0x2412, with the offset at 0x2413.
			WriteModbusValue(
				txtb_Cell10OffsetFactor,
				0x2412,
				(data) => data <= 2000 && data >= 0
			);
		}
		private void btnSet_Cell10VoltOffset_Click(object sender, EventArgs e)
        {
			WriteModbusValueOffset(
				txtb_Cell10VoltOffset,
				0x2413,
				(data) => data <= 2000 && data >= -2000,
				null

			);
		}

		private void btnSet_Cell11OffsetFactor_Click(object sender, EventArgs e)
        {
			WriteModbusValue(
				txtb_Cell11OffsetFactor,
				0x2414,
				(data) => data <= 2000 && data >= 0
			);
        }
		private void btnSet_Cell11VoltOffset_Click(object sender, EventArgs e)
		{
			WriteModbusValueOffset(
				txtb_Cell11VoltOffset,
				0x2415,
				(data) => data <= 2000 && data >= -2000,
				null

			);
		}

		private void btnSet_Cell12OffsetFactor_Click(object sender, EventArgs e)
		{
			WriteModbusValue(
				txtb_Cell12OffsetFactor,
				0x2416,
				(data) => data <= 2000 && data >= 0
			);

		}
		private void btnSet_Cell12VoltOffset_Click(object sender, EventArgs e)
		{
			WriteModbusValueOffset(
				txtb_Cell12VoltOffset,
				0x2417,
				(data) => data <= 2000 && data >= -2000,
				null

			);

		}

		private void btnSet_Cell13OffsetFactor_Click(object sender, EventArgs e)
		{
			WriteModbusValue(
				txtb_Cell13OffsetFactor,
				0x2418,
				(data) => data <= 2000 && data >= 0
			);
		}
		private void btnSet_Cell13VoltOffset_Click(object sender, EventArgs e)
        {
			WriteModbusValueOffset(
				txtb_Cell13VoltOffset,
				0x2419,
				(data) => data <= 2000 && data >= -2000,
				null

			);
		}

		private void btnSet_Cell14OffsetFactor_Click(object sender, EventArgs e)
		{
			// Cell 14: 0x2400 + 2 × 13 = 0x241A, with the offset at 0x241B.
			WriteModbusValue(
				txtb_Cell14OffsetFactor,
				0x241a,
				(data) => data <= 2000 && data >= 0
			);
		}
		private void btnSet_Cell14VoltOffset_Click(object sender, EventArgs e)
		{
			WriteModbusValueOffset(
				txtb_Cell14VoltOffset,
				0x241b,
				(data) => data <= 2000 && data >= -2000,
				null

			);
		}

		private void btnSet_Cell15OffsetFactor_Click(object sender, EventArgs e)
		{
			WriteModbusValue(
				txtb_Cell15OffsetFactor,
				0x241c,
				(data) => data <= 2000 && data >= 0
			);
		}
		private void btnSet_Cell15VoltOffset_Click(object sender, EventArgs e)
		{
			WriteModbusValueOffset(
				txtb_Cell15VoltOffset,
				0x241d,
				(data) => data <= 2000 && data >= -2000,
				null

			);
		}

		private void btnSet_Cell16OffsetFactor_Click(object sender, EventArgs e)
		{
			// Last coefficient at 0x2400 + 30 = 0x241E. The offset at 0x241F below closes the
			// 32-register block that the batch handler writes in one call.
			WriteModbusValue(
				txtb_Cell16OffsetFactor,
				0x241e,
				(data) => data <= 2000 && data >= 0
			);
		}
		private void btnSet_Cell16VoltOffset_Click(object sender, EventArgs e)
		{
			WriteModbusValueOffset(
				txtb_Cell16VoltOffset,
				0x241f,
				(data) => data <= 2000 && data >= -2000,
				null

			);
		}
		#region 批量操作
		/// <summary>
		/// Collects all 16 coefficient/offset pairs into one 32-word array and sends it as one
		/// block from 0x2400. The values and the resulting registers match the single-cell handlers
		/// above.
		/// </summary>
		private void btnSet_AllVoltOffet_Click(object sender, EventArgs e)
		{
			try
			{
				// 1. 准备32个参数容器
				ushort[] cellParams = new ushort[32];

				// 2. 批量读取32个输入框
				string errorText = "";
				// Cell i fills slots 2(i-1) and 2(i-1)+1, so cell 3 lands in indices 4 and 5,
				// which become registers 0x2404 and 0x2405 once the block is written from 0x2400.
				for (int i = 1; i <= 16; i++)
				{
					// 采样系数
					var factorText = Controls.Find($"txtb_Cell{i}OffsetFactor", true)[0] as TextBox;
					if (factorText != null)
					{
						// Parsing as ushort rejects negatives and text over 65535; the extra check
						// caps the coefficient at 2000.
						if (ushort.TryParse(factorText.Text, out ushort factor) && factor <= 2000)
							cellParams[(i - 1) * 2] = factor;
						else errorText += $"电池{i}系数无效(0~2000)\n";
					}

					// 偏移量
					var voltText = Controls.Find($"txtb_Cell{i}VoltOffset", true)[0] as TextBox;
					if (voltText != null)
					{
						// Offsets parse as short and are cast to ushort, which keeps the bit
						// pattern: -5 becomes 65531 (0xFFFB), and 2000 stays 0x07D0.
						if (short.TryParse(voltText.Text, out short volt) && volt >= -2000 && volt <= 2000)
							cellParams[(i - 1) * 2 + 1] = (ushort)volt;
						else errorText += $"电池{i}偏移量无效(-2000~2000)\n";
					}
				}

				// 3. 显示输入错误
				if (!string.IsNullOrEmpty(errorText))
				{
					// Every invalid box is already listed at this point, so the user sees all
					// problems in one dialog and no register is written.
					MessageBox.Show(errorText, "输入错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
				// 4. 批量写入
				var success = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(),0x2400, cellParams);
				// One call writes all 32 registers. Its single bool cannot tell which cell failed,
				// so the result is reported for the block as a whole.
				if (success)
					MessageBox.Show("16节电池参数写入成功", "成功", MessageBoxButtons.OK, MessageBoxIcon.Information);
				else
					MessageBox.Show("写入失败，请检查设备连接", "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (Exception ex)
			{
				MessageBox.Show($"批量写入失败：{ex.Message}", "系统错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		#endregion
		#endregion

		#region 生产测试界面的温度偏移量 
		/// <summary>
		/// Temperature offsets take one register per sensor, 0x2E00 to 0x2E0F, so sensor n is at
		/// 0x2E00 + n - 1. All sixteen use the same -2000 to 2000 range and null last argument as
		/// the cell voltage offsets.
		/// </summary>
		private void btnSet_Temp1Offset_Click(object sender, EventArgs e)
		{
			WriteModbusValueOffset(
				txtb_Temp1Offset,
				0x2E00,
				(data) => data <= 2000 && data >= -2000,
				null

			);
		}
		private void btnSet_Temp2Offset_Click(object sender, EventArgs e)
        {
			WriteModbusValueOffset(
				txtb_Temp2Offset,
				0x2E01,
				(data) => data <= 2000 && data >= -2000,
				null

			);
		} 
		private void btnSet_Temp3Offset_Click(object sender, EventArgs e)
        {
			WriteModbusValueOffset(
				txtb_Temp3Offset,
				0x2E02,
				(data) => data <= 2000 && data >= -2000,
				null

			);

		}
		private void btnSet_Temp4Offset_Click(object sender, EventArgs e)
        {
			WriteModbusValueOffset(
				txtb_Temp4Offset,
				0x2E03,
				(data) => data <= 2000 && data >= -2000,
				null

			);

		}
		private void btnSet_Temp5Offset_Click(object sender, EventArgs e)
		{
			WriteModbusValueOffset(
				txtb_Temp5Offset,
				0x2E04,
				(data) => data <= 2000 && data >= -2000,
				null

			);

		}
		private void btnSet_Temp6Offset_Click(object sender, EventArgs e)
		{
			WriteModbusValueOffset(
				txtb_Temp6Offset,
				0x2E05,
				(data) => data <= 2000 && data >= -2000,
				null

			);

		}
		private void btnSet_Temp7Offset_Click(object sender, EventArgs e)
		{
			WriteModbusValueOffset(
				txtb_Temp7Offset,
				0x2E06,
				(data) => data <= 2000 && data >= -2000,
				null

			);

		}
		private void btnSet_Temp8Offset_Click(object sender, EventArgs e)
		{
			WriteModbusValueOffset(
				txtb_Temp8Offset,
				0x2E07,
				(data) => data <= 2000 && data >= -2000,
				null

			);

		}
		private void btnSet_Temp9Offset_Click(object sender, EventArgs e)
        {
			WriteModbusValueOffset(
				txtb_Temp9Offset,
				0x2E08,
				(data) => data <= 2000 && data >= -2000,
				null

			);

		}
		private void btnSet_Temp10Offset_Click(object sender, EventArgs e)
		{
			WriteModbusValueOffset(
				txtb_Temp10Offset,
				0x2E09,
				(data) => data <= 2000 && data >= -2000,
				null

			);

		}
		private void btnSet_Temp11Offset_Click(object sender, EventArgs e)
		{
			// Sensor 11: 0x2E00 + 10 = 0x2E0A.
			WriteModbusValueOffset(
				txtb_Temp11Offset,
				0x2E0A,
				(data) => data <= 2000 && data >= -2000,
				null

			);

		}
		private void btnSet_Temp12Offset_Click(object sender, EventArgs e)
		{
			WriteModbusValueOffset(
				txtb_Temp12Offset,
				0x2E0B,
				(data) => data <= 2000 && data >= -2000,
				null

			);

		}
		private void btnSet_Temp13Offset_Click(object sender, EventArgs e)
        {
			WriteModbusValueOffset(
				txtb_Temp13Offset,
				0x2E0C,
				(data) => data <= 2000 && data >= -2000,
				null

			);
		}
		private void btnSet_Temp14Offset_Click(object sender, EventArgs e)
        {
			WriteModbusValueOffset(
				txtb_Temp14Offset,
				0x2E0D,
				(data) => data <= 2000 && data >= -2000,
				null

			);

		}
		private void btnSet_Temp15Offset_Click(object sender, EventArgs e)
        {
			WriteModbusValueOffset(
				txtb_Temp15Offset,
				0x2E0E,
				(data) => data <= 2000 && data >= -2000,
				null

			);

		}
		private void btnSet_Temp16Offset_Click(object sender, EventArgs e)
        {
			// Last sensor at 0x2E0F. The batch handler below writes these same 16 addresses in one
			// call starting at 0x2E00.
			WriteModbusValueOffset(
				txtb_Temp16Offset,
				0x2E0F,
				(data) => data <= 2000 && data >= -2000,
				null

			);

		}
		#endregion 
		#region 线组采样偏移量 
		private void btnSet_Line1Offset_Click(object sender, EventArgs e)
        {
			// Line-group offsets follow the temperature layout one page higher: group n is at
			// 0x2F00 + n - 1, with the range -2000 to 2000.
			WriteModbusValueOffset(
				txtb_Line1Offset,
				0x2F00,
				(data) => data <= 2000 && data >= -2000,
				null

			);

		}
		private void btnSet_Line2Offset_Click(object sender, EventArgs e)
        {
			WriteModbusValueOffset(
				txtb_Line2Offset,
				0x2F01,
				(data) => data <= 2000 && data >= -2000,
				null

			);

		}
		private void btnSet_Line3Offset_Click(object sender, EventArgs e)
        {
			WriteModbusValueOffset(
				txtb_Line3Offset,
				0x2F02,
				(data) => data <= 2000 && data >= -2000, 
				null

			);

		}
		private void btnSet_Line4Offset_Click(object sender, EventArgs e)
        {
			WriteModbusValueOffset(
				txtb_Line4Offset,
				0x2F03,
				(data) => data <= 2000 && data >= -2000,
				null

			);

		}
		private void btnSet_Line5Offset_Click(object sender, EventArgs e)
        {
			WriteModbusValueOffset(
				txtb_Line5Offset,
				0x2F04,
				(data) => data <= 2000 && data >= -2000,
				null

			);

		}
		private void btnSet_Line6Offset_Click(object sender, EventArgs e)
		{
			WriteModbusValueOffset(
				txtb_Line6Offset,
				0x2F05,
				(data) => data <= 2000 && data >= -2000,
				null

			);

		}
		private void btnSet_Line7Offset_Click(object sender, EventArgs e)
        {
			WriteModbusValueOffset(
				txtb_Line7Offset,
				0x2F06,
				(data) => data <= 2000 && data >= -2000,
				null

			);

		}
		private void btnSet_Line8Offset_Click(object sender, EventArgs e)
        {
			WriteModbusValueOffset(
				txtb_Line8Offset,
				0x2F07,
				(data) => data <= 2000 && data >= -2000,
				null

			);

		}
		private void btnSet_Line9Offset_Click(object sender, EventArgs e)
        {
			WriteModbusValueOffset(
				txtb_Line9Offset,
				0x2F08,
				(data) => data <= 2000 && data >= -2000,
				null

			);

		}
		private void btnSet_Line10Offset_Click(object sender, EventArgs e)
		{
			WriteModbusValueOffset(
				txtb_Line10Offset,
				0x2F09,
				(data) => data <= 2000 && data >= -2000,
				null

			);

		}
		private void btnSet_Line11Offset_Click(object sender, EventArgs e)
		{
			// Group 11: 0x2F00 + 10 = 0x2F0A.
			WriteModbusValueOffset(
				txtb_Line11Offset,
				0x2F0A,
				(data) => data <= 2000 && data >= -2000,
				null

			);

		}
		private void btnSet_Line12Offset_Click(object sender, EventArgs e)
        {
			WriteModbusValueOffset(
				txtb_Line12Offset,
				0x2F0B ,
				(data) => data <= 2000 && data >= -2000,
				null

			);

		}
		private void btnSet_Line13Offset_Click(object sender, EventArgs e)
		{
			WriteModbusValueOffset(
				txtb_Line13Offset,
				0x2F0C,
				(data) => data <= 2000 && data >= -2000,
				null

			);

		}
		private void btnSet_Line14Offset_Click(object sender, EventArgs e)
		{
			WriteModbusValueOffset(
				txtb_Line14Offset,
				0x2F0D,
				(data) => data <= 2000 && data >= -2000,
				null

			);

		}
		private void btnSet_Line15Offset_Click(object sender, EventArgs e)
		{
			WriteModbusValueOffset(
				txtb_Line15Offset,
				0x2F0E,
				(data) => data <= 2000 && data >= -2000,
				null

			);

		}
		private void btnSet_Line16Offset_Click(object sender, EventArgs e)
		{
			// Last group at 0x2F0F, which ends the 16-register block written from 0x2F00 by the
			// batch handler.
			WriteModbusValueOffset(
				txtb_Line16Offset,
				0x2F0F,
				(data) => data <= 2000 && data >= -2000,
				null

			);

		}
		#endregion
		#region 批量操作
		/// <summary>
		/// Validates all 16 temperature and 16 line boxes, then writes two separate 16-register
		/// blocks, to 0x2E00 and 0x2F00, and reports both results.
		/// </summary>
		private void btnSet_AllTempAndLineOffset_Click(object sender, EventArgs e)
		{
			try
			{
				// 1. 创建参数容器（同时维护两个参数组）
				ushort[] tempParams = new ushort[16];  // 温度偏移量
                // Index i-1 maps to register base + i-1, so Temp3 lands in tempParams[2] and goes
                // to 0x2E02.
                ushort[] lineParams = new ushort[16];  // 线组偏移量

				// 2. 准备错误跟踪和验证
                StringBuilder validationErrors = new StringBuilder();

				// a) 验证并收集所有温度参数
				for (int i = 1; i <= 16; i++)
				{
					// As in the cell batch, a name with no match makes [0] throw into the catch. A
					// control found that is not a TextBox is skipped and leaves its slot at 0.
					var textBox = Controls.Find($"txtb_Temp{i}Offset", true)[0] as TextBox;
					if (textBox != null)
					{
						// The ushort cast keeps the bit pattern: -2000 is stored as 0xF830, and
						// 150 as 0x0096.
						if (short.TryParse(textBox.Text, out short offset) &&
							offset >= -2000 && offset <= 2000)  // 根据实际协议范围
						{
							// 直接使用短整型值（不进行移位）
							tempParams[(i - 1)] = (ushort)offset;
						}
						else
						{
							validationErrors.AppendLine($"温度{i}偏移量无效（需-2000~2000）");
						}
					}
				}

				// b) 验证并收集所有线组参数
				for (int i = 1; i <= 16; i++)
				{
					// Line errors go into the same builder as temperature errors, so one dialog
					// lists failures from both groups.
					var textBox = Controls.Find($"txtb_Line{i}Offset", true)[0] as TextBox;
					if (textBox != null)
					{
						if (short.TryParse(textBox.Text, out short offset) &&
							offset >= -2000 && offset <= 2000)  // 根据实际协议范围
						{
							// 直接使用存储值（不执行字节交换）
							lineParams[(i - 1)] = (ushort)offset;
						}
						else
						{
							validationErrors.AppendLine($"线组{i}偏移量无效（需-2000~2000）");
						}
					}
				}

				// 4. 错误处理
                if (validationErrors.Length > 0)
				{
					// Returning here means neither block is written when any of the 32 boxes is
					// invalid.
					MessageBox.Show("以下参数错误：\n" + validationErrors.ToString(),
								   "输入验证失败",
								   MessageBoxButtons.OK,
								   MessageBoxIcon.Warning);
					return;
				}

				// 5. 执行批量写入（分两组写入）
				bool tempSuccess = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(),0x2E00, tempParams);
				// Task.Delay(50).Wait() blocks the calling UI thread for about 50 ms between the
				// two requests, so the window does not respond during the pause.
				System.Threading.Tasks.Task.Delay(50).Wait(); // 短暂延迟确保设备响应
				bool lineSuccess = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(),0x2F00, lineParams);
                // 6. 结果反馈
                if (tempSuccess && lineSuccess)
				{
					MessageBox.Show("所有参数写入成功！", "操作成功",
									MessageBoxButtons.OK,
									MessageBoxIcon.Information);
				}
				else
				{
					// Shows both bools. For example, True and False means only the line block
					// failed; running the handler again rewrites the temperature block as well.
					MessageBox.Show($"写入状态：\n温度组: {tempSuccess}\n线组: {lineSuccess}",
								   "部分失败",
								   MessageBoxButtons.OK,
								   MessageBoxIcon.Error);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("批量写入时发生错误：\n" + ex.Message,
							   "系统异常",
							   MessageBoxButtons.OK,
							   MessageBoxIcon.Error);
			}
		}
		#endregion

		/// <summary>
		/// Writer for the alarm and protection settings. It parses the text as double, checks it
		/// with the caller's predicate, optionally multiplies by scaleFactor, converts the result
		/// to one 16-bit word and writes it to registerAddress. Each failure point has its own
		/// dialog.
		/// </summary>
		private void WriteModbusAlarmProt(
				    System.Windows.Forms.TextBox textBox,
				    ushort registerAddress,
				    Func<double, bool> validation,
				    double scaleFactor = 1.0)
		{
			try
			{
				// double.TryParse follows the current culture, so the decimal separator expected
				// in the box depends on system settings. Text such as "3.7" passes here and is cut
				// down to a whole number later.
				if (!double.TryParse(textBox.Text, out var inputValue))
				{
					System.Windows.Forms.MessageBox.Show(
						"请输入有效的数字！",
						"输入错误",
						System.Windows.Forms.MessageBoxButtons.OK,
						System.Windows.Forms.MessageBoxIcon.Warning
					);
					return;
				}

				// The range check runs on the unscaled input, so the caller's limits apply before
				// scaleFactor is applied. A negative scaled result goes out as its 16-bit two's
				// complement, as in the unscaled branch.
				if (!validation(inputValue))
				{
					System.Windows.Forms.MessageBox.Show(
						"输入值超出允许范围！",
						"范围错误",
						System.Windows.Forms.MessageBoxButtons.OK,
						System.Windows.Forms.MessageBoxIcon.Warning
					);
					return;
				}

				ushort scaledValue;

				// With the default scaleFactor of 1.0, the cast truncates toward zero: 3.7 is sent
				// as 3, and -3.7 as 0xFFFD.
				if (scaleFactor != 1.0)
				{
					// ------------ 新增任意带小数点输入需要进行缩放 ------------
                    // 缩放操作：输入值 × 缩放因子
                    double scaled = inputValue * scaleFactor; // 20.7 * 10 = 207
                    // Scaled values are truncated the same way: 20.75 × 10 = 207.5 is sent as 207
                    // (0x00CF), and -1.5 × 10 = -15 becomes 0xFFF1.
                    scaledValue = scaled < 0 ? (ushort)(short)scaled : (ushort)scaled;
				}
				else
				{
					// ------------ 原代码保持不变 ------------
                    scaledValue = inputValue < 0
						? (ushort)(short)inputValue
						: (ushort)inputValue;
				}

				// Sent as a one-element array, so only registerAddress changes on the device.
				bool success = modbusRTU.WriteKeepRegisters(GetCurrentSlaveId(), registerAddress, new ushort[] { scaledValue });

				// The success text shows both the typed value and the hex word actually sent, so
				// scaling and sign handling can be checked: 20.5 with scale 10 shows 0x00CD.
				System.Windows.Forms.MessageBox.Show(
					success ? $"值{inputValue}已成功写入到BMU{GetCurrentSlaveId()}！\n原始值: {inputValue}\n发送值: 0x{scaledValue:X4}"
							: "发送失败",
					success ? "操作成功" : "错误",
					System.Windows.Forms.MessageBoxButtons.OK,
					success
						? System.Windows.Forms.MessageBoxIcon.Information
						: System.Windows.Forms.MessageBoxIcon.Error
				);
			}
			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(
					$"写入失败：{ex.Message}\n\n建议检查：\n1. 输入格式\n2. 寄存器权限",
					"系统错误",
					System.Windows.Forms.MessageBoxButtons.OK,
					System.Windows.Forms.MessageBoxIcon.Error
				);
			}
		}

		#region 单体过压警告
		/// <summary>
		/// Over-voltage alarm settings start at 0x2A00 in this order: threshold at +0, its Re value
		/// at +1, Delay at +2 and ReDelay at +3. Every caller in this file uses 0 to 5000 and the
		/// default scale, so decimals are truncated before sending.
		/// </summary>
		private void btnSet_CellOverVoltAlarm_Click(object sender, EventArgs e)
        {
			WriteModbusAlarmProt(
				txtb_CellOverVoltAlarm,
				0x2A00,
				(data) =>data >= 0 && data <= 5000 
			);
		}
		private void btnSet_CellOverVoltAlarmRe_Click(object sender, EventArgs e)
        {
			WriteModbusAlarmProt(
				txtb_CellOverVoltAlarmRe,
				0x2A01,
				(data) => data >= 0 && data <= 5000
			);
		}

		/// <summary>
		/// Protect settings use the 0x2600 page with the same +0 to +3 order, so
		/// CellOverVoltProtect at 0x2600 pairs with CellOverVoltAlarm at 0x2A00.
		/// </summary>
		private void btnSet_CellOverVoltProtect_Click(object sender, EventArgs e)
		{
            WriteModbusAlarmProt(
				txtb_CellOverVoltProtect,
				0x2600,
				(data) => data >= 0 && data <= 5000
			);
		}
		private void btnSet_CellOverVoltProtectRe_Click(object sender, EventArgs e)
		{
			WriteModbusAlarmProt(
				txtb_CellOverVoltProtectRe,
				0x2601,
				(data) => data >= 0 && data <= 5000
			);
		}

		/// <summary>
		/// Delays use the same 0 to 5000 predicate as the thresholds: "4999.9" passes and is sent
		/// as 4999, while "5000.1" is refused.
		/// </summary>
		private void btnSet_CellOverVoltAlarmDelay_Click(object sender, EventArgs e)
		{
			WriteModbusAlarmProt(
				txtb_CellOverVoltAlarmDelay,
				0x2A02,
				(data) => data >= 0 && data <= 5000
			);
		}
		private void btnSet_CellOverVoltAlarmReDelay_Click(object sender, EventArgs e)
		{
			WriteModbusAlarmProt(
				txtb_CellOverVoltAlarmReDelay,
				0x2A03,
				(data) => data >= 0 && data <= 5000
			);
		}

		private void btnSet_CellOverVoltProtectDelay_Click(object sender, EventArgs e)
		{
			WriteModbusAlarmProt(
				txtb_CellOverVoltProtectDelay,
				0x2602,
				(data) => data >= 0 && data <= 5000
			);
		}
		private void btnSet_CellOverVoltProtectReDelay_Click(object sender, EventArgs e)
		{
			WriteModbusAlarmProt(
				txtb_CellOverVoltProtectReDelay,
				0x2603,
				(data) => data >= 0 && data <= 5000
			);
		}
		#endregion
		#region 单体欠压警告
		/// <summary>
		/// Under-voltage settings start twelve registers above the over-voltage ones, at 0x2A0C and
		/// 0x260C, with the same +0 to +3 order.
		/// </summary>
		private void btnSet_CellUnderVoltAlarm_Click(object sender, EventArgs e)
		{
			WriteModbusAlarmProt(
				txtb_CellUnderVoltAlarm,
				0x2A0C,
				(data) => data >= 0 && data <= 5000
			);
		}
		private void btnSet_CellUnderVoltAlarmRe_Click(object sender, EventArgs e)
		{
			WriteModbusAlarmProt(
				txtb_CellUnderVoltAlarmRe,
				0x2A0D,
				(data) => data >= 0 && data <= 5000
			);
		}

		private void btnSet_CellUnderVoltProtect_Click(object sender, EventArgs e)
		{
			WriteModbusAlarmProt(
				txtb_CellUnderVoltProtect,
				0x260C,
				(data) => data >= 0 && data <= 5000
			);
		}
		private void btnSet_CellUnderVoltProtectRe_Click(object sender, EventArgs e)
		{
			WriteModbusAlarmProt(
				txtb_CellUnderVoltProtectRe,
				0x260D,
				(data) => data >= 0 && data <= 5000
			);
		}

		private void btnSet_CellUnderVoltAlarmDelay_Click(object sender, EventArgs e)
		{
			WriteModbusAlarmProt(
				txtb_CellUnderVoltAlarmDelay,
				0x2A0E,
				(data) => data >= 0 && data <= 5000
			);
		}
		private void btnSet_CellUnderVoltAlarmReDelay_Click(object sender, EventArgs e)
		{
			WriteModbusAlarmProt(
				txtb_CellUnderVoltAlarmReDelay,
				0x2A0F,
				(data) => data >= 0 && data <= 5000
			);
		}

		/// <summary>
		/// The protect delay goes to 0x260E, which is +2 in the under-voltage protect group and
		/// matches 0x2A0E for the alarm delay.
		/// </summary>
		private void btnSet_CellUnderVoltProtectDelay_Click(object sender, EventArgs e)
		{
			WriteModbusAlarmProt(
				txtb_CellUnderVoltProtectDelay,
				0x260E,
				(data) => data >= 0 && data <= 5000
			);
		}
		#endregion
		#endregion
	}
}
