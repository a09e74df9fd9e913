namespace POTA_Log_File_Cleaner
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpBoxParkInfo = new System.Windows.Forms.GroupBox();
            this.lblStateProvince = new System.Windows.Forms.Label();
            this.ddlStateProvince = new System.Windows.Forms.ComboBox();
            this.cbxOverwritePotaRef = new System.Windows.Forms.CheckBox();
            this.tbxParkReference = new System.Windows.Forms.TextBox();
            this.lblPotaRef = new System.Windows.Forms.Label();
            this.tbxInputFilename = new System.Windows.Forms.TextBox();
            this.lblInputFilename = new System.Windows.Forms.Label();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.grpBoxCallsign = new System.Windows.Forms.GroupBox();
            this.cbxOverwriteOperatorCallSign = new System.Windows.Forms.CheckBox();
            this.tbxOperatorCallSign = new System.Windows.Forms.TextBox();
            this.lblOperatorCallSign = new System.Windows.Forms.Label();
            this.cbxClubActivation = new System.Windows.Forms.CheckBox();
            this.cbxOverwriteStationCallSign = new System.Windows.Forms.CheckBox();
            this.tbxStationCallSign = new System.Windows.Forms.TextBox();
            this.lblStationCallSign = new System.Windows.Forms.Label();
            this.btnChangeDirectory = new System.Windows.Forms.Button();
            this.tbxSaveDirectory = new System.Windows.Forms.TextBox();
            this.lblSaveDirectory = new System.Windows.Forms.Label();
            this.grpBoxOpenApp = new System.Windows.Forms.GroupBox();
            this.cbxOpenNotepad = new System.Windows.Forms.CheckBox();
            this.cbxOpenAdifMaster = new System.Windows.Forms.CheckBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.grpBoxParkInfo.SuspendLayout();
            this.grpBoxCallsign.SuspendLayout();
            this.grpBoxOpenApp.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpBoxParkInfo
            // 
            this.grpBoxParkInfo.Controls.Add(this.lblStateProvince);
            this.grpBoxParkInfo.Controls.Add(this.ddlStateProvince);
            this.grpBoxParkInfo.Controls.Add(this.cbxOverwritePotaRef);
            this.grpBoxParkInfo.Controls.Add(this.tbxParkReference);
            this.grpBoxParkInfo.Controls.Add(this.lblPotaRef);
            this.grpBoxParkInfo.Location = new System.Drawing.Point(12, 52);
            this.grpBoxParkInfo.Name = "grpBoxParkInfo";
            this.grpBoxParkInfo.Size = new System.Drawing.Size(422, 77);
            this.grpBoxParkInfo.TabIndex = 3;
            this.grpBoxParkInfo.TabStop = false;
            this.grpBoxParkInfo.Text = "Activator\'s Park Information";
            // 
            // lblStateProvince
            // 
            this.lblStateProvince.AutoSize = true;
            this.lblStateProvince.Enabled = false;
            this.lblStateProvince.Location = new System.Drawing.Point(6, 48);
            this.lblStateProvince.Name = "lblStateProvince";
            this.lblStateProvince.Size = new System.Drawing.Size(67, 13);
            this.lblStateProvince.TabIndex = 5;
            this.lblStateProvince.Text = "US/Canada:";
            // 
            // ddlStateProvince
            // 
            this.ddlStateProvince.Enabled = false;
            this.ddlStateProvince.FormattingEnabled = true;
            this.ddlStateProvince.Location = new System.Drawing.Point(168, 44);
            this.ddlStateProvince.Name = "ddlStateProvince";
            this.ddlStateProvince.Size = new System.Drawing.Size(238, 21);
            this.ddlStateProvince.TabIndex = 5;
            this.ddlStateProvince.Leave += new System.EventHandler(this.SetLocationDescription);
            // 
            // cbxOverwritePotaRef
            // 
            this.cbxOverwritePotaRef.AutoSize = true;
            this.cbxOverwritePotaRef.Enabled = false;
            this.cbxOverwritePotaRef.Location = new System.Drawing.Point(215, 20);
            this.cbxOverwritePotaRef.Name = "cbxOverwritePotaRef";
            this.cbxOverwritePotaRef.Size = new System.Drawing.Size(191, 17);
            this.cbxOverwritePotaRef.TabIndex = 4;
            this.cbxOverwritePotaRef.Text = "Force Overwrite of Park Reference";
            this.cbxOverwritePotaRef.UseVisualStyleBackColor = true;
            this.cbxOverwritePotaRef.CheckedChanged += new System.EventHandler(this.OverwriteParkReference);
            // 
            // tbxParkReference
            // 
            this.tbxParkReference.Location = new System.Drawing.Point(100, 18);
            this.tbxParkReference.Name = "tbxParkReference";
            this.tbxParkReference.Size = new System.Drawing.Size(109, 20);
            this.tbxParkReference.TabIndex = 3;
            this.tbxParkReference.Leave += new System.EventHandler(this.ValidateParkReference);
            // 
            // lblPotaRef
            // 
            this.lblPotaRef.AutoSize = true;
            this.lblPotaRef.Location = new System.Drawing.Point(6, 22);
            this.lblPotaRef.Name = "lblPotaRef";
            this.lblPotaRef.Size = new System.Drawing.Size(88, 13);
            this.lblPotaRef.TabIndex = 0;
            this.lblPotaRef.Text = "Park Reference: ";
            // 
            // tbxInputFilename
            // 
            this.tbxInputFilename.Location = new System.Drawing.Point(15, 25);
            this.tbxInputFilename.Name = "tbxInputFilename";
            this.tbxInputFilename.ReadOnly = true;
            this.tbxInputFilename.Size = new System.Drawing.Size(338, 20);
            this.tbxInputFilename.TabIndex = 1;
            // 
            // lblInputFilename
            // 
            this.lblInputFilename.AutoSize = true;
            this.lblInputFilename.Enabled = false;
            this.lblInputFilename.Location = new System.Drawing.Point(12, 9);
            this.lblInputFilename.Name = "lblInputFilename";
            this.lblInputFilename.Size = new System.Drawing.Size(132, 13);
            this.lblInputFilename.TabIndex = 1;
            this.lblInputFilename.Text = "Activator\'s Log File (ADIF) ";
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(359, 23);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnBrowse.TabIndex = 0;
            this.btnBrowse.Text = "&Browse";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.SetInputFileName);
            // 
            // grpBoxCallsign
            // 
            this.grpBoxCallsign.Controls.Add(this.cbxOverwriteOperatorCallSign);
            this.grpBoxCallsign.Controls.Add(this.tbxOperatorCallSign);
            this.grpBoxCallsign.Controls.Add(this.lblOperatorCallSign);
            this.grpBoxCallsign.Controls.Add(this.cbxClubActivation);
            this.grpBoxCallsign.Controls.Add(this.cbxOverwriteStationCallSign);
            this.grpBoxCallsign.Controls.Add(this.tbxStationCallSign);
            this.grpBoxCallsign.Controls.Add(this.lblStationCallSign);
            this.grpBoxCallsign.Location = new System.Drawing.Point(12, 135);
            this.grpBoxCallsign.Name = "grpBoxCallsign";
            this.grpBoxCallsign.Size = new System.Drawing.Size(422, 132);
            this.grpBoxCallsign.TabIndex = 2;
            this.grpBoxCallsign.TabStop = false;
            this.grpBoxCallsign.Text = "Activator Callsign Information";
            // 
            // cbxOverwriteOperatorCallSign
            // 
            this.cbxOverwriteOperatorCallSign.AutoSize = true;
            this.cbxOverwriteOperatorCallSign.Enabled = false;
            this.cbxOverwriteOperatorCallSign.Location = new System.Drawing.Point(215, 101);
            this.cbxOverwriteOperatorCallSign.Name = "cbxOverwriteOperatorCallSign";
            this.cbxOverwriteOperatorCallSign.Size = new System.Drawing.Size(201, 17);
            this.cbxOverwriteOperatorCallSign.TabIndex = 10;
            this.cbxOverwriteOperatorCallSign.Text = "Force Overwrite of Operator Call Sign";
            this.cbxOverwriteOperatorCallSign.UseVisualStyleBackColor = true;
            this.cbxOverwriteOperatorCallSign.CheckedChanged += new System.EventHandler(this.OverwriteOperatorCallSign_CheckedChanged);
            // 
            // tbxOperatorCallSign
            // 
            this.tbxOperatorCallSign.Enabled = false;
            this.tbxOperatorCallSign.Location = new System.Drawing.Point(109, 99);
            this.tbxOperatorCallSign.Name = "tbxOperatorCallSign";
            this.tbxOperatorCallSign.Size = new System.Drawing.Size(100, 20);
            this.tbxOperatorCallSign.TabIndex = 9;
            this.tbxOperatorCallSign.Leave += new System.EventHandler(this.ValidateOperatorCallSign);
            // 
            // lblOperatorCallSign
            // 
            this.lblOperatorCallSign.AutoSize = true;
            this.lblOperatorCallSign.Enabled = false;
            this.lblOperatorCallSign.Location = new System.Drawing.Point(9, 102);
            this.lblOperatorCallSign.Name = "lblOperatorCallSign";
            this.lblOperatorCallSign.Size = new System.Drawing.Size(98, 13);
            this.lblOperatorCallSign.TabIndex = 4;
            this.lblOperatorCallSign.Text = "Operator Call Sign: ";
            // 
            // cbxClubActivation
            // 
            this.cbxClubActivation.Location = new System.Drawing.Point(12, 43);
            this.cbxClubActivation.Name = "cbxClubActivation";
            this.cbxClubActivation.Size = new System.Drawing.Size(396, 49);
            this.cbxClubActivation.TabIndex = 8;
            this.cbxClubActivation.Text = "If this activation is a club or event, the station call sign will be the call sig" +
    "n of the event or club. In that case, specify the operator\'s call sign specifica" +
    "lly.";
            this.cbxClubActivation.UseVisualStyleBackColor = true;
            this.cbxClubActivation.CheckedChanged += new System.EventHandler(this.ClubActivation_CheckedChanged);
            // 
            // cbxOverwriteStationCallSign
            // 
            this.cbxOverwriteStationCallSign.AutoSize = true;
            this.cbxOverwriteStationCallSign.Enabled = false;
            this.cbxOverwriteStationCallSign.Location = new System.Drawing.Point(215, 20);
            this.cbxOverwriteStationCallSign.Name = "cbxOverwriteStationCallSign";
            this.cbxOverwriteStationCallSign.Size = new System.Drawing.Size(193, 17);
            this.cbxOverwriteStationCallSign.TabIndex = 7;
            this.cbxOverwriteStationCallSign.Text = "Force Overwrite of Station Call Sign";
            this.cbxOverwriteStationCallSign.UseVisualStyleBackColor = true;
            this.cbxOverwriteStationCallSign.CheckedChanged += new System.EventHandler(this.OverwriteStationCallSign_CheckedChanged);
            // 
            // tbxStationCallSign
            // 
            this.tbxStationCallSign.Location = new System.Drawing.Point(105, 17);
            this.tbxStationCallSign.MaxLength = 15;
            this.tbxStationCallSign.Name = "tbxStationCallSign";
            this.tbxStationCallSign.Size = new System.Drawing.Size(100, 20);
            this.tbxStationCallSign.TabIndex = 6;
            this.tbxStationCallSign.Leave += new System.EventHandler(this.ValidateStationCallSign);
            // 
            // lblStationCallSign
            // 
            this.lblStationCallSign.AutoSize = true;
            this.lblStationCallSign.Location = new System.Drawing.Point(9, 20);
            this.lblStationCallSign.Name = "lblStationCallSign";
            this.lblStationCallSign.Size = new System.Drawing.Size(90, 13);
            this.lblStationCallSign.TabIndex = 0;
            this.lblStationCallSign.Text = "Station Call Sign: ";
            // 
            // btnChangeDirectory
            // 
            this.btnChangeDirectory.Location = new System.Drawing.Point(356, 288);
            this.btnChangeDirectory.Name = "btnChangeDirectory";
            this.btnChangeDirectory.Size = new System.Drawing.Size(78, 23);
            this.btnChangeDirectory.TabIndex = 12;
            this.btnChangeDirectory.Text = "Change Dir...";
            this.btnChangeDirectory.UseVisualStyleBackColor = true;
            this.btnChangeDirectory.Click += new System.EventHandler(this.ChangeSaveDirectory);
            // 
            // tbxSaveDirectory
            // 
            this.tbxSaveDirectory.Location = new System.Drawing.Point(12, 290);
            this.tbxSaveDirectory.Name = "tbxSaveDirectory";
            this.tbxSaveDirectory.ReadOnly = true;
            this.tbxSaveDirectory.Size = new System.Drawing.Size(338, 20);
            this.tbxSaveDirectory.TabIndex = 11;
            // 
            // lblSaveDirectory
            // 
            this.lblSaveDirectory.AutoSize = true;
            this.lblSaveDirectory.Location = new System.Drawing.Point(12, 274);
            this.lblSaveDirectory.Name = "lblSaveDirectory";
            this.lblSaveDirectory.Size = new System.Drawing.Size(102, 13);
            this.lblSaveDirectory.TabIndex = 5;
            this.lblSaveDirectory.Text = "Save Directory Path";
            // 
            // grpBoxOpenApp
            // 
            this.grpBoxOpenApp.Controls.Add(this.cbxOpenNotepad);
            this.grpBoxOpenApp.Controls.Add(this.cbxOpenAdifMaster);
            this.grpBoxOpenApp.Location = new System.Drawing.Point(12, 322);
            this.grpBoxOpenApp.Name = "grpBoxOpenApp";
            this.grpBoxOpenApp.Size = new System.Drawing.Size(422, 43);
            this.grpBoxOpenApp.TabIndex = 7;
            this.grpBoxOpenApp.TabStop = false;
            this.grpBoxOpenApp.Text = "Open the POTA ADI file with...";
            // 
            // cbxOpenNotepad
            // 
            this.cbxOpenNotepad.AutoSize = true;
            this.cbxOpenNotepad.Location = new System.Drawing.Point(250, 19);
            this.cbxOpenNotepad.Name = "cbxOpenNotepad";
            this.cbxOpenNotepad.Size = new System.Drawing.Size(67, 17);
            this.cbxOpenNotepad.TabIndex = 15;
            this.cbxOpenNotepad.Text = "Notepad";
            this.cbxOpenNotepad.UseVisualStyleBackColor = true;
            // 
            // cbxOpenAdifMaster
            // 
            this.cbxOpenAdifMaster.AutoSize = true;
            this.cbxOpenAdifMaster.Location = new System.Drawing.Point(65, 19);
            this.cbxOpenAdifMaster.Name = "cbxOpenAdifMaster";
            this.cbxOpenAdifMaster.Size = new System.Drawing.Size(140, 17);
            this.cbxOpenAdifMaster.TabIndex = 14;
            this.cbxOpenAdifMaster.Text = "ADIF Master (if installed)";
            this.cbxOpenAdifMaster.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(360, 371);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 8;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(279, 371);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(75, 23);
            this.btnExit.TabIndex = 9;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(447, 405);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.grpBoxOpenApp);
            this.Controls.Add(this.lblSaveDirectory);
            this.Controls.Add(this.tbxSaveDirectory);
            this.Controls.Add(this.btnChangeDirectory);
            this.Controls.Add(this.grpBoxCallsign);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.lblInputFilename);
            this.Controls.Add(this.tbxInputFilename);
            this.Controls.Add(this.grpBoxParkInfo);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainForm";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "POTA Log File Cleaner 3.2";
            this.grpBoxParkInfo.ResumeLayout(false);
            this.grpBoxParkInfo.PerformLayout();
            this.grpBoxCallsign.ResumeLayout(false);
            this.grpBoxCallsign.PerformLayout();
            this.grpBoxOpenApp.ResumeLayout(false);
            this.grpBoxOpenApp.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox grpBoxParkInfo;
        private System.Windows.Forms.TextBox tbxInputFilename;
        private System.Windows.Forms.Label lblInputFilename;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.CheckBox cbxOverwritePotaRef;
        private System.Windows.Forms.TextBox tbxParkReference;
        private System.Windows.Forms.Label lblPotaRef;
        private System.Windows.Forms.Label lblStateProvince;
        private System.Windows.Forms.ComboBox ddlStateProvince;
        private System.Windows.Forms.GroupBox grpBoxCallsign;
        private System.Windows.Forms.TextBox tbxStationCallSign;
        private System.Windows.Forms.Label lblStationCallSign;
        private System.Windows.Forms.CheckBox cbxOverwriteStationCallSign;
        private System.Windows.Forms.CheckBox cbxClubActivation;
        private System.Windows.Forms.CheckBox cbxOverwriteOperatorCallSign;
        private System.Windows.Forms.TextBox tbxOperatorCallSign;
        private System.Windows.Forms.Label lblOperatorCallSign;
        private System.Windows.Forms.Button btnChangeDirectory;
        private System.Windows.Forms.TextBox tbxSaveDirectory;
        private System.Windows.Forms.Label lblSaveDirectory;
        private System.Windows.Forms.GroupBox grpBoxOpenApp;
        private System.Windows.Forms.CheckBox cbxOpenNotepad;
        private System.Windows.Forms.CheckBox cbxOpenAdifMaster;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnExit;
    }
}
