using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Lumenera.USB;
using System.Runtime.InteropServices;

namespace LumeneraCamera
{
    public partial class ImageDisplay : UserControl
    {
        LucamClass cam;
        Bitmap myImage;
        byte[] pdata;
        byte[] rgbImage;
        DateTime imageDateTime;
        dll.LucamFrameFormat ff;
        bool imageSave;

        /// <summary>
        /// Get the frames detected with black image.
        /// </summary>
        public string BlackFrameList
        {
            get { return blackFrames;  }
        }

        public ImageDisplay(object camera)
        {
            InitializeComponent();
            // The constructor requires a LucamClass instance. Any other object throws an
            // InvalidCastException here.
            this.cam = (LucamClass)camera;
            this.imageSave = false;
        }

        /// <summary>
        /// Get the current image take time.
        /// </summary>
        public DateTime ImageTiming
        {
            get { return imageDateTime;  }
        }

        /// <summary>
        /// Test if the image currently loaded in camera is only black.
        /// </summary>
        /// <param name="camera"></param>
        /// <returns></returns>
        public bool ImageBlackTest(IntPtr camera)
        {
            int nbBytes = 0;
            dll.LucamFrameFormat format = api.GetFormat(camera);
            // Raw frame size in bytes is the subsampled width times the subsampled height, doubled
            // for 16-bit pixels. For example, 1280x1024 with 2x2 subsampling gives 640*512 =
            // 327680 bytes, or 655360 bytes at 16 bits.
            nbBytes = format.Width / format.SubSampleX * (format.Height / format.SubSampleY); //image size
            if (format.PixelFormat == dll.LucamPixelFormat.PIXELFORMAT16)
                nbBytes *= 2;
            pdata = new byte[nbBytes];
            if (!dll.LucamTakeVideo(camera, 1, pdata))  //take 1 image
                return false;

            int currentPixel = 0;
            int totalPixel = 0;
            for (int i = 0; i < format.Height / format.SubSampleY; i++)
            {
                for (int j = 0; j < format.Width / format.SubSampleX; j++)
                {
                    // Pixels are read as single bytes at row * subsampled width + column, so only
                    // the first width*height bytes of the buffer enter the average.
                    currentPixel += pdata[i * (format.Width / format.SubSampleX) + j];
                    totalPixel++;
                }
            }
            // The test uses the integer mean of the byte values and reports black (false) when it
            // is below 10 of 255. For example, a sum of 3000 over 1000 pixels gives 3, which
            // counts as black. Integer division truncates, so a mean of 9.9 also counts as black.
            if ((currentPixel / totalPixel) < 10)   //black if tested image is less the 1% grey level!
                return false;
            return true;
        }
        
        //Video mode used. Black image is tested by frame, the blackFrames has for output the frame where black image appear.
        private string blackFrames;
        public int ImageTimedBlackTest(IntPtr camera, int nbImage, ref float frameRate)
        {
            int nbBytes = 0;
            int numberOfBlackFrames = 0;
            dll.LucamFrameFormat format = api.GetFormat(camera);

            DateTime t0 = DateTime.Now;
            DateTime t1 = DateTime.Now;
            // middle is the cost of two back-to-back DateTime.Now reads. It is subtracted from the
            // capture span so the timing overhead is not counted as capture time.
            TimeSpan middle = t1 - t0;
            nbBytes = format.Width / format.SubSampleX * (format.Height / format.SubSampleY); //image size
            if (format.PixelFormat == dll.LucamPixelFormat.PIXELFORMAT16)
                nbBytes *= 2;
            // All nbImage frames go into one buffer back to back, with frame k starting at byte
            // nbBytes * k.
            pdata = new byte[nbBytes * nbImage];

            t0 = DateTime.Now;
            if (!dll.LucamTakeVideo(camera, nbImage, pdata))  //take nbImage image
                return nbImage;
            t1 = DateTime.Now;
            TimeSpan span = t1 - t0;
            // For example, 10 frames captured in 0.5 s gives a frameRate of 20.
            frameRate = (float)(nbImage / (span.TotalSeconds - middle.TotalSeconds));

            int currentPixel = 0;
            int totalPixel = 0;
            // blackFrames is reset on each run and lists black frame indices as "0, 3, ", with a
            // trailing separator. An empty string means no black frame was found.
            blackFrames = "";
            //Calculate the number of black images
            for (int k = 0; k < nbImage; k++)
            {
                currentPixel = 0;
                totalPixel = 0;
                for (int i = 0; i < format.Height / format.SubSampleY; i++)
                {
                    for (int j = 0; j < format.Width / format.SubSampleX; j++)
                    {
                        // The offset nbBytes * k selects frame k inside the shared buffer, using
                        // the same per-frame layout as the single-image test.
                        currentPixel += pdata[nbBytes * k + i * (format.Width / format.SubSampleX) + j];
                        totalPixel++;
                    }
                }
                if ((currentPixel / totalPixel) < 10)   //black if tested image is less the 1% grey level!
                {
                    numberOfBlackFrames++;
                    blackFrames += string.Format("{0}, ", k);
                }
            }
            return numberOfBlackFrames;
        }

