/*
 * Models a camera whose operations (finding, opening, reading settings, taking pictures, live
 * view, closing and releasing) are virtual and throw NotImplementedException until a derived class
 * overrides them. Settings such as ISO, aperture and battery level are held as public string
 * properties, and status flags record readiness and image transfer. The On methods raise events
 * from a local copy of the handler. CameraEvents offers a separate pair of offline and online
 * events with the same raising pattern, and CameraException appends a hexadecimal error code to
 * its message.
 */
using Product_360_Spin_Camera.Helpers;
using System;
using System.Drawing;
using System.IO;

namespace Product_360_Spin_Camera
{
    public class CameraEventsArgs : EventArgs
    {
    }

    public class Camera : CameraEventsArgs
    {
        public event CameraOffLineEventHandler CameraOffline;
        public delegate void CameraOffLineEventHandler(object sender, CameraEventsArgs e);
        public event CameraOnlineEventHandler CameraAdded;
        public delegate void CameraOnlineEventHandler(IntPtr param);

        public event ProgressHandler ProgressChanged;
        public delegate void ProgressHandler(int Progress);

        public virtual event StreamUpdate LiveViewUpdated;
        public delegate void StreamUpdate(Stream img);

        public event EventHandler CameraHasShutdown;

        /// <summary>
        /// This object's events are separate from Camera's own CameraOffline and CameraAdded, so
        /// raising one set does not raise the other.
        /// </summary>
        public CameraEvents events = new CameraEvents();

        public string ImagePath = "";
        public uint Status = 0;

        public Stream LiveViewStream = null;
        public bool isSDKLoaded = false;
        public bool CameraOpened = false;
        public bool IsLiveViewOn { get; internal set; }

        public const double TakePictureTimeout = 60000; //60 seconds

        /// <summary>
        /// Stays IntPtr.Zero until code in this class or a derived class assigns a device handle.
        /// </summary>
        protected IntPtr CameraDevice = IntPtr.Zero;
        public bool IsUseCameraFilename = true;
        public string ImageSavePath = "";
        public string ImageFilename = "";

        /// <summary>
        /// Readable by anyone but assignable only here or in derived classes.
        /// </summary>
        public string SaveImageFilename { get; protected set; }

        public int ImageSequenceNumber = 0;

        public bool IsCameraError = false;

        public string CameraName { get; set; }

        public string ComputerPort { get; set; }

        public string CameraManufacturer { get; set; }

        public string BatteryLevel { get; set; }

        /// <summary>
        /// Numeric counterpart of the BatteryLevel string; Initialise resets both together.
        /// </summary>
        public uint batteryLevel = 0;

        public string AWB { get; set; }

        public string ISO { get; set; }

        public string Aperture { get; set; }

        public string ShutterSpeed { get; set; }

        public string AE { get; set; }
        public string AEB { get; set; }
        public string AF { get; set; }

        public string BracketMode { get; set; }

        public string BodyID { get; set; }

        public bool isCameraReady { get; set; }

        public bool isCableRelease { get; set; }

        public bool IsImagedTransfered { get; set; }

        public bool IsSaveImage { get; set; }

        public bool IsWaitingForPicture { get; set; }

        public string CameraErrorMessage = "";

        public Image CameraImage { get; set; }

