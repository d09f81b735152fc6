using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using LetsNumViewer;
using Xunit;

namespace LetsNumViewer.Tests
{
    public class AlertTests
    {
        /// <summary>Runs the message loop until done() or the time is up (sends continue on it).</summary>
        private static void Pump(Func<bool> done, int ms)
        {
            var end = DateTime.Now.AddMilliseconds(ms);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>Reads every TCP message that arrives while pumping.</summary>
        private static List<string> ReceiveTcp(TcpListener tcp, int ms, Func<List<Task<string>>, bool> done)
        {
            var reads = new List<Task<string>>();
            Pump(() =>
            {
                while (tcp.Pending())
                    reads.Add(new StreamReader(tcp.AcceptTcpClient().GetStream()).ReadToEndAsync());
                return done(reads);
            }, ms);
            return reads.Where(r => r.IsCompleted).Select(r => r.Result).OrderBy(s => s).ToList();
        }

        private static HttpListenerContext ReceiveHttp(HttpListener http, int ms)
        {
            var context = http.GetContextAsync();
            Pump(() => context.IsCompleted, ms);
            return context.Result;
        }

        /// <summary>Closes every other open form (message boxes) and counts them.</summary>
        private static System.Windows.Forms.Timer BoxCloser(Form keep, Action closed)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f != keep).ToList())
                {
                    closed();
                    f.Close();
                }
            };
            timer.Start();
            return timer;
        }

        private static AplSet.AlertSet TcpAlertSet(string name, int port) =>
            new AplSet.AlertSet { Name = name, Tcp = { Valid = true, Host = "127.0.0.1", Port = port, TextUtf = name + ":{{NUM4}}" } };

        [Fact]
        public void GateAlertsSendTokenFilledTcpAndHttpOnlyForTheirGateAndKind()
        {
            var tcp = new TcpListener(IPAddress.Loopback, 0);
            tcp.Start();
            var port = ((IPEndPoint)tcp.LocalEndpoint).Port;
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            var httpPort = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            var http = new HttpListener();
            http.Prefixes.Add($"http://127.0.0.1:{httpPort}/");
            http.Start();
            try
            {
                AplSet.AlertSet At(string name, string gate, string kind)
                {
                    var a = TcpAlertSet(name, port);
                    a.Gate = gate;
                    a.Kind = kind;
                    return a;
                }
                var main = At("A", "正門", "");
                main.Http = new AplSet.AlertHttpSet
                {
                    Valid = true, Url = $"http://127.0.0.1:{httpPort}/in", Text = "{\"num\":\"{{NUM4}}\"}",
                    Heads = { ("X-Num", "{{NUM4}}") }, Querys = { ("gate", "{{GATE}}") },
                };
                AplSet.Xd = new AplSet.XMLData { Alerts = { main, At("B", "裏門", ""), At("C", "正門", "大型"), At("D", "正門", "普通") } };
                var info = new EventLog.LogInfo { Gate = "正門", Time = DateTime.Now, Num = new NumberInfo { Serial = 12 }, Car = new CarFunc.CarInfo { Kind = "普通" } };

                using (var form = new FormMain())
                    form.FireGateAlerts(info, null);

                var context = ReceiveHttp(http, 10000);
                var req = context.Request;
                Assert.Equal("0012", req.Headers["X-Num"]);
                Assert.Equal("/in?gate=正門", WebUtility.UrlDecode(req.RawUrl));
                Assert.Equal("{\"num\":\"0012\"}", new StreamReader(req.InputStream).ReadToEnd());
                context.Response.Close();

                var msgs = ReceiveTcp(tcp, 3000, r => r.Count(t => t.IsCompleted) > 2);
                Assert.Equal(new[] { "A:0012", "D:0012" }, msgs);

                var logs = new List<string>();
                Pump(() => (logs = SystemLog.ReadLogs(false, info.Time.AddSeconds(-1), DateTime.Now.AddSeconds(1), SystemLog.Kind.Information).Select(l => l.text).ToList())
                    .Contains("HTTP通知を送信しました。(A：200)"), 3000);
                Assert.Contains("TCP通知を送信しました。(D)", logs);
                Assert.Contains("HTTP通知を送信しました。(A：200)", logs);
            }
            finally
            {
                tcp.Stop();
                http.Close();
            }
        }

        /// <summary>Goes through the real EventLog: the entry is saved, then found again by GetStayLogs.</summary>
        [Fact]
        public void LongStayAlertFiresOncePerStay()
        {
            var tcp = new TcpListener(IPAddress.Loopback, 0);
            tcp.Start();
            try
            {
                var alert = TcpAlertSet("滞在", ((IPEndPoint)tcp.LocalEndpoint).Port);
                alert.Type = AplSet.AlertType.LongStay;
                alert.StayValue = 1;
                alert.StayUnit = AplSet.AlertStayUnit.Minute;
                AplSet.Xd = new AplSet.XMLData
                {
                    StayDays = 1, StayTime = new DateTime(2000, 1, 1, 0, 0, 0), Alerts = { alert },
                    Gates = { new AplSet.GateSet { Name = "入口", Enter = true }, new AplSet.GateSet { Name = "出口", Enter = false } },
                };
                // A number of its own, since other stays may be on site in the shared log folder.
                var num = new NumberInfo { Region = "品川", CarClass = "300", Kana = "あ", Serial = new Random().Next(1, 9999) };
                var enter = new EventLog.LogInfo { Gate = "入口", Enter = true, Time = DateTime.Now.AddSeconds(-61), Num = num };
                EventLog.Add(enter, null);

                using (var form = new FormMain())
                {
                    form.CheckLongStayAlerts(enter.Time.AddSeconds(30));
                    form.CheckLongStayAlerts(DateTime.Now);
                    Pump(() => false, 300);
                    form.CheckLongStayAlerts(DateTime.Now);
                    var msgs = ReceiveTcp(tcp, 2000, r => false);
                    Assert.Single(msgs, $"滞在:{num.Serial:0000}");
                }
                EventLog.Add(new EventLog.LogInfo { Gate = "出口", Enter = false, Time = DateTime.Now, Num = num }, null);
            }
            finally
            {
                tcp.Stop();
            }
        }

        [Fact]
        public void FormSetAlertRefusesEmptyAndDuplicateNames()
        {
            AplSet.Xd = new AplSet.XMLData();
            var original = new AplSet.AlertSet { Name = "旧" };
            using (var form = new FormSetAlert(new List<string> { "既存" }, original))
            {
                form.Show();
                var boxes = 0;
                using (BoxCloser(form, () => boxes++))
                {
                    var name = (TextBox)form.Controls.Find("TextName", true)[0];
                    var ok = (Button)form.Controls.Find("ButtonOK", true)[0];
                    foreach (var n in new[] { " ", "既存" })
                    {
                        name.Text = n;
                        ok.PerformClick();
                    }
                    Assert.Equal(2, boxes);
                    Assert.Equal(DialogResult.None, form.DialogResult);

                    name.Text = "新規";
                    ok.PerformClick();
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                    Assert.Equal("新規", form.Alert.Name);
                    Assert.Equal("旧", original.Name);
                }
            }
        }

        [Fact]
        public void HttpKeysDialogReturnsThePairsOfItsRows()
        {
            var sets = new List<(string, string)> { ("X-A", "1") };
            using (var form = new FormSetAlertHttpKeys(FormSetAlertHttpKeys.Mode.Head, sets))
            {
                form.Show();
                var boxes = 0;
                using (BoxCloser(form, () => boxes++))
                {
                    List<UCSetAlertHttpKey> Rows() => form.Controls.OfType<UCSetAlertHttpKey>().OrderBy(u => u.Top).ToList();
                    var add = (Button)form.Controls.Find("ButtonAdd", true)[0];
                    add.PerformClick();
                    Rows()[1].SetText("X-B", "{{NUM4}}");
                    add.PerformClick();
                    Rows()[2].SetText("X-C", "x");
                    // Deleting the first row shifts the others' Idx; the later edit must still
                    // reach its own row.
                    ((Button)Rows()[0].Controls.Find("ButtonDel", true)[0]).PerformClick();
                    Rows()[1].SetText("X-C", "3");
                    ((Button)form.Controls.Find("ButtonOK", true)[0]).PerformClick();

                    Assert.Equal(0, boxes);
                    Assert.Equal(new List<(string, string)> { ("X-B", "{{NUM4}}"), ("X-C", "3") }, sets);
                }
            }
        }
    }
}
