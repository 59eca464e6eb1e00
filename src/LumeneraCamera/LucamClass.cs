/*
 * Wraps a single native camera handle behind boolean-returning operations: open and close, reset,
 * interface selection, frame-format query, white balance, raw-to-standard AVI conversion and
 * listing connected cameras in a combo box. Most camera calls go to a static interop API, and
 * exceptions from it are caught and turned into a false result. The handle field is shared state:
 * CameraOpen sets it, CameraClose and the finalizer clear it, and most other members pass it to
 * native calls without checking it first. The video and AVI streaming flags feed one combined
 * IsStreaming flag, which CameraWhiteBalance requires before it will run.
 */
using System.Windows.Forms;
using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Reflection;
using System.Threading;

namespace LumeneraCamera
    {
    /// <summary>
    /// Holds one camera handle, its mono flag, its streaming flags and an optional video preview
    /// object, so each open camera needs its own instance.
    /// </summary>
    public class LucamClass
        {      
        #region constructor
        /// <summary>
        /// Each construction appends the folder again, so the process PATH grows by one entry per
        /// instance. The change affects only the current process.
        /// </summary>
        public LucamClass()
            {
            // Extends the process PATH with a shared native library folder, so DLL lookups made by
            // the interop layer can find the camera libraries there.
            Environment.SetEnvironmentVariable("PATH", Environment.GetEnvironmentVariable("path") + ";C:\\Program Files\\Common Files\\Lumenera Corporation");
            hcam = IntPtr.Zero;
            }
        #endregion // constructor
        #region destructor
        /// <summary>
        /// Finalizer that closes a handle that was left open and stops video streaming first, in
        /// the same order that CameraClose uses.
        /// </summary>
        ~LucamClass()
            {
            // A zero handle means no camera is open, so there is nothing to release.
            if (hcam != IntPtr.Zero)
                {
                if (IsStreamingVideo)
                    videoObject.VideoStreamStop();
                // Close errors are swallowed because a finalizer cannot report them.
                try
                    {
                    Lumenera.USB.api.CameraClose(hcam);
                    hcam = IntPtr.Zero;
                    }
                catch
                    {
                    // The handle is zeroed even when the close fails, so it is never passed to the
                    // native layer again.
                    hcam = IntPtr.Zero;
                    }
                }
            }
       #endregion

        #region ReferencesAndVariables

        #region external_unmanaged
        /// <summary>
        /// Camera handle that is initialized once CameraOpen() method is called
        /// </summary>
        private IntPtr hcam = IntPtr.Zero;
        #endregion //external_unmanaged

        #region internal_usage
        /// <summary>
        /// Flag to indicate whether or not this camera is streaming
        /// </summary>
        private bool isStreaming;
        /// <summary>
        /// Set through IsStreamingAVI, and IsStreaming is derived from it together with
        /// isStreamingVideo.
        /// </summary>
        private bool isStreamingAVI;
        /// <summary>
        /// Set through IsStreamingVideo. CameraClose and the finalizer read it to decide whether
        /// the preview stream must be stopped.
        /// </summary>
        private bool isStreamingVideo;
        /// <summary>
        /// Public, writable title string. Nothing in this class reads it.
        /// </summary>
        public string windowTitle = "AVI PREVIEW";

        #endregion //internal_usage


        #region preview_related

        /// <summary>
        /// parent window handle of video preview window - unmanaged HWND
        /// </summary>
        private int StreamWindowHdl;

        /// <summary>
        /// Flag to indicate whether or not this camera is using preview
        /// </summary>
        private bool CameraStreamView = true;

        #endregion //preview_related

        #region public_properties

        /// <summary>
        /// Accessor for camera handle
        /// </summary>
        public IntPtr CHandle
            {
            get
                {
                return hcam;
                }
            // Replaces the handle without closing the old one, so the caller takes charge of
            // releasing whatever handle was there before.
            set
                {
                hcam = value;
                }
            }

        /// <summary>
        /// Flag to check whether camera is streaming or not
        /// </summary>
        public bool IsStreaming
            {
            get
                {
                return isStreaming;
                }
            }

        /// <summary>
        /// Writing this flag also updates isStreaming, so IsStreaming stays true while either the
        /// video stream or the AVI stream is active.
        /// </summary>
        public bool IsStreamingVideo
            {
            get
                {
                return isStreamingVideo;
                }
            set
                {
                isStreamingVideo = value;
                // Turning video on always marks the camera as streaming.
                if (value == true)
                    isStreaming = true;
                else
                    {
                    // Turning video off clears isStreaming only if AVI is also off. For example,
                    // with AVI true and video true, setting video to false leaves IsStreaming
                    // true.
                    if (!isStreamingAVI)
                        isStreaming = false;
                    }
                }
            }

        /// <summary>
        /// Mirrors IsStreamingVideo: isStreaming becomes the OR of the AVI and video flags after
        /// each write.
        /// </summary>
        public bool IsStreamingAVI
            {
            get
                {
                return isStreamingAVI;
                }
            set
                {
                isStreamingAVI = value;
                if (value == true)
                    isStreaming = true;
                else
                    {
                    // isStreaming is cleared only when both sources are off.
                    if (!isStreamingVideo)
                        isStreaming = false;
                    }
                }
            }

        /// <summary>
        /// Stores the preview parent window handle as an int.
        /// </summary>
        public int CameraVideoPreviewWindows
            {
            get
                {
                return StreamWindowHdl;
                }
            set
                {
                StreamWindowHdl = value;
                }
            }

        /// <summary>
        /// Flag to check whether camera is color or not
        /// </summary>
        private bool mono;
        /// <summary>
        /// CameraOpen sets this from the camera's color format. CameraWhiteBalance refuses to run
        /// when it is true.
        /// </summary>
        public bool IsMono
            {
            get
                {
                return mono;
                }
            set
                {
                mono = value;
                }
            }

        /// <summary>
        /// Flag to check whether camera is using preview or not
        /// </summary>
        public bool IsUsingPreview
            {
            get
                {
                return CameraStreamView;
                }
            set
                {
                CameraStreamView = value;
                }
            }

        /// <summary>
        /// Preview object whose VideoStreamStop is called before closing whenever IsStreamingVideo
        /// is true. It must be assigned before that flag is set, or the close paths dereference
        /// null.
        /// </summary>
        private VideoPreview videoObject;
        public VideoPreview VideoObject
            {
            get
                {
                return videoObject;
                }
            set
                {
                videoObject = value;
                }
            }

        #endregion //public_properties
        #endregion //ReferencesAndVariables
        #region methods


        #region Camera_service




        /// <summary>
        /// perform SW and HW reset
        /// </summary>
        /// <returns></returns>
        public bool CameraReset()
            {
            // Returns true when no camera is open, because the reset call is skipped. Only an
            // exception from the native reset gives false.
            try
                {
                if (hcam != IntPtr.Zero)
                    Lumenera.USB.api.CameraReset(hcam);
                return true;
                }
            catch
                {
                return false;
                }
            }

        /// <summary>
        /// opens up the camera and keeps its handle
        /// </summary>
        /// <param name="index">camera index</param>
        /// <returns></returns>
        public bool CameraOpen(int index)
            {
            // Returns false only when the open call or the property read throws. In that case mono
            // keeps its earlier value.
            try
                {
                // The index is passed straight to the native open. fillComboWithCameraList lists
                // cameras in the same order that EnumCameras returns them.
                hcam = Lumenera.USB.api.CameraOpen(index);
                mono = false;
                // A color format property of 0 is treated as a monochrome sensor. Any other value
                // leaves mono false.
                if (Lumenera.USB.api.GetProperty(hcam, Lumenera.USB.dll.LucamProperty.ColorFormat) == 0)
                    mono = true;
                return true;
                }
            catch
                {
                return false;
                }
            }

        /// <summary>
        /// closes the camera for the current handle
        /// </summary>
        /// <returns></returns>
        public bool CameraClose()
            {
            // Closing when nothing is open counts as success, so the method can be called
            // repeatedly.
            if (hcam == IntPtr.Zero)
                return true;
            // The preview stream is stopped before the handle is released, because the stream uses
            // that handle.
            if (IsStreamingVideo)
                videoObject.VideoStreamStop();
            try
                {
                Lumenera.USB.api.CameraClose(hcam);
                // The handle is cleared only after a successful close. On an exception it is kept
                // and false is returned, so a retry can use the same handle.
                hcam = IntPtr.Zero;
                return true;
                }
            catch
                {
                return false;
                }
            }

        /// <summary>
        /// select interface for cameras. 
        /// </summary>
        /// <returns>result</returns>
        public bool CameraSelectUSB()
            {
            // Returns the native selection result unchanged. Once the USB interface is selected,
            // the enumeration and open calls use it.
            if (!Lumenera.USB.dll.LucamSelectExternInterface(Lumenera.USB.dll.LucamExternalInterface.LUCAM_USB2))
                return false;
            return true;
            }

        /// <summary>
        /// Same as CameraSelectUSB, but selects the GigE interface.
        /// </summary>
        public bool CameraSelectGige()
            {
            if (!Lumenera.USB.dll.LucamSelectExternInterface(Lumenera.USB.dll.LucamExternalInterface.LUCAM_GIGE))
                return false;
            return true;
            }

        /// <summary>
        /// Builds a label of the form model name, then "--&gt;", then serial number. Returns an
        /// empty string when no camera is open.
        /// </summary>
        public string CameraStringName()
            {
            string name = "";
            if (hcam != IntPtr.Zero)
                {
                name = CameraModelName(Lumenera.USB.api.GetCameraId(hcam));
                name = name + "-->" + Lumenera.USB.api.GetSerialNumber(hcam).ToString();
                }
            return name;
            }
        /// <summary>
        /// It gets the format structure for the given camera format. 
        /// please initialized 'LucamFrameFormat for 'ff' arguments before calling
        /// this function
        /// </summary>
        /// <param name="ff"></param>
        /// <returns></returns>
        #endregion
        public bool CameraFrameFormat(ref Lumenera.USB.dll.LucamFrameFormat ff)
            {
            // On success the caller's ff is overwritten with the current format. On an exception
            // ff is left unchanged and false is returned.
            try
                {
                ff = Lumenera.USB.api.GetFormat(hcam);
                return true;
                }
            catch
                {
                return false;
                }
            }



        /// <summary>
        /// one shot analog and digital white balance
        /// </summary>
        /// <returns></returns>
        public bool  CameraWhiteBalance()
            {
            // MaxPumps is the number of repeats for each white balance phase, and also the number
            // of frames to wait after each repeat.
            int     MaxPumps = 5;
            int     x = 0;
            int     y = 0;
            int     autoSettlingTime;
            float   fps;
        
            // The method refuses to run unless the handle is valid, the camera is streaming and
            // the camera is color.
            if (!Lumenera.USB.api.IsCameraValid(hcam))
                return false;
        
            if (!IsStreaming)
                return false;
        
            if (mono)
                return false;
        
            fps = Lumenera.USB.api.GetFrameRate(hcam);
            // The int is divided by a float, giving the time of MaxPumps frames in milliseconds.
            // For example, 5 / 25 fps * 1000 = 200 ms per pump, so the 10 pumps take about 2
            // seconds.
            autoSettlingTime = (int)(MaxPumps / fps * 1000); // wait MaxPumps frames
            try
                {
                // The current resolution sets the white balance window to the full frame, starting
                // at 0,0 with width x and height y.
                Lumenera.USB.api.GetResolution(hcam, ref x, ref y);
                // PUMP ANALOG
        
                for(int pump=0; pump<MaxPumps; pump++) 
                    {
                    // The analog balance is repeated so that each pass refines the previous one. A
                    // failed pass shows a blocking message box but does not stop the loop, so up
                    // to five messages can appear.
                    if(!Lumenera.USB.dll.LucamOneShotAutoWhiteBalance(hcam,0,0,x,y))
                        MessageBox.Show("No Analog WB capability");
                    
                    // Waits for the balance change to reach the streamed frames before the next
                    // pass measures them.
                    System.Threading.Thread.Sleep(autoSettlingTime);
                    }
        
        
                    // PUMP DIGITAL
        
                    for(int pump=0; pump<MaxPumps; pump++) 
                        {
                        // The digital balance runs only after all analog passes are done, over the
                        // same full-frame window and with the same wait after each pass.
                        if(!Lumenera.USB.dll.LucamDigitalWhiteBalance(hcam,0,0,x,y))
                            MessageBox.Show("No digital WB capability");
                    
                        System.Threading.Thread.Sleep(autoSettlingTime);
                        }
                    // Returns true even when some passes reported no capability. Only an exception
                    // gives false.
                    return true;
                    }
                 catch
                    {
                    return false;
                    }
            }



        /// <summary>
        /// Convert RAW video to standard video
        /// </summary>
        /// <param name="stdFile">file name for standard video</param>
        /// <param name="rawFile">file name for raw video</param>
        /// <returns></returns>
        public bool AviConvertRawToStdVideo(string stdFile, string rawFile)
            {
            // Empty file names are rejected before the native call. The camera handle is passed as
            // it stands.
            if (stdFile.Length == 0)
                return false;
            if (rawFile.Length == 0)
                return false;

            // Requests the standard AVI output type and returns the native success flag.
            if (!Lumenera.USB.dll.LucamConvertRawAVIToStdVideo(hcam, stdFile, rawFile,
                                                      Lumenera.USB.dll.LucamAviFileType.AVI))
                return false;

            return true;
            }
        /// <summary>
        /// Maps a numeric camera ID to a display name by scanning a table. IDs not in the table
        /// give the fallback string.
        /// </summary>
        private String CameraModelName(int model)
            {
            string name = "";
            CameraListing[] CL = {
			                     new CameraListing(145, "Lu050"),
			                     new CameraListing(149, "Lu050"),
			                     new CameraListing(144, "Lu056"),
			                     new CameraListing(147, "Lu056"),
			                     new CameraListing(108, "Lu070"),
			                     new CameraListing(124, "Lu070"),
			                     new CameraListing(140, "Lu070"),
			                     new CameraListing(133, "Lu080"),
			                     new CameraListing(18, "Lu100"),
			                     new CameraListing(82, "Lu100"),
			                     new CameraListing(146, "Lu100"),
			                     new CameraListing(157, "Lu100"),
			                     new CameraListing(148, "Lu110"),
			                     new CameraListing(150, "Lu120"),
			                     new CameraListing(122, "Lu130"),
			                     new CameraListing(154, "Lu130"),
			                     new CameraListing(152, "Lu150"),
			                     new CameraListing(138, "Lu160"),
			                     new CameraListing(78, "Lu170"),
			                     new CameraListing(94, "Lu170"),
			                     new CameraListing(110, "Lu170"),
			                     new CameraListing(153, "Lu170"),
			                     new CameraListing(158, "Lu170"),
			                     new CameraListing(98, "Lu176"),
			                     new CameraListing(114, "Lu176"),
			                     new CameraListing(114, "Lu176"),
			                     new CameraListing(23, "Lu200"),
			                     new CameraListing(151, "Lu200"),
			                     new CameraListing(156, "Lu200"),
			                     new CameraListing(141, "Lu270"),
			                     new CameraListing(135, "Lu300"),
			                     new CameraListing(155, "Lu330"),
			                     new CameraListing(91, "Lu370"),
			                     new CameraListing(123, "Lu370"),
			                     new CameraListing(139, "Lu370"),
			                     new CameraListing(129, "Lu500"),
			                     new CameraListing(134, "Lu620"),
			                     new CameraListing(393, "Lw015"),
			                     new CameraListing(396, "Lw070"),
			                     new CameraListing(388, "Lw080"),
			                     new CameraListing(406, "Lw120"),
			                     new CameraListing(282, "Lw130"),
			                     new CameraListing(410, "Lw130"),
			                     new CameraListing(266, "Lw160"),
			                     new CameraListing(394, "Lw160"),
			                     new CameraListing(414, "Lw170"),
			                     new CameraListing(350, "Lw175"),
			                     new CameraListing(272, "Lw230"),
			                     new CameraListing(384, "Lw230"),
			                     new CameraListing(448, "Lw230"),
			                     new CameraListing(454, "Lw250"),
			                     new CameraListing(365, "Lw290"),
			                     new CameraListing(461, "Lw290"),
			                     new CameraListing(411, "Lw330"),
			                     new CameraListing(455, "Lw450"),
			                     new CameraListing(462, "Lw530"),
			                     new CameraListing(277, "Lw570"),
			                     new CameraListing(453, "Lw570"),
			                     new CameraListing(390, "Lw620"),
			                     new CameraListing(456, "Lw11050"),
			                     new CameraListing(458, "Lw11050"),
			                     new CameraListing(457, "Lw16050"),
			                     new CameraListing(30, "INFINITY 1"),
			                     new CameraListing(49, "INFINITY 1"),
			                     new CameraListing(161, "INFINITY 1"),
			                     new CameraListing(177, "INFINITY 1"),
			                     new CameraListing(225, "INFINITY 1"),
			                     new CameraListing(422, "INFINITY 1"),
			                     new CameraListing(428, "INFINITY 1"),
			                     new CameraListing(485, "INFINITY 1"),
			                     new CameraListing(162, "INFINITY 2"),
			                     new CameraListing(178, "INFINITY 2"),
			                     new CameraListing(1271, "INFINITY 1-2CB"),
			                     new CameraListing(306, "INFINITY 2"),
			                     new CameraListing(324, "INFINITY 2"),
			                     new CameraListing(345, "INFINITY 2"),
			                     new CameraListing(423, "INFINITY 2"),
			                     new CameraListing(434, "INFINITY 2"),
			                     new CameraListing(439, "INFINITY 2"),
			                     new CameraListing(27, "INFINITY 3"),
			                     new CameraListing(51, "INFINITY 3"),
			                     new CameraListing(163, "INFINITY 3"),
			                     new CameraListing(179, "INFINITY 3"),
			                     new CameraListing(227, "INFINITY 3"),
			                     new CameraListing(309, "INFINITY 3"),
			                     new CameraListing(346, "INFINITY 3"),
			                     new CameraListing(431, "INFINITY 3"),
			                     new CameraListing(437, "INFINITY 3"),
			                     new CameraListing(68, "INFINITY 4"),
			                     new CameraListing(164, "INFINITY 4"),
			                     new CameraListing(180, "INFINITY 4"),
			                     new CameraListing(360, "INFINITY 4"),
			                     new CameraListing(424, "INFINITY 4"),
			                     new CameraListing(427, "INFINITY 4"),
			                     new CameraListing(426, "INFINITY 4"),
			                     new CameraListing(505, "INFINITY 4"),
			                     new CameraListing(165, "INFINITY 5"),
			                     new CameraListing(181, "INFINITY 5"),
			                     new CameraListing(186, "INFINITY 5"),
			                     new CameraListing(32, "INFINITY X"),
			                     new CameraListing(64, "INFINITY X"),
			                     new CameraListing(160, "INFINITY X"),
			                     new CameraListing(176, "INFINITY X"),
			                     new CameraListing(224, "INFINITY X"),
			                     new CameraListing(297, "INFINITY X"),
			                     new CameraListing(425, "INFINITY X"),
			                     new CameraListing(441, "INFINITY X"),
			                     new CameraListing(1132, "Lu070"),
			                     new CameraListing(1178, "Lv130"),
			                     new CameraListing(46, "Lv170"),
			                     new CameraListing(1182, "Lv170"),
			                     new CameraListing(1152, "Lv230"),
			                     new CameraListing(1159, "Lv900"),
			                     new CameraListing(1183, "Lw110"),
			                     new CameraListing(1167, "Lw310"),
			                     new CameraListing(1230, "Lw560"),
			                     new CameraListing(1074, "INFINITY 1"),
			                     new CameraListing(1186, "INFINITY 1"),
			                     new CameraListing(1201, "INFINITY 1"),
			                     new CameraListing(1120, "INFINITY 2"),
			                     new CameraListing(1122, "INFINITY 2"),
			                     new CameraListing(1198, "INFINITY 2"),
			                     new CameraListing(1124, "INFINITY 3"),
			                     new CameraListing(1125, "INFINITY 3"),
			                     new CameraListing(1121, "INFINITY Lite"),
			                     new CameraListing(1123, "INFINITY X"),
			                     new CameraListing(131, "PhotoID"),
			                     new CameraListing(476, "SKYnyx 2-0"),
			                     new CameraListing(464, "SKYnyx 2-2"),
			                     new CameraListing(474, "SKYnyx 2-1"),
			                     new CameraListing(636, "Lm070"),
			                     new CameraListing(652, "Lm070"),
			                     new CameraListing(612, "Lm080"),
			                     new CameraListing(644, "Lm080"),
			                     new CameraListing(633, "Lm130"),
			                     new CameraListing(634, "Lm130"),
			                     new CameraListing(666, "Lm130"),
			                     new CameraListing(617, "Lm160"),
			                     new CameraListing(618, "Lm160"),
			                     new CameraListing(650, "Lm160"),
			                     new CameraListing(709, "Lm570"),
			                     new CameraListing(712, "Lm11050"),
			                     new CameraListing(900, "Lc080"),
			                     new CameraListing(878, "Lc170"),
			                     new CameraListing(926, "Lc170"),
			                     new CameraListing(909, "Lc270"),
			                     new CameraListing(907, "Lc370"),
			                     new CameraListing(941, "INFINITY Lite"),
			                     new CameraListing(262144, "Lg unprogrammed"),
			                     new CameraListing(262272, "Lg230ii"),
			                     new CameraListing(262344, "Lg11050"),
			                     new CameraListing(262346, "Lg11050ii"),
			                     new CameraListing(262606, "Lg565")
			                                            };

            // The loop does not stop at the first match, so if an ID appears more than once the
            // last entry wins. For example, 145 finds only "Lu050".
            foreach (CameraListing cam in CL)
                {
                if (cam.ModelID == model)
                    name = cam.Name;
                }
            // An empty name means no entry matched.
            if (name == "")
                name = "Unkown";
            return name;
            }



        /// <summary>
        /// Fills the combo box with "None" followed by one entry per enumerated camera. Returns
        /// false and shows an error message when no camera is found.
        /// </summary>
        public bool fillComboWithCameraList(ref ComboBox myCombo)
            {
            string myCameraName;

            // Get all cameras
            Lumenera.USB.dll.LucamVersion[] lv = Lumenera.USB.api.EnumCameras();

            // The list is cleared before the count check, so it is left empty when no camera is
            // connected.
            myCombo.Items.Clear();
            if (lv.Length <= 0)
                {

                MessageBox.Show("No camera connected!",
    "Error In Acquisitionner");

                return false;
                }

            // "None" takes position 0, so the camera at enumeration position i appears at combo
            // position i + 1.
            myCombo.Items.Add("None");
            // For each camera
            foreach (Lumenera.USB.dll.LucamVersion c in lv)
                {
                // The label is built from the same name lookup as CameraStringName, but uses " -->
                // SN:" before the serial number.
                myCameraName = CameraModelName(c.CameraId);
                myCameraName = myCameraName + " --> SN:" + c.SerialNumber.ToString();

                myCombo.Items.Add(myCameraName);
                }

            // Select First item
            myCombo.SelectedIndex = 0;
            // Setting SelectedIndex to 0 selects "None", so by default no camera is selected.
            myCombo.SelectedItem = 0;
            return true;
            }
     
        #endregion // methods
        #region notMethods

        #region Delegates


        #region Utils

        /// <summary>
        /// delegate type to invoke a method    on one thread 
        /// from another that owns the underlying control
        /// </summary>
        delegate void RefreshDisplayDelegate();
        #endregion //Utils
        #endregion //Delegates
        #endregion //delegates




        }

    /// <summary>
    /// Value pair used only by the model name table. A default instance has ModelID 0 and a null
    /// Name.
    /// </summary>
    public struct CameraListing
        {
        /// <summary>
        /// Compared against the camera ID from the native layer using plain integer equality.
        /// </summary>
        public int ModelID;
        public string Name;

        public CameraListing(int model, string name)
            {
            ModelID = model;
            Name = name; 
            }
        }
  
    }