        public virtual void OnCameraOffline(CameraEventsArgs e)
        {
            // Copying the delegate to a local first means a subscriber removed between the null
            // check and the call cannot cause a NullReferenceException.
            CameraOffLineEventHandler handler = CameraOffline;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        public virtual void OnCameraOnLine(IntPtr param)
        {
            // Same copy-then-check pattern, but only the raw pointer is passed, with no sender.
            CameraOnlineEventHandler handler = CameraAdded;
            if (handler != null)
            {
                handler(param);
            }
        }

        /// <summary>
        /// The base version always throws, so callers need a derived class that overrides it.
        /// </summary>
        public virtual void StartLiveView()
        {
            throw new NotImplementedException();
        }

        public virtual void StopLiveView()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Clears the descriptive settings and flags to empty or false. ImagePath, Status,
        /// CameraOpened, IsLiveViewOn, ImageSequenceNumber, AWB, BracketMode, CameraManufacturer
        /// and ComputerPort keep their values.
        /// </summary>
        public virtual void Initialise()
        {
            CameraErrorMessage = "";
            CameraName = "";
            batteryLevel = 0;
            BatteryLevel = "";
            ISO = "";
            Aperture = "";
            ShutterSpeed = "";
            AE = "";
            AEB = "";
            AF = "";
            BodyID = "";
            isCameraReady = false;
            isCableRelease = false;
            IsImagedTransfered = false;
            IsSaveImage = false;
        }

        public virtual void FindCamera()
        {
            throw new NotImplementedException();
        }

        public virtual void OpenCamera()
        {
            throw new NotImplementedException();
        }

        public virtual void GetSettings()
        {
            throw new NotImplementedException();
        }

        public virtual void TakePicture()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Logs the timeout and clears IsWaitingForPicture, so any code checking that flag sees the
        /// wait as ended.
        /// </summary>
        protected void ReadResponse_Elapsed()
        {
            CA_Logger.Error("Camera Timed-out");
            IsWaitingForPicture = false;
        }

        /// <summary>
        /// Overload taking a flag; the base version also throws.
        /// </summary>
        public virtual void TakePicture(bool flag)
        {
            throw new NotImplementedException();
        }

        public virtual void CloseSession()
        {
            throw new NotImplementedException();
        }

        public virtual void TerminateSDK()
        {
            throw new NotImplementedException();
        }

        public virtual void ReleaseCamera()
        {
            throw new NotImplementedException();
        }

        public string GetVersionNumber()
        {
            string version = string.Format("{0}.{1}.{2}.{3}", System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Major, System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Minor, System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Build, System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Revision);
            return version;
        }

        #region IDISPOSABLE  PATTERN

        /// <summary>
        /// Runs the shared cleanup with disposing true, then stops the finalizer from running it a
        /// second time.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Suppress finalization.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The disposed flag turns repeated calls into no-ops; the disposing branch is empty, so
        /// nothing is released here.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing)
                {
                }

                disposed = true;
            }
        }

        /// <summary>
        /// Passes false so that finalizer-time cleanup skips the disposing branch.
        /// </summary>
        ~Camera()
        {
            Dispose(false);
        }

        #endregion IDISPOSABLE PATTERN

        #region Private variables

        private bool disposed = false;

        #endregion Private variables

        /// <summary>
        /// Setup runs first so the Info message goes to the configured logger; only major and minor
        /// are logged, unlike the four parts of GetVersionNumber.
        /// </summary>
        protected void InitialiseLogger()
        {
            CA_Logger.Setup();
            CA_Logger.Info("Camera version: " + AssemblyInformation.Major + "." + AssemblyInformation.Minor);
        }
    }

    /// <summary>
    /// Internal and marked serializable; its constructors only compose the message.
    /// </summary>
    [global::System.Serializable]
    internal class CameraException : Exception
    {
        public CameraException() { }

        #region Constructors
        public CameraException(string message) : base(message) { }

        public CameraException(string message, Exception innerException) : base(message, innerException) { }

        //for easy state tracking
        public CameraException(string message, uint errorCode) : base(message + createErrorInfo(errorCode))
        {
        }

        public CameraException(string message, Exception innerException, uint errorCode) : base(message + createErrorInfo(errorCode), innerException)
        {
        }

        /// <summary>
        /// Formats the code as uppercase hexadecimal with two leading spaces, e.g. errorCode 255
        /// gives "  (code FF)".
        /// </summary>
        private static string createErrorInfo(uint errorCode)
        {
            return "  (code " + errorCode.ToString("X") + ")";
        }
        #endregion Constructors
    }

    /// <summary>
    /// Offline handlers here receive this CameraEvents instance as the sender, not a Camera.
    /// </summary>
    public class CameraEvents
    {
        public event CameraOfflineEventHandler CameraOffline;
        public delegate void CameraOfflineEventHandler(object sender, CameraEventsArgs e);
        public event CameraAddedHandler CameraOnLine;
        public delegate void CameraAddedHandler(IntPtr e);

        public virtual void OnCameraOffline(CameraEventsArgs e)
        {
            CameraOfflineEventHandler handler = CameraOffline;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Same local-copy guard as OnCameraOffline; the pointer is passed through unchanged.
        /// </summary>
        public virtual void OnCameraOnLine(IntPtr e)
        {
            CameraAddedHandler handler = CameraOnLine;
            if (handler != null)
            {
                handler(e);
            }
        }
    }
}
