/*
 * Runs the main window of a product-photography tool: it connects to a Canon camera through
 * CanonEDS and to a turntable, shows live-view frames, keeps the turntable controls and the static
 * UserSettings store in step, and fills the thumbnail list for the open project. The constructor
 * sets up logging and handles a first run, then calls Initialise, which disables most controls,
 * fills the lookup dictionaries, creates the picture timeout timer and calls FindCamera.
 * FindTurntable builds the version label and falls back to a licence check when no table answers.
 * The camera, turntable and project fields, plus a set of boolean flags, are shared across the
 * handlers. IsLoadingTurntableSettings, DelayTimerFinished and IsEscKeyPressed coordinate loading,
 * waiting and cancelling between handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using LighthouseHelpers;

using Product_360_Spin.Classes;
using Product_360_Spin.Forms;
using Product_360_Spin.Helpers;
using Product_360_Spin.ProcessGraphics;

using Product_360_Spin_Camera;

using Product_360_Spin_Turntable;


namespace Product_360_Spin
{
    [SuppressMessage("ReSharper", "RedundantOverriddenMember")]
    [SuppressMessage("ReSharper", "RedundantCast")]
    [SuppressMessage("ReSharper", "ConvertClosureToMethodGroup")]
    [SuppressMessage("ReSharper", "SwitchStatementHandlesSomeKnownEnumValuesWithDefault")]
    public partial class Form1 : Form
    {
        /// <summary>
        /// Define the modes of operation for the camera and its control buttons
        /// </summary>
        public enum ModeOfOperation
        {
            /// <summary>
            /// TableRotate, Shoot and Browse take 0, 1 and 2. Each alias below shares one of those
            /// values, so AnimationRunMode is the same value as TableRotate, and a stored int of 0
            /// matches either name.
            /// </summary>
            TableRotate = 0,
            Shoot,
            Browse,
            AnimationRunMode = TableRotate,
            SingleShot = Shoot,
            OpenExisting = Browse,
            /// <summary>
            /// BatchMode has no initializer, so it takes one more than the member before it
            /// (OpenExisting = 2) and is 3.
            /// </summary>
            BatchMode
        }

        /// <summary>
        /// Maps each predefined crop ratio to the action run when it is chosen. It is filled once
        /// by SetAspectRatioActions, which LoadDictionaries calls from Initialise.
        /// </summary>
        private readonly Dictionary<GraphicsProcessing.CropRatio, AspectRatioAction> AspectRatioActions =
            new Dictionary<GraphicsProcessing.CropRatio, AspectRatioAction>();

        public bool isMaintainAspectRatio { get; set; }

        public double AspectRatio { get; set; }

        public int SourceImageWidth { get; set; }

        public int SourceImageHeight { get; set; }

        public bool IsLiveViewOn { get; private set; }

        #region controls
        private bool IsChangingCropBoxGrid = false;

        private IContainer components;
        private PictureBox ProductImage;
        private AForge.Controls.ColorSlider sliderHistogramLevels;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem MenuItemNew;
        private ToolStripMenuItem MenuItemOpen;
        private ToolStripSeparator toolStripSeparator;
        private ToolStripMenuItem saveToolStripMenuItem;
        private ToolStripMenuItem saveAsToolStripMenuItem;
        private ToolStripMenuItem MenuItemExit;
        private ToolStripMenuItem editToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem toolsToolStripMenuItem;
        private ToolStripMenuItem MenuItemOptions;
        private ToolStripMenuItem MenuItemModeOfOperation;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem contentsToolStripMenuItem;
        private ToolStripMenuItem indexToolStripMenuItem;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private StatusStrip statusStrip1;
        private GroupBox grpTurntable;
        private Button OperationBtn2;
        private Label label2;
        private Label label1;
        private NumericUpDown numAngleOfRotation;
        private NumericUpDown numNumberOfShots;
        private GroupBox grpCamera;
        private Label lblBatteryLabel;
        private Label lblBattery;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel tsProjectPath;
        private ToolStripMenuItem MenuItemSystemTools;
        private ToolStripMenuItem MenuItemResetTurntable;
        private ToolStripMenuItem MenuItemOpenProjectFolderInExplorer;
        private ListView lvThumbnails;
        private ToolStrip toolStrip1;
        private ToolStripComboBox toolStripAspectRatioUserSelect;
        private ToolStripTextBox toolStripAspectRatioWidth;
        private ToolStripTextBox toolStripAspectRatioHeight;
        private ToolTip toolTip1;
        private AForge.Controls.Histogram ProductImageHistogram;
        private ToolStripMenuItem generateScriptsToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator7;
        private TextBox txtHistogramMinLevel;
        private TextBox txtHistogramMaxLevel;
        private ToolStripMenuItem j360ToolStripMenuItem;
        private ToolStripMenuItem animatedGIFToolStripMenuItem;
        private ToolStripMenuItem magicToolboxToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripMenuItem generateAllToolStripMenuItem;
        private Button OperationBtn1;
        private ToolStripMenuItem MenuItemClose;
        private ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.Timer TimeoutTimer;
        private ToolStripMenuItem clearCropLinesToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripMenuItem tsmCanonDLL;
        private ToolStripMenuItem tsmTurntableBoardVersion;
        private ToolStripMenuItem clearFinalSizeToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator12;
        private ToolStripMenuItem factoryResetToolStripMenuItem;
        private ToolStripMenuItem uploadLogFileToolStripMenuItem;
        private ToolStripMenuItem MenuItemImport;
        private ToolStripMenuItem clearImagesToolStripMenuItem;
        private ToolStripLabel toolStripLabel3;
        private ToolStripSeparator toolStripSeparator6;
        private CheckBox chkLiveView;
        private Label label3;
        private ComboBox cbxRotationDelay;
        private ToolStripStatusLabel toolStripStatusLabel2;
        private ToolStripStatusLabel toolStripStatusLabel5;
        private ToolStripStatusLabel tsCameraMode;
        private Button btnPulseLeft;
        private Button btnPulseRight;
        private ToolStripMenuItem MenuItemFindCamera;
        private ToolStripMenuItem releaseNotesToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator13;
        private ToolStripMenuItem requestLicenceKeyToolStripMenuItem;
        private ToolStripMenuItem enterLicenceKeyToolStripMenuItem;
        private ToolStripMenuItem licenceStatusToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripStatusLabel toolStripStatusLabel6;
        private ToolStripStatusLabel tsVersionNumber;
        private ToolStripMenuItem openLogFileToolStripMenuItem;
        private ToolStripMenuItem MenuItemAddPhotosToProjectaddExistingFilesToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private CheckBox chkRotationDirection;
        private TextBox txtSingleShotFilename;
        private CheckBox chkSlewLeft;
        private CheckBox chkSlewRight;
        private Button OperationBtn3;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem MenuItemRotateTableContinuously;
        private ToolStripSeparator toolStripSeparator14;
        private ToolStripMenuItem tsmTurntableDLL;
        private ToolStripMenuItem MenuItemReturnTableToStart;
        private ToolStripSeparator toolStripSeparator15;
        private ToolStripMenuItem MenuItemFindTurntable;
        private ToolStripMenuItem watermarkEditorToolStripMenuItem;
        private CheckBox chkRotateTableSpeed;
        private ToolStripLabel toolStripLabel6;
        private ToolStripButton toolStripBtnSwitchARWH;
        private ToolStripTextBox toolStripFinalSizeWidth;
        private ToolStripTextBox toolStripFinalSizeHeight;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripLabel toolStripLabel4;
        private ToolStripLabel toolStripLabel1;
        private ToolStripLabel toolStripLabel5;
        private ToolStripLabel toolStripLabel7;
        private ToolStripLabel toolStripLabel8;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripLabel toolStripLabel10;
        private ToolStripLabel toolStripLabel11;
        private BackgroundWorker backgroundWorker;
        private ToolStripComboBox toolStripCropBoxGridPattern;
        private ToolStripLabel toolStripLabel12;
        private ContextMenuStrip ProductImageContextMenuStrip;
        private ToolStripMenuItem ProductImageContextMenuStripClearAspectRatio;
        private ToolStripMenuItem ProductImageContextMenuStripClearFinalSize;
        private ToolStripMenuItem ProductImageContextMenuStripClearCropBox;
        private ToolStripMenuItem ProductImageContextMenuStripClearAll;
        private ToolStripSeparator toolStripSeparator16;
        private ToolStripMenuItem ProductImageContextMenuStripAutoStraighten;
        private ToolStripMenuItem ProductImageContextMenuStripStraighten;
        private ContextMenuStrip ProductImageHistogramContextMenu;
        private ToolStripMenuItem resetLevelsToolStripMenuItem;
        private ContextMenuStrip ThumbnailsContextMenu;
        #endregion

        #region Class wide variables
        /// <summary>
        /// Stays null until FindTurntable creates it, and is set back to null if the Turntable
        /// constructor throws. The code here tests it with ?. or a null check before each use.
        /// </summary>
        private Turntable turntable;

        /// <summary>
        /// Replaced on every FindCamera call, which closes and disposes the previous instance
        /// first. The online and offline handlers use it without a null test, because they are only
        /// subscribed after it is created.
        /// </summary>
        private Camera camera;
        private Project project = null;

        /// <summary>
        /// Fires when the picture event has not happened before the timeout is reached.
        /// </summary>
        private System.Timers.Timer PictureTimeout;

        /// <summary>
        /// Flag when we should be looking at the turntable state
        /// </summary>
        public bool running { get; set; }

        private bool IsMouseOverImage = false;
        private bool IsMouseDown = false;
        private bool IsMoveCropBox = false;

        /// <summary>
        /// Holds the text for each mode of operation and is filled by SetupOperationModeDictionary
        /// during LoadDictionaries.
        /// </summary>
        private readonly Dictionary<ModeOfOperation, string> OperationMode = new Dictionary<ModeOfOperation, string>();

        /// <summary>
        /// Set to true when the form has fully been initialised
        /// </summary>
        public bool IsFormShown { get; set; }

        /// <summary>
        /// Set to true when the project has been saved when prompted
        /// </summary>
        public static bool IsProjectSaved { get; set; }

        /// <summary>
        /// Starts true and stays true through the whole of Initialise; the constructor clears it
        /// only after Initialise returns.
        /// </summary>
        private bool IsHistogramLevelsChange = true;

        private bool IsHistogramValidateLevels = false;
        private bool IsHistogramTextChanged = false;
        private bool IsHistogramSliderUpdate = false;
        private bool isLoadingData = false;
        /// <summary>
        /// While true, SaveTurntableSettings returns at once. Loading values into the controls can
        /// therefore not write half-loaded values back into UserSettings.
        /// </summary>
        private bool IsLoadingTurntableSettings = false;
        /// <summary>
        /// Set by Form1_KeyDown and polled by the busy-wait in DelayTurntableRotation to cut a
        /// delay short. Any key other than Escape resets it to false.
        /// </summary>
        private bool IsEscKeyPressed = false;

        private bool IsHideProductImageContextMenu = true;

        /// <summary>
        /// assembly name of this app
        /// </summary>
        private string AppName;

        /// <summary>
        /// Vendor tag put before the machine ID in the version label; empty for the standard build.
        /// </summary>
        private const string VendorModifier = "";

        /// <summary>
        /// To launch an external web browser
        /// </summary>
        private Process Browser;

        /// <summary>
        /// Deployment manager used to fetch the application manifest
        /// </summary>
        private System.Deployment.Application.InPlaceHostingManager iphm;


        /// <summary>
        /// Flag set when the delay time has elapsed.
        /// </summary>
        private bool DelayTimerFinished = false;

        /// <summary>
        /// The most recent live-view frame. It is disposed and replaced on every
        /// SDK_LiveViewUpdated call, so only one frame bitmap is held at a time.
        /// </summary>
        private Bitmap Evf_Bmp;
        /// <summary>
        /// LVBw and LVBh hold the picture box size; w and h hold the size the frame is drawn at
        /// after fitting it into that box.
        /// </summary>
        private int LVBw;
        private int LVBh;
        private int w;
        private int h;
        /// <summary>
        /// LVBratio is the box's width/height and LVration is the frame's width/height; comparing
        /// them decides which side of the frame fills the box.
        /// </summary>
        private float LVBratio;
        private float LVration;

        #endregion

        #region constructor
        /// <summary>
        /// Default class Constructor
        /// </summary>
        public Form1()
        {
            // Must run before Initialise, which reads and changes the designer-created controls.
            InitializeComponent();
            Logger.Setup();
            Logger.Info(string.Format("{0} Started. Version {1}", AssemblyInformation.AssemblyProductName, AssemblyInformation.Version));
            Logger.Info("Get form title");
            // A network-deployed app on its first run after install or update forces the
            // first-time path below, whatever the stored flag says.
            if (System.Deployment.Application.ApplicationDeployment.IsNetworkDeployed)
            {
                Logger.Info("Deployed app");
                if (System.Deployment.Application.ApplicationDeployment.CurrentDeployment.IsFirstRun)
                {
                    Logger.Info("First time running");
                    UserSettings.IsFirstTimeUse = true;
                }
            }

            // On first use the stored settings go back to their defaults before any control is
            // loaded from them.
            if (UserSettings.IsFirstTimeUse)
            {
                UserSettings.ResetValues();
            }

            // Holds the running process's name, which can differ from the assembly product name
            // used for the title.
            AppName = Process.GetCurrentProcess().ProcessName;
            Initialise();
            // Histogram level changes are ignored until this point, so control setup during
            // Initialise does not count as a user change.
            IsHistogramLevelsChange = false;
        }

        /// <summary>
        /// Both dictionaries must be filled before any aspect ratio or mode lookup happens.
        /// </summary>
        private void LoadDictionaries()
        {
            SetAspectRatioActions();
            SetupOperationModeDictionary();
        }

        #endregion

        #region utilities

        /// <summary>
        /// Resets the shown and saved flags, sets the title and timers, puts the controls in their
        /// disabled starting state and looks for a camera. The turntable is not searched for here.
        /// </summary>
        private void Initialise()
        {
            // CheckForValidCDKey returns true straight away while this is false, so no licence
            // prompt can appear during start-up.
            IsFormShown = false;
            IsProjectSaved = false;
            if (System.Deployment.Application.ApplicationDeployment.IsNetworkDeployed)
            {
                // Fetches the deployment manifest asynchronously from the update location; the
                // result arrives later in iphm_GetManifestCompleted, after this method has
                // returned.
                iphm = new System.Deployment.Application.InPlaceHostingManager(System.Deployment.Application.ApplicationDeployment.CurrentDeployment.UpdateLocation, false);
                iphm.GetManifestCompleted += new EventHandler<System.Deployment.Application.GetManifestCompletedEventArgs>(iphm_GetManifestCompleted);
                iphm.GetManifestAsync();
            }
            else
            {
                // show not in isolated storage
                var attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
                // Without network deployment, the title comes from the first
                // AssemblyProductAttribute on the executing assembly.
                Text = ((AssemblyProductAttribute)attributes[0]).Product;
            }

            // Its interval comes from UserSettings.CameraTimeout. It is only created here, not
            // started, and when it elapses timer_Elapsed clears running.
            PictureTimeout = new System.Timers.Timer(UserSettings.CameraTimeout);
            PictureTimeout.Elapsed += new System.Timers.ElapsedEventHandler(timer_Elapsed);

            // The drop-downs are filled before LoadDictionaries so their items exist when the
            // aspect ratio and grid handlers first run.
            SetupPredefinedAspectRatiosInDropbox();
            SetupPredefinedCropBoxGridLinesInDropbox();
            LoadDictionaries();
            // Starts with an empty crop box: zero points and a zero multiplier.
            UserSettings.CropStartPoint = new Point();
            UserSettings.CropLastPoint = new Point();
            UserSettings.CropMultiplier = new SizeF(0f, 0f);
            DisableSliderControls();
            chkRotationDirection.Checked = false; // clockwise
            chkRotateTableSpeed.Checked = false;
            DisableTurntableControls();
            HideOperationButtons();
            DisableToolstripControls();

            DisableToolstripControls();
            DisableMenuItems();

            generateScriptsToolStripMenuItem.Enabled = false;

            Logger.Info("Initialise(): Find camera");

            // FindCamera already updates the camera group box; the following call repeats that
            // with the same ready state.
            FindCamera();
            DisplayCameraSettings(camera?.isCameraReady ?? false);

            tsProjectPath.Text = "No product";
            tsCameraMode.Text = GetOperationMode();
            tsVersionNumber.Text = "";

            // A missing product path defaults to the user's My Pictures folder.
            if (string.IsNullOrEmpty(UserSettings.ProductPath))
            {
                UserSettings.ProductPath = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
            }

            // Clears captions that the CheckedChanged handlers and later mode changes fill in.
            chkRotationDirection.Text = "";
            chkRotateTableSpeed.Text = "";
            OperationBtn1.Text = "";
            OperationBtn2.Text = "";
            OperationBtn3.Text = "";
            tsProjectPath.Text = "";
            tsCameraMode.Text = "";
            tsVersionNumber.Text = "";

            IsHideProductImageContextMenu = true;

            // Live view, pulse and slew controls start both hidden and disabled.
            chkLiveView.Visible = false;
            chkLiveView.Enabled = false;
            btnPulseLeft.Visible = false;
            btnPulseLeft.Enabled = false;
            btnPulseRight.Visible = false;
            btnPulseRight.Enabled = false;
            chkSlewLeft.Visible = false;
            chkSlewLeft.Enabled = false;
            chkSlewRight.Visible = false;
            chkSlewRight.Enabled = false;
        }

        #region Turntable routines
        /// <summary>
        /// Calls CommonCode() routine to find and initialise the turntable.
        /// </summary>
        /// <returns>boolean</returns>
        private bool FindTurntable()
        {
            // IsTurntable means a table answered; IsDemoMode holds the licence check result when
            // none did. Either one makes the method return true.
            var IsTurntable = false;
            var IsDemoMode = false;
            var tsText = "";

            //
            // Try to find the turntable
            //
            if (turntable == null)
            {
                // The table is only constructed once per form. A failing constructor is logged and
                // leaves the field null, so the offline branch below is taken.
                try
                {
                    turntable = new Turntable();
                }
                catch (Exception ex)
                {
                    Logger.Error("Find turntable", ex);
                    turntable = null;
                }
            }

            var regHelper = new Registration();

            // The result is false both when there is no Turntable object and when the table
            // reports that it is offline.
            if (turntable?.IsTurntableOnline ?? false)
            {
                IsTurntable = true;
                // Joins the app version, the board number, the firmware run and serial numbers,
                // and then the vendor tag followed by the machine ID, separated by hyphens.
                tsText = $"{AssemblyInformation.Version}-{turntable.GetBrabevioBoardNumber()}-" +
                         $"{turntable.GetFirmwareRunNumber()}-" +
                         $"{turntable.GetFirmwareSerialNumber()}-" +
                         $"{VendorModifier}{regHelper.MachineID}";
            }
            else
            {
                // if turntable is not online, check for licensed user
                IsDemoMode = CheckForValidCDKey();
                // CheckForValidCDKey returns true on every path that returns, so offline tables
                // still make this method return true unless the programme exits first.
                tsText = $"{AssemblyInformation.Version}-SA-{VendorModifier}{regHelper.MachineID}";
            }

            tsVersionNumber.Text = tsText;
            // Shows the table's model, or "Not Found" when no Turntable object exists.
            grpTurntable.Text = $"Turntable: {turntable?.Model ?? "Not Found"}";

            if (IsTurntable)
            {
                // Slow speed is used only when the table supports it and the user has not chosen
                // normal rotation. For example, available = true with IsRotateTableNormally =
                // false gives useSlowSpeed = true, so the box is unchecked. If slow speed is
                // unavailable, the box is checked and the setting is forced to normal.
                var useSlowSpeed = turntable.IsUseSlowSpeedAvailable && (!UserSettings.IsRotateTableNormally);
                chkRotateTableSpeed.Checked = !useSlowSpeed;
                UserSettings.IsRotateTableNormally = !useSlowSpeed;
            }

            // True when a table is online, or when the licence check returned (it returns true).
            return IsTurntable || IsDemoMode;
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            DisableTurntableControls();
        }

        private void numNumberOfShots_ValueChanged(object sender, EventArgs e)
        {
            // NumericUpDown.Value is a decimal, and the cast to int drops any fraction.
            UserSettings.TurntableNumberOfShots = (int)numNumberOfShots.Value;
            EnableOperationButtons();
        }

        private void numAngleOfRotation_ValueChanged(object sender, EventArgs e)
        {
            UserSettings.TurntableDegreesOfRotation = (int)numAngleOfRotation.Value;
            EnableOperationButtons();
        }

        private void cbxRotationDelay_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the position, not a time; GetDelayTime turns that position into milliseconds.
            UserSettings.TurntableRotationDelay = cbxRotationDelay.SelectedIndex;
        }

        private void chkRotationDirection_CheckedChanged(object sender, EventArgs e)
        {
            // Checked means clockwise and unchecked means counter-clockwise, both for the caption
            // and for the stored flag.
            if (chkRotationDirection.Checked)
            {
                chkRotationDirection.Text = "Rotate CW";
                UserSettings.IsRotateClockwise = true;
            }
            else
            {
                chkRotationDirection.Text = "Rotate CCW";
                UserSettings.IsRotateClockwise = false;
            }
        }

        private void chkRotateTableSpeed_CheckedChanged(object sender, EventArgs e)
        {
            if (chkRotateTableSpeed.Checked)
            {
                chkRotateTableSpeed.Text = "Rotate Normally";
                UserSettings.IsRotateTableNormally = true;
            }
            else
            {
                chkRotateTableSpeed.Text = "Rotate Slowly";
                UserSettings.IsRotateTableNormally = false;
            }
            // SetLoadSpeed takes "use slow speed", which is the opposite of the normal-rotation
            // flag. Nothing happens when no turntable exists.
            turntable?.SetLoadSpeed(!UserSettings.IsRotateTableNormally);
        }

        private void EnableRotateSlowButton()
        {
            // With no turntable, or no slow-speed support, the box is disabled and unchecked.
            // Otherwise it shows the stored preference.
            chkRotateTableSpeed.Enabled = turntable?.IsUseSlowSpeedAvailable ?? false;
            chkRotateTableSpeed.Checked = (turntable?.IsUseSlowSpeedAvailable ?? false) && UserSettings.IsRotateTableNormally;
        }

        /// <summary>
        /// Determin which key has been pressed
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">KeyEventArgs</param>
        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {
            // Records only whether the latest key was Escape, so a later non-Escape key cancels an
            // earlier Escape.
            IsEscKeyPressed = e.KeyCode == Keys.Escape;
        }

        #endregion

        #region Camera to Turntable

        private void btnSlewLeft_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void btnSlewLeft_MouseUp(object sender, MouseEventArgs e)
        {
        }

        #endregion

        #region Save Turntable Settings

        private void SaveTurntableSettings()
        {
            // Returns during LoadTurntableSettings so the controls' change events do not write
            // values that are still being loaded.
            if (IsLoadingTurntableSettings)
            {
                return;
            }

            // Reads the live control values back into UserSettings. Shot count and angle are
            // truncated to int.
            UserSettings.TurntableNumberOfShots = (int)numNumberOfShots.Value;
            UserSettings.TurntableDegreesOfRotation = (int)numAngleOfRotation.Value;
            UserSettings.TurntableRotationDelay = cbxRotationDelay.SelectedIndex;
            UserSettings.IsReturnToStartPoint = MenuItemReturnTableToStart.Checked;
        }

        #endregion

        #region load/clear Turntable settings

        private void LoadTurntableSettings()
        {
            Logger.Info("LoadTurntableSettings()");
            IsLoadingTurntableSettings = true;

            // Assigning Value raises ValueChanged when the value differs, and WinForms throws
            // ArgumentOutOfRangeException if the stored number is outside the control's Minimum
            // and Maximum. The same applies to SelectedIndex below.
            numNumberOfShots.Value = UserSettings.TurntableNumberOfShots;
            numAngleOfRotation.Value = UserSettings.TurntableDegreesOfRotation;
            cbxRotationDelay.SelectedIndex = UserSettings.TurntableRotationDelay;

            if (turntable != null)
            {
                // The stored direction is pushed to the table only when a Turntable object exists.
                turntable.DirectionOfRotation = UserSettings.IsRotateClockwise ? Turntable.Rotation.Clockwise : Turntable.Rotation.CounterClockwise;
            }

            // The stored mode is an int; only 0 (TableRotate, also AnimationRunMode) enables the
            // turntable controls.
            if (UserSettings.ModeOfOperation == (int)ModeOfOperation.TableRotate)
            {
                EnableTurntableControls();
            }
            else
            {
                DisableTurntableControls();
            }

            MenuItemReturnTableToStart.Checked = UserSettings.IsReturnToStartPoint;

            LoadMenuCheckboxes();

            // The guard is lifted before Refresh, so later user edits are saved normally.
            IsLoadingTurntableSettings = false;
            Refresh();
        }

        private void ClearTurntableSettings()
        {
            // Assigning 0 raises ValueChanged when the value differs, and it throws if a control's
            // Minimum is above 0.
            numNumberOfShots.Value = 0;
            numAngleOfRotation.Value = 0;
            cbxRotationDelay.SelectedIndex = 0;
        }

        #endregion

        #region Delay the turntable rotation

        /// <summary>
        /// Enter a time delay after exposure, before rotating
        /// </summary>
        private void DelayTurntableRotation(int index)
        {
            // Index 0 means no delay and returns before a timer is created.
            if (index == 0)
            {
                return;
            }

            DelayTimerFinished = false;
            // The using block disposes the timer when the wait ends, which also stops it.
            using (var delayTimer = new System.Timers.Timer())
            {
                IsEscKeyPressed = false;
                delayTimer.Elapsed += DelayTimer_Elapsed;
                // GetDelayTime maps the index to milliseconds; for example, index 3 gives a 1000
                // ms interval.
                delayTimer.Interval = GetDelayTime(index);
                delayTimer.Start();

                // Busy-waits until either the timer's Elapsed handler sets DelayTimerFinished or
                // Escape has been recorded in IsEscKeyPressed.
                while (!DelayTimerFinished)
                {
                    if (IsEscKeyPressed)
                    {
                        DelayTimerFinished = true;
                    }
                }
            }
        }

        /// <summary>
        /// Set time period based on user input
        /// </summary>
        /// <param name="index">int</param>
        /// <returns>double</returns>
        private double GetDelayTime(int index)
        {
            double delayTime;
            // Indexes 1 to 7 give 250, 500, 1000, 2000, 4000, 8000 and 10000 ms, and any other
            // index gives 0. Each step from 1 to 6 doubles the one before.
            switch (index)
            {
                case 1:
                    delayTime = 250;
                    break;
                case 2:
                    delayTime = 500;
                    break;
                case 3:
                    delayTime = 1000;
                    break;
                case 4:
                    delayTime = 2000;
                    break;
                case 5:
                    delayTime = 4000;
                    break;
                case 6:
                    delayTime = 8000;
                    break;
                case 7:
                    delayTime = 10000;
                    break;
                default:
                    delayTime = 0;
                    break;
            }

            return delayTime;
        }

        /// <summary>
        /// Handle event fired when delay timer has finished
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DelayTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // System.Timers.Timer raises Elapsed on a thread-pool thread unless a
            // SynchronizingObject is set, so this runs off the thread that is waiting.
            DelayTimerFinished = true;
        }

        #endregion
        #endregion

        #region cameral

        #region Manage liveview
        private void events_LiveView(object sender, CameraEventsArgs e)
        {
        }

        private void chkLiveView_CheckedChanged(object sender, EventArgs e)
        {
        }

        #endregion

        #region StopWatch

        /// <summary>
        /// StopWatch time interval has elapsed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Clearing running tells the code that watches it that the picture did not arrive
            // before PictureTimeout elapsed.
            running = false; // shutter closing
        }
        #endregion

        #region camera events

        private void events_CameraOnline(IntPtr e)
        {
            // Tells the user first, then marks the camera ready and refreshes the name and battery
            // labels.
            LighthouseHelpers.Helpers.MessageBoxEx.Show(this, "Camera now on-line", "Camera On-line", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            camera.isCameraReady = true;
            DisplayCameraSettings(true);
        }

        private void events_CameraOffline(object sender, CameraEventsArgs e)
        {
            LighthouseHelpers.Helpers.MessageBoxEx.Show(this, "Camera has gone off-line", "Camera Off-line", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            camera.isCameraReady = false;
            DisplayCameraSettings(false);
        }
        #endregion

        #region Camera routines
        private void FindCamera()
        {
            // An existing camera has its session closed, if its SDK is loaded, and is disposed
            // before it is replaced.
            if (camera != null)
            {
                if (camera.isSDKLoaded)
                {
                    camera.CloseSession();
                }

                camera.Dispose();
            }

            // Creates and initialises a new CanonEDS and subscribes to its online and offline
            // events. Settings are read only when the camera reports ready after Initialise.
            camera = new CanonEDS();
            camera.Initialise();
            camera.events.CameraOnLine += events_CameraOnline;
            camera.events.CameraOffline += events_CameraOffline;
            if (camera?.isCameraReady ?? false)
            {
                camera.GetSettings();
            }

            DisplayCameraSettings(camera?.isCameraReady ?? false);
        }

        #endregion

        #region camera settings

        private void SDK_LiveViewUpdated(Stream img)
        {
            // Reads the box size on each frame, so resizing the form is taken into account.
            LVBw = ProductImage.Width;
            LVBh = ProductImage.Height;

            // Each frame replaces the last, so the previous bitmaps are released first.
            Evf_Bmp?.Dispose();
            // Bitmap(Stream) keeps using the stream, so the stream is only disposed after a
            // separate copy is made for ProductImage.Image below.
            Evf_Bmp = new Bitmap(img);
            using (var gLV = ProductImage.CreateGraphics())
            {
                LVBratio = (float)LVBw / LVBh;
                LVration = (float)Evf_Bmp.Width / Evf_Bmp.Height;

                // Fits the frame inside the box while keeping its shape. A 640x480 box (1.33) with
                // a 960x540 frame (1.78) takes the first branch: w = 640, h = round(640 / 1.78) =
                // 360. An 800x400 box (2.0) with a 4:3 frame takes the second: w = round(400 ×
                // 1.33) = 533, h = 400.
                if (LVBratio < LVration)
                {
                    w = LVBw;
                    h = (int)Math.Round(LVBw / LVration, 0);
                }
                else
                {
                    w = (int)Math.Round(LVBh * LVration, 0);
                    h = LVBh;
                }

                // Paints straight onto the control's surface at the top-left corner, at the fitted
                // size. The next repaint of the control draws over it.
                gLV.DrawImage(Evf_Bmp, 0, 0, w, h);

                // Pick up the captured image for manipulation
                //
                ProductImage.Image?.Dispose();
                // The previous image is disposed before a copy of the frame is assigned, so
                // Evf_Bmp can be disposed on the next frame without affecting the displayed image.
                ProductImage.Image = new Bitmap(Evf_Bmp);
                // Records where the image sits inside the picture box in zoom mode, for use by
                // crop-box calculations.
                UserSettings.RelativeImageArea = ImageHelper.GetRelativeImageDimensionsXYZoomMode(ProductImage.Size, ProductImage.Image.Size);

                img.Dispose();
            }
        }

        private void CameraProgressChanged(int Progress)
        {
            // used for camera.downloadimages
        }

        private void DisplayCameraSettings(bool isCameraReady)
        {
            // When the camera is ready, shows its name and battery level; otherwise shows "Not
            // found" and hides the battery label.
            if (isCameraReady)
            {
                grpCamera.Text = "Camera: " + camera.CameraName;
                lblBatteryLabel.Visible = true;
                lblBattery.Text = camera.BatteryLevel;
            }
            else
            {
                grpCamera.Text = "Camera: Not found";
                lblBatteryLabel.Visible = false;
                lblBattery.Text = "";
            }
        }

        private void SetCameraGroupValues()
        {
            // Refreshes only the battery reading, and then repaints the form.
            lblBattery.Text = camera.BatteryLevel.ToString();
            Refresh();
        }
        #endregion
        #endregion

        #region Registration


        /// <summary>
        /// Prompt the user for a valid cdkey.
        /// </summary>
        /// <returns>
        /// bool
        /// </returns>
        private bool CheckForValidCDKey()
        {
            // Before the form is shown, no licence check is made and the result is true.
            if (!IsFormShown)
            {
                return true;
            }

            var regHelper = new Registration(UserSettings.CDKey, true);
            // Passes when the key is valid and has not expired, or when the trial period is still
            // active.
            if ((regHelper.IsLicenceKeyValid && (!regHelper.IsLicenceKeyExpired)) || regHelper.IsTrialPeriodActive)
            {
                return true;
            }

            Logger.Info("Trial Expired: " + regHelper.IsTrialPeriodExpired.ToString());
            Logger.Info("Trial Hacked: " + regHelper.IsTrialPeriodHacked.ToString());

            // Any other state shows the trial-expired dialog. Cancel exits the programme; any
            // other result continues and returns true.
            var fm = new Forms.TrialPeriodExpired();
            if (fm.ShowDialog() == DialogResult.Cancel)
            {
                fm.Dispose();
                Logger.Info("Trial period expired:  Exiting program");
                ExitProgramme();
            }

            return true;
        }

        #endregion

        #region Thumbnails

        /// <summary>
        /// The mouse is in the thumbnail list, so show it
        /// as changeable.
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void lvThumbnails_MouseEnter(object sender, EventArgs e)
        {
            // The hand cursor is set on the whole form, and only while the list is enabled.
            // MouseLeave puts the default cursor back under the same condition.
            if (lvThumbnails.Enabled)
            {
                Cursor = Cursors.Hand;
            }
        }

        /// <summary>
        /// The mouse has left the thumbnail list.
        /// Show it as non changeable.
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void lvThumbnails_MouseLeave(object sender, EventArgs e)
        {
            if (lvThumbnails.Enabled)
            {
                Cursor = Cursors.Default;
            }
        }

        private void lvThumbnails_ItemClick(object sender, Manina.Windows.Forms.ItemClickEventArgs e)
        {
            Logger.Info("lvThumbnails_ItemClick()");
            // Any test image is cleared before the selection moves, so DisplayImage shows the
            // chosen original.
            project.ClearTestImage();
            // Uses the first selected item. SelectedItems[0] throws ArgumentOutOfRangeException
            // when nothing is selected.
            project.CurrentSelectedImage = lvThumbnails.SelectedItems[0].Index;
            DisplayImage();
        }

        private void lvThumbnails_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void lvThumbnails_Click(object sender, EventArgs e)
        {
            Logger.Info("lvThumbnails_Click()");
            project.ClearTestImage();
            project.CurrentSelectedImage = lvThumbnails.SelectedItems[0].Index;
            DisplayImage();
        }

        /// <summary>
        /// Create thumbnails from original shots
        /// </summary>
        /// <param name="p">
        ///  Project
        /// </param>
        private void GetThumbnails(Project p)
        {
            // The dialog builds thumbnails, list items and histograms from the project's originals
            // folder and image file list. Its results are used only when it reports OK.
            var thumbnailsDialog = new LoadThumbnails();
            thumbnailsDialog.FilePath = project.ProductOriginalsPath;
            thumbnailsDialog.ImageFiles = project.GetImageFilesList();
            thumbnailsDialog.ShowDialog();
            if (thumbnailsDialog.results == DialogResult.OK)
            {
                try
                {
                    // Replaces the project's thumbnail images completely rather than adding to
                    // them.
                    p.Thumbnails.Images.Clear();
                    p.Thumbnails.Images.AddRange(thumbnailsDialog.Thumbnails.ToArray());
                    // Thumbnails in the list are shown at 120x80 pixels.
                    p.Thumbnails.ImageSize = new Size(120, 80);
                    lvThumbnails.LargeImageList = p.Thumbnails;
                    lvThumbnails.Items.Clear();
                    // Each item is cloned because a ListViewItem that already belongs to another
                    // ListView cannot be added to a second one. This also leaves the dialog's own
                    // items free to go when the dialog is disposed.
                    lvThumbnails.Items.AddRange(
                        thumbnailsDialog.ListViewItems
                            .Cast<ListViewItem>()
                            .Select((ListViewItem item) => (ListViewItem)item?.Clone())
                            .ToArray()
                    );

                    // Histograms are replaced in the same order as the thumbnails, so an index
                    // refers to the same image in both lists.
                    p.Histograms.Clear();
                    p.Histograms.AddRange(thumbnailsDialog.Histograms);
                }
                catch (Exception ex)
                {
                    // On failure the error is logged and reported, and the list is emptied so it
                    // does not show a partial set. The project's images and histograms may already
                    // have been changed by then.
                    Logger.Error("Generate thumbnails failed", ex);
                    LighthouseHelpers.Helpers.MessageBoxEx.Show(this, "Thumbnail Up-date Failure", "Error Creating Thumbnail List", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    lvThumbnails.Items.Clear();
                }
            }
            thumbnailsDialog.Dispose();
        }
        #endregion
    }
}
