/*
 * Event handlers that each send one alarm or protection setting from a text box to a device
 * register through the shared helper WriteModbusAlarmProt. Every handler passes four things: the
 * text box holding the entry, a 16-bit register address, a lambda that accepts only the allowed
 * integer range, and a last integer that is either 10 or 1. Entries whose names contain Alarm go
 * to addresses in the 0x2Axx page, and those with Protect go to the 0x26xx page, with the same low
 * byte for a matching pair. The handlers keep no state and do not call each other, so clicks can
 * come in any order. Parsing, checking the range and sending all happen inside the helper, so a
 * change there affects every handler here.
 */
using System;
using System.Drawing; // 用於座標和尺寸結構 (Point, Size)
using System.Drawing.Text;
using System.IO.Ports;
using System.Runtime.Serialization.Formatters.Binary;
using System.Timers;
using System.Windows.Forms;
using ModbusRTULib;
//Modbus代碼引用

namespace ModbusTXandTx
{
    public partial class FemMain : Form
    {

		//Cell 下電壓 1/2阶
        private void btnSet_CellUnderVoltProtectReDelay_Click(object sender, EventArgs e)
        {
            // Recovery-delay entry for the cell under-voltage protect group. As a delay it passes
            // 1 as the last argument and accepts 0 through 5000 inclusive, and its register 0x260F
            // is the last of that protect block.
            WriteModbusAlarmProt(txtb_CellUnderVoltProtectReDelay, 0x260F, x => x >= 0 && x <= 5000, 1);
        }

        //Total 過電壓 1/2阶
        private void btnSet_TotalOverVoltAlarm_Click(object sender, EventArgs e)
        {
            // Each total over-voltage entry uses the same 0 to 5000 inclusive lambda for
            // thresholds and delays. The difference is the last argument: 10 for the four voltage
            // values and 1 for the four delays.
            WriteModbusAlarmProt(txtb_TotalOverVoltAlarm, 0x2A04, x => x >= 0 && x <= 5000, 10);
        }

        /// <summary>
        /// Recovery threshold for the alarm. Its register 0x2A05 is the alarm register 0x2A04 plus
        /// one, and every Re threshold in this file takes that same +1 step from its base
        /// threshold.
        /// </summary>
        private void btnSet_TotalOverVoltAlarmRe_Click(object sender, EventArgs e)
        {
            WriteModbusAlarmProt(txtb_TotalOverVoltAlarmRe, 0x2A05, x => x >= 0 && x <= 5000, 10);
        }

        /// <summary>
        /// The protect threshold has the alarm's low byte 0x04 but sits in the 0x26 page, so 0x2A04
        /// and 0x2604 differ only in the high byte. Keep that pairing when adding groups, because
        /// it keeps the alarm and protect addresses aligned.
        /// </summary>
        private void btnSet_TotalOverVoltPortect_Click(object sender, EventArgs e)
        {
            WriteModbusAlarmProt(txtb_TotalOverVoltPortect, 0x2604, x => x >= 0 && x <= 5000, 10);
        }

        private void btnSet_TotalOverVoltPortectRe_Click(object sender, EventArgs e)
        {
            WriteModbusAlarmProt(txtb_TotalOverVoltPortectRe, 0x2605, x => x >= 0 && x <= 5000, 10);
        }

        /// <summary>
        /// Delays come after the threshold pair in each page: the delay is at base +2 and its
        /// recovery delay at base +3. From 0x2A04 that gives 0x2A06 here and 0x2A07 in the next
        /// handler.
        /// </summary>
        private void btnSet_TotalOverVoltAlarmDelay_Click(object sender, EventArgs e)
        {
            WriteModbusAlarmProt(txtb_TotalOverVoltAlarmDelay, 0x2A06, x => x >= 0 && x <= 5000, 1);
        }

        private void btnSet_TotalOverVoltAlarmReDelay_Click(object sender, EventArgs e)
        {
            WriteModbusAlarmProt(txtb_TotalOverVoltAlarmReDelay, 0x2A07, x => x >= 0 && x <= 5000, 1);
        }

        private void btnSet_TotalOverVoltPortectDelay_Click(object sender, EventArgs e)
        {
            // Protect-side delay at 0x2604 + 2. Delays keep the 0 to 5000 inclusive range of the
            // voltages but pass 1 rather than 10.
            WriteModbusAlarmProt(txtb_TotalOverVoltPortectDelay, 0x2606, x => x >= 0 && x <= 5000, 1);
        }

