/*
 * Collects settings through control event handlers into static Global fields, then btnOk_Click
 * checks them again and builds the POTA upload file. Leave handlers validate park reference and
 * call signs and store them in Global only when valid; CheckedChanged handlers copy each overwrite
 * checkbox into its Global flag. On OK, the input file is parsed by AdiFileHelper, reduced to POTA
 * minimum fields, and written by Helper to a temporary file. That file is moved into
 * Global.SaveDirectoryPath under the name from Helper.GetPotaAdiFileName, then optionally opened
 * in Notepad or ADIF Master. Global is static, so values persist across OK presses.
 */
using System;
using System.Linq;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace POTA_Log_File_Cleaner
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Global is static and outlives any one form, so the three overwrite flags, the output
        /// flag and LocationDescription are reset here. The save directory defaults to the desktop,
        /// and Global.SaveDirectoryPath is copied from the text box so both start with the same
        /// path.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
            Global.ParkReferenceOverwrite = false;
            Global.StationCallSignOverwrite = false;
            Global.OverwriteOperatorCallSign = false;
            tbxSaveDirectory.Text = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            Global.SaveDirectoryPath = tbxSaveDirectory.Text;
            Global.OutputFullFile = false;
            Global.LocationDescription = string.Empty;
        }

        /// <summary>
        /// Sets the filename containing the logged qsos.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SetInputFileName(object sender, EventArgs e)
        {
            // The Browse click handler delegates to the parameterless overload, which btnOk_Click
            // also calls when no file has been chosen yet.
            SetInputFileName();
        }

        /// <summary>
        /// Sets the global InputFileName variable
        /// </summary>
        private void SetInputFileName()
        {
            // Only .adi files can be picked, and the chosen file must already exist. A new dialog
            // is built on every call, always starting at the desktop.
            OpenFileDialog browseFile = new OpenFileDialog
            {
                InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop),
                Title = @"Browse ADI Files",
                CheckFileExists = true,
                CheckPathExists = true,
                DefaultExt = "adi",
                Filter = "adi files (*.adi)|*.adi",
                FilterIndex = 2,
                RestoreDirectory = true,
                ReadOnlyChecked = true,
                ShowReadOnly = true
            };

            // Looking for user's selected file
            if (browseFile.ShowDialog() == DialogResult.OK)
            {
                // If the dialog is cancelled, neither the text box nor Global.InputFileName
                // changes, so any earlier selection stays in effect.
                tbxInputFilename.Text = browseFile.FileName;
                Global.InputFileName = tbxInputFilename.Text.Trim();
            }
        }

        
        /// <summary>
        /// Validates the park reference to contain to required defining characteristics
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ValidateParkReference(object sender, EventArgs e)
        {
            // Runs on Leave. Invalid text pulls focus back and selects it for retyping, and
            // Global.ParkReference keeps whatever value it held before.
            if (!Helper.IsValidParkReference(tbxParkReference.Text))
            {
                tbxParkReference.Focus();
                tbxParkReference.SelectAll();
                return;
            }
            // Stored upper-cased and trimmed, for example " k-1234 " becomes "K-1234". The state
            // or province list is rebuilt from the same text.
            Global.ParkReference = tbxParkReference.Text.ToUpper().Trim();
            SetUnitedStatesOrCanadaParkList();
            cbxOverwritePotaRef.Enabled = true;
        }

        /// <summary>
        /// Gives a list to state or province selection if the park is in the United States or Canada
        /// </summary>
        private void SetUnitedStatesOrCanadaParkList()
        {
            // The prefix is the text before the first hyphen, upper-cased: "ve-0001" gives "VE",
            // and "K-1234" gives "K". Text with no hyphen yields the whole string, and Split
            // always returns at least one element, so index 0 cannot fail.
            var parkCode = tbxParkReference.Text.Split('-')[0].ToUpper();

            // US parks: the label is relabelled and the list is refilled from scratch. Items.Clear
            // and the empty Text mean any earlier selection must be made again after the reference
            // is re-entered.
            if (!string.IsNullOrEmpty(tbxParkReference.Text) && parkCode.Equals("K"))
            {
                Global.IsStateOrProvince = true;
                lblStateProvince.Visible = true;
                lblStateProvince.Text = @"US State or Territory:";
                lblStateProvince.Enabled = true;
                ddlStateProvince.Visible = true;
                ddlStateProvince.Enabled = true;
                ddlStateProvince.Text = string.Empty;
                ddlStateProvince.Focus();
                ddlStateProvince.Items.Clear();
                    ddlStateProvince.Items.AddRange(new object[]
                    {
                        "AL - Alabama", "AK - Alaska", "AZ - Arizona", "AR - Arkansas",
                        "AS - American Samoa", "CA - California", "CO- Colorado",
                        "CT - Conneticut ", "DE - Delaware", "DC - Disctrict of Columbia",
                        "FL - Florida", "GA - Georgia", "GU - Guam", "HI - Hawaii", "ID - Idaho",
                        "IL - Illinois", "IN - Indiana", "IA - Iowa", "KS - Kansas", "KY - Kentucky",
                        "LA - Louisiana", "ME - Maine", "MD - Maryland", "MA - Massachusetts", "MI - Michigan",
                        "MN - Minnesota", "MS - Mississippi", "MO -Missouri", "MT - Montana",
                        "NE - Nebraska", "NV - Nevada", "NH - New Hampshire", "NJ - New Jersey",
                        "NM - New Mexico", "NY - New York", "NC - North Carolina", "ND - North Dakota",
                        "MP - Northern Mariana Islands", "OH - Ohio", "OK - Oklahoma", "OR - Oregon",
                        "PA - Pennsylvania", "PR -Puerto Rico", "RI - Rhode Island", "SC - South Carolina",
                        "SD - South Dakota", "TN - Tennessee", "TX - Texas", "TT - Trust Territories",
                        "UT - Utah", "VT - Vermont", "VA - virgina", "WA - Washington", "WV - West Virginia",
                        "WI - Wisconsin", "WY- Wyoming"
                    });
                return;
            }
            // Canadian parks follow the same pattern as the US branch with the province list. Each
            // branch returns, so only one list is ever loaded.
            if (!string.IsNullOrEmpty(tbxParkReference.Text) && parkCode.Equals("VE"))
            {
                Global.IsStateOrProvince = true;
                lblStateProvince.Enabled = true;
                lblStateProvince.Visible = true;
                lblStateProvince.Text = @"Canadian Province or Territory:";
                ddlStateProvince.Text = string.Empty;
                ddlStateProvince.Visible = true;
                ddlStateProvince.Enabled = true;
                ddlStateProvince.Focus();
                ddlStateProvince.Items.Clear();
                    ddlStateProvince.Items.AddRange(new object[]
                    {
                        "AB - Alberta", "BC - British Colombia", "MB - Manitoba", "NB - New Brunswick",
                        "NL - Newfoundland & Labrador", "NT - Northwest Territories", "NU - Nunavut",
                        "ON - Ontario", "PE - Prince Edward Island", "QC - Quebec City", "SK - Saskatchewan",
                        "YT - Yukon"
                    });
                return;
            }
            // Any other prefix hides the label and disables the dropdown, which makes the
            // enabled-and-empty checks in SetLocationDescription and btnOk_Click pass.
            // LocationDescription is cleared so a state from an earlier reference is not reused.
            ddlStateProvince.Text = string.Empty;
            lblStateProvince.Visible = false;
            ddlStateProvince.Enabled = false;
            Global.LocationDescription = string.Empty;
            Global.IsStateOrProvince = false;
        }

        /// <summary>
        /// Sets the global variable LocationDescription to the selected state or province
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SetLocationDescription(object sender, EventArgs e)
        {
            // Runs when focus leaves the dropdown. An empty selection is refused only while the
            // dropdown is enabled, and focus is sent back to it.
            if (ddlStateProvince.Enabled && string.IsNullOrEmpty(ddlStateProvince.Text))
            {
                MessageBox.Show(@"Please select the state, province, or territory of your activation.", @"SET STATE OR PROVINCE",
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                ddlStateProvince.Focus();
                return;
            }
            // Keeps the two-letter code at the start of the entry: "NY - New York" gives "NY", and
            // "CO- Colorado" gives "CO". The dropdown accepts typed text, and that text is cut to
            // its first two characters in the same way; anything shorter than two characters is
            // kept whole after trimming.
            Global.LocationDescription = ddlStateProvince.Text.Length >= 2
                ? ddlStateProvince.Text.Substring(0, 2).Trim()
                : ddlStateProvince.Text.Trim();
        }

        /// <summary>
        /// Forcibly overwrites what ever is in the qso park field with what's in the POTA reference box
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OverwriteParkReference(object sender, EventArgs e)
        {
            // Copies the checkbox state into Global.ParkReferenceOverwrite. This box is enabled
            // only after a valid park reference has been entered.
            if (cbxOverwritePotaRef.Checked)
            {
                Global.ParkReferenceOverwrite = true;
                return;
            }
            if (!cbxOverwritePotaRef.Checked)
            {
                Global.ParkReferenceOverwrite = false;
            }
        }

        /// <summary>
        /// Validates the station call sign
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ValidateStationCallSign(object sender, EventArgs e)
        {
            // Runs on Leave. An invalid call sign disables the station overwrite box and returns
            // focus, but an earlier valid Global.StationCallSign is not cleared.
            if (!Helper.IsValidCallSign(tbxStationCallSign.Text.Trim()))
            {
                cbxOverwriteStationCallSign.Enabled = false;
                tbxStationCallSign.SelectAll();
                tbxStationCallSign.Focus();
                return;
            }
            // Stored trimmed and upper-cased, for example "w1aw " becomes "W1AW".
            Global.StationCallSign = tbxStationCallSign.Text.Trim().ToUpper();
            cbxOverwriteStationCallSign.Enabled = true;
        }

        /// <summary>
        /// Sets how to process the station callsign
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OverwriteStationCallSign_CheckedChanged(object sender, EventArgs e)
        {

            // Copies the checkbox state into Global.StationCallSignOverwrite.
            if (cbxOverwriteStationCallSign.Checked)
            {
                Global.StationCallSignOverwrite = true;
                return;
            }

            if (!cbxOverwriteStationCallSign.Checked)
            {
                Global.StationCallSignOverwrite = false;
            }

        }


        /// <summary>
        /// If this is a multi operator, set the check box to true
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClubActivation_CheckedChanged(object sender, EventArgs e)
        {
            // Checking the box turns on the operator call sign controls, and their Enabled state
            // is what btnOk_Click later tests to decide whether an operator call sign is required.
            if (cbxClubActivation.Checked)
            {
                Global.IsClubActivation = true;
                lblOperatorCallSign.Enabled = true;
                tbxOperatorCallSign.Enabled = true;
                cbxOverwriteOperatorCallSign.Enabled = true;
                tbxOperatorCallSign.Focus();
                return;
            }
            if (!cbxClubActivation.Checked)
            {
                // Unchecking clears the operator text and disables its controls.
                Global.IsClubActivation = false;
                lblOperatorCallSign.Enabled = false;
                tbxOperatorCallSign.Enabled = false;
                tbxOperatorCallSign.Text = string.Empty;
                // reset the overwrite call sign check box to false to prevent certain blow up scenarios
                if (cbxOverwriteOperatorCallSign.Checked)
                {
                    // Setting Checked to false raises OverwriteOperatorCallSign_CheckedChanged,
                    // which resets Global.OverwriteOperatorCallSign, so the flag cannot stay on
                    // while the operator fields are disabled.
                    cbxOverwriteOperatorCallSign.Checked = false;
                }
                cbxOverwriteOperatorCallSign.Enabled = false;
            }
        }


        /// <summary>
        /// Validates Operator Call Sign
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ValidateOperatorCallSign(object sender, EventArgs e)
        {
            // Unlike the station check, an invalid operator call sign does not pull focus back. It
            // only disables the overwrite box and leaves Global.OperatorCallSign unchanged.
            if (!Helper.IsValidCallSign(tbxOperatorCallSign.Text.Trim().ToUpper()))
            {
                cbxOverwriteOperatorCallSign.Enabled = false;
                return;
            }
            cbxOverwriteOperatorCallSign.Enabled = true;
            Global.OperatorCallSign = tbxOperatorCallSign.Text.Trim().ToUpper();
        }

        /// <summary>
        /// Handles the case for overwriting operator call sign if a club activation is occurring
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OverwriteOperatorCallSign_CheckedChanged(object sender, EventArgs e)
        {
            // Copies the checkbox state into Global.OverwriteOperatorCallSign.
            if (cbxOverwriteOperatorCallSign.Checked)
            {
                Global.OverwriteOperatorCallSign = true;
                return;
            }
            if (!cbxOverwriteOperatorCallSign.Checked)
            {
                Global.OverwriteOperatorCallSign = false;
            }
        }

        /// <summary>
        /// Sets the directory where the newly made POTA file will be saved
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChangeSaveDirectory(object sender, EventArgs e)
        {

            // The browser is rooted at the desktop and allows new folders to be created.
            FolderBrowserDialog directoryBrowser = new FolderBrowserDialog
            {
                ShowNewFolderButton = true,
                RootFolder = Environment.SpecialFolder.Desktop
            };

            if (directoryBrowser.ShowDialog() == DialogResult.OK)
            {
                // A cancelled dialog or a path that no longer exists leaves the text box as it
                // was.
                if (Directory.Exists(directoryBrowser.SelectedPath))
                {
                    tbxSaveDirectory.Text = directoryBrowser.SelectedPath;
                }
            }
            // Runs on every path, so Global.SaveDirectoryPath always matches the text box after
            // this handler.
            Global.SaveDirectoryPath = tbxSaveDirectory.Text;
        }


        /// <summary>
        /// Event handler when all parts are ready to process.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            //  reset for another pass if user changes something after the fact
            Global.FirstQsoDate = string.Empty;

            // With no file chosen, the browse dialog opens first, before any other field is
            // checked.
            if (string.IsNullOrEmpty(tbxInputFilename.Text))
            {
                SetInputFileName();
            }
            // Repeats the Leave-time checks, so OK does not proceed on park or station text that
            // has not passed validation.
            if (string.IsNullOrEmpty(tbxParkReference.Text) || !Helper.IsValidParkReference(tbxParkReference.Text))
            {
                MessageBox.Show(@"Please enter a valid park reference number.", @"Missing park number",
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                tbxParkReference.Focus();
                return;
            }
            if (string.IsNullOrEmpty(tbxStationCallSign.Text) || !Helper.IsValidCallSign(tbxStationCallSign.Text.Trim()))
            {
                MessageBox.Show(@"Please enter a valid station call sign.", @"Missing call sign",
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                tbxStationCallSign.Focus();
                return;
            }
            // An operator call sign is required only while the club activation box has enabled its
            // text box.
            if (tbxOperatorCallSign.Enabled)
            {
                if (tbxOperatorCallSign.Enabled && string.IsNullOrEmpty(tbxOperatorCallSign.Text))
                {
                    MessageBox.Show(@"The Operator Call Sign cannot be blank. Please enter a valid call sign, or disable the club/event checkbox.");
                    tbxOperatorCallSign.Focus();
                    return;
                }
                // Invalid operator text is selected for retyping with no message box, and
                // processing stops.
                if (!Helper.IsValidCallSign(tbxOperatorCallSign.Text.Trim().ToUpper()))
                {
                    cbxOverwriteOperatorCallSign.Enabled = false;
                    tbxOperatorCallSign.SelectAll();
                    tbxOperatorCallSign.Focus();
                    return;
                }
                cbxOverwriteOperatorCallSign.Enabled = true;
                // Stores the operator call sign here as well, because its Leave handler does not
                // always run before OK.
                Global.OperatorCallSign = tbxOperatorCallSign.Text.Trim().ToUpper();
            }
            // Blocks processing while a US or Canadian park has no state or province chosen.
            if (ddlStateProvince.Enabled && string.IsNullOrEmpty(ddlStateProvince.Text))
            {
                MessageBox.Show(@"Please select a state or province from the drop down list.", @"Missing Information",
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                ddlStateProvince.Focus();
                return;

            }

            try
            {
                // The processing steps run in this order: parse the raw ADI file, reduce it to the
                // POTA fields, record the first QSO date in Global (cleared at the start of this
                // handler), then write the temporary file.
                var parsedQsoFile = AdiFileHelper.ParseAdiFileToTempQsoLogFile(tbxInputFilename.Text);
                var newAdif = AdiFileHelper.ParseQsoRecordsToPotaMinimumAdiFields(parsedQsoFile);
                Helper.SetFirstQsoDate(newAdif);
                var tempFile = Helper.GetTempPotaAdiFile(newAdif);

                // The output name is requested after SetFirstQsoDate has run.
                var saveCopyAs = Helper.GetPotaAdiFileName();

                // manipulate the file so it has a proper file name to upload to the POTA site.
                if (File.Exists(Path.Combine(Global.SaveDirectoryPath, saveCopyAs)))
                {
                    // File.Move throws if the destination already exists, so an earlier output
                    // with the same name is deleted first.
                    File.Delete(Path.Combine(Global.SaveDirectoryPath, saveCopyAs));
                }
                File.Move(tempFile, Path.Combine(Global.SaveDirectoryPath, saveCopyAs));

                // remove the temporary file if it is still there
                if (File.Exists(tempFile))
                {
                    // File.Move removes the source on success, so this normally finds nothing. It
                    // covers a temporary file left in place.
                    File.Delete(tempFile);
                }
                
                // Reports the count held in Global.NumberOfQsoInLog together with the output name
                // and directory.
                MessageBox.Show(@"A file containing " + Global.NumberOfQsoInLog + @" contacts named " + saveCopyAs +
                                @" has been saved in the " + Global.SaveDirectoryPath + @" directory, and is ready to upload to the POTA site.",
                                @"SUCCESS",
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                // FileMode.Open throws if the moved file is missing. The loop polls every 500 ms
                // until the stream reports it can read, and the using block closes the stream
                // before any viewer starts.
                using (FileStream fs = new FileStream(Path.Combine(Global.SaveDirectoryPath, saveCopyAs), FileMode.Open))
                {
                    while (!fs.CanRead)
                    {
                        Thread.Sleep(500);
                    }
                }

                // Each viewer checkbox is independent, so both, one or neither program may be
                // launched with the saved file's full path.
                if (cbxOpenNotepad.Checked)
                {
                    Helper.OpenNotepad(Path.Combine(Global.SaveDirectoryPath, saveCopyAs));
                }
                if (cbxOpenAdifMaster.Checked)
                {
                    Helper.OpenAdifMaster(Path.Combine(Global.SaveDirectoryPath, saveCopyAs));
                }
            }
            catch (InvalidDataException ex)
            {
                // Only InvalidDataException is caught here; any other exception leaves the
                // handler. ToString begins with the type name, a colon and the message, so element
                // 1 is the message up to its first colon. Element 2 is appended after it.
                string[] errorMessage = ex.ToString().Split(':');

                MessageBox.Show(errorMessage[1] + errorMessage[2], @"Invalid Data Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);

            }
        }

        /// <summary>
        /// Application.Exit closes all forms of the application, and the Close call follows it.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            Application.Exit();
            this.Close();
        }
    }
}
