using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace incredimailcontact.Tests
{
    // "Convert Selected Contact": the ListSingleSaving dialog as Form1 opens it.
    public class ListSingleSavingTests
    {
        /// <summary>
        /// Tabs 0 to 2 are the three contact grids. Crossed with four formats, this gives 12 cases.
        /// </summary>
        public static TheoryData<int, string> TabsAndFormats()
        {
            return Exported.WithEachFormat(0, 1, 2);
        }

        [Fact]
        public void BrowseMakesANewDestinationFolder()
        {
            using (TempFolder folder = new TempFolder())
            using (Form1 form1 = AddressBook.Open(folder.Path))
            {
                Driver driver = Driver.Browse(form1.Button2.PerformClick, folder.Path);
                string made = Directory.GetDirectories(folder.Path).Single();
                // This dialog's folder name has no hyphen before the timestamp, unlike the one
                // made by SaveContacts.
                Assert.Matches(@"/Renrabex_IncrediContact\d{4}-\d\d-\d\d \d{6}$", made);
                // Destination may use backslashes, while GetDirectories returns forward slashes
                // here.
                Assert.Equal(made, driver.Destination.Replace('\\', '/'));
                // The log line has a space after the ellipsis, before the path.
                Assert.EndsWith(Environment.NewLine + "Select Saving File path... " + driver.Destination, driver.Log);
                Assert.Empty(driver.Messages);
            }
        }

        [Fact]
        public void BrowseWhereNoFolderCanBeMadeSetsNoMissingDestination()
        {
            using (TempFolder folder = new TempFolder())
            using (Form1 form1 = AddressBook.Open(folder.Path))
            {
                // New folders cannot be made under /proc. Expect one error message, with
                // Destination still an existing folder.
                Driver driver = Driver.Browse(form1.Button2.PerformClick, "/proc");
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
                Driver driver = Driver.Save(form1.Button2.PerformClick, "CSV", "");
                Assert.Equal(new[] { "Please select destination path! where you want to save" }, driver.Messages);
                Assert.EndsWith(Environment.NewLine + "Please select destination path! where you want to save", driver.Log);
                // Nothing but the database may be written when there is no destination.
                Assert.Equal(new[] { "contacts.db" }, Directory.GetFiles(folder.Path).Select(Path.GetFileName));
            }
        }

        [Theory]
        [MemberData(nameof(TabsAndFormats))]
        public void ExportsTheContactSelectedInTheTabInView(int tab, string format)
        {
            using (TempFolder folder = new TempFolder())
            using (Form1 form1 = AddressBook.Open(folder.Path))
            {
                DataGridView gridView = new[] { form1.GridView1, form1.GridView2, form1.GridView3 }[tab];
                form1.TabControl1.SelectedIndex = tab;
                // On the All tab, row 1 is Bob Stone. Favourite holds only Ann Lee and Suggested
                // only Bob Stone, hence row 0 there.
                gridView.CurrentCell = gridView.Rows[tab == 0 ? 1 : 0].Cells[0];
                Driver driver = Driver.Save(form1.Button2.PerformClick, format, folder.Path);
                // The message names the tab's list even though only one contact is exported.
                string done = "IncrediMail " + new[] { "All", "Favourite", "Suggested" }[tab] + " Contacts is Export To " + Exported.Word(format) + " successfully";
                Assert.Equal(new[] { done }, driver.Messages);
                Assert.EndsWith(done, driver.Log);
                Exported.Check(folder.Path, format, tab == 1 ? "Ann Lee" : "Bob Stone");
            }
        }

        [Theory]
        [MemberData(nameof(SaveContactsTests.Formats), MemberType = typeof(SaveContactsTests))]
        public void ExportsTheSelectedGroupIntoItsFolder(string format)
        {
            using (TempFolder folder = new TempFolder())
            using (Form1 form1 = AddressBook.Open(folder.Path))
            {
                // Tab 3 is Groups. Column 1 holds the group name, and row 0 is Family.
                form1.TabControl1.SelectedIndex = 3;
                form1.GridView4.CurrentCell = form1.GridView4.Rows[0].Cells[1];
                Driver driver = Driver.Save(form1.Button2.PerformClick, format, folder.Path);
                string done = "IncrediMail group Contacts is Export To " + Exported.Word(format) + " successfully";
                Assert.Equal(new[] { done }, driver.Messages);
                // Only the log is matched without regard to case.
                Assert.EndsWith(done, driver.Log, StringComparison.OrdinalIgnoreCase);
                // A group export goes into a subfolder named after the group.
                Assert.Equal(new[] { "Family" }, Directory.GetDirectories(folder.Path).Select(Path.GetFileName));
                Exported.Check(Path.Combine(folder.Path, "Family"), format, "Ann Lee", "Cy Park");
            }
        }

        [Fact]
        public void SavingToAMissingFolderShowsTheError()
        {
            using (TempFolder folder = new TempFolder())
            using (Form1 form1 = AddressBook.Open(folder.Path))
            {
                Driver driver = Driver.Save(form1.Button2.PerformClick, "CSV", Path.Combine(folder.Path, "gone"));
                // The message is the text of the missing-directory exception.
                Assert.StartsWith("Could not find a part of the path", Assert.Single(driver.Messages));
                Assert.DoesNotContain("successfully", driver.Log);
            }
        }

        [Fact]
        public void CancelClosesTheDialog()
        {
            using (TempFolder folder = new TempFolder())
            using (Form1 form1 = AddressBook.Open(folder.Path))
            {
                ListSingleSaving shown = null;
                Driver driver = new Driver().Run(form1.Button2.PerformClick, dialog =>
                {
                    // The dialog is kept so its visibility can be checked after Run returns.
                    shown = (ListSingleSaving)dialog;
                    shown.Button3.PerformClick();
                });
                Assert.Empty(driver.Messages);
                Assert.False(shown.Visible);
            }
        }
    }
}
