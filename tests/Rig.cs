using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ModbusTXandTx;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Joins a virtual serial cable (socat) with one end at a free /dev/ttyUSBn and the BMS stand-in on the
/// other, loaded with stubs/BmsSimulator/sample-registers.txt; then starts the program as Program.Main
/// does, on its own UI thread, and lets tests click its buttons. During a click a timer on that thread
/// closes every message box and keeps its text in Messages. Run under stubs/test.sh, which preloads the
/// pty shim.
/// </summary>
public sealed class Rig : IDisposable
{
    public FemMain Form;
    public readonly List<string> Messages = new List<string>();
    public readonly List<string> SimLog = new List<string>();
    public readonly string Port;
    readonly Thread ui;
    readonly Process cable, simulator;

    public Rig()
    {
        // Under the test host Application.StartupPath is the host's folder, not the program's: put the
        // program's shipped help file there too, as the build puts it beside ModbusTXandTx.exe.
        string help = Path.Combine(Application.StartupPath, "instruction", "help.rtf");
        Directory.CreateDirectory(Path.GetDirectoryName(help));
        File.Copy(Path.Combine(Path.GetDirectoryName(new Uri(typeof(FemMain).Assembly.CodeBase).LocalPath), "instruction", "help.rtf"), help, true);
        int n = 0;
        while (File.Exists("/dev/ttyUSB" + n)) n++;
        Port = "/dev/ttyUSB" + n;
        string device = Path.Combine(Path.GetTempPath(), "bms-test-" + Process.GetCurrentProcess().Id);
        cable = Process.Start(new ProcessStartInfo("socat", $"pty,raw,echo=0,link={Port} pty,raw,echo=0,link={device}") { UseShellExecute = false });
        for (int i = 0; i < 100 && !(File.Exists(Port) && File.Exists(device)); i++) Thread.Sleep(50);
        string here = AppDomain.CurrentDomain.BaseDirectory;
        simulator = Process.Start(new ProcessStartInfo("mono", $"{here}/BmsSimulator.exe {device} {here}/sample-registers.txt")
        { UseShellExecute = false, RedirectStandardOutput = true });
        simulator.OutputDataReceived += (s, e) => { if (e.Data != null) lock (SimLog) SimLog.Add(e.Data); };
        simulator.BeginOutputReadLine();
        Assert.True(WaitSim("listening"));

        ui = new Thread(() => typeof(FemMain).Assembly.EntryPoint.Invoke(null, null)) { IsBackground = true };
        ui.SetApartmentState(ApartmentState.STA);
        ui.Start();
        // Until the window's handle stands, Invoke would run a call on the calling thread.
        for (int i = 0; i < 600 && (Form == null || !Form.IsHandleCreated || !Form.Visible || !Form.InvokeRequired); i++)
        {
            Thread.Sleep(100);
            Form = Application.OpenForms.OfType<FemMain>().FirstOrDefault();
        }
    }

    void CloseBoxes(object sender, EventArgs e)
    {
        foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !(f is FemMain) && f.Visible).ToList())
        {
            var text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            lock (Messages) Messages.Add((string)text?.GetValue(f) ?? f.Text);
            f.Close();
        }
    }

    public void Ui(Action action) => Form.Invoke(action);
    public T Ui<T>(Func<T> func) => (T)Form.Invoke(func);
    public T Get<T>(string name) where T : Control => (T)Form.Controls.Find(name, true).Single();
    public string Text(string name) => Ui(() => Get<Control>(name).Text);
    public void Type(string name, string text) => Ui(() => { Get<Control>(name).Text = text; });

    /// <summary>Clicks a button as a user would and returns the messages it showed.</summary>
    public List<string> Click(string name) => Do(() => Get<Button>(name).PerformClick());

    /// <summary>Runs a user's action on the UI thread and returns the messages it showed.</summary>
    public List<string> Do(Action action)
    {
        lock (Messages) Messages.Clear();
        Ui(() =>
        {
            // A timer of this click's own, on the UI thread: it closes the message boxes the click shows.
            using (var closer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                closer.Tick += CloseBoxes;
                closer.Start();
                action();
                Application.DoEvents();
            }
        });
        lock (Messages) return Messages.ToList();
    }


    /// <summary>Waits up to two seconds for a line of the stand-in's that contains the text.</summary>
    public bool WaitSim(string text)
    {
        for (int i = 0; i < 40; i++, Thread.Sleep(50))
            lock (SimLog) if (SimLog.Any(l => l.Contains(text))) return true;
        return false;
    }

    public void Connect()
    {
        if (Text("btn_OpenSerialPort") == "关闭串口") return;
        Type("cmb_SerialPort", Port);
        Click("btn_OpenSerialPort");
    }

    public void Login()
    {
        Type("txtb_PassWord", DynamicPasswordGenerator.GenerateDailyPassword());
        Click("btn_Login");
    }

    public void Dispose()
    {
        Ui(() => Form.Close());
        simulator.Kill();
        // SIGTERM, so that socat removes its /dev/ttyUSBn link on the way out.
        Process.Start("kill", cable.Id.ToString()).WaitForExit();
    }
}

[CollectionDefinition("program")]
public class ProgramCollection : ICollectionFixture<Rig> { }
