/*
 * Fills the dialog's label with the versions of the camera at cameraHandle when the form loads.
 * Load reads the handle, so the caller must set it after construction and before showing the form.
 */
using System;
using System.Windows.Forms;
using Lumenera.USB;

namespace LumeneraCamera
{
    /// <summary>
    /// Shows the versions of the camera whose handle it is given.
    /// </summary>
    public partial class AboutForm : Form
    {
        public IntPtr cameraHandle;

        public AboutForm()
        {
            InitializeComponent();
        }

        private void AboutForm_Load(object sender, EventArgs e)
        {
            dll.LucamVersion version = new dll.LucamVersion();
            if (!dll.LucamQueryVersion(cameraHandle, ref version))
            {
                this.VersionLabel.Text = "Cannot read the camera's versions";
                return;
            }
            // X4 pads to at least four hex digits, so firmware 0x0208 prints as 0x0208.
            this.VersionLabel.Text = String.Format("Firmware: 0x{0:X4}\nFPGA: 0x{1:X4}\nAPI: 0x{2:X4}\nDriver: 0x{3:X4}\nCamera id: {4}\nSerial number: {5}",
                version.Firmware, version.Fpga, version.Api, version.Driver, version.CameraId, version.SerialNumber);
        }
    }
}