        private void btnSet_TotalOverVoltPortectReDelay_Click(object sender, EventArgs e)
        {
            // Protect recovery delay at 0x2604 + 3 = 0x2607, which completes the four protect
            // registers 0x2604–0x2607 for this group.
            WriteModbusAlarmProt(txtb_TotalOverVoltPortectReDelay, 0x2607, x => x >= 0 && x <= 5000, 1);
        }

        //Total 累电1/2阶
        private void btnSet_TotalUnderVoltAlarm_Click(object sender, EventArgs e)
        {
            // The total under-voltage group starts at low byte 0x10 in both pages (0x2A10 alarm,
            // 0x2610 protect). It uses the same +0..+3 layout, range and last-argument pattern as
            // the over-voltage group.
            WriteModbusAlarmProt(txtb_TotalUnderVoltAlarm, 0x2A10, x => x >= 0 && x <= 5000, 10);
        }

        private void btnSet_TotalUnderVoltAlarmRe_Click(object sender, EventArgs e)
        {
            WriteModbusAlarmProt(txtb_TotalUnderVoltAlarmRe, 0x2A11, x => x >= 0 && x <= 5000, 10);
        }

        private void btnSet_TotalUnderVoltProtect_Click(object sender, EventArgs e)
        {
            // Protect threshold at 0x2610, the low byte 0x10 from the alarm register 0x2A10 moved
            // to the 0x26 page.
            WriteModbusAlarmProt(txtb_TotalUnderVoltProtect, 0x2610, x => x >= 0 && x <= 5000, 10);
        }

        private void btnSet_TotalUnderVoltProtectRe_Click(object sender, EventArgs e)
        {
            WriteModbusAlarmProt(txtb_TotalUnderVoltProtectRe, 0x2611, x => x >= 0 && x <= 5000, 10);
        }

        private void btnSet_TotalUnderVoltAlarmDelay_Click(object sender, EventArgs e)
        {
            // Alarm delay at 0x2A10 + 2 = 0x2A12, with 1 as the last argument like every delay in
            // the voltage groups.
            WriteModbusAlarmProt(txtb_TotalUnderVoltAlarmDelay, 0x2A12, x => x >= 0 && x <= 5000, 1);
        }

        private void btnSet_TotalUnderVoltAlarmReDelay_Click(object sender, EventArgs e)
        {
            WriteModbusAlarmProt(txtb_TotalUnderVoltAlarmReDelay, 0x2A13, x => x >= 0 && x <= 5000, 1);
        }

        private void btnSet_TotalUnderVoltProtectDelay_Click(object sender, EventArgs e)
        {
            WriteModbusAlarmProt(txtb_TotalUnderVoltProtectDelay, 0x2612, x => x >= 0 && x <= 5000, 1);
        }

        private void btnSet_TotalUnderVoltProtectReDelay_Click(object sender, EventArgs e)
        {
            // Last register of the under-voltage protect block, 0x2610 + 3 = 0x2613.
            WriteModbusAlarmProt(txtb_TotalUnderVoltProtectReDelay, 0x2613, x => x >= 0 && x <= 5000, 1);
        }

        //充电高温 1/2阶
        private void btnSet_ChgHighTempAlarm_Click(object sender, EventArgs e)
        {
            // Charge high-temperature entries accept -100 to 100 inclusive, which allows negative
            // input, unlike the 0 to 5000 used for voltages. The bounds are kept in this lambda
            // and not in the helper, so each handler owns its own range.
            WriteModbusAlarmProt(txtb_ChgHighTempAlarm, 0x2A18, x => x >= -100 && x <= 100, 10);
        }

        private void btnSet_ChgHighTempAlarmRe_Click(object sender, EventArgs e)
        {
            WriteModbusAlarmProt(txtb_ChgHighTempAlarmRe, 0x2A19, x => x >= -100 && x <= 100, 10);
        }

        private void btnSet_ChgHighTempProtect_Click(object sender, EventArgs e)
        {
            // Protect threshold 0x2618 pairs with alarm 0x2A18 through the shared low byte 0x18.
            WriteModbusAlarmProt(txtb_ChgHighTempProtect, 0x2618, x => x >= -100 && x <= 100, 10);
        }

        private void btnSet_ChgHighTempProtectRe_Click(object sender, EventArgs e)
        {
            WriteModbusAlarmProt(txtb_ChgHighTempProtectRe, 0x2619, x => x >= -100 && x <= 100, 10);
        }

        private void btnSet_ChgHighTempAlarmDelay_Click(object sender, EventArgs e)
        {
            // In the charge and discharge temperature groups the delays keep the same -100 to 100
            // lambda as the thresholds. They differ only by passing 1 as the last argument.
            WriteModbusAlarmProt(txtb_ChgHighTempAlarmDelay, 0x2A1A, x => x >= -100 && x <= 100, 1);
        }

