/*
 * Keeps the main log form's list view layout and data-entry behaviour in order. Column order and
 * widths are saved to per-user XML files and read back later, with widths normalized to a
 * 1920-pixel-wide form so they survive resolution and window-size changes. Text boxes share enter
 * and leave handlers for highlighting and optional voice cues, and every per-field key handler
 * runs ThisFormTxtEntryKeypressGeneric before any field-specific filter. Per-band multiplier lists
 * for 160, 80, 40, 20, 15 and 10 are either rebuilt from QSOList or extended one QSO at a time;
 * both paths share UniqueCallList, and the lists drive the band labels and the NEW indicator. Much
 * of the state lives in Variables statics such as currentBand, currentMode and the RST settings,
 * and the menu handlers that open modal dialogs pause fileTimer until the dialog closes.
 */
using System;
using System.Windows.Forms;
using CefSharp.WinForms;
using CefSharp;
using Newtonsoft.Json.Linq;
using System.IO.Ports;
using System.Speech.Synthesis;
using System.Net.NetworkInformation;
using System.Xml.Serialization;
using System.Data.OleDb;
using System.CodeDom;
using Microsoft.Win32;
using System.CodeDom.Compiler;

namespace ZalleDor
{
    public partial class Form1 : Form
    {

        // Save Column Order is recalled from MainWorker.cs
        private void SaveColumnOrder()
        {
            // Column order is saved as one entry per column, keyed by the header text, with the
            // column's current DisplayIndex as a string value. Two columns with identical header
            // text would map to the same key.
            UserPreferencesGeneric savePreferences = new UserPreferencesGeneric();
            // Add setting markers

            for (int i = 0; i < listView1.Columns.Count; i++)
            {
                savePreferences.UpdateUserPreferences(listView1.Columns[i].Text, listView1.Columns[i].DisplayIndex.ToString());
            }
            // The file goes in the per-user settings folder under the fixed name
            // MainListColumnOrder.xml, which is the file LoadColumnOrder reads back.
            savePreferences.SaveSettingsFile(MainWorker.userPathSettings + "\\MainListColumnOrder.xml");
        }

        // Load Column Order is recalled from MainWorker.cs
        private void LoadColumnOrder()
        {
            var fileExists = ApplicationPath.FileExists(MainWorker.userPathSettings + "\\MainListColumnOrder.xml");  // This allows un-installations to still return properly

            // When the file is absent nothing changes, so the designer's column order stays in
            // effect.
            if (fileExists)
            {
                var loadPreferences = new UserPreferencesGeneric();
                loadPreferences.LoadSettingsFile(MainWorker.userPathSettings + "\\MainListColumnOrder.xml");
                // Add settings to load
                for (int i = 0; i < listView1.Columns.Count; i++)
                {
                    // A missing key comes back as the empty default. An entry that is empty or not
                    // an integer is skipped and leaves that column where it is.
                    string temp = loadPreferences.GetUserPerferences(listView1.Columns[i].Text, "");

                    if (temp.Length > 0)
                    {
                        int result = 0;
                        if (int.TryParse(temp, out result))
                        {
                            // A stored "3" sets this column's DisplayIndex to 3. Columns are
                            // applied in the order of the Columns collection, not in display
                            // order.
                            listView1.Columns[i].DisplayIndex = result;
                        }
                    }
                }
            }
        }

        // Save Column Width is recalled from MainWorker.cs
        private void listView1_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            // Width changes made while LoadingForm1 is true are ignored. Later resizes only raise
            // NeedToSaveColumnWidth; nothing is written to disk here.
            if (!LoadingForm1)
            {
                NeedToSaveColumnWidth = true;
            }
        }

        // Applies the screen resize ratio to the column width prior to save so that it is not affected by screen resolution or size changes
        private void SaveColumnWidth()
        {
            // A minimized window reports a much smaller Width, which would inflate every saved
            // width. So no file is written while minimized, and the previous file stays as it is.
            if (WindowState != FormWindowState.Minimized)
            {
                // Save column width and order prior to exit
                var savePreferences = new UserPreferencesGeneric();
                // Add setting markers

                double widthStandard = 1920f / Screen.PrimaryScreen.WorkingArea.Width;
                // The working-area width cancels out of the formula below, so each saved value is
                // column width × 1920 / form width. Example: a 100-pixel column on a 960-pixel
                // form with a 1920 working area is stored as 100 / 0.5 × 1 = 200. With a 1280
                // working area it is 100 / 0.75 × 1.5, also 200.
                double widthRatio = (float)this.Width / Screen.PrimaryScreen.WorkingArea.Width;

                for (int i = 0; i < listView1.Columns.Count; i++)
                {
                    // Values are rounded to whole pixels and stored as strings keyed by header
                    // text, the same keys LoadColumnWidth looks up.
                    savePreferences.UpdateUserPreferences(listView1.Columns[i].Text, Math.Round(((listView1.Columns[i].Width / widthRatio) * widthStandard), 0).ToString());
                }
                savePreferences.SaveSettingsFile(MainWorker.userPathSettings + "\\MainListColumnWidth.xml");
            }
        }

