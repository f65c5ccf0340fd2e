namespace ZalleDor
{
    partial class Form1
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

        // One caption label and one entry box in the entry panel; the box is named "txtEntry" + suffix
        private System.Windows.Forms.TextBox AddEntry(string suffix, System.Windows.Forms.KeyPressEventHandler keyPress)
        {
            var label = new System.Windows.Forms.Label();
            var textBox = new System.Windows.Forms.TextBox();
            label.AutoSize = true;
            label.Margin = new System.Windows.Forms.Padding(6, 6, 0, 0);
            label.Text = suffix;
            textBox.Name = "txtEntry" + suffix;
            textBox.Size = new System.Drawing.Size(suffix == "Comments" ? 200 : 70, 20);
            textBox.KeyPress += keyPress;
            textBox.Enter += new System.EventHandler(this.TextEntryGenericEnterEvent);
            textBox.Leave += new System.EventHandler(this.TextEntryGenericLeaveEvent);
            this.flowEntries.Controls.Add(label);
            this.flowEntries.Controls.Add(textBox);
            return textBox;
        }

        private System.Windows.Forms.ToolStripMenuItem MenuItem(string name, string text, System.EventHandler click)
        {
            var item = new System.Windows.Forms.ToolStripMenuItem(text);
            item.Name = name;
            if (click != null)
            {
                item.Click += click;
            }
            return item;
        }

        private T Place<T>(T control, string name, string text, int x, int y, int width, int height) where T : System.Windows.Forms.Control
        {
            control.Name = name;
            control.Text = text;
            control.SetBounds(x, y, width, height);
            this.Controls.Add(control);
            return control;
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.cWToolStripMenuItem = MenuItem("cWToolStripMenuItem", "CW", this.cWToolStripMenuItem_Click);
            this.phoneToolStripMenuItem = MenuItem("phoneToolStripMenuItem", "Phone", this.phoneToolStripMenuItem_Click);
            this.digitalToolStripMenuItem = MenuItem("digitalToolStripMenuItem", "Digital", this.digitalToolStripMenuItem_Click);
            this.recordRSTToolStripMenuItem = MenuItem("recordRSTToolStripMenuItem", "Record RST", this.recordRSTToolStripMenuItem_Click);
            this.leapOverRSTFieldToolStripMenuItem = MenuItem("leapOverRSTFieldToolStripMenuItem", "Leap Over RST Field", this.leapOverRSTFieldToolStripMenuItem_Click);
            this.leapOverRSTFieldToolStripMenuItem.Enabled = false;
            this.voiceNavigationToolStripMenuItem = MenuItem("voiceNavigationToolStripMenuItem", "Voice Navigation", this.voiceNavigationToolStripMenuItem_Click);
            this.mnuBand160 = MenuItem("mnuBand160", "160", this.mnuBand_Click);
            this.mnuBand80 = MenuItem("mnuBand80", "80", this.mnuBand_Click);
            this.mnuBand40 = MenuItem("mnuBand40", "40", this.mnuBand_Click);
            this.mnuBand20 = MenuItem("mnuBand20", "20", this.mnuBand_Click);
            this.mnuBand15 = MenuItem("mnuBand15", "15", this.mnuBand_Click);
            this.mnuBand10 = MenuItem("mnuBand10", "10", this.mnuBand_Click);
            this.statisticsToolStripMenuItem = MenuItem("statisticsToolStripMenuItem", "Statistics", this.statisticsToolStripMenuItem_Click);
            this.frequencyPrivilegesToolStripMenuItem = MenuItem("frequencyPrivilegesToolStripMenuItem", "Frequency Privileges", this.frequencyPrivilegesToolStripMenuItem_Click);
            this.countryListToolStripMenuItem = MenuItem("countryListToolStripMenuItem", "Country List", this.countryListToolStripMenuItem_Click);
            this.graphToolStripMenuItem1 = MenuItem("graphToolStripMenuItem1", "Graph", this.graphToolStripMenuItem1_Click);
            this.aboutToolStripMenuItem = MenuItem("aboutToolStripMenuItem", "About", this.aboutToolStripMenuItem_Click);
            this.veiwOnlineHelpToolStripMenuItem = MenuItem("veiwOnlineHelpToolStripMenuItem", "View Online Help", this.veiwOnlineHelpToolStripMenuItem_Click);
            this.registerToolStripMenuItem = MenuItem("registerToolStripMenuItem", "Register", this.registerToolStripMenuItem_Click);
            this.rSTDefaultsToolStripMenuItem = MenuItem("rSTDefaultsToolStripMenuItem", "RST Defaults", null);
            this.rSTDefaultsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cWToolStripMenuItem, this.phoneToolStripMenuItem, this.digitalToolStripMenuItem});
            this.settingsToolStripMenuItem = MenuItem("settingsToolStripMenuItem", "Settings", null);
            this.settingsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rSTDefaultsToolStripMenuItem, this.recordRSTToolStripMenuItem, this.leapOverRSTFieldToolStripMenuItem, this.voiceNavigationToolStripMenuItem});
            this.bandToolStripMenuItem = MenuItem("bandToolStripMenuItem", "Band", null);
            this.bandToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuBand160, this.mnuBand80, this.mnuBand40, this.mnuBand20, this.mnuBand15, this.mnuBand10});
            this.viewToolStripMenuItem = MenuItem("viewToolStripMenuItem", "View", null);
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statisticsToolStripMenuItem, this.frequencyPrivilegesToolStripMenuItem, this.countryListToolStripMenuItem, this.graphToolStripMenuItem1});
            this.helpToolStripMenuItem = MenuItem("helpToolStripMenuItem", "Help", null);
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem, this.veiwOnlineHelpToolStripMenuItem, this.registerToolStripMenuItem});
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.settingsToolStripMenuItem, this.bandToolStripMenuItem, this.viewToolStripMenuItem, this.helpToolStripMenuItem});
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.menuStrip1_ItemClicked);
            // 
            // flowEntries
            // 
            this.flowEntries = Place(new System.Windows.Forms.FlowLayoutPanel(), "flowEntries", "", 5, 30, 1190, 170);
            this.txtEntryCall = AddEntry("Call", this.ThisFormTxtEntryKeypressGeneric);
            this.txtEntryCall.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtEntryCall.TextChanged += new System.EventHandler(this.txtEntryCall_TextChanged);
            this.txtEntryNameR = AddEntry("NameR", this.txtEntryNameR_KeyPress);
            this.txtEntryNameR.TextChanged += new System.EventHandler(this.txtEntryNameR_TextChanged);
            this.txtEntrySpcNum = AddEntry("SpcNum", this.txtEntrySpcNum_KeyPress);
            this.txtEntrySpcNum.TextChanged += new System.EventHandler(this.txtEntrySpcNum_TextChanged);
            this.txtEntryRSTS = AddEntry("RSTS", this.txtEntryRSTS_KeyPress);
            this.txtEntryRSTS.Enter += new System.EventHandler(this.txtEntryRSTS_Enter);
            this.txtEntryRSTR = AddEntry("RSTR", this.txtEntryRSTR_KeyPress);
            this.txtEntryRSTR.Enter += new System.EventHandler(this.txtEntryRSTR_Enter);
            this.txtEntryBand = AddEntry("Band", this.txtEntryBand_KeyPress);
            this.txtEntryBand.TextChanged += new System.EventHandler(this.txtEntryBand_TextChanged);
            this.txtEntryMode = AddEntry("Mode", this.txtEntryMode_KeyPress);
            this.txtEntryMode.TextChanged += new System.EventHandler(this.txtEntryMode_TextChanged);
            this.txtEntryAge = AddEntry("Age", this.txtEntryAge_KeyPress);
            this.txtEntryARCI = AddEntry("ARCI", this.txtEntryARCI_KeyPress);
            this.txtEntryCheck = AddEntry("Check", this.txtEntryCheck_KeyPress);
            this.txtEntryComments = AddEntry("Comments", this.txtEntryComments_KeyPress);
            this.txtEntryContinent = AddEntry("Continent", this.txtEntryContinent_KeyPress);
            this.txtEntryCountyR = AddEntry("CountyR", this.txtEntryCountyR_KeyPress);
            this.txtEntryCQZone = AddEntry("CQZone", this.txtEntryCQZone_KeyPress);
            this.txtEntryFists = AddEntry("Fists", this.txtEntryFists_KeyPress);
            this.txtEntryFrequency = AddEntry("Frequency", this.txtEntryFrequency_KeyPress);
            this.txtEntryGrid = AddEntry("Grid", this.txtEntryGrid_KeyPress);
            this.txtEntryIARUzone = AddEntry("IARUzone", this.txtEntryIARUzone_KeyPress);
            this.txtEntryIOTA = AddEntry("IOTA", this.txtEntryIOTA_KeyPress);
            this.txtEntryITUz = AddEntry("ITUz", this.txtEntryITUz_KeyPress);
            this.txtEntryLightHouse = AddEntry("LightHouse", this.txtEntryLightHouse_KeyPress);
            this.txtEntryOther1 = AddEntry("Other1", this.txtEntryOther1_KeyPress);
            this.txtEntryOther2 = AddEntry("Other2", this.txtEntryOther2_KeyPress);
            this.txtEntryOther3 = AddEntry("Other3", this.txtEntryOther3_KeyPress);
            this.txtEntryOther4 = AddEntry("Other4", this.txtEntryOther4_KeyPress);
            this.txtEntryOther5 = AddEntry("Other5", this.txtEntryOther5_KeyPress);
            this.txtEntryOther6 = AddEntry("Other6", this.txtEntryOther6_KeyPress);
            this.txtEntryOther7 = AddEntry("Other7", this.txtEntryOther7_KeyPress);
            this.txtEntryOther8 = AddEntry("Other8", this.txtEntryOther8_KeyPress);
            this.txtEntryPoints = AddEntry("Points", this.txtEntryPoints_KeyPress);
            this.txtEntryPower = AddEntry("Power", this.txtEntryPower_KeyPress);
            this.txtEntryPrecedence = AddEntry("Precedence", this.txtEntryPrecedence_KeyPress);
            this.txtEntryPrefix = AddEntry("Prefix", this.txtEntryPrefix_KeyPress);
            this.txtEntryPropMode = AddEntry("PropMode", this.txtEntryPropMode_KeyPress);
            this.txtEntryQSLConfByR = AddEntry("QSLConfByR", this.txtEntryQSLConfByR_KeyPress);
            this.txtEntryQSLConfByS = AddEntry("QSLConfByS", this.txtEntryQSLConfByS_KeyPress);
            this.txtEntryQSLR = AddEntry("QSLR", this.txtEntryQSLR_KeyPress);
            this.txtEntryQSLS = AddEntry("QSLS", this.txtEntryQSLS_KeyPress);
            this.txtEntryQTHGroup = AddEntry("QTHGroup", this.txtEntryQTHGroup_KeyPress);
            this.txtEntrySatName = AddEntry("SatName", this.txtEntrySatName_KeyPress);
            this.txtEntrySerialNoR = AddEntry("SerialNoR", this.txtEntrySerialNoR_KeyPress);
            this.txtEntrySPC = AddEntry("SPC", this.txtEntrySPC_KeyPress);
            this.txtEntry1010 = AddEntry("1010", this.txtEntry1010_KeyPress);
            this.txtEntry1010.TextChanged += new System.EventHandler(this.txtEntry1010_TextChanged);
            this.txtEntryState = AddEntry("State", this.txtEntryState_KeyPress);
            this.txtEntryState.TextChanged += new System.EventHandler(this.txtEntryState_TextChanged);
            this.txtEntryTimeOff = AddEntry("TimeOff", this.txtEntryTimeOff_KeyPress);
            this.txtEntryCategory = AddEntry("Category", this.txtEntryCategory_KeyPress);
            this.txtEntryCountryWorked = AddEntry("CountryWorked", this.ThisFormTxtEntryKeypressGeneric);
            this.txtEntryCountryWorked.TextChanged += new System.EventHandler(this.txtEntryCountryWorked_TextChanged);
            this.txtEntryClass = AddEntry("Class", this.ThisFormTxtEntryKeypressGeneric);
            this.txtEntryClass.Leave += new System.EventHandler(this.txtEntryClass_Leave);
            // 
            // status line, buttons and dialogue
            // 
            this.lblNew = Place(new System.Windows.Forms.Label(), "lblNew", "NEW", 10, 210, 50, 20);
            this.lblNew.ForeColor = System.Drawing.Color.Red;
            this.lblNew.Visible = false;
            this.lblFormBearing = Place(new System.Windows.Forms.Label(), "lblFormBearing", "", 70, 210, 90, 20);
            this.lblFormMiles = Place(new System.Windows.Forms.Label(), "lblFormMiles", "", 170, 210, 90, 20);
            this.btnClear = Place(new System.Windows.Forms.Button(), "btnClear", "Clear", 270, 205, 80, 25);
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            this.btnOpTime = Place(new System.Windows.Forms.Button(), "btnOpTime", "Start tracking op time", 360, 205, 200, 25);
            this.btnOpTime.Click += new System.EventHandler(this.btnOpTime_Click);
            this.lblDialogue = Place(new System.Windows.Forms.Label(), "lblDialogue", "", 10, 235, 580, 60);
            // 
            // listView1
            // 
            this.lblRecentContacts = Place(new System.Windows.Forms.Label(), "lblRecentContacts", "Recent Contacts", 10, 300, 580, 20);
            this.listView1 = Place(new System.Windows.Forms.ListView(), "listView1", "", 10, 320, 580, 420);
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.FullRowSelect = true;
            this.listView1.AllowColumnReorder = true;
            foreach (string column in new[] { "Date", "Time", "Call", "Band", "Mode", "Name", "SPC/Num", "Country" })
            {
                this.listView1.Columns.Add(column, 70);
            }
            this.listView1.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.listView1_ColumnWidthChanged);
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            // 
            // band headers and the calls worked on each band
            // 
            this.lbl160 = Place(new System.Windows.Forms.Label(), "lbl160", "160 = 0", 600, 210, 95, 20);
            this.lbl80 = Place(new System.Windows.Forms.Label(), "lbl80", "80 = 0", 700, 210, 95, 20);
            this.lbl40 = Place(new System.Windows.Forms.Label(), "lbl40", "40 = 0", 800, 210, 95, 20);
            this.lbl20 = Place(new System.Windows.Forms.Label(), "lbl20", "20 = 0", 900, 210, 95, 20);
            this.lbl15 = Place(new System.Windows.Forms.Label(), "lbl15", "15 = 0", 1000, 210, 95, 20);
            this.lbl10 = Place(new System.Windows.Forms.Label(), "lbl10", "10 = 0", 1100, 210, 95, 20);
            this.lbl160.Click += new System.EventHandler(this.lbl160_Click);
            this.lstCountryWorked160 = Place(new System.Windows.Forms.ListBox(), "lstCountryWorked160", "", 600, 235, 95, 505);
            this.lstCountryWorked80 = Place(new System.Windows.Forms.ListBox(), "lstCountryWorked80", "", 700, 235, 95, 505);
            this.lstCountryWorked40 = Place(new System.Windows.Forms.ListBox(), "lstCountryWorked40", "", 800, 235, 95, 505);
            this.lstCountryWorked20 = Place(new System.Windows.Forms.ListBox(), "lstCountryWorked20", "", 900, 235, 95, 505);
            this.lstCountryWorked15 = Place(new System.Windows.Forms.ListBox(), "lstCountryWorked15", "", 1000, 235, 95, 505);
            this.lstCountryWorked10 = Place(new System.Windows.Forms.ListBox(), "lstCountryWorked10", "", 1100, 235, 95, 505);
            this.lstCountryWorked160.SelectedIndexChanged += new System.EventHandler(this.lstCountryWorked160_SelectedIndexChanged);
            this.lstCountryWorked80.SelectedIndexChanged += new System.EventHandler(this.lstCountryWorked_SelectedIndexChanged);
            this.lstCountryWorked40.SelectedIndexChanged += new System.EventHandler(this.lstCountryWorked_SelectedIndexChanged);
            this.lstCountryWorked20.SelectedIndexChanged += new System.EventHandler(this.lstCountryWorked_SelectedIndexChanged);
            this.lstCountryWorked15.SelectedIndexChanged += new System.EventHandler(this.lstCountryWorked_SelectedIndexChanged);
            this.lstCountryWorked10.SelectedIndexChanged += new System.EventHandler(this.lstCountryWorked_SelectedIndexChanged);
            // 
            // timers
            // 
            this.fileTimer = new System.Windows.Forms.Timer(this.components);
            this.fileTimer.Interval = 5000;
            this.fileTimer.Enabled = true;
            this.fileTimer.Tick += new System.EventHandler(this.fileTimer_Tick);
            this.tmrWinkeyStatus = new System.Windows.Forms.Timer(this.components);
            this.tmrWinkeyStatus.Interval = 50;
            this.tmrWinkeyStatus.Tick += new System.EventHandler(this.tmrWinkeyStatus_Tick);
            this.LooptimerDelay = new System.Windows.Forms.Timer(this.components);
            this.LooptimerDelay.Tick += new System.EventHandler(this.LooptimerDelay_Tick);
            // 
            // Form1
            // 
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.ClientSize = new System.Drawing.Size(1200, 750);
            this.KeyPreview = true;
            this.Name = "Form1";
            this.Text = "FENVIDEX's CWops CWT Contest Log";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem, rSTDefaultsToolStripMenuItem, cWToolStripMenuItem, phoneToolStripMenuItem,
            digitalToolStripMenuItem, recordRSTToolStripMenuItem, leapOverRSTFieldToolStripMenuItem, voiceNavigationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bandToolStripMenuItem, mnuBand160, mnuBand80, mnuBand40, mnuBand20, mnuBand15, mnuBand10;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem, statisticsToolStripMenuItem, frequencyPrivilegesToolStripMenuItem,
            countryListToolStripMenuItem, graphToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem, aboutToolStripMenuItem, veiwOnlineHelpToolStripMenuItem, registerToolStripMenuItem;
        private System.Windows.Forms.FlowLayoutPanel flowEntries;
        private System.Windows.Forms.TextBox txtEntryCall, txtEntryNameR, txtEntrySpcNum, txtEntryRSTS, txtEntryRSTR, txtEntryBand, txtEntryMode,
            txtEntryAge, txtEntryARCI, txtEntryCheck, txtEntryComments, txtEntryContinent, txtEntryCountyR, txtEntryCQZone, txtEntryFists,
            txtEntryFrequency, txtEntryGrid, txtEntryIARUzone, txtEntryIOTA, txtEntryITUz, txtEntryLightHouse, txtEntryOther1, txtEntryOther2,
            txtEntryOther3, txtEntryOther4, txtEntryOther5, txtEntryOther6, txtEntryOther7, txtEntryOther8, txtEntryPoints, txtEntryPower,
            txtEntryPrecedence, txtEntryPrefix, txtEntryPropMode, txtEntryQSLConfByR, txtEntryQSLConfByS, txtEntryQSLR, txtEntryQSLS,
            txtEntryQTHGroup, txtEntrySatName, txtEntrySerialNoR, txtEntrySPC, txtEntry1010, txtEntryState, txtEntryTimeOff, txtEntryCategory,
            txtEntryCountryWorked, txtEntryClass;
        private System.Windows.Forms.Label lblNew, lblFormBearing, lblFormMiles, lblDialogue, lblRecentContacts;
        private System.Windows.Forms.Label lbl160, lbl80, lbl40, lbl20, lbl15, lbl10;
        private System.Windows.Forms.ListBox lstCountryWorked160, lstCountryWorked80, lstCountryWorked40, lstCountryWorked20, lstCountryWorked15, lstCountryWorked10;
        private System.Windows.Forms.Button btnClear, btnOpTime;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.Timer fileTimer, tmrWinkeyStatus, LooptimerDelay;
    }
}