        private void btnSet_ChgHighTempAlarmReDelay_Click(object sender, EventArgs e)
        {
            WriteModbusAlarmProt(txtb_ChgHighTempAlarmReDelay, 0x2A1B, x => x >= -100 && x <= 100, 1);
        }

        private void btnSet_ChgHighTempProtectDelay_Click(object sender, EventArgs e)
        {
            // Protect delay at 0x2618 + 2 = 0x261A.
            WriteModbusAlarmProt(txtb_ChgHighTempProtectDelay, 0x261A, x => x >= -100 && x <= 100, 1);
        }

        private void btnSet_ChgHighTempProtectReDelay_Click(object sender, EventArgs e)
        {
            WriteModbusAlarmProt(txtb_ChgHighTempProtectReDelay, 0x261B, x => x >= -100 && x <= 100, 1);
        }

        //放电高温 1/2阶
        private void btnSet_DsgHighTempAlarm_Click(object sender, EventArgs e)
        {
            // Discharge high-temperature entries start at low byte 0x38 in both pages (0x2A38 and
            // 0x2638). They repeat the charge-side range and last-argument pattern.
            WriteModbusAlarmProt(txtb_DsgHighTempAlarm, 0x2A38, x => x >= -100 && x <= 100, 10);
        }

        private void btnSet_DsgHighTempAlarmRe_Click(object sender, EventArgs e)
        {
            WriteModbusAlarmProt(txtb_DsgHighTempAlarmRe, 0x2A39, x => x >= -100 && x <= 100, 10);
        }

        private void btnSet_DsgHighTempProtect_Click(object sender, EventArgs e)
        {
            WriteModbusAlarmProt(txtb_DsgHighTempProtect, 0x2638, x => x >= -100 && x <= 100, 10);
        }

        private void btnSet_DsgHighTempProtectRe_Click(object sender, EventArgs e)
        {
            WriteModbusAlarmProt(txtb_DsgHighTempProtectRe, 0x2639, x => x >= -100 && x <= 100, 10);
        }

        private void btnSet_DsgHighTempAlarmDelay_Click(object sender, EventArgs e)
        {
            // Alarm delay 0x2A38 + 2 = 0x2A3A, which accepts -100 to 100 and passes 1.
            WriteModbusAlarmProt(txtb_DsgHighTempAlarmDelay, 0x2A3A, x => x >= -100 && x <= 100, 1);
        }

        private void btnSet_DsgHighTempAlarmReDelay_Click(object sender, EventArgs e)
        {
            WriteModbusAlarmProt(txtb_DsgHighTempAlarmReDelay, 0x2A3B, x => x >= -100 && x <= 100, 1);
        }

        private void btnSet_DsgHighTempProtectDelay_Click(object sender, EventArgs e)
        {
            WriteModbusAlarmProt(txtb_DsgHighTempProtectDelay, 0x263A, x => x >= -100 && x <= 100, 1);
        }

        private void btnSet_DsgHighTempProtectReDelay_Click(object sender, EventArgs e)
        {
            // Protect recovery delay 0x2638 + 3 = 0x263B, the end of the discharge
            // high-temperature protect block.
            WriteModbusAlarmProt(txtb_DsgHighTempProtectReDelay, 0x263B, x => x >= -100 && x <= 100, 1);
        }

        //充电低温 1/2阶
        private void btnSet_ChgLowTempAlarm_Click(object sender, EventArgs e)
        {
            // Charge low-temperature entries start at low byte 0x1C, right after charge high
            // temperature's 0x18–0x1B in each page, so the two charge groups form one run
            // 0x18–0x1F.
            WriteModbusAlarmProt(txtb_ChgLowTempAlarm, 0x2A1C, x => x >= -100 && x <= 100, 10);
        }

        /// <summary>
        /// Unlike its neighbours, this handler's name starts with brnSet. Any code that refers to
        /// it must use that exact spelling. It forwards to the recovery threshold 0x2A1C + 1 =
        /// 0x2A1D.
        /// </summary>
        private void brnSet_ChgLowTempAlarmRe_Click(object sender, EventArgs e)
        {
            WriteModbusAlarmProt(txtb_ChgLowTempAlarmRe, 0x2A1D, x => x >= -100 && x <= 100, 10);
        }

        private void btnSet_ChgLowTempProtect_Click(object sender, EventArgs e)
        {
            WriteModbusAlarmProt(txtb_ChgLowTempProtect, 0x261C, x => x >= -100 && x <= 100, 10);
        }

