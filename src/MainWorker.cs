/*
 * Holds the shared folder paths and band list, and the main window's logging logic. On load the
 * form creates its folders, reads Log.xml into QSOList.QSOlist and lists it newest first, then
 * restores layout and band. Keys typed in the entry boxes go to one handler. Enter runs
 * LogContact, which copies each box into a new record by name, adds it to the log, the list view
 * and the multiplier lists, and sets LogChanged. fileTimer writes the log whenever LogChanged is
 * set, and closing always writes it. The current band lives in Variables.currentBand and is
 * changed only through SetBand. F1 starts a repeating CQ that EscReset stops.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ZalleDor
{
    public static class MainWorker
    {
        /// <summary>
        /// Form1_Load creates this folder, and Log.xml is kept in it.
        /// </summary>
        public static string userPathSettings = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "FENVIDEX Software", "CW-Ops-CWT");
        // The voice navigation .wav files
        public static string userPathShared = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "FENVIDEX Software", "Shared");
        /// <summary>
        /// frmStatistics subtracts this from the contact count to get QSO points.
        /// </summary>
        public static int DeductedPoints = 0;
        /// <summary>
        /// This order sets the graph bars and the statistics rows, and the band box accepts only
        /// these values.
        /// </summary>
        public static readonly string[] Bands = { "160", "80", "40", "20", "15", "10" };
    }

    public partial class Form1
    {
        // An unregistered copy logs at most this many contacts
        private const int UnregisteredContactLimit = 30;

        /// <summary>
        /// True only while Form1_Load runs.
        /// </summary>
        private bool LoadingForm1 = false;
        private bool NeedToSaveColumnWidth = false;
        private bool TrackOperatingTime = false;
        private int SoftwareRegisterIterationCounter = 0;
        private List<string> UniqueCallList = new List<string>();
        /// <summary>
        /// Set by LogContact and cleared by SaveLog; fileTimer_Tick saves only while it is true.
        /// </summary>
        private bool LogChanged = false;

        public Form1()
        {
            InitializeComponent();
        }

        private static string LogFile
        {
            get { return MainWorker.userPathSettings + "\\Log.xml"; }
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // Set first so it covers every step of the load.
            LoadingForm1 = true;
            // CreateDirectory does nothing when the folder already exists, and it must run before
            // the log file is read or written.
            Directory.CreateDirectory(MainWorker.userPathSettings);
            Directory.CreateDirectory(MainWorker.userPathShared);

            if (ApplicationPath.FileExists(LogFile))
            {
                // With no log file, the list keeps what it already holds, which is empty at
                // start-up.
                QSOList.QSOlist = FileFunctions.ReadXmlFile<List<VariablesQSORecord>>(LogFile);
            }
            foreach (VariablesQSORecord qso in QSOList.QSOlist)
            {
                // Inserting each row at index 0 puts the last record in the list at the top, the
                // same order LogContact keeps.
                listView1.Items.Insert(0, QSORow(qso));
            }

            LoadColumnOrder();
            LoadColumnWidth();
            WatchList.OpenWatchListFile();
            UpdateMultiplierListsOnLoad();
            SetBand(Variables.currentBand);
            UpdateTitleBar();
            // EscReset writes the current band into txtEntryBand. That equals
            // Variables.currentBand, so txtEntryBand_TextChanged does not call SetBand again.
            EscReset();
            LoadingForm1 = false;
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            CloseForm1Routine();
        }

        private void CloseForm1Routine()
        {
            SaveColumnOrder();
            // Column widths are saved only when flagged, but the log is written on every close.
            if (NeedToSaveColumnWidth)
            {
                SaveColumnWidth();
            }
            SaveLog();
        }

        private void SaveLog()
        {
            // The whole list is rewritten each time, not only the new records.
            FileFunctions.WriteXmlFile(LogFile, QSOList.QSOlist);
            LogChanged = false;
        }

        private void fileTimer_Tick(object sender, EventArgs e)
        {
            if (LogChanged)
            {
                // Repeated ticks with no new contact do not touch the file.
                SaveLog();
            }
        }

        private static ListViewItem QSORow(VariablesQSORecord qso)
        {
            // The list view's columns must follow this order: date, time, call, band, mode, name,
            // SpcNum, country.
            return new ListViewItem(new[] { qso.fldDateStr, qso.fldTimeOnStr, qso.fldCall, qso.fldBand, qso.fldMode, qso.fldNameR, qso.fldSpcNum, qso.fldCountryWorked });
        }

        private IEnumerable<TextBox> EntryBoxes
        {
            // Only text boxes placed directly in flowEntries count, and LogContact and EscReset
            // both work through this set.
            get { return flowEntries.Controls.OfType<TextBox>(); }
        }

        // Enter logs the contact, Esc clears the entry boxes and space moves on to the next box (but is a space in Comments)
        private void ThisFormTxtEntryKeypressGeneric(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // Handled stops the text box from also acting on the Enter key.
                e.Handled = true;
                LogContact();
            }
            else if (e.KeyChar == (char)Keys.Escape)
            {
                e.Handled = true;
                EscReset();
            }
            else if (e.KeyChar == ' ' && sender != txtEntryComments)
            {
                e.Handled = true;
                // This moves forward in tab order, stopping only at tab stops and looking into
                // nested containers. It wraps from the last box back to the first.
                SelectNextControl((Control)sender, true, true, true, true);
            }
        }

        private void LogContact()
        {
            if (txtEntryCall.TextLength == 0)
            {
                lblDialogue.Text = "Please enter a call sign before logging a contact.";
                return;
            }
            // The count covers the whole log, including contacts loaded from Log.xml. So a loaded
            // log of 30 or more blocks new entries until the status is "12.0".
            if (Variables.userPasswordStatus != "12.0" && QSOList.QSOlist.Count >= UnregisteredContactLimit)
            {
                lblDialogue.Text = "This unregistered copy logs at most " + UnregisteredContactLimit + " contacts.  Please register (Help > Register) to log more.";
                return;
            }

            var qso = new VariablesQSORecord();
            foreach (TextBox box in EntryBoxes)
            {
                // The first eight characters of the box name are dropped to find the field, so
                // "txtEntryCall" fills fldCall. Every text box in flowEntries must have a matching
                // field, or GetField returns null and SetValue throws.
                typeof(VariablesQSORecord).GetField("fld" + box.Name.Substring(8)).SetValue(qso, box.Text);
            }
            // Band and mode come from the current settings and overwrite whatever the boxes held.
            // Date and time are taken in UTC.
            qso.fldBand = Variables.currentBand;
            qso.fldMode = Variables.currentMode;
            qso.fldDateStr = DateTime.UtcNow.ToString("yyyy-MM-dd");
            qso.fldTimeOnStr = DateTime.UtcNow.ToString("HH:mm");

            // The record goes into the log, the list view and the multiplier lists before the flag
            // is set and the boxes are cleared.
            QSOList.QSOlist.Add(qso);
            listView1.Items.Insert(0, QSORow(qso));
            UpdateMultiplierListsSingle(qso);
            LogChanged = true;
            EscReset();
        }

        private void EscReset()
        {
            foreach (TextBox box in EntryBoxes)
            {
                box.Clear();
            }
            // Band and mode are refilled after clearing, so those two boxes always show the
            // current values.
            txtEntryBand.Text = Variables.currentBand;
            txtEntryMode.Text = Variables.currentMode;
            lblNew.Visible = false;
            // Clearing RepeatOn stops the CQ repeat that F1 started.
            CW.RepeatOn = false;
            txtEntryCall.Focus();
        }

        private void mnuBandChangeActions()
        {
            // All six band items are unchecked here; SetBand then checks the one that matches.
            foreach (ToolStripMenuItem item in new[] { mnuBand160, mnuBand80, mnuBand40, mnuBand20, mnuBand15, mnuBand10 })
            {
                FormFunctions.SetMenuItemSafe(this, item, false);
            }
            txtEntryBand.Text = Variables.currentBand;
            ColorDXLabelHeadersForCurrentBand();
            CheckForNewLabelDisplay();
        }

        private void SetBand(string band)
        {
            Variables.currentBand = band;
            mnuBandChangeActions();
            // The item is looked up by the name "mnuBand" plus the band, so the band must have an
            // item with that name in the Band menu. Otherwise null is passed and setting Checked
            // throws.
            FormFunctions.SetMenuItemSafe(this, (ToolStripMenuItem)bandToolStripMenuItem.DropDownItems["mnuBand" + band], true);
        }

        // Each band menu item is named for its band, as lbl160_Click does for 160
        private void mnuBand_Click(object sender, EventArgs e)
        {
            // The item's text is used as the band, so it must read exactly as in Bands, such as
            // "40".
            SetBand(((ToolStripMenuItem)sender).Text);
            txtEntryCall.Focus();
        }

        private void txtEntryBand_TextChanged(object sender, EventArgs e)
        {
            // Only a complete band from Bands switches. Typing "4" on the way to "40" does
            // nothing. The inequality check stops a loop, because SetBand writes back into this
            // box.
            if (MainWorker.Bands.Contains(txtEntryBand.Text) && txtEntryBand.Text != Variables.currentBand)
            {
                SetBand(txtEntryBand.Text);
            }
        }

        private void txtEntryMode_TextChanged(object sender, EventArgs e)
        {
            // An empty box keeps the previous mode. Any other text is stored upper-cased without
            // checking.
            if (txtEntryMode.TextLength > 0)
            {
                Variables.currentMode = txtEntryMode.Text.ToUpper();
            }
        }

        private void txtEntryCall_TextChanged(object sender, EventArgs e)
        {
            if (WatchList.SearchWatchListBool(txtEntryCall.Text))
            {
                lblDialogue.Text = WatchList.SearchWatchList(txtEntryCall.Text);
            }
        }

        // A class is a number followed by one letter A to F, such as 2A or 12F
        private void CheckClass()
        {
            // The text is upper-cased first, so "2a" passes. "A2", "2G" and "" fail. A failure
            // only sets the message; it clears nothing and blocks nothing.
            if (!Regex.IsMatch(txtEntryClass.Text.ToUpper(), "^[0-9]+[A-F]$"))
            {
                lblDialogue.Text = "\"" + txtEntryClass.Text + "\" is not a valid class.  A class is a number followed by one letter A to F, such as 2A or 12F.";
            }
        }

        private void UpdateTitleBar()
        {
            // Only the status "12.0" drops the "Unregistered" suffix, the same test LogContact
            // uses.
            Text = "FENVIDEX's CWops CWT Contest Log" + (Variables.userPasswordStatus != "12.0" ? " - Unregistered" : "");
        }

        // F1 sends the CQ message and repeats it until Esc
        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                e.Handled = true;
                // RepeatOn is set before sending, so LooptimerDelay_Tick keeps resending until
                // EscReset clears it.
                CW.RepeatOn = true;
                Winkey.Send(CW.CQMessage);
                tmrWinkeyStatus.Enabled = true;
            }
        }

        private void LooptimerDelay_Tick(object sender, EventArgs e)
        {
            // The timer turns itself off, so each tick sends at most once.
            LooptimerDelay.Enabled = false;
            if (CW.RepeatOn)
            {
                Winkey.Send(CW.CQMessage);
                tmrWinkeyStatus.Enabled = true;
            }
        }
    }
}
