using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ModbusTXandTx;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the program as Program.Main does, on its own UI thread, and lets tests click its buttons.
/// A timer on that thread closes every message box and keeps its text in Messages.
/// </summary>
public sealed class Rig : IDisposable
{
    public FemMain Form;
    public readonly List<string> Messages = new List<string>();
    readonly Thread ui;

    public Rig()
    {
        // Under the test host Application.StartupPath is the host's folder, not the program's: put the
        // program's shipped help file there too, as the build puts it beside ModbusTXandTx.exe.
        string help = Path.Combine(Application.StartupPath, "instruction", "help.rtf");
        Directory.CreateDirectory(Path.GetDirectoryName(help));
        File.Copy(Path.Combine(Path.GetDirectoryName(new Uri(typeof(FemMain).Assembly.CodeBase).LocalPath), "instruction", "help.rtf"), help, true);
        ui = new Thread(() => typeof(FemMain).Assembly.EntryPoint.Invoke(null, null)) { IsBackground = true };
        ui.SetApartmentState(ApartmentState.STA);
        ui.Start();
        for (int i = 0; i < 600 && (Form == null || !Form.IsHandleCreated || !Form.Visible); i++)
        {
            Thread.Sleep(100);
            Form = Application.OpenForms.OfType<FemMain>().FirstOrDefault();
        }
        Ui(() =>
        {
            var closer = new System.Windows.Forms.Timer { Interval = 50 };
            closer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !(f is FemMain)).ToList())
                {
                    var text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    lock (Messages) Messages.Add((string)text?.GetValue(f) ?? f.Text);
                    f.Close();
                }
            };
            closer.Start();
        });
    }

    public void Ui(Action action) => Form.Invoke(action);
    public T Ui<T>(Func<T> func) => (T)Form.Invoke(func);
    public T Get<T>(string name) where T : Control => (T)Form.Controls.Find(name, true).Single();
    public string Text(string name) => Ui(() => Get<Control>(name).Text);
    public void Type(string name, string text) => Ui(() => { Get<Control>(name).Text = text; });

    /// <summary>Clicks a button as a user would and returns the messages it showed.</summary>
    public List<string> Click(string name)
    {
        lock (Messages) Messages.Clear();
        Ui(() => Get<Button>(name).PerformClick());
        Ui(() => Application.DoEvents());
        lock (Messages) return Messages.ToList();
    }

    public void Dispose() => Ui(() => Form.Close());
}

[CollectionDefinition("program")]
public class ProgramCollection : ICollectionFixture<Rig> { }
