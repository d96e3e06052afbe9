/*
 * Drives the shared program window through Rig to check connecting, a one-shot read, login,
 * setting and reading back single parameters, and the BMU choice. Results are judged by the texts
 * the window shows and by the BMS simulator's log lines. All tests share one window and one port,
 * so each re-establishes the connection or login it needs and puts a changed BMU choice back.
 * FemMainAccess calls two non-public form members by reflection, to relock the Set buttons and to
 * send Ctrl+Delete.
 */
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ModbusRTULib;
using Xunit;

/// <summary>Connect, read, log in, read and set one parameter, BMU choice: against the BMS stand-in.</summary>
[Collection("program")]
public class DeviceTests
{
    readonly Rig rig;
    public DeviceTests(Rig rig) { this.rig = rig; }

    /// <summary>
    /// One Set button stands for all of them: the login tests read its Enabled flag on the UI
    /// thread.
    /// </summary>
    bool AnySetEnabled() => rig.Ui(() => rig.Form.Controls.Find("btnSet_EqualCloseDiffVolt", true).Single().Enabled);

    [Fact]
    public void J2_ConnectAndDisconnect_AndNoPortChosen()
    {
        // Closes the port if an earlier test left it open, so that the empty-port check reaches
        // the open branch.
        if (rig.Text("btn_OpenSerialPort") == "关闭串口") rig.Click("btn_OpenSerialPort");
        rig.Type("cmb_SerialPort", "");
        Assert.Contains("请选择串口！", rig.Click("btn_OpenSerialPort"));

        rig.Connect();
        Assert.Equal("关闭串口", rig.Text("btn_OpenSerialPort"));
        // While the port is open, both the port and baud choosers are locked, and the OR is false
        // only if both are disabled.
        Assert.False(rig.Ui(() => rig.Get<ComboBox>("cmb_SerialPort").Enabled || rig.Get<ComboBox>("cmb_BaudRate").Enabled));

        rig.Click("btn_OpenSerialPort");
        Assert.Equal("打开串口", rig.Text("btn_OpenSerialPort"));
        Assert.True(rig.Ui(() => rig.Get<ComboBox>("cmb_SerialPort").Enabled));
        rig.Connect();
    }

    [Fact]
    public void J3_OneShotReadFillsTheRealtimeData()
    {
        rig.Connect();
        rig.Click("btnRead");
        Assert.Equal("53.2", rig.Text("txtb_Volt"));
        Assert.Equal("-12.5", rig.Text("txtb_Current"));
        Assert.Equal("3325", rig.Text("txtb_Cell2Volt"));
        Assert.Equal("-5.2", rig.Text("txtb_Cell1Temp"));
        Assert.Equal("-3.5", rig.Text("txtb_Cell2Temp"));
        Assert.Equal("-2.0", rig.Text("txtb_MAXCellTemp"));
        Assert.Equal("-5.2", rig.Text("txtb_MINCellTemp"));
        Assert.Equal("-6.2", rig.Text("txtb_EnvTemp"));
        Assert.Equal("1.2.3.4", rig.Text("txtb_SoftwareVer"));
        Assert.Equal("2026年12月13日-周07", rig.Text("lab_YearMonthDayWeek"));
        Assert.Equal(87, rig.Ui(() => rig.Get<ProgressBar>("ProgressBar_SOC").Value));
    }

    [Fact]
    public void J5_WrongPasswordKeepsSetLocked_DailyPasswordUnlocks()
    {
        // Earlier tests in the shared window may have logged in, so relocking returns the Set
        // buttons to their load-time state.
        rig.Ui(() => FemMainAccess.Lock(rig.Form));
        rig.Type("txtb_PassWord", "000000x");
        Assert.Contains("密码错误！", rig.Click("btn_Login"));
        Assert.False(AnySetEnabled());
        rig.Type("txtb_PassWord", "000000x");
        // The Ctrl+Delete route checks the same password box and rejects the same wrong text.
        Assert.Contains("密码错误！", rig.Do(() => FemMainAccess.CtrlDelete(rig.Form)));
        Assert.False(AnySetEnabled());
        rig.Login();
        Assert.True(AnySetEnabled());
    }

