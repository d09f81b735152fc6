/*
 * Covers the event log store, the car register and the event list window, all backed by files
 * under the application's startup folder. Reset clears the event and snapshot folders and the car
 * file and installs fresh settings, so each test starts from an empty store. Tests then add events
 * with optional snapshot bitmaps, read them back by time range, and derive stays from entry and
 * exit pairs. They also prune the log to a maximum count and look cars up by plate. Because this
 * state is static and file based, the tests rely on the assembly-wide switch that runs them one at
 * a time.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LetsNumViewer;
using Xunit;
using static LetsNumViewer.EventLog;

namespace LetsNumViewer.Tests
{
    public class EventLogTests
    {
        static string LogDir(string name) => Path.Combine(Application.StartupPath, "Log", name);

        static void Reset()
        {
            foreach (var dir in new[] { LogDir("Event"), LogDir("Snapshot") })
            {
                if (Directory.Exists(dir)) Directory.Delete(dir, true);
            }
            // Deleting Cars.xml before LoadCars empties the in-memory car register as well as the
            // file.
            File.Delete(Path.Combine(Application.StartupPath, "Cars.xml"));
            CarFunc.LoadCars();
            AplSet.Xd = new AplSet.XMLData();
        }

        static NumberInfo Num(string region, int serial) =>
            new NumberInfo { Region = region, CarClass = "500", Kana = "あ", Serial = serial };

        static Bitmap Snapshot()
        {
            // The red rectangle has the same position and size as the ObjRect used below, so
            // cropping that rectangle gives an image that is red throughout.
            var bmp = new Bitmap(200, 100);
            using (var g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                g.FillRectangle(Brushes.Red, 50, 40, 60, 20);
            }
            return bmp;
        }

        [Fact]
        public void AddedEventLoadsWithSnapshotPlateAndUpdate()
        {
            Reset();
            // The time carries milliseconds plus 4567 extra ticks, so the stored time has to
            // round-trip finely enough for Update to find the event again.
            var t = new DateTime(2001, 2, 3, 10, 0, 0, 123).AddTicks(4567);
            EventLog.Add(new LogInfo { Time = t, Gate = "北門", Enter = true, Num = Num("品川", 1234), ObjRect = new Rectangle(50, 40, 60, 20) }, Snapshot());
            EventLog.Add(new LogInfo { Time = t.AddDays(1), Gate = "北門" }, null);

            // With false the range limits the load: midnight up to t takes the first event and
            // drops the one a day later.
            var info = Assert.Single(EventLog.Load(false, t.Date, t));
            Assert.Equal((true, 1234, new Rectangle(50, 40, 60, 20)), (info.Enter, info.Num.Serial, info.ObjRect));
            var snap = EventLog.GetSnapshot(info.Time, info.Gate);
            Assert.Equal(new Size(200, 100), snap.Size);
            // Cropping the 60x20 rectangle gives a 60x20 image whose centre pixel (30, 10) lies
            // inside the red fill.
            var plate = EventLog.GetNumBmp(snap, info.ObjRect);
            Assert.Equal(new Size(60, 20), plate.Size);
            Assert.True(plate.GetPixel(30, 10).R > 200 && plate.GetPixel(30, 10).G < 80);
            Assert.Null(EventLog.GetNumBmp(snap, Rectangle.Empty));
            Assert.Null(EventLog.GetNumBmp(null, info.ObjRect));
            Assert.Null(EventLog.GetSnapshot(info.Time, "南門"));

            // The loaded event is found again by its time and gate.
            info.NumChanged = Num("横浜", 5678);
            EventLog.Update(info);
            // With true the default range values are passed and both events come back, oldest
            // first; GetNum prefers the changed number, and the event saved without a number
            // reports serial 0.
            var all = EventLog.Load(true, default, default);
            Assert.Equal(new[] { 5678, 0 }, all.Select(i => i.GetNum().Serial));
        }

        [Fact]
        public void StaysAndHistoryFollowEntriesAndExits()
        {
            Reset();
            var now = DateTime.Now;
            // Only entries after StayTime count: serial 1 entered before it, serial 2 exited,
            // serial 3 exited and re-entered at -1 h, and serial 4 exited under another region,
            // which does not match its entry while region is verified.
            AplSet.Xd.StayTime = now.AddHours(-3);
            void Ev(double h, bool enter, int serial, string region = "品川") =>
                EventLog.Add(new LogInfo { Time = now.AddHours(h), Gate = enter ? "入口" : "出口", Enter = enter, Num = Num(region, serial) }, null);
            Ev(-4, true, 1);                                    // 保持期間の前
            Ev(-2, true, 2); Ev(-1.5, false, 2);                // 退場済み
            Ev(-2.5, true, 3); Ev(-2, false, 3); Ev(-1, true, 3); // 再入場
            Ev(-2, true, 4); Ev(-1.5, false, 4, "横浜");        // 地域違いの退場
            int[] Stays() => EventLog.GetStayLogs().Select(l => l.GetNum().Serial).ToArray();

            // Serial 4 entered at -2 h, and serial 3's open entry is at -1 h.
            Assert.Equal(new[] { 4, 3 }, Stays());
            var history = EventLog.LoadStayHistory(Num("品川", 3));
            // Serial 3 has a closed stay ending at the exit gate and an open one with no exit;
            // entry times are compared in milliseconds (ticks / 10000).
            Assert.Equal(new[] { "出口", null }, history.Select(s => s.Exit?.Gate));
            Assert.Equal(now.AddHours(-1).Ticks / 10000, history[1].Enter.Time.Ticks / 10000);
            Assert.Empty(EventLog.LoadStayHistory(Num("品川", 9)));

            // Entries older than the last clear stop counting: serial 4's entry at -2 h falls
            // before -1.2 h, while serial 3's at -1 h does not.
            AplSet.Xd.StayClearLastTime = now.AddHours(-1.2);
            Assert.Equal(new[] { 3 }, Stays());
            AplSet.Xd.StayClearLastTime = DateTime.MinValue;
            // Without region verification, serial 4's exit under the other region closes its stay.
            AplSet.Xd.Verify.Region = false;
            Assert.Equal(new[] { 3 }, Stays());
        }

        [Fact]
        public void AddPrunesOldestEventsWithTheirSnapshots()
        {
            Reset();
            AplSet.Xd.EventLogMax = 3;
            // Five events at 30-minute steps from 23:00: the first two fall on one day and the
            // other three on the next.
            var t = new DateTime(2001, 3, 1, 23, 0, 0);
            for (var i = 0; i < 5; i++)
            {
                EventLog.Add(new LogInfo { Time = t.AddMinutes(30 * i), Gate = "北門" }, Snapshot());
            }
            // Only the newest three remain, the first day's file is removed once none of its
            // events is left, and a pruned event's snapshot goes with it.
            Assert.Equal(new[] { 2, 3, 4 }, EventLog.Load(true, default, default).Select(i => (int)(i.Time - t).TotalMinutes / 30));
            Assert.False(File.Exists(Path.Combine(LogDir("Event"), "Event_20010301.xml")));
            Assert.Null(EventLog.GetSnapshot(t.AddMinutes(30), "北門"));

            AplSet.Xd.EventLogMax = 2;
            // Lowering the maximum and adding a sixth event without a snapshot prunes events 2 and
            // 3, while event 4 keeps its snapshot.
            EventLog.Add(new LogInfo { Time = t.AddMinutes(150), Gate = "北門" }, null);
            Assert.Equal(new[] { 4, 5 }, EventLog.Load(true, default, default).Select(i => (int)(i.Time - t).TotalMinutes / 30));
            Assert.Null(EventLog.GetSnapshot(t.AddMinutes(90), "北門"));
            Assert.NotNull(EventLog.GetSnapshot(t.AddMinutes(120), "北門"));
        }

        [Fact]
        public void CarsMatchByVerifyAndListKinds()
        {
            Reset();
            CarFunc.AddCar(new CarFunc.CarInfo { Num = Num("品川", 1234), Kind = "社用", Company = "A社" });
            CarFunc.AddCar(new CarFunc.CarInfo { Num = Num("横浜", 5678), Kind = "来客" });
            CarFunc.AddCar(new CarFunc.CarInfo { Num = Num("横浜", 1111), Kind = "社用" });
            // This car has no Kind, so it adds nothing to the kind list.
            CarFunc.AddCar(new CarFunc.CarInfo { Num = Num("横浜", 2222) });
            CarFunc.LoadCars();

            Assert.Equal(new[] { "社用", "来客" }, CarFunc.GetKinds());
            Assert.Equal("A社", CarFunc.GetMatchedCar(Num("品川", 1234))?.Company);
            Assert.Null(CarFunc.GetMatchedCar(Num("大阪", 1234)));
            var spaced = new NumberInfo();
            // A plate given with spaces between its parts parses to the same number and matches
            // the registered car.
            spaced.SetNum("品川 500 あ 1234");
            Assert.Equal("A社", CarFunc.GetMatchedCar(spaced)?.Company);
            AplSet.Xd.Verify.Region = false;
            // With the region check off, only serial and the other parts are compared, and just
            // one registered car has serial 1234.
            Assert.Equal("A社", CarFunc.GetMatchedCar(Num("大阪", 1234))?.Company);
        }

        [Fact]
        public void EventListLoadsAndFiltersSavedEvents()
        {
            Reset();
            AplSet.Xd.Gates.Add(new AplSet.GateSet { Name = "北門" });
            var t = DateTime.Today.AddSeconds(1);
            EventLog.Add(new LogInfo { Time = t, Gate = "北門", Enter = true, Num = Num("品川", 1234), ObjRect = new Rectangle(50, 40, 60, 20) }, Snapshot());
            EventLog.Add(new LogInfo { Time = t.AddSeconds(1), Gate = "南門", Num = Num("品川", 5678) }, null);
            // Registered after the event: the list shows the car from the next load on.
            CarFunc.AddCar(new CarFunc.CarInfo { Num = Num("品川", 1234), Kind = "社用" });

            using (var frm = new FormEventList())
            {
                // The filter is set before Show, so the first load already applies it.
                frm.SetFilter(new FormEventList.Filter { Gate = "北門" });
                frm.Show();
                Control Find(string name) => frm.Controls.Find(name, true)[0];
                var row = Assert.Single(((ListView)Find("ListViewEvent")).Items.Cast<ListViewItem>());
                // Columns 1, 2, 6 and 9 hold the direction, gate, serial and car kind.
                Assert.Equal(new[] { "入場", "北門", "1234", "社用" }, new[] { 1, 2, 6, 9 }.Select(i => row.SubItems[i].Text));

                row.Selected = true;
                // Selecting the row shows the plate crop taken from the snapshot and the number
                // panel for that event.
                Assert.Equal(new Size(60, 20), ((PictureBox)Find("PictureRcgNumber")).Image.Size);
                Assert.Equal(1234, ((UCNumber)Find("PanelUCNum").Controls[0]).Info.Serial);
            }
            using (var frm = new FormEventList())
            {
                frm.SetFilter(new FormEventList.Filter { Serial = "5678" });
                frm.Show();
                var row = Assert.Single(((ListView)frm.Controls.Find("ListViewEvent", true)[0]).Items.Cast<ListViewItem>());
                Assert.Equal("南門", row.SubItems[2].Text);
            }
        }
    }
}
