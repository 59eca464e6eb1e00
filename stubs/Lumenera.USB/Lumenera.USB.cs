// Stand-in for the camera driver library (namespace Lumenera.USB) and for the cameras behind it.
// It simulates plain cameras on a 1280 x 1024 sensor: camera 1 is colour, camera 2 monochrome;
// the environment variable LUCAM_STANDIN_CAMERAS sets another number of cameras. Frames are a
// diagonal grey gradient whose level follows exposure times gain. The display windows, the links
// and the AVI codec are not rebuilt: the window, stream and link calls only check the handle.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace Lumenera.USB
{
    /// <summary>
    /// Thrown by the api calls when the camera refuses a request.
    /// </summary>
    public class LucamException : Exception
    {
        public LucamException(string message) : base(message)
        {
        }
    }

    public static class dll
    {
        public enum LucamPixelFormat { PF_8 = 0, PIXELFORMAT8 = 0, PF_16 = 1, PIXELFORMAT16 = 1 }
        public enum LucamFrameFormatFlag { FF_FLAG_NONE = 0, FF_FLAG_BINNING = 1 }
        public enum LucamProperty { EXPOSURE, GAIN, GAIN_RED, GAIN_BLUE, GAIN_GRN1, GAIN_GRN2, GAMMA, BRIGHTNESS, ColorFormat }
        public enum LucamShutterType { SHUTTER_GLOBAL, SHUTTER_ROLLING }
        public enum LucamDemosaicMethod { LUCAM_DM_HIGHER_QUALITY }
        public enum LucamCorrectionMatrix { LUCAM_CM_DAYLIGHT }
        public enum LucamStreamMode { STREAM_STOP, STREAM_START, STREAM_START_DISPLAY }
        public enum LucamExternalInterface { LUCAM_USB2, LUCAM_GIGE }
        public enum LucamAviFileType { AVI }

        public struct LucamFrameFormat
        {
            public int X;
            public int Y;
            public int Width;
            public int Height;
            public LucamFrameFormatFlag FlagsX;
            public LucamFrameFormatFlag FlagsY;
            public short SubSampleX;
            public short SubSampleY;
            public LucamPixelFormat PixelFormat;

            // The sampling factor is one value, written and read under both names.
            public short BinningX
            {
                get { return SubSampleX; }
                set { SubSampleX = value; }
            }

            public short BinningY
            {
                get { return SubSampleY; }
                set { SubSampleY = value; }
            }
        }

        public struct LucamSnapshot
        {
            public float Exposure;
            public float Gain;
            public float GainRed;
            public float GainBlue;
            public float GainGrn1;
            public float GainGrn2;
            public bool UseHwTrigger;
            public int Timeout;
            public LucamFrameFormat Format;
            public LucamShutterType ShutterType;
            public float ExposureDelay;
            public int StrobeFlags;
            public float StrobeDelay;
            public bool BufferLastFrame;
        }

        // The simulated scene is grey, so the demosaic method and the colour matrix change nothing.
        public struct LucamConversion
        {
            public LucamConversion(LucamDemosaicMethod demosaicMethod, LucamCorrectionMatrix correctionMatrix)
            {
            }
        }

        public struct LucamVersion
        {
            public int Firmware;
            public int Fpga;
            public int Api;
            public int Driver;
            public int SerialNumber;
            public int CameraId;
        }

        public static int LucamNumCameras()
        {
            return Camera.All.Length;
        }

        /// <summary>
        /// Always succeeds and ignores the interface, unlike the library, which switches the
        /// interface that later calls work over.
        /// </summary>
        public static bool LucamSelectExternInterface(LucamExternalInterface externInterface)
        {
            return true;
        }

        public static bool LucamQueryVersion(IntPtr hCamera, ref LucamVersion version)
        {
            Camera camera = Camera.Find(hCamera);
            if (camera == null)
                return false;
            version = camera.Version();
            return true;
        }

        /// <summary>
        /// frameRate is ignored and the camera's FrameRate keeps its value, unlike the library,
        /// which sets the frame rate together with the format.
        /// </summary>
        public static bool LucamSetFormat(IntPtr hCamera, ref LucamFrameFormat format, float frameRate)
        {
            Camera camera = Camera.Find(hCamera);
            if (camera == null || !Camera.Fits(format))
                return false;
            camera.Format = format;
            return true;
        }

        public static bool LucamTakeVideo(IntPtr hCamera, int numFrames, byte[] data)
        {
            Camera camera = Camera.Find(hCamera);
            return camera != null && camera.Fill(camera.Format, camera.Properties[LucamProperty.EXPOSURE], camera.Properties[LucamProperty.GAIN], numFrames, data);
        }

        public static bool LucamTakeSnapshot(IntPtr hCamera, ref LucamSnapshot snapshot, byte[] data)
        {
            Camera camera = Camera.Find(hCamera);
            return camera != null && camera.Fill(snapshot.Format, snapshot.Exposure, snapshot.Gain, 1, data);
        }

        public static bool LucamEnableFastFrames(IntPtr hCamera, ref LucamSnapshot snapshot)
        {
            Camera camera = Camera.Find(hCamera);
            if (camera == null)
                return false;
            camera.FastFrames = snapshot;
            return true;
        }

        public static bool LucamTakeFastFrame(IntPtr hCamera, byte[] data)
        {
            Camera camera = Camera.Find(hCamera);
            if (camera == null || camera.FastFrames == null)
                return false;
            LucamSnapshot snapshot = camera.FastFrames.Value;
            return camera.Fill(snapshot.Format, snapshot.Exposure, snapshot.Gain, 1, data);
        }

        public static bool LucamDisableFastFrames(IntPtr hCamera)
        {
            Camera camera = Camera.Find(hCamera);
            if (camera == null || camera.FastFrames == null)
                return false;
            camera.FastFrames = null;
            return true;
        }

        /// <summary>
        /// The conversion settings are ignored and each source pixel is read as one grey level,
        /// unlike the library, which demosaics the raw colour frame.
        /// </summary>
        public static bool LucamConvertFrameToRgb24(IntPtr hCamera, byte[] dest, byte[] src, int width, int height, LucamPixelFormat pixelFormat, ref LucamConversion conversion)
        {
            return Convert(hCamera, dest, src, width * height, pixelFormat, 1);
        }

        public static bool LucamConvertFrameToRgb48(IntPtr hCamera, byte[] dest, byte[] src, int width, int height, LucamPixelFormat pixelFormat, ref LucamConversion conversion)
        {
            return Convert(hCamera, dest, src, width * height, pixelFormat, 2);
        }

        // Writes each pixel as blue, green and red channels of channelBytes bytes (the order of a
        // Windows bitmap), each scaled by the camera's colour gain.
        private static bool Convert(IntPtr hCamera, byte[] dest, byte[] src, int pixels, LucamPixelFormat pixelFormat, int channelBytes)
        {
            Camera camera = Camera.Find(hCamera);
            int srcBytes = pixelFormat == LucamPixelFormat.PF_16 ? 2 : 1;
            if (camera == null || src.Length < pixels * srcBytes || dest.Length < pixels * 3 * channelBytes)
                return false;
            float[] gains = { camera.Gain(LucamProperty.GAIN_BLUE), (camera.Gain(LucamProperty.GAIN_GRN1) + camera.Gain(LucamProperty.GAIN_GRN2)) / 2, camera.Gain(LucamProperty.GAIN_RED) };
            int full = channelBytes == 2 ? 65535 : 255;
            for (int i = 0; i < pixels; i++)
            {
                double level = srcBytes == 2 ? (src[2 * i] | src[2 * i + 1] << 8) / 65535.0 : src[i] / 255.0;
                for (int c = 0; c < 3; c++)
                {
                    int value = (int)Math.Min(full, Math.Round(level * gains[c] * full));
                    int at = (3 * i + c) * channelBytes;
                    dest[at] = (byte)(value & 0xFF);
                    if (channelBytes == 2)
                        dest[at + 1] = (byte)(value >> 8);
                }
            }
            return true;
        }

        // The simulated scene is grey, so balancing makes the colour gains equal to the first green.
        public static bool LucamOneShotAutoWhiteBalance(IntPtr hCamera, int startX, int startY, int width, int height)
        {
            // The window arguments are ignored and no image is measured, unlike the library, which
            // balances on the given region of the streamed video.
            Camera camera = Camera.Find(hCamera);
            if (camera == null || !camera.Colour)
                return false;
            float green = camera.Properties[LucamProperty.GAIN_GRN1];
            camera.Properties[LucamProperty.GAIN_RED] = green;
            camera.Properties[LucamProperty.GAIN_BLUE] = green;
            camera.Properties[LucamProperty.GAIN_GRN2] = green;
            return true;
        }

        public static bool LucamDigitalWhiteBalance(IntPtr hCamera, int startX, int startY, int width, int height)
        {
            return LucamOneShotAutoWhiteBalance(hCamera, startX, startY, width, height);
        }

        /// <summary>
        /// No window is created here; only the handle is checked, unlike the library, which opens a
        /// display window.
        /// </summary>
        public static bool LucamCreateDisplayWindow(IntPtr hCamera, string title, uint style, int x, int y, int width, int height, int parent, int menu)
        {
            return Camera.Find(hCamera) != null;
        }

        public static bool LucamDestroyDisplayWindow(IntPtr hCamera)
        {
            return Camera.Find(hCamera) != null;
        }

        /// <summary>
        /// Nothing starts or stops streaming and no frames are shown; only the handle is checked,
        /// unlike the library.
        /// </summary>
        public static bool LucamStreamVideoControl(IntPtr hCamera, LucamStreamMode mode, int window)
        {
            return Camera.Find(hCamera) != null;
        }

        // The codec is not rebuilt: the standard file is written from the raw one as it is.
        public static bool LucamConvertRawAVIToStdVideo(IntPtr hCamera, string stdFile, string rawFile, LucamAviFileType fileType)
        {
            if (!File.Exists(rawFile))
                return false;
            File.Copy(rawFile, stdFile, true);
            return true;
        }
    }

    public static class api
    {
        public static IntPtr CameraOpen(int index)
        {
            if (index < 1 || index > Camera.All.Length)
                throw new LucamException("No camera at index " + index);
            return Camera.Open(Camera.All[index - 1]);
        }

        public static void CameraClose(IntPtr hCamera)
        {
            Camera.Get(hCamera);
            Camera.Close(hCamera);
        }

        public static void CameraReset(IntPtr hCamera)
        {
            Camera.Get(hCamera).Reset();
        }

        public static bool IsCameraValid(IntPtr hCamera)
        {
            return Camera.Find(hCamera) != null;
        }

        public static dll.LucamVersion[] EnumCameras()
        {
            return Array.ConvertAll(Camera.All, camera => camera.Version());
        }

        public static int GetCameraId(IntPtr hCamera)
        {
            return Camera.Get(hCamera).CameraId;
        }

        public static int GetSerialNumber(IntPtr hCamera)
        {
            return Camera.Get(hCamera).SerialNumber;
        }

        public static dll.LucamFrameFormat GetFormat(IntPtr hCamera)
        {
            return Camera.Get(hCamera).Format;
        }

        public static void GetResolution(IntPtr hCamera, ref int width, ref int height)
        {
            dll.LucamFrameFormat format = Camera.Get(hCamera).Format;
            width = format.Width / format.SubSampleX;
            height = format.Height / format.SubSampleY;
        }

        public static float GetFrameRate(IntPtr hCamera)
        {
            return Camera.Get(hCamera).FrameRate;
        }

        public static void SetFrameRate(IntPtr hCamera, float frameRate)
        {
            if (frameRate <= 0)
                throw new LucamException("Invalid frame rate");
            Camera.Get(hCamera).FrameRate = frameRate;
        }

        public static float GetProperty(IntPtr hCamera, dll.LucamProperty property)
        {
            Camera camera = Camera.Get(hCamera);
            if (!camera.Properties.ContainsKey(property))
                throw new LucamException("Property not supported: " + property);
            return camera.Properties[property];
        }

        public static void SetProperty(IntPtr hCamera, dll.LucamProperty property, float value)
        {
            GetProperty(hCamera, property);
            Camera.Get(hCamera).Properties[property] = value;
        }
    }

    /// <summary>
    /// One simulated camera and the handles that are open on it.
    /// </summary>
    internal class Camera
    {
        private const int SensorWidth = 1280;
        private const int SensorHeight = 1024;
        private const float StartExposure = 10;
        private const float StartGain = 1;

        public static readonly Camera[] All = Create();
        private static readonly Dictionary<IntPtr, Camera> handles = new Dictionary<IntPtr, Camera>();
        private static int lastHandle;

        public readonly bool Colour;
        public readonly int CameraId;
        public readonly int SerialNumber;
        public dll.LucamFrameFormat Format;
        public Dictionary<dll.LucamProperty, float> Properties;
        public float FrameRate = 15;
        public dll.LucamSnapshot? FastFrames;

        private Camera(int index)
        {
            Colour = index % 2 == 1;
            CameraId = Colour ? 146 : 612;
            SerialNumber = 20260000 + index;
            Reset();
        }

        private static Camera[] Create()
        {
            int count;
            if (!int.TryParse(Environment.GetEnvironmentVariable("LUCAM_STANDIN_CAMERAS"), out count))
                count = 2;
            Camera[] cameras = new Camera[Math.Max(0, count)];
            for (int i = 0; i < cameras.Length; i++)
                cameras[i] = new Camera(i + 1);
            return cameras;
        }

        public static IntPtr Open(Camera camera)
        {
            IntPtr handle = new IntPtr(++lastHandle);
            handles[handle] = camera;
            return handle;
        }

        public static void Close(IntPtr handle)
        {
            handles.Remove(handle);
        }

        public static Camera Find(IntPtr handle)
        {
            Camera camera;
            handles.TryGetValue(handle, out camera);
            return camera;
        }

        public static Camera Get(IntPtr handle)
        {
            Camera camera = Find(handle);
            if (camera == null)
                throw new LucamException("Invalid camera handle");
            return camera;
        }

        public void Reset()
        {
            Format = new dll.LucamFrameFormat { Width = SensorWidth, Height = SensorHeight, SubSampleX = 1, SubSampleY = 1, PixelFormat = dll.LucamPixelFormat.PF_8 };
            Properties = new Dictionary<dll.LucamProperty, float>
            {
                { dll.LucamProperty.EXPOSURE, StartExposure },
                { dll.LucamProperty.GAIN, StartGain },
                { dll.LucamProperty.GAMMA, 1 },
                { dll.LucamProperty.BRIGHTNESS, 0 },
                { dll.LucamProperty.ColorFormat, Colour ? 1 : 0 },
            };
            if (Colour)
                foreach (dll.LucamProperty gain in new[] { dll.LucamProperty.GAIN_RED, dll.LucamProperty.GAIN_BLUE, dll.LucamProperty.GAIN_GRN1, dll.LucamProperty.GAIN_GRN2 })
                    Properties[gain] = 1;
            FastFrames = null;
        }

        public float Gain(dll.LucamProperty colour)
        {
            return Colour ? Properties[colour] : 1;
        }

        public dll.LucamVersion Version()
        {
            return new dll.LucamVersion { Firmware = 0x0208, Fpga = 0x0103, Api = 0x0600, Driver = 0x0600, SerialNumber = SerialNumber, CameraId = CameraId };
        }

        public static bool Fits(dll.LucamFrameFormat format)
        {
            return IsFactor(format.SubSampleX) && IsFactor(format.SubSampleY)
                && format.X >= 0 && format.Y >= 0 && format.Width > 0 && format.Height > 0
                && format.X + format.Width <= SensorWidth && format.Y + format.Height <= SensorHeight;
        }

        private static bool IsFactor(short factor)
        {
            return factor == 1 || factor == 2 || factor == 4 || factor == 8;
        }

        // Fills the buffer with frames back to back, each a diagonal gradient from black at the
        // top-left pixel, whose level grows with exposure times gain and is clipped at full scale;
        // each frame takes one frame period.
        public bool Fill(dll.LucamFrameFormat format, float exposure, float gain, int frames, byte[] data)
        {
            if (!Fits(format) || frames < 1)
                return false;
            int width = format.Width / format.SubSampleX;
            int height = format.Height / format.SubSampleY;
            int bytes = format.PixelFormat == dll.LucamPixelFormat.PF_16 ? 2 : 1;
            int size = width * height * bytes;
            if (data == null || data.Length < size * frames)
                return false;
            Thread.Sleep((int)(frames * 1000 / FrameRate));
            int full = bytes == 2 ? 65535 : 255;
            double scale = full * exposure * gain / (StartExposure * StartGain) / 2;
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    double position = (double)x / Math.Max(1, width - 1) + (double)y / Math.Max(1, height - 1);
                    int value = (int)Math.Min(full, Math.Round(scale * position));
                    int at = (y * width + x) * bytes;
                    data[at] = (byte)(value & 0xFF);
                    if (bytes == 2)
                        data[at + 1] = (byte)(value >> 8);
                }
            }
            for (int k = 1; k < frames; k++)
                Buffer.BlockCopy(data, 0, data, k * size, size);
            return true;
        }
    }
}
