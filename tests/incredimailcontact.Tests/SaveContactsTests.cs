using System;
using System.IO;
using System.Linq;
using MsgReader.Outlook;
using Xunit;

namespace incredimailcontact.Tests
{
    // "Convert All Contacts": the SaveContacts dialog as Form1 opens it, in Demo.
    public class SaveContactsTests
    {
        /// <summary>
        /// This is one row per format, for theories that take only the format.
        /// </summary>
        public static TheoryData<string> Formats()
        {
            TheoryData<string> data = new TheoryData<string>();
            foreach (string format in Exported.Formats)
            {
                data.Add(format);
            }
            return data;
        }

        public static TheoryData<string, string> EditionsAndFormats()
        {
            return Exported.WithEachFormat("Demo", "Full");
        }

        public static TheoryData<string, string> ListsAndFormats()
        {
            return Exported.WithEachFormat("Favourite", "Suggested");
        }

        [Fact]
        public void OpeningShowsTheCountsAndTheDemoTitle()
        {
            using (TempFolder folder = new TempFolder())
            using (Form1 form1 = AddressBook.Open(folder.Path))
            {
                string[] shown = null;
                Driver driver = new Driver().Run(form1.Button1.PerformClick, dialog =>
                {
                    SaveContacts saveContacts = (SaveContacts)dialog;
                    // Texts are read before Cancel closes the dialog. Expect 3 contacts, 1 and 1
                    // in the two lists, and 2 groups.
                    shown = new[] { saveContacts.Label1.Text, saveContacts.Label7.Text, saveContacts.Label8.Text, saveContacts.Label9.Text, saveContacts.Text };
                    saveContacts.Button3.PerformClick();
                });
                Assert.Equal(new[] { "3", "1", "1", "2", "Altenix Incredimail Address Book Converter : - Demo Version 1.0 (Outlook 64-bit Supported)" }, shown);
                Assert.Empty(driver.Messages);
            }
        }

        [Fact]
        public void BrowseMakesANewDestinationFolder()
        {
            using (TempFolder folder = new TempFolder())
            using (Form1 form1 = AddressBook.Open(folder.Path))
            {
                Driver driver = Driver.Browse(form1.Button1.PerformClick, folder.Path);
                string made = Directory.GetDirectories(folder.Path).Single();
                // This dialog's folder name has a hyphen before the timestamp. Its log line has no
                // space after the ellipsis.
                Assert.Matches(@"/Renrabex_IncrediContact-\d{4}-\d\d-\d\d \d{6}$", made);
                Assert.Equal(made, driver.Destination.Replace('\\', '/'));
                Assert.EndsWith(Environment.NewLine + "Select Saving Path..." + driver.Destination, driver.Log);
                Assert.Empty(driver.Messages);
            }
        }

        [Fact]
        public void BrowseWhereNoFolderCanBeMadeSetsNoMissingDestination()
        {
            using (TempFolder folder = new TempFolder())
            using (Form1 form1 = AddressBook.Open(folder.Path))
            {
                Driver driver = Driver.Browse(form1.Button1.PerformClick, "/proc");
                Assert.Single(driver.Messages);
                Assert.True(Directory.Exists(driver.Destination));
                Assert.DoesNotContain(Environment.NewLine + "Select Saving", driver.Log);
            }
        }

        [Fact]
        public void SavingWithoutADestinationAsksForOne()
        {
            using (TempFolder folder = new TempFolder())
            using (Form1 form1 = AddressBook.Open(folder.Path))
            {
                Driver driver = Driver.Save(form1.Button1.PerformClick, "CSV", "");
                // In Demo the limit notice comes first, even when the save then stops for lack of
                // a destination.
                Assert.Equal(new[] { "Demo version software only convert 5 contact", "Please select destination path! where you want to save" }, driver.Messages);
                Assert.EndsWith(Environment.NewLine + "Please select destination path! where you want to save", driver.Log);
                Assert.Equal(new[] { "contacts.db" }, Directory.GetFiles(folder.Path).Select(Path.GetFileName));
            }
        }

        [Theory]
        [MemberData(nameof(EditionsAndFormats))]
        public void ExportsAllContactsTheFirstTenInDemo(string edition, string format)
        {
            using (TempFolder folder = new TempFolder())
            using (Form1 form1 = AddressBook.Open(folder.Path, 9))
            {
                Driver driver = Driver.Save(form1.Button1.PerformClick, format, folder.Path, dialog => ((SaveContacts)dialog).SoftwareAs = edition);
                string done = "IncrediMail All Contacts is Export To " + Exported.Word(format) + " successfully";
                Assert.Equal(edition == "Demo" ? new[] { "Demo version software only convert 5 contact", done } : new[] { done }, driver.Messages);
                Assert.EndsWith(done, driver.Log);
                // These names are in export order: the three seeded contacts, then the nine added
                // ones.
                string[] names = { "Ann Lee", "Bob Stone", "Cy Park", "Contact 4", "Contact 5", "Contact 6", "Contact 7", "Contact 8", "Contact 9", "Contact 10", "Contact 11", "Contact 12" };
                Exported.Check(folder.Path, format, names.Take(edition == "Demo" ? 10 : 12).ToArray());
            }
        }