        private void btnSet_ChgLowTempProtectRe_Click(object sender, EventArgs e)
        {
            WriteModbusAlarmProt(txtb_ChgLowTempProtectRe, 0x261D, x => x >= -100 && x <= 100, 10);
        }

        private void btnSet_ChgLowTempAlarmDelay_Click(object sender, EventArgs e)
        {
            // Alarm delay 0x2A1C + 2 = 0x2A1E.
            WriteModbusAlarmProt(txtb_ChgLowTempAlarmDelay, 0x2A1E, x => x >= -100 && x <= 100, 1);
        }

        private void btnSet_ChgLowTempAlarmReDelay_Click(object sender, EventArgs e)
        {
            WriteModbusAlarmProt(txtb_ChgLowTempAlarmReDelay, 0x2A1F, x => x >= -100 && x <= 100, 1);
        }

        private void btnSet_ChgLowTempProtectDelay_Click(object sender, EventArgs e)
        {
            WriteModbusAlarmProt(txtb_ChgLowTempProtectDelay, 0x261E, x => x >= -100 && x <= 100, 1);
        }

        private void btnSet_ChgLowTempProtectReDelay_Click(object sender, EventArgs e)
        {
            // Protect recovery delay 0x261C + 3 = 0x261F, which closes the charge temperature run
            // in the protect page.
            WriteModbusAlarmProt(txtb_ChgLowTempProtectReDelay, 0x261F, x => x >= -100 && x <= 100, 1);
        }

        //放电低温 1/2阶
        private void btnSet_DsgLowTempAlarm_Click(object sender, EventArgs e)
        {
            // Discharge low-temperature entries start at 0x3C, after discharge high temperature's
            // 0x38–0x3B, so the discharge temperature groups fill 0x38–0x3F in each page.
            WriteModbusAlarmProt(txtb_DsgLowTempAlarm, 0x2A3C, x => x >= -100 && x <= 100, 10);
        }

        private void btnSet_DsgLowTempAlarmRe_Click(object sender, EventArgs e)
        {
            WriteModbusAlarmProt(txtb_DsgLowTempAlarmRe, 0x2A3D, x => x >= -100 && x <= 100, 10);
        }

        private void btnSet_DsgLowTempProtect_Click(object sender, EventArgs e)
        {
            WriteModbusAlarmProt(txtb_DsgLowTempProtect, 0x263C, x => x >= -100 && x <= 100, 10);
        }

        private void btnSet_DsgLowTempProtectRe_Click(object sender, EventArgs e)
        {
            WriteModbusAlarmProt(txtb_DsgLowTempProtectRe, 0x263D, x => x >= -100 && x <= 100, 10);
        }

        private void btnSet_DsgLowTempAlarmDelay_Click(object sender, EventArgs e)
        {
            // Alarm delay 0x2A3C + 2 = 0x2A3E, which keeps the -100 to 100 lambda.
            WriteModbusAlarmProt(txtb_DsgLowTempAlarmDelay, 0x2A3E, x => x >= -100 && x <= 100, 1);
        }

        private void btnSet_DsgLowTempAlarmReDelay_Click(object sender, EventArgs e)
        {
            WriteModbusAlarmProt(txtb_DsgLowTempAlarmReDelay, 0x2A3F, x => x >= -100 && x <= 100, 1);
        }

        private void btnSet_DsgLowTempProtectDelay_Click(object sender, EventArgs e)
        {
            WriteModbusAlarmProt(txtb_DsgLowTempProtectDelay, 0x263E, x => x >= -100 && x <= 100, 1);
        }

        private void btnSet_DsgLowTempProtectReDelay_Click(object sender, EventArgs e)
        {
            // Protect recovery delay 0x263C + 3 = 0x263F.
            WriteModbusAlarmProt(txtb_DsgLowTempProtectReDelay, 0x263F, x => x >= -100 && x <= 100, 1);
        }

        //电芯压差1/2阶
        private void btnSet_CellDiffVoltAlarm_Click(object sender, EventArgs e)
        {
            // Cell voltage-difference entries pass 1 as the last argument for every value,
            // thresholds included, so none of them uses the factor 10 seen in the other voltage
            // groups. All eight share the range 0 to 3600 inclusive, and the block starts at low
            // byte 0x40.
            WriteModbusAlarmProt(txtb_CellDiffVoltAlarm, 0x2A40, x => x >= 0 && x <= 3600, 1);
        }

        private void btnSet_CellDiffVoltAlarmRe_Click(object sender, EventArgs e)
        {
            WriteModbusAlarmProt(txtb_CellDiffVoltAlarmRe, 0x2A41, x => x >= 0 && x <= 3600, 1);
        }