        // Loads the saved column widths
        private void LoadColumnWidth()
        {
            var fileExists = ApplicationPath.FileExists(MainWorker.userPathSettings + "\\MainListColumnWidth.xml");  // This allows un-installations to still return properly

            // A missing file leaves every column at its designer width.
            if (fileExists)
            {
                var loadPreferences = new UserPreferencesGeneric();
                loadPreferences.LoadSettingsFile(MainWorker.userPathSettings + "\\MainListColumnWidth.xml");
                // Add settings to load
                for (int i = 0; i < listView1.Columns.Count; i++)
                {
                    string temp = loadPreferences.GetUserPerferences(listView1.Columns[i].Text, "");

                    if (temp.Length > 0)
                    {
                        int result = 0;
                        if (int.TryParse(temp, out result))
                        {
                            // Reverses the save scaling against the form's current width. A stored
                            // 200 on a 1200-pixel-wide form gives round(200 × 1200 / 1920) = 125,
                            // so columns keep their share of the form rather than their pixel
                            // size. Empty or non-integer entries leave that column unchanged.
                            listView1.Columns[i].Width = (int)Math.Round(result * (double)this.Width / 1920);
                        }
                    }
                }
            }
        }

        // Colors text boxes light green when they recieve focus and plays the appropriate voice file if voice navigation is enabled to let the operator know where the cursor is at
        private void TextEntryGenericEnterEvent(object sender, EventArgs e)
        {
            // The cast means this handler works only when wired to TextBox controls; any other
            // sender throws InvalidCastException.
            TextBox txtBoxTemp = (TextBox)sender;

            // The colour is assigned only when it actually differs from the active colour.
            if (txtBoxTemp.BackColor != Variables.ActiveTextBoxBackColor)
            {
                txtBoxTemp.BackColor = Variables.ActiveTextBoxBackColor;
            }

            // Voice Navigation
            if (Variables.VoiceNavigationEnabled > 0)
            {
                // A new SoundPlayer is created on each focus change. Play loads and plays the file
                // on another thread, so moving focus is not held up by the sound. A level above 0
                // other than 1 or 2 creates the player but plays nothing.
                System.Media.SoundPlayer wavPlayer = new System.Media.SoundPlayer();

                // Voice Navigation using call button when call text box enters - Voice Navigation Level = 1
                if (Variables.VoiceNavigationEnabled == 1)
                {
                    if (txtBoxTemp.Name == "txtEntryCall")
                    {
                        // At level 1 only the call box speaks, and only when Call.wav exists in
                        // the shared user folder. A missing file is skipped without any message.
                        if (ApplicationPath.FileExists(MainWorker.userPathShared + "\\" + "Call.wav"))
                        {
                            wavPlayer.SoundLocation = MainWorker.userPathShared + "\\" + "Call.wav";
                            wavPlayer.Play();
                        }
                    }
                }

                // Voice Navigation using respective wav file - Voice Navigation Level = 2
                if (Variables.VoiceNavigationEnabled == 2)
                {
                    // Drops the first eight characters, the length of the "txtEntry" prefix. So
                    // txtEntryGrid looks for Grid.wav and txtEntryCall for Call.wav in the shared
                    // user folder.
                    string nameTemp = txtBoxTemp.Name.Substring(8);

                    if (ApplicationPath.FileExists(MainWorker.userPathShared + "\\" + nameTemp + ".wav"))
                    {
                        wavPlayer.SoundLocation = MainWorker.userPathShared + "\\" + nameTemp + ".wav";
                        wavPlayer.Play();
                    }
                }
            }
        }

        // Colors text boxes with the default white/beige when they lose focus
        private void TextEntryGenericLeaveEvent(object sender, EventArgs e)
        {
            // Restores Variables.TextBoxBackColor, undoing the highlight from the Enter handler.
            // Like that handler, it accepts only TextBox senders.
            TextBox txtBoxTemp = (TextBox)sender;

            if (txtBoxTemp.BackColor != Variables.TextBoxBackColor)
            {
                txtBoxTemp.BackColor = Variables.TextBoxBackColor;
            }
        }

        // AGE TEXTBOX

        private void txtEntryAge_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Each per-field KeyPress handler calls the shared ThisFormTxtEntryKeypressGeneric
            // first. The few that also call a StringFunctions filter do so afterwards, on the same
            // KeyPressEventArgs.
            ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        // ARCI TEXTBOX

