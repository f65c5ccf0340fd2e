/*
 * Checks the main window's logging, RST defaults, column layout, band changes, reloading of the
 * log, watch list, key filters, class check, op-time tracking and the unregistered contact limit.
 * Each test starts a window on the fresh state MainWindow sets up, acts through its controls, and
 * reads the results from those controls and the shared contact list.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace ZalleDor.Tests
{
    public class MainWindowTests : MainWindow
    {
        [Fact]
        public void EnterInTheCallBoxLogsTheContact()
        {
            Start();
            Log("W1AW", "Joe");
            // A second W1AW on the same band is logged, but an empty call is not, leaving two
            // records and a prompt that mentions the call.
            Log("W1AW");
            Log("");

            Assert.Equal(2, QSOList.QSOlist.Count);
            Assert.Equal("Joe", QSOList.QSOlist[0].fldNameR);
            Assert.Equal("20", QSOList.QSOlist[0].fldBand);
            // Column 2 of the list is Call, after Date and Time.
            Assert.Equal("W1AW", Get<ListView>("listView1").Items[0].SubItems[2].Text);
            // Two contacts with one call give a count of 1 on 20.
            Assert.Equal("20 = 1", Get<Label>("lbl20").Text);
            Assert.Contains("call", Get<Label>("lblDialogue").Text);
            Assert.Equal("", Get<TextBox>("txtEntryCall").Text);
        }

        [Fact]
        public void EnteringRSTRFillsTheDefaultsForTheMode()
        {
            Start();
            // Turns on RST recording. The mode starts as CW, so entering the received box fills
            // 599 into both boxes.
            Click("recordRSTToolStripMenuItem");
            Raise(Get<TextBox>("txtEntryRSTR"), "OnEnter", System.EventArgs.Empty);
            Assert.Equal("599", Get<TextBox>("txtEntryRSTR").Text);
            Assert.Equal("599", Get<TextBox>("txtEntryRSTS").Text);

            // Escape comes before the mode changes to SSB; after that, the same entry expects 59.
            Key("txtEntryCall", (char)Keys.Escape);
            Get<TextBox>("txtEntryMode").Text = "SSB";
            Raise(Get<TextBox>("txtEntryRSTR"), "OnEnter", System.EventArgs.Empty);
            Assert.Equal("59", Get<TextBox>("txtEntryRSTR").Text);
        }

        [Fact]
        public void ColumnOrderAndWidthAreKeptAcrossARestart()
        {
            Start();
            Get<ListView>("listView1").Columns[2].DisplayIndex = 0;
            Get<ListView>("listView1").Columns[1].Width = 100;
            Restart();

            Assert.Equal(0, Get<ListView>("listView1").Columns[2].DisplayIndex);
            // The range allows one pixel either way.
            Assert.InRange(Get<ListView>("listView1").Columns[1].Width, 99, 101);
        }

        [Fact]
        public void ClickOn160ChangesTheBand()
        {
            Start();
            // Clicking the 160 header switches the band, moves the menu check from 20 and colours
            // the header Crimson.
            Raise(Get<Label>("lbl160"), "OnClick", System.EventArgs.Empty);

            Assert.Equal("160", Variables.currentBand);
            Assert.Equal("160", Get<TextBox>("txtEntryBand").Text);
            Assert.True(Field<ToolStripMenuItem>("mnuBand160").Checked);
            Assert.False(Field<ToolStripMenuItem>("mnuBand20").Checked);
            Assert.Equal(System.Drawing.Color.Crimson, Get<Label>("lbl160").BackColor);
        }

        [Fact]
        public void TheLogIsReadBackAtANewStart()
        {
            Start();
            Log("W1AW");
            Log("K1ABC");
            Get<TextBox>("txtEntryBand").Text = "40";
            Log("N5XYZ");
            // Restart empties the list in memory, so the three records and the band counts must
            // come back from the window's own loading.
            Restart();

            Assert.Equal(3, QSOList.QSOlist.Count);
            Assert.Equal(3, Get<ListView>("listView1").Items.Count);
            Assert.Equal("20 = 2", Get<Label>("lbl20").Text);
            Assert.Equal("40 = 1", Get<Label>("lbl40").Text);
        }

        [Fact]
        public void AWatchedCallShowsItsDescription()
        {
            string aclogFolder = MainWorker.userPathSettings.Replace("CW-Ops-CWT", "ACLog");
            Directory.CreateDirectory(aclogFolder);
            // The file sits in an ACLog folder beside the settings folder. It holds a blank line
            // and a quoted description with a comma, which must come back whole and without
            // quotes.
            File.WriteAllLines(aclogFolder + "\\WatchList.txt", new[] { "K1ABC,Old friend", "", "W1AW,\"ARRL HQ, Newington\"" });
            Start();
            Get<TextBox>("txtEntryCall").Text = "W1AW";

            Assert.Equal("ARRL HQ, Newington", Get<Label>("lblDialogue").Text);
        }

        [Fact]
        public void ThePowerBoxRefusesLetters()
        {
            Start();
            // Handled true means the key was refused.
            Assert.True(Key("txtEntryPower", 'a').Handled);
            Assert.False(Key("txtEntryPower", '5').Handled);
        }

        [Fact]
        public void AClassIsANumberAndALetterAToF()
        {
            Start();
            // 12F passes and leaves no message; 2G fails on its letter.
            Get<TextBox>("txtEntryClass").Text = "12F";
            Raise(Get<TextBox>("txtEntryClass"), "OnLeave", System.EventArgs.Empty);
            Assert.Equal("", Get<Label>("lblDialogue").Text);

            Get<TextBox>("txtEntryClass").Text = "2G";
            Raise(Get<TextBox>("txtEntryClass"), "OnLeave", System.EventArgs.Empty);
            Assert.Contains("2A or 12F", Get<Label>("lblDialogue").Text);
        }

        [Fact]
        public void StoppingOpTimeShowsTheLastContact()
        {
            Start();
            // Starts tracking, logs one contact, then stops; stopping reports the date and time of
            // the last contact on separate lines.
            Get<Button>("btnOpTime").PerformClick();
            Log("W1AW");
            Get<Button>("btnOpTime").PerformClick();

            Assert.Contains("Last QSO Logged:\r\n" + QSOList.QSOlist[0].fldDateStr + "\r\n" + QSOList.QSOlist[0].fldTimeOnStr, Get<Label>("lblDialogue").Text);
            Assert.Equal("Start tracking op time", Get<Button>("btnOpTime").Text);
        }

        [Fact]
        public void AnUnregisteredCopyRefusesThe31stContact()
        {
            Start();
            for (int i = 1; i <= 31; i++)
            {
                // Thirty-one distinct calls, K1AA to K31AA, of which only thirty are kept while
                // the copy is unregistered.
                Log("K" + i + "AA");
            }

            Assert.Equal(30, QSOList.QSOlist.Count);
            Assert.Contains("Register", Get<Label>("lblDialogue").Text);
            Assert.EndsWith(" - Unregistered", Form.Text);
        }
    }
}