        private void btnSet_CellDiffVoltProtect_Click(object sender, EventArgs e)
        {
            // Protect threshold 0x2640 pairs with alarm 0x2A40.
            WriteModbusAlarmProt(txtb_CellDiffVoltProtect, 0x2640, x => x >= 0 && x <= 3600, 1);
        }

        private void btnSet_CellDiffVoltProtectRe_Click(object sender, EventArgs e)
        {
            WriteModbusAlarmProt(txtb_CellDiffVoltProtectRe, 0x2641, x => x >= 0 && x <= 3600, 1);
        }

        private void btnSet_CellDiffVoltAlarmDelay_Click(object sender, EventArgs e)
        {
            // Alarm delay 0x2A40 + 2 = 0x2A42, which uses the same lambda and last argument as the
            // thresholds, so only its address sets it apart.
            WriteModbusAlarmProt(txtb_CellDiffVoltAlarmDelay, 0x2A42, x => x >= 0 && x <= 3600, 1);
        }

        private void btnSet_CellDiffVoltAlarmReDelay_Click(object sender, EventArgs e)
        {
            WriteModbusAlarmProt(txtb_CellDiffVoltAlarmReDelay, 0x2A43, x => x >= 0 && x <= 3600, 1);
        }

        private void btnSet_CellDiffVoltProtectDelay_Click(object sender, EventArgs e)
        {
            WriteModbusAlarmProt(txtb_CellDiffVoltProtectDelay, 0x2642, x => x >= 0 && x <= 3600, 1);
        }

        private void btnSet_CellDiffVoltProtectReDelay_Click(object sender, EventArgs e)
        {
            // Protect recovery delay 0x2640 + 3 = 0x2643.
            WriteModbusAlarmProt(txtb_CellDiffVoltProtectReDelay, 0x2643, x => x >= 0 && x <= 3600, 1);
        }

        //电芯温差 1/2阶
        private void btnSet_CLTempHighAlarm_Click(object sender, EventArgs e)
        {
            // The thresholds in this group accept -1200 to 1200 inclusive with 10 as the last
            // argument. The delays below switch to 0 to 1200 with 1. The group's low byte is 0x4C.
            WriteModbusAlarmProt(txtb_CLTempHighAlarm, 0x2A4C, x => x >= -1200 && x <= 1200, 10);
        }

        private void btnSet_CLTempHighAlarmRe_Click(object sender, EventArgs e)
        {
            WriteModbusAlarmProt(txtb_CLTempHighAlarmRe, 0x2A4D, x => x >= -1200 && x <= 1200, 10);
        }

        private void btnSet_CLTempHighProtect_Click(object sender, EventArgs e)
        {
            WriteModbusAlarmProt(txtb_CLTempHighProtect, 0x264C, x => x >= -1200 && x <= 1200, 10);
        }

        private void btnSet_CLTempHighProtectRe_Click(object sender, EventArgs e)
        {
            WriteModbusAlarmProt(txtb_CLTempHighProtectRe, 0x264D, x => x >= -1200 && x <= 1200, 10);
        }

        private void btnSet_CLTempHighAlarmDelay_Click(object sender, EventArgs e)
        {
            // From here the delays reject negative entries that the thresholds above accept,
            // because the lower bound changes from -1200 to 0.
            WriteModbusAlarmProt(txtb_CLTempHighAlarmDelay, 0x2A4E, x => x >= 0 && x <= 1200, 1);
        }

        private void btnSet_CLTempHighAlarmReDelay_Click(object sender, EventArgs e)
        {
            WriteModbusAlarmProt(txtb_CLTempHighAlarmReDelay, 0x2A4F, x => x >= 0 && x <= 1200, 1);
        }

        private void btnSet_CLTempHighProtectDelay_Click(object sender, EventArgs e)
        {
            // Protect delay at 0x264C + 2 = 0x264E.
            WriteModbusAlarmProt(txtb_CLTempHighProtectDelay, 0x264E, x => x >= 0 && x <= 1200, 1);
        }

        private void btnSet_CLTempHighProtectReDelay_Click(object sender, EventArgs e)
        {
            WriteModbusAlarmProt(txtb_CLTempHighProtectReDelay, 0x264F, x => x >= 0 && x <= 1200, 1);
        }

        //环境温度 1/2阶
        private void btnSet_EnvirTempHighAlarm_Click(object sender, EventArgs e)
        {
            // The environment high-temperature group starts at low byte 0x2C and uses the same
            // split as the group above: -1200 to 1200 with 10 for thresholds, and 0 to 1200 with 1
            // for delays.
            WriteModbusAlarmProt(txtb_EnvirTempHighAlarm, 0x2A2C, x => x >= -1200 && x <= 1200, 10);
        }

