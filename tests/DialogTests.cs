/*
 * Tests the statistics, graph, country list, registration and bearing displays, and F1 CW calling,
 * each on a fresh main window. Contacts are logged with the base class's Log. Each dialogue is
 * then built new, so it reads the shared contact list as it stands. The F1 test captures standard
 * output, where Winkey.Send writes each text, and counts how many times the CQ went out.
 */
using System.Linq;
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace ZalleDor.Tests
{
    public class DialogTests : MainWindow
    {
        [Fact]
        public void StatisticsAndGraphCountTheLoggedContacts()
        {
            Start();
            Log("W1AW");
            Log("K1ABC");
            Get<TextBox>("txtEntryBand").Text = "40";
            // The third contact repeats W1AW but on 40, so the graph expects one contact on 40 and
            // two on 20, in the band order 160 to 10.
            Log("W1AW");

            Assert.Contains("Claimed score: 6", new frmStatistics().Controls["lblStatistics"].Text);
            Assert.Equal(new[] { 0, 0, 1, 2, 0, 0 }, new frmGraph().Counts);
        }

        [Fact]
        public void TheCountryListCountsEachCountry()
        {
            Start();
            // The country list's filter drops the empty country, and grouping and ordering put
            // Canada before USA, with USA counted twice.
            foreach (string country in new[] { "USA", "Canada", "USA", "" })
            {
                Get<TextBox>("txtEntryCountryWorked").Text = country;
                Log("W1AW");
            }

            var countries = (ListBox)new frmCountryList().Controls["lstCountries"];
            Assert.Equal(new object[] { "Canada: 1", "USA: 2" }, countries.Items.Cast<object>());
        }

        [Fact]
        public void AStateInSpcNumShowsBearingAndDistance()
        {
            Start();
            Get<TextBox>("txtEntrySpcNum").Text = "MA";
            Assert.Equal("74 degrees", Get<Label>("lblFormBearing").Text);
            Assert.Equal("1399 miles", Get<Label>("lblFormMiles").Text);

            Get<TextBox>("txtEntrySpcNum").Text = "CA";
            Assert.Equal("267 degrees", Get<Label>("lblFormBearing").Text);
            Assert.Equal("1142 miles", Get<Label>("lblFormMiles").Text);

            // A number rather than a state leaves both labels empty.
            Get<TextBox>("txtEntrySpcNum").Text = "1234";
            Assert.Equal("", Get<Label>("lblFormBearing").Text);
            Assert.Equal("", Get<Label>("lblFormMiles").Text);
        }

        [Fact]
        public void RegistrationRefusesAnEmptyEntryAndAWrongPassword()
        {
            var splash = new frmSplash();
            splash.Show();
            ((Button)splash.Controls["btnRegister"]).PerformClick();
            Assert.Contains("Please enter", splash.Controls["lblMessage"].Text);

            splash.Controls["txtCall"].Text = "W1AW";
            splash.Controls["txtPassword"].Text = "guess";
            ((Button)splash.Controls["btnRegister"]).PerformClick();
            Assert.Contains("not valid for W1AW", splash.Controls["lblMessage"].Text);
            // The registration check shown returns false for every call and password, so the
            // status stays empty.
            Assert.Equal("", Variables.userPasswordStatus);
            splash.Close();
        }

        [Fact]
        public void F1RepeatsTheCQUntilEsc()
        {
            var sent = new StringWriter();
            TextWriter console = Console.Out;
            Console.SetOut(sent);
            // With Speed 600, a ten-letter text keeps WKStatus at 1 for 10 / 5 * 60 / 600 = 0.2
            // seconds, so repeats come quickly enough for the five-second wait.
            CW.RepeatDelay = 0.2;
            Winkey.Speed = 600;
            try
            {
                Start();
                Raise(Form, "OnKeyDown", new KeyEventArgs(Keys.F1));
                Pump(() => Count(sent) >= 2, 5);
                Assert.Equal(2, Count(sent));

                // After Escape, another second of pumping must add no CQ.
                Key("txtEntryCall", (char)Keys.Escape);
                Pump(() => false, 1);
                Assert.Equal(2, Count(sent));
            }
            finally
            {
                // These settings are static, so they are put back for the tests that run after
                // this one.
                Console.SetOut(console);
                CW.RepeatDelay = 2;
                Winkey.Speed = 25;
            }
        }

        private static int Count(StringWriter sent)
        {
            // Splitting on the CQ text gives one more piece than there are matches: two CQs give
            // three pieces, so 2.
            return sent.ToString().Split(new[] { "CQ CWT" }, StringSplitOptions.None).Length - 1;
        }

        private static void Pump(Func<bool> done, double seconds)
        {
            // Runs the message loop, so the window's timers fire, until the condition holds or the
            // time runs out. A timeout does not fail here; the caller's assert decides.
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }
    }
}
