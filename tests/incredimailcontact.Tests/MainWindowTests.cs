using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace incredimailcontact.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void TabsListAllFavouriteSuggestedContactsAndGroups()
        {
            using (TempFolder folder = new TempFolder())
            using (Form1 form1 = AddressBook.Open(folder.Path))
            {
                Assert.Equal(new[] { "All Contacts", "Favourite", "Suggested", "Groups" }, form1.TabControl1.TabPages.Cast<TabPage>().Select(page => page.Text));
                // Column 2 holds the display name. The seeded book has three contacts, with Ann
                // Lee as favourite and Bob Stone as suggested.
                Assert.Equal(new[] { "Ann Lee", "Bob Stone", "Cy Park" }, Column(form1.GridView1, 2));
                Assert.Equal(new[] { "Ann Lee" }, Column(form1.GridView2, 2));
                Assert.Equal(new[] { "Bob Stone" }, Column(form1.GridView3, 2));
                // In the Groups grid the name is in column 1.
                Assert.Equal(new[] { "Family", "Work" }, Column(form1.GridView4, 1));
            }
        }

        [Fact]
        public void StartingWithoutAnAddressBookAsksForOne()
        {
            MethodInfo main = typeof(Form1).Assembly.EntryPoint;
            // Run collects the message box shown when the entry point is started with no
            // arguments.
            Driver driver = new Driver().Run(() => main.Invoke(null, new object[] { new string[0] }));
            Assert.Equal(new[] { "Please start with the IncrediMail address book path! which you want to convert" }, driver.Messages);
        }

        private static string[] Column(DataGridView gridView, int index)
        {
            // A cell with a null Value throws here.
            return gridView.Rows.Cast<DataGridViewRow>().Select(row => row.Cells[index].Value.ToString()).ToArray();
        }
    }
}