        private void btnSet_EnvirTempHighAlarmRe_Click(object sender, EventArgs e)
        {
            WriteModbusAlarmProt(txtb_EnvirTempHighAlarmRe, 0x2A2D, x => x >= -1200 && x <= 1200, 10);
        }

        private void btnSet_EnvirTempHighProtect_Click(object sender, EventArgs e)
        {
            WriteModbusAlarmProt(txtb_EnvirTempHighProtect, 0x262C, x => x >= -1200 && x <= 1200, 10);
        }

        private void btnSet_EnvirTempHighProtectRe_Click(object sender, EventArgs e)
        {
            WriteModbusAlarmProt(txtb_EnvirTempHighProtectRe, 0x262D, x => x >= -1200 && x <= 1200, 10);
        }

        private void btnSet_EnvirTempHighAlarmDelay_Click(object sender, EventArgs e)
        {
            // Alarm delay 0x2A2C + 2 = 0x2A2E, which has a lower bound of 0.
            WriteModbusAlarmProt(txtb_EnvirTempHighAlarmDelay, 0x2A2E, x => x >= 0 && x <= 1200, 1);
        }

        private void btnSet_EnvirTempHighAlarmReDelay_Click(object sender, EventArgs e)
        {
            WriteModbusAlarmProt(txtb_EnvirTempHighAlarmReDelay, 0x2A2F, x => x >= 0 && x <= 1200, 1);
        }

        private void btnSet_EnvirTempHighProtectDelay_Click(object sender, EventArgs e)
        {
            WriteModbusAlarmProt(txtb_EnvirTempHighProtectDelay, 0x262E, x => x >= 0 && x <= 1200, 1);
        }

        private void btnSet_EnvirTempHighProtectReDelay_Click(object sender, EventArgs e)
        {
            // Protect recovery delay 0x262C + 3 = 0x262F.
            WriteModbusAlarmProt(txtb_EnvirTempHighProtectReDelay, 0x262F, x => x >= 0 && x <= 1200, 1);
        }

        private void btnSet_EnvirTempLowAlarm_Click(object sender, EventArgs e)
        {
            // The low-side environment group starts at 0x30, four above the high side's 0x2C, so
            // the two sides fill one run 0x2C–0x33 in each page.
            WriteModbusAlarmProt(txtb_EnvirTempLowAlarm, 0x2A30, x => x >= -1200 && x <= 1200, 10);
        }

        private void btnSet_EnvirTempLowAlarmRe_Click(object sender, EventArgs e)
        {
            WriteModbusAlarmProt(txtb_EnvirTempLowAlarmRe, 0x2A31, x => x >= -1200 && x <= 1200, 10);
        }

        private void btnSet_EnvirTempLowProtect_Click(object sender, EventArgs e)
        {
            // Protect threshold 0x2630, which accepts -1200 to 1200 and passes 10.
            WriteModbusAlarmProt(txtb_EnvirTempLowProtect, 0x2630, x => x >= -1200 && x <= 1200, 10);
        }

        private void btnSet_EnvirTempLowProtectRe_Click(object sender, EventArgs e)
        {
            WriteModbusAlarmProt(txtb_EnvirTempLowProtectRe, 0x2631, x => x >= -1200 && x <= 1200, 10);
        }

        private void btnSet_EnvirTempLowAlarmDelay_Click(object sender, EventArgs e)
        {
            // Alarm delay 0x2A30 + 2 = 0x2A32.
            WriteModbusAlarmProt(txtb_EnvirTempLowAlarmDelay, 0x2A32, x => x >= 0 && x <= 1200, 1);
        }

        private void btnSet_EnvirTempLowAlarmReDelay_Click(object sender, EventArgs e)
        {
            WriteModbusAlarmProt(txtb_EnvirTempLowAlarmReDelay, 0x2A33, x => x >= 0 && x <= 1200, 1);
        }

        private void btnSet_EnvirTempLowProtectDelay_Click(object sender, EventArgs e)
        {
            WriteModbusAlarmProt(txtb_EnvirTempLowProtectDelay, 0x2632, x => x >= 0 && x <= 1200, 1);
        }

        private void btnSet_EnvirTempLowProtectReDelay_Click(object sender, EventArgs e)
        {
            // Protect recovery delay 0x2630 + 3 = 0x2633, which ends the environment run.
            WriteModbusAlarmProt(txtb_EnvirTempLowProtectReDelay, 0x2633, x => x >= 0 && x <= 1200, 1);
        }