        [Theory]
        [MemberData(nameof(Formats))]
        public void ExportToAMissingFolderShowsTheErrorNotSuccess(string format)
        {
            using (TempFolder folder = new TempFolder())
            using (Form1 form1 = AddressBook.Open(folder.Path))
            {
                Driver driver = Driver.Save(form1.Button1.PerformClick, format, Path.Combine(folder.Path, "gone"));
                // The first message is the Demo notice. For the .pst export, the error is a
                // session message instead of the missing-path exception.
                Assert.Equal(2, driver.Messages.Count);
                Assert.StartsWith(format == "Outlook" ? "Unable to Login outlook session" : "Could not find a part of the path", driver.Messages[1]);
                Assert.DoesNotContain("successfully", driver.Log);
            }
        }

        [Theory]
        [InlineData("MSG")]
        [InlineData("vCard")]
        public void ContactsSharingANameGetFilesOfTheirOwn(string format)
        {
            // A second contact with the same display name gets its own file with a " (2)" suffix.
            using (TempFolder folder = new TempFolder())
            using (Form1 form1 = AddressBook.Open(folder.Path, 0, "INSERT INTO contacts VALUES (4, 'ann2@example.com', 'Ann Lee', 'Ann', 'Lee', '', '', '', '', '', '', 0, 0);"))
            {
                Driver.Save(form1.Button1.PerformClick, format, folder.Path);
                string extension = format == "MSG" ? ".msg" : ".vcf";
                // Ordinal order puts "Ann Lee (2)" first, since a space sorts before ".".
                Assert.Equal(new[] { "Ann Lee (2)" + extension, "Ann Lee" + extension, "Bob Stone" + extension, "Cy Park" + extension }, Directory.GetFiles(folder.Path, "*" + extension).Select(Path.GetFileName).OrderBy(name => name, StringComparer.Ordinal));
                string second = Path.Combine(folder.Path, "Ann Lee (2)" + extension);
                if (format == "MSG")
                {
                    using (Storage.Message message = new Storage.Message(second))
                    {
                        // The suffixed file must hold the later contact, not a copy of the first.
                        Assert.Equal("ann2@example.com", message.Contact.Email1EmailAddress);
                    }
                }
                else
                {
                    Assert.Contains("EMAIL;TYPE=INTERNET:ann2@example.com", File.ReadAllText(second));
                }
            }
        }

        [Fact]
        public void DemoRefusesTheCategorizedListing()
        {
            using (TempFolder folder = new TempFolder())
            using (Form1 form1 = AddressBook.Open(folder.Path))
            {
                bool[] chosen = null;
                Driver driver = new Driver().Run(form1.Button1.PerformClick, dialog =>
                {
                    SaveContacts saveContacts = (SaveContacts)dialog;
                    // In Demo, checking RadioButton6 is refused. RadioButton5 stays checked and
                    // GroupBox4 stays disabled.
                    saveContacts.RadioButton6.Checked = true;
                    chosen = new[] { saveContacts.RadioButton5.Checked, saveContacts.RadioButton6.Checked, saveContacts.GroupBox4.Enabled };
                    saveContacts.Button3.PerformClick();
                });
                Assert.Equal(new[] { "This is Demo Limitation. Category wise conversion functionality is available only in registered version software." }, driver.Messages);
                Assert.Equal(new[] { true, false, false }, chosen);
            }
        }

        [Theory]
        [MemberData(nameof(ListsAndFormats))]
        public void FullExportsTheFavouriteOrSuggestedContacts(string list, string format)
        {
            using (TempFolder folder = new TempFolder())
            using (Form1 form1 = AddressBook.Open(folder.Path))
            {
                Driver driver = Driver.Save(form1.Button1.PerformClick, format, folder.Path, dialog =>
                {
                    SaveContacts saveContacts = (SaveContacts)dialog;
                    // Full must be set before RadioButton6 is checked; otherwise the Demo refusal
                    // undoes the choice.
                    saveContacts.SoftwareAs = "Full";
                    saveContacts.RadioButton6.Checked = true;
                    (list == "Favourite" ? saveContacts.RadioButton8 : saveContacts.RadioButton9).Checked = true;
                });
                string done = "IncrediMail " + list + " Contacts is Export To " + Exported.Word(format) + " successfully";
                Assert.Equal(new[] { done }, driver.Messages);
                Assert.EndsWith(done, driver.Log);
                // Ann Lee is the only favourite and Bob Stone the only suggested contact.
                Exported.Check(folder.Path, format, list == "Favourite" ? "Ann Lee" : "Bob Stone");
            }
        }

