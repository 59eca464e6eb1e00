/*
 * Lists the cameras, opens the one whose index is the first argument (1 by default), and prints
 * the results of a black-frame test, a snapshot test and a converted capture. It then shows the
 * capture in a window until the user closes it. Only then does it run the optional AVI conversion,
 * reset the camera and close it.
 */
using System;
using System.Windows.Forms;
using Lumenera.USB;
using LumeneraCamera;

namespace CameraExample
{
    /// <summary>
    /// Uses the LumeneraCamera library: lists the cameras, opens one, tests it for black frames,
    /// shows a captured image and, given two file names, converts a raw AVI to a standard one.
    /// Usage: CameraExample [index] [raw.avi std.avi]
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            LucamClass cam = new LucamClass();
            Console.WriteLine("Select USB: " + cam.CameraSelectUSB());
            ComboBox cameras = new ComboBox();
            cam.fillComboWithCameraList(ref cameras);
            foreach (object item in cameras.Items)
                Console.WriteLine(item);

            // Indices count from 1, which matches the printed list, whose first entry is "None". A
            // non-numeric argument makes Convert.ToInt32 throw before any camera is opened.
            if (!cam.CameraOpen(args.Length > 0 ? Convert.ToInt32(args[0]) : 1))
            {
                Console.WriteLine("Cannot open the camera");
                return;
            }
            Console.WriteLine("Camera: " + cam.CameraStringName());

            ImageDisplay display = new ImageDisplay(cam);
            display.Dock = DockStyle.Fill;
            Console.WriteLine("ImageBlackTest: " + display.ImageBlackTest(cam.CHandle));
            // The snapshot copies the camera's current format, exposure and gain, so ImageTest
            // takes its frame with the settings the camera has now.
            dll.LucamSnapshot snap = new dll.LucamSnapshot();
            snap.Format = api.GetFormat(cam.CHandle);
            snap.Exposure = api.GetProperty(cam.CHandle, dll.LucamProperty.EXPOSURE);
            snap.Gain = api.GetProperty(cam.CHandle, dll.LucamProperty.GAIN);
            Console.WriteLine("ImageTest: " + display.ImageTest(ref snap));

            dll.LucamConversion conversion = new dll.LucamConversion(dll.LucamDemosaicMethod.LUCAM_DM_HIGHER_QUALITY, dll.LucamCorrectionMatrix.LUCAM_CM_DAYLIGHT);
            Console.WriteLine("ImageCapture: " + display.ImageCapture(ref conversion));
            Console.WriteLine("ImageTiming: " + display.ImageTiming);
            Form window = new Form();
            window.Text = cam.CameraStringName();
            window.Controls.Add(display);
            // ImageClose runs when the window closes; after a capture that has not been saved it
            // may ask to save it.
            window.FormClosed += delegate { display.ImageClose(); };
            Application.Run(window);

            // Needs all three arguments: args[1] is the raw source, args[2] the standard
            // destination, and the call takes the destination first.
            if (args.Length > 2)
                Console.WriteLine("AviConvertRawToStdVideo: " + cam.AviConvertRawToStdVideo(args[2], args[1]));
            cam.CameraReset();
            cam.CameraClose();
        }
    }
}
