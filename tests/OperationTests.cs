/*
 * Exercises periodic reading, batch read and set, clock sync, forced MOS control, restart and
 * clearing against the BMS simulator through the shared Rig window. xUnit builds a new instance
 * for each test, so the constructor connects and logs in before each one. Results are judged from
 * the window's texts and from the simulator's lines. Write lines are counted to prove that
 * rejected input sends nothing.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ModbusRTULib;
using ModbusTXandTx;
using Xunit;

/// <summary>Periodic read, batch read and set, clock, force MOS, restart and clear: against the BMS stand-in.</summary>
[Collection("program")]
public class OperationTests
{
    readonly Rig rig;
    public OperationTests(Rig rig) { this.rig = rig; rig.Connect(); rig.Login(); }

    /// <summary>
    /// SimLog grows on the simulator's output thread, so it is counted under its lock, and only
    /// write lines are counted.
    /// </summary>
    int Writes() { lock (rig.SimLog) return rig.SimLog.Count(l => l.StartsWith("write")); }

    [Fact]
    public void J4_PeriodicReadFillsAlarmFaultStatusAndStops()
    {
        // Chooses the first interval and lets periodic reads run for three seconds before
        // stopping.
        rig.Ui(() => rig.Get<ComboBox>("cmb_ReadIntervalTime").SelectedIndex = 0);
        rig.Click("btn_Start");
        Assert.Equal("停止读取", rig.Text("btn_Start"));
        Thread.Sleep(3000);
        rig.Click("btn_Start");
        Assert.Equal("开始读取", rig.Text("btn_Start"));
        Assert.Contains("[告警]单体过压", rig.Text("txtb_AlarmBox"));
        Assert.Contains("[故障]充电MOS故障", rig.Text("txtb_FaultBox"));
        Assert.Equal("读取LED状态完成", rig.Text("label_Status"));
        // A finished cycle leaves the refresh bar full.
        Assert.Equal(100, rig.Ui(() => rig.Get<ProgressBar>("ProgressBar_Refrash").Value));
        Assert.Contains("年", rig.Text("label_RefrashTime"));
    }

    [Fact]
    public void J8_BatchReadFillsMasterOffsetAndAlarmBoxes()
    {
        // The boxes are emptied so that the expected texts can only come from the batch reads.
        foreach (var box in new[] { "txtb_EqualCloseDiffVolt", "txtb_Cell1VoltOffset", "txtb_Temp1Offset", "txtb_Line1Offset", "txtb_CellOverVoltAlarm" })
            rig.Type(box, "");
        Assert.Contains("读取参数成功！", rig.Click("btnRead_AllMasterConfig"));
        rig.Click("btnRead_AllAlarmAndProtectPara");
        Assert.Equal("30", rig.Text("txtb_EqualCloseDiffVolt"));
        Assert.Equal("5", rig.Text("txtb_Cell1VoltOffset"));
        Assert.Equal("-3", rig.Text("txtb_Temp1Offset"));
        Assert.Equal("2", rig.Text("txtb_Line1Offset"));
        Assert.Equal("3650", rig.Text("txtb_CellOverVoltAlarm"));

        // Negative thresholds on slave 2 show signed, as their single reads show them.
        var boxes = new Dictionary<ushort, string> { [0x2A08] = "txtb_ChgOCAlarm", [0x2A14] = "txtb_DsgOCAlarm", [0x2A18] = "txtb_ChgHighTempAlarm",
            [0x2608] = "txtb_ChgOCProtect1", [0x2614] = "txtb_DsgOCProtect1", [0x2618] = "txtb_ChgHighTempProtect", [0x2624] = "txtb_ChgOCProtect2", [0x2634] = "txtb_DsgOCProtect2" };
        // Reaches the form's private Modbus object by reflection to write raw registers on slave 2
        // without going through the boxes.
        var modbus = (ModbusRTU)typeof(FemMain).GetField("modbusRTU", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(rig.Form);
        // 65516 is 65536 - 20, that is -20, which one decimal place shows as -2.0.
        rig.Ui(() => { foreach (ushort address in boxes.Keys) modbus.WriteKeepRegisters(2, address, new ushort[] { 65516 }); });
        Assert.True(rig.WaitSim("write slave 2 0x2634: 65516"));
        rig.Ui(() => rig.Get<ComboBox>("cmb_BMUSelect").SelectedIndex = 1);
        rig.Click("btnRead_AllAlarmAndProtectPara");
        // Slave 1 is chosen again before asserting, so a failure does not change the selection for
        // later tests.
        rig.Ui(() => rig.Get<ComboBox>("cmb_BMUSelect").SelectedIndex = 0);
        Assert.All(boxes.Values, box => Assert.Equal("-2.0", rig.Text(box)));
    }

    [Fact]
    public void J9_BatchSetWritesTheBlocks_OneBadBoxSendsNothing()
    {
        rig.Click("btnRead_AllMasterConfig");
        rig.Click("btnRead_AllAlarmAndProtectPara");
        rig.Type("txtb_Cell2VoltOffset", "7");
        rig.Click("btnSet_AllMasterConfig");
        Assert.True(rig.WaitSim("write slave 1 0x2000:"));
        // The offset typed as 7 shows up as the fourth value of the 0x2400 block.
        Assert.True(rig.WaitSim("write slave 1 0x2400: 1000 5 0 7"));

        int before = Writes();
        // One non-numeric box must stop the whole batch, so no write line may follow.
        rig.Type("txtb_CellOverVoltAlarmRe", "abc");
        rig.Click("btnSet_AllAlarmAndProtectPara");
        Thread.Sleep(300);
        Assert.Equal(before, Writes());
        rig.Type("txtb_CellOverVoltAlarmRe", "3550");
        rig.Click("btnSet_AllAlarmAndProtectPara");
        // With valid input, the blocks at 0x2A00 and 0x264C both appear.
        Assert.True(rig.WaitSim("write slave 1 0x2A00: 3650 3550"));
        Assert.True(rig.WaitSim("write slave 1 0x264C:"));
    }

    [Fact]
    public void J10_ClockSyncWritesThePcTime()
    {
        rig.Click("btnSet_RTCSysTime");
        // The written block starts with the PC's year, month and day as plain decimal values.
        Assert.True(rig.WaitSim($"write slave 1 0x20E8: {System.DateTime.Now.Year} {System.DateTime.Now.Month} {System.DateTime.Now.Day}"));
    }

    [Fact]
    public void J11_ForceMosWritesTheCommand()
    {
        Assert.Contains("强制控制命令发送成功", rig.Click("btn_ForcedChgMOS"));
        // Forcing writes 1 to 0x205F, and releasing writes 0.
        Assert.True(rig.WaitSim("write slave 1 0x205F: 1"));
        rig.Click("btn_DisForceChgDsgMOS");
        Assert.True(rig.WaitSim("write slave 1 0x205F: 0"));
    }

    [Fact]
    public void J12_RestartReachesTheDevice()
    {
        Assert.Contains("已重启！", rig.Click("btn_BMSRestart"));
        Assert.True(rig.WaitSim("restart command received"));
    }

    [Fact]
    public void J13_ClearEmptiesTheRealtimeBoxes()
    {
        rig.Click("btnRead");
        Assert.NotEqual("", rig.Text("txtb_Cell16Volt"));
        rig.Click("btn_Clear");
        Assert.Equal("", rig.Text("txtb_Cell16Volt"));
        Assert.Equal("", rig.Text("txtb_Volt"));
    }
}