        private void txtEntryARCI_KeyPress(object sender, KeyPressEventArgs e)
        {
            ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        // BAND TEXTBOX

        private void txtEntryBand_KeyPress(object sender, KeyPressEventArgs e)
        {
            ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        // CHECK TEXTBOX

        private void txtEntryCheck_KeyPress(object sender, KeyPressEventArgs e)
        {
            ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        // COMMENTS TEXTBOX

        private void txtEntryComments_KeyPress(object sender, KeyPressEventArgs e)
        {
            ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        // CONTINENT TEXTBOX

        private void txtEntryContinent_KeyPress(object sender, KeyPressEventArgs e)
        {
            ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        // COUNTYR TEXTBOX

        private void txtEntryCountyR_KeyPress(object sender, KeyPressEventArgs e)
        {
            ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        // CQ ZONE TEXTBOX

        private void txtEntryCQZone_KeyPress(object sender, KeyPressEventArgs e)
        {
            ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        // FISTS NUMBER TEXTBOX

        private void txtEntryFists_KeyPress(object sender, KeyPressEventArgs e)
        {
            ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        // FREQUENCY TEXTBOX

        private void txtEntryFrequency_KeyPress(object sender, KeyPressEventArgs e)
        {
            ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        // GRID TEXTBOX

        private void txtEntryGrid_KeyPress(object sender, KeyPressEventArgs e)
        {
            ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        // IARU ZONE TEXTBOX

        private void txtEntryIARUzone_KeyPress(object sender, KeyPressEventArgs e)
        {
            ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        // IOTA TEXTBOX

        private void txtEntryIOTA_KeyPress(object sender, KeyPressEventArgs e)
        {
            ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        // ITU Z TEXTBOX

        private void txtEntryITUz_KeyPress(object sender, KeyPressEventArgs e)
        {
            ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        // LIGHT HOUSE TEXTBOX

        private void txtEntryLightHouse_KeyPress(object sender, KeyPressEventArgs e)
        {
            ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        // MODE TEXTBOX

        private void txtEntryMode_KeyPress(object sender, KeyPressEventArgs e)
        {
            ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        // NAMER TEXTBOX

        private void txtEntryNameR_KeyPress(object sender, KeyPressEventArgs e)
        {
            ThisFormTxtEntryKeypressGeneric(sender, e);

            // CapitalForce is applied only while the caret is at position 0, so only a character
            // typed at the very start of the name goes through it.
            if (((TextBox)sender).SelectionStart == 0)
            {
                StringFunctions.CapitalForce(e);
            }
        }

        // OTHER 1 TEXTBOX

        private void txtEntryOther1_KeyPress(object sender, KeyPressEventArgs e)
        {
            ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        // OTHER 2 TEXTBOX

        private void txtEntryOther2_KeyPress(object sender, KeyPressEventArgs e)
        {
            ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        // OTHER 3 TEXTBOX

        private void txtEntryOther3_KeyPress(object sender, KeyPressEventArgs e)
        {
            ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        // OTHER 4 TEXTBOX

        private void txtEntryOther4_KeyPress(object sender, KeyPressEventArgs e)
        {
            ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        // OTHER 5 TEXTBOX

        private void txtEntryOther5_KeyPress(object sender, KeyPressEventArgs e)
        {
            ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        // OTHER 6 TEXTBOX

        private void txtEntryOther6_KeyPress(object sender, KeyPressEventArgs e)
        {
            ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        // OTHER 7 TEXTBOX

        private void txtEntryOther7_KeyPress(object sender, KeyPressEventArgs e)
        {
            ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        // OTHER 8 TEXTBOX

        private void txtEntryOther8_KeyPress(object sender, KeyPressEventArgs e)
        {
            ThisFormTxtEntryKeypressGeneric(sender, e);
        }
        
        // POINTS TEXTBOX

        private void txtEntryPoints_KeyPress(object sender, KeyPressEventArgs e)
        {
            ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        // POWER TEXTBOX

        private void txtEntryPower_KeyPress(object sender, KeyPressEventArgs e)
        {
            ThisFormTxtEntryKeypressGeneric(sender, e);

            // NumberForce runs after the generic handler on the same event args, with both flags
            // passed as false.
            StringFunctions.NumberForce(e, false, false);
        }

        // PRECEDENCE TEXTBOX

        private void txtEntryPrecedence_KeyPress(object sender, KeyPressEventArgs e)
        {
            ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        // PREFIX TEXTBOX

        private void txtEntryPrefix_KeyPress(object sender, KeyPressEventArgs e)
        {
            ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        // PROPAGATION MODE TEXTBOX

        private void txtEntryPropMode_KeyPress(object sender, KeyPressEventArgs e)
        {
            ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        // QSLCONFBYR TEXTBOX

        private void txtEntryQSLConfByR_KeyPress(object sender, KeyPressEventArgs e)
        {
            ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        // QSLCONFBYS TEXTBOX

        private void txtEntryQSLConfByS_KeyPress(object sender, KeyPressEventArgs e)
        {
            ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        // QSLR TEXTBOX

        private void txtEntryQSLR_KeyPress(object sender, KeyPressEventArgs e)
        {
            ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        // QSLS TEXTBOX

        private void txtEntryQSLS_KeyPress(object sender, KeyPressEventArgs e)
        {
            ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        // QTHGROUP TEXTBOX

        private void txtEntryQTHGroup_KeyPress(object sender, KeyPressEventArgs e)
        {
            ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        // RSTR TEXTBOX
        
        private void txtEntryRSTR_KeyPress(object sender, KeyPressEventArgs e)
        {
            ThisFormTxtEntryKeypressGeneric(sender, e);

            // Unlike the name field, every key typed here goes through CapitalForce, wherever the
            // caret is.
            StringFunctions.CapitalForce(e);
        }

        // RSTS TEXTBOX
        
        private void txtEntryRSTS_KeyPress(object sender, KeyPressEventArgs e)
        {
            ThisFormTxtEntryKeypressGeneric(sender, e);

            StringFunctions.CapitalForce(e);
        }

        // SATNAME TEXTBOX

        private void txtEntrySatName_KeyPress(object sender, KeyPressEventArgs e)
        {
            ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        // SERIALNOR TEXTBOX

        private void txtEntrySerialNoR_KeyPress(object sender, KeyPressEventArgs e)
        {
            ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        // SPC TEXTBOX

        private void txtEntrySPC_KeyPress(object sender, KeyPressEventArgs e)
        {
            ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        // SPCNUM TEXTBOX

        private void txtEntrySpcNum_KeyPress(object sender, KeyPressEventArgs e)
        {
            ThisFormTxtEntryKeypressGeneric(sender, e);

            // Uses the same unconditional CapitalForce as the RST fields.
            StringFunctions.CapitalForce(e);
        }

        // 1010 TEXTBOX

        private void txtEntry1010_TextChanged(object sender, EventArgs e)
        {
        }

        private void txtEntry1010_KeyPress(object sender, KeyPressEventArgs e)
        {
            ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        // STATE TEXTBOX

        private void txtEntryState_TextChanged(object sender, EventArgs e)
        {
        }

        private void txtEntryState_KeyPress(object sender, KeyPressEventArgs e)
        {
            ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        // TIMEOFF TEXTBOX

        private void txtEntryTimeOff_KeyPress(object sender, KeyPressEventArgs e)
        {
            ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        // CATEGORY TEXTBOX

        private void txtEntryCategory_KeyPress(object sender, KeyPressEventArgs e)
        {
            ThisFormTxtEntryKeypressGeneric(sender, e);
        }

        // Form Name: frmVoiceNavigation

        // Loads the voice navigation form
        private void voiceNavigationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // fileTimer is stopped before the modal dialog and restarted only after ShowDialog
            // returns, so its ticks cannot run while the dialog is open.
            fileTimer.Enabled = false;

            var frmVNNew = new frmVoiceNavigation();

            frmVNNew.ShowDialog();

            fileTimer.Enabled = true;
        }

        // Form Name: frmStatistics

        // Loads the statistics form
        private void statisticsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Pauses fileTimer around the modal dialog in the same way as the voice navigation
            // menu.
            fileTimer.Enabled = false;

            var frmStatisticsNew = new frmStatistics();

            frmStatisticsNew.ShowDialog();

            fileTimer.Enabled = true;
        }

        // Form Name: frmFrequencyPrivileges        
        
        // Loades the frequency privileges form.
        private void frequencyPrivilegesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens a new instance on every click, shown without blocking through Show, and does
            // not pause fileTimer.
            var frmFreqPrivNew = new frmFrequencyPrivileges();

            frmFreqPrivNew.Show();
        }

        private void txtEntryCountryWorked_TextChanged(object sender, EventArgs e)
        {
            // Re-evaluates the NEW label on every change to the country text.
            CheckForNewLabelDisplay();
        }

        // Reveals the list of countries in the log
        // Form Name: frmCountryList
        private void countryListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each click opens a separate non-modal window; earlier ones stay open.
            var frmCountryListNew = new frmCountryList();
            
            frmCountryListNew.Show();            
        }

        // Reveals the graph form
        // Form Name: frmGraph
        private void graphToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Like the country list, each click opens another non-modal instance and leaves
            // fileTimer running.
            var frmGraphNew = new frmGraph();

            frmGraphNew.Show();
        }

        private void mapToolStripMenuItem1_Click(object sender, EventArgs e)
        {
        }



        // Enter key down opens this form to register the computer.
        private void registerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // fileTimer stays off for the whole registration sequence, including any message boxes
            // and the splash dialog.
            fileTimer.Enabled = false;

            // Allow a maximum of 3 regirations
            SoftwareRegisterIterationCounter = SoftwareRegisterIterationCounter + 1;

            // The counter counts clicks since it was last zeroed. When the status is not "12.0"
            // the splash form opens straight away; otherwise the user must confirm first.
            if (Variables.userPasswordStatus != "12.0")
            {
                // Reveals the form to allow super/unlimited users to update the software automatically
                frmSplash frmSplashNew = new frmSplash();

                frmSplashNew.ShowDialog();
                UpdateTitleBar();
            }
            else
            {
                // No is the default button. Answering No leaves the registration untouched, but
                // the click still counts toward the attempt limit below.
                if (MessageBox.Show("This software is already registered.  If you would like to update the software for a new callsign, please click Yes.  Otherwise, click No.\r\n\r\n" +
                        "Proceeding will temporarily place this program in an unregistered status until you enter your new callsign and a new, valid password for the callsign you wish to register!\r\n\r\nPlease be sure you have already received a NEW password for the callsign you wish to register from us before continuing.  Otherwise, you will revert to the 30 contact limit.\r\n\r\n" +
                        "Only click Yes if you are sure you wish to proceed!",
                        "Software Already Registered!", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.Yes)  // No is the default focus
                {
                    // Reveals the form to allow super/unlimited users to update the software automatically
                    frmSplash frmSplashNew = new frmSplash();

                    frmSplashNew.ShowDialog();
                    UpdateTitleBar();
                }
            }

            // Starting from zero, the third click that ends without userPasswordStatus equal to
            // "12.0" (counter 3 > 2) shuts the application down. It does so through
            // CloseForm1Routine, Dispose and Application.Exit, in that order.
            if (SoftwareRegisterIterationCounter > 2 && Variables.userPasswordStatus != "12.0")
            {
                MessageBox.Show("There were too many invalid attempts.  Please restart this program to try again.", "Please Resart to Try Again", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                CloseForm1Routine();
                this.Dispose();
                Application.Exit();
            }

            // If a valid password was entered, unlimited iterations are possible
            if (Variables.userPasswordStatus == "12.0")
            {
                SoftwareRegisterIterationCounter = 0;
            }

            fileTimer.Enabled = true;
        }

        // This is needed to initialize the menu strip so that clicking it produces no event
        private void menuStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        private void txtEntryClass_Leave(object sender, EventArgs e)
        {
            // CheckClass runs only when the class box holds text on leaving, so tabbing through an
            // empty box does nothing.
            if (txtEntryClass.TextLength > 0)
            {
                CheckClass();
            }
        }

        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        private void btnOpTime_Click(object sender, EventArgs e)
        {
            // Toggles tracking. The button caption always names the action that the next click
            // will perform.
            if (TrackOperatingTime)
            {
                TrackOperatingTime = false;
                btnOpTime.Text = "Start tracking op time";

                // The Count check keeps the index Count - 1 from becoming -1 on an empty log. The
                // last list entry's date and time strings are appended to whatever the dialogue
                // label already shows.
                if (QSOList.QSOlist.Count > 0)
                {
                    lblDialogue.Text += "Last QSO Logged:\r\n" + QSOList.QSOlist[QSOList.QSOlist.Count - 1].fldDateStr + "\r\n" + QSOList.QSOlist[QSOList.QSOlist.Count - 1].fldTimeOnStr;
                }
            }
            else
            {
                TrackOperatingTime = true;
                btnOpTime.Text = "Stop tracking op time";
                // Starting tracking clears the dialogue label, which removes the last-QSO text
                // added when tracking last stopped.
                lblDialogue.Text = "";
            }
            // Move cursor back to the call field

            // Focus must be directed to txtBoxCall for the betterTab to work properly!
            txtEntryCall.Focus();
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MiscellaneousFunctions.DisplayHelpAbout();
        }

        private void veiwOnlineHelpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only a Yes answer opens the help page. Process.Start is given the address, which
            // opens it in the default browser.
            if (MessageBox.Show("If you are just getting started with FENVIDEX's CWops CWT Contest Log and you need additional help, you'll find the online help resources useful, but please don’t begin there!\r\n\r\nFirst, please enter some test contacts, try some of the settings and see what happens.\r\n\r\nAfter using FENVIDEX's CWops CWT Contest Log for just a few minutes, I hope that you will find the basic features very easy and intuitive.\r\n\r\nThe best way to learn is by experience.  Once you get the feel of the software, you'll likely find that you won't need any additional help at all!\r\n\r\n" +
                "To enter a contact, just type the data in the appropriate fields and press enter.\r\n\r\nYou can move from one field to the next by pressing space bar or tab.\r\n\r\nTo edit or delete a contact, just click on it and then click the appropriate command button that appears.\r\n\r\nTo clear all the fields at once, press Esc.\r\n\r\n"
                + "After the contest, to submit your entry, just click File > Write Cabrillo (Contest Submittal) from the menu options, complete the form that appears and e-mail the file that is created.\r\n\r\n" +
                "After experimenting, to clear your test data and start a new contest, click File > New.\r\n\r\n" +
                "If you would like to proceed to the online help page now for lots more details, please click Yes."
                , "Proceed To Online Help?  Much of what you need to know is right here!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                System.Diagnostics.Process.Start("http://www.fenvidex.com/help");
            }
        }

        // Update the multiplier lists on record changes (after a form load, qso delete, etc)
        private void UpdateMultiplierListsOnLoad()
        {
            // Set the deducted points to zero on a refresh
            MainWorker.DeductedPoints = 0;
            // Rebuilds all multiplier state from scratch. Deducted points, the multiplier lists
            // and UniqueCallList are reset first, so the counts come only from the records now in
            // QSOList.
            OtherMultiplierLists.ClearMultiplierLists();
            UniqueCallList.Clear();

            for (int i = 0; i < QSOList.QSOlist.Count; i++)
            {
                // A call counts once across the whole log. Only its first record in QSOList
                // reaches AddToList, with that record's band, so a call worked on 40 and later on
                // 20 adds only a 40 entry. A null or empty call is still put in UniqueCallList but
                // never added to a list.
                if (!UniqueCallList.Contains(QSOList.QSOlist[i].fldCall))
                {
                    UniqueCallList.Add(QSOList.QSOlist[i].fldCall);

                    if (QSOList.QSOlist[i].fldCall != null && QSOList.QSOlist[i].fldCall.Length > 0)
                    {
                        OtherMultiplierLists.AddToList(QSOList.QSOlist[i].fldBand, QSOList.QSOlist[i].fldCall);
                    }
                }
            }

            // Each band's listbox is refilled from OtherMultiplierLists by its band string. These
            // six strings match the Variables.currentBand values tested elsewhere in this class.
            OtherMultiplierLists.RefreshListboxForCurrentBand(this, lstCountryWorked160, "160");
            OtherMultiplierLists.RefreshListboxForCurrentBand(this, lstCountryWorked80, "80");
            OtherMultiplierLists.RefreshListboxForCurrentBand(this, lstCountryWorked40, "40");
            OtherMultiplierLists.RefreshListboxForCurrentBand(this, lstCountryWorked20, "20");
            OtherMultiplierLists.RefreshListboxForCurrentBand(this, lstCountryWorked15, "15");
            OtherMultiplierLists.RefreshListboxForCurrentBand(this, lstCountryWorked10, "10");

            // Refresh the multiplier totals after a clear
            FormFunctions.SetTextToControl(this, lbl160, "160 = " + lstCountryWorked160.Items.Count.ToString(), 0, true);
            // Each label shows its listbox's item count; for example, "40 = 12" when the 40 list
            // holds 12 entries.
            FormFunctions.SetTextToControl(this, lbl80, "80 = " + lstCountryWorked80.Items.Count.ToString(), 0, true);
            FormFunctions.SetTextToControl(this, lbl40, "40 = " + lstCountryWorked40.Items.Count.ToString(), 0, true);
            FormFunctions.SetTextToControl(this, lbl20, "20 = " + lstCountryWorked20.Items.Count.ToString(), 0, true);
            FormFunctions.SetTextToControl(this, lbl15, "15 = " + lstCountryWorked15.Items.Count.ToString(), 0, true);
            FormFunctions.SetTextToControl(this, lbl10, "10 = " + lstCountryWorked10.Items.Count.ToString(), 0, true);
        }

        private void UpdateMultiplierListsSingle(VariablesQSORecord qso)
        {
            // Incremental counterpart to UpdateMultiplierListsOnLoad for one new QSO. The same
            // once-per-call rule applies, so a call already in UniqueCallList changes nothing.
            if (!UniqueCallList.Contains(qso.fldCall))
            {
                UniqueCallList.Add(qso.fldCall);

                if (qso.fldCall != null && qso.fldCall.Length > 0)
                {
                    // The band comes from Variables.currentBand, not from qso.fldBand, and only
                    // that band's listbox and label are updated. If currentBand is none of the six
                    // values, the call is marked as seen but no list changes.
                    if (Variables.currentBand == "160")
                    {
                        OtherMultiplierLists.AddSingleToList(Variables.currentBand, qso.fldCall, this, lstCountryWorked160);
                        FormFunctions.SetTextToControl(this, lbl160, "160 = " + lstCountryWorked160.Items.Count.ToString(), 0, true);
                    }

                    if (Variables.currentBand == "80")
                    {
                        OtherMultiplierLists.AddSingleToList(Variables.currentBand, qso.fldCall, this, lstCountryWorked80);
                        FormFunctions.SetTextToControl(this, lbl80, "80 = " + lstCountryWorked80.Items.Count.ToString(), 0, true);
                    }

                    if (Variables.currentBand == "40")
                    {
                        OtherMultiplierLists.AddSingleToList(Variables.currentBand, qso.fldCall, this, lstCountryWorked40);
                        FormFunctions.SetTextToControl(this, lbl40, "40 = " + lstCountryWorked40.Items.Count.ToString(), 0, true);
                    }

                    if (Variables.currentBand == "20")
                    {
                        OtherMultiplierLists.AddSingleToList(Variables.currentBand, qso.fldCall, this, lstCountryWorked20);
                        FormFunctions.SetTextToControl(this, lbl20, "20 = " + lstCountryWorked20.Items.Count.ToString(), 0, true);
                    }

                    if (Variables.currentBand == "15")
                    {
                        OtherMultiplierLists.AddSingleToList(Variables.currentBand, qso.fldCall, this, lstCountryWorked15);
                        FormFunctions.SetTextToControl(this, lbl15, "15 = " + lstCountryWorked15.Items.Count.ToString(), 0, true);
                    }

                    if (Variables.currentBand == "10")
                    {
                        OtherMultiplierLists.AddSingleToList(Variables.currentBand, qso.fldCall, this, lstCountryWorked10);
                        FormFunctions.SetTextToControl(this, lbl10, "10 = " + lstCountryWorked10.Items.Count.ToString(), 0, true);
                    }
                }
            }
        }

        // Changes the RST default for CW
        private void cWToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fileTimer.Enabled = false;

            // The input box is prefilled with the current default through the ref argument. An
            // empty reply keeps the old default, and fileTimer is paused while the box is open.
            string data = Variables.RSTDefaultCW;
            System.Media.SystemSounds.Beep.Play();
            InputBox.Display("CW RST Default?", "Please enter the RST default you would like to use for CW.", ref data);
            if (data.Length > 0)
            {
                Variables.RSTDefaultCW = data;
            }
            fileTimer.Enabled = true;
        }

        // Changes the RST default for PH
        private void phoneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fileTimer.Enabled = false;

            // Same pattern as the CW default, stored in RSTDefaultPH; an empty reply keeps the old
            // value.
            string data = Variables.RSTDefaultPH;
            System.Media.SystemSounds.Beep.Play();
            InputBox.Display("Phone RS Default?", "Please enter the RS default you would like to use for Phone.", ref data);
            if (data.Length > 0)
            {
                Variables.RSTDefaultPH = data;
            }
            fileTimer.Enabled = true;
        }

        // Changes the RST default for DIG
        private void digitalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fileTimer.Enabled = false;
            
            // Same pattern again, for the digital default in RSTDefaultDIG.
            string data = Variables.RSTDefaultDIG;
            System.Media.SystemSounds.Beep.Play();
            InputBox.Display("Digital RST Default?", "Please enter the RST default you would like to use for Digital.", ref data);
            if (data.Length > 0)
            {
                Variables.RSTDefaultDIG = data;
            }
            fileTimer.Enabled = true;
        }
        private void txtEntryRSTR_Enter(object sender, EventArgs e)
        {
            // The field is skipped by sending a Tab keystroke, which moves focus to the next
            // control in tab order. This happens when RST recording is off, or when the field
            // already holds a value and leaping is on. With recording off the field is left empty.
            if (!Variables.RecordRST || (txtEntryRSTR.Text.Length > 0 && Variables.LeapOverRSTFields))
            {
                System.Windows.Forms.SendKeys.Send("{tab}");
            }
            else
            {
                // Only an empty field is prefilled, with the default for the mode class returned
                // by RigInterface.PH_CWorDig. For example, a CW mode fills in RSTDefaultCW. Any
                // class other than "CW", "PH" or "DIG" leaves the field empty.
                if (txtEntryRSTR.Text.Length == 0)
                {
                    // txtEntryRSTR will be set always
                    if (RigInterface.PH_CWorDig(Variables.currentMode) == "CW")
                    {
                        txtEntryRSTR.Text = Variables.RSTDefaultCW;
                    }
                    if (RigInterface.PH_CWorDig(Variables.currentMode) == "PH")
                    {
                        txtEntryRSTR.Text = Variables.RSTDefaultPH;
                    }
                    if (RigInterface.PH_CWorDig(Variables.currentMode) == "DIG")
                    {
                        txtEntryRSTR.Text = Variables.RSTDefaultDIG;
                    }
                    // With leaping on, the field is filled and then left at once, so the operator
                    // never stops in it.
                    if (Variables.LeapOverRSTFields)
                    {
                        System.Windows.Forms.SendKeys.Send("{tab}");
                    }
                }
                // Check to push the RST sent to the right, if need be

                if (txtEntryRSTS.TextLength == 0)
                {
                    // Entering the received field also prefills an empty sent field with the same
                    // mode default, so that field has a value even if it is later leapt over. A
                    // value already in the sent field is kept.
                    if (RigInterface.PH_CWorDig(Variables.currentMode) == "CW")
                    {
                        txtEntryRSTS.Text = Variables.RSTDefaultCW;
                    }
                    if (RigInterface.PH_CWorDig(Variables.currentMode) == "PH")
                    {
                        txtEntryRSTS.Text = Variables.RSTDefaultPH;
                    }
                    if (RigInterface.PH_CWorDig(Variables.currentMode) == "DIG")
                    {
                        txtEntryRSTS.Text = Variables.RSTDefaultDIG;
                    }
                }
            }
        }
        private void txtEntryRSTS_Enter(object sender, EventArgs e)
        {
            // Same skip rule as the received field, applied to the sent field alone; this handler
            // never touches the received field.
            if (!Variables.RecordRST || (txtEntryRSTS.Text.Length > 0 && Variables.LeapOverRSTFields))
            {
                System.Windows.Forms.SendKeys.Send("{tab}");
            }
            else
            {
                if (txtEntryRSTS.Text.Length == 0)
                {
                    // txtEntryRSTS will be set always
                    if (RigInterface.PH_CWorDig(Variables.currentMode) == "CW")
                    {
                        txtEntryRSTS.Text = Variables.RSTDefaultCW;
                    }
                    if (RigInterface.PH_CWorDig(Variables.currentMode) == "PH")
                    {
                        txtEntryRSTS.Text = Variables.RSTDefaultPH;
                    }
                    if (RigInterface.PH_CWorDig(Variables.currentMode) == "DIG")
                    {
                        txtEntryRSTS.Text = Variables.RSTDefaultDIG;
                    }
                    if (Variables.LeapOverRSTFields)
                    {
                        System.Windows.Forms.SendKeys.Send("{tab}");
                    }
                }
            }
        }

        private void leapOverRSTFieldToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Flips the flag and the menu check mark together so they stay in step.
            if (Variables.LeapOverRSTFields == true)
            {
                leapOverRSTFieldToolStripMenuItem.Checked = false;
                Variables.LeapOverRSTFields = false;
            }
            else
            {
                leapOverRSTFieldToolStripMenuItem.Checked = true;
                Variables.LeapOverRSTFields = true;
            }
        }

        private void recordRSTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Turning recording off also forces leaping off and disables its menu item, because
            // the Enter handlers skip the RST fields regardless when RecordRST is false. Turning
            // recording on re-enables the item but leaves leaping off until it is chosen again.
            if (Variables.RecordRST == true)
            {
                Variables.RecordRST = false;
                recordRSTToolStripMenuItem.Checked = false;
                leapOverRSTFieldToolStripMenuItem.Checked = false;
                Variables.LeapOverRSTFields = false;
                leapOverRSTFieldToolStripMenuItem.Enabled = false;
            }
            else
            {
                Variables.RecordRST = true;
                recordRSTToolStripMenuItem.Checked = true;
                leapOverRSTFieldToolStripMenuItem.Enabled = true;
            }
        }

        private void lstCountryWorked_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void txtEntrySpcNum_TextChanged(object sender, EventArgs e)
        {
            // Recomputes the bearing and distance labels from this box's text and the country text
            // on every change.
            MiscellaneousFunctions.StateAndSectionLatLong(txtEntrySpcNum.Text, txtEntryCountryWorked.Text, lblFormBearing, lblFormMiles);
        }

        // Turn on the new option if it's a new entity on this band.
        private void CheckForNewLabelDisplay()
        {
            // countryIsNewOnBand becomes true only once the country text is at least four
            // characters long.
            bool countryIsNewOnBand = false;
            int countryIndex;

            // The label is hidden first, so every path below leaves it hidden unless a new entity
            // is found.
            lblNew.Visible = false;

            if (txtEntryCountryWorked.TextLength > 1)
            {
                countryIndex = -1;
                if (txtEntryCountryWorked.TextLength > 3)
                {
                    countryIsNewOnBand = true;

                    if (Variables.currentBand == "160")
                    {
                        // FindString returns the index of the first item that starts with the
                        // text, ignoring case, or -1. For example, "ITAL" matches a listed
                        // "Italy", so a prefix of an entity already worked counts as worked.
                        countryIndex = lstCountryWorked160.FindString(txtEntryCountryWorked.Text);
                    }
                    if (Variables.currentBand == "80")
                    {
                        countryIndex = lstCountryWorked80.FindString(txtEntryCountryWorked.Text);
                    }
                    if (Variables.currentBand == "40")
                    {
                        countryIndex = lstCountryWorked40.FindString(txtEntryCountryWorked.Text);
                    }
                    if (Variables.currentBand == "20")
                    {
                        countryIndex = lstCountryWorked20.FindString(txtEntryCountryWorked.Text);
                    }
                    if (Variables.currentBand == "15")
                    {
                        countryIndex = lstCountryWorked15.FindString(txtEntryCountryWorked.Text);
                    }
                    if (Variables.currentBand == "10")
                    {
                        countryIndex = lstCountryWorked10.FindString(txtEntryCountryWorked.Text);
                    }
                }
                // With two or three characters countryIndex stays -1 but countryIsNewOnBand is
                // false, so the label stays hidden. With four or more characters and no match, the
                // label is shown; this includes a currentBand outside the six values.
                if (countryIndex > -1)
                {
                    // This is not a new multiplier
                    return;
                }
                else
                {
                    if (countryIsNewOnBand)
                    {
                        // The multiplier is new, it's the first time the entity has been contacted on this band
                        lblNew.Visible = true;
                    }
                }
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            EscReset();
        }

        private void tmrWinkeyStatus_Tick(object sender, EventArgs e)
        {
            try
            {
                // Winkey timer
                if (tmrWinkeyStatus.Interval != 50)
                {
                    tmrWinkeyStatus.Interval = 50;
                }

                // When repeat is off, this timer simply stops itself.
                if (CW.RepeatOn == false)
                {
                    tmrWinkeyStatus.Enabled = false;
                }
                else
                {
                    // A Winkey status of 0 hands control to LooptimerDelay: this timer stops, and
                    // the delay timer starts with CW.RepeatDelay seconds converted to
                    // milliseconds. For example, 2.5 becomes 2500.
                    if (Winkey.WKStatus == 0)
                    {
                        // Disable timer until the delay sequence is complete
                        tmrWinkeyStatus.Enabled = false;
                        // Update timer interval
                        LooptimerDelay.Interval = Convert.ToInt32(CW.RepeatDelay * 1000.0);
                        // Begin delay
                        LooptimerDelay.Enabled = true;
                    }
                }
            }

            catch
            {
            }
        }

        private void lstCountryWorked160_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void txtEntryNameR_TextChanged(object sender, EventArgs e)
        {
        }

        private void lblBand_Click(object sender, EventArgs e)
        {
        }

        private void ColorDXLabelHeadersForCurrentBand()
        {
            // Every band header is first reset to lblRecentContacts' background so that only one
            // can stay highlighted. The current band's label then turns Crimson; a band outside
            // the six leaves none highlighted.
            lbl160.BackColor = lblRecentContacts.BackColor;
            lbl80.BackColor = lblRecentContacts.BackColor;
            lbl40.BackColor = lblRecentContacts.BackColor;
            lbl20.BackColor = lblRecentContacts.BackColor;
            lbl15.BackColor = lblRecentContacts.BackColor;
            lbl10.BackColor = lblRecentContacts.BackColor;
            if (Variables.currentBand == "160")
            {
                lbl160.BackColor = System.Drawing.Color.Crimson;
            }
            if (Variables.currentBand == "80")
            {
                lbl80.BackColor = System.Drawing.Color.Crimson;
            }
            if (Variables.currentBand == "40")
            {
                lbl40.BackColor = System.Drawing.Color.Crimson;
            }
            if (Variables.currentBand == "20")
            {
                lbl20.BackColor = System.Drawing.Color.Crimson;
            }
            if (Variables.currentBand == "15")
            {
                lbl15.BackColor = System.Drawing.Color.Crimson;
            }
            if (Variables.currentBand == "10")
            {
                lbl10.BackColor = System.Drawing.Color.Crimson;
            }
        }

        private void lbl160_Click(object sender, EventArgs e)
        {
            // This section make changes specific to changing the current display band
            // and moves the cursor back to the call box if needed.
            Variables.currentBand = "160";
            // currentBand is already "160" when mnuBandChangeActions runs. The 160 menu item is
            // then checked through SetMenuItemSafe.
            mnuBandChangeActions();
            FormFunctions.SetMenuItemSafe(this, mnuBand160, true);
            // Focus must be directed to txtBoxCall for the betterTab to work properly!
            txtEntryCall.Focus();
        }
    }
}
