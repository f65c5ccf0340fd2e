/*
 * Each test class derives from MainWindow, and xUnit builds a new instance for each test. The
 * constructor therefore resets the static log, watch list and settings, and points the settings
 * folders at a temporary folder that Dispose deletes. Tests run one at a time because these
 * statics are shared.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZalleDor.Tests
{
    // Starts the main window as the program does, on fresh settings, and drives it through its own wiring
    public abstract class MainWindow : IDisposable
    {
        /// <summary>
        /// A new GUID for each instance keeps each test's files apart.
        /// </summary>
        protected readonly string Folder = Path.Combine(Path.GetTempPath(), "ZalleDor" + Guid.NewGuid().ToString("N"));
        protected Form1 Form;

        protected MainWindow()
        {
            MainWorker.userPathSettings = Path.Combine(Folder, "CW-Ops-CWT");
            MainWorker.userPathShared = Path.Combine(Folder, "Shared");
            QSOList.QSOlist = new List<VariablesQSORecord>();
            WatchListRecords.WatchlistRecords.Clear();
            Variables.currentBand = "20";
            Variables.currentMode = "CW";
            Variables.RecordRST = false;
            Variables.userPasswordStatus = "";
        }

        protected Form1 Start()
        {
            Form = new Form1();
            Form.Show();
            // Lets the Load handler and queued messages run before the test reads the window.
            Application.DoEvents();
            return Form;
        }

        protected void Restart()
        {
            Form.Close();
            // With the list emptied, any contacts seen after Start must have been loaded again by
            // the window.
            QSOList.QSOlist = new List<VariablesQSORecord>();
            Start();
        }

        protected T Get<T>(string name) where T : Control
        {
            // Searches nested controls, such as those in the entry panel; with no match, the index
            // throws.
            return (T)Form.Controls.Find(name, true)[0];
        }

        // A menu item or timer of the window, by its field name
        protected T Field<T>(string name)
        {
            // Menu items and timers are not in Controls, so they are read from Form1's private
            // fields by reflection.
            return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }

        protected void Click(string menuItem)
        {
            Field<ToolStripMenuItem>(menuItem).PerformClick();
        }

        protected static void Raise(Control control, string method, EventArgs e)
        {
            // Calls the protected On method whose single parameter has e's exact runtime type, so
            // the event passes through the control's own handlers as user input would.
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null)
                .Invoke(control, new object[] { e });
        }

        protected KeyPressEventArgs Key(string box, char key)
        {
            var e = new KeyPressEventArgs(key);
            Raise(Get<TextBox>(box), "OnKeyPress", e);
            return e;
        }

        protected void Log(string call, string name = "")
        {
            Get<TextBox>("txtEntryCall").Text = call;
            Get<TextBox>("txtEntryNameR").Text = name;
            // Enter in the call box logs the contact. The name defaults to empty, so a previous
            // name is cleared.
            Key("txtEntryCall", '\r');
        }

        public void Dispose()
        {
            if (Form != null && !Form.IsDisposed)
            {
                Form.Close();
            }
            if (Directory.Exists(Folder))
            {
                Directory.Delete(Folder, true);
            }
        }
    }
}