        //功率管温度 1/2阶
        private void btnSet_PowerTempHighAlarm_Click(object sender, EventArgs e)
        {
            // The power-temperature group starts at 0x28, just below the environment run, so 0x28
            // through 0x33 are contiguous in each page. It uses the same range split of -1200/1200
            // for thresholds and 0/1200 for delays.
            WriteModbusAlarmProt(txtb_PowerTempHighAlarm, 0x2A28, x => x >= -1200 && x <= 1200, 10);
        }

        private void btnSet_PowerTempHighAlarmRe_Click(object sender, EventArgs e)
        {
            WriteModbusAlarmProt(txtb_PowerTempHighAlarmRe, 0x2A29, x => x >= -1200 && x <= 1200, 10);
        }

        private void btnSet_PowerTempHighProtect_Click(object sender, EventArgs e)
        {
            WriteModbusAlarmProt(txtb_PowerTempHighProtect, 0x2628, x => x >= -1200 && x <= 1200, 10);
        }

        private void btnSet_PowerTempHighProtectRe_Click(object sender, EventArgs e)
        {
            WriteModbusAlarmProt(txtb_PowerTempHighProtectRe, 0x2629, x => x >= -1200 && x <= 1200, 10);
        }

        private void btnSet_PowerTempHighAlarmDelay_Click(object sender, EventArgs e)
        {
            // Alarm delay 0x2A28 + 2 = 0x2A2A.
            WriteModbusAlarmProt(txtb_PowerTempHighAlarmDelay, 0x2A2A, x => x >= 0 && x <= 1200, 1);
        }

        private void btnSet_PowerTempHighAlarmReDelay_Click(object sender, EventArgs e)
        {
            WriteModbusAlarmProt(txtb_PowerTempHighAlarmReDelay, 0x2A2B, x => x >= 0 && x <= 1200, 1);
        }

        private void btnSet_PowerTempHighProtectDelay_Click(object sender, EventArgs e)
        {
            WriteModbusAlarmProt(txtb_PowerTempHighProtectDelay, 0x262A, x => x >= 0 && x <= 1200, 1);
        }

        private void btnSet_PowerTempHighProtectReDelay_Click(object sender, EventArgs e)
        {
            // Protect recovery delay 0x2628 + 3 = 0x262B.
            WriteModbusAlarmProt(txtb_PowerTempHighProtectReDelay, 0x262B, x => x >= 0 && x <= 1200, 1);
        }

        //充电过流1/2阶
        private void btnSet_ChgOCAlarm_Click(object sender, EventArgs e)
        {
            // Charge over-current alarm 0x2A08 pairs with protect level 1 at 0x2608. This group
            // accepts 0 to 5000 and passes 10 for currents and 1 for delays.
            WriteModbusAlarmProt(txtb_ChgOCAlarm, 0x2A08, x => x >= 0 && x <= 5000, 10);
        }

        private void btnSet_ChgOCAlarmRe_Click(object sender, EventArgs e)
        {
            WriteModbusAlarmProt(txtb_ChgOCAlarmRe, 0x2A09, x => x >= 0 && x <= 5000, 10);
        }

        private void btnSet_ChgOCProtect1_Click(object sender, EventArgs e)
        {
            // Protect level 1 threshold at 0x2608.
            WriteModbusAlarmProt(txtb_ChgOCProtect1, 0x2608, x => x >= 0 && x <= 5000, 10);
        }

        private void btnSet_ChgOCProtect1Re_Click(object sender, EventArgs e)
        {
            WriteModbusAlarmProt(txtb_ChgOCProtect1Re, 0x2609, x => x >= 0 && x <= 5000, 10);
        }

        private void btnSet_ChgOCProtect2_Click(object sender, EventArgs e)
        {
            // Protect level 2 uses its own block 0x2624–0x2627, separate from level 1's
            // 0x2608–0x260B. It keeps the same +0..+3 layout, range and last argument.
            WriteModbusAlarmProt(txtb_ChgOCProtect2, 0x2624, x => x >= 0 && x <= 5000, 10);
        }

        private void btnSet_ChgOCProtect2Re_Click(object sender, EventArgs e)
        {
            WriteModbusAlarmProt(txtb_ChgOCProtect2Re, 0x2625, x => x >= 0 && x <= 5000, 10);
        }

        private void btnSet_ChgOCAlarmDelay_Click(object sender, EventArgs e)
        {
            WriteModbusAlarmProt(txtb_ChgOCAlarmDelay, 0x2A0A, x => x >= 0 && x <= 5000, 1);
        }

