namespace Product_360_Spin
{
    partial class Form1
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Product_360_Spin.Form1));
            this.ProductImage = new System.Windows.Forms.PictureBox();
            this.ProductImageContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ProductImageContextMenuStripClearAspectRatio = new System.Windows.Forms.ToolStripMenuItem();
            this.ProductImageContextMenuStripClearFinalSize = new System.Windows.Forms.ToolStripMenuItem();
            this.ProductImageContextMenuStripClearCropBox = new System.Windows.Forms.ToolStripMenuItem();
            this.ProductImageContextMenuStripClearAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.ProductImageContextMenuStripAutoStraighten = new System.Windows.Forms.ToolStripMenuItem();
            this.ProductImageContextMenuStripStraighten = new System.Windows.Forms.ToolStripMenuItem();
            this.sliderHistogramLevels = new AForge.Controls.ColorSlider();
            this.ProductImageHistogramContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.resetLevelsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemNew = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemImport = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemClose = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemAddPhotosToProjectaddExistingFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemExit = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.watermarkEditorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.clearCropLinesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearFinalSizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearImagesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.factoryResetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.generateScriptsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.j360ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.animatedGIFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.magicToolboxToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.generateAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemOpenProjectFolderInExplorer = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemSystemTools = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemFindCamera = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemFindTurntable = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemResetTurntable = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemReturnTableToStart = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemRotateTableContinuously = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemModeOfOperation = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.indexToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.requestLicenceKeyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enterLicenceKeyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.licenceStatusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.releaseNotesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.openLogFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uploadLogFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmCanonDLL = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmTurntableBoardVersion = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmTurntableDLL = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsProjectPath = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel5 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsCameraMode = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel6 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsVersionNumber = new System.Windows.Forms.ToolStripStatusLabel();
            this.grpTurntable = new System.Windows.Forms.GroupBox();
            this.chkRotateTableSpeed = new System.Windows.Forms.CheckBox();
            this.chkRotationDirection = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbxRotationDelay = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.numAngleOfRotation = new System.Windows.Forms.NumericUpDown();
            this.numNumberOfShots = new System.Windows.Forms.NumericUpDown();
            this.OperationBtn2 = new System.Windows.Forms.Button();
            this.grpCamera = new System.Windows.Forms.GroupBox();
            this.lblBattery = new System.Windows.Forms.Label();
            this.lblBatteryLabel = new System.Windows.Forms.Label();
            this.lvThumbnails = new System.Windows.Forms.ListView();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripAspectRatioUserSelect = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel6 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripAspectRatioWidth = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripBtnSwitchARWH = new System.Windows.Forms.ToolStripButton();
            this.toolStripAspectRatioHeight = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabel5 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel7 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripFinalSizeWidth = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripFinalSizeHeight = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabel8 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel10 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripLabel11 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripCropBoxGridPattern = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel12 = new System.Windows.Forms.ToolStripLabel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.txtHistogramMinLevel = new System.Windows.Forms.TextBox();
            this.txtHistogramMaxLevel = new System.Windows.Forms.TextBox();
            this.txtSingleShotFilename = new System.Windows.Forms.TextBox();
            this.ProductImageHistogram = new AForge.Controls.Histogram();
            this.OperationBtn1 = new System.Windows.Forms.Button();
            this.TimeoutTimer = new System.Windows.Forms.Timer(this.components);
            this.chkLiveView = new System.Windows.Forms.CheckBox();
            this.btnPulseLeft = new System.Windows.Forms.Button();
            this.btnPulseRight = new System.Windows.Forms.Button();
            this.chkSlewLeft = new System.Windows.Forms.CheckBox();
            this.chkSlewRight = new System.Windows.Forms.CheckBox();
            this.OperationBtn3 = new System.Windows.Forms.Button();
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.ThumbnailsContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ProductImage)).BeginInit();
            this.ProductImageContextMenuStrip.SuspendLayout();
            this.ProductImageHistogramContextMenu.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.grpTurntable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAngleOfRotation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNumberOfShots)).BeginInit();
            this.grpCamera.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ProductImage
            // 
            this.ProductImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ProductImage.ContextMenuStrip = this.ProductImageContextMenuStrip;
            this.ProductImage.Location = new System.Drawing.Point(200, 69);
            this.ProductImage.Margin = new System.Windows.Forms.Padding(0);
            this.ProductImage.Name = "ProductImage";
            this.ProductImage.Size = new System.Drawing.Size(681, 454);
            this.ProductImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.ProductImage.TabIndex = 0;
            this.ProductImage.TabStop = false;
            this.ProductImage.Paint += new System.Windows.Forms.PaintEventHandler(this.ProductImage_Paint);
            this.ProductImage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ProductImage_MouseDown);
            this.ProductImage.MouseEnter += new System.EventHandler(this.ProductImage_MouseEnter);
            this.ProductImage.MouseLeave += new System.EventHandler(this.ProductImage_MouseLeave);
            this.ProductImage.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ProductImage_MouseMove);
            this.ProductImage.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ProductImage_MouseUp);
            // 
            // ProductImageContextMenuStrip
            // 
            this.ProductImageContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ProductImageContextMenuStripClearAspectRatio,
            this.ProductImageContextMenuStripClearFinalSize,
            this.ProductImageContextMenuStripClearCropBox,
            this.ProductImageContextMenuStripClearAll,
            this.toolStripSeparator16,
            this.ProductImageContextMenuStripAutoStraighten,
            this.ProductImageContextMenuStripStraighten});
            this.ProductImageContextMenuStrip.Name = "ProductImageContextMenuStrip";
            this.ProductImageContextMenuStrip.Size = new System.Drawing.Size(194, 142);
            this.ProductImageContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.ProductImageContextMenuStrip_Opening);
            // 
            // ProductImageContextMenuStripClearAspectRatio
            // 
            this.ProductImageContextMenuStripClearAspectRatio.Name = "ProductImageContextMenuStripClearAspectRatio";
            this.ProductImageContextMenuStripClearAspectRatio.Size = new System.Drawing.Size(193, 22);
            this.ProductImageContextMenuStripClearAspectRatio.Text = "Clear Aspect Ratio";
            this.ProductImageContextMenuStripClearAspectRatio.Click += new System.EventHandler(this.ProductImageContextMenuStripClearAspectRatio_Click);
            // 
            // ProductImageContextMenuStripClearFinalSize
            // 
            this.ProductImageContextMenuStripClearFinalSize.Name = "ProductImageContextMenuStripClearFinalSize";
            this.ProductImageContextMenuStripClearFinalSize.Size = new System.Drawing.Size(193, 22);
            this.ProductImageContextMenuStripClearFinalSize.Text = "Clear Final Size";
            this.ProductImageContextMenuStripClearFinalSize.Click += new System.EventHandler(this.ProductImageContextMenuStripClearFinalSize_Click);
            // 
            // ProductImageContextMenuStripClearCropBox
            // 
            this.ProductImageContextMenuStripClearCropBox.Name = "ProductImageContextMenuStripClearCropBox";
            this.ProductImageContextMenuStripClearCropBox.Size = new System.Drawing.Size(193, 22);
            this.ProductImageContextMenuStripClearCropBox.Text = "Clear Crop Box";
            this.ProductImageContextMenuStripClearCropBox.Click += new System.EventHandler(this.ProductImageContextMenuStripClearCropBox_Click);
            // 
            // ProductImageContextMenuStripClearAll
            // 
            this.ProductImageContextMenuStripClearAll.Name = "ProductImageContextMenuStripClearAll";
            this.ProductImageContextMenuStripClearAll.Size = new System.Drawing.Size(193, 22);
            this.ProductImageContextMenuStripClearAll.Text = "Clear All";
            this.ProductImageContextMenuStripClearAll.Click += new System.EventHandler(this.ProductImageContextMenuStripClearAll_Click);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            this.toolStripSeparator16.Size = new System.Drawing.Size(190, 6);
            this.toolStripSeparator16.Visible = false;
            // 
            // ProductImageContextMenuStripAutoStraighten
            // 
            this.ProductImageContextMenuStripAutoStraighten.Name = "ProductImageContextMenuStripAutoStraighten";
            this.ProductImageContextMenuStripAutoStraighten.Size = new System.Drawing.Size(193, 22);
            this.ProductImageContextMenuStripAutoStraighten.Text = "Auto Straighten Image";
            this.ProductImageContextMenuStripAutoStraighten.Visible = false;
            this.ProductImageContextMenuStripAutoStraighten.Click += new System.EventHandler(this.ProductImageContextMenuStripAutoStraighten_Click);
            // 
            // ProductImageContextMenuStripStraighten
            // 
            this.ProductImageContextMenuStripStraighten.Name = "ProductImageContextMenuStripStraighten";
            this.ProductImageContextMenuStripStraighten.Size = new System.Drawing.Size(193, 22);
            this.ProductImageContextMenuStripStraighten.Text = "Straighten Image";
            this.ProductImageContextMenuStripStraighten.Visible = false;
            this.ProductImageContextMenuStripStraighten.Click += new System.EventHandler(this.ProductImageContextMenuStripStraighten_Click);
            // 
            // sliderHistogramLevels
            // 
            this.sliderHistogramLevels.ContextMenuStrip = this.ProductImageHistogramContextMenu;
            this.sliderHistogramLevels.Location = new System.Drawing.Point(890, 327);
            this.sliderHistogramLevels.Name = "sliderHistogramLevels";
            this.sliderHistogramLevels.Size = new System.Drawing.Size(281, 33);
            this.sliderHistogramLevels.TabIndex = 7;
            this.sliderHistogramLevels.TabStop = false;
            this.sliderHistogramLevels.Text = "colorSlider1";
            this.toolTip1.SetToolTip(this.sliderHistogramLevels, "Black/White Intensity Limits");
            this.sliderHistogramLevels.ValuesChanged += new System.EventHandler(this.sliderHistogramLevels_ValuesChanged);
            this.sliderHistogramLevels.MouseDown += new System.Windows.Forms.MouseEventHandler(this.sliderHistogramLevels_MouseDown);
            this.sliderHistogramLevels.MouseMove += new System.Windows.Forms.MouseEventHandler(this.sliderHistogramLevels_MouseMove);
            this.sliderHistogramLevels.MouseUp += new System.Windows.Forms.MouseEventHandler(this.sliderHistogramLevels_MouseUp);
            // 
            // ProductImageHistogramContextMenu
            // 
            this.ProductImageHistogramContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.resetLevelsToolStripMenuItem});
            this.ProductImageHistogramContextMenu.Name = "ProductImageHistogramContextMenu";
            this.ProductImageHistogramContextMenu.Size = new System.Drawing.Size(138, 26);
            // 
            // resetLevelsToolStripMenuItem
            // 
            this.resetLevelsToolStripMenuItem.Name = "resetLevelsToolStripMenuItem";
            this.resetLevelsToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.resetLevelsToolStripMenuItem.Text = "Reset Levels";
            this.resetLevelsToolStripMenuItem.Click += new System.EventHandler(this.resetLevelsToolStripMenuItem_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem,
            this.toolsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1179, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemNew,
            this.MenuItemImport,
            this.MenuItemOpen,
            this.MenuItemClose,
            this.toolStripSeparator,
            this.MenuItemAddPhotosToProjectaddExistingFilesToolStripMenuItem,
            this.toolStripSeparator1,
            this.saveToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.toolStripSeparator9,
            this.MenuItemExit});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // MenuItemNew
            // 
            this.MenuItemNew.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemNew.Image")));
            this.MenuItemNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.MenuItemNew.Name = "MenuItemNew";
            this.MenuItemNew.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.MenuItemNew.Size = new System.Drawing.Size(190, 22);
            this.MenuItemNew.Text = "&New";
            this.MenuItemNew.Click += new System.EventHandler(this.MenuItemNew_Click);
            // 
            // MenuItemImport
            // 
            this.MenuItemImport.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemImport.Image")));
            this.MenuItemImport.Name = "MenuItemImport";
            this.MenuItemImport.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.I)));
            this.MenuItemImport.Size = new System.Drawing.Size(190, 22);
            this.MenuItemImport.Text = "Import";
            this.MenuItemImport.Click += new System.EventHandler(this.MenuItemImport_Click);
            // 
            // MenuItemOpen
            // 
            this.MenuItemOpen.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemOpen.Image")));
            this.MenuItemOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.MenuItemOpen.Name = "MenuItemOpen";
            this.MenuItemOpen.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.MenuItemOpen.Size = new System.Drawing.Size(190, 22);
            this.MenuItemOpen.Text = "&Open";
            this.MenuItemOpen.Click += new System.EventHandler(this.MenuItemOpen_Click);
            // 
            // MenuItemClose
            // 
            this.MenuItemClose.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemClose.Image")));
            this.MenuItemClose.Name = "MenuItemClose";
            this.MenuItemClose.Size = new System.Drawing.Size(190, 22);
            this.MenuItemClose.Text = "Close";
            this.MenuItemClose.Click += new System.EventHandler(this.MenuItemClose_Click);
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.Name = "toolStripSeparator";
            this.toolStripSeparator.Size = new System.Drawing.Size(187, 6);
            // 
            // MenuItemAddPhotosToProjectaddExistingFilesToolStripMenuItem
            // 
            this.MenuItemAddPhotosToProjectaddExistingFilesToolStripMenuItem.Enabled = false;
            this.MenuItemAddPhotosToProjectaddExistingFilesToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemAddPhotosToProjectaddExistingFilesToolStripMenuItem.Image")));
            this.MenuItemAddPhotosToProjectaddExistingFilesToolStripMenuItem.Name = "MenuItemAddPhotosToProjectaddExistingFilesToolStripMenuItem";
            this.MenuItemAddPhotosToProjectaddExistingFilesToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.MenuItemAddPhotosToProjectaddExistingFilesToolStripMenuItem.Text = "Add Photos to Project";
            this.MenuItemAddPhotosToProjectaddExistingFilesToolStripMenuItem.Visible = false;
            this.MenuItemAddPhotosToProjectaddExistingFilesToolStripMenuItem.Click += new System.EventHandler(this.MenuItemAddPhotosToProjectaddExistingFilesToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(187, 6);
            this.toolStripSeparator1.Visible = false;
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Enabled = false;
            this.saveToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("saveToolStripMenuItem.Image")));
            this.saveToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.saveToolStripMenuItem.Text = "&Save";
            this.saveToolStripMenuItem.Visible = false;
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.Enabled = false;
            this.saveAsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("saveAsToolStripMenuItem.Image")));
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.saveAsToolStripMenuItem.Text = "Save &As";
            this.saveAsToolStripMenuItem.Visible = false;
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(187, 6);
            this.toolStripSeparator9.Visible = false;
            // 
            // MenuItemExit
            // 
            this.MenuItemExit.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemExit.Image")));
            this.MenuItemExit.Name = "MenuItemExit";
            this.MenuItemExit.Size = new System.Drawing.Size(190, 22);
            this.MenuItemExit.Text = "E&xit";
            this.MenuItemExit.Click += new System.EventHandler(this.MenuItemExit_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.watermarkEditorToolStripMenuItem,
            this.toolStripSeparator3,
            this.clearCropLinesToolStripMenuItem,
            this.clearFinalSizeToolStripMenuItem,
            this.clearImagesToolStripMenuItem,
            this.toolStripSeparator12,
            this.factoryResetToolStripMenuItem});
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(39, 20);
            this.editToolStripMenuItem.Text = "&Edit";
            // 
            // watermarkEditorToolStripMenuItem
            // 
            this.watermarkEditorToolStripMenuItem.Name = "watermarkEditorToolStripMenuItem";
            this.watermarkEditorToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.watermarkEditorToolStripMenuItem.Text = "Watermark Editor";
            this.watermarkEditorToolStripMenuItem.Visible = false;
            this.watermarkEditorToolStripMenuItem.Click += new System.EventHandler(this.watermarkEditorToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(172, 6);
            // 
            // clearCropLinesToolStripMenuItem
            // 
            this.clearCropLinesToolStripMenuItem.Name = "clearCropLinesToolStripMenuItem";
            this.clearCropLinesToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.clearCropLinesToolStripMenuItem.Text = "Clear Crop Lines";
            this.clearCropLinesToolStripMenuItem.Click += new System.EventHandler(this.clearCropLinesToolStripMenuItem_Click);
            // 
            // clearFinalSizeToolStripMenuItem
            // 
            this.clearFinalSizeToolStripMenuItem.Name = "clearFinalSizeToolStripMenuItem";
            this.clearFinalSizeToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.clearFinalSizeToolStripMenuItem.Text = "Clear Final Size";
            this.clearFinalSizeToolStripMenuItem.Click += new System.EventHandler(this.clearFinalSizeToolStripMenuItem_Click);
            // 
            // clearImagesToolStripMenuItem
            // 
            this.clearImagesToolStripMenuItem.Name = "clearImagesToolStripMenuItem";
            this.clearImagesToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.clearImagesToolStripMenuItem.Text = "Remove All Images";
            this.clearImagesToolStripMenuItem.Click += new System.EventHandler(this.clearImagesToolStripMenuItem_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(172, 6);
            // 
            // factoryResetToolStripMenuItem
            // 
            this.factoryResetToolStripMenuItem.Name = "factoryResetToolStripMenuItem";
            this.factoryResetToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
            this.factoryResetToolStripMenuItem.Text = "Application Reset";
            this.factoryResetToolStripMenuItem.Click += new System.EventHandler(this.factoryResetToolStripMenuItem_Click);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.generateScriptsToolStripMenuItem,
            this.toolStripSeparator7,
            this.MenuItemOpenProjectFolderInExplorer,
            this.MenuItemSystemTools,
            this.toolStripSeparator6,
            this.MenuItemRotateTableContinuously,
            this.toolStripSeparator14,
            this.MenuItemModeOfOperation,
            this.MenuItemOptions});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Size = new System.Drawing.Size(47, 20);
            this.toolsToolStripMenuItem.Text = "&Tools";
            // 
            // generateScriptsToolStripMenuItem
            // 
            this.generateScriptsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.j360ToolStripMenuItem,
            this.animatedGIFToolStripMenuItem,
            this.magicToolboxToolStripMenuItem,
            this.toolStripSeparator8,
            this.generateAllToolStripMenuItem});
            this.generateScriptsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("generateScriptsToolStripMenuItem.Image")));
            this.generateScriptsToolStripMenuItem.Name = "generateScriptsToolStripMenuItem";
            this.generateScriptsToolStripMenuItem.Size = new System.Drawing.Size(237, 22);
            this.generateScriptsToolStripMenuItem.Text = "Generate Scripts";
            // 
            // j360ToolStripMenuItem
            // 
            this.j360ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("j360ToolStripMenuItem.Image")));
            this.j360ToolStripMenuItem.Name = "j360ToolStripMenuItem";
            this.j360ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.j360ToolStripMenuItem.Text = "j360";
            this.j360ToolStripMenuItem.Click += new System.EventHandler(this.j360ToolStripMenuItem_Click);
            // 
            // animatedGIFToolStripMenuItem
            // 
            this.animatedGIFToolStripMenuItem.Name = "animatedGIFToolStripMenuItem";
            this.animatedGIFToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.animatedGIFToolStripMenuItem.Text = "Animated GIF";
            this.animatedGIFToolStripMenuItem.Click += new System.EventHandler(this.animatedGIFToolStripMenuItem_Click);
            // 
            // magicToolboxToolStripMenuItem
            // 
            this.magicToolboxToolStripMenuItem.Enabled = false;
            this.magicToolboxToolStripMenuItem.Name = "magicToolboxToolStripMenuItem";
            this.magicToolboxToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.magicToolboxToolStripMenuItem.Text = "Magic Toolbox";
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(149, 6);
            // 
            // generateAllToolStripMenuItem
            // 
            this.generateAllToolStripMenuItem.Enabled = false;
            this.generateAllToolStripMenuItem.Name = "generateAllToolStripMenuItem";
            this.generateAllToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.generateAllToolStripMenuItem.Text = "Generate All";
            this.generateAllToolStripMenuItem.Click += new System.EventHandler(this.generateAllToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(234, 6);
            // 
            // MenuItemOpenProjectFolderInExplorer
            // 
            this.MenuItemOpenProjectFolderInExplorer.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemOpenProjectFolderInExplorer.Image")));
            this.MenuItemOpenProjectFolderInExplorer.Name = "MenuItemOpenProjectFolderInExplorer";
            this.MenuItemOpenProjectFolderInExplorer.Size = new System.Drawing.Size(237, 22);
            this.MenuItemOpenProjectFolderInExplorer.Text = "Open Project Folder In Explorer";
            this.MenuItemOpenProjectFolderInExplorer.Click += new System.EventHandler(this.MenuItemOpenProjectFolderInExplorer_Click);
            // 
            // MenuItemSystemTools
            // 
            this.MenuItemSystemTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemFindCamera,
            this.toolStripSeparator15,
            this.MenuItemFindTurntable,
            this.MenuItemResetTurntable,
            this.MenuItemReturnTableToStart});
            this.MenuItemSystemTools.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemSystemTools.Image")));
            this.MenuItemSystemTools.Name = "MenuItemSystemTools";
            this.MenuItemSystemTools.Size = new System.Drawing.Size(237, 22);
            this.MenuItemSystemTools.Text = "System Tools";
            // 
            // MenuItemFindCamera
            // 
            this.MenuItemFindCamera.Name = "MenuItemFindCamera";
            this.MenuItemFindCamera.Size = new System.Drawing.Size(181, 22);
            this.MenuItemFindCamera.Text = "Find Camera";
            this.MenuItemFindCamera.Click += new System.EventHandler(this.MenuItemFindCamera_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new System.Drawing.Size(178, 6);
            // 
            // MenuItemFindTurntable
            // 
            this.MenuItemFindTurntable.Name = "MenuItemFindTurntable";
            this.MenuItemFindTurntable.Size = new System.Drawing.Size(181, 22);
            this.MenuItemFindTurntable.Text = "Find Turntable";
            this.MenuItemFindTurntable.Click += new System.EventHandler(this.MenuItemFindTurntable_Click);
            // 
            // MenuItemResetTurntable
            // 
            this.MenuItemResetTurntable.Name = "MenuItemResetTurntable";
            this.MenuItemResetTurntable.Size = new System.Drawing.Size(181, 22);
            this.MenuItemResetTurntable.Text = "Reset Turntable";
            this.MenuItemResetTurntable.Click += new System.EventHandler(this.MenuItemResetTurntable_Click);
            // 
            // MenuItemReturnTableToStart
            // 
            this.MenuItemReturnTableToStart.Name = "MenuItemReturnTableToStart";
            this.MenuItemReturnTableToStart.Size = new System.Drawing.Size(181, 22);
            this.MenuItemReturnTableToStart.Text = "Return Table to Zero";
            this.MenuItemReturnTableToStart.Click += new System.EventHandler(this.MenuItemReturnTableToStart_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(234, 6);
            // 
            // MenuItemRotateTableContinuously
            // 
            this.MenuItemRotateTableContinuously.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemRotateTableContinuously.Image")));
            this.MenuItemRotateTableContinuously.Name = "MenuItemRotateTableContinuously";
            this.MenuItemRotateTableContinuously.Size = new System.Drawing.Size(237, 22);
            this.MenuItemRotateTableContinuously.Text = "Rotate Table Continuously";
            this.MenuItemRotateTableContinuously.Click += new System.EventHandler(this.MenuItemRotateTableContinuously_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new System.Drawing.Size(234, 6);
            // 
            // MenuItemOptions
            // 
            this.MenuItemOptions.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemOptions.Image")));
            this.MenuItemOptions.Name = "MenuItemOptions";
            this.MenuItemOptions.Size = new System.Drawing.Size(237, 22);
            this.MenuItemOptions.Text = "&Options";
            this.MenuItemOptions.Click += new System.EventHandler(this.MenuItemOptions_Click);
            // 
            // MenuItemModeOfOperation
            // 
            this.MenuItemModeOfOperation.Name = "MenuItemModeOfOperation";
            this.MenuItemModeOfOperation.Size = new System.Drawing.Size(237, 22);
            this.MenuItemModeOfOperation.Text = "Mode of Operation";
            this.MenuItemModeOfOperation.DropDownOpening += new System.EventHandler(this.MenuItemModeOfOperation_DropDownOpening);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contentsToolStripMenuItem,
            this.indexToolStripMenuItem,
            this.requestLicenceKeyToolStripMenuItem,
            this.enterLicenceKeyToolStripMenuItem,
            this.licenceStatusToolStripMenuItem,
            this.toolStripSeparator5,
            this.releaseNotesToolStripMenuItem,
            this.toolStripSeparator13,
            this.openLogFileToolStripMenuItem,
            this.uploadLogFileToolStripMenuItem,
            this.toolStripSeparator11,
            this.tsmCanonDLL,
            this.tsmTurntableBoardVersion,
            this.tsmTurntableDLL,
            this.toolStripSeparator2,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // contentsToolStripMenuItem
            // 
            this.contentsToolStripMenuItem.Enabled = false;
            this.contentsToolStripMenuItem.Name = "contentsToolStripMenuItem";
            this.contentsToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.contentsToolStripMenuItem.Text = "&Contents";
            this.contentsToolStripMenuItem.Visible = false;
            // 
            // indexToolStripMenuItem
            // 
            this.indexToolStripMenuItem.Enabled = false;
            this.indexToolStripMenuItem.Name = "indexToolStripMenuItem";
            this.indexToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.indexToolStripMenuItem.Text = "&Index";
            this.indexToolStripMenuItem.Visible = false;
            // 
            // requestLicenceKeyToolStripMenuItem
            // 
            this.requestLicenceKeyToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("requestLicenceKeyToolStripMenuItem.Image")));
            this.requestLicenceKeyToolStripMenuItem.Name = "requestLicenceKeyToolStripMenuItem";
            this.requestLicenceKeyToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.requestLicenceKeyToolStripMenuItem.Text = "Request licence Key";
            this.requestLicenceKeyToolStripMenuItem.Click += new System.EventHandler(this.requestLicenceKeyToolStripMenuItem_Click);
            // 
            // enterLicenceKeyToolStripMenuItem
            // 
            this.enterLicenceKeyToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("enterLicenceKeyToolStripMenuItem.Image")));
            this.enterLicenceKeyToolStripMenuItem.Name = "enterLicenceKeyToolStripMenuItem";
            this.enterLicenceKeyToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.enterLicenceKeyToolStripMenuItem.Text = "Enter Licence Key";
            this.enterLicenceKeyToolStripMenuItem.Click += new System.EventHandler(this.registerLicenceKeyToolStripMenuItem_Click);
            // 
            // licenceStatusToolStripMenuItem
            // 
            this.licenceStatusToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("licenceStatusToolStripMenuItem.Image")));
            this.licenceStatusToolStripMenuItem.Name = "licenceStatusToolStripMenuItem";
            this.licenceStatusToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.licenceStatusToolStripMenuItem.Text = "View Licence Status";
            this.licenceStatusToolStripMenuItem.Click += new System.EventHandler(this.licenceStatusToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(197, 6);
            // 
            // releaseNotesToolStripMenuItem
            // 
            this.releaseNotesToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("releaseNotesToolStripMenuItem.Image")));
            this.releaseNotesToolStripMenuItem.Name = "releaseNotesToolStripMenuItem";
            this.releaseNotesToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.releaseNotesToolStripMenuItem.Text = "Cameras Supported";
            this.releaseNotesToolStripMenuItem.Click += new System.EventHandler(this.releaseNotesToolStripMenuItem_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new System.Drawing.Size(197, 6);
            // 
            // openLogFileToolStripMenuItem
            // 
            this.openLogFileToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("openLogFileToolStripMenuItem.Image")));
            this.openLogFileToolStripMenuItem.Name = "openLogFileToolStripMenuItem";
            this.openLogFileToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.openLogFileToolStripMenuItem.Text = "Open Log File";
            this.openLogFileToolStripMenuItem.Click += new System.EventHandler(this.openLogFileToolStripMenuItem_Click);
            // 
            // uploadLogFileToolStripMenuItem
            // 
            this.uploadLogFileToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("uploadLogFileToolStripMenuItem.Image")));
            this.uploadLogFileToolStripMenuItem.Name = "uploadLogFileToolStripMenuItem";
            this.uploadLogFileToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.uploadLogFileToolStripMenuItem.Text = "Upload Log File";
            this.uploadLogFileToolStripMenuItem.Click += new System.EventHandler(this.uploadLogFileToolStripMenuItem_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new System.Drawing.Size(197, 6);
            // 
            // tsmCanonDLL
            // 
            this.tsmCanonDLL.Image = ((System.Drawing.Image)(resources.GetObject("tsmCanonDLL.Image")));
            this.tsmCanonDLL.Name = "tsmCanonDLL";
            this.tsmCanonDLL.Size = new System.Drawing.Size(200, 22);
            this.tsmCanonDLL.Text = "Canon DLL";
            this.tsmCanonDLL.Click += new System.EventHandler(this.canonVersionToolStripMenuItem_Click);
            // 
            // tsmTurntableBoardVersion
            // 
            this.tsmTurntableBoardVersion.Image = ((System.Drawing.Image)(resources.GetObject("tsmTurntableBoardVersion.Image")));
            this.tsmTurntableBoardVersion.Name = "tsmTurntableBoardVersion";
            this.tsmTurntableBoardVersion.Size = new System.Drawing.Size(200, 22);
            this.tsmTurntableBoardVersion.Text = "Turntable Board Version";
            // 
            // tsmTurntableDLL
            // 
            this.tsmTurntableDLL.Image = ((System.Drawing.Image)(resources.GetObject("tsmTurntableDLL.Image")));
            this.tsmTurntableDLL.Name = "tsmTurntableDLL";
            this.tsmTurntableDLL.Size = new System.Drawing.Size(200, 22);
            this.tsmTurntableDLL.Text = "Turntable DLL";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(197, 6);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("aboutToolStripMenuItem.Image")));
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.aboutToolStripMenuItem.Text = "&About...";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.tsProjectPath,
            this.toolStripStatusLabel2,
            this.toolStripStatusLabel5,
            this.tsCameraMode,
            this.toolStripStatusLabel6,
            this.tsVersionNumber});
            this.statusStrip1.Location = new System.Drawing.Point(0, 569);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1179, 22);
            this.statusStrip1.TabIndex = 5;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(77, 17);
            this.toolStripStatusLabel1.Text = "Project Path: ";
            // 
            // tsProjectPath
            // 
            this.tsProjectPath.Name = "tsProjectPath";
            this.tsProjectPath.Size = new System.Drawing.Size(118, 17);
            this.tsProjectPath.Text = "toolStripStatusLabel5";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(31, 17);
            this.toolStripStatusLabel2.Text = "        ";
            // 
            // toolStripStatusLabel5
            // 
            this.toolStripStatusLabel5.Name = "toolStripStatusLabel5";
            this.toolStripStatusLabel5.Size = new System.Drawing.Size(114, 17);
            this.toolStripStatusLabel5.Text = "Mode of Operation: ";
            // 
            // tsCameraMode
            // 
            this.tsCameraMode.Name = "tsCameraMode";
            this.tsCameraMode.Size = new System.Drawing.Size(118, 17);
            this.tsCameraMode.Text = "toolStripStatusLabel6";
            // 
            // toolStripStatusLabel6
            // 
            this.toolStripStatusLabel6.Name = "toolStripStatusLabel6";
            this.toolStripStatusLabel6.Size = new System.Drawing.Size(588, 17);
            this.toolStripStatusLabel6.Spring = true;
            // 
            // tsVersionNumber
            // 
            this.tsVersionNumber.Name = "tsVersionNumber";
            this.tsVersionNumber.Size = new System.Drawing.Size(118, 17);
            this.tsVersionNumber.Text = "toolStripStatusLabel7";
            // 
            // grpTurntable
            // 
            this.grpTurntable.Controls.Add(this.chkRotateTableSpeed);
            this.grpTurntable.Controls.Add(this.chkRotationDirection);
            this.grpTurntable.Controls.Add(this.label3);
            this.grpTurntable.Controls.Add(this.cbxRotationDelay);
            this.grpTurntable.Controls.Add(this.label2);
            this.grpTurntable.Controls.Add(this.label1);
            this.grpTurntable.Controls.Add(this.numAngleOfRotation);
            this.grpTurntable.Controls.Add(this.numNumberOfShots);
            this.grpTurntable.Location = new System.Drawing.Point(12, 69);
            this.grpTurntable.Name = "grpTurntable";
            this.grpTurntable.Size = new System.Drawing.Size(172, 239);
            this.grpTurntable.TabIndex = 2;
            this.grpTurntable.TabStop = false;
            this.grpTurntable.Text = "Turntable: PhotoCube VR100";
            // 
            // chkRotateTableSpeed
            // 
            this.chkRotateTableSpeed.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkRotateTableSpeed.Location = new System.Drawing.Point(30, 200);
            this.chkRotateTableSpeed.Name = "chkRotateTableSpeed";
            this.chkRotateTableSpeed.Size = new System.Drawing.Size(113, 24);
            this.chkRotateTableSpeed.TabIndex = 5;
            this.chkRotateTableSpeed.Text = "Rotate Normally";
            this.chkRotateTableSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.chkRotateTableSpeed, "Select this option if overloading turntable");
            this.chkRotateTableSpeed.UseVisualStyleBackColor = true;
            this.chkRotateTableSpeed.CheckedChanged += new System.EventHandler(this.chkRotateTableSpeed_CheckedChanged);
            // 
            // chkRotationDirection
            // 
            this.chkRotationDirection.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkRotationDirection.Location = new System.Drawing.Point(30, 165);
            this.chkRotationDirection.Name = "chkRotationDirection";
            this.chkRotationDirection.Size = new System.Drawing.Size(113, 24);
            this.chkRotationDirection.TabIndex = 4;
            this.chkRotationDirection.Text = "Rotate CW";
            this.chkRotationDirection.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.chkRotationDirection, "Select whether the turntable rotates clockwise or counter clockwise");
            this.chkRotationDirection.UseVisualStyleBackColor = true;
            this.chkRotationDirection.CheckedChanged += new System.EventHandler(this.chkRotationDirection_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(32, 114);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 13);
            this.label3.TabIndex = 16;
            this.label3.Text = "Rotation Delay";
            // 
            // cbxRotationDelay
            // 
            this.cbxRotationDelay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxRotationDelay.FormattingEnabled = true;
            this.cbxRotationDelay.Items.AddRange(new object[] {
            "None",
            "1/4 s",
            "1/2 s",
            "1 s",
            "2 s",
            "4 s",
            "8 s",
            "10 s"});
            this.cbxRotationDelay.Location = new System.Drawing.Point(30, 133);
            this.cbxRotationDelay.Name = "cbxRotationDelay";
            this.cbxRotationDelay.Size = new System.Drawing.Size(113, 21);
            this.cbxRotationDelay.TabIndex = 3;
            this.toolTip1.SetToolTip(this.cbxRotationDelay, "Select the delay between table rotaiton and picture shot");
            this.cbxRotationDelay.SelectedIndexChanged += new System.EventHandler(this.cbxRotationDelay_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(29, 68);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 13);
            this.label2.TabIndex = 14;
            this.label2.Text = "Angle of Rotation";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(29, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(86, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Number of Shots";
            // 
            // numAngleOfRotation
            // 
            this.numAngleOfRotation.Location = new System.Drawing.Point(30, 84);
            this.numAngleOfRotation.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.numAngleOfRotation.Name = "numAngleOfRotation";
            this.numAngleOfRotation.Size = new System.Drawing.Size(113, 20);
            this.numAngleOfRotation.TabIndex = 2;
            this.numAngleOfRotation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.numAngleOfRotation, "Enter the total angle of rotation of the table in degrees");
            this.numAngleOfRotation.ValueChanged += new System.EventHandler(this.numAngleOfRotation_ValueChanged);
            // 
            // numNumberOfShots
            // 
            this.numNumberOfShots.Location = new System.Drawing.Point(32, 39);
            this.numNumberOfShots.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.numNumberOfShots.Name = "numNumberOfShots";
            this.numNumberOfShots.Size = new System.Drawing.Size(111, 20);
            this.numNumberOfShots.TabIndex = 1;
            this.numNumberOfShots.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.numNumberOfShots, "Enter the number of shots to be taken");
            this.numNumberOfShots.ValueChanged += new System.EventHandler(this.numNumberOfShots_ValueChanged);
            // 
            // OperationBtn2
            // 
            this.OperationBtn2.Location = new System.Drawing.Point(42, 463);
            this.OperationBtn2.Name = "OperationBtn2";
            this.OperationBtn2.Size = new System.Drawing.Size(114, 23);
            this.OperationBtn2.TabIndex = 4;
            this.OperationBtn2.Text = "Button 2";
            this.OperationBtn2.UseVisualStyleBackColor = true;
            this.OperationBtn2.Click += new System.EventHandler(this.OperationBtn2_Click);
            // 
            // grpCamera
            // 
            this.grpCamera.Controls.Add(this.lblBattery);
            this.grpCamera.Controls.Add(this.lblBatteryLabel);
            this.grpCamera.Location = new System.Drawing.Point(12, 328);
            this.grpCamera.Name = "grpCamera";
            this.grpCamera.Size = new System.Drawing.Size(172, 64);
            this.grpCamera.TabIndex = 2;
            this.grpCamera.TabStop = false;
            this.grpCamera.Text = "Camera";
            // 
            // lblBattery
            // 
            this.lblBattery.AutoSize = true;
            this.lblBattery.Location = new System.Drawing.Point(67, 30);
            this.lblBattery.Name = "lblBattery";
            this.lblBattery.Size = new System.Drawing.Size(48, 13);
            this.lblBattery.TabIndex = 17;
            this.lblBattery.Text = "      asdf ";
            // 
            // lblBatteryLabel
            // 
            this.lblBatteryLabel.AutoSize = true;
            this.lblBatteryLabel.Location = new System.Drawing.Point(27, 30);
            this.lblBatteryLabel.Name = "lblBatteryLabel";
            this.lblBatteryLabel.Size = new System.Drawing.Size(40, 13);
            this.lblBatteryLabel.TabIndex = 18;
            this.lblBatteryLabel.Text = "Battery";
            // 
            // lvThumbnails
            // 
            this.lvThumbnails.Alignment = System.Windows.Forms.ListViewAlignment.Left;
            this.lvThumbnails.BackColor = System.Drawing.SystemColors.Control;
            this.lvThumbnails.Location = new System.Drawing.Point(905, 391);
            this.lvThumbnails.MultiSelect = false;
            this.lvThumbnails.Name = "lvThumbnails";
            this.lvThumbnails.Size = new System.Drawing.Size(250, 132);
            this.lvThumbnails.TabIndex = 8;
            this.lvThumbnails.TabStop = false;
            this.lvThumbnails.UseCompatibleStateImageBehavior = false;
            this.lvThumbnails.SelectedIndexChanged += new System.EventHandler(this.lvThumbnails_SelectedIndexChanged);
            this.lvThumbnails.Click += new System.EventHandler(this.lvThumbnails_Click);
            this.lvThumbnails.MouseEnter += new System.EventHandler(this.lvThumbnails_MouseEnter);
            this.lvThumbnails.MouseLeave += new System.EventHandler(this.lvThumbnails_MouseLeave);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel3,
            this.toolStripAspectRatioUserSelect,
            this.toolStripLabel6,
            this.toolStripAspectRatioWidth,
            this.toolStripBtnSwitchARWH,
            this.toolStripAspectRatioHeight,
            this.toolStripLabel5,
            this.toolStripSeparator4,
            this.toolStripLabel7,
            this.toolStripLabel4,
            this.toolStripFinalSizeWidth,
            this.toolStripLabel1,
            this.toolStripFinalSizeHeight,
            this.toolStripLabel8,
            this.toolStripSeparator10,
            this.toolStripLabel10,
            this.toolStripLabel11,
            this.toolStripCropBoxGridPattern,
            this.toolStripLabel12});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1179, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(79, 22);
            this.toolStripLabel3.Text = "Aspect Ratio: ";
            // 
            // toolStripAspectRatioUserSelect
            // 
            this.toolStripAspectRatioUserSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripAspectRatioUserSelect.Name = "toolStripAspectRatioUserSelect";
            this.toolStripAspectRatioUserSelect.Size = new System.Drawing.Size(121, 25);
            this.toolStripAspectRatioUserSelect.ToolTipText = "Select crop size ratio";
            this.toolStripAspectRatioUserSelect.SelectedIndexChanged += new System.EventHandler(this.toolStripAspectRatio_SelectedIndexChanged);
            // 
            // toolStripLabel6
            // 
            this.toolStripLabel6.Name = "toolStripLabel6";
            this.toolStripLabel6.Size = new System.Drawing.Size(13, 22);
            this.toolStripLabel6.Text = "  ";
            // 
            // toolStripAspectRatioWidth
            // 
            this.toolStripAspectRatioWidth.Name = "toolStripAspectRatioWidth";
            this.toolStripAspectRatioWidth.Size = new System.Drawing.Size(50, 25);
            this.toolStripAspectRatioWidth.TextBox.MinimumSize = new System.Drawing.Size(50, 0);
            this.toolStripAspectRatioWidth.ToolTipText = "Aspect Ratio Width or Single Aspect Ratio";
            this.toolStripAspectRatioWidth.Leave += new System.EventHandler(this.toolStripAspectRatioWidth_Leave);
            this.toolStripAspectRatioWidth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.toolStripAspectRatioWidth_KeyPress);
            // 
            // toolStripBtnSwitchARWH
            // 
            this.toolStripBtnSwitchARWH.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtnSwitchARWH.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnSwitchARWH.Image")));
            this.toolStripBtnSwitchARWH.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnSwitchARWH.Name = "toolStripBtnSwitchARWH";
            this.toolStripBtnSwitchARWH.Size = new System.Drawing.Size(23, 22);
            this.toolStripBtnSwitchARWH.Text = "─";
            this.toolStripBtnSwitchARWH.ToolTipText = "Interchange Aspect Ratio Width and Height";
            this.toolStripBtnSwitchARWH.Click += new System.EventHandler(this.toolStripBtnSwitchARWH_Click);
            // 
            // toolStripAspectRatioHeight
            // 
            this.toolStripAspectRatioHeight.Name = "toolStripAspectRatioHeight";
            this.toolStripAspectRatioHeight.Size = new System.Drawing.Size(50, 25);
            this.toolStripAspectRatioHeight.TextBox.MinimumSize = new System.Drawing.Size(50, 0);
            this.toolStripAspectRatioHeight.ToolTipText = "Aspect Ratio Height";
            this.toolStripAspectRatioHeight.Leave += new System.EventHandler(this.toolStripAspectRatioHeight_Leave);
            this.toolStripAspectRatioHeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.toolStripAspectRatioHeight_KeyPress);
            // 
            // toolStripLabel5
            // 
            this.toolStripLabel5.Name = "toolStripLabel5";
            this.toolStripLabel5.Size = new System.Drawing.Size(13, 22);
            this.toolStripLabel5.Text = "  ";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel7
            // 
            this.toolStripLabel7.Name = "toolStripLabel7";
            this.toolStripLabel7.Size = new System.Drawing.Size(13, 22);
            this.toolStripLabel7.Text = "  ";
            // 
            // toolStripLabel4
            // 
            this.toolStripLabel4.Name = "toolStripLabel4";
            this.toolStripLabel4.Size = new System.Drawing.Size(64, 22);
            this.toolStripLabel4.Text = " Final Size: ";
            // 
            // toolStripFinalSizeWidth
            // 
            this.toolStripFinalSizeWidth.Name = "toolStripFinalSizeWidth";
            this.toolStripFinalSizeWidth.Size = new System.Drawing.Size(50, 25);
            this.toolStripFinalSizeWidth.TextBox.MinimumSize = new System.Drawing.Size(50, 0);
            this.toolStripFinalSizeWidth.ToolTipText = "Final Size Width";
            this.toolStripFinalSizeWidth.Leave += new System.EventHandler(this.toolStripFinalSizeWidth_Leave);
            this.toolStripFinalSizeWidth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.toolStripFinalSizeWidth_KeyPress);
            this.toolStripFinalSizeWidth.TextChanged += new System.EventHandler(this.toolStripFinalSizeWidth_TextChanged);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(18, 22);
            this.toolStripLabel1.Text = " x ";
            // 
            // toolStripFinalSizeHeight
            // 
            this.toolStripFinalSizeHeight.Name = "toolStripFinalSizeHeight";
            this.toolStripFinalSizeHeight.Size = new System.Drawing.Size(50, 25);
            this.toolStripFinalSizeHeight.TextBox.MinimumSize = new System.Drawing.Size(50, 0);
            this.toolStripFinalSizeHeight.ToolTipText = "Final Size Height";
            this.toolStripFinalSizeHeight.Leave += new System.EventHandler(this.toolStripFinalSizeHeight_Leave);
            this.toolStripFinalSizeHeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.toolStripFinalSizeHeight_KeyPress);
            this.toolStripFinalSizeHeight.TextChanged += new System.EventHandler(this.toolStripFinalSizeHeight_TextChanged);
            // 
            // toolStripLabel8
            // 
            this.toolStripLabel8.Name = "toolStripLabel8";
            this.toolStripLabel8.Size = new System.Drawing.Size(13, 22);
            this.toolStripLabel8.Text = "  ";
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel10
            // 
            this.toolStripLabel10.Name = "toolStripLabel10";
            this.toolStripLabel10.Size = new System.Drawing.Size(13, 22);
            this.toolStripLabel10.Text = "  ";
            // 
            // toolStripLabel11
            // 
            this.toolStripLabel11.Name = "toolStripLabel11";
            this.toolStripLabel11.Size = new System.Drawing.Size(86, 22);
            this.toolStripLabel11.Text = "Crop Box Grid: ";
            // 
            // toolStripCropBoxGridPattern
            // 
            this.toolStripCropBoxGridPattern.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripCropBoxGridPattern.Name = "toolStripCropBoxGridPattern";
            this.toolStripCropBoxGridPattern.Size = new System.Drawing.Size(121, 25);
            this.toolStripCropBoxGridPattern.ToolTipText = "Show crop box grid lines";
            this.toolStripCropBoxGridPattern.SelectedIndexChanged += new System.EventHandler(this.toolStripCropBoxGridPattern_SelectedIndexChanged);
            this.toolStripCropBoxGridPattern.Click += new System.EventHandler(this.toolStripCropBoxGridPattern_Click);
            // 
            // toolStripLabel12
            // 
            this.toolStripLabel12.Name = "toolStripLabel12";
            this.toolStripLabel12.Size = new System.Drawing.Size(13, 22);
            this.toolStripLabel12.Text = "  ";
            // 
            // txtHistogramMinLevel
            // 
            this.txtHistogramMinLevel.ContextMenuStrip = this.ProductImageHistogramContextMenu;
            this.txtHistogramMinLevel.Location = new System.Drawing.Point(903, 356);
            this.txtHistogramMinLevel.Name = "txtHistogramMinLevel";
            this.txtHistogramMinLevel.Size = new System.Drawing.Size(32, 20);
            this.txtHistogramMinLevel.TabIndex = 7;
            this.txtHistogramMinLevel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.txtHistogramMinLevel, "Black Level");
            this.txtHistogramMinLevel.TextChanged += new System.EventHandler(this.txtHistogramMinLevel_TextChanged);
            this.txtHistogramMinLevel.Enter += new System.EventHandler(this.txtHistogramMinLevel_Enter);
            this.txtHistogramMinLevel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtHistogramMinLevel_KeyPress);
            this.txtHistogramMinLevel.Leave += new System.EventHandler(this.txtHistogramMinLevel_Leave);
            this.txtHistogramMinLevel.Validating += new System.ComponentModel.CancelEventHandler(this.txtHistogramMinLevel_Validating);
            // 
            // txtHistogramMaxLevel
            // 
            this.txtHistogramMaxLevel.ContextMenuStrip = this.ProductImageHistogramContextMenu;
            this.txtHistogramMaxLevel.Location = new System.Drawing.Point(1122, 356);
            this.txtHistogramMaxLevel.Name = "txtHistogramMaxLevel";
            this.txtHistogramMaxLevel.Size = new System.Drawing.Size(31, 20);
            this.txtHistogramMaxLevel.TabIndex = 8;
            this.txtHistogramMaxLevel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toolTip1.SetToolTip(this.txtHistogramMaxLevel, "White Level");
            this.txtHistogramMaxLevel.TextChanged += new System.EventHandler(this.txtHistogramMaxLevel_TextChanged);
            this.txtHistogramMaxLevel.Enter += new System.EventHandler(this.txtHistogramMaxLevel_Enter);
            this.txtHistogramMaxLevel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtHistogramMaxLevel_KeyPress);
            this.txtHistogramMaxLevel.Leave += new System.EventHandler(this.txtHistogramMaxLevel_Leave);
            this.txtHistogramMaxLevel.Validating += new System.ComponentModel.CancelEventHandler(this.txtHistogramMaxLevel_Validating);
            // 
            // txtSingleShotFilename
            // 
            this.txtSingleShotFilename.Location = new System.Drawing.Point(41, 538);
            this.txtSingleShotFilename.Name = "txtSingleShotFilename";
            this.txtSingleShotFilename.Size = new System.Drawing.Size(339, 20);
            this.txtSingleShotFilename.TabIndex = 6;
            this.toolTip1.SetToolTip(this.txtSingleShotFilename, "Enter filename");
            this.txtSingleShotFilename.Leave += new System.EventHandler(this.txtSingleShotFilename_Leave);
            // 
            // ProductImageHistogram
            // 
            this.ProductImageHistogram.ContextMenuStrip = this.ProductImageHistogramContextMenu;
            this.ProductImageHistogram.Location = new System.Drawing.Point(905, 67);
            this.ProductImageHistogram.Name = "ProductImageHistogram";
            this.ProductImageHistogram.Size = new System.Drawing.Size(250, 250);
            this.ProductImageHistogram.TabIndex = 10;
            this.ProductImageHistogram.TabStop = false;
            this.ProductImageHistogram.Text = "histogram2";
            this.ProductImageHistogram.Values = null;
            // 
            // OperationBtn1
            // 
            this.OperationBtn1.Location = new System.Drawing.Point(42, 426);
            this.OperationBtn1.Name = "OperationBtn1";
            this.OperationBtn1.Size = new System.Drawing.Size(114, 23);
            this.OperationBtn1.TabIndex = 3;
            this.OperationBtn1.Text = "Button 1";
            this.OperationBtn1.UseVisualStyleBackColor = true;
            this.OperationBtn1.Click += new System.EventHandler(this.OperationBtn1_Click);
            // 
            // chkLiveView
            // 
            this.chkLiveView.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkLiveView.Enabled = false;
            this.chkLiveView.Location = new System.Drawing.Point(500, 531);
            this.chkLiveView.Name = "chkLiveView";
            this.chkLiveView.Size = new System.Drawing.Size(78, 32);
            this.chkLiveView.TabIndex = 11;
            this.chkLiveView.Text = "Live View";
            this.chkLiveView.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkLiveView.UseVisualStyleBackColor = true;
            this.chkLiveView.Visible = false;
            this.chkLiveView.CheckedChanged += new System.EventHandler(this.chkLiveView_CheckedChanged);
            // 
            // btnPulseLeft
            // 
            this.btnPulseLeft.Location = new System.Drawing.Point(447, 531);
            this.btnPulseLeft.Name = "btnPulseLeft";
            this.btnPulseLeft.Size = new System.Drawing.Size(38, 32);
            this.btnPulseLeft.TabIndex = 12;
            this.btnPulseLeft.Text = "<";
            this.btnPulseLeft.UseVisualStyleBackColor = true;
            this.btnPulseLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnSlewLeft_MouseDown);
            this.btnPulseLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnSlewLeft_MouseUp);
            // 
            // btnPulseRight
            // 
            this.btnPulseRight.Location = new System.Drawing.Point(593, 531);
            this.btnPulseRight.Name = "btnPulseRight";
            this.btnPulseRight.Size = new System.Drawing.Size(38, 32);
            this.btnPulseRight.TabIndex = 13;
            this.btnPulseRight.Text = ">";
            this.btnPulseRight.UseVisualStyleBackColor = true;
            // 
            // chkSlewLeft
            // 
            this.chkSlewLeft.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkSlewLeft.Location = new System.Drawing.Point(399, 531);
            this.chkSlewLeft.Name = "chkSlewLeft";
            this.chkSlewLeft.Size = new System.Drawing.Size(38, 32);
            this.chkSlewLeft.TabIndex = 17;
            this.chkSlewLeft.Text = "<<";
            this.chkSlewLeft.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkSlewLeft.UseVisualStyleBackColor = true;
            // 
            // chkSlewRight
            // 
            this.chkSlewRight.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkSlewRight.Location = new System.Drawing.Point(641, 531);
            this.chkSlewRight.Name = "chkSlewRight";
            this.chkSlewRight.Size = new System.Drawing.Size(38, 32);
            this.chkSlewRight.TabIndex = 18;
            this.chkSlewRight.Text = ">>";
            this.chkSlewRight.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkSlewRight.UseVisualStyleBackColor = true;
            // 
            // OperationBtn3
            // 
            this.OperationBtn3.Location = new System.Drawing.Point(42, 500);
            this.OperationBtn3.Name = "OperationBtn3";
            this.OperationBtn3.Size = new System.Drawing.Size(113, 23);
            this.OperationBtn3.TabIndex = 5;
            this.OperationBtn3.Text = "Button 3";
            this.OperationBtn3.UseVisualStyleBackColor = true;
            this.OperationBtn3.Click += new System.EventHandler(this.OperationBtn3_Click);
            // 
            // ThumbnailsContextMenu
            // 
            this.ThumbnailsContextMenu.Name = "ThumbnailsContextMenu";
            this.ThumbnailsContextMenu.Size = new System.Drawing.Size(61, 4);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1179, 591);
            this.Controls.Add(this.OperationBtn3);
            this.Controls.Add(this.chkSlewRight);
            this.Controls.Add(this.chkSlewLeft);
            this.Controls.Add(this.txtSingleShotFilename);
            this.Controls.Add(this.btnPulseRight);
            this.Controls.Add(this.btnPulseLeft);
            this.Controls.Add(this.chkLiveView);
            this.Controls.Add(this.OperationBtn1);
            this.Controls.Add(this.OperationBtn2);
            this.Controls.Add(this.txtHistogramMaxLevel);
            this.Controls.Add(this.txtHistogramMinLevel);
            this.Controls.Add(this.ProductImageHistogram);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.lvThumbnails);
            this.Controls.Add(this.grpCamera);
            this.Controls.Add(this.grpTurntable);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.sliderHistogramLevels);
            this.Controls.Add(this.ProductImage);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Shown += new System.EventHandler(this.Form1_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ProductImage)).EndInit();
            this.ProductImageContextMenuStrip.ResumeLayout(false);
            this.ProductImageHistogramContextMenu.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.grpTurntable.ResumeLayout(false);
            this.grpTurntable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numAngleOfRotation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNumberOfShots)).EndInit();
            this.grpCamera.ResumeLayout(false);
            this.grpCamera.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