        [Theory]
        [MemberData(nameof(Formats))]
        public void FullExportsEachGroupIntoItsFolder(string format)
        {
            using (TempFolder folder = new TempFolder())
            using (Form1 form1 = AddressBook.Open(folder.Path))
            {
                Driver driver = Driver.Save(form1.Button1.PerformClick, format, folder.Path, dialog =>
                {
                    SaveContacts saveContacts = (SaveContacts)dialog;
                    saveContacts.SoftwareAs = "Full";
                    saveContacts.RadioButton6.Checked = true;
                    // RadioButton10 exports each group into its own folder.
                    saveContacts.RadioButton10.Checked = true;
                });
                string done = "IncrediMail group Contacts is Export To " + Exported.Word(format) + " successfully";
                Assert.Equal(new[] { done }, driver.Messages);
                Assert.EndsWith(done, driver.Log, StringComparison.OrdinalIgnoreCase);
                // Family holds Ann Lee and Cy Park, and Work holds Bob Stone.
                Exported.Check(Path.Combine(folder.Path, "Family"), format, "Ann Lee", "Cy Park");
                Exported.Check(Path.Combine(folder.Path, "Work"), format, "Bob Stone");
            }
        }

        [Theory]
        [InlineData("Favourite")]
        [InlineData("Suggested")]
        public void FullOutlookExportToAMissingFolderShowsTheErrorNotSuccess(string list)
        {
            using (TempFolder folder = new TempFolder())
            using (Form1 form1 = AddressBook.Open(folder.Path))
            {
                Driver driver = Driver.Save(form1.Button1.PerformClick, "Outlook", Path.Combine(folder.Path, "gone"), dialog =>
                {
                    SaveContacts saveContacts = (SaveContacts)dialog;
                    saveContacts.SoftwareAs = "Full";
                    saveContacts.RadioButton6.Checked = true;
                    (list == "Favourite" ? saveContacts.RadioButton8 : saveContacts.RadioButton9).Checked = true;
                });
                // In Full there is no Demo notice, and list export to a .pst reports a session
                // error of its own.
                Assert.Equal(new[] { "Unable to access outlook redemption sessions." }, driver.Messages);
                Assert.DoesNotContain("successfully", driver.Log);
            }
        }

        [Theory]
        [InlineData("CSV", "IncredimailContact.csv")]
        [InlineData("MSG", "Ann Lee.msg")]
        [InlineData("vCard", "Ann Lee.vcf")]
        public void FullGroupExportThatFailsShowsTheErrorNotSuccess(string format, string blocked)
        {
            using (TempFolder folder = new TempFolder())
            using (Form1 form1 = AddressBook.Open(folder.Path))
            {
                // A folder sitting where the export's file must go makes the write fail. This also
                // makes the Family folder in advance.
                Directory.CreateDirectory(Path.Combine(folder.Path, "Family", blocked));
                Driver driver = Driver.Save(form1.Button1.PerformClick, format, folder.Path, dialog =>
                {
                    SaveContacts saveContacts = (SaveContacts)dialog;
                    saveContacts.SoftwareAs = "Full";
                    saveContacts.RadioButton6.Checked = true;
                    saveContacts.RadioButton10.Checked = true;
                });
                // Only the error is shown, with no success message after it.
                Assert.Single(driver.Messages);
                Assert.DoesNotContain("successfully", driver.Messages[0]);
                Assert.DoesNotContain("successfully", driver.Log);
            }
        }

        [Fact]
        public void FullGroupExportToMsgWithNoGroupsEnds()
        {
            using (TempFolder folder = new TempFolder())
            using (Form1 form1 = AddressBook.Open(folder.Path, 0, "DELETE FROM groups;"))
            {
                Driver driver = Driver.Save(form1.Button1.PerformClick, "MSG", folder.Path, dialog =>
                {
                    SaveContacts saveContacts = (SaveContacts)dialog;
                    saveContacts.SoftwareAs = "Full";
                    saveContacts.RadioButton6.Checked = true;
                    saveContacts.RadioButton10.Checked = true;
                });
                Assert.Equal(new[] { "IncrediMail group Contacts is Export To MSG successfully" }, driver.Messages);
            }
        }

        [Fact]
        public void CancelClosesTheDialog()
        {
            using (TempFolder folder = new TempFolder())
            using (Form1 form1 = AddressBook.Open(folder.Path))
            {
                SaveContacts shown = null;
                Driver driver = new Driver().Run(form1.Button1.PerformClick, dialog =>
                {
                    shown = (SaveContacts)dialog;
                    // The dialog is kept so its visibility can be checked after Run returns.
                    shown.Button3.PerformClick();
                });
                Assert.Empty(driver.Messages);
                Assert.False(shown.Visible);
            }
        }
    }
}
