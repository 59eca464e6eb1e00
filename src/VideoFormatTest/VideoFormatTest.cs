/*
 * Drives one camera from a Windows Forms window: connecting by index, reading and writing frame
 * format, exposure and gain, previewing, capturing and snapshotting images, and running repeated
 * tests that switch between frame formats and count black frames. The form keeps one LucamClass in
 * cam, created on connect, and every other handler works through its handle CHandle, so the camera
 * and test groups stay disabled until a connection succeeds. RefreshProperties copies the camera
 * state into the main boxes and UpdateProperties writes them back. The three test handlers read
 * the First Frame, Second Frame and Test boxes, loop over passes and stages, and log black-frame
 * counts and frame rates through a Logger. Button captions double as state: the Connect and
 * Preview buttons decide what to do by comparing their own text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VideoFormatTest
{
    public partial class VideoFormatTest : Form
    {
        /// <summary>
        /// Caption used for most message boxes raised by this form.
        /// </summary>
        private const string title = "Video Format Test";

        /// <summary>
        /// Open camera. It is null until the first connect and is replaced by a new instance on
        /// each connect. Handlers other than connect use it without a null check and rely on their
        /// groups being disabled while no camera is open.
        /// </summary>
        private LumeneraCamera.LucamClass cam;

        /// <summary>
        /// Builds the controls, then disables every group that needs a camera, so only the index
        /// box, preset to 1, and the Connect button can be used. The log group is already disabled
        /// by the designer and is enabled on connect.
        /// </summary>
        public VideoFormatTest()
        {
            InitializeComponent();
            this.MainFrameGB.Enabled = false;
            this.FirstFrameGB.Enabled = false;
            this.SecondFrameGB.Enabled = false;
            this.TestGB.Enabled = false;
            this.CamIndexTB.Text = "1";
        }
        /// <summary>
        /// Toggles the connection, using the button caption as the state: "&amp;Connect" means no
        /// camera is open. Connecting checks the camera count, validates the index, opens the
        /// camera, enables the groups and loads the current values. Disconnecting stops any
        /// preview, closes the camera and resets the form. A failure at any step shows a message
        /// and leaves the caption, and so the state, unchanged.
        /// </summary>
        private void ConnectionBtn_Click(object sender, EventArgs e)
        {
            if (this.ConnectionBtn.Text == "&Connect")
            {
                int nb_cam;
                int index;

                // A count of zero stops here, before the index box is even read.
                nb_cam= Lumenera.USB.dll.LucamNumCameras();
                if (nb_cam == 0)
                {
                    MessageBox.Show("ERROR: Sorry no camera found", title);
                    return;
                }
                index = Convert.ToInt32(this.CamIndexTB.Text);
                // Indexes from 1 up to the number of cameras are let through. A non-numeric entry
                // throws in Convert.
                if(index<1 | index>nb_cam)
                {
                    MessageBox.Show("ERROR: Sorry the camera index is invalid", title);
                    return;
                }
                // The new instance is assigned before the open is tried, so after a failed open
                // cam holds an unopened object while the caption still reads Connect.
                cam = new LumeneraCamera.LucamClass();
                if (!cam.CameraOpen(index))
                {
                    MessageBox.Show("ERROR: Sorry cannot open connection with camera.", title);
                    return;
                }

                // This caption change is what sends the next click to the disconnect branch.
                this.ConnectionBtn.Text = "Dis&connect";
                this.MainFrameGB.Enabled = true;
                this.FirstFrameGB.Enabled = true;
                this.SecondFrameGB.Enabled = true;
                this.TestGB.Enabled = true;
                this.LogGroup.Enabled = true;
                // Loads the camera's current format, exposure and gain into the main boxes, so a
                // later Update starts from real values.
                this.RefreshProperties();

            }
            else
            {
                // A running preview is stopped the way its Stop button does it, before the close.
                if (this.PreviewBtn.Text != "&Preview")
                    this.PreviewBtn_Click(sender, e);
                // If the close fails, the form stays in its connected state with the Disconnect
                // caption, so the click can be tried again.
                if (!cam.CameraClose())
                {
                    MessageBox.Show("ERROR: Sorry cannot close connection with camera.", title);
                    return;
                }

                // Boxes are blanked with a single space rather than emptied. The 8-bit button is
                // set back as the default, and both image panels lose their displayed images.
                this.ConnectionBtn.Text = "&Connect";
                this.MainFrameGB.Enabled = false;
                this.FirstFrameGB.Enabled = false;
                this.SecondFrameGB.Enabled = false;
                this.TestGB.Enabled = false;
                this.LogGroup.Enabled = false;
                this.CreateLogRB.Checked = false;
                this.WidthTB.Text = " ";
                this.HeightTB.Text = " ";
                this.XTB.Text=" ";
                this.YTB.Text = " ";
                this.FactorTB.Text = " ";
                this.BinnedCB.Checked = false;
                this.Bit16RB.Checked = false;
                this.Bit8RB.Checked = true;
                this.ExposureTB.Text =" ";
                this.GainTB.Text = " ";

                this.SnapshotBox.Controls.Clear();
                this.CaptureBox.Controls.Clear();
            }

        }
        /// <summary>
        /// Reads the frame format, then exposure and gain, into the main boxes. A failed format
        /// read puts "---" in every box, clears all radio and check boxes and returns before any
        /// property is read. Exposure and gain share one try block, so if either read throws, both
        /// boxes show "---" even when exposure was read.
        /// </summary>
        private void RefreshProperties()
        {
            Lumenera.USB.dll.LucamFrameFormat ff = new Lumenera.USB.dll.LucamFrameFormat();
            float value=0;

            if (!this.cam.CameraFrameFormat(ref ff))
            {
                MessageBox.Show("Cannot read the frame format", "Reading frame format");
                this.WidthTB.Text = "---";
                this.HeightTB.Text = "---";
                this.XTB.Text = "---";
                this.YTB.Text = "---";
                this.FactorTB.Text = "---";
                this.Bit16RB.Checked = false;
                this.Bit8RB.Checked = false;
                this.BinnedCB.Checked = false;
                this.ExposureTB.Text="---";
                this.GainTB.Text= "---";
                return;
            }
            this.WidthTB.Text = ff.Width.ToString();
            this.HeightTB.Text = ff.Height.ToString();
            this.XTB.Text = ff.X.ToString();
            this.YTB.Text = ff.Y.ToString();
            this.FactorTB.Text = ff.BinningX.ToString();
            // A pixel format other than PF_8 or PF_16 matches neither test and leaves both radio
            // buttons as they were.
            if (ff.PixelFormat == Lumenera.USB.dll.LucamPixelFormat.PF_8)
            {
                this.Bit8RB.Checked = true;
                this.Bit16RB.Checked = false;
            }
            if (ff.PixelFormat == Lumenera.USB.dll.LucamPixelFormat.PF_16)
            {
                Bit8RB.Checked = false;
                Bit16RB.Checked = true;
            }
            // The binned box is checked only when FlagsX equals FF_FLAG_BINNING exactly. FlagsY is
            // not looked at.
            this.BinnedCB.Checked = false;
            if (ff.FlagsX == Lumenera.USB.dll.LucamFrameFormatFlag.FF_FLAG_BINNING)
            {
                this.BinnedCB.Checked = true;
            }
            try
            {
                value = Lumenera.USB.api.GetProperty(cam.CHandle, Lumenera.USB.dll.LucamProperty.EXPOSURE);
                this.ExposureTB.Text=value.ToString();
                value = Lumenera.USB.api.GetProperty(cam.CHandle, Lumenera.USB.dll.LucamProperty.GAIN);
                this.GainTB.Text=value.ToString();
            }
            catch
            {
                MessageBox.Show("Cannot read exposure or gain", "Property Reading");
                this.ExposureTB.Text = "---";
                this.GainTB.Text = "---";
            }
        }
        /// <summary>
        /// Registered by the designer but empty. All setup happens in the constructor.
        /// </summary>
        private void VideoFormatTest_Load(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Re-reads the camera and overwrites any box edits not yet sent with Update.
        /// </summary>
        private void RefreshBtn_Click(object sender, EventArgs e)
        {
            this.RefreshProperties();
        }
        /// <summary>
        /// Writes the main boxes to the camera. It first reads the current format, so fields the
        /// form does not hold keep their camera values. It then fills in size, offset, sampling,
        /// pixel format and binning, and refuses to go on while AVI recording is active. A running
        /// video stream is stopped around LucamSetFormat and restarted after it. Exposure and gain
        /// are written last, and RefreshProperties then shows what the camera ended up with. Every
        /// early return skips that refresh.
        /// </summary>
        private void UpdateProperties()
        {
            /* Flags to know if we need to restore the state */
            bool with_video=false;
            bool with_avi = false;
            Lumenera.USB.dll.LucamFrameFormat ff = new Lumenera.USB.dll.LucamFrameFormat();

            // Both streaming states are captured before anything changes, so a stopped stream can
            // be restarted after the format change.
            with_avi= this.cam.IsStreamingAVI;
            with_video = this.cam.IsStreamingVideo;

            if (!this.cam.CameraFrameFormat(ref ff))
            {
                MessageBox.Show("Error: Cannot read frame format", title);
                return;
            }

            // Convert throws on non-numeric text before anything is sent to the camera. This
            // includes the single space left in the boxes by disconnect.
            ff.Width = Convert.ToInt32(this.WidthTB.Text);
            ff.Height = Convert.ToInt32(this.HeightTB.Text);
            ff.X = Convert.ToInt32(this.XTB.Text);
            ff.Y = Convert.ToInt32(this.YTB.Text);
            ff.SubSampleX = (short)Convert.ToInt32(this.FactorTB.Text);
            // Sampling is applied equally on both axes. With a box value of 2, SubSampleX and
            // SubSampleY are both 2, and by the size arithmetic in TestImageCapture a 640x480
            // region gives 320x240 pixels.
            ff.SubSampleY = ff.SubSampleX;
            if (this.Bit8RB.Checked)
            {
                ff.PixelFormat = Lumenera.USB.dll.LucamPixelFormat.PF_8;
            }
            if (this.Bit16RB.Checked)
            {
                ff.PixelFormat = Lumenera.USB.dll.LucamPixelFormat.PF_16;
            }
            // Binning flags follow the box: cleared here, and set again when it is checked.
            ff.FlagsX = Lumenera.USB.dll.LucamFrameFormatFlag.FF_FLAG_NONE;
            ff.FlagsY = Lumenera.USB.dll.LucamFrameFormatFlag.FF_FLAG_NONE;
            if (this.BinnedCB.Checked)
            {
                ff.FlagsX = Lumenera.USB.dll.LucamFrameFormatFlag.FF_FLAG_BINNING;
                ff.FlagsY = Lumenera.USB.dll.LucamFrameFormatFlag.FF_FLAG_BINNING;
            }
            // This check comes after the boxes are parsed, so a bad entry throws before this
            // message can appear.
            if (with_avi == true)
            {
                MessageBox.Show("ERROR: You are currently recording some video, please stop this process before changing camera properties", title);
                return;
            }
            if (with_video)
            {
                // A failed stop returns with the camera format untouched.
                if (!cam.VideoObject.VideoStreamStop())
                {
                    MessageBox.Show("ERROR: Cannot stop Stream", title);
                    return;
                }
            }

            // If the format is rejected, a stream stopped above is left stopped, and exposure and
            // gain are not written.
            if (!Lumenera.USB.dll.LucamSetFormat(cam.CHandle, ref ff, 5000))
            {
                MessageBox.Show("Cannot set the frame format", title);
                return;
            }
            if (with_video)
            {
                // If the restart fails, exposure and gain are not written and the boxes are not
                // refreshed.
                if (!cam.VideoObject.VideoStreamStart(true))
                {
                    MessageBox.Show("Cannot restart video stream", title);
                    return;
                }
            }
            try
            {
                // A bad number in either box, or a failed write, goes to the catch. When only the
                // gain step fails, exposure has already been written.
                Lumenera.USB.api.SetProperty(cam.CHandle, Lumenera.USB.dll.LucamProperty.EXPOSURE, Convert.ToSingle(this.ExposureTB.Text));
                Lumenera.USB.api.SetProperty(cam.CHandle, Lumenera.USB.dll.LucamProperty.GAIN, Convert.ToSingle(this.GainTB.Text));
            }
            catch
            {
                MessageBox.Show("Cannot write gain and Exposure", title);
            }
            // Reloads the boxes so they show the values the camera accepted, not the ones typed.
            this.RefreshProperties();
        }
        private void UpdateBtn_Click(object sender, EventArgs e)
        {
            this.UpdateProperties();
        }
        /// <summary>
        /// Starts or stops live preview, keyed on the caption. Starting docks a VideoPreview bound
        /// to cam into the output panel and starts the stream. It enables White Balance only for
        /// colour cameras and Capture in every case. Stopping halts the stream, removes the preview
        /// by clearing the panel and disables both buttons. The disconnect branch calls this
        /// handler to stop a running preview.
        /// </summary>
        private void PreviewBtn_Click(object sender, EventArgs e)
        {
            if(this.PreviewBtn.Text=="&Preview")
            {
                LumeneraCamera.VideoPreview v = new LumeneraCamera.VideoPreview();
                v.Location = new Point(0, 0);
                v.Dock = DockStyle.Fill;
                v.camera =this.cam;
                
                this.OutputPanel.Controls.Add(v);
                this.PreviewBtn.Text = "Sto&p";

                cam.VideoObject.VideoStreamStart(true);
                if (!cam.IsMono)
                {
                    this.WBBtn.Enabled = true;
                }
                this.CaptureBtn.Enabled = true;
            }
            else
            {
                cam.VideoObject.VideoStreamStop();
                this.PreviewBtn.Text = "&Preview";
                this.OutputPanel.Controls.Clear();
                this.WBBtn.Enabled = false;
                this.CaptureBtn.Enabled = false;
            }
        }
        /// <summary>
        /// Shows the about dialog modally for the open camera's handle. The form is blocked until
        /// the dialog closes.
        /// </summary>
        private void VersionBtn_Click(object sender, EventArgs e)
        {
            LumeneraCamera.AboutForm v = new LumeneraCamera.AboutForm();
            v.cameraHandle = cam.CHandle;
            v.ShowDialog();
        }
        /// <summary>
        /// Runs white balance only after three checks, in order: the handle is still valid, the
        /// camera is colour, and video is streaming. Each failed check shows its own message and
        /// returns. In practice this means Preview must be running.
        /// </summary>
        private void WBBtn_Click(object sender, EventArgs e)
        {
            if (Lumenera.USB.api.IsCameraValid(cam.CHandle) != true)
            {
                MessageBox.Show("Camera is no  longue valid", title);
                return;
            }
            if (cam.IsMono)
            {
                MessageBox.Show("Monochrome camera, cannot perform white balance calculation", title);
                return;
            }
            if (cam.IsStreaming == false)
            {
                MessageBox.Show("Need to stream video to perform white Balance adjustement", title);
                return;
            }
            cam.CameraWhiteBalance();
        }
        /// <summary>
        /// Grabs one image through ImageDisplay.ImageCapture and shows it in the capture panel. The
        /// panel is cleared first, so a failed capture leaves it empty rather than showing the
        /// previous image.
        /// </summary>
        private void CaptureBtn_Click(object sender, EventArgs e)
        {
            this.CaptureBox.Controls.Clear();
            if (Lumenera.USB.api.IsCameraValid(cam.CHandle) != true)
            {
                MessageBox.Show("Camera is no  longue valid", "Capturing Image");
                return;
            }
            LumeneraCamera.ImageDisplay imgdis = new LumeneraCamera.ImageDisplay(this.cam);
            // Higher-quality demosaic with the daylight correction matrix. The snapshot handler
            // uses the same pair.
            Lumenera.USB.dll.LucamConversion conversion = new Lumenera.USB.dll.LucamConversion(Lumenera.USB.dll.LucamDemosaicMethod.LUCAM_DM_HIGHER_QUALITY, Lumenera.USB.dll.LucamCorrectionMatrix.LUCAM_CM_DAYLIGHT);

            if (!imgdis.ImageCapture(ref conversion))
            {
                MessageBox.Show("Cannot Capture Image", "Capturing Image");
                return;
            }
            imgdis.Location = new Point(0, 0);
            imgdis.Dock = DockStyle.Fill;
            imgdis.Name = "Image";
            this.CaptureBox.Controls.Add(imgdis);
        }
        /// <summary>
        /// Takes one snapshot and shows it in the snapshot panel. It uses the camera's current
        /// format, with exposure and gain typed in the main boxes. Unlike Capture, the panel is
        /// cleared only after success, so a failed snapshot keeps the previous image.
        /// </summary>
        private void SnapshotBtn_Click(object sender, EventArgs e)
        {
            Lumenera.USB.dll.LucamSnapshot shot = new Lumenera.USB.dll.LucamSnapshot();

            // The format is read fresh from the camera, so unsent edits to the size boxes do not
            // affect the snapshot. Exposure and gain, by contrast, come from the boxes and must
            // parse as numbers.
            Lumenera.USB.dll.LucamFrameFormat frame = Lumenera.USB.api.GetFormat(this.cam.CHandle);

            shot.BufferLastFrame = false;
            shot.Exposure = Convert.ToSingle(this.ExposureTB.Text);
            shot.ExposureDelay = 0;
            shot.Format.BinningX = frame.BinningX;
            shot.Format.BinningY= frame.BinningY;
            shot.Format.FlagsX = frame.FlagsX;
            shot.Format.FlagsY= frame.FlagsY;
            shot.Format.Height = frame.Height;
            shot.Format.PixelFormat = frame.PixelFormat;
            shot.Format.Width = frame.Width;
            shot.Format.X = frame.X;
            shot.Format.Y = frame.Y;
            shot.Gain = Convert.ToSingle(this.GainTB.Text);
            // Colour gains are read only on colour cameras. A failure is swallowed, leaving any
            // gains assigned before the throw and defaults for the rest.
            if (!cam.IsMono)
            {
                try
                {
                    shot.GainRed = Lumenera.USB.api.GetProperty(this.cam.CHandle, Lumenera.USB.dll.LucamProperty.GAIN_RED);
                    shot.GainBlue = Lumenera.USB.api.GetProperty(this.cam.CHandle, Lumenera.USB.dll.LucamProperty.GAIN_BLUE);
                    shot.GainGrn1 = Lumenera.USB.api.GetProperty(this.cam.CHandle, Lumenera.USB.dll.LucamProperty.GAIN_GRN1);
                    shot.GainGrn2 = Lumenera.USB.api.GetProperty(this.cam.CHandle, Lumenera.USB.dll.LucamProperty.GAIN_GRN2);
                }
                catch
                {
                }
            }
            // Global shutter, no strobe or hardware trigger, timeout 5000.
            shot.ShutterType = Lumenera.USB.dll.LucamShutterType.SHUTTER_GLOBAL;
            shot.StrobeDelay = 0;
            shot.StrobeFlags = 0;
            shot.Timeout = 5000;
            shot.UseHwTrigger = false;
            LumeneraCamera.ImageDisplay imgdis = new LumeneraCamera.ImageDisplay(this.cam);
            Lumenera.USB.dll.LucamConversion conversion = new Lumenera.USB.dll.LucamConversion(Lumenera.USB.dll.LucamDemosaicMethod.LUCAM_DM_HIGHER_QUALITY, Lumenera.USB.dll.LucamCorrectionMatrix.LUCAM_CM_DAYLIGHT);

            
            if (!imgdis.ImageSnapshot(ref shot, ref conversion))
            {
                MessageBox.Show("Cannot Capture Image", "Capturing Snapshot");
                return;
            }
            imgdis.Location = new Point(0, 0);
            imgdis.Dock = DockStyle.Fill;
            imgdis.Name = "Image";


            this.SnapshotBox.Controls.Clear();
            this.SnapshotBox.Controls.Add(imgdis);
        }
        /// <summary>
        /// Copies a frame format into the main boxes: size, offset, sampling taken from SubSampleX,
        /// and pixel format. The binned box and the exposure and gain boxes are left alone.
        /// </summary>
        private void settingUpFrame(ref Lumenera.USB.dll.LucamFrameFormat ff)
        {
            this.WidthTB.Text = ff.Width.ToString();
            this.HeightTB.Text = ff.Height.ToString();
            this.XTB.Text = ff.X.ToString();
            this.YTB.Text = ff.Y.ToString();
            this.FactorTB.Text = ff.SubSampleX.ToString();
            if (ff.PixelFormat == Lumenera.USB.dll.LucamPixelFormat.PF_8)
            {
                this.Bit8RB.Checked = true;
                this.Bit16RB.Checked = false;
            }
            else
            {
                this.Bit8RB.Checked = false;
                this.Bit16RB.Checked = false;
            }
        }
        /// <summary>
        /// Takes one video frame of format ff, converts it to RGB with conversion and hands the
        /// result to imageDisplay as a bitmap. It returns false, leaving imageDisplay unchanged, if
        /// the handle is invalid, the frame cannot be taken or the conversion fails.
        /// </summary>
        private bool TestImageCapture(Object camera, ref Lumenera.USB.dll.LucamFrameFormat ff, ref Lumenera.USB.dll.LucamConversion conversion, ref PictureBox imageDisplay)
        {
            int buffsize = 0;
            int bitmapsize = 0;
            LumeneraCamera.LucamClass cam = (LumeneraCamera.LucamClass)camera;

            if (Lumenera.USB.api.IsCameraValid(cam.CHandle) == false)
            {
                return false;
            }
            // Raw frame size in bytes: one byte per sampled pixel, or two for PF_16. For 640x480
            // with sampling 1 that is 307200 bytes in 8-bit or 614400 in 16-bit. With sampling 2
            // it is 320*240 = 76800 bytes in 8-bit.
            buffsize = (ff.Width / ff.SubSampleX) * (ff.Height / ff.SubSampleY);
            if (ff.PixelFormat == Lumenera.USB.dll.LucamPixelFormat.PF_16)
            {
                buffsize = buffsize * 2;
            }
            // The RGB buffer is three times the raw size, one sample per channel. For 640x480,
            // 8-bit gives 307200 * 3 = 921600 bytes for 24 bpp, and 16-bit gives 614400 * 3 =
            // 1843200 bytes for 48 bpp.
            bitmapsize = buffsize * 3;

            byte[] buffimage = new byte[buffsize];
            byte[] bitmapimage = new byte[bitmapsize];
            
            // Takes one video frame into the raw buffer before any bitmap is allocated, so a
            // failure here allocates nothing to dispose.
            if (!Lumenera.USB.dll.LucamTakeVideo(this.cam.CHandle, 1, buffimage))
            {
                return false;
            }
            Bitmap bmp;
                
            if (ff.PixelFormat == Lumenera.USB.dll.LucamPixelFormat.PF_8)
            {
                // The bitmap pixel format matches the conversion chosen below: 24 bpp for 8-bit
                // frames and 48 bpp for 16-bit.
                bmp = new System.Drawing.Bitmap(ff.Width / ff.SubSampleX, ff.Height / ff.SubSampleY, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            }
            else
            {
                bmp = new System.Drawing.Bitmap(ff.Width / ff.SubSampleX, ff.Height / ff.SubSampleY, System.Drawing.Imaging.PixelFormat.Format48bppRgb);
            }


            System.Drawing.Imaging.BitmapData bmpdat = new System.Drawing.Imaging.BitmapData();
            System.Drawing.Rectangle rect = new System.Drawing.Rectangle(0, 0, ff.Width / ff.SubSampleX, ff.Height / ff.SubSampleY);


            
            // The bits stay locked from here until UnlockBits. Every early return below unlocks and
            // disposes the bitmap first.
            bmpdat= bmp.LockBits(rect, System.Drawing.Imaging.ImageLockMode.ReadWrite, bmp.PixelFormat, bmpdat);

            if (ff.PixelFormat == Lumenera.USB.dll.LucamPixelFormat.PF_8)
            {
                if (!Lumenera.USB.dll.LucamConvertFrameToRgb24(this.cam.CHandle, bitmapimage, buffimage, ff.Width / ff.SubSampleX, ff.Height / ff.SubSampleY, Lumenera.USB.dll.LucamPixelFormat.PF_8, ref conversion))
                {
                    bmp.UnlockBits(bmpdat);
                    bmp.Dispose();
                    return false;
                }
            }
            else
            {
                if (!Lumenera.USB.dll.LucamConvertFrameToRgb48(this.cam.CHandle, bitmapimage, buffimage,ff.Width/ff.SubSampleX,ff.Height/ff.SubSampleY, Lumenera.USB.dll.LucamPixelFormat.PF_16, ref conversion))
                {
                    bmp.UnlockBits(bmpdat);
                    bmp.Dispose();
                    return false;
                }
            }
            // Copies the converted RGB bytes into the locked bits in one block, then unlocks them
            // so the bitmap can be used.
            System.Runtime.InteropServices.Marshal.Copy(bitmapimage, 0, bmpdat.Scan0, bitmapsize);
            bmp.UnlockBits(bmpdat);
            // Rotate180FlipX is the same as a vertical flip, so the converted rows are shown
            // upside down relative to their buffer order.
            bmp.RotateFlip(RotateFlipType.Rotate180FlipX);
            // The bitmap passes to the picture box and is not disposed here.
            imageDisplay.Image = bmp;
            return true;
        }
        /// <summary>
        /// Format-switch stress test on the live stream. It saves the camera's format, exposure and
        /// gain, and builds frame1 and frame2 from the two frame groups. Each pass then runs stage
        /// 1, which stops and starts the stream on the saved format nbstage1 times. Stage 2
        /// switches to frame1 and then frame2 nbstage2 times, with a black-frame check after every
        /// start. Everything runs on the UI thread, and the window caption carries the progress
        /// text that also goes to the log.
        /// </summary>
        private void TestBtn_Click(object sender, EventArgs e)
        {
            // Default log path. It is replaced by the box text whenever the box is not empty.
            string logfile = ".\\VideoFormatTest.log";
            float fps = 0;
            int cnt;

            // The typed count must be numeric.
            int imgcount = Convert.ToInt32(this.NbImagesTB.Text);

            this.TestBtn.Text = "Running";
            this.TestBtn.Enabled = false;
            
            if (this.LogFileTB.Text.Length > 0)
            {
                logfile = this.LogFileTB.Text;
            }
            // A logger is created even when logging is off, because the radio button only switches
            // EnableLog. Both returns below call Close.
            Logger.Logger logger = new Logger.Logger(logfile);
            
            if (this.CreateLogRB.Checked)
            {
                logger.EnableLog(true);
            }
            else
            {
                logger.EnableLog(false);
            }
            // A running stream blocks the test. The button is restored before returning.
            if (this.cam.IsStreaming)
            {
                
                MessageBox.Show("ERROR: Please Stop Streaming", title);
                logger.Add("Cannot start program, already streaming video");
                logger.Close();
                this.TestBtn.Text = "Start Test";
                this.TestBtn.Enabled = true;
                return;
            }
            logger.Add("Preparing the 2 format to test with");
            int nbpass=0;
            int nbstage1=0;
            int nbstage2=0;
            int delay1=0;
            int delay2=0;
            float dexpo=0;
            float dgain=0;
            Lumenera.USB.dll.LucamFrameFormat frame1 = new Lumenera.USB.dll.LucamFrameFormat();
            Lumenera.USB.dll.LucamFrameFormat frame2 = new Lumenera.USB.dll.LucamFrameFormat();

            // Saves the camera's current format, exposure and gain. Each pass starts and ends by
            // restoring them, so a completed test leaves the camera in its original setup.
            Lumenera.USB.dll.LucamFrameFormat mframe = Lumenera.USB.api.GetFormat(cam.CHandle);

            dexpo = Lumenera.USB.api.GetProperty(cam.CHandle, Lumenera.USB.dll.LucamProperty.EXPOSURE);
            dgain = Lumenera.USB.api.GetProperty(cam.CHandle, Lumenera.USB.dll.LucamProperty.GAIN);
            
            // The sampling box goes to BinningX and BinningY for both test frames.
            frame1.BinningX = (short)Convert.ToInt32(ff1SamplingTB.Text);
            frame1.BinningY = (short)Convert.ToInt32(ff1SamplingTB.Text);
            frame1.FlagsX = Lumenera.USB.dll.LucamFrameFormatFlag.FF_FLAG_NONE;
            frame1.FlagsY = Lumenera.USB.dll.LucamFrameFormatFlag.FF_FLAG_NONE;
            if (ff1BinnedCB.Checked)
            {
                frame1.FlagsX = Lumenera.USB.dll.LucamFrameFormatFlag.FF_FLAG_BINNING;
                frame1.FlagsY = Lumenera.USB.dll.LucamFrameFormatFlag.FF_FLAG_BINNING;
            }
            frame1.Height = Convert.ToInt32(ff1HeightTB.Text);
            // PF_8 is the default, and PF_16 is used only when the 16-bit button is checked.
            frame1.PixelFormat = Lumenera.USB.dll.LucamPixelFormat.PF_8;
            if (ff116bitRB.Checked)
            {
                frame1.PixelFormat = Lumenera.USB.dll.LucamPixelFormat.PF_16;
            }
            frame1.X = Convert.ToInt32(ff1XTB.Text);
            frame1.Y = Convert.ToInt32(ff1YTB.Text);
            frame1.Width = Convert.ToInt32(ff1WidthTB.Text);
            
            frame2.BinningX = (short)Convert.ToInt32(ff2SamplingTB.Text);
            frame2.BinningY = (short)Convert.ToInt32(ff2SamplingTB.Text);
            frame2.FlagsX = Lumenera.USB.dll.LucamFrameFormatFlag.FF_FLAG_NONE;
            frame2.FlagsY = Lumenera.USB.dll.LucamFrameFormatFlag.FF_FLAG_NONE;
            if (ff2BinnedCB.Checked)
            {
                frame2.FlagsX = Lumenera.USB.dll.LucamFrameFormatFlag.FF_FLAG_BINNING;
                frame2.FlagsY = Lumenera.USB.dll.LucamFrameFormatFlag.FF_FLAG_BINNING;
            }
            frame2.Height = Convert.ToInt32(ff2HeightTB.Text);
            frame2.PixelFormat = Lumenera.USB.dll.LucamPixelFormat.PF_8;
            if (ff216bitRB.Checked)
            {
                frame2.PixelFormat = Lumenera.USB.dll.LucamPixelFormat.PF_16;
            }
            frame2.X = Convert.ToInt32(ff2XTB.Text);
            frame2.Y = Convert.ToInt32(ff2YTB.Text);
            frame2.Width = Convert.ToInt32(ff2WidthTB.Text);
            // Repetition counts and millisecond waits. With the default 10 passes, 10 stage-1 runs
            // and 10 stage-2 runs, a test makes 10 × (10 + 2 × 10) = 300 black-frame checks of
            // imgcount images each.
            nbpass = Convert.ToInt32(TestNBPassTB.Text);
            nbstage1 = Convert.ToInt32(TestStage1NBTB.Text);
            nbstage2 = Convert.ToInt32(TestStage2NBTB.Text);
            delay1 = Convert.ToInt32(TestDelay1TB.Text);
            delay2 = Convert.ToInt32(TestDelay2TB.Text);

            // One ImageDisplay is reused for every check. BlackFrameList is read right after the
            // check it belongs to.
            LumeneraCamera.ImageDisplay im = new LumeneraCamera.ImageDisplay(this.cam);

            for (int i = 0; i < nbpass; i++)
            {
                this.Text = String.Format("Test Pass #{0} --> setting Main frame {1}x{2} ", i, mframe.Width, mframe.Height);
                logger.Add(this.Text);
                Lumenera.USB.dll.LucamSetFormat(cam.CHandle, ref mframe, 1000);
                Lumenera.USB.api.SetProperty(cam.CHandle, Lumenera.USB.dll.LucamProperty.EXPOSURE, dexpo);
                Lumenera.USB.api.SetProperty(cam.CHandle, Lumenera.USB.dll.LucamProperty.GAIN, dgain);

                
                for (int j = 0; j < nbstage1; j++)
                {
                    /* Stop/Start on the main frame */
                    this.Text = String.Format("Test Pass #{0} --> Stop/Start main frame #{1} {2}x{3}", i, j, mframe.Width, mframe.Height);
                    logger.Add(this.Text);
                    // The stream is started with no display, and delay1 ms pass before the check
                    // begins.
                    Lumenera.USB.dll.LucamStreamVideoControl(cam.CHandle, Lumenera.USB.dll.LucamStreamMode.STREAM_START, 0);
                    System.Threading.Thread.Sleep(delay1);
                    // The returned count is logged as the black frames among imgcount images, and
                    // fps is logged as the measured frame rate.
                    cnt = im.ImageTimedBlackTest(cam.CHandle, imgcount, ref fps);

                    logger.Add(String.Format("took {0} images at {1}FPS, {2} were black", imgcount, fps, cnt));
                    if (cnt > 0)
                    {
                        logger.Add("Frame List: " + im.BlackFrameList);
                    }
                    // The stream is stopped so each iteration measures a fresh start.
                    Lumenera.USB.dll.LucamStreamVideoControl(cam.CHandle, Lumenera.USB.dll.LucamStreamMode.STREAM_STOP, 0);
                }
                // Stage 2 runs nbstage2 times. Each cycle goes main to first frame and then
                // to second frame, with delay2 ms after each stream start.
                for (int k = 0; k < nbstage2; k++)
                {
                    /* Passage mainFrame => Frame1 */
                    this.Text = String.Format("Test Pass#{0} --> changing frame #{1} {2}x{3}", i, k, frame1.Width, frame1.Height);
                    logger.Add(this.Text);
                    // The format is changed while the stream is stopped. Frame 1 exposure and gain
                    // are parsed from the boxes on every iteration, so the boxes must stay numeric
                    // throughout the run.
                    Lumenera.USB.dll.LucamSetFormat(cam.CHandle, ref frame1, 1000);
                    Lumenera.USB.api.SetProperty(cam.CHandle, Lumenera.USB.dll.LucamProperty.EXPOSURE, Convert.ToSingle(ff1ExposureTB.Text));
                    Lumenera.USB.api.SetProperty(cam.CHandle, Lumenera.USB.dll.LucamProperty.GAIN, Convert.ToSingle(ff1GainTB.Text));
                    Lumenera.USB.dll.LucamStreamVideoControl(cam.CHandle, Lumenera.USB.dll.LucamStreamMode.STREAM_START, 0);
                    System.Threading.Thread.Sleep(delay2);
                    cnt = im.ImageTimedBlackTest(cam.CHandle, imgcount, ref fps);
                    logger.Add(String.Format("took {0} images at {1}FPS, {2} were black", imgcount, fps, cnt));
                    if (cnt > 0)
                    {
                        logger.Add("Frame List: " + im.BlackFrameList);
                    }
                    Lumenera.USB.dll.LucamStreamVideoControl(cam.CHandle, Lumenera.USB.dll.LucamStreamMode.STREAM_STOP, 0);
                    /* Passage Frame1 => Frame2 */
                    Lumenera.USB.dll.LucamSetFormat(cam.CHandle, ref frame2, 1000);
                    this.Text = String.Format("Test Pass#{0} --> changing frame #{1} {2}x{3}", i, k, frame2.Width, frame2.Height);
                    logger.Add(this.Text);
                    Lumenera.USB.api.SetProperty(cam.CHandle, Lumenera.USB.dll.LucamProperty.EXPOSURE, Convert.ToSingle(ff2ExposureTB.Text));
                    Lumenera.USB.api.SetProperty(cam.CHandle, Lumenera.USB.dll.LucamProperty.GAIN, Convert.ToSingle(ff2GainTB.Text));
                    Lumenera.USB.dll.LucamStreamVideoControl(cam.CHandle, Lumenera.USB.dll.LucamStreamMode.STREAM_START, 0);
                    System.Threading.Thread.Sleep(delay2);
                    cnt = im.ImageTimedBlackTest(cam.CHandle, imgcount, ref fps);
                    logger.Add(String.Format("took {0} images at {1}FPS, {2} were black", imgcount, fps, cnt));
                    if (cnt > 0)
                    {
                        logger.Add("Frame List: " + im.BlackFrameList);
                    }
                    Lumenera.USB.dll.LucamStreamVideoControl(cam.CHandle, Lumenera.USB.dll.LucamStreamMode.STREAM_STOP, 0);
                }
                // Puts the saved main format, exposure and gain back at the end of the pass, which
                // is also the state the camera is left in after the last pass.
                Lumenera.USB.dll.LucamSetFormat(cam.CHandle, ref mframe, 1000);
                Lumenera.USB.api.SetProperty(cam.CHandle, Lumenera.USB.dll.LucamProperty.EXPOSURE, dexpo);
                Lumenera.USB.api.SetProperty(cam.CHandle, Lumenera.USB.dll.LucamProperty.GAIN, dgain);
                
            }
            logger.Close();
            this.TestBtn.Text = "Start Test";
            this.TestBtn.Enabled = true;
        }

        /// <summary>
        /// Lets the user pick the log path. The dialog result is not checked, and the box takes
        /// whatever FileName holds when the dialog closes.
        /// </summary>
        private void BrowseBtn_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFile = new SaveFileDialog();

            saveFile.FileName = this.LogFileTB.Text;
            saveFile.ShowDialog();
            this.LogFileTB.Text = saveFile.FileName;
        }

        /// <summary>
        /// Same pass and stage structure as the stream test, but with snapshots. Three
        /// LucamSnapshot settings are built: slot 0 from the main boxes, slot 1 from the first
        /// frame and slot 2 from the second. Each pass runs stage 1 with slot 0, then stage 2
        /// alternates slots 1 and 2. The settings are handed to ImageTimedBlackTest with each
        /// check, so no format is set on the camera here and nothing needs restoring afterwards.
        /// Waits come after each check rather than between a start and a check.
        /// </summary>
        private void fastFrameTestBtn_Click(object sender, EventArgs e)
        {
          
            string logfile = ".\\VideoFormatTest.log";
            float fps = 0;
            int cnt;

            // The image count is parsed before the button is disabled, so a bad entry throws with
            // the button still enabled.
            int imgcount = Convert.ToInt32(this.NbImagesTB.Text);
            // Slot 0 holds the main settings, slot 1 the first frame and slot 2 the second frame.
            Lumenera.USB.dll.LucamSnapshot[] imginfo = new Lumenera.USB.dll.LucamSnapshot[3];

            this.fastFrameTestBtn.Text = "Running";
            this.fastFrameTestBtn.Enabled = false;

            if (this.LogFileTB.Text.Length > 0)
            {
                logfile = this.LogFileTB.Text;
            }
            Logger.Logger logger = new Logger.Logger(logfile);

            if (this.CreateLogRB.Checked)
            {
                logger.EnableLog(true);
            }
            else
            {
                logger.EnableLog(false);
            }
            if (this.cam.IsStreaming)
            {

                MessageBox.Show("ERROR: Please Stop Streaming", title);
                logger.Add("Cannot start program, already streaming video");
                logger.Close();
                this.fastFrameTestBtn.Text = "Snapshot Test";
                this.fastFrameTestBtn.Enabled = true;
                return;
            }
            logger.Add("Preparing the 2 format to test with");
            int nbpass = 0;
            int nbstage1 = 0;
            int nbstage2 = 0;
            int delay1 = 0;
            int delay2 = 0;

            // Fields shared by all three slots: no buffered frame, no exposure delay, colour gains
            // read from the camera, rolling shutter, no strobe, timeout 3000 and no hardware
            // trigger. A LucamException on the gains shows one message per slot, up to three, and
            // the loop carries on.
            for (int ind=0 ; ind< 3 ; ind++)
            {
                imginfo[ind].BufferLastFrame = false;
                imginfo[ind].ExposureDelay = 0;
                try
                {
                    imginfo[ind].GainBlue = Lumenera.USB.api.GetProperty(cam.CHandle, Lumenera.USB.dll.LucamProperty.GAIN_BLUE);
                    imginfo[ind].GainGrn1 = Lumenera.USB.api.GetProperty(cam.CHandle, Lumenera.USB.dll.LucamProperty.GAIN_GRN1);
                    imginfo[ind].GainGrn2 = Lumenera.USB.api.GetProperty(cam.CHandle, Lumenera.USB.dll.LucamProperty.GAIN_GRN2);
                    imginfo[ind].GainRed = Lumenera.USB.api.GetProperty(cam.CHandle, Lumenera.USB.dll.LucamProperty.GAIN_RED);
                }
                catch (Lumenera.USB.LucamException ex)
                {
                    MessageBox.Show(String.Format("Cannot read video gain for camera. \n{0}\n{1}", ex.Message, ex.StackTrace), "Test", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                imginfo[ind].ShutterType = Lumenera.USB.dll.LucamShutterType.SHUTTER_ROLLING;
                imginfo[ind].StrobeDelay = 0;
                imginfo[ind].StrobeFlags = 0;
                imginfo[ind].Timeout = 3000;
                imginfo[ind].UseHwTrigger = false;
            }
            // Slot 0 takes its values from the main boxes rather than the camera, so unsent edits
            // apply here. The sampling box goes to Binning in these snapshot formats.
            imginfo[0].Exposure = Convert.ToSingle(this.ExposureTB.Text);
            imginfo[0].Gain = Convert.ToSingle(GainTB.Text);
            imginfo[0].Format.BinningX = (short)Convert.ToInt32(FactorTB.Text);
            imginfo[0].Format.BinningY = imginfo[0].Format.BinningX;
            imginfo[0].Format.FlagsX = Lumenera.USB.dll.LucamFrameFormatFlag.FF_FLAG_NONE;
            if (BinnedCB.Checked)
            {
                imginfo[0].Format.FlagsX = Lumenera.USB.dll.LucamFrameFormatFlag.FF_FLAG_BINNING;
            }
            imginfo[0].Format.FlagsY = imginfo[0].Format.FlagsX;
            imginfo[0].Format.Height = Convert.ToInt32(this.HeightTB.Text);
            imginfo[0].Format.PixelFormat=Lumenera.USB.dll.LucamPixelFormat.PF_8;
            if (Bit16RB.Checked)
            {
                imginfo[0].Format.PixelFormat = Lumenera.USB.dll.LucamPixelFormat.PF_16;
            }
            imginfo[0].Format.Width = Convert.ToInt32(WidthTB.Text);
            imginfo[0].Format.X = Convert.ToInt32(XTB.Text);
            imginfo[0].Format.Y = Convert.ToInt32(YTB.Text);
            
            // Slot 1 is built from the First Frame group, with the sampling value copied to both
            // axes and the flags mirrored from X to Y.
            imginfo[1].Exposure = Convert.ToSingle(ff1ExposureTB.Text);
            imginfo[1].Gain = Convert.ToSingle(ff1GainTB.Text);
            imginfo[1].Format.BinningX = (short)Convert.ToInt32(ff1SamplingTB.Text);
            imginfo[1].Format.BinningY = imginfo[1].Format.BinningX;
            imginfo[1].Format.FlagsX = Lumenera.USB.dll.LucamFrameFormatFlag.FF_FLAG_NONE;
            if (ff1BinnedCB.Checked)
            {
                imginfo[1].Format.FlagsX = Lumenera.USB.dll.LucamFrameFormatFlag.FF_FLAG_BINNING;
            }
            imginfo[1].Format.FlagsY = imginfo[1].Format.FlagsX;
            imginfo[1].Format.Height = Convert.ToInt32(ff1HeightTB.Text);
            imginfo[1].Format.PixelFormat = Lumenera.USB.dll.LucamPixelFormat.PF_8;
            if (ff116bitRB.Checked)
            {
                imginfo[1].Format.PixelFormat = Lumenera.USB.dll.LucamPixelFormat.PF_16;
            }
            imginfo[1].Format.Width = Convert.ToInt32(ff1WidthTB.Text);
            imginfo[1].Format.X = Convert.ToInt32(ff1XTB.Text);
            imginfo[1].Format.Y = Convert.ToInt32(ff1YTB.Text);
            // Slot 2 is built from the Second Frame group in the same way.
            imginfo[2].Exposure = Convert.ToSingle(ff2ExposureTB.Text);
            imginfo[2].Gain = Convert.ToSingle(ff2GainTB.Text);
            imginfo[2].Format.BinningX = (short)Convert.ToInt32(ff2SamplingTB.Text);
            imginfo[2].Format.BinningY = imginfo[2].Format.BinningX;
            imginfo[2].Format.FlagsX = Lumenera.USB.dll.LucamFrameFormatFlag.FF_FLAG_NONE;
            if (ff2BinnedCB.Checked)
            {
                imginfo[2].Format.FlagsX = Lumenera.USB.dll.LucamFrameFormatFlag.FF_FLAG_BINNING;
            }
            imginfo[2].Format.FlagsY = imginfo[2].Format.FlagsX;
            imginfo[2].Format.Height = Convert.ToInt32(ff2HeightTB.Text);
            imginfo[2].Format.PixelFormat = Lumenera.USB.dll.LucamPixelFormat.PF_8;
            if (ff216bitRB.Checked)
            {
                imginfo[2].Format.PixelFormat = Lumenera.USB.dll.LucamPixelFormat.PF_16;
            }
            imginfo[2].Format.Width = Convert.ToInt32(ff2WidthTB.Text);
            imginfo[2].Format.X = Convert.ToInt32(ff2XTB.Text);
            imginfo[2].Format.Y = Convert.ToInt32(ff2YTB.Text);


            // These are read after the slots are built. delay1 follows each stage-1 check and
            // delay2 follows each stage-2 check. With the defaults 10/10/10, a test makes 10 × (10
            // + 2 × 10) = 300 checks.
            nbpass = Convert.ToInt32(TestNBPassTB.Text);
            nbstage1 = Convert.ToInt32(TestStage1NBTB.Text);
            nbstage2 = Convert.ToInt32(TestStage2NBTB.Text);
            delay1 = Convert.ToInt32(TestDelay1TB.Text);
            delay2 = Convert.ToInt32(TestDelay2TB.Text);

            LumeneraCamera.ImageDisplay im = new LumeneraCamera.ImageDisplay(this.cam);

            for (int i = 0; i < nbpass; i++)
            {
                this.Text = String.Format("Test Pass #{0} --> setting Main frame {1}x{2} ", i, imginfo[0].Format.Width, imginfo[0].Format.Height);
                logger.Add(this.Text);
                for (int j = 0; j < nbstage1; j++ )
                {
                    this.Text = String.Format("Test Pass #{0} --> Stage1 pass #{1} {2}x{3}", i, j, imginfo[0].Format.Width, imginfo[0].Format.Height);
                    logger.Add(this.Text);
                    // Each stage-1 check takes imgcount snapshots with slot 0 settings. The
                    // caption then shows the result line that is logged.
                    cnt = im.ImageTimedBlackTest(cam.CHandle, imgcount, ref fps, ref imginfo[0]);
                    this.Text = String.Format("Test Pass #{0} --> Stage 1 pass #{1} took {2} images at {3}FPS, {4} were black", i, j, imgcount, fps, cnt);
                    logger.Add(this.Text);
                    if (cnt > 0)
                    {
                        logger.Add("Frame List: " + im.BlackFrameList);
                    }
                    System.Threading.Thread.Sleep(delay1);
                }
                for (int j = 0; j < nbstage2; j++)
                {
                    this.Text = String.Format("Test Pass#{0} --> Stage 2a pass #{1} {2}x{3}", i, j, imginfo[1].Format.Width, imginfo[1].Format.Height);
                    logger.Add(this.Text);
                    // Slot 1 check, followed by delay2 ms and then the slot 2 check.
                    cnt = im.ImageTimedBlackTest(cam.CHandle, imgcount, ref fps, ref imginfo[1]);
                    this.Text = String.Format("Test Pass #{0} --> Stage 2a pass #{1} took {2} images at {3}FPS, {4} were black", i, j, imgcount, fps, cnt);
                    logger.Add(this.Text);
                    if (cnt > 0)
                    {
                        logger.Add("Frame List: " + im.BlackFrameList);
                    }
                    System.Threading.Thread.Sleep(delay2);
                    this.Text = String.Format("Test Pass#{0} --> Stage 2b pass #{1} {2}x{3}", i, j, imginfo[2].Format.Width, imginfo[2].Format.Height);
                    logger.Add(this.Text);
                    cnt = im.ImageTimedBlackTest(cam.CHandle, imgcount, ref fps, ref imginfo[2]);
                    this.Text = String.Format("Test Pass #{0} --> Stage 2b pass #{1} took {2} images at {3}FPS, {4} were black", i, j, imgcount, fps, cnt);
                    logger.Add(this.Text);
                    if (cnt > 0)
                    {
                        logger.Add("Frame List: " + im.BlackFrameList);
                    }
                    System.Threading.Thread.Sleep(delay2);
                }
                
            }
            logger.Close();
            this.fastFrameTestBtn.Text = "Snapshot Test";
            this.fastFrameTestBtn.Enabled = true;
        }

        /// <summary>
        /// Streams into a display window using the main-box format and fixed image properties, then
        /// runs nbpass black-frame checks and logs the total time. Each pass waits delay1 ms,
        /// checks imgcount frames and waits delay2 ms. The camera keeps the format and properties
        /// set here after the test ends.
        /// </summary>
        private void TakeVideoTestBtn_Click(object sender, EventArgs e)
        {
            DateTime stime, etime;
            string logfile = ".\\VideoFormatTest.log";
            float fps = 0;
            int cnt;

            // The image count is parsed before the button is disabled, so a bad entry throws with
            // the button still enabled.
            int imgcount = Convert.ToInt32(this.NbImagesTB.Text);

            this.TakeVideoTestBtn.Text = "Running";
            this.TakeVideoTestBtn.Enabled = false;

            if (this.LogFileTB.Text.Length > 0)
            {
                logfile = this.LogFileTB.Text;
            }
            Logger.Logger logger = new Logger.Logger(logfile);

            if (this.CreateLogRB.Checked)
            {
                logger.EnableLog(true);
            }
            else
            {
                logger.EnableLog(false);
            }
            if (this.cam.IsStreaming)
            {

                MessageBox.Show("ERROR: Please Stop Streaming", title);
                logger.Add("Cannot start test, currently streaming video");
                logger.Close();
                this.TakeVideoTestBtn.Text = "TakeVideo Test";
                this.TakeVideoTestBtn.Enabled = true;
                return;
            }

            int nbpass = 0;
            int nbstage1 = 0;
            int nbstage2 = 0;
            int delay1 = 0;
            int delay2 = 0;
            
            // Starts from the camera's current format, so fields the form does not cover keep
            // their camera values.
            Lumenera.USB.dll.LucamFrameFormat mframe = Lumenera.USB.api.GetFormat(cam.CHandle);

                // Two style flags are OR'd together for the display window, which is placed at
                // 10,10 with a size of 320x240.
                uint finterlace = 0x20000;
                uint style = 0x10000000;

                    // A window failure returns before any format change or stream start, after
                    // closing the log and restoring the button.
                    if (!Lumenera.USB.dll.LucamCreateDisplayWindow(cam.CHandle, "Leer", (style | finterlace), 10, 10, 320, 240, 0, 0))
                    {
                        logger.Add("Cannot create display window");
                        logger.Close();
                        this.TakeVideoTestBtn.Text = "TakeVideo Test";
                        this.TakeVideoTestBtn.Enabled = true;
                        return;
                    }

                    
                
                // Here the sampling box goes to SubSampleX and SubSampleY, as in UpdateProperties,
                // not to Binning as in the snapshot test.
                mframe.SubSampleX = (short)Convert.ToInt32(this.FactorTB.Text);
                mframe.SubSampleY = mframe.SubSampleX;
                mframe.FlagsX = Lumenera.USB.dll.LucamFrameFormatFlag.FF_FLAG_NONE;
                if (this.BinnedCB.Checked)
                {
                    mframe.FlagsX = Lumenera.USB.dll.LucamFrameFormatFlag.FF_FLAG_BINNING;
                }
                mframe.FlagsY = mframe.FlagsX;
                mframe.Height = Convert.ToInt32(this.HeightTB.Text);
                mframe.PixelFormat = Lumenera.USB.dll.LucamPixelFormat.PF_8;
                if (this.Bit16RB.Checked)
                {
                    mframe.PixelFormat = Lumenera.USB.dll.LucamPixelFormat.PF_16;
                }
                mframe.Width = Convert.ToInt32(this.WidthTB.Text);
                mframe.X = Convert.ToInt32(this.XTB.Text);
                mframe.Y = Convert.ToInt32(this.YTB.Text);
                // The format is set before the stream starts, mirroring the stop, set and restart
                // order in UpdateProperties.
                Lumenera.USB.dll.LucamSetFormat(cam.CHandle, ref mframe, 10000);
                
                Lumenera.USB.api.SetFrameRate(cam.CHandle, 10000);
                
                // The stream starts with the display window. If it fails, the window is destroyed,
                // the log is closed and the button is reset.
                if (!Lumenera.USB.dll.LucamStreamVideoControl(cam.CHandle, Lumenera.USB.dll.LucamStreamMode.STREAM_START_DISPLAY, 0))
                {
                    Lumenera.USB.dll.LucamDestroyDisplayWindow(cam.CHandle);
                    logger.Add("Cannot start video stream");
                    logger.Close();
                    this.TakeVideoTestBtn.Text = "TakeVideo Test";
                    this.TakeVideoTestBtn.Enabled = true;
                    return;
                }
                // Fixed values are applied after the stream has started: exposure 500, gain 2.5,
                // colour gains 1, gamma 1.5 and brightness -1. The exposure and gain boxes are not
                // used. Only the colour gain calls sit in a try block.
                Lumenera.USB.api.SetProperty(cam.CHandle, Lumenera.USB.dll.LucamProperty.EXPOSURE, 500);
                Lumenera.USB.api.SetProperty(cam.CHandle, Lumenera.USB.dll.LucamProperty.GAIN, 2.5f);
                try
                {
                    Lumenera.USB.api.SetProperty(cam.CHandle, Lumenera.USB.dll.LucamProperty.GAIN_BLUE, 1);
                    Lumenera.USB.api.SetProperty(cam.CHandle, Lumenera.USB.dll.LucamProperty.GAIN_GRN1, 1);
                    Lumenera.USB.api.SetProperty(cam.CHandle, Lumenera.USB.dll.LucamProperty.GAIN_GRN2, 1);
                    Lumenera.USB.api.SetProperty(cam.CHandle, Lumenera.USB.dll.LucamProperty.GAIN_RED, 1);
                }
                catch (Lumenera.USB.LucamException excp)
                {
                    MessageBox.Show(String.Format("Cannot set color gains. \n{0} \n{1}", excp.Message, excp.StackTrace), "Video test", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                Lumenera.USB.api.SetProperty(cam.CHandle, Lumenera.USB.dll.LucamProperty.GAMMA, 1.5f);

                Lumenera.USB.api.SetProperty(cam.CHandle, Lumenera.USB.dll.LucamProperty.BRIGHTNESS, -1);
                
                nbpass = Convert.ToInt32(TestNBPassTB.Text);
                nbstage1 = Convert.ToInt32(TestStage1NBTB.Text);
                nbstage2 = Convert.ToInt32(TestStage2NBTB.Text);
                delay1 = Convert.ToInt32(TestDelay1TB.Text);
                delay2 = Convert.ToInt32(TestDelay2TB.Text);

                // One ImageDisplay serves every pass, and BlackFrameList is read right after its
                // check.
                LumeneraCamera.ImageDisplay im = new LumeneraCamera.ImageDisplay(this.cam);

                this.Text = String.Format("Test with #{0} pass--> Capturing {1} VideoFrames {2}x{3}", nbpass, imgcount, mframe.Width, mframe.Height);
                logger.Add(this.Text);
                // The timed span covers every pass, including both waits. With 10 passes and 1 ms
                // delays, at least 20 ms of sleep fall inside the logged duration.
                stime = DateTime.Now;
                for (int i = 0; i < nbpass; i++)
                {

                    System.Threading.Thread.Sleep(delay1);
                    cnt = im.ImageTimedBlackTest(cam.CHandle, imgcount, ref fps);
                    logger.Add(String.Format("Pass #{3} -->Took {0} images at {1}FPS, {2} were black", imgcount, fps, cnt, i));
                    if (cnt > 0)
                    {
                        logger.Add("Frame List: " + im.BlackFrameList);
                    }
                    System.Threading.Thread.Sleep(delay2);
                }
                etime =DateTime.Now;
                TimeSpan duration = etime - stime;

                // The stream is stopped before its display window is destroyed.
                Lumenera.USB.dll.LucamStreamVideoControl(cam.CHandle, Lumenera.USB.dll.LucamStreamMode.STREAM_STOP, 0);
                Lumenera.USB.dll.LucamDestroyDisplayWindow(cam.CHandle);
                logger.Add(String.Format("Test run for {0}", duration));
                logger.Close();
                
                this.TakeVideoTestBtn.Text = "TakeVideo Test";
                this.TakeVideoTestBtn.Enabled = true;
            
        }

        /// <summary>
        /// Opens SymmetryTest as a modeless window for the open handle and the camera's current
        /// format, then returns at once.
        /// </summary>
        private void QuadranVideoTestBtn_Click(object sender, EventArgs e)
        {
            Lumenera.USB.dll.LucamFrameFormat ff = Lumenera.USB.api.GetFormat(this.cam.CHandle);
            SymmetryTest st = new SymmetryTest(this.cam.CHandle, ref ff);
            st.Show();

        }

    }
}
