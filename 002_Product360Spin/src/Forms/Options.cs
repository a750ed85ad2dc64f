/*
 * Shows the user settings as checkboxes and a jQuery version list, and writes them back to
 * UserSettings when OK is clicked. The constructor runs InitializeComponent and then
 * InitialiseValues, which copies each stored setting into its control, fills the combo box from an
 * XML version file and selects the entry matching the stored jQuery filename. Ticking Auto
 * Generate Scripts calls EnableScriptOptions, which turns the dependent script checkboxes on or
 * off. Both buttons set DialogResult and hide the form instead of closing it.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using LighthouseHelpers.Helpers;

using Product_360_Spin.Helpers;
using Product_360_Spin.Classes;

namespace Product_360_Spin.Forms
{
    public partial class Options : Form
    {
        /// <summary>
        /// Full path of the version XML file; InitialiseValues sets it just before
        /// SetupjQueryComboBox reads it.
        /// </summary>
        private string jQueryVersionFile = "";

        #region ------------ Form Events ----------------------------------

        public Options()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it writes to the controls created there.
            InitialiseValues();
        }

        private void Options_Load(object sender, EventArgs e)
        {
            this.ActiveControl = chkShowNewProjectWarning;
        }
        
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult lets a caller of ShowDialog see the choice; Hide leaves the
            // form and its controls undisposed.
            DialogResult = DialogResult.Cancel;

            this.Hide();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // save the option settings
            UserSettings.IsShowNewProjectWarning = chkShowNewProjectWarning.Checked;
            UserSettings.IsUseNaturalSort = chkUseNaturalSort.Checked;
            UserSettings.IsAutoResizeImages = chkAutoResizeImages.Checked;
            UserSettings.IsAutoCropImages = chkAutoCropImages.Checked;
            UserSettings.IsAutoSharpenImage = chkAutoSharpenImages.Checked;
            UserSettings.IsReturnToStartPoint = chkReturnToStartPoint.Checked;
            UserSettings.IsRotateClockwise = chkRotateTableClockwise.Checked;
            UserSettings.IsUseCableRelease = chkUseCableRelease.Checked;
            UserSettings.IsUseProductName = chkUseProductName.Checked;
            UserSettings.IsAutoGenerateScripts = chkAutoGenerateScripts.Checked;
            UserSettings.IsUseTreeOutput = chkScriptsUseTreeOutput.Checked;
            // Disabled script checkboxes still have their Checked state saved, so a value kept
            // while auto generation is off persists.
            UserSettings.IsAutoOpenBrowser = GetOpenBrowserStatus();
            UserSettings.IsGenerateJ360 = chkJ360Scripts.Checked;

            // When nothing is selected, for example because the version file was missing and the
            // list is empty, an empty string is passed instead of null.
            UserSettings.jQueryFilename = jQuery.getJQueryFileName(cboJQueryVersion?.SelectedItem?.ToString() ?? "");
            // Always saved as false; the matching checkbox is hidden and disabled in
            // InitialiseValues.
            UserSettings.IsjQueryDownload = false;
            UserSettings.IsCreateAnimatedGIF = chkCreateAnimatedGIF.Checked;
            UserSettings.IsGenerateAnimatedGIFScript = chkAnimatedGifScripts.Checked;
            // close the form
            DialogResult = DialogResult.OK;
            this.Hide();
        }

        #endregion

        #region ------------------ Methods ------------------------------------

        /// <summary>
        /// Reads the stored j360 setting, not the current checkbox.
        /// </summary>
        private bool IsEnabledGenerateScripts()
        {
            if (UserSettings.IsGenerateJ360)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Magic Tool Box Scripts stays disabled in both branches; only the other four follow the
        /// Auto Generate Scripts box.
        /// </summary>
        private void EnableScriptOptions()
        {
            // enable scripting options if auto generate scripts checked
            if(chkAutoGenerateScripts.Checked)
            {
                chkScriptsUseTreeOutput.Enabled = true;
                chkAutoLaunchBrowser.Enabled = true;
                chkJ360Scripts.Enabled = true;
                chkMagicToolBoxScripts.Enabled = false;
                chkAnimatedGifScripts.Enabled = true;
            }
            else
            {
                chkScriptsUseTreeOutput.Enabled = false;
                chkAutoLaunchBrowser.Enabled = false;
                chkJ360Scripts.Enabled = false;
                chkMagicToolBoxScripts.Enabled = false;
                chkAnimatedGifScripts.Enabled = false;
            }
        }

        /// <summary>
        /// Rebuilds the list from each root/version element in document order. A missing file is
        /// reported and logged and leaves the list empty. The selection is set only when items
        /// exist, since setting SelectedIndex to 0 on an empty ComboBox throws.
        /// </summary>
        private void SetupjQueryComboBox()
        {
            cboJQueryVersion.Items.Clear();

            if (System.IO.File.Exists(jQueryVersionFile))
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(jQueryVersionFile);

                XmlNodeList nodeList = doc.SelectNodes("root/version");

                foreach (XmlNode node in nodeList)
                {
                    cboJQueryVersion.Items.Add(node.InnerText);
                }
            }
            else
            {
                MessageBoxEx.Show(this, $"{jQueryVersionFile} missing");
                Logger.Error($"{jQueryVersionFile} missing");
            }

            if (cboJQueryVersion.Items.Count > 0)
            {
                cboJQueryVersion.SelectedIndex = GetJQueryIndex();
            }
            cboJQueryVersion.Refresh();
        }

        private void InitialiseValues()
        {
            // application settings
            chkShowNewProjectWarning.Checked = UserSettings.IsShowNewProjectWarning;
            chkAutoResizeImages.Checked = UserSettings.IsAutoResizeImages;
            chkAutoCropImages.Checked = UserSettings.IsAutoCropImages;
            chkAutoSharpenImages.Checked = UserSettings.IsAutoSharpenImage;
            chkReturnToStartPoint.Checked = UserSettings.IsReturnToStartPoint;
            chkRotateTableClockwise.Checked = UserSettings.IsRotateClockwise;
            chkUseCableRelease.Checked = UserSettings.IsUseCableRelease;
            chkUseProductName.Checked = UserSettings.IsUseProductName;
            // Assigning Checked can raise CheckedChanged, which already calls EnableScriptOptions
            // before the remaining values are loaded.
            chkAutoGenerateScripts.Checked = UserSettings.IsAutoGenerateScripts;
            chkUseNaturalSort.Checked = UserSettings.IsUseNaturalSort;

            string filename = "jQueryVersions.xml";
            string curDir = System.IO.Directory.GetCurrentDirectory();

            // Built from the process's current working directory, so the file is found only if the
            // program is started from the folder holding Scripts.
            jQueryVersionFile = curDir + "\\Scripts\\" + filename;

            SetupjQueryComboBox();
            chkDownloadJQuery.Visible = false;
            chkDownloadJQuery.Enabled = false;

            chkScriptsUseTreeOutput.Checked = UserSettings.IsUseTreeOutput;
            chkCreateAnimatedGIF.Checked = UserSettings.IsCreateAnimatedGIF;

            chkAutoLaunchBrowser.Checked = UserSettings.IsAutoOpenBrowser;
            chkScriptsUseTreeOutput.Checked = UserSettings.IsUseTreeOutput;
            chkJ360Scripts.Checked = UserSettings.IsGenerateJ360;
            chkAnimatedGifScripts.Checked = UserSettings.IsGenerateAnimatedGIFScript;
            chkMagicToolBoxScripts.Enabled = false;
            chkAnimatedGifScripts.Enabled = false;

            // Runs last so enabled states match the Auto Generate Scripts box, overriding the
            // Enabled assignments above; with it ticked, Animated GIF Scripts ends up enabled
            // again.
            EnableScriptOptions();
        }

        /// <summary>
        /// Gets the version text from the stored filename and looks it up with FindString, which
        /// matches the first item starting with that text. For example, version "1.9" against items
        /// "2.0" and "1.9" gives index 1. A miss (-1) or an empty version yields 0, so the first
        /// item is selected.
        /// </summary>
        private int GetJQueryIndex()
        {
            int nSelIndex = 0;

            // try to find version number in the filename
            string jqVersion = jQuery.getJQueryVersion(UserSettings.jQueryFilename);

            if(!string.IsNullOrWhiteSpace(jqVersion))
            {
                nSelIndex = cboJQueryVersion.FindString(jqVersion);
            }
            else
            {
                nSelIndex = 0;
            }

            // Folds the -1 returned for no match into 0, a valid index for a non-empty list.
            if(nSelIndex <= 0)
            {
                return 0;
            }
            else
            {
                return nSelIndex;
            }
        }

        /// <summary>
        /// Returns the checkbox's Checked value whether or not the box is enabled.
        /// </summary>
        private bool GetOpenBrowserStatus()
        {
            if(chkAutoLaunchBrowser.Checked)
            {
                return true;
            }

            return false;
        }

        #endregion

        /// <summary>
        /// Keeps the dependent script options in step each time the box is toggled.
        /// </summary>
        private void chkAutoGenerateScripts_CheckedChanged(object sender, EventArgs e)
        {
            EnableScriptOptions();
        }
    }
}
