/*
 * Exercises LumeneraCamera's LucamClass and ImageDisplay on the simulated cameras. Each test gets
 * a new LucamClass that selects USB in the constructor and is reset and closed in Dispose, so a
 * camera opened by one test is released before the next. The tests check the camera list and
 * names, that a reset restores the defaults, AVI conversion, black-frame detection, and the save
 * prompts that SaveAsRaw answers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Lumenera.USB;
using LumeneraCamera;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The LumeneraCamera library as another program uses it.
    /// </summary>
    public class LibraryTests : IDisposable
    {
        private readonly LucamClass cam = new LucamClass();

        public LibraryTests()
        {
            Assert.True(cam.CameraSelectUSB());
        }

        public void Dispose()
        {
            cam.CameraReset();
            cam.CameraClose();
        }

        [Fact]
        public void CameraClassListsNamesResetsAndConverts()
        {
            var combo = new ComboBox();
            Assert.True(cam.fillComboWithCameraList(ref combo));
            // The serial numbers are 20260000 plus the simulated camera's index. Camera 1 is the
            // colour one and camera 2 the monochrome one.
            Assert.Equal(new[] { "None", "Lu100 --> SN:20260001", "Lm080 --> SN:20260002" }, combo.Items.Cast<string>());

            // No camera is open yet, so the name is empty.
            Assert.Equal("", cam.CameraStringName());
            Assert.True(cam.CameraOpen(1));
            Assert.Equal("Lu100-->20260001", cam.CameraStringName());

            var ff = new dll.LucamFrameFormat { Width = 640, Height = 480, SubSampleX = 1, SubSampleY = 1 };
            // Format and exposure are changed so the reset has something to undo. 1280 and 10 are
            // the simulated sensor width and starting exposure.
            dll.LucamSetFormat(cam.CHandle, ref ff, 15);
            api.SetProperty(cam.CHandle, dll.LucamProperty.EXPOSURE, 0);
            Assert.True(cam.CameraReset());
            Assert.Equal(1280, api.GetFormat(cam.CHandle).Width);
            Assert.Equal(10, api.GetProperty(cam.CHandle, dll.LucamProperty.EXPOSURE));

            string raw = Path.GetTempFileName();
            string std = raw + ".avi";
            // With an empty destination name the call must return false rather than throw.
            Assert.False(cam.AviConvertRawToStdVideo("", raw));
            // GetTempFileName has already created the raw file, so the simulated conversion finds
            // it and copies it.
            Assert.True(cam.AviConvertRawToStdVideo(std, raw));
            Assert.True(File.Exists(std));
            File.Delete(raw);
            File.Delete(std);
        }

        [Fact]
        public void ImageDisplayFindsBlackFrames()
        {
            Assert.True(cam.CameraOpen(1));
            var display = new ImageDisplay(cam);
            var snap = new dll.LucamSnapshot { Format = api.GetFormat(cam.CHandle), Exposure = 10, Gain = 1 };

            DateTime before = DateTime.Now;
            Assert.True(display.ImageTest(ref snap));
            Assert.True(display.ImageTiming >= before);
            Assert.True(display.ImageBlackTest(cam.CHandle));

            // Exposure 0 makes the simulated level scale 0, so every pixel is black. It is set
            // both in the snapshot and on the camera, so both tests see black frames.
            snap.Exposure = 0;
            api.SetProperty(cam.CHandle, dll.LucamProperty.EXPOSURE, 0);
            Assert.False(display.ImageTest(ref snap));
            Assert.False(display.ImageBlackTest(cam.CHandle));
        }

        [Fact]
        public void ImageDisplaySavesTheRawFrameAndAsksAgainAfterANewCapture()
        {
            Assert.True(cam.CameraOpen(1));
            var display = new ImageDisplay(cam);
            var conversion = new dll.LucamConversion(dll.LucamDemosaicMethod.LUCAM_DM_HIGHER_QUALITY, dll.LucamCorrectionMatrix.LUCAM_CM_DAYLIGHT);
            string raw = Path.GetTempFileName();
            // The file is first filled with twice the expected bytes. The length check then proves
            // the save rewrote it with 1280 * 1024 bytes, one per pixel of the 8-bit frame.
            File.WriteAllBytes(raw, new byte[2 * 1280 * 1024]);

            Assert.True(display.ImageCapture(ref conversion));
            SaveAsRaw(display.SaveImage, raw);
            Assert.Equal(1280 * 1024, new FileInfo(raw).Length);

            File.Delete(raw);
            // After a save, closing asks nothing, so the deleted file stays absent. After a new
            // capture, closing asks again and the file reappears.
            SaveAsRaw(display.ImageClose, raw);
            Assert.False(File.Exists(raw));
            Assert.True(display.ImageCapture(ref conversion));
            SaveAsRaw(display.ImageClose, raw);
            Assert.True(File.Exists(raw));
            File.Delete(raw);
        }

        // Runs the call and answers each modal window it opens, once and topmost first: the save
        // dialog saves as its last file type (RAW) under the given name, a message box takes OK.
        private static void SaveAsRaw(Action call, string file)
        {
            var answered = new HashSet<Form>();
            // A Windows Forms timer ticks on the UI thread's message loop, which keeps running
            // inside the modal window while call() is blocked.
            var timer = new Timer { Interval = 20 };
            timer.Tick += (sender, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                // Add returns false for a dialog that was already answered and is still open while
                // its click is pending.
                if (dialog == null || !answered.Add(dialog))
                    return;
                // The file dialog's combo boxes come in this order: file type, then file name.
                var boxes = dialog.Controls.OfType<ComboBox>().ToList();
                if (boxes.Count > 1)
                {
                    boxes[0].SelectedIndex = boxes[0].Items.Count - 1;
                    boxes[1].Text = file;
                }
                // Clicked after this tick returns, since a window it opens needs the next tick.
                Button button = dialog.Controls.OfType<Button>().First(b => b.Text == "Save" || b.Text == "OK");
                dialog.BeginInvoke((Action)button.PerformClick);
            };
            timer.Start();
            try
            {
                call();
            }
            finally
            {
                // Disposing stops the timer, so it cannot answer windows opened later.
                timer.Dispose();
            }
        }
    }
}
