using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace incredimailcontact.Tests
{
    // Acts on the program's modal dialogs: a Windows Forms timer ticks inside their modal loops,
    // closes each message box, keeping its text, and posts the next step to the dialog in view.
    internal sealed class Driver
    {
        public readonly List<string> Messages = new List<string>();

        public string Destination;

        public string Log;

        private Queue<Action<Form>> steps;

        private Form lastBox;

        private int idleTicks;

        // Browse on the dialog that open shows, into folder; keeps the destination and log, then Cancel.
        public static Driver Browse(Action open, string folder)
        {
            Driver driver = new Driver();
            return driver.Run(open, dialog =>
            {
                (dialog is SaveContacts ? ((SaveContacts)dialog).FolderBrowserDialog1 : ((ListSingleSaving)dialog).FolderBrowserDialog1).SelectedPath = folder;
                Find<Button>(dialog, "Button1").PerformClick();
                driver.Destination = Find<TextBox>(dialog, "TextBox1").Text;
                driver.Log = Find<RichTextBox>(dialog, "RichTextBox1").Text;
                Find<Button>(dialog, "Button3").PerformClick();
            }, ClickOk);
        }

        // Save File on the dialog that open shows, after prepare, in the format and into the
        // destination given; keeps the log, then Cancel.
        public static Driver Save(Action open, string format, string destination, Action<Form> prepare = null)
        {
            Driver driver = new Driver();
            return driver.Run(open, dialog =>
            {
                if (prepare != null)
                {
                    prepare(dialog);
                }
                Find<RadioButton>(dialog, "RadioButton" + (Array.IndexOf(Exported.Formats, format) + 1)).Checked = true;
                Find<TextBox>(dialog, "TextBox1").Text = destination;
                Find<Button>(dialog, "Button2").PerformClick();
                driver.Log = Find<RichTextBox>(dialog, "RichTextBox1").Text;
                Find<Button>(dialog, "Button3").PerformClick();
            });
        }

        public Driver Run(Action open, params Action<Form>[] steps)
        {
            this.steps = new Queue<Action<Form>>(steps);
            using (Timer timer = new Timer())
            {
                timer.Interval = 50;
                timer.Tick += Tick;
                timer.Start();
                open();
            }
            return this;
        }

        private static T Find<T>(Form dialog, string name) where T : Control
        {
            return (T)dialog.Controls.Find(name, true)[0];
        }

        private static void ClickOk(Form folderBrowser)
        {
            foreach (Control control in folderBrowser.Controls)
            {
                if (control is Button && control.Text == "OK")
                {
                    ((Button)control).PerformClick();
                }
            }
        }

        private void Tick(object sender, EventArgs e)
        {
            Form top = Application.OpenForms.Count == 0 ? null : Application.OpenForms[Application.OpenForms.Count - 1];
            if (top == null || top is Form1 || top == lastBox)
            {
                return;
            }
            FieldInfo text = top.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            if (text != null)
            {
                lastBox = top;
                Messages.Add((string)text.GetValue(top));
                top.Close();
            }
            else if (steps.Count > 0)
            {
                top.BeginInvoke(steps.Dequeue(), top);
            }
            else if (++idleTicks > 100)
            {
                Messages.Add("left open: " + top.Text);
                top.Close();
            }
        }
    }

    internal sealed class TempFolder : IDisposable
    {
        public readonly string Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName());

        public TempFolder()
        {
            Directory.CreateDirectory(Path);
        }

        public void Dispose()
        {
            Directory.Delete(Path, true);
        }
    }

    // The README's example address book in a new folder: Ann Lee is the favourite, Bob Stone the
    // suggested contact; group Family holds Ann Lee and Cy Park, group Work holds Bob Stone.
    internal static class AddressBook
    {
        public static Form1 Open(string folder, int extraContacts = 0, string extraSql = "")
        {
            string path = Path.Combine(folder, "contacts.db");
            using (SqliteConnection connection = new SqliteConnection("Data Source=" + path + ";Version=3;"))
            {
                connection.Open();
                SqliteCommand command = connection.CreateCommand();
                command.CommandText = File.ReadAllText("contacts.sql");
                for (int i = 4; i < 4 + extraContacts; i++)
                {
                    command.CommandText += "INSERT INTO contacts (ContactID, Email, DisplayName, FirstName, LastName, Phone, Phone2, Mobile, WebSite, Address, Notes, Favourite, Suggested) VALUES (" + i + ", 'c" + i + "@example.com', 'Contact " + i + "', 'Contact', '" + i + "', '', '', '', '', '', '', 0, 0);";
                }
                command.CommandText += extraSql;
                command.ExecuteNonQuery();
            }
            Form1 form1 = new Form1(path);
            form1.Show();
            return form1;
        }
    }
}
