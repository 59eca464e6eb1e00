using System.Windows.Forms;
using Lumenera.USB;

namespace LumeneraCamera
{
    /// <summary>
    /// Shows the live video of a camera inside this control.
    /// </summary>
    public class VideoPreview : UserControl
    {
        private const uint WS_CHILD = 0x40000000;
        private const uint WS_VISIBLE = 0x10000000;
        private LucamClass cam;

        /// <summary>
        /// The camera shown here. Setting it hands this control to the camera as its VideoObject.
        /// </summary>
        public LucamClass camera
        {
            get { return cam; }
            set
            {
                cam = value;
                cam.VideoObject = this;
            }
        }

        /// <summary>
        /// Starts the camera's stream, shown in this control when display is true and the camera
        /// uses preview.
        /// </summary>
        public bool VideoStreamStart(bool display)
        {
            bool preview = display && cam.IsUsingPreview;
            cam.CameraVideoPreviewWindows = this.Handle.ToInt32();
            if (preview && !dll.LucamCreateDisplayWindow(cam.CHandle, cam.windowTitle, WS_CHILD | WS_VISIBLE, 0, 0, this.Width, this.Height, cam.CameraVideoPreviewWindows, 0))
                return false;
            if (!dll.LucamStreamVideoControl(cam.CHandle, preview ? dll.LucamStreamMode.STREAM_START_DISPLAY : dll.LucamStreamMode.STREAM_START, cam.CameraVideoPreviewWindows))
                return false;
            cam.IsStreamingVideo = true;
            return true;
        }

        public bool VideoStreamStop()
        {
            if (!dll.LucamStreamVideoControl(cam.CHandle, dll.LucamStreamMode.STREAM_STOP, cam.CameraVideoPreviewWindows))
                return false;
            dll.LucamDestroyDisplayWindow(cam.CHandle);
            cam.IsStreamingVideo = false;
            return true;
        }
    }
}
