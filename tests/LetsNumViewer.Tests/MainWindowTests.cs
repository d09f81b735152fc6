/*
 * Drives the main window through reflection and its public hooks, without cameras. ShowMain
 * installs fresh settings with one entering gate, logs in an administrator and clears the Log
 * folder before building the form. Confirm then feeds plate results straight into the handler the
 * form attached to the first camera view, which is how events get saved, listed and deduplicated.
 * The remaining tests switch view layouts and open list windows modally while a timer acts inside
 * them. They also log out inside Application.Run and step the scheduled stay clear through chosen
 * moments.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace LetsNumViewer.Tests
{
    public class MainWindowTests
    {
        /// <summary>
        /// Reads a non-public instance field by name; the cast fails if the field has another type.
        /// </summary>
        static T Field<T>(object o, string name) =>
            (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        static FormMain ShowMain(bool show = true)
        {
            AplSet.Xd = new AplSet.XMLData();
            AplSet.Xd.Gates.Add(new AplSet.GateSet { Name = "正門", Enter = true });
            UserFunc.LoginUser = new UserFunc.UserInfo { Uid = "admin", Admin = true };
            var dir = Path.Combine(Application.StartupPath, "Log");
            // Clearing the Log folder leaves the event store empty before the form loads its list.
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
            var form = new FormMain();
            if (show) form.Show();
            // Lets messages queued while creating and showing the form be handled before the test
            // acts.
            Application.DoEvents();
            return form;
        }

        static void Confirm(FormMain form, string plate)
        {
            // The event's backing delegate field holds what the form subscribed, so calling it
            // runs the form's handler as if the view had confirmed this plate.
            var view = Field<List<CamViewControl>>(form, "CamViews")[0];
            var handler = (Action<CamViewControl, Bitmap, CamViewControl.PlateTrack>)typeof(CamViewControl)
                .GetField("PlateConfirmed", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(view);
            var track = new CamViewControl.PlateTrack { PlateNumber = plate, MatchedGate = AplSet.Xd.Gates[0], BestRect = new Rectangle(10, 20, 30, 10) };
            handler(view, new Bitmap(64, 48), track);
        }

        [Fact]
        public void ConfirmedPlateBecomesSavedEventOnceWithinInvalidTime()
        {
            using (var form = ShowMain())
            {
                // Within a 30 s window a repeated plate is dropped, so the second 1234 is not
                // saved while 5678 is.
                AplSet.Xd.Verify.RcgInvalidTime = 30;
                Confirm(form, "品川300あ1234");
                Confirm(form, "品川300あ1234");
                Confirm(form, "品川300あ5678");

                var saved = EventLog.Load(true, DateTime.MinValue, DateTime.MaxValue);
                // The store returns events oldest first, the gate's Enter flag becomes the event
                // direction, and the track's BestRect becomes ObjRect.
                Assert.Equal(new[] { 1234, 5678 }, saved.Select(i => i.Num.Serial).ToArray());
                Assert.True(saved[0].Enter);
                Assert.Equal("正門", saved[0].Gate);
                Assert.Equal(new Rectangle(10, 20, 30, 10), saved[0].ObjRect);
                Assert.NotNull(EventLog.GetSnapshot(saved[0].Time, "正門"));
                // 今日の一覧は新しい順
                var list = Field<ListView>(form, "ListViewEvent");
                Assert.Equal("5678", list.Items[0].SubItems[6].Text);

                // A window of 0 turns the check off, so the same plate is saved a third time.
                AplSet.Xd.Verify.RcgInvalidTime = 0;
                Confirm(form, "品川300あ1234");
                Assert.Equal(3, EventLog.Load(true, DateTime.MinValue, DateTime.MaxValue).Count);
            }
        }

        [Fact]
        public void AddAndChangeActionsSaveTheEvent()
        {
            using (var form = ShowMain())
            {
                var num = new NumberInfo();
                num.SetNum("練馬500さ12");
                var info = new EventLog.LogInfo { Time = DateTime.Now, Gate = "正門", Enter = true, Num = num, Manually = true };
                form.AddEvent(info, null);
                Assert.Single(EventLog.Load(true, DateTime.MinValue, DateTime.MaxValue));

                var changed = new NumberInfo();
                changed.SetNum("練馬500さ13");
                // ChangeEvent keeps the original number and stores the new one beside it: GetNum
                // gives 13, Num still gives 12, and the logged-in user is recorded as the updater.
                form.ChangeEvent(info, changed);
                var saved = EventLog.Load(true, DateTime.MinValue, DateTime.MaxValue).Single();
                Assert.Equal(13, saved.GetNum().Serial);
                Assert.Equal(12, saved.Num.Serial);
                Assert.Equal("admin", saved.UserUp);
            }
        }

        [Fact]
        public void ViewModesLayOutTheViews()
        {
            using (var form = ShowMain())
            {
                var views = Field<List<CamViewControl>>(form, "CamViews");
                // Gives the indexes of the visible views; all eight are visible at first.
                Func<int[]> shown = () => views.Where(v => v.Visible).Select(v => v.Idx).ToArray();
                Assert.Equal(8, shown().Length);

                AplSet.Xd.CamViewSelectIdx = 5;
                // Four-view mode shows the group of four holding the selected index 5, that is
                // views 4 to 7, and keeps view 5 selected.
                Field<ToolStripMenuItem>(form, "MenuView4").PerformClick();
                Assert.Equal(new[] { 4, 5, 6, 7 }, shown());
                Assert.True(views[5].Selected);

                // 4画面 → 1画面 → ダブルクリックで 4画面に戻る
                Field<ToolStripMenuItem>(form, "MenuView1").PerformClick();
                Assert.Equal(new[] { 5 }, shown());
                var dbl = typeof(FormMain).GetMethod("CamView_DoubleClick", BindingFlags.NonPublic | BindingFlags.Instance);
                // Double-click toggles the mode: from one view it returns to the four-view group,
                // from four views it enlarges the clicked view, and a second double-click on view
                // 6 brings back mode 4.
                dbl.Invoke(form, new object[] { views[5], EventArgs.Empty });
                Assert.Equal(new[] { 4, 5, 6, 7 }, shown());
                dbl.Invoke(form, new object[] { views[6], EventArgs.Empty });
                Assert.Equal(new[] { 6 }, shown());
                dbl.Invoke(form, new object[] { views[6], EventArgs.Empty });
                Assert.Equal(4, AplSet.Xd.CamViewMode);
            }
        }

        [Theory]
        [InlineData("MenuEventLog", typeof(FormEventList))]
        [InlineData("MenuStayList", typeof(FormStayList))]
        public void CarRegisteredInListWindowShowsAfterItCloses(string menu, Type window)
        {
            using (var form = ShowMain())
            {
                // The car file is removed and reloaded, so the plate is unregistered when its
                // event is saved.
                File.Delete(Path.Combine(Application.StartupPath, "Cars.xml"));
                CarFunc.LoadCars();
                Confirm(form, "品川300あ1234");
                // 開いた一覧画面の間に車両を登録して閉じる
                var timer = new Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    var frm = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType() == window);
                    if (frm == null) return;
                    timer.Stop();
                    var num = new NumberInfo();
                    num.SetNum("品川300あ1234");
                    CarFunc.AddCar(new CarFunc.CarInfo { Num = num, Kind = "社員", Id = "C-001" });
                    frm.Close();
                };
                timer.Start();
                Field<ToolStripMenuItem>(form, menu).PerformClick();
                timer.Dispose();
                var row = Field<ListView>(form, "ListViewEvent").Items[0];
                // The event was saved before its car existed, yet after the window closes the main
                // list shows the new kind and Id in columns 7 and 8.
                Assert.Equal(new[] { "社員", "C-001" }, new[] { 7, 8 }.Select(i => row.SubItems[i].Text));
            }
        }

        [Fact]
        public void LogoutClosesWithRetryAfterDisconnecting()
        {
            // The form is not shown here because Application.Run shows it.
            using (var form = ShowMain(false))
            {
                // Program と同じく Application.Run の中でログアウトする(閉じない場合は 10 秒で破棄)
                var ticks = 0;
                var timer = new Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    // The first tick clicks logout while the message loop is already running.
                    if (ticks++ == 0) Field<ToolStripMenuItem>(form, "MenuLogout").PerformClick();
                    if (ticks > 100) form.Dispose();
                };
                timer.Start();
                Application.Run(form);
                timer.Dispose();
                // Retry is the result the form is left with when logout closes it.
                Assert.Equal(DialogResult.Retry, form.DialogResult);
            }
        }

        [Fact]
        public void StayClearRunsAtTheScheduledMoment()
        {
            using (var form = ShowMain())
            {
                var clear = AplSet.Xd.StayClear;
                clear.Valid = true;
                // Only the 6:00 time of day shows up in the results below; the date part does not.
                clear.Time = new DateTime(2000, 1, 1, 6, 0, 0);
                var wed = new DateTime(2026, 12, 16, 5, 0, 0);   // 水曜日 5:00

                // At 5:00 the latest scheduled moment already passed is the previous day's 6:00,
                // which is run at once and recorded.
                form.CheckStayClear(wed);                        // 前日 6:00 を取り戻す
                Assert.Equal(new DateTime(2026, 12, 15, 6, 0, 0), AplSet.Xd.StayClearLastTime);
                form.CheckStayClear(wed.AddMinutes(30));         // まだ 6:00 前
                Assert.Equal(new DateTime(2026, 12, 15, 6, 0, 0), AplSet.Xd.StayClearLastTime);

                clear.EveryDay = false;
                clear.Days = AplSet.ScheduleDays.Monday;
                // With Monday only, Wednesday 7:00 is not a scheduled day, so nothing runs.
                form.CheckStayClear(wed.AddHours(2));            // 水曜は対象外
                Assert.Equal(new DateTime(2026, 12, 15, 6, 0, 0), AplSet.Xd.StayClearLastTime);
                clear.Days = AplSet.ScheduleDays.Weekday;
                // Weekday includes Wednesday, so the same moment runs the clear due at 6:00 that
                // day.
                form.CheckStayClear(wed.AddHours(2));
                Assert.Equal(new DateTime(2026, 12, 16, 6, 0, 0), AplSet.Xd.StayClearLastTime);
            }
        }
    }
}
