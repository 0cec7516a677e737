/*
 * Exports an address book, held in grids that a caller supplies, to CSV files, a new PST store,
 * MSG files or vCard files. For groups, it reads the members from a SQLite connection. Before the
 * form loads, the caller assigns the grids, the connection and SoftwareAs. Browse makes a
 * timestamped destination folder, and Save File reads two rows of radio buttons: one picks the
 * source (all, favourites, suggested or groups) and the other the format, which together choose
 * one of sixteen converters. The MSG, vCard and PST converters open a Redemption RDOSession, copy
 * cells 1 to 10 of each row into an RDOContactItem and save it, while the CSV converters stream
 * the grid cells to a text file through CsvValue. Session, the path fields and the per-contact
 * strings are shared fields that each converter overwrites row by row and group by group.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Finisar.SQLite;
using Redemption;

namespace incredimailcontact
{
    /// <summary>
    /// Every export runs synchronously inside Button2_Click on the UI thread, so the dialog does
    /// not respond until the chosen converter returns.
    /// </summary>
    public class SaveContacts : Form
    {
        /// <summary>
        /// This is the running log. Each step appends a line after Environment.NewLine, and the
        /// whole string is then copied into RichTextBox1, so the box always shows everything since
        /// the form opened.
        /// </summary>
        private string logmsg;

        /// <summary>
        /// A new adapter is built for every group query in the OpenGroupsContactTable methods, and
        /// it fills GrContset from sql_con_cmd.
        /// </summary>
        private SQLiteDataAdapter groupContactsAdapter;

        public static bool chkopen;

        /// <summary>
        /// This is the connection assigned through the sqldata setter. Only the four group
        /// exporters query it, so it can stay unassigned when groups are never exported.
        /// </summary>
        public SQLiteConnection sql_con_cmd;

        public SQLiteCommand sql_cmd;

        /// <summary>
        /// It is Reset before every Fill, so Tables[0] is always the current group's result set
        /// rather than rows added onto the previous group's table.
        /// </summary>
        public DataSet GrContset = new DataSet();

        /// <summary>
        /// Each converter creates and logs on a new Redemption session here. In group exports the
        /// per-group method creates it and the calling loop logs it off, so this field carries the
        /// session across that call.
        /// </summary>
        private RDOSession Session;

        /// <summary>
        /// This grid is the source for 'export all' and for the count in Label1. Rows are read by
        /// cell position in the same column order as the group query: ContactID, email, display
        /// name, first, last, phone, phone 2, mobile, website, address, notes.
        /// </summary>
        private DataGridView GridView1;

        private RDOContactItem rContact;

        /// <summary>
        /// Holds the current group's member table. It is bound to GridView5 so that group exports
        /// walk it with the same DataGridViewRow loop used for the other sources.
        /// </summary>
        private DataTable grseldata = new DataTable();

        /// <summary>
        /// This grid is the source for favourite exports, and its row count is shown in Label7.
        /// </summary>
        private DataGridView GridView2;

        /// <summary>
        /// This grid is the source for suggested exports, and its row count is shown in Label8.
        /// </summary>
        private DataGridView GridView3;

        /// <summary>
        /// Lists the groups, with the group id in cell 0 and the group name in cell 1, one group
        /// per row. Its row count is shown in Label9.
        /// </summary>
        private DataGridView GridView4;

        /// <summary>
        /// This work grid is rebound to each group's query result before that group's rows are
        /// exported.
        /// </summary>
        private DataGridView GridView5;

        /// <summary>
        /// The destination folder, copied from TextBox1 at the start of each export.
        /// </summary>
        private string savingPath;

        private string count;

        private string Contactname;

        /// <summary>
        /// The full path of the file being written at the moment: the CSV file, the PST file, or
        /// the current contact's MSG or vCard file.
        /// </summary>
        private string savingPath1;

        /// <summary>
        /// Two backslashes followed by the new store's display name. GetFolderFromPath treats this
        /// as the root of that store.
        /// </summary>
        private string StrorePath;

        private string FolderName;

        /// <summary>
        /// The root folder of the newly attached PST store. The Contacts folder is added under it.
        /// </summary>
        private RDOFolder rdoTempFolder;

        private RDOFolder rdoFolder;

        /// <summary>
        /// The folder that Contacttosave adds contact items to. It is looked up by path after the
        /// store is attached.
        /// </summary>
        private RDOFolder contactsFolder;

        private string groupid;

        /// <summary>
        /// FullName and the strings that follow are per-row scratch values, overwritten from each
        /// grid row just before the contact item is filled from them.
        /// </summary>
        private string FullName;

        private string FirstName;

        private string LastName;

        private string Phone;

        private string Phone2;

        private string Mobile;

        private string address;

        private string weblink;

        private string Notes;

        private string Email;

        private string PstName;

        private string vcffilename;

        /// <summary>
        /// The scratch MSG path in the temp folder that vCard exports build each contact on before
        /// saving it as a vCard.
        /// </summary>
        private string tempPath;

        /// <summary>
        /// The per-group subfolder under the destination, named after the sanitized group name.
        /// </summary>
        private string savingPath2;

        private string msgfilename;

        private string groupname;

        private IContainer components;

        internal Label Label10;

        internal GroupBox GroupBox3;

        internal CheckBox CheckBox1;

        internal Label Label1;

        internal Label Label9;

        internal Label Label8;

        internal Label Label7;

        internal RadioButton RadioButton10;

        internal RadioButton RadioButton9;

        internal RadioButton RadioButton8;

        internal RadioButton RadioButton6;

        internal RadioButton RadioButton5;

        internal GroupBox GroupBox4;

        internal GroupBox GroupBox2;

        internal RichTextBox RichTextBox1;

        internal Button Button3;

        internal Button Button2;

        internal FolderBrowserDialog FolderBrowserDialog1;

        internal Button Button1;

        internal TextBox TextBox1;

        internal Label Label4;

        internal RadioButton RadioButton4;

        internal RadioButton RadioButton3;

        internal RadioButton RadioButton2;

        internal RadioButton RadioButton1;

        internal Label Label5;

        internal GroupBox GroupBox1;

        private SaveFileDialog saveFileDialog1;

        /// <summary>
        /// The dialog starts in 'export all' mode, with the category box disabled, the all-contacts
        /// box enabled and the log primed with the first instruction. RadioButton5 is already
        /// checked by InitializeComponent, so setting it again here changes nothing and raises no
        /// CheckedChanged.
        /// </summary>
        public SaveContacts()
        {
            this.InitializeComponent();
            this.logmsg = "Selected Export All Contact Method." + Environment.NewLine + "Please Select Saving File path...  Click Browse Button.";
            this.RichTextBox1.Text = this.logmsg;
            this.RadioButton5.Checked = true;
            this.RadioButton6.Checked = false;
            this.GroupBox4.Enabled = false;
            this.GroupBox3.Enabled = true;
            this.CheckBox1.Checked = true;
        }

        /// <summary>
        /// Browse: after the user picks a folder, creates a new subfolder in it whose name is a
        /// fixed prefix plus the current time (year-month-day, then hours, minutes and seconds with
        /// no separators). That subfolder then becomes the export destination shown in TextBox1.
        /// </summary>
        private void Button1_Click(object sender, EventArgs e)
        {
            DialogResult dialogResult = this.FolderBrowserDialog1.ShowDialog();
            // The format has a resolution of one second, so two successful Browse clicks within
            // the same second aim at the same folder name.
            string time = DateTime.Now.ToString("yyyy-MM-dd HHmmss");
            if (dialogResult == DialogResult.OK)
            {
                this.TextBox1.Text = this.FolderBrowserDialog1.SelectedPath;
                // TextBox1 already holds the chosen parent folder at this point. Both the early
                // return for an existing folder and the catch below leave it that way, so a later
                // export writes straight into the parent.
                DirectoryInfo directoryInfo = new DirectoryInfo(this.TextBox1.Text + "\\Renrabex_IncrediContact-" + time);
                try
                {
                    if (directoryInfo.Exists)
                    {
                        Console.WriteLine("That path exists already.");
                        return;
                    }
                    directoryInfo.Create();
                }
                catch (Exception exception)
                {
                    // A failed Create shows the full exception text and leaves the log unchanged.
                    MessageBox.Show(exception.ToString());
                    return;
                }
                // DirectoryInfo.ToString returns the path the object was built from, so this is
                // the chosen folder plus the new timestamped name.
                this.TextBox1.Text = directoryInfo.ToString();
                this.logmsg = this.logmsg + Environment.NewLine + "Select Saving Path..." + this.TextBox1.Text;
                RichTextBox1.Text = logmsg;
            }
        }

        /// <summary>
        /// These are write-only setters. The caller must assign grids 1 to 4 before the form is
        /// shown, because SaveContacts_Load reads their row counts, and must assign grid 5 before
        /// any group export.
        /// </summary>
        public DataGridView dataGridViews1
        {
            set
            {
                this.GridView1 = value;
            }
        }

        public DataGridView dataGridViews2
        {
            set
            {
                this.GridView2 = value;
            }
        }

        public DataGridView dataGridViews3
        {
            set
            {
                this.GridView3 = value;
            }
        }

        public DataGridView dataGridViews4
        {
            set
            {
                this.GridView4 = value;
            }
        }

        public DataGridView dataGridViews5
        {
            set
            {
                this.GridView5 = value;
            }
        }

        /// <summary>
        /// Supplies the open SQLite connection used by the group exporters. The form never opens or
        /// closes it.
        /// </summary>
        public SQLiteConnection sqldata
        {
            set
            {
                this.sql_con_cmd = value;
            }
        }

        /// <summary>
        /// It is compared with the exact strings "Demo" and "Full". Any other value applies neither
        /// the demo limits nor the categorized branch of Button2_Click, while still letting
        /// RadioButton6 enable the category box.
        /// </summary>
        public string SoftwareAs { get; set; }

        /// <summary>
        /// Shows the row counts of the four source grids, which may include a grid's new-row
        /// placeholder, and sets the window title from SoftwareAs.
        /// </summary>
        private void SaveContacts_Load(object sender, EventArgs e)
        {
            this.Label1.Text = this.GridView1.Rows.Count.ToString();
            this.Label7.Text = this.GridView2.Rows.Count.ToString();
            this.Label8.Text = this.GridView3.Rows.Count.ToString();
            this.Label9.Text = this.GridView4.Rows.Count.ToString();
            // Only the exact string "Demo" selects the demo title. Every other value, including
            // null, gets the full title.
            if (this.SoftwareAs == "Demo")
            {
                this.Text = "Altenix Incredimail Address Book Converter : - Demo Version 1.0 (Outlook 64-bit Supported)";
                return;
            }
            this.Text = "Altenix Incredimail Address Book Converter : - Full Version 1.0 (Outlook 64-bit Supported)";
        }

        /// <summary>
        /// Save File: in 'export all' mode (RadioButton5), RadioButton1 to 4 pick CSV, PST store,
        /// MSG or vCard. In categorized mode, RadioButton8, 9 or 10 pick favourites, suggested or
        /// groups, and the same four buttons pick the format. When no matching button is checked,
        /// nothing runs and no message appears.
        /// </summary>
        private void Button2_Click(object sender, EventArgs e)
        {
            // The demo notice only informs the user, and execution continues to the export below.
            if (this.SoftwareAs == "Demo")
            {
                MessageBox.Show("Demo version software only convert 5 contact");
            }
            // TextBox1 is disabled for typing, so it stays empty until Browse has succeeded at
            // least once.
            if (this.TextBox1.Text == "")
            {
                MessageBox.Show("Please select destination path! where you want to save", "Altenix Incredimail Address Book Converter", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.logmsg = this.logmsg + Environment.NewLine + "Please select destination path! where you want to save";
                this.RichTextBox1.Text = this.logmsg;
            }
            else
            {
                // The format checks run in order 1 to 4. Only one radio button in GroupBox1 can be
                // checked, so exactly one converter runs or none does.
                if (this.RadioButton5.Checked)
                {
                    if (this.RadioButton1.Checked)
                    {
                        this.ConvertToCsvAll();
                        return;
                    }
                    if (this.RadioButton2.Checked)
                    {
                        this.ConvertToPstAll();
                        return;
                    }
                    if (this.RadioButton3.Checked)
                    {
                        this.ConvertToMsgAll();
                        return;
                    }
                    if (this.RadioButton4.Checked)
                    {
                        this.ConvertToAllVCard();
                        return;
                    }
                }
                else if (this.RadioButton6.Checked && this.SoftwareAs == "Full")
                {
                    // The category branch runs only when SoftwareAs is "Full".
                    // RadioButton6_CheckedChanged already switches Demo users back to
                    // RadioButton5.
                    if (this.RadioButton8.Checked)
                    {
                        if (this.RadioButton1.Checked)
                        {
                            this.ConvertFavirateToCsv();
                            return;
                        }
                        if (this.RadioButton2.Checked)
                        {
                            this.ConvertFavirateToPst();
                            return;
                        }
                        if (this.RadioButton3.Checked)
                        {
                            this.ConvertFavirateToMsg();
                            return;
                        }
                        if (this.RadioButton4.Checked)
                        {
                            this.ConvertFavirateToVcard();
                            return;
                        }
                    }
                    else if (this.RadioButton9.Checked)
                    {
                        if (this.RadioButton1.Checked)
                        {
                            this.ConvertSuggestedToCsv();
                            return;
                        }
                        if (this.RadioButton2.Checked)
                        {
                            this.ConvertSuggestedToPst();
                            return;
                        }
                        if (this.RadioButton3.Checked)
                        {
                            this.ConvertSuggestedToMsg();
                            return;
                        }
                        if (this.RadioButton4.Checked)
                        {
                            this.ConvertSuggestedToVcard();
                            return;
                        }
                    }
                    else if (this.RadioButton10.Checked)
                    {
                        if (this.RadioButton1.Checked)
                        {
                            this.ConvertGroupToCsv();
                            return;
                        }
                        if (this.RadioButton2.Checked)
                        {
                            this.ConvertGroupToPst();
                            return;
                        }
                        if (this.RadioButton3.Checked)
                        {
                            this.ConvertGroupToMsg();
                            return;
                        }
                        if (this.RadioButton4.Checked)
                        {
                            this.ConvertGroupToVcard();
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Exports one group as vCards into a subfolder named after the group. It queries the
        /// members into GridView5, logs a new session on and writes one .vcf file per member.
        /// Anything thrown in the session or row loop shows a message and returns false, which
        /// stops ConvertGroupToVcard at this group. The folder creation and the query run before
        /// the try, so their exceptions reach the caller.
        /// </summary>
        private bool OpenGroupsContactTablesavetoallvcf(string grovalue, string gruname)
        {
            // The group name becomes a folder name, so characters invalid in file names are
            // replaced first; for example, Work/Home becomes Work_Home.
            gruname = ToFileName(gruname);
            this.sql_cmd = this.sql_con_cmd.CreateCommand();
            long groupKey;
            // Parsing to long means only a number reaches the SQL text. When the id does not
            // parse, groupKey stays 0 and the query asks for GroupID 0.
            long.TryParse(grovalue, out groupKey);
            // Members are found through the groupsmembers link table. The column order of this
            // SELECT fixes the cell positions 0 to 10 that the loop below reads.
            string selectCommandText = " SELECT ContactID,Email,DisplayName,FirstName,LastName,Phone,Phone2,Mobile,WebSite,Address,Notes FROM contacts WHERE contacts.ContactID in (select groupsmembers.MemberID from groupsmembers where groupsmembers.GroupID =" + groupKey + ")";
            this.groupContactsAdapter = new SQLiteDataAdapter(selectCommandText, this.sql_con_cmd);
            this.GrContset.Reset();
            this.groupContactsAdapter.Fill(this.GrContset);
            // Binding the new table makes GridView5's rows the members of this group only.
            this.grseldata = this.GrContset.Tables[0];
            this.GridView5.DataSource = this.grseldata;
            this.savingPath = this.TextBox1.Text;
            // DirectoryInfo.Create does nothing when the folder already exists, so two groups
            // whose names sanitize to the same text share one folder.
            DirectoryInfo directoryInfo = new DirectoryInfo(this.savingPath + "\\" + gruname);
            directoryInfo.Create();
            this.savingPath2 = directoryInfo.ToString();
            try
            {
                this.Session = new RDOSession();
                this.Session.Logon("", null, null, null, null, null);
                // Records each file path handed out in this call, ignoring case. Two members named
                // Ann Lee therefore get 'Ann Lee.vcf' and 'Ann Lee (2).vcf' instead of the second
                // file replacing the first.
                HashSet<string> savedFiles = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                foreach (DataGridViewRow dataGridViewRow in this.GridView5.Rows)
                {
                    // Cell 0 (ContactID) is not used, and cells 1 to 10 follow the SELECT list in
                    // order.
                    this.Email = dataGridViewRow.Cells[1].Value.ToString();
                    this.FullName = dataGridViewRow.Cells[2].Value.ToString();
                    this.FirstName = dataGridViewRow.Cells[3].Value.ToString();
                    this.LastName = dataGridViewRow.Cells[4].Value.ToString();
                    this.Phone = dataGridViewRow.Cells[5].Value.ToString();
                    this.Phone2 = dataGridViewRow.Cells[6].Value.ToString();
                    this.Mobile = dataGridViewRow.Cells[7].Value.ToString();
                    this.weblink = dataGridViewRow.Cells[8].Value.ToString();
                    this.address = dataGridViewRow.Cells[9].Value.ToString();
                    this.Notes = dataGridViewRow.Cells[10].Value.ToString();
                    // LoggedOn is checked for every row. If logon did not take effect, the rows
                    // are read but nothing is written, and the method still returns true.
                    if (this.Session.LoggedOn)
                    {
                        this.vcffilename = ToFileName(this.FullName);
                        // For example, savingPath2 D:\out\Friends and FullName 'Ann Lee' give
                        // D:\out\Friends\Ann Lee.vcf, or 'Ann Lee (2).vcf' if that name was
                        // already used in this group.
                        this.savingPath1 = NewFilePath(savedFiles, this.savingPath2 + "\\" + this.vcffilename, ".vcf");
                        // A vCard is made by building the contact on a scratch MSG file in the
                        // temp folder and then saving that item in vCard format, so only the .vcf
                        // file lands in the destination. Every contact reuses the same scratch
                        // path.
                        this.tempPath = Path.GetTempPath() + "\\test.msg";
                        this.rContact = (RDOContactItem)this.Session.CreateMessageFromMsgFile(this.tempPath, "IPM.Contact", "2");
                        this.rContact.FirstName = this.FirstName;
                        this.rContact.LastName = this.LastName;
                        this.rContact.FullName = this.FullName;
                        this.rContact.Email1Address = this.Email;
                        this.rContact.Email1DisplayName = this.Email;
                        this.rContact.HomeTelephoneNumber = this.Phone;
                        this.rContact.Business2TelephoneNumber = this.Phone2;
                        this.rContact.MobileTelephoneNumber = this.Mobile;
                        this.rContact.BusinessAddress = this.address;
                        this.rContact.WebPage = this.weblink;
                        this.rContact.Body = this.Notes;
                        // SaveAs with olVCard writes the contact in vCard format to savingPath1.
                        this.rContact.SaveAs(this.savingPath1, rdoSaveAsType.olVCard);
                    }
                }
            }
            catch
            {
                MessageBox.Show("Unable to access outlook redemption sessions.");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Walks GridView4 and exports one group per row, logging that group's session off before
        /// moving to the next. When a group's method returns false, this loop returns at once,
        /// skipping the success message and that group's logoff. Logoff errors are swallowed so
        /// that later groups still run.
        /// </summary>
        private void ConvertGroupToVcard()
        {
            foreach (DataGridViewRow dataGridViewRow in GridView4.Rows)
            {
                groupid = dataGridViewRow.Cells[0].Value.ToString();
                groupname = dataGridViewRow.Cells[1].Value.ToString();
                if (!this.OpenGroupsContactTablesavetoallvcf(this.groupid, this.groupname))
                {
                    return;
                }
                try
                {
                    Session.Logoff();
                }
                catch
                {
                }
            }
            MessageBox.Show("IncrediMail group Contacts is Export To VCF successfully", "Altenix IncrediMail Contact Conveter", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            this.logmsg = this.logmsg + Environment.NewLine + "IncrediMail Group Contacts is Export To VCF successfully";
            this.RichTextBox1.Text = this.logmsg;
        }

        /// <summary>
        /// Exports one group into its own PST file inside the group's subfolder. It queries the
        /// members into GridView5, logs a session on, attaches a new PST store named with a fixed
        /// prefix plus a timestamp, adds a Contacts folder and then adds one contact item per
        /// member through Contacttosave. Any failure shows a message and returns false.
        /// </summary>
        private bool OpenGroupsContactTablesavetoallPst(string grovalue, string gruname)
        {
            gruname = ToFileName(gruname);
            this.sql_cmd = this.sql_con_cmd.CreateCommand();
            long groupKey;
            long.TryParse(grovalue, out groupKey);
            string selectCommandText = " SELECT ContactID,Email,DisplayName,FirstName,LastName,Phone,Phone2,Mobile,WebSite,Address,Notes FROM contacts WHERE contacts.ContactID in (select groupsmembers.MemberID from groupsmembers where groupsmembers.GroupID =" + groupKey + ")";
            this.groupContactsAdapter = new SQLiteDataAdapter(selectCommandText, this.sql_con_cmd);
            this.GrContset.Reset();
            this.groupContactsAdapter.Fill(this.GrContset);
            this.grseldata = this.GrContset.Tables[0];
            this.GridView5.DataSource = this.grseldata;
            this.savingPath = this.TextBox1.Text;
            DirectoryInfo directoryInfo = new DirectoryInfo(this.savingPath + "\\" + gruname);
            directoryInfo.Create();
            this.savingPath2 = directoryInfo.ToString();
            try
            {
                this.Session = new RDOSession();
                // The timestamp has a resolution of one second. It names both the .pst file and
                // the store, and that store name is reused below to locate the store's root
                // folder.
                string time = DateTime.Now.ToString("yyyy-MM-dd HHmmss");
                this.PstName = "IncredimailContact" + time;
                this.savingPath1 = this.savingPath2 + "\\" + this.PstName + ".pst";
                this.Session.Logon("", null, null, null, null, null);
                if (this.Session.LoggedOn)
                {
                    // Attaches a PST file at savingPath1 to the session under the display name
                    // PstName.
                    this.Session.Stores.AddPSTStore(this.savingPath1, "2", this.PstName);
                    Console.WriteLine("Add Strore successfully");
                    // Folder paths given to GetFolderFromPath start with two backslashes and the
                    // store's display name, so this string addresses the new store's root.
                    this.StrorePath = "\\\\" + this.PstName;
                    this.FolderName = "Contacts";
                    // Errors while creating the folder are ignored here. The lookup that follows
                    // decides whether a Contacts folder exists, and its failure ends this group
                    // with false.
                    try
                    {
                        this.rdoTempFolder = this.Session.GetFolderFromPath(this.StrorePath);
                        this.rdoFolder = this.rdoTempFolder.Folders.Add(this.FolderName, rdoDefaultFolders.olFolderContacts);
                    }
                    catch
                    {
                    }
                    try
                    {
                        this.contactsFolder = this.Session.GetFolderFromPath(this.StrorePath + "\\" + this.FolderName);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                        return false;
                    }
                    // Each member row becomes one contact item in contactsFolder, and
                    // Contacttosave does the field mapping.
                    foreach (DataGridViewRow dataGridViewRow in this.GridView5.Rows)
                    {
                        this.Email = dataGridViewRow.Cells[1].Value.ToString();
                        this.FullName = dataGridViewRow.Cells[2].Value.ToString();
                        this.FirstName = dataGridViewRow.Cells[3].Value.ToString();
                        this.LastName = dataGridViewRow.Cells[4].Value.ToString();
                        this.Phone = dataGridViewRow.Cells[5].Value.ToString();
                        this.Phone2 = dataGridViewRow.Cells[6].Value.ToString();
                        this.Mobile = dataGridViewRow.Cells[7].Value.ToString();
                        this.weblink = dataGridViewRow.Cells[8].Value.ToString();
                        this.address = dataGridViewRow.Cells[9].Value.ToString();
                        this.Notes = dataGridViewRow.Cells[10].Value.ToString();
                        this.Contacttosave(this.contactsFolder, this.Email, this.FirstName, this.LastName, this.FullName, this.Email, this.Phone, this.Phone2, this.Mobile, this.address, this.weblink, this.Notes);
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Unable to access outlook redemption sessions.");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Walks GridView4, writing a separate PST file for each group into that group's subfolder,
        /// and logs the group's session off afterwards. A false return stops the loop without the
        /// success message or that group's logoff. Logoff errors are ignored.
        /// </summary>
        private void ConvertGroupToPst()
        {
            foreach (DataGridViewRow dataGridViewRow in this.GridView4.Rows)
            {
                this.groupid = dataGridViewRow.Cells[0].Value.ToString();
                this.groupname = dataGridViewRow.Cells[1].Value.ToString();
                if (!this.OpenGroupsContactTablesavetoallPst(this.groupid, this.groupname))
                {
                    return;
                }
                // The logoff is wrapped so that a failing logoff does not keep the remaining
                // groups from exporting.
                try
                {
                    this.Session.Logoff();
                }
                catch
                {
                }
            }
            MessageBox.Show("IncrediMail group Contacts is Export To outlook successfully", "Altenix IncrediMail Contact Conveter", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            this.logmsg = this.logmsg + Environment.NewLine + "IncrediMail group Contacts is Export To outlook successfully";
            this.RichTextBox1.Text = this.logmsg;
        }

        /// <summary>
        /// Exports one group as MSG files into a subfolder named after the group, one file per
        /// member, with duplicate display names numbered through NewFilePath. As in the vCard
        /// variant, only the session and row loop are inside the try.
        /// </summary>
        private bool OpenGroupsContactTablesavetoallMsg(string grovalue, string gruname)
        {
            gruname = ToFileName(gruname);
            this.sql_cmd = this.sql_con_cmd.CreateCommand();
            long groupKey;
            long.TryParse(grovalue, out groupKey);
            string selectCommandText = " SELECT ContactID,Email,DisplayName,FirstName,LastName,Phone,Phone2,Mobile,WebSite,Address,Notes FROM contacts WHERE contacts.ContactID in (select groupsmembers.MemberID from groupsmembers where groupsmembers.GroupID =" + groupKey + ")";
            this.groupContactsAdapter = new SQLiteDataAdapter(selectCommandText, this.sql_con_cmd);
            this.GrContset.Reset();
            this.groupContactsAdapter.Fill(this.GrContset);
            this.grseldata = this.GrContset.Tables[0];
            this.GridView5.DataSource = this.grseldata;
            this.savingPath = this.TextBox1.Text;
            DirectoryInfo directoryInfo = new DirectoryInfo(this.savingPath + "\\" + gruname);
            directoryInfo.Create();
            this.savingPath2 = directoryInfo.ToString();
            try
            {
                this.Session = new RDOSession();
                this.Session.Logon("", null, null, null, null, null);
                HashSet<string> savedFiles = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                foreach (DataGridViewRow dataGridViewRow in this.GridView5.Rows)
                {
                    this.Email = dataGridViewRow.Cells[1].Value.ToString();
                    this.FullName = dataGridViewRow.Cells[2].Value.ToString();
                    this.FirstName = dataGridViewRow.Cells[3].Value.ToString();
                    this.LastName = dataGridViewRow.Cells[4].Value.ToString();
                    this.Phone = dataGridViewRow.Cells[5].Value.ToString();
                    this.Phone2 = dataGridViewRow.Cells[6].Value.ToString();
                    this.Mobile = dataGridViewRow.Cells[7].Value.ToString();
                    this.weblink = dataGridViewRow.Cells[8].Value.ToString();
                    this.address = dataGridViewRow.Cells[9].Value.ToString();
                    this.Notes = dataGridViewRow.Cells[10].Value.ToString();
                    if (this.Session.LoggedOn)
                    {
                        this.msgfilename = ToFileName(this.FullName);
                        this.savingPath1 = NewFilePath(savedFiles, this.savingPath2 + "\\" + this.msgfilename, ".msg");
                        // For MSG output the contact is created directly on the destination file,
                        // and Save writes it there. The vCard path instead goes through a scratch
                        // file.
                        this.rContact = (RDOContactItem)this.Session.CreateMessageFromMsgFile(this.savingPath1, "IPM.Contact", "2");
                        this.rContact.FirstName = this.FirstName;
                        this.rContact.LastName = this.LastName;
                        this.rContact.FullName = this.FullName;
                        this.rContact.Email1Address = this.Email;
                        this.rContact.Email1DisplayName = this.Email;
                        this.rContact.HomeTelephoneNumber = this.Phone;
                        this.rContact.Business2TelephoneNumber = this.Phone2;
                        this.rContact.MobileTelephoneNumber = this.Mobile;
                        this.rContact.BusinessAddress = this.address;
                        this.rContact.WebPage = this.weblink;
                        this.rContact.Body = this.Notes;
                        this.rContact.Save();
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Unable to access outlook redemption sessions.");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Walks GridView4 and writes each group's MSG files, logging each group's session off. The
        /// first false return ends the loop without the success message.
        /// </summary>
        private void ConvertGroupToMsg()
        {
            foreach (DataGridViewRow dataGridViewRow in this.GridView4.Rows)
            {
                this.groupid = dataGridViewRow.Cells[0].Value.ToString();
                this.groupname = dataGridViewRow.Cells[1].Value.ToString();
                if (!this.OpenGroupsContactTablesavetoallMsg(this.groupid, this.groupname))
                {
                    return;
                }
                try
                {
                    this.Session.Logoff();
                }
                catch
                {
                }
            }
            MessageBox.Show("IncrediMail group Contacts is Export To MSG successfully", "Altenix IncrediMail Contact Conveter", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            this.logmsg = this.logmsg + Environment.NewLine + "IncrediMail group Contacts is Export To MSG successfully";
            this.RichTextBox1.Text = this.logmsg;
        }

        /// <summary>
        /// Writes one group's members to a file named IncredimailContact.csv in the group's
        /// subfolder, with no MAPI session involved. Every step, including the folder creation and
        /// the query, is inside the try, so any failure shows its message and returns false.
        /// </summary>
        private bool OpenGroupsContactTablesavetoallCsv(string grovalue, string gruname)
        {
            gruname = ToFileName(gruname);
            try
            {
                this.savingPath = this.TextBox1.Text;
                string folderPath;
                DirectoryInfo directoryInfo = new DirectoryInfo(this.savingPath + "\\" + gruname);
                directoryInfo.Create();
                folderPath = directoryInfo.ToString();
                this.Contactname = "IncredimailContact";
                // The file name is fixed and groups differ only by folder. Two groups whose names
                // sanitize alike therefore write the same file, and the later group replaces the
                // earlier one.
                this.savingPath1 = folderPath + "\\" + this.Contactname + ".csv";
                this.sql_cmd = this.sql_con_cmd.CreateCommand();
                long groupKey;
                long.TryParse(grovalue, out groupKey);
                string selectCommandText = " SELECT ContactID,Email,DisplayName,FirstName,LastName,Phone,Phone2,Mobile,WebSite,Address,Notes FROM contacts WHERE contacts.ContactID in (select groupsmembers.MemberID from groupsmembers where groupsmembers.GroupID =" + groupKey + ")";
                this.groupContactsAdapter = new SQLiteDataAdapter(selectCommandText, this.sql_con_cmd);
                this.GrContset.Reset();
                this.groupContactsAdapter.Fill(this.GrContset);
                this.grseldata = this.GrContset.Tables[0];
                this.GridView5.DataSource = this.grseldata;
                StringBuilder stringBuilder = new StringBuilder();
                // A StreamWriter opened with only a path creates or overwrites the file and writes
                // UTF-8.
                StreamWriter streamWriter = new StreamWriter(this.savingPath1);
                this.count = this.GridView5.ColumnCount.ToString();
                int i = 0;
                string header = "";
                // The header takes the grid's column names, each followed by a comma, for example
                // 'ContactID,Email,...,Notes,'. These names are not passed through CsvValue.
                while (i < this.GridView5.Columns.Count)
                {
                    header = header + this.GridView5.Columns[i].Name + ",";
                    i++;
                }
                stringBuilder.Append(header + Environment.NewLine);
                foreach (DataGridViewRow dataGridViewRow in this.GridView5.Rows)
                {
                    // IsNewRow skips the editing placeholder row that a grid shows when users may
                    // add rows, since that row holds no contact.
                    if (!dataGridViewRow.IsNewRow)
                    {
                        for (int j = 0; j < dataGridViewRow.Cells.Count; j++)
                        {
                            // Each cell is escaped by CsvValue and followed by a comma, so every
                            // data line ends with a comma just like the header.
                            stringBuilder.Append(string.Concat(CsvValue(dataGridViewRow.Cells[j].Value), ","));
                        }
                        stringBuilder.Append(Environment.NewLine);
                    }
                }
                // The text already ends with a line break, and WriteLine adds one more, so the
                // file ends with an empty line.
                streamWriter.WriteLine(stringBuilder.ToString());
                streamWriter.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Walks GridView4 and writes one CSV per group. The first group that fails stops the loop,
        /// and that failure's message is the only one the user sees.
        /// </summary>
        private void ConvertGroupToCsv()
        {
            foreach (DataGridViewRow dataGridViewRow in this.GridView4.Rows)
            {
                this.groupid = dataGridViewRow.Cells[0].Value.ToString();
                this.groupname = dataGridViewRow.Cells[1].Value.ToString();
                if (!this.OpenGroupsContactTablesavetoallCsv(this.groupid, this.groupname))
                {
                    return;
                }
            }
            MessageBox.Show("IncrediMail group Contacts is Export To CSV successfully", "Altenix IncrediMail Contact Conveter", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            this.logmsg = this.logmsg + Environment.NewLine + "IncrediMail Group Contacts is Export To CSV successfully";
            this.RichTextBox1.Text = this.logmsg;
        }

        /// <summary>
        /// Writes every GridView3 row as a vCard straight into the destination folder, using the
        /// same scratch-file build as the group version. A failure anywhere, including the logoff,
        /// shows one generic message and skips the success log, and files already written stay on
        /// disk.
        /// </summary>
        private void ConvertSuggestedToVcard()
        {
            this.savingPath = this.TextBox1.Text;
            try
            {
                this.Session = new RDOSession();
                this.Session.Logon("", null, null, null, null, null);
                HashSet<string> savedFiles = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                foreach (DataGridViewRow dataGridViewRow in this.GridView3.Rows)
                {
                    this.Email = dataGridViewRow.Cells[1].Value.ToString();
                    this.FullName = dataGridViewRow.Cells[2].Value.ToString();
                    this.FirstName = dataGridViewRow.Cells[3].Value.ToString();
                    this.LastName = dataGridViewRow.Cells[4].Value.ToString();
                    this.Phone = dataGridViewRow.Cells[5].Value.ToString();
                    this.Phone2 = dataGridViewRow.Cells[6].Value.ToString();
                    this.Mobile = dataGridViewRow.Cells[7].Value.ToString();
                    this.weblink = dataGridViewRow.Cells[8].Value.ToString();
                    this.address = dataGridViewRow.Cells[9].Value.ToString();
                    this.Notes = dataGridViewRow.Cells[10].Value.ToString();
                    if (this.Session.LoggedOn)
                    {
                        this.vcffilename = ToFileName(this.FullName);
                        this.savingPath1 = NewFilePath(savedFiles, this.savingPath + "\\" + this.vcffilename, ".vcf");
                        this.tempPath = Path.GetTempPath() + "\\test.msg";
                        this.rContact = (RDOContactItem)this.Session.CreateMessageFromMsgFile(this.tempPath, "IPM.Contact", "2");
                        this.rContact.FirstName = this.FirstName;
                        this.rContact.LastName = this.LastName;
                        this.rContact.FullName = this.FullName;
                        this.rContact.Email1Address = this.Email;
                        this.rContact.Email1DisplayName = this.Email;
                        this.rContact.HomeTelephoneNumber = this.Phone;
                        this.rContact.Business2TelephoneNumber = this.Phone2;
                        this.rContact.MobileTelephoneNumber = this.Mobile;
                        this.rContact.BusinessAddress = this.address;
                        this.rContact.WebPage = this.weblink;
                        this.rContact.Body = this.Notes;
                        this.rContact.SaveAs(this.savingPath1, rdoSaveAsType.olVCard);
                    }
                }
                // This logoff is not wrapped in its own try, so an error here lands in the catch
                // below instead of reaching the success message.
                this.Session.Logoff();
                MessageBox.Show("IncrediMail Suggested Contacts is Export To VCF successfully", "Altenix IncrediMail Contact Conveter", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.logmsg = this.logmsg + Environment.NewLine + "IncrediMail Suggested Contacts is Export To VCF successfully";
                this.RichTextBox1.Text = this.logmsg;
            }
            catch
            {
                MessageBox.Show("Unable to access outlook redemption sessions.");
            }
        }

        /// <summary>
        /// Writes every GridView3 row as an MSG file in the destination folder, numbering duplicate
        /// display names. Any failure, including at logoff, shows the generic session message and
        /// skips the success log.
        /// </summary>
        private void ConvertSuggestedToMsg()
        {
            this.savingPath = this.TextBox1.Text;
            try
            {
                this.Session = new RDOSession();
                this.Session.Logon("", null, null, null, null, null);
                HashSet<string> savedFiles = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                foreach (DataGridViewRow dataGridViewRow in this.GridView3.Rows)
                {
                    this.Email = dataGridViewRow.Cells[1].Value.ToString();
                    this.FullName = dataGridViewRow.Cells[2].Value.ToString();
                    this.FirstName = dataGridViewRow.Cells[3].Value.ToString();
                    this.LastName = dataGridViewRow.Cells[4].Value.ToString();
                    this.Phone = dataGridViewRow.Cells[5].Value.ToString();
                    this.Phone2 = dataGridViewRow.Cells[6].Value.ToString();
                    this.Mobile = dataGridViewRow.Cells[7].Value.ToString();
                    this.weblink = dataGridViewRow.Cells[8].Value.ToString();
                    this.address = dataGridViewRow.Cells[9].Value.ToString();
                    this.Notes = dataGridViewRow.Cells[10].Value.ToString();
                    if (this.Session.LoggedOn)
                    {
                        this.msgfilename = ToFileName(this.FullName);
                        this.savingPath1 = NewFilePath(savedFiles, this.savingPath + "\\" + this.msgfilename, ".msg");
                        this.rContact = (RDOContactItem)this.Session.CreateMessageFromMsgFile(this.savingPath1, "IPM.Contact", "2");
                        this.rContact.FirstName = this.FirstName;
                        this.rContact.LastName = this.LastName;
                        this.rContact.FullName = this.FullName;
                        this.rContact.Email1Address = this.Email;
                        this.rContact.Email1DisplayName = this.Email;
                        this.rContact.HomeTelephoneNumber = this.Phone;
                        this.rContact.Business2TelephoneNumber = this.Phone2;
                        this.rContact.MobileTelephoneNumber = this.Mobile;
                        this.rContact.BusinessAddress = this.address;
                        this.rContact.WebPage = this.weblink;
                        this.rContact.Body = this.Notes;
                        this.rContact.Save();
                    }
                }
                this.Session.Logoff();
                MessageBox.Show("IncrediMail Suggested Contacts is Export To MSG successfully", "Altenix IncrediMail Contact Conveter", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.logmsg = this.logmsg + Environment.NewLine + "IncrediMail Suggested Contacts is Export To MSG successfully";
                this.RichTextBox1.Text = this.logmsg;
            }
            catch
            {
                MessageBox.Show("Unable to access outlook redemption sessions.");
            }
        }

        /// <summary>
        /// Builds one PST file in the destination folder holding every GridView3 row as a contact
        /// item. Errors from logon through the row loop show the session message and return before
        /// the logoff. The outer catch handles anything else, such as failing to create the
        /// session.
        /// </summary>
        private void ConvertSuggestedToPst()
        {
            this.savingPath = this.TextBox1.Text;
            try
            {
                this.Session = new RDOSession();
                string time = DateTime.Now.ToString("yyyy-MM-dd HHmmss");
                this.PstName = "IncredimailContact" + time;
                this.savingPath1 = this.savingPath + "\\" + this.PstName + ".pst";
                try
                {
                    this.Session.Logon("", null, null, null, null, null);
                    if (this.Session.LoggedOn)
                    {
                        // The store file name and the display name share the timestamp, so each
                        // export within a different second gets its own store.
                        this.Session.Stores.AddPSTStore(this.savingPath1, "2", this.PstName);
                        Console.WriteLine("Add Strore successfully");
                        this.StrorePath = "\\\\" + this.PstName;
                        this.FolderName = "Contacts";
                        try
                        {
                            this.rdoTempFolder = this.Session.GetFolderFromPath(this.StrorePath);
                            this.rdoFolder = this.rdoTempFolder.Folders.Add(this.FolderName, rdoDefaultFolders.olFolderContacts);
                        }
                        catch
                        {
                        }
                        try
                        {
                            this.contactsFolder = this.Session.GetFolderFromPath(this.StrorePath + "\\" + this.FolderName);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                            return;
                        }
                        foreach (DataGridViewRow dataGridViewRow in this.GridView3.Rows)
                        {
                            this.Email = dataGridViewRow.Cells[1].Value.ToString();
                            this.FullName = dataGridViewRow.Cells[2].Value.ToString();
                            this.FirstName = dataGridViewRow.Cells[3].Value.ToString();
                            this.LastName = dataGridViewRow.Cells[4].Value.ToString();
                            this.Phone = dataGridViewRow.Cells[5].Value.ToString();
                            this.Phone2 = dataGridViewRow.Cells[6].Value.ToString();
                            this.Mobile = dataGridViewRow.Cells[7].Value.ToString();
                            this.weblink = dataGridViewRow.Cells[8].Value.ToString();
                            this.address = dataGridViewRow.Cells[9].Value.ToString();
                            this.Notes = dataGridViewRow.Cells[10].Value.ToString();
                            this.Contacttosave(this.contactsFolder, this.Email, this.FirstName, this.LastName, this.FullName, this.Email, this.Phone, this.Phone2, this.Mobile, this.address, this.weblink, this.Notes);
                        }
                    }
                }
                catch
                {
                    MessageBox.Show("Unable to access outlook redemption sessions.");
                    return;
                }
                try
                {
                    this.Session.Logoff();
                }
                catch
                {
                }
                MessageBox.Show("IncrediMail Suggested Contacts is Export To outlook successfully", "Altenix IncrediMail Contact Conveter", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.logmsg = this.logmsg + Environment.NewLine + "IncrediMail Suggested Contacts is Export To outlook successfully";
                this.RichTextBox1.Text = this.logmsg;
            }
            catch
            {
                MessageBox.Show("Unable to access outlook redemption sessions.");
            }
        }

        /// <summary>
        /// Writes GridView3 to IncredimailContact.csv in the destination folder. The favourite and
        /// all-contacts CSV exporters use the same name and folder, so exporting another source to
        /// CSV afterwards replaces this file.
        /// </summary>
        private void ConvertSuggestedToCsv()
        {
            this.savingPath = this.TextBox1.Text;
            try
            {
                this.Contactname = "IncredimailContact";
                // The path is built inside the try, so a failure to open the file shows the
                // exception message and writes nothing.
                this.savingPath1 = this.savingPath + "\\" + this.Contactname + ".csv";
                StringBuilder stringBuilder = new StringBuilder();
                StreamWriter streamWriter = new StreamWriter(this.savingPath1);
                this.count = this.GridView3.ColumnCount.ToString();
                int i = 0;
                string header = "";
                while (i < this.GridView3.Columns.Count)
                {
                    header = header + this.GridView3.Columns[i].Name + ",";
                    i++;
                }
                stringBuilder.Append(header + Environment.NewLine);
                foreach (DataGridViewRow dataGridViewRow in this.GridView3.Rows)
                {
                    if (!dataGridViewRow.IsNewRow)
                    {
                        for (int j = 0; j < dataGridViewRow.Cells.Count; j++)
                        {
                            stringBuilder.Append(string.Concat(CsvValue(dataGridViewRow.Cells[j].Value), ","));
                        }
                        stringBuilder.Append(Environment.NewLine);
                    }
                }
                // Close, which flushes the writer, runs only after the user dismisses the success
                // message box.
                streamWriter.WriteLine(stringBuilder.ToString());
                MessageBox.Show("IncrediMail Suggested Contacts is Export To CSV successfully", "Altenix IncrediMail Contact Conveter", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.logmsg = this.logmsg + Environment.NewLine + "IncrediMail Suggested Contacts is Export To CSV successfully";
                this.RichTextBox1.Text = this.logmsg;
                streamWriter.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Writes every GridView2 row as a vCard into the destination folder. Unlike the suggested
        /// variant, the logoff here is wrapped, so a failing logoff still leads to the success
        /// message.
        /// </summary>
        private void ConvertFavirateToVcard()
        {
            this.savingPath = this.TextBox1.Text;
            try
            {
                this.Session = new RDOSession();
                this.Session.Logon("", null, null, null, null, null);
                HashSet<string> savedFiles = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                foreach (DataGridViewRow dataGridViewRow in this.GridView2.Rows)
                {
                    this.Email = dataGridViewRow.Cells[1].Value.ToString();
                    this.FullName = dataGridViewRow.Cells[2].Value.ToString();
                    this.FirstName = dataGridViewRow.Cells[3].Value.ToString();
                    this.LastName = dataGridViewRow.Cells[4].Value.ToString();
                    this.Phone = dataGridViewRow.Cells[5].Value.ToString();
                    this.Phone2 = dataGridViewRow.Cells[6].Value.ToString();
                    this.Mobile = dataGridViewRow.Cells[7].Value.ToString();
                    this.weblink = dataGridViewRow.Cells[8].Value.ToString();
                    this.address = dataGridViewRow.Cells[9].Value.ToString();
                    this.Notes = dataGridViewRow.Cells[10].Value.ToString();
                    if (this.Session.LoggedOn)
                    {
                        this.vcffilename = ToFileName(this.FullName);
                        this.savingPath1 = NewFilePath(savedFiles, this.savingPath + "\\" + this.vcffilename, ".vcf");
                        this.tempPath = Path.GetTempPath() + "\\test.msg";
                        this.rContact = (RDOContactItem)this.Session.CreateMessageFromMsgFile(this.tempPath, "IPM.Contact", "2");
                        this.rContact.FirstName = this.FirstName;
                        this.rContact.LastName = this.LastName;
                        this.rContact.FullName = this.FullName;
                        this.rContact.Email1Address = this.Email;
                        this.rContact.Email1DisplayName = this.Email;
                        this.rContact.HomeTelephoneNumber = this.Phone;
                        this.rContact.Business2TelephoneNumber = this.Phone2;
                        this.rContact.MobileTelephoneNumber = this.Mobile;
                        this.rContact.BusinessAddress = this.address;
                        this.rContact.WebPage = this.weblink;
                        this.rContact.Body = this.Notes;
                        this.rContact.SaveAs(this.savingPath1, rdoSaveAsType.olVCard);
                    }
                }
                try
                {
                    this.Session.Logoff();
                }
                catch
                {
                }
                MessageBox.Show("IncrediMail Favourite Contacts is Export To VCF successfully", "Altenix IncrediMail Contact Conveter", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.logmsg = this.logmsg + Environment.NewLine + "IncrediMail Favourite Contacts is Export To VCF successfully";
                this.RichTextBox1.Text = this.logmsg;
            }
            catch
            {
                MessageBox.Show("Unable to access outlook redemption sessions.");
            }
        }

        /// <summary>
        /// Writes every GridView2 row as an MSG file into the destination folder. Errors show the
        /// exception's own message rather than the generic session text.
        /// </summary>
        private void ConvertFavirateToMsg()
        {
            this.savingPath = this.TextBox1.Text;
            try
            {
                this.Session = new RDOSession();
                this.Session.Logon("", null, null, null, null, null);
                HashSet<string> savedFiles = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                foreach (DataGridViewRow dataGridViewRow in this.GridView2.Rows)
                {
                    this.Email = dataGridViewRow.Cells[1].Value.ToString();
                    this.FullName = dataGridViewRow.Cells[2].Value.ToString();
                    this.FirstName = dataGridViewRow.Cells[3].Value.ToString();
                    this.LastName = dataGridViewRow.Cells[4].Value.ToString();
                    this.Phone = dataGridViewRow.Cells[5].Value.ToString();
                    this.Phone2 = dataGridViewRow.Cells[6].Value.ToString();
                    this.Mobile = dataGridViewRow.Cells[7].Value.ToString();
                    this.weblink = dataGridViewRow.Cells[8].Value.ToString();
                    this.address = dataGridViewRow.Cells[9].Value.ToString();
                    this.Notes = dataGridViewRow.Cells[10].Value.ToString();
                    if (this.Session.LoggedOn)
                    {
                        this.msgfilename = ToFileName(this.FullName);
                        this.savingPath1 = NewFilePath(savedFiles, this.savingPath + "\\" + this.msgfilename, ".msg");
                        this.rContact = (RDOContactItem)this.Session.CreateMessageFromMsgFile(this.savingPath1, "IPM.Contact", "2");
                        this.rContact.FirstName = this.FirstName;
                        this.rContact.LastName = this.LastName;
                        this.rContact.FullName = this.FullName;
                        this.rContact.Email1Address = this.Email;
                        this.rContact.Email1DisplayName = this.Email;
                        this.rContact.HomeTelephoneNumber = this.Phone;
                        this.rContact.Business2TelephoneNumber = this.Phone2;
                        this.rContact.MobileTelephoneNumber = this.Mobile;
                        this.rContact.BusinessAddress = this.address;
                        this.rContact.WebPage = this.weblink;
                        this.rContact.Body = this.Notes;
                        this.rContact.Save();
                    }
                }
                try
                {
                    this.Session.Logoff();
                }
                catch
                {
                }
                MessageBox.Show("IncrediMail Favourite Contacts is Export To MSG successfully", "Altenix IncrediMail Contact Conveter", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.logmsg = this.logmsg + Environment.NewLine + "IncrediMail Favourite Contacts is Export To MSG successfully";
                this.RichTextBox1.Text = this.logmsg;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Builds one PST file in the destination folder holding every GridView2 row. Logon happens
        /// before the inner try, so a logon failure reaches the outer catch and its generic
        /// message.
        /// </summary>
        private void ConvertFavirateToPst()
        {
            this.savingPath = this.TextBox1.Text;
            try
            {
                this.Session = new RDOSession();
                string time = DateTime.Now.ToString("yyyy-MM-dd HHmmss");
                this.PstName = "IncredimailContact" + time;
                this.savingPath1 = this.savingPath + "\\" + this.PstName + ".pst";
                this.Session.Logon("", null, null, null, null, null);
                try
                {
                    if (this.Session.LoggedOn)
                    {
                        this.Session.Stores.AddPSTStore(this.savingPath1, "2", this.PstName);
                        Console.WriteLine("Add Strore successfully");
                        this.StrorePath = "\\\\" + this.PstName;
                        this.FolderName = "Contacts";
                        try
                        {
                            this.rdoTempFolder = this.Session.GetFolderFromPath(this.StrorePath);
                            this.rdoFolder = this.rdoTempFolder.Folders.Add(this.FolderName, rdoDefaultFolders.olFolderContacts);
                        }
                        catch
                        {
                        }
                        try
                        {
                            this.contactsFolder = this.Session.GetFolderFromPath(this.StrorePath + "\\" + this.FolderName);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                            return;
                        }
                        foreach (DataGridViewRow dataGridViewRow in this.GridView2.Rows)
                        {
                            this.Email = dataGridViewRow.Cells[1].Value.ToString();
                            this.FullName = dataGridViewRow.Cells[2].Value.ToString();
                            this.FirstName = dataGridViewRow.Cells[3].Value.ToString();
                            this.LastName = dataGridViewRow.Cells[4].Value.ToString();
                            this.Phone = dataGridViewRow.Cells[5].Value.ToString();
                            this.Phone2 = dataGridViewRow.Cells[6].Value.ToString();
                            this.Mobile = dataGridViewRow.Cells[7].Value.ToString();
                            this.weblink = dataGridViewRow.Cells[8].Value.ToString();
                            this.address = dataGridViewRow.Cells[9].Value.ToString();
                            this.Notes = dataGridViewRow.Cells[10].Value.ToString();
                            this.Contacttosave(this.contactsFolder, this.Email, this.FirstName, this.LastName, this.FullName, this.Email, this.Phone, this.Phone2, this.Mobile, this.address, this.weblink, this.Notes);
                        }
                    }
                }
                catch
                {
                    MessageBox.Show("Unable to access outlook redemption sessions.");
                    return;
                }
                try
                {
                    this.Session.Logoff();
                }
                catch
                {
                }
                MessageBox.Show("IncrediMail Favourite Contacts is Export To outlook successfully", "Altenix IncrediMail Contact Conveter", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.logmsg = this.logmsg + Environment.NewLine + "IncrediMail Favourite Contacts is Export To outlook successfully";
                this.RichTextBox1.Text = this.logmsg;
            }
            catch
            {
                MessageBox.Show("Unable to access outlook redemption sessions.");
            }
        }

        /// <summary>
        /// Writes GridView2 to IncredimailContact.csv in the destination folder. Only opening and
        /// writing the file are inside the try.
        /// </summary>
        private void ConvertFavirateToCsv()
        {
            this.savingPath = this.TextBox1.Text;
            this.Contactname = "IncredimailContact";
            this.savingPath1 = this.savingPath + "\\" + this.Contactname + ".csv";
            StringBuilder stringBuilder = new StringBuilder();
            try
            {
                StreamWriter streamWriter = new StreamWriter(this.savingPath1);
                this.count = this.GridView2.ColumnCount.ToString();
                int i = 0;
                string header = "";
                while (i < this.GridView2.Columns.Count)
                {
                    header = header + this.GridView2.Columns[i].Name + ",";
                    i++;
                }
                stringBuilder.Append(header + Environment.NewLine);
                foreach (DataGridViewRow dataGridViewRow in this.GridView2.Rows)
                {
                    if (!dataGridViewRow.IsNewRow)
                    {
                        for (int j = 0; j < dataGridViewRow.Cells.Count; j++)
                        {
                            stringBuilder.Append(string.Concat(CsvValue(dataGridViewRow.Cells[j].Value), ","));
                        }
                        stringBuilder.Append(Environment.NewLine);
                    }
                }
                streamWriter.WriteLine(stringBuilder.ToString());
                MessageBox.Show("IncrediMail Favourite Contacts is Export To CSV successfully", "Altenix IncrediMail Contact Conveter", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.logmsg = this.logmsg + Environment.NewLine + "IncrediMail Favourite Contacts is Export To CSV successfully";
                this.RichTextBox1.Text = this.logmsg;
                streamWriter.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Writes GridView1 as vCard files into the destination folder. The session is created and
        /// logged on first, and a failure there returns before any file is made. In Demo mode at
        /// most 10 rows are exported.
        /// </summary>
        private void ConvertToAllVCard()
        {
            this.savingPath = this.TextBox1.Text;
            int num = 0;
            try
            {
                this.Session = new RDOSession();
                this.Session.Logon("", null, null, null, null, null);
            }
            catch
            {
                MessageBox.Show("Unable to access outlook redemption sessions.");
                return;
            }
            HashSet<string> savedFiles = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (DataGridViewRow dataGridViewRow in this.GridView1.Rows)
            {
                // The counter increases before the row is read. Rows 1 to 10 pass, and the 11th
                // makes num 11 and ends the loop, so Demo writes at most 10 files.
                if (this.SoftwareAs == "Demo")
                {
                    num++;
                    if (num > 10)
                    {
                        break;
                    }
                }
                this.Email = dataGridViewRow.Cells[1].Value.ToString();
                this.FullName = dataGridViewRow.Cells[2].Value.ToString();
                this.FirstName = dataGridViewRow.Cells[3].Value.ToString();
                this.LastName = dataGridViewRow.Cells[4].Value.ToString();
                this.Phone = dataGridViewRow.Cells[5].Value.ToString();
                this.Phone2 = dataGridViewRow.Cells[6].Value.ToString();
                this.Mobile = dataGridViewRow.Cells[7].Value.ToString();
                this.weblink = dataGridViewRow.Cells[8].Value.ToString();
                this.address = dataGridViewRow.Cells[9].Value.ToString();
                this.Notes = dataGridViewRow.Cells[10].Value.ToString();
                // Each row has its own try. The first row that fails shows its message and
                // returns, so the rows after it, the logoff and the success log are all skipped.
                try
                {
                    if (this.Session.LoggedOn)
                    {
                        this.vcffilename = ToFileName(this.FullName);
                        this.savingPath1 = NewFilePath(savedFiles, this.savingPath + "\\" + this.vcffilename, ".vcf");
                        this.tempPath = Path.GetTempPath() + "\\test.msg";
                        this.rContact = (RDOContactItem)this.Session.CreateMessageFromMsgFile(this.tempPath, "IPM.Contact", "2");
                        this.rContact.FirstName = this.FirstName;
                        this.rContact.LastName = this.LastName;
                        this.rContact.FullName = this.FullName;
                        this.rContact.Email1Address = this.Email;
                        this.rContact.Email1DisplayName = this.Email;
                        this.rContact.HomeTelephoneNumber = this.Phone;
                        this.rContact.Business2TelephoneNumber = this.Phone2;
                        this.rContact.MobileTelephoneNumber = this.Mobile;
                        this.rContact.BusinessAddress = this.address;
                        this.rContact.WebPage = this.weblink;
                        this.rContact.Body = this.Notes;
                        this.rContact.SaveAs(this.savingPath1, rdoSaveAsType.olVCard);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    return;
                }
            }
            try
            {
                this.Session.Logoff();
            }
            catch
            {
            }
            MessageBox.Show("IncrediMail All Contacts is Export To VCF successfully", "Altenix IncrediMail Contact Conveter", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            this.logmsg = this.logmsg + Environment.NewLine + "IncrediMail All Contacts is Export To VCF successfully";
            this.RichTextBox1.Text = this.logmsg;
        }

        /// <summary>
        /// Writes GridView1 as MSG files into the destination folder, with the same Demo cap of 10
        /// rows. A failing row shows its message and returns, ending the export there.
        /// </summary>
        private void ConvertToMsgAll()
        {
            this.savingPath = this.TextBox1.Text;
            int num = 0;
            try
            {
                try
                {
                    this.Session = new RDOSession();
                    this.Session.Logon("", null, null, null, null, null);
                }
                catch
                {
                    MessageBox.Show("Unable to access outlook redemption sessions.");
                    return;
                }
                // The set lives for this call only, so numbering restarts with every export.
                HashSet<string> savedFiles = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                foreach (DataGridViewRow dataGridViewRow in this.GridView1.Rows)
                {
                    if (this.SoftwareAs == "Demo")
                    {
                        num++;
                        if (num > 10)
                        {
                            break;
                        }
                    }
                    this.Email = dataGridViewRow.Cells[1].Value.ToString();
                    this.FullName = dataGridViewRow.Cells[2].Value.ToString();
                    this.FirstName = dataGridViewRow.Cells[3].Value.ToString();
                    this.LastName = dataGridViewRow.Cells[4].Value.ToString();
                    this.Phone = dataGridViewRow.Cells[5].Value.ToString();
                    this.Phone2 = dataGridViewRow.Cells[6].Value.ToString();
                    this.Mobile = dataGridViewRow.Cells[7].Value.ToString();
                    this.weblink = dataGridViewRow.Cells[8].Value.ToString();
                    this.address = dataGridViewRow.Cells[9].Value.ToString();
                    this.Notes = dataGridViewRow.Cells[10].Value.ToString();
                    if (this.Session.LoggedOn)
                    {
                        this.msgfilename = ToFileName(this.FullName);
                        this.savingPath1 = NewFilePath(savedFiles, this.savingPath + "\\" + this.msgfilename, ".msg");
                        try
                        {
                            this.rContact = (RDOContactItem)this.Session.CreateMessageFromMsgFile(this.savingPath1, "IPM.Contact", "2");
                            this.rContact.FirstName = this.FirstName;
                            this.rContact.LastName = this.LastName;
                            this.rContact.FullName = this.FullName;
                            this.rContact.Email1Address = this.Email;
                            this.rContact.Email1DisplayName = this.Email;
                            this.rContact.HomeTelephoneNumber = this.Phone;
                            this.rContact.Business2TelephoneNumber = this.Phone2;
                            this.rContact.MobileTelephoneNumber = this.Mobile;
                            this.rContact.BusinessAddress = this.address;
                            this.rContact.WebPage = this.weblink;
                            this.rContact.Body = this.Notes;
                            this.rContact.Save();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                            return;
                        }
                    }
                }
                try
                {
                    this.Session.Logoff();
                }
                catch
                {
                }
                MessageBox.Show("IncrediMail All Contacts is Export To MSG successfully", "Altenix IncrediMail Contact Conveter", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.logmsg = this.logmsg + Environment.NewLine + "IncrediMail All Contacts is Export To MSG successfully";
                this.RichTextBox1.Text = this.logmsg;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Builds one PST file in the destination folder holding GridView1's rows, at most 10 in
        /// Demo mode. Session creation, then logon plus store work, then the success message each
        /// have their own error path.
        /// </summary>
        private void ConvertToPstAll()
        {
            this.savingPath = this.TextBox1.Text;
            int num = 0;
            // Logon sits in the same try as the store and folder work, so a logon failure shows
            // the login message and returns.
            try
            {
                try
                {
                    this.Session = new RDOSession();
                }
                catch
                {
                    MessageBox.Show("Unable to access outlook redemption sessions.");
                    return;
                }
                string time = DateTime.Now.ToString("yyyy-MM-dd HHmmss");
                this.PstName = "IncredimailContact" + time;
                this.savingPath1 = this.savingPath + "\\" + this.PstName + ".pst";
                try
                {
                    this.Session.Logon("", null, null, null, null, null);
                    if (this.Session.LoggedOn)
                    {
                        this.Session.Stores.AddPSTStore(this.savingPath1, "2", this.PstName);
                        Console.WriteLine("Add Strore successfully");
                        this.StrorePath = "\\\\" + this.PstName;
                        this.FolderName = "Contacts";
                        try
                        {
                            this.rdoTempFolder = this.Session.GetFolderFromPath(this.StrorePath);
                            this.rdoFolder = this.rdoTempFolder.Folders.Add(this.FolderName, rdoDefaultFolders.olFolderContacts);
                        }
                        catch
                        {
                        }
                        try
                        {
                            this.contactsFolder = this.Session.GetFolderFromPath(this.StrorePath + "\\" + this.FolderName);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                            return;
                        }
                        foreach (DataGridViewRow dataGridViewRow in this.GridView1.Rows)
                        {
                            // The cap is checked before the row is copied, so Demo adds at most 10
                            // contact items to the store.
                            if (this.SoftwareAs == "Demo")
                            {
                                num++;
                                if (num > 10)
                                {
                                    break;
                                }
                            }
                            this.Email = dataGridViewRow.Cells[1].Value.ToString();
                            this.FullName = dataGridViewRow.Cells[2].Value.ToString();
                            this.FirstName = dataGridViewRow.Cells[3].Value.ToString();
                            this.LastName = dataGridViewRow.Cells[4].Value.ToString();
                            this.Phone = dataGridViewRow.Cells[5].Value.ToString();
                            this.Phone2 = dataGridViewRow.Cells[6].Value.ToString();
                            this.Mobile = dataGridViewRow.Cells[7].Value.ToString();
                            this.weblink = dataGridViewRow.Cells[8].Value.ToString();
                            this.address = dataGridViewRow.Cells[9].Value.ToString();
                            this.Notes = dataGridViewRow.Cells[10].Value.ToString();
                            this.Contacttosave(this.contactsFolder, this.Email, this.FirstName, this.LastName, this.FullName, this.Email, this.Phone, this.Phone2, this.Mobile, this.address, this.weblink, this.Notes);
                        }
                    }
                    // The logoff runs inside this try even when LoggedOn was false and nothing was
                    // added, and any error from it is ignored.
                    try
                    {
                        this.Session.Logoff();
                    }
                    catch
                    {
                    }
                }
                catch
                {
                    MessageBox.Show("Unable to Login outlook session");
                    return;
                }
                MessageBox.Show("IncrediMail All Contacts is Export To outlook successfully", "Altenix IncrediMail Contact Conveter", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.logmsg = this.logmsg + Environment.NewLine + "IncrediMail All Contacts is Export To outlook successfully";
                this.RichTextBox1.Text = this.logmsg;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Writes GridView1 to IncredimailContact.csv in the destination folder, at most 10 rows in
        /// Demo mode. The using block closes the file even when a row throws.
        /// </summary>
        private void ConvertToCsvAll()
        {
            this.savingPath = this.TextBox1.Text;
            this.Contactname = "IncredimailContact";
            this.savingPath1 = this.savingPath + "\\" + this.Contactname + ".csv";
            StringBuilder stringBuilder = new StringBuilder();
            try
            {
                using (StreamWriter streamWriter = new StreamWriter(this.savingPath1))
                {
                    this.count = this.GridView1.ColumnCount.ToString();
                    int i = 0;
                    int num = 0;
                    string header = "";
                    while (i < this.GridView1.Columns.Count)
                    {
                        header = header + this.GridView1.Columns[i].Name + ",";
                        i++;
                    }
                    stringBuilder.Append(header + Environment.NewLine);
                    foreach (DataGridViewRow dataGridViewRow in this.GridView1.Rows)
                    {
                        // The placeholder row, when present, is last, so counting it does not
                        // lower the Demo limit below 10 data rows.
                        if (this.SoftwareAs == "Demo")
                        {
                            num++;
                            if (num > 10)
                            {
                                break;
                            }
                        }
                        if (!dataGridViewRow.IsNewRow)
                        {
                            for (int j = 0; j < dataGridViewRow.Cells.Count; j++)
                            {
                                stringBuilder.Append(string.Concat(CsvValue(dataGridViewRow.Cells[j].Value), ","));
                            }
                            stringBuilder.Append(Environment.NewLine);
                        }
                    }
                    streamWriter.WriteLine(stringBuilder.ToString());
                    MessageBox.Show("IncrediMail All Contacts is Export To CSV successfully", "Altenix IncrediMail Contact Conveter", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.logmsg = this.logmsg + Environment.NewLine + "IncrediMail All Contacts is Export To CSV successfully";
                    this.RichTextBox1.Text = this.logmsg;
                    streamWriter.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Adds one contact item to the given folder and saves it. Email fills both
        /// Email1DisplayName and Email1Address, phone fills the home number, phone2 business 2,
        /// mobile the mobile number, address the business address, webLink the web page and notes
        /// the body. For a null folder it does nothing.
        /// </summary>
        private void Contacttosave(RDOFolder contactsFolder, string email, string firstName, string lastName, string fullName, string emailAddress, string phone, string phone2, string mobile, string address, string webLink, string notes)
        {
            if (contactsFolder != null)
            {
                // Adding with the contact message class creates the item inside this folder, and
                // the Save at the end stores it there.
                this.rContact = (RDOContactItem)contactsFolder.Items.Add("IPM.Contact");
                this.rContact.Email1DisplayName = email;
                this.rContact.FirstName = firstName;
                this.rContact.LastName = lastName;
                this.rContact.FullName = fullName;
                this.rContact.Email1Address = email;
                this.rContact.HomeTelephoneNumber = phone;
                this.rContact.Business2TelephoneNumber = phone2;
                this.rContact.MobileTelephoneNumber = mobile;
                this.rContact.BusinessAddress = address;
                this.rContact.WebPage = webLink;
                this.rContact.Body = notes;
                this.rContact.Save();
            }
        }

        /// <summary>
        /// Makes a string usable as a single file or folder name by replacing each character from
        /// Path.GetInvalidFileNameChars with '_'; for example, a:b becomes a_b.
        /// </summary>
        private static string ToFileName(string name)
        {
            foreach (char c in Path.GetInvalidFileNameChars())
            {
                name = name.Replace(c, '_');
            }
            // A name made only of dots would refer to the current or parent folder, so every dot
            // becomes '_'; for example, '..' becomes '__'. A name such as 'a.b' keeps its dot.
            if (name.Trim('.').Length == 0)
            {
                name = name.Replace('.', '_');
            }
            return name;
        }

        // A CSV field: a value holding a comma, quote or line break goes in quotes, its quotes doubled.
        internal static string CsvValue(object value)
        {
            string text = Convert.ToString(value);
            // Convert.ToString turns null and DBNull into an empty string, so empty cells become
            // empty fields. For example, Lee, Ann becomes "Lee, Ann", and say "hi" becomes "say
            // ""hi""".
            if (text.IndexOfAny(new[] { ',', '"', '\r', '\n' }) >= 0)
            {
                text = "\"" + text.Replace("\"", "\"\"") + "\"";
            }
            return text;
        }

        // The path of a contact's file in this export: a name already taken gets " (2)", " (3)", ...
        internal static string NewFilePath(HashSet<string> savedFiles, string name, string extension)
        {
            // HashSet.Add returns false when the path is already present, so the loop tries
            // suffixes from 2 upward until Add accepts one, which also records it. Three contacts
            // named Ann give Ann.vcf, Ann (2).vcf and Ann (3).vcf. Files already on disk are not
            // consulted.
            string path = name + extension;
            for (int i = 2; !savedFiles.Add(path); i++)
            {
                path = name + " (" + i + ")" + extension;
            }
            return path;
        }

        /// <summary>
        /// Cancel closes the dialog. Because exports run on the UI thread, this button cannot be
        /// clicked while one is in progress.
        /// </summary>
        private void Button3_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Switching to 'export all' disables the category choices and enables the all-contacts
        /// box. RadioButton6 also clears on its own because both buttons sit in GroupBox2.
        /// </summary>
        private void RadioButton5_CheckedChanged(object sender, EventArgs e)
        {
            if (this.RadioButton5.Checked)
            {
                this.RadioButton5.Checked = true;
                this.RadioButton6.Checked = false;
                this.GroupBox4.Enabled = false;
                this.GroupBox3.Enabled = true;
                this.CheckBox1.Checked = true;
            }
        }

        /// <summary>
        /// In Demo mode, checking RadioButton6 shows the limitation and switches RadioButton5 back
        /// on. Otherwise the handler enables the category box, disables the all-contacts box and
        /// clears CheckBox1.
        /// </summary>
        private void RadioButton6_CheckedChanged(object sender, EventArgs e)
        {
            if (this.SoftwareAs == "Demo")
            {
                if (this.RadioButton6.Checked)
                {
                    MessageBox.Show("This is Demo Limitation. Category wise conversion functionality is available only in registered version software.");
                    // Setting RadioButton5 raises RadioButton5_CheckedChanged, which restores the
                    // 'export all' layout before this handler returns.
                    this.RadioButton5.Checked = true;
                    this.RadioButton6.Checked = false;
                    return;
                }
            }
            else if (this.RadioButton6.Checked)
            {
                this.RadioButton6.Checked = true;
                this.RadioButton5.Checked = false;
                this.CheckBox1.Checked = false;
                this.GroupBox3.Enabled = false;
                this.GroupBox4.Enabled = true;
            }
        }

        /// <summary>
        /// Disposes the designer's component container, if one was created, then lets Form release
        /// the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. GroupBox2 holds the two mode buttons plus GroupBox3 (all contacts)
        /// and GroupBox4 (category buttons 8 to 10 with count labels 7 to 9), and GroupBox1 holds
        /// format buttons 1 to 4. Browse, Save File, Cancel, both mode buttons and Load are wired
        /// to handlers. Only RadioButton5 and CheckBox1 start checked, so no format is selected at
        /// first.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SaveContacts));
            this.Label10 = new Label();
            this.GroupBox3 = new GroupBox();
            this.CheckBox1 = new CheckBox();
            this.Label1 = new Label();
            this.Label9 = new Label();
            this.Label8 = new Label();
            this.Label7 = new Label();
            this.RadioButton10 = new RadioButton();
            this.RadioButton9 = new RadioButton();
            this.RadioButton8 = new RadioButton();
            this.RadioButton6 = new RadioButton();
            this.RadioButton5 = new RadioButton();
            this.GroupBox4 = new GroupBox();
            this.GroupBox2 = new GroupBox();
            this.RichTextBox1 = new RichTextBox();
            this.Button3 = new Button();
            this.Button2 = new Button();
            this.FolderBrowserDialog1 = new FolderBrowserDialog();
            this.Button1 = new Button();
            this.TextBox1 = new TextBox();
            this.Label4 = new Label();
            this.RadioButton4 = new RadioButton();
            this.RadioButton3 = new RadioButton();
            this.RadioButton2 = new RadioButton();
            this.RadioButton1 = new RadioButton();
            this.Label5 = new Label();
            this.GroupBox1 = new GroupBox();
            this.saveFileDialog1 = new SaveFileDialog();
            this.GroupBox3.SuspendLayout();
            this.GroupBox4.SuspendLayout();
            this.GroupBox2.SuspendLayout();
            this.GroupBox1.SuspendLayout();
            base.SuspendLayout();
            this.Label10.AutoSize = true;
            this.Label10.Location = new System.Drawing.Point(41, 17);
            this.Label10.Name = "Label10";
            this.Label10.Size = new System.Drawing.Size(102, 13);
            this.Label10.TabIndex = 1;
            this.Label10.Text = "  Export All Contacts";
            this.GroupBox3.BackColor = System.Drawing.SystemColors.Control;
            this.GroupBox3.Controls.Add(this.CheckBox1);
            this.GroupBox3.Controls.Add(this.Label10);
            this.GroupBox3.Controls.Add(this.Label1);
            this.GroupBox3.Location = new System.Drawing.Point(34, 28);
            this.GroupBox3.Name = "GroupBox3";
            this.GroupBox3.Size = new System.Drawing.Size(488, 53);
            this.GroupBox3.TabIndex = 0;
            this.GroupBox3.TabStop = false;
            this.CheckBox1.AutoSize = true;
            this.CheckBox1.Checked = true;
            this.CheckBox1.CheckState = CheckState.Checked;
            this.CheckBox1.Location = new System.Drawing.Point(20, 17);
            this.CheckBox1.Name = "CheckBox1";
            this.CheckBox1.Size = new System.Drawing.Size(15, 14);
            this.CheckBox1.TabIndex = 2;
            this.CheckBox1.UseVisualStyleBackColor = true;
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(217, 17);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(39, 13);
            this.Label1.TabIndex = 0;
            this.Label1.Text = "Label1";
            this.Label9.AutoSize = true;
            this.Label9.Location = new System.Drawing.Point(217, 99);
            this.Label9.Name = "Label9";
            this.Label9.Size = new System.Drawing.Size(39, 13);
            this.Label9.TabIndex = 7;
            this.Label9.Text = "Label9";
            this.Label8.AutoSize = true;
            this.Label8.Location = new System.Drawing.Point(217, 65);
            this.Label8.Name = "Label8";
            this.Label8.Size = new System.Drawing.Size(39, 13);
            this.Label8.TabIndex = 6;
            this.Label8.Text = "Label8";
            this.Label7.AutoSize = true;
            this.Label7.Location = new System.Drawing.Point(217, 29);
            this.Label7.Name = "Label7";
            this.Label7.Size = new System.Drawing.Size(39, 13);
            this.Label7.TabIndex = 5;
            this.Label7.Text = "Label7";
            this.RadioButton10.AutoSize = true;
            this.RadioButton10.Location = new System.Drawing.Point(21, 95);
            this.RadioButton10.Name = "RadioButton10";
            this.RadioButton10.Size = new System.Drawing.Size(131, 17);
            this.RadioButton10.TabIndex = 3;
            this.RadioButton10.TabStop = true;
            this.RadioButton10.Text = "  Category By Groups  ";
            this.RadioButton10.UseVisualStyleBackColor = true;
            this.RadioButton9.AutoSize = true;
            this.RadioButton9.Location = new System.Drawing.Point(21, 61);
            this.RadioButton9.Name = "RadioButton9";
            this.RadioButton9.Size = new System.Drawing.Size(142, 17);
            this.RadioButton9.TabIndex = 2;
            this.RadioButton9.TabStop = true;
            this.RadioButton9.Text = "  Category By Suggested";
            this.RadioButton9.UseVisualStyleBackColor = true;
            this.RadioButton8.AutoSize = true;
            this.RadioButton8.Location = new System.Drawing.Point(21, 24);
            this.RadioButton8.Name = "RadioButton8";
            this.RadioButton8.Size = new System.Drawing.Size(129, 17);
            this.RadioButton8.TabIndex = 1;
            this.RadioButton8.TabStop = true;
            this.RadioButton8.Text = "  Category By Favirate";
            this.RadioButton8.UseVisualStyleBackColor = true;
            this.RadioButton6.AutoSize = true;
            this.RadioButton6.Location = new System.Drawing.Point(11, 93);
            this.RadioButton6.Name = "RadioButton6";
            this.RadioButton6.Size = new System.Drawing.Size(166, 17);
            this.RadioButton6.TabIndex = 3;
            this.RadioButton6.Text = "  Categorized  Contact Listing ";
            this.RadioButton6.UseVisualStyleBackColor = true;
            this.RadioButton6.CheckedChanged += new EventHandler(this.RadioButton6_CheckedChanged);
            this.RadioButton5.AutoSize = true;
            this.RadioButton5.Checked = true;
            this.RadioButton5.Location = new System.Drawing.Point(13, 13);
            this.RadioButton5.Name = "RadioButton5";
            this.RadioButton5.Size = new System.Drawing.Size(129, 17);
            this.RadioButton5.TabIndex = 2;
            this.RadioButton5.TabStop = true;
            this.RadioButton5.Text = "    Export All Contacts ";
            this.RadioButton5.UseVisualStyleBackColor = true;
            this.RadioButton5.CheckedChanged += new EventHandler(this.RadioButton5_CheckedChanged);
            this.GroupBox4.Controls.Add(this.Label9);
            this.GroupBox4.Controls.Add(this.Label8);
            this.GroupBox4.Controls.Add(this.Label7);
            this.GroupBox4.Controls.Add(this.RadioButton10);
            this.GroupBox4.Controls.Add(this.RadioButton9);
            this.GroupBox4.Controls.Add(this.RadioButton8);
            this.GroupBox4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.GroupBox4.Location = new System.Drawing.Point(34, 107);
            this.GroupBox4.Name = "GroupBox4";
            this.GroupBox4.Size = new System.Drawing.Size(488, 127);
            this.GroupBox4.TabIndex = 1;
            this.GroupBox4.TabStop = false;
            this.GroupBox2.Controls.Add(this.RadioButton6);
            this.GroupBox2.Controls.Add(this.RadioButton5);
            this.GroupBox2.Controls.Add(this.GroupBox4);
            this.GroupBox2.Controls.Add(this.GroupBox3);
            this.GroupBox2.Location = new System.Drawing.Point(9, 68);
            this.GroupBox2.Name = "GroupBox2";
            this.GroupBox2.Size = new System.Drawing.Size(528, 243);
            this.GroupBox2.TabIndex = 20;
            this.GroupBox2.TabStop = false;
            this.RichTextBox1.Location = new System.Drawing.Point(12, 410);
            this.RichTextBox1.Name = "RichTextBox1";
            this.RichTextBox1.ReadOnly = true;
            this.RichTextBox1.Size = new System.Drawing.Size(527, 96);
            this.RichTextBox1.TabIndex = 18;
            this.RichTextBox1.Text = "";
            this.Button3.Location = new System.Drawing.Point(287, 513);
            this.Button3.Name = "Button3";
            this.Button3.Size = new System.Drawing.Size(106, 31);
            this.Button3.TabIndex = 17;
            this.Button3.Text = "Cancel";
            this.Button3.UseVisualStyleBackColor = true;
            this.Button3.Click += new EventHandler(this.Button3_Click);
            this.Button2.Location = new System.Drawing.Point(145, 515);
            this.Button2.Name = "Button2";
            this.Button2.Size = new System.Drawing.Size(120, 31);
            this.Button2.TabIndex = 16;
            this.Button2.Text = "Save File";
            this.Button2.UseVisualStyleBackColor = true;
            this.Button2.Click += new EventHandler(this.Button2_Click);
            this.Button1.Location = new System.Drawing.Point(456, 26);
            this.Button1.Name = "Button1";
            this.Button1.Size = new System.Drawing.Size(87, 27);
            this.Button1.TabIndex = 15;
            this.Button1.Text = "Browse";
            this.Button1.UseVisualStyleBackColor = true;
            this.Button1.Click += new EventHandler(this.Button1_Click);
            this.TextBox1.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.TextBox1.Enabled = false;
            this.TextBox1.Location = new System.Drawing.Point(97, 26);
            this.TextBox1.Multiline = true;
            this.TextBox1.Name = "TextBox1";
            this.TextBox1.Size = new System.Drawing.Size(353, 27);
            this.TextBox1.TabIndex = 14;
            this.Label4.AutoSize = true;
            this.Label4.Location = new System.Drawing.Point(6, 30);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(91, 13);
            this.Label4.TabIndex = 13;
            this.Label4.Text = "Destination Path: ";
            this.RadioButton4.AutoSize = true;
            this.RadioButton4.Location = new System.Drawing.Point(395, 25);
            this.RadioButton4.Name = "RadioButton4";
            this.RadioButton4.Size = new System.Drawing.Size(99, 17);
            this.RadioButton4.TabIndex = 4;
            this.RadioButton4.TabStop = true;
            this.RadioButton4.Text = "Export to VCard";
            this.RadioButton4.UseVisualStyleBackColor = true;
            this.RadioButton3.AutoSize = true;
            this.RadioButton3.Location = new System.Drawing.Point(271, 25);
            this.RadioButton3.Name = "RadioButton3";
            this.RadioButton3.Size = new System.Drawing.Size(94, 17);
            this.RadioButton3.TabIndex = 3;
            this.RadioButton3.TabStop = true;
            this.RadioButton3.Text = "Export to MSG";
            this.RadioButton3.UseVisualStyleBackColor = true;
            this.RadioButton2.AutoSize = true;
            this.RadioButton2.Location = new System.Drawing.Point(129, 25);
            this.RadioButton2.Name = "RadioButton2";
            this.RadioButton2.Size = new System.Drawing.Size(107, 17);
            this.RadioButton2.TabIndex = 2;
            this.RadioButton2.TabStop = true;
            this.RadioButton2.Text = "Export to Outlook";
            this.RadioButton2.UseVisualStyleBackColor = true;
            this.RadioButton1.AutoSize = true;
            this.RadioButton1.Location = new System.Drawing.Point(17, 25);
            this.RadioButton1.Name = "RadioButton1";
            this.RadioButton1.Size = new System.Drawing.Size(91, 17);
            this.RadioButton1.TabIndex = 1;
            this.RadioButton1.TabStop = true;
            this.RadioButton1.Text = "Export to CSV";
            this.RadioButton1.UseVisualStyleBackColor = true;
            this.Label5.AutoSize = true;
            this.Label5.Location = new System.Drawing.Point(6, 389);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(33, 13);
            this.Label5.TabIndex = 19;
            this.Label5.Text = "Logs:";
            this.GroupBox1.Controls.Add(this.RadioButton4);
            this.GroupBox1.Controls.Add(this.RadioButton3);
            this.GroupBox1.Controls.Add(this.RadioButton2);
            this.GroupBox1.Controls.Add(this.RadioButton1);
            this.GroupBox1.Location = new System.Drawing.Point(11, 318);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Size = new System.Drawing.Size(528, 60);
            this.GroupBox1.TabIndex = 12;
            this.GroupBox1.TabStop = false;
            this.GroupBox1.Text = "Save To.";
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(549, 553);
            base.Controls.Add(this.GroupBox2);
            base.Controls.Add(this.RichTextBox1);
            base.Controls.Add(this.Button3);
            base.Controls.Add(this.Button2);
            base.Controls.Add(this.Button1);
            base.Controls.Add(this.TextBox1);
            base.Controls.Add(this.Label4);
            base.Controls.Add(this.Label5);
            base.Controls.Add(this.GroupBox1);
            base.Icon = (Icon)resources.GetObject("$this.Icon");
            base.Name = "SaveContacts";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Altenix Incredimail Address Book Converter";
            base.Load += new EventHandler(this.SaveContacts_Load);
            this.GroupBox3.ResumeLayout(false);
            this.GroupBox3.PerformLayout();
            this.GroupBox4.ResumeLayout(false);
            this.GroupBox4.PerformLayout();
            this.GroupBox2.ResumeLayout(false);
            this.GroupBox2.PerformLayout();
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
