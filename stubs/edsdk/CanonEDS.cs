// Stand-in for a Canon EOS camera on USB and Canon's EDSDK, which edsdk.dll wraps: the camera is
// found and opened at once, reports fixed settings, and taking a picture writes a generated JPEG
// (a box on a turntable, turned further with every shot) straight into ImagePath.
// Setting the environment variable EDSDK_NO_CAMERA=1 leaves the SDK loaded with no camera found.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;

namespace Product_360_Spin_Camera
{
    /// <summary>
    /// Canon camera. Only the calls the program makes are overridden.
    /// </summary>
    public class CanonEDS : Camera
    {
        private const string NoCameraVariable = "EDSDK_NO_CAMERA";
        private const int PictureWidth = 1200;
        private const int PictureHeight = 800;
        private const float DegreesPerShot = 15F;

        /// <summary>
        /// The camera's own file number, kept across sessions as a camera body keeps it. It runs
        /// 1 to 9999 and then starts again at 1.
        /// </summary>
        private static int fileNumber = 0;

        /// <summary>
        /// Loads the SDK and opens the first camera found, leaving it ready with its name and
        /// battery level.
        /// </summary>
        public override void Initialise()
        {
            base.Initialise();
            isSDKLoaded = true;

            if (Environment.GetEnvironmentVariable(NoCameraVariable) == "1")
            {
                CameraOpened = false;
                return;
            }

            CameraOpened = true;
            CameraManufacturer = "Canon";
            CameraName = "Canon EOS 2000D";
            ComputerPort = "USB";
            batteryLevel = 100;
            BatteryLevel = batteryLevel + "%";
            isCameraReady = true;
        }

        /// <summary>
        /// Reads the camera's shooting settings.
        /// </summary>
        public override void GetSettings()
        {
            ISO = "100";
            Aperture = "f/8";
            ShutterSpeed = "1/125";
            AE = "Manual";
            AEB = "0";
            AF = "One-Shot";
            AWB = "Auto";
            BracketMode = "Off";
            BodyID = "0312345678";
        }

        /// <summary>
        /// Takes a picture and transfers it to ImagePath at once. The file is named
        /// ImageFilename_0001.jpg from ImageSequenceNumber, or IMG_0001.JPG from the camera's
        /// file number when IsUseCameraFilename is set.
        /// </summary>
        public override void TakePicture()
        {
            IsWaitingForPicture = true;
            IsImagedTransfered = false;
            fileNumber = fileNumber % 9999 + 1;

            string name = IsUseCameraFilename
                ? $"IMG_{fileNumber:D4}.JPG"
                : $"{ImageFilename}_{ImageSequenceNumber:D4}.jpg";

            using (Bitmap picture = DrawPicture(fileNumber))
            {
                picture.Save(Path.Combine(ImagePath, name), ImageFormat.Jpeg);
            }

            SaveImageFilename = name;
            IsImagedTransfered = true;
            IsWaitingForPicture = false;
        }

        /// <summary>
        /// Ends the session with the camera.
        /// </summary>
        public override void CloseSession()
        {
            CameraOpened = false;
            isCameraReady = false;
        }

        /// <summary>
        /// A box standing on a turntable, seen from the front and turned DegreesPerShot further
        /// about its upright axis for each shot. Each side has its own colour; a side is drawn
        /// when it faces the camera.
        /// </summary>
        private static Bitmap DrawPicture(int shot)
        {
            Brush[] sides = { Brushes.SteelBlue, Brushes.OrangeRed, Brushes.SeaGreen, Brushes.Goldenrod };
            double turn = shot * DegreesPerShot * Math.PI / 180;
            double radius = 150 * Math.Sqrt(2);

            Bitmap picture = new Bitmap(PictureWidth, PictureHeight);
            using (Graphics g = Graphics.FromImage(picture))
            using (Font font = new Font(FontFamily.GenericSansSerif, 28F))
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.Clear(Color.WhiteSmoke);
                g.FillEllipse(Brushes.DimGray, 300, 560, 600, 140);

                for (int side = 0; side < 4; side++)
                {
                    // The side runs between two upright edges a quarter turn apart; its middle
                    // faces the camera when the cosine of its angle is positive.
                    double edge = turn + Math.PI / 4 + side * Math.PI / 2;
                    if (Math.Cos(edge + Math.PI / 4) <= 0)
                    {
                        continue;
                    }

                    float x1 = (float)(PictureWidth / 2 + radius * Math.Sin(edge));
                    float x2 = (float)(PictureWidth / 2 + radius * Math.Sin(edge + Math.PI / 2));
                    g.FillRectangle(sides[side], Math.Min(x1, x2), 250, Math.Abs(x2 - x1), 380);
                }

                g.DrawString($"Shot {shot}", font, Brushes.Black, 20, 20);
            }

            return picture;
        }
    }
}
