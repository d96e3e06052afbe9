/*
 * Checks the window's initial state by building a second, unshown FemMain on the UI thread. Every
 * Set button must start disabled, every _Click handler must be wired to its button's Click event,
 * and the help text must be loaded.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ModbusTXandTx;
using Xunit;

[Collection("program")]
public class StartTests
{
    readonly Rig rig;
    public StartTests(Rig rig) { this.rig = rig; }

    /// <summary>
    /// Gathers a control's descendants recursively, placing children before their parent.
    /// </summary>
    static Control[] All(Control c) => c.Controls.Cast<Control>().SelectMany(x => All(x).Concat(new[] { x })).ToArray();

    [Fact]
    public void J1_WindowOpensLockedWithEveryHandlerOnItsButtonAndHelpLoaded()
    {
        Assert.True(rig.Ui(() => rig.Form.Visible));
        rig.Ui(() =>
        {
            // A fresh instance shows the load-time state whatever earlier tests did to the shared
            // window, and the using block disposes of it.
            using (var form = new FemMain())
            {
                var buttons = All(form).OfType<Button>().ToList();
                var setButtons = buttons.Where(b => b.Name.Contains("Set")).ToList();
                Assert.True(setButtons.Count > 250);
                Assert.All(setButtons, b => Assert.False(b.Enabled, b.Name));

                var key = typeof(Control).GetField("ClickEvent", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                var events = typeof(System.ComponentModel.Component).GetProperty("Events", BindingFlags.NonPublic | BindingFlags.Instance);
                var handlers = typeof(FemMain).GetMethods(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                    .Where(m => m.Name.EndsWith("_Click")).ToList();
                Assert.True(handlers.Count > 560);
                foreach (var handler in handlers)
                {
                    // Strips the six letters of _Click to get the button name; one handler's name
                    // starts with brn and maps to btnSet_FSTDPV.
                    string name = handler.Name == "brnSet_FSTDPV_Click" ? "btnSet_FSTDPV" : handler.Name.Substring(0, handler.Name.Length - 6);
                    var button = buttons.SingleOrDefault(b => b.Name == name);
                    Assert.True(button != null, name);
                    // Click delegates live in the component's Events list under Control's static
                    // ClickEvent key.
                    var wired = ((System.ComponentModel.EventHandlerList)events.GetValue(button))[key];
                    Assert.Contains(handler.Name, wired.GetInvocationList().Select(d => d.Method.Name));
                }

                var help = form.Controls.Find("RTB_help", true).Single();
                Assert.Contains("登录", help.Text);
            }
        });
    }
}
