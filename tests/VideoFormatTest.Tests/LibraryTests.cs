using System;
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
            Assert.Equal(new[] { "None", "Lu100 --> SN:20260001", "Lm080 --> SN:20260002" }, combo.Items.Cast<string>());

            Assert.Equal("", cam.CameraStringName());
            Assert.True(cam.CameraOpen(1));
            Assert.Equal("Lu100-->20260001", cam.CameraStringName());

            var ff = new dll.LucamFrameFormat { Width = 640, Height = 480, SubSampleX = 1, SubSampleY = 1 };
            dll.LucamSetFormat(cam.CHandle, ref ff, 15);
            api.SetProperty(cam.CHandle, dll.LucamProperty.EXPOSURE, 0);
            Assert.True(cam.CameraReset());
            Assert.Equal(1280, api.GetFormat(cam.CHandle).Width);
            Assert.Equal(10, api.GetProperty(cam.CHandle, dll.LucamProperty.EXPOSURE));

            string raw = Path.GetTempFileName();
            string std = raw + ".avi";
            Assert.False(cam.AviConvertRawToStdVideo("", raw));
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

            snap.Exposure = 0;
            api.SetProperty(cam.CHandle, dll.LucamProperty.EXPOSURE, 0);
            Assert.False(display.ImageTest(ref snap));
            Assert.False(display.ImageBlackTest(cam.CHandle));
        }
    }
}