        //Snapshot Mode
        public int ImageTimedBlackTest(IntPtr camera, int nbImage, ref float frameRate, ref dll.LucamSnapshot snap)
        {
            int numberOfBlackFrames = 0;
            byte[][] fdata;

            int nbBytes = snap.Format.Width / snap.Format.SubSampleX * (snap.Format.Height / snap.Format.SubSampleY); //image size
            if (snap.Format.PixelFormat == dll.LucamPixelFormat.PIXELFORMAT16)
                nbBytes *= 2;

            // Each fast frame gets its own buffer because LucamTakeFastFrame fills one frame per
            // call.
            fdata = new byte[nbImage][];
            for (int i = 0; i < nbImage; i++)
                fdata[i] = new byte[nbBytes];

            DateTime t0 = DateTime.Now;
            DateTime t1 = DateTime.Now;
            TimeSpan middle = t1 - t0;

            // Fast frames must be enabled with the snapshot settings before the loop. Every exit
            // below disables them again so the camera is not left in fast-frame mode.
            dll.LucamEnableFastFrames(camera, ref snap);
            t0 = DateTime.Now;
            for (int i = 0; i < nbImage; i++)
            {
                if (!dll.LucamTakeFastFrame(camera, fdata[i]))
                {
                    dll.LucamDisableFastFrames(camera);
                    // As in video mode, a failed capture counts every frame as black.
                    // frameRate and blackFrames are left unchanged.
                    return nbImage;
                }
            }
            t1 = DateTime.Now;
            TimeSpan span = t1 - t0;
            // The timing stops before fast frames are disabled, so disabling them is not counted
            // in the frame rate.
            dll.LucamDisableFastFrames(camera);
            frameRate = (float)(nbImage / (span.TotalSeconds - middle.TotalSeconds));

            int currentPixel = 0;
            int totalPixel = 0;
            blackFrames = "";
            for (int k = 0; k < nbImage; k++)
            {
                currentPixel = 0;
                totalPixel = 0;
                for (int i = 0; i < snap.Format.Height / snap.Format.SubSampleY; i++)
                {
                    for (int j = 0; j < snap.Format.Width / snap.Format.SubSampleX; j++)
                    {
                        currentPixel += fdata[k][i * (snap.Format.Width / snap.Format.SubSampleX) + j];
                        totalPixel++;
                    }
                }
                if ((currentPixel / totalPixel) < 10)   //black if tested image is less the 1% grey level!
                {
                    numberOfBlackFrames++;
                    blackFrames += string.Format("{0}, ", k);
                }
            }
            return numberOfBlackFrames;
        }

        /// <summary>
        /// Take a snapshot image and check if black image or not.
        /// </summary>
        /// <param name="snap">Snapshot Settings</param>
        /// <returns></returns>
        public bool ImageTest(ref dll.LucamSnapshot snap)
        {
            int nbBytes = 0;
            if (!api.IsCameraValid(cam.CHandle))
                return false;
            // The delivered frame is the subsampled width times the subsampled height, as in the
            // other tests.
            nbBytes = snap.Format.Width / snap.Format.SubSampleX * (snap.Format.Height / snap.Format.SubSampleY); //image size
            if (snap.Format.PixelFormat == dll.LucamPixelFormat.PIXELFORMAT16)
                nbBytes *= 2;
            pdata = new byte[nbBytes];
            if (!dll.LucamTakeSnapshot(cam.CHandle, ref snap, pdata))
                return false;
            // The timestamp is taken only after a successful capture, so ImageTiming keeps the
            // previous time when capture fails.
            imageDateTime = DateTime.Now;

            int currentPixel = 0;
            int totalPixel = 0;
            for (int i = 0; i < snap.Format.Height / snap.Format.SubSampleY; i++)
            {
                for (int j = 0; j < snap.Format.Width / snap.Format.SubSampleX; j++)
                {
                    currentPixel += pdata[i * (snap.Format.Width / snap.Format.SubSampleX) + j];
                    totalPixel++;
                }
            }
            // Unlike the 10-level threshold used elsewhere, this rejects a frame only when the
            // truncated mean is 0, meaning a mean below 1.
            if ((currentPixel / totalPixel) == 0)
                return false;
            return true;
        }

