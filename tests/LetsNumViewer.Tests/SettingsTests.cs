/*
 * Checks the file-backed settings, the system log and one input rule of the settings window. The
 * system log is written to daily text files and read back by time range and kind. The settings
 * round-trip through AplSet.xml and through an exported copy. The assembly attribute below makes
 * all test classes run one after another, since they share static state and files under the
 * startup folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LetsNumViewer;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LetsNumViewer.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void SystemLogIsReadBackByKind()
        {
            var t = new DateTime(2001, 2, 3, 10, 0, 0);
            var dir = Path.Combine(Application.StartupPath, "Log", "System");
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
            // With the folder missing, reading gives an empty result rather than failing.
            Assert.Empty(SystemLog.ReadLogs(true, t, t, null));
            SystemLog.Write(t, SystemLog.Kind.Information, "起動");
            // Text with a comma, quotes and a line break must come back unchanged.
            SystemLog.Write(t.AddSeconds(1), SystemLog.Kind.Error, "a,\"b\"\r\nc");
            Assert.True(File.Exists(Path.Combine(Application.StartupPath, "Log", "System", "Log_20010203.txt")));

            var errors = SystemLog.ReadLogs(false, t.Date, t.Date.AddDays(1), SystemLog.Kind.Error);
            Assert.Equal("a,\"b\"\r\nc", Assert.Single(errors).text);
            // Kind -1 selects every kind, and entries come back in write order.
            var all = SystemLog.ReadLogs(false, t.Date, t.Date.AddDays(1), (SystemLog.Kind)(-1));
            Assert.Equal(new[] { SystemLog.Kind.Information, SystemLog.Kind.Error }, all.Select(l => l.kind).ToArray());
            // A start after the last entry, or an end before the start, yields nothing.
            Assert.Empty(SystemLog.ReadLogs(false, t.AddSeconds(2), t.Date.AddDays(1), null));
            Assert.Empty(SystemLog.ReadLogs(false, t, t.AddDays(-2), null));
        }

        [Fact]
        public void EventLogCountBoxTakesEightDigitsAndRestoresAnEmptyBox()
        {
            AplSet.Xd = new AplSet.XMLData();
            AplSet.SaveSetting();
            UserFunc.LoginUser = new UserFunc.UserInfo { Uid = "admin", Admin = true };
            using (var frm = new FormSetApl(i => null))
            {
                frm.Show();
                var nud = (NumericUpDown)frm.Controls.Find("NumEventLog", true)[0];
                // Sends one key press to the box; true means the key was let through, that is, not
                // marked Handled.
                bool Pressed(char c)
                {
                    var e = new KeyPressEventArgs(c);
                    typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(nud, new object[] { e });
                    return !e.Handled;
                }
                // Seven digits accept an eighth and letters never pass; at eight digits a ninth is
                // refused while backspace still passes.
                nud.Text = "1234567";
                Assert.True(Pressed('8'));
                Assert.False(Pressed('a'));
                nud.Text = "12345678";
                Assert.False(Pressed('9'));
                Assert.True(Pressed('\b'));

                nud.Text = "";
                // Leaving the box empty puts the current value back as its text.
                typeof(Control).GetMethod("OnLeave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(nud, new object[] { EventArgs.Empty });
                Assert.Equal(nud.Value.ToString(), nud.Text);
            }
        }

        [Fact]
        public void SettingsAreSavedLoadedAndExported()
        {
            AplSet.Xd = new AplSet.XMLData { StayDays = 3 };
            AplSet.Xd.Gates.Add(new AplSet.GateSet { Name = "北門", Enter = false, Direction = AplSet.GateDirection.LeftUp });
            var alert = new AplSet.AlertSet { Name = "通知" };
            // Header entries are kept as name/value tuples, and a value containing braces must
            // survive unchanged.
            alert.Http.Heads.Add(("X-Key", "{{NUM}}"));
            AplSet.Xd.Alerts.Add(alert);
            Assert.True(AplSet.SaveSetting());
            Assert.True(File.Exists(Path.Combine(Application.StartupPath, "AplSet.xml")));

            AplSet.Xd = new AplSet.XMLData();
            Assert.True(AplSet.LoadSetting());
            Assert.Equal(3, AplSet.Xd.StayDays);
            Assert.Equal(AplSet.GateDirection.LeftUp, AplSet.Xd.Gates.Single().Direction);
            Assert.Equal(("X-Key", "{{NUM}}"), AplSet.Xd.Alerts.Single().Http.Heads.Single());

            var file = Path.Combine(Path.GetTempPath(), "AplSetExport.xml");
            // The exported file is read back on its own through LoadSettingData.
            AplSet.ExportSetting(file);
            Assert.Equal(3, AplSet.LoadSettingData(file).StayDays);
        }
    }
}
