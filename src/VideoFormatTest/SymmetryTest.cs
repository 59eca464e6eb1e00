/*
 * Takes one video frame and shows the mean level of each image quadrant, plus the spread between
 * the highest and lowest mean. The frame format is copied when the form is built, since it is a
 * struct. The buffer size and pixel layout therefore follow that copy, not later changes to the
 * camera.
 */
using System;
using System.Windows.Forms;
using Lumenera.USB;

namespace VideoFormatTest
{
    /// <summary>
    /// Takes a video frame and compares the mean level of its four quadrants.
    /// </summary>
    public partial class SymmetryTest : Form
    {
        private IntPtr hcam;
        private dll.LucamFrameFormat format;

        public SymmetryTest(IntPtr camera, ref dll.LucamFrameFormat ff)
        {
            InitializeComponent();
            this.hcam = camera;
            this.format = ff;
        }

        private void StartBtn_Click(object sender, EventArgs e)
        {
            // Subsampling shrinks the frame: Width 1280 with SubSampleX 2 gives 640 columns.
            int width = format.Width / format.SubSampleX;
            int height = format.Height / format.SubSampleY;
            int bytes = format.PixelFormat == dll.LucamPixelFormat.PIXELFORMAT16 ? 2 : 1;
            byte[] pdata = new byte[width * height * bytes];
            if (!dll.LucamTakeVideo(hcam, 1, pdata))
            {
                this.ResultLabel.Text = "Cannot take a video frame";
                return;
            }

            // Quadrants in order: top left, top right, bottom left, bottom right.
            double[] sum = new double[4];
            int[] count = new int[4];
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    // Quadrant index is 0 to 3: with 1280 x 1024, pixel x 700, y 600 gives 2 + 1 =
                    // 3, bottom right. For an odd size the middle row or column goes to the bottom
                    // or right.
                    int q = (y < height / 2 ? 0 : 2) + (x < width / 2 ? 0 : 1);
                    int at = (y * width + x) * bytes;
                    sum[q] += bytes == 2 ? pdata[at] | pdata[at + 1] << 8 : pdata[at];
                    count[q]++;
                }
            }
            double[] mean = new double[4];
            for (int q = 0; q < 4; q++)
                mean[q] = sum[q] / Math.Max(1, count[q]);
            double spread = Math.Max(Math.Max(mean[0], mean[1]), Math.Max(mean[2], mean[3]))
                - Math.Min(Math.Min(mean[0], mean[1]), Math.Min(mean[2], mean[3]));
            this.ResultLabel.Text = String.Format("Top left: {0:F1}\nTop right: {1:F1}\nBottom left: {2:F1}\nBottom right: {3:F1}\nSpread: {4:F1}",
                mean[0], mean[1], mean[2], mean[3], spread);
        }
    }
}