    [Fact]
    public void J6_J7_SetAndReadBackScaledSignedAndDelayValues_OutOfRangeWritesNothing()
    {
        rig.Connect();
        rig.Login();
        // At one decimal, -10.0 is -100, which as an unsigned 16-bit register is 65536 - 100 =
        // 65436.
        rig.Type("txtb_ChgLowTempAlarm", "-10.0");
        rig.Click("btnSet_ChgLowTempAlarm");
        Assert.True(rig.WaitSim("write slave 1 0x2A1C: 65436"));
        rig.Type("txtb_PowerTempHighAlarmReDelay", "30");
        rig.Click("btnSet_PowerTempHighAlarmReDelay");
        Assert.True(rig.WaitSim("write slave 1 0x2A2B: 30"));

        Thread.Sleep(100);
        // Emptying the boxes first means the read-back texts can only come from the device.
        rig.Type("txtb_ChgLowTempAlarm", "");
        rig.Type("txtb_PowerTempHighAlarmReDelay", "");
        rig.Click("btnRead_ChgLowTempAlarm");
        rig.Click("btnRead_PowerTempHighAlarmReDelay");
        Assert.Equal("-10.0", rig.Text("txtb_ChgLowTempAlarm"));
        Assert.Equal("30", rig.Text("txtb_PowerTempHighAlarmReDelay"));
        rig.Click("btnRead_ChgDownCurrentVolt");
        Assert.Equal("65000", rig.Text("txtb_ChgDownCurrentVolt"));

        int before = rig.SimLog.Count;
        rig.Type("txtb_PowerTempHighAlarmReDelay", "5000");
        // 5000 is rejected before anything is sent, so the simulator log must not grow.
        Assert.Contains("输入值超出允许范围！", rig.Click("btnSet_PowerTempHighAlarmReDelay"));
        Thread.Sleep(300);
        Assert.Equal(before, rig.SimLog.Count);
    }

    [Fact]
    public void J16_BmuChoicePicksTheSlave()
    {
        rig.Connect();
        rig.Login();
        // Index 2 addresses slave 3, because the chooser's index plus one is the slave number.
        rig.Ui(() => rig.Get<ComboBox>("cmb_BMUSelect").SelectedIndex = 2);
        rig.Type("txtb_EqualCloseDiffVolt", "45");
        rig.Click("btnSet_EqualCloseDiffVolt");
        bool written = rig.WaitSim("write slave 3 0x20DC: 45");
        // The choice is put back before asserting, so a failure does not leave slave 3 selected
        // for later tests.
        rig.Ui(() => rig.Get<ComboBox>("cmb_BMUSelect").SelectedIndex = 0);
        Assert.True(written);
    }

    [Fact]
    public void J17_CalculateCrcOfAKnownFrame()
    {
        // Modbus RTU appends the CRC low byte first, so this six-byte request ends with 0x84 0x0A.
        Assert.Equal(new byte[] { 0x84, 0x0A }, new ModbusRTU().CalculateCRC(new byte[] { 0x01, 0x03, 0x00, 0x00, 0x00, 0x01 }, 6));
    }
}

/// <summary>Locks the Set buttons again as the form does at load, so the login test starts locked;
/// presses Ctrl+Delete on the form.</summary>
static class FemMainAccess
{
    public static void Lock(Form form) =>
        form.GetType().GetMethod("DisableButtonsByNamePart", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { "Set" });

    public static void CtrlDelete(Form form)
    {
        // Feeds Ctrl down, Delete, then Ctrl up to the protected key handlers, each with the
        // Control modifier set.
        foreach (var (method, key) in new[] { ("OnKeyDown", Keys.ControlKey), ("OnKeyDown", Keys.Delete), ("OnKeyUp", Keys.ControlKey) })
            form.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { new KeyEventArgs(key | Keys.Control) });
    }
}
