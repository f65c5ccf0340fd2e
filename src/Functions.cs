/*
 * Helpers the forms share: file and folder existence checks, keystroke filters for WinForms text
 * boxes, a quote-aware comma splitter, ASCII line reading, XML saving and loading of any type,
 * UI-thread updates for controls and menu items, and a grouping of mode names. WriteXmlFile and
 * ReadXmlFile build the same XmlSerializer for T, so a file written for a type reads back as that
 * type. The form helpers check InvokeRequired and re-run themselves on the form's thread, so
 * worker threads can call them.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace ZalleDor
{
    public static class ApplicationPath
    {
        public static bool FileExists(string path)
        {
            return File.Exists(path);
        }

        public static bool DirectoryExists(string path)
        {
            return Directory.Exists(path);
        }
    }

    public static class StringFunctions
    {
        public static void CapitalForce(KeyPressEventArgs e)
        {
            // This changes the character before the control inserts it, so it only works when
            // called from a KeyPress handler; the box then receives the upper-case letter.
            e.KeyChar = char.ToUpper(e.KeyChar);
        }

        // Lets only digits and control keys through, and a decimal point or a minus sign when allowed
        public static void NumberForce(KeyPressEventArgs e, bool allowDecimal, bool allowMinus)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) && !(allowDecimal && e.KeyChar == '.') && !(allowMinus && e.KeyChar == '-'))
            {
                // Setting Handled drops the keystroke. Backspace still passes because it is a
                // control character. For example, with allowDecimal false a typed '.' never
                // reaches the box.
                e.Handled = true;
            }
        }

        // Splits a comma separated line; commas inside quotes stay in the field
        public static List<string> ParseCommaDelimitedData(string line)
        {
            var fields = new List<string>();
            var field = new StringBuilder();
            // This flag is true while inside a quoted section; each '"' flips it and is not kept
            // in the field.
            bool quoted = false;
            foreach (char c in line)
            {
                if (c == '"')
                {
                    // For example, a,"b,c", d gives "a", "b,c" and "d". The comma between b and c
                    // is appended because quoted is true, and the leading space of d is removed by
                    // Trim.
                    quoted = !quoted;
                }
                else if (c == ',' && !quoted)
                {
                    fields.Add(field.ToString().Trim());
                    field.Clear();
                }
                else
                {
                    field.Append(c);
                }
            }
            // The last field is added after the loop, so an empty line gives one empty field and a
            // trailing comma gives a trailing empty field.
            fields.Add(field.ToString().Trim());
            return fields;
        }
    }

    public static class FileFunctions
    {
        public static List<string> ReadAsciiFile(string path, bool skipBlankLines)
        {
            // Encoding.ASCII decodes any byte above 127 as '?'.
            var lines = new List<string>(File.ReadAllLines(path, Encoding.ASCII));
            if (skipBlankLines)
            {
                // Lines made only of spaces or tabs also count as blank.
                lines.RemoveAll(line => line.Trim().Length == 0);
            }
            return lines;
        }

        public static void WriteXmlFile<T>(string path, T data)
        {
            // StreamWriter replaces an existing file, and the using block closes it even if
            // Serialize throws.
            using (var writer = new StreamWriter(path))
            {
                new XmlSerializer(typeof(T)).Serialize(writer, data);
            }
        }

        public static T ReadXmlFile<T>(string path)
        {
            using (var reader = new StreamReader(path))
            {
                // The file must hold XML for the same T; otherwise Deserialize throws
                // InvalidOperationException.
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
            }
        }
    }

    public static class FormFunctions
    {
        // maxLength 0 = the whole text; refresh repaints the control at once
        public static void SetTextToControl(Form form, Control control, string text, int maxLength, bool refresh)
        {
            if (form.InvokeRequired)
            {
                // Invoke blocks until the call has run on the form's thread. There InvokeRequired
                // is false, so the re-entered call falls through to the assignment.
                form.Invoke((MethodInvoker)(() => SetTextToControl(form, control, text, maxLength, refresh)));
                return;
            }
            // For example, "ABCDEF" with maxLength 4 becomes "ABCD". A maxLength of 0 or less
            // keeps the whole text.
            control.Text = maxLength > 0 && text.Length > maxLength ? text.Substring(0, maxLength) : text;
            if (refresh)
            {
                // Refresh paints at once instead of waiting for the message loop, so the text
                // shows even while the thread stays busy.
                control.Refresh();
            }
        }

        public static void SetMenuItemSafe(Form form, ToolStripMenuItem item, bool isChecked)
        {
            if (form.InvokeRequired)
            {
                // The same marshaling as SetTextToControl: the check state is only changed on the
                // form's thread.
                form.Invoke((MethodInvoker)(() => item.Checked = isChecked));
                return;
            }
            item.Checked = isChecked;
        }
    }

    public static class RigInterface
    {
        public static string PH_CWorDig(string mode)
        {
            // The mode is upper-cased first, so "usb" gives "PH". Any mode not listed, including
            // "", falls to "DIG", and a null mode throws.
            switch (mode.ToUpper())
            {
                case "CW":
                    return "CW";
                case "SSB":
                case "USB":
                case "LSB":
                case "AM":
                case "FM":
                    return "PH";
                default:
                    return "DIG";
            }
        }
    }
}
