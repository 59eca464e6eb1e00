/*
 * Drives the VideoFormatTest main window as a user would, on the simulated cameras. Each test gets
 * a newly shown form and its own temp folder, types into text boxes found by control name, and
 * presses buttons through Click. It then checks the camera through Lumenera.USB calls, the
 * controls or a log file. Click returns the texts of any modal windows a press opened, so an empty
 * list means nothing was reported. Tests run one at a time because the simulated cameras, their
 * handles and Application.OpenForms are shared by the whole process.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Lumenera.USB;
using Xunit;
using MainForm = VideoFormatTest.VideoFormatTest;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// What the main window does, clicked through on the stand-in camera.
    /// </summary>
    public class ProgramTests : IDisposable
    {
        private readonly MainForm form = new MainForm();
        /// <summary>
        /// A fresh random folder per test, deleted with its contents in Dispose.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public ProgramTests()
        {
            Directory.CreateDirectory(folder);
            form.Show();
        }

        public void Dispose()
        {
            // A zero handle means no camera was connected or it was already disconnected, so there
            // is nothing to reset.
            if (Cam != null && Cam.CHandle != IntPtr.Zero)
            {
                Cam.CameraReset();
                Cam.CameraClose();
            }
            form.Dispose();
            Directory.Delete(folder, true);
        }

        private LumeneraCamera.LucamClass Cam
        {
            // Reads the form's private field "cam" by reflection; renaming that field breaks every
            // test that uses Cam.
            get { return (LumeneraCamera.LucamClass)typeof(MainForm).GetField("cam", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form); }
        }

        private static T Get<T>(Control parent, string name) where T : Control
        {
            // The search covers all descendants; a name that is not found gives an empty array,
            // and [0] then throws IndexOutOfRangeException.
            return (T)parent.Controls.Find(name, true)[0];
        }

        private T Get<T>(string name) where T : Control
        {
            return Get<T>(form, name);
        }

        private void Set(string box, object value)
        {
            Get<TextBox>(box).Text = value.ToString();
        }

        // Clicks the button and closes each modal window the click opens; returns what they said.
        private static List<string> Click(Button button)
        {
            var shown = new List<string>();
            // The timer ticks inside the modal loop that PerformClick enters, so it can read and
            // close the windows the click opens.
            var timer = new Timer { Interval = 20 };
            timer.Tick += (sender, e) =>
            {
                // ToList copies the open forms first, because closing a form changes
                // Application.OpenForms during the loop.
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    FieldInfo message = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    // A form with a private msgbox_text field reports that string; any other modal
                    // form reports its controls' texts, one per line.
                    shown.Add(message != null ? (string)message.GetValue(dialog) : string.Join("\n", dialog.Controls.Cast<Control>().Select(c => c.Text)));
                    dialog.Close();
                }
            };
            timer.Start();
            try
            {
                button.PerformClick();
            }
            finally
            {
                timer.Dispose();
            }
            return shown;
        }

        private List<string> Click(string button)
        {
            return Click(Get<Button>(button));
        }

        /// <summary>
        /// ConnectionBtn toggles, so on a connected form this call disconnects instead.
        /// </summary>
        private List<string> Connect(int index)
        {
            Set("CamIndexTB", index);
            return Click("ConnectionBtn");
        }

        // Runs one small test with the log enabled and returns the log's lines.
        private string[] RunLogged(string button, int stage1, int stage2)
        {
            Assert.Empty(Connect(1));
            Set("NbImagesTB", 2);
            Set("TestNBPassTB", 1);
            Set("TestStage1NBTB", stage1);
            Set("TestStage2NBTB", stage2);
            string log = Path.Combine(folder, button + ".log");
            Set("LogFileTB", log);
            // Only with this radio button checked does the run write the log file read below.
            Get<RadioButton>("CreateLogRB").Checked = true;
            Assert.Empty(Click(button));
            return File.ReadAllLines(log);
        }

        [Fact]
        public void ConnectShowsTheCameraAndDisconnectPutsItBack()
        {
            Assert.Empty(Connect(1));
            Assert.Equal("Dis&connect", Get<Button>("ConnectionBtn").Text);
            // 1280 is the simulated sensor width after a reset.
            Assert.Equal("1280", Get<TextBox>("WidthTB").Text);

            Assert.Empty(Click("ConnectionBtn"));
            Assert.Equal("&Connect", Get<Button>("ConnectionBtn").Text);
            // Disconnecting blanks the box to a single space, not an empty string.
            Assert.Equal(" ", Get<TextBox>("WidthTB").Text);
        }

        [Fact]
        public void RefreshShowsTheCameraFormat()
        {
            Connect(1);
            // The format fits the simulated sensor: 16 + 640 <= 1280, 8 + 480 <= 1024 and factor
            // 2. Refresh must show Width 640 as set, not the subsampled 320.
            var ff = new dll.LucamFrameFormat { X = 16, Y = 8, Width = 640, Height = 480, SubSampleX = 2, SubSampleY = 2, PixelFormat = dll.LucamPixelFormat.PF_16 };
            Assert.True(dll.LucamSetFormat(Cam.CHandle, ref ff, 15));

            Click("RefreshBtn");

            Assert.Equal(new[] { "640", "480", "16", "8", "2" }, new[] { "WidthTB", "HeightTB", "XTB", "YTB", "FactorTB" }.Select(b => Get<TextBox>(b).Text));
            Assert.True(Get<RadioButton>("Bit16RB").Checked);
        }

        [Fact]
        public void UpdateWritesTheBoxesToTheCamera()
        {
            Connect(1);
            Set("WidthTB", 320);
            Set("HeightTB", 240);
            Set("ExposureTB", 5);

            Assert.Empty(Click("UpdateBtn"));

            dll.LucamFrameFormat ff = api.GetFormat(Cam.CHandle);
            Assert.Equal(320, ff.Width);
            Assert.Equal(240, ff.Height);
            Assert.Equal(5, api.GetProperty(Cam.CHandle, dll.LucamProperty.EXPOSURE));

            Get<CheckBox>("BinnedCB").Checked = true;
            Click("UpdateBtn");
            // BinnedCB sets the binning flag; after it is cleared, FlagsY is checked so that both
            // axes are covered.
            Assert.Equal(dll.LucamFrameFormatFlag.FF_FLAG_BINNING, api.GetFormat(Cam.CHandle).FlagsX);
            Get<CheckBox>("BinnedCB").Checked = false;
            Assert.Empty(Click("UpdateBtn"));
            Assert.Equal(dll.LucamFrameFormatFlag.FF_FLAG_NONE, api.GetFormat(Cam.CHandle).FlagsY);
        }

        [Fact]
        public void PreviewStreamsAndStopEndsIt()
        {
            Connect(1);

            Click("PreviewBtn");
            Assert.True(Cam.IsStreamingVideo);
            Assert.True(Get<Button>("WBBtn").Enabled && Get<Button>("CaptureBtn").Enabled);

            Click("PreviewBtn");
            Assert.False(Cam.IsStreaming);
            Assert.Empty(Get<Panel>("OutputPanel").Controls);
            Assert.False(Get<Button>("WBBtn").Enabled);

            // Disconnecting while streaming, then reconnecting, must allow a new preview to start.
            Click("PreviewBtn");
            Click("ConnectionBtn");
            Connect(1);
            Click("PreviewBtn");
            Assert.True(Cam.IsStreamingVideo);
        }

        [Fact]
        public void WhiteBalanceMakesTheColourGainsEqual()
        {
            Connect(1);
            // At 1000 FPS each simulated frame sleeps (int)(1000 / 1000) = 1 ms instead of 1000 /
            // 15, about 66 ms.
            api.SetFrameRate(Cam.CHandle, 1000);
            // Red starts at 2 while the other gains are 1; Distinct leaving a single value proves
            // that all four came out equal.
            api.SetProperty(Cam.CHandle, dll.LucamProperty.GAIN_RED, 2);
            Click("PreviewBtn");

            Assert.Empty(Click("WBBtn"));

            var gains = new[] { dll.LucamProperty.GAIN_RED, dll.LucamProperty.GAIN_BLUE, dll.LucamProperty.GAIN_GRN1, dll.LucamProperty.GAIN_GRN2 };
            Assert.Single(gains.Select(g => api.GetProperty(Cam.CHandle, g)).Distinct());
        }

        [Fact]
        public void CaptureShowsTheFrame()
        {
            Connect(1);

            Assert.Empty(Click("CaptureBtn"));

            var image = Get<PictureBox>(Get<LumeneraCamera.ImageDisplay>("Image"), "imagePanel").Image;
            // A capture after connecting uses the reset format, the full 1280 x 1024 sensor.
            Assert.Equal(new Size(1280, 1024), image.Size);
        }

        [Fact]
        public void SnapshotUsesTheExposureBox()
        {
            Connect(1);
            Set("ExposureTB", 0);

            Assert.Empty(Click("SnapshotBtn"));

            var display = (LumeneraCamera.ImageDisplay)Get<Panel>("SnapshotBox").Controls[0];
            var image = (Bitmap)Get<PictureBox>(display, "imagePanel").Image;
            Assert.Equal(new Size(1280, 1024), image.Size);
            // With exposure 0 even the gradient's bright corners are black; bottom right has
            // position 1 + 1 = 2, the highest. The mask drops the alpha byte.
            Assert.Equal(0, image.GetPixel(1279, 0).ToArgb() & 0xFFFFFF);
            Assert.Equal(0, image.GetPixel(1279, 1023).ToArgb() & 0xFFFFFF);
        }

        [Fact]
        public void VersionsShowsTheSerialNumber()
        {
            Connect(1);

            // The versions window has no msgbox_text field, so Click reports its controls' texts,
            // including the label with serial 20260001.
            string shown = Assert.Single(Click("VersionBtn"));

            Assert.Contains(api.GetSerialNumber(Cam.CHandle).ToString(), shown);
        }

        [Fact]
        public void StartTestLogsEachStageAndTheBlackFrames()
        {
            // Exposure 0 on the first frame format gives all-black frames on it, so the log must
            // hold both "2 were black" and "0 were black" lines.
            Set("ff1ExposureTB", 0);
            string[] log = RunLogged("TestBtn", 1, 2);

            Assert.Contains(log, l => Regex.IsMatch(l, @"took 2 images at \S+FPS, 0 were black$"));
            Assert.Contains(log, l => l.Contains("changing frame #1 640x480"));
            Assert.Equal(2, log.Count(l => l.EndsWith(" 2 were black")));
            Assert.Equal(2, log.Count(l => l.EndsWith("Frame List: 0, 1, ")));
            Assert.Equal(5, log.Count(l => l.Contains("took 2 images at")));

            string unlogged = Path.Combine(folder, "unlogged.log");
            Set("LogFileTB", unlogged);
            // With logging off, no file may be created even though a name is set.
            Get<RadioButton>("CreateLogRB").Checked = false;
            Click("TestBtn");
            Assert.False(File.Exists(unlogged));
        }

        [Fact]
        public void SnapshotTestLogsEachStage()
        {
            // The first frame is wider than the sensor, so its snapshots fail and count as black.
            Set("ff1WidthTB", 2000);
            string[] log = RunLogged("fastFrameTestBtn", 1, 2);

            Assert.Contains(log, l => l.Contains("Stage 1 pass #0 took 2 images at"));
            Assert.Contains(log, l => l.Contains("Stage 2b pass #1 took 2 images at"));
            Assert.Equal(3, log.Count(l => l.EndsWith(", 0 were black")));
            Assert.Equal(2, log.Count(l => l.Contains("Stage 2a pass #") && l.EndsWith(", 2 were black")));
        }

        [Fact]
        public void TakeVideoTestLogsThePassesAndTheDuration()
        {
            string[] log = RunLogged("TakeVideoTestBtn", 1, 1);

            Assert.Contains(log, l => l.Contains("Pass #0 -->Took 2 images at") && l.EndsWith(", 0 were black"));
            Assert.Contains(log, l => l.Contains("Test run for"));
        }

        [Fact]
        public void QuadrantTestShowsASymmetricGradient()
        {
            Connect(1);
            // The window is still open after Click, which closes only modal windows, so it must
            // have been shown modeless.
            Click("QuadranVideoTestBtn");
            var window = Application.OpenForms.OfType<VideoFormatTest.SymmetryTest>().Single();

            Click(Get<Button>(window, "StartBtn"));
            string result = Get<Label>(window, "ResultLabel").Text;
            window.Close();

            // The character class accepts '.' and ',' so the means parse under either decimal
            // separator of the current culture.
            Func<string, double> mean = name => double.Parse(Regex.Match(result, name + @": ([\d.,]+)").Groups[1].Value);
            // The gradient rises equally along x and y. With scale 127.5 in the 8-bit default, top
            // right and bottom left both average about 127.5, top left about 63.7 and bottom right
            // about 191.2.
            Assert.Equal(mean("Top right"), mean("Bottom left"));
            Assert.True(mean("Top left") < mean("Bottom right"));
        }

        [Fact]
        public void RefusedRequestsShowTheirMessages()
        {
            // Only two simulated cameras exist by default, so index 3 is refused, and so is index
            // 0.
            Assert.Contains("camera index is invalid", Assert.Single(Connect(3)));
            Assert.Single(Connect(0));
            Assert.Equal("&Connect", Get<Button>("ConnectionBtn").Text);

            Assert.Empty(Connect(2));
            // Camera 2 is monochrome, so white balance is refused with a message.
            Assert.StartsWith("Monochrome camera", Assert.Single(Click("WBBtn")));

            Set("WidthTB", 2000);
            // Width 2000 exceeds the 1280-pixel sensor, so the simulated set-format call refuses
            // it.
            Assert.Equal("Cannot set the frame format", Assert.Single(Click("UpdateBtn")));
        }
    }
}
