/*
 * Exercises the camera view control without a real camera. The first test paints a fixed frame
 * into an offscreen bitmap through the protected OnPaint and checks the side bars and the gate
 * outline pixel by pixel. The second test generates a recorded clip and a plate metadata file,
 * then connects the view to them. It checks that a plate moving the gate's way is confirmed once,
 * that snapshots match the clip size, and that disconnecting leaves no extra ffmpeg process. Both
 * tests replace the shared AplSet.Xd settings first.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using LetsNumViewer;
using Xunit;

namespace LetsNumViewer.Tests
{
    public class CameraTests
    {
        /// <summary>
        /// Runs the WinForms message queue on the test thread until done() is true or the deadline
        /// passes, so UI-thread continuations of the async calls and the control's timers can run;
        /// a timeout returns silently, so callers check the outcome afterwards.
        /// </summary>
        static void Pump(Func<bool> done, int seconds)
        {
            var end = DateTime.Now.AddSeconds(seconds);
            while (!done() && DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(10); }
        }

        [Fact]
        public void FrameIsDrawnAspectKeptUnderTheGateBox()
        {
            // Scale is min(200/40, 100/30) = 3.33, so the 40x30 frame becomes about 133x100,
            // centred with about 33 px bars on each side; the gate's 20 px width maps to x =
            // 33..100.
            AplSet.Xd = new AplSet.XMLData();
            // フレーム 40x30 の左半分のゲート、表示は 200x100(画像は x=33..167)
            AplSet.Xd.Gates.Add(new AplSet.GateSet { Name = "正門", Ch = 1, Area = new Rectangle(0, 0, 20, 30) });
            using (var view = new CamViewControl(0, null) { Dock = DockStyle.None, Size = new Size(200, 100) })
            using (var frame = new Bitmap(40, 30))
            using (var shot = new Bitmap(200, 100))
            {
                using (var g = Graphics.FromImage(frame)) g.Clear(Color.White);
                void Set(string name, object value) =>
                    typeof(CamViewControl).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(view, value);
                // The private frame fields are set by reflection, and the control gets its own
                // clone so the using block can dispose the test's bitmap.
                Set("FrameBuffer", frame.Clone());
                Set("FrameWidth", 40);
                Set("FrameHeight", 30);
                using (var g = Graphics.FromImage(shot))
                {
                    // OnPaint is called directly with the bitmap's Graphics so the result can be
                    // read back without showing a window.
                    typeof(Control).GetMethod("OnPaint", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(view, new object[] { new PaintEventArgs(g, view.ClientRectangle) });
                }
                // x=20 lies in the left bar, x=40 inside the white frame, and x=33 on the left
                // edge of the gate box.
                Assert.Equal(Color.Black.ToArgb(), shot.GetPixel(20, 80).ToArgb());
                Assert.Equal(Color.White.ToArgb(), shot.GetPixel(40, 80).ToArgb());
                Assert.Equal(Color.Blue.ToArgb(), shot.GetPixel(33, 80).ToArgb());
            }
        }

        [Fact]
        public void RecordedPlateMovingThroughGateIsConfirmed()
        {
            // A unique temp folder becomes the working directory, so the relative Camera/rec.mp4
            // path written by ffmpeg and the files the control reads resolve to the same place.
            var dir = Path.Combine(Path.GetTempPath(), "CamTest" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "Camera"));
            Environment.CurrentDirectory = dir;
            using (var p = Process.Start(new ProcessStartInfo("ffmpeg",
                "-nostdin -v error -f lavfi -i testsrc=size=320x240:rate=25:duration=6 -pix_fmt yuv420p Camera/rec.mp4") { UseShellExecute = false }))
            { p.WaitForExit(); }
            // ナンバーが 3.2 秒から右上へ動く（幅 4000/10000 × 320 = 128 px）。5.2 秒からカメラが同じ車両に別の ID を振る
            File.WriteAllLines(Path.Combine(dir, "Camera", "rec.meta"), Enumerable.Range(0, 7).Select(i =>
                $"{3.2 + i * 0.4:0.0}\t<tt:MetadataStream xmlns:tt=\"http://www.onvif.org/ver10/schema\"><tt:VideoAnalytics><tt:Frame UtcTime=\"2026-12-18T10:00:03.4Z\"><tt:Object ObjectId=\"{(i < 5 ? 1 : 2)}\"><tt:Appearance><tt:Shape>" +
                $"<tt:BoundingBox left=\"{1000 + i * 500}\" top=\"{6000 - i * 500}\" right=\"{5000 + i * 500}\" bottom=\"{7000 - i * 500}\"/></tt:Shape>" +
                "<tt:LicensePlateInfo><tt:PlateNumber>品川300あ1234</tt:PlateNumber><tt:Likelihood>1.0</tt:Likelihood></tt:LicensePlateInfo></tt:Appearance></tt:Object></tt:Frame></tt:VideoAnalytics></tt:MetadataStream>"));

            AplSet.Xd = new AplSet.XMLData();
            // Stream name "rec" matches the two files written above.
            AplSet.Xd.CamCons.Add(new AplSet.CameraConnectSet { IP = "127.0.0.1", Stream = "rec" });
            AplSet.Xd.Gates.Add(new AplSet.GateSet { Name = "正門", Ch = 1, Direction = AplSet.GateDirection.RightUp });
            // ffmpeg processes already running are remembered so the final check only looks at
            // processes started after this point.
            var before = Process.GetProcessesByName("ffmpeg").Select(x => x.Id).ToList();

            using (var form = new Form())
            {
                var view = new CamViewControl(0, null);
                form.Controls.Add(view);
                form.Show();
                CamViewControl.PlateTrack track = null;
                int confirmed = 0;
                view.PlateConfirmed += (v, bmp, t) => { bmp?.Dispose(); track = t; confirmed++; };
                var connect = view.ConnectCamAsync();
                // Waits up to 15 s for the connect task and the first confirmation, then 3 s more
                // so the later frames with the new object ID are processed before counting.
                Pump(() => connect.IsCompleted && track != null, 15);
                Pump(() => false, 3);
                // A count of one means the renumbered object carrying the same plate was not
                // confirmed again.
                Assert.Equal(1, confirmed);

                Assert.Equal("品川300あ1234", track?.PlateNumber);
                Assert.Equal("正門", track.MatchedGate.Name);
                using (var snap = view.GetSnapshot())
                {
                    Assert.Equal(new Size(320, 240), snap.Size);
                }
                Task disconnect = view.DisconnectCameraAsync();
                Pump(() => disconnect.IsCompleted, 10);
                Assert.True(disconnect.IsCompleted);
            }
            Assert.DoesNotContain(Process.GetProcessesByName("ffmpeg"), x => !before.Contains(x.Id));
            Directory.Delete(dir, true);
        }
    }
}
