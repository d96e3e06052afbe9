/*
 * Checks CSV logging during periodic reads and the firmware upgrade against the BMS simulator,
 * driving the shared window through Rig. Each test instance connects in its constructor. Logging
 * is judged by polling the per-pack folders under SaveLog, and the upgrade by the simulator's log
 * lines.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

/// <summary>CSV logging while reading periodically, and the firmware upgrade: against the BMS stand-in.</summary>
[Collection("program")]
public class LogAndUpgradeTests
{
    readonly Rig rig;
    public LogAndUpgradeTests(Rig rig) { this.rig = rig; rig.Connect(); }

    void Bmu(int index) => rig.Ui(() => rig.Get<ComboBox>("cmb_BMUSelect").SelectedIndex = index);

    /// <summary>Lines in the pack's newest log, once there are at least the wanted number (or after 10 s).</summary>
    int Rows(string saveLog, string pack, int wanted = 2)
    {
        int count;
        int i = 0;
        do
        {
            Thread.Sleep(200);
            var files = Directory.Exists(Path.Combine(saveLog, pack)) ? Directory.GetFiles(Path.Combine(saveLog, pack)) : new string[0];
            // Takes the last file in name order as the newest and counts its lines, header
            // included.
            count = files.Length == 0 ? 0 : File.ReadAllLines(files.OrderBy(f => f).Last()).Length;
        } while (count < wanted && ++i < 50);
        return count;
    }

    [Fact]
    public void J14_LogOneFilePerPackWhileSwitchingAndNameItAtStop()
    {
        string saveLog = Path.Combine(Application.StartupPath, "SaveLog");
        // Starts from an empty log folder, so each pack folder holds only this run's file.
        if (Directory.Exists(saveLog)) Directory.Delete(saveLog, true);
        Bmu(0);
        rig.Ui(() => rig.Get<ComboBox>("cmb_ReadIntervalTime").SelectedIndex = 0);
        rig.Click("btn_SaveLog");
        Assert.Equal("停止记录", rig.Text("btn_SaveLog"));
        rig.Click("btn_Start");
        Assert.Equal("停止读取", rig.Text("btn_Start"));
        Assert.True(Rows(saveLog, "PACK01") >= 2);
        Bmu(1);
        Assert.True(Rows(saveLog, "PACK02") >= 2);
        int before = Rows(saveLog, "PACK01", 0);
        Bmu(0);
        // Switching back must append to the same PACK01 file, so its line count must rise past the
        // earlier count.
        Assert.True(Rows(saveLog, "PACK01", before + 1) > before);
        rig.Click("btn_Start");
        string message = rig.Click("btn_SaveLog").Single();
        Bmu(0);

        string[] pack1 = Directory.GetFiles(Path.Combine(saveLog, "PACK01"), "*_PACK01_Log.csv");
        string[] pack2 = Directory.GetFiles(Path.Combine(saveLog, "PACK02"), "*_PACK02_Log.csv");
        Assert.Single(pack1);
        Assert.Single(pack2);
        // The stop message names the PACK01 file that was written.
        Assert.Contains(pack1[0], message);
        string[] lines = File.ReadAllLines(pack1[0]);
        Assert.Contains("协议状态", lines[0]);
        Assert.True(lines.Length >= 3, string.Join("\n", lines));
        int column = lines[0].Split(',').ToList().IndexOf("协议状态");
        // The first data row shows the expected protocol status and the 53.2 voltage that the
        // one-shot read also shows.
        Assert.Equal("开", lines[1].Split(',')[column]);
        Assert.Contains(",53.2,", lines[1]);
    }

    [Fact]
    public void J15_UpgradeSendsTheFileThenRestarts_CancelStopsIt_NoFileAsks()
    {
        rig.Type("txtb_BinPath", "");
        Assert.Contains("请选择升级固件！", rig.Click("btn_StartUpgrade"));

        string bin = Path.Combine(Path.GetTempPath(), "bms-test-firmware.bin");
        var bytes = new byte[1000];
        // A fixed seed gives the same 1000 bytes on each run.
        new Random(7).NextBytes(bytes);
        File.WriteAllBytes(bin, bytes);
        // Only the path, as if typed: the tests cannot answer 选择固件's file dialog, so the progress
        // maximum that it sets stays as it was.
        rig.Ui(() => rig.Get<TextBox>("txtb_BinPath").Text = bin);
        rig.Click("btn_StartUpgrade");
        Assert.Equal("PASS", rig.Text("lab_Result"));
        Assert.True(rig.WaitSim("upgrade PASS: received 1000 bytes, end frame says 1000 bytes, CRC matches"));
        Assert.True(rig.WaitSim("restart command received"));

        // 40 × 128 = 5120 zero bytes, a longer file than the first, for the run that gets
        // cancelled.
        File.WriteAllBytes(bin, new byte[128 * 40]);
        int reports = rig.SimLog.Count(l => l.StartsWith("upgrade"));
        // Click waits for the handler to return, so the upgrade click runs on another task and
        // this thread stays free to press cancel.
        var upgrade = Task.Run(() => rig.Click("btn_StartUpgrade"));
        Thread.Sleep(1000);
        rig.Ui(() => rig.Get<Button>("btn_CancelUpgrade").PerformClick());
        Assert.True(upgrade.Wait(15000));
        Assert.Equal("FAIL", rig.Text("lab_Result"));
        Thread.Sleep(500);
        // No new upgrade report may appear, because the cancelled transfer never reaches the
        // simulator's final check.
        Assert.Equal(reports, rig.SimLog.Count(l => l.StartsWith("upgrade")));
    }
}