        /// <summary>
        /// Video capture used. Not available in Snapshot Settings - Snapshot available mode only.
        /// </summary>
        /// <param name="conversion">Conversion factors for Red, Green & Blue</param>
        /// <returns></returns>
        public bool ImageCapture(ref dll.LucamConversion conversion)
        {
            int nbBytes = 0;
            int nbBytesDisplay = 0;
            // ff is stored in the field because saveImageToFile reads its pixel format to choose
            // the file types offered. ImageSnapshot sets it to the snapshot format.
            ff = new dll.LucamFrameFormat();
            if (!api.IsCameraValid(cam.CHandle))
                return false;

            ff = api.GetFormat(cam.CHandle);
            nbBytes = ff.Width / ff.SubSampleX * (ff.Height / ff.SubSampleY); //image size
            if (ff.PixelFormat == dll.LucamPixelFormat.PIXELFORMAT16)
                nbBytes *= 2;
            // The display buffer holds three channels per raw byte. For 8-bit frames this gives 3
            // bytes per pixel (24bpp). For 16-bit frames the raw size is already doubled, giving 6
            // bytes per pixel (48bpp).
            nbBytesDisplay = nbBytes * 3;
            pdata = new byte[nbBytes];
            rgbImage = new byte[nbBytesDisplay];

            if (!dll.LucamTakeVideo(cam.CHandle, 1, pdata))  //take 1 image
                return false;
            imageDateTime = DateTime.Now;
            imageSave = false;
            //process to convert, when are monochrome final image is color.
            if (ff.PixelFormat == dll.LucamPixelFormat.PIXELFORMAT8)
            {
                // The conversion uses the caller's RGB factors. The pixel format passed here must
                // match the buffer sizes chosen above.
                if (!dll.LucamConvertFrameToRgb24(cam.CHandle, rgbImage, pdata, ff.Width / ff.SubSampleX, ff.Height / ff.SubSampleY, dll.LucamPixelFormat.PIXELFORMAT8, ref conversion))
                    return false;
            }
            else
                if (!dll.LucamConvertFrameToRgb48(cam.CHandle, rgbImage, pdata, ff.Width / ff.SubSampleX, ff.Height / ff.SubSampleY, dll.LucamPixelFormat.PIXELFORMAT16, ref conversion))
                    return false;

            //for 24 or 48 bits pixel format.
            if (ff.PixelFormat == dll.LucamPixelFormat.PIXELFORMAT8)
                myImage = new Bitmap(ff.Width / ff.SubSampleX, ff.Height / ff.SubSampleY, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            else
                myImage = new Bitmap(ff.Width / ff.SubSampleX, ff.Height / ff.SubSampleY, System.Drawing.Imaging.PixelFormat.Format48bppRgb);

            System.Drawing.Imaging.BitmapData bmpData = new System.Drawing.Imaging.BitmapData();
            Rectangle rect = new Rectangle(0, 0, (ff.Width / ff.SubSampleX), (ff.Height / ff.SubSampleY));
            // The bitmap is locked in its own pixel format, so the bytes copied below land
            // unchanged in its memory.
            bmpData = myImage.LockBits(rect, System.Drawing.Imaging.ImageLockMode.ReadWrite, myImage.PixelFormat, bmpData);
            //Transfer from byte to Bitmap
            Marshal.Copy(rgbImage, 0, bmpData.Scan0, nbBytesDisplay);
            // The bitmap must be unlocked before it is rotated or shown.
            myImage.UnlockBits(bmpData);
            // The image is flipped to the display orientation before it is shown or saved, so
            // saved picture files carry this orientation. RAW files keep the unflipped camera
            // data.
            myImage.RotateFlip(RotateFlipType.Rotate180FlipX);  //by default rotate of 180 degree in X.
            Image previous = imagePanel.Image;
            imagePanel.Image = myImage; //load image in panel.
            if (previous != null)
                previous.Dispose();
            return true;
        }
        /// <summary>
        /// Snapshot capture used.
        /// </summary>
        /// <param name="snap">Snapshot Settings.</param>
        /// <param name="conversion">Conversion factors for Red, Green, Blue</param>
        /// <returns></returns>
        public bool ImageSnapshot(ref dll.LucamSnapshot snap, ref dll.LucamConversion conversion)
        {
            int nbBytes = 0;
            int nbBytesDisplay = 0;
            if (!api.IsCameraValid(cam.CHandle))
                return false;
            ff = snap.Format;
            nbBytes = snap.Format.Width / snap.Format.SubSampleX * (snap.Format.Height / snap.Format.SubSampleY); //image size
            if (snap.Format.PixelFormat == dll.LucamPixelFormat.PIXELFORMAT16)
                nbBytes *= 2;
            //Raw, only display conversion not applied.
            // The display buffer uses the same three-times sizing as in ImageCapture: 24bpp for
            // 8-bit frames and 48bpp for 16-bit frames.
            nbBytesDisplay = nbBytes * 3;
            pdata = new byte[nbBytes];
            rgbImage = new byte[nbBytesDisplay];

            // The snapshot settings are passed by reference, so the camera call may update snap.
            if (!dll.LucamTakeSnapshot(cam.CHandle, ref snap, pdata))
                return false;
            // As in ImageTest, the timestamp changes only when the snapshot succeeds.
            imageDateTime = DateTime.Now;
            imageSave = false;
            //process to convert, when are monochrome final image is color.
            if (snap.Format.PixelFormat == dll.LucamPixelFormat.PIXELFORMAT8)
            {
                if (!dll.LucamConvertFrameToRgb24(cam.CHandle, rgbImage, pdata, snap.Format.Width / snap.Format.SubSampleX, snap.Format.Height / snap.Format.SubSampleY, dll.LucamPixelFormat.PIXELFORMAT8, ref conversion))
                    return false;
            }
            else
                if (!dll.LucamConvertFrameToRgb48(cam.CHandle, rgbImage, pdata, snap.Format.Width / snap.Format.SubSampleX, snap.Format.Height / snap.Format.SubSampleY, dll.LucamPixelFormat.PIXELFORMAT16, ref conversion))
                    return false;

            //for 24 or 48 bits pixel format.
            if (snap.Format.PixelFormat == dll.LucamPixelFormat.PIXELFORMAT8)
                myImage = new Bitmap(snap.Format.Width / snap.Format.SubSampleX, snap.Format.Height / snap.Format.SubSampleY, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
            else
                myImage = new Bitmap(snap.Format.Width / snap.Format.SubSampleX, snap.Format.Height / snap.Format.SubSampleY, System.Drawing.Imaging.PixelFormat.Format48bppRgb);

            System.Drawing.Imaging.BitmapData bmpData = new System.Drawing.Imaging.BitmapData();
            Rectangle rect = new Rectangle(0, 0, (snap.Format.Width / snap.Format.SubSampleX), (snap.Format.Height / snap.Format.SubSampleY));
            bmpData = myImage.LockBits(rect, System.Drawing.Imaging.ImageLockMode.ReadWrite, myImage.PixelFormat, bmpData);
            //Transfer from byte to Bitmap
            Marshal.Copy(rgbImage, 0, bmpData.Scan0, nbBytesDisplay);
            myImage.UnlockBits(bmpData);
            myImage.RotateFlip(RotateFlipType.Rotate180FlipX);  //by default rotate of 180 degree in X.
            Image previous = imagePanel.Image;
            imagePanel.Image = myImage; //load image in panel.
            if (previous != null)
                previous.Dispose();
            return true;
        }

        public void SaveImage()
        {
            saveImageToFile(this, null);
        }

        /// <summary>
        /// This shows the save dialog only if the image has not been saved since it was taken.
        /// </summary>
        public void ImageClose()    //when we close the image window, ask if we keep the last image.
        {
            if (!imageSave)
                SaveImage();
        }

        private void saveImageToFile(object sender, EventArgs e)
        {
            SaveFileDialog fdlg = new SaveFileDialog();
            fdlg.InitialDirectory = @"My Documents\My Pictures";
            // Multi-dotted extensions are enabled so names ending in .raw are kept as typed.
            fdlg.SupportMultiDottedExtensions = true;   //need for the raw extension
            fdlg.DefaultExt = ".bmp";
            fdlg.AddExtension = true;
            fdlg.Filter = "BMP Files(*.bmp)|*.bmp" +
                "|JPEG Files(*.jpg;*.jpeg)|*.jpg;*jpeg" +
                "|GIF Files(*.gif)|*.gif" +
                "|TIFF Files(*.tiff)|*.tiff" +
                "|PNG Files(*.png)|*.png" +
                " | RAW File (*.raw)|*.raw";
            // 16-bit images offer only TIFF and RAW, so FilterIndex 1 means TIFF and 2 means RAW
            // in the second switch.
            if (ff.PixelFormat == dll.LucamPixelFormat.PIXELFORMAT16)   //limited choice
            {
                fdlg.Filter = "TIFF Files(*.tiff)|*.tiff" +
                    "|RAW File (*.raw)|*.raw";
                fdlg.DefaultExt = ".raw";
            }

            // Any format other than PIXELFORMAT8 takes the 16-bit branch with the shorter filter
            // list.
            if (ff.PixelFormat == dll.LucamPixelFormat.PIXELFORMAT8)
            {
                try
                {
                    if (fdlg.ShowDialog() == DialogResult.OK)
                    {
                        // FilterIndex is 1-based and follows the order of entries in the 8-bit
                        // filter string.
                        switch (fdlg.FilterIndex)
                        {
                            case 1: //bmp
                                myImage.Save(fdlg.FileName, System.Drawing.Imaging.ImageFormat.Bmp);
                                break;
                            case 2: //jpeg
                                myImage.Save(fdlg.FileName, System.Drawing.Imaging.ImageFormat.Jpeg);
                                break;
                            case 3: //gif
                                myImage.Save(fdlg.FileName, System.Drawing.Imaging.ImageFormat.Gif);
                                break;
                            case 4: //tiff
                                myImage.Save(fdlg.FileName, System.Drawing.Imaging.ImageFormat.Tiff);
                                break;
                            case 5: //png
                                myImage.Save(fdlg.FileName, System.Drawing.Imaging.ImageFormat.Png);
                                break;
                            case 6:
                                string filename = fdlg.FileName;
                                // The .raw extension is added only when the name has no dot at
                                // all.
                                if (!filename.Contains("."))
                                    filename += ".raw";

                                FileInfo fsOut = new FileInfo(filename);
                                using (BinaryWriter bin = new BinaryWriter(fsOut.Create()))
                                {
                                    // RAW files hold the unconverted camera bytes from the last
                                    // capture, with no header.
                                    bin.Write(pdata);
                                }
                                break;
                        }

                        // Any confirmed save sets imageSave, which stops ImageClose and the close
                        // handler from asking again until the next image is taken.
                        imageSave = true;
                    }
                }
                catch
                {
                    // Any exception while saving, including I/O errors, ends up in this message
                    // only.
                    MessageBox.Show("Cannot save" + this.Text);
                }
            }
            else
            {
                try
                {
                    if (fdlg.ShowDialog() == DialogResult.OK)
                    {
                        switch (fdlg.FilterIndex)
                        {
                            case 1: //tiff
                                myImage.Save(fdlg.FileName, System.Drawing.Imaging.ImageFormat.Tiff);
                                break;
                            case 2: //for 16-bits
                                string filename = fdlg.FileName;
                                if (!filename.Contains("."))
                                    filename += ".raw";

                                FileInfo fsOut = new FileInfo(filename);
                                using (BinaryWriter bin = new BinaryWriter(fsOut.Create()))
                                {
                                    bin.Write(pdata);
                                }
                                break;
                        }

                        imageSave = true;
                    }
                }
                catch
                {
                    MessageBox.Show("Cannot save" + this.Text);
                }
            }
        }

        private void imageDisplay_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (!imageSave)
            {
                // The wait cursor stays on while the dialog is open and while the save runs.
                this.UseWaitCursor = true;
                saveImageToFile(this, e);
                this.UseWaitCursor = false;
            }
        }
    }
}