        private void btnSet_ChgOCAlarmReDelay_Click(object sender, EventArgs e)
        {
            WriteModbusAlarmProt(txtb_ChgOCAlarmReDelay, 0x2A0B, x => x >= 0 && x <= 5000, 1);
        }

        private void btnSet_ChgOCProtect1Delay_Click(object sender, EventArgs e)
        {
            // Level 1 protect delay 0x2608 + 2 = 0x260A.
            WriteModbusAlarmProt(txtb_ChgOCProtect1Delay, 0x260A, x => x >= 0 && x <= 5000, 1);
        }

        private void btnSet_ChgOCProtect1ReDelay_Click(object sender, EventArgs e)
        {
            WriteModbusAlarmProt(txtb_ChgOCProtect1ReDelay, 0x260B, x => x >= 0 && x <= 5000, 1);
        }

        private void btnSet_ChgOCProtect2Delay_Click(object sender, EventArgs e)
        {
            // Level 2 protect delay 0x2624 + 2 = 0x2626, which follows the same layout as level 1.
            WriteModbusAlarmProt(txtb_ChgOCProtect2Delay, 0x2626, x => x >= 0 && x <= 5000, 1);
        }

        private void btnSet_ChgOCProtect2ReDelay_Click(object sender, EventArgs e)
        {
            // Level 2 protect recovery delay 0x2624 + 3 = 0x2627.
            WriteModbusAlarmProt(txtb_ChgOCProtect2ReDelay, 0x2627, x => x >= 0 && x <= 5000, 1);
        }

        //放电过流1/2阶
        private void btnSet_DsgOCAlarm_Click(object sender, EventArgs e)
        {
            // Discharge over-current alarm 0x2A14 pairs with protect level 1 at 0x2614. It uses
            // the same range and last-argument pattern as the charge over-current group.
            WriteModbusAlarmProt(txtb_DsgOCAlarm, 0x2A14, x => x >= 0 && x <= 5000, 10);
        }

        private void btnSet_DsgOCAlarmRe_Click(object sender, EventArgs e)
        {
            WriteModbusAlarmProt(txtb_DsgOCAlarmRe, 0x2A15, x => x >= 0 && x <= 5000, 10);
        }

        private void btnSet_DsgOCProtect1_Click(object sender, EventArgs e)
        {
            WriteModbusAlarmProt(txtb_DsgOCProtect1, 0x2614, x => x >= 0 && x <= 5000, 10);
        }

        private void btnSet_DsgOCProtect1Re_Click(object sender, EventArgs e)
        {
            WriteModbusAlarmProt(txtb_DsgOCProtect1Re, 0x2615, x => x >= 0 && x <= 5000, 10);
        }

        private void btnSet_DsgOCProtect2_Click(object sender, EventArgs e)
        {
            // Discharge protect level 2 starts at 0x2634, sixteen above the charge level-2 block
            // at 0x2624. Its recovery threshold follows at 0x2635.
            WriteModbusAlarmProt(txtb_DsgOCProtect2, 0x2634, x => x >= 0 && x <= 5000, 10);
        }

        private void btnSet_DsgOCProtect2Re_Click(object sender, EventArgs e)
        {
            WriteModbusAlarmProt(txtb_DsgOCProtect2Re, 0x2635, x => x >= 0 && x <= 5000, 10);
        }

        private void btnSet_DsgOCAlarmDelay_Click(object sender, EventArgs e)
        {
            // Alarm delay 0x2A14 + 2 = 0x2A16.
            WriteModbusAlarmProt(txtb_DsgOCAlarmDelay, 0x2A16, x => x >= 0 && x <= 5000, 1);
        }

        private void btnSet_DsgOCAlarmReDelay_Click(object sender, EventArgs e)
        {
            WriteModbusAlarmProt(txtb_DsgOCAlarmReDelay, 0x2A17, x => x >= 0 && x <= 5000, 1);
        }

        private void btnSet_DsgOCProtect1Delay_Click(object sender, EventArgs e)
        {
            // Level 1 protect delay 0x2614 + 2 = 0x2616.
            WriteModbusAlarmProt(txtb_DsgOCProtect1Delay, 0x2616, x => x >= 0 && x <= 5000, 1);
        }

        private void btnSet_DsgOCProtect1ReDelay_Click(object sender, EventArgs e)
        {
            // Level 1 protect recovery delay 0x2614 + 3 = 0x2617, which accepts 0 to 5000 and
            // passes 1 like every delay in the over-current groups.
            WriteModbusAlarmProt(txtb_DsgOCProtect1ReDelay, 0x2617, x => x >= 0 && x <= 5000, 1);
        }

    }
}
