/*
 * Exports contacts chosen in grids owned by another form into a CSV file, a new PST store, MSG
 * files or vCard files, using SQLite for group membership and the Redemption RDO library for mail
 * items. The caller must hand over the five grids, the tab control and an open SQLite connection
 * through the write-only properties before Button2 is clicked. Button1_Click fixes a timestamped
 * output folder in TextBox1. Button2_Click then picks an export method from the selected tab,
 * which chooses the grid, and the checked radio button, which chooses the format. Tabs 0 to 2
 * export one selected grid row; tab 3 queries the selected group's members into GridView5 and
 * exports them all into a subfolder named after the group. The methods share many fields, such as
 * the RDO session, the current contact's values and the output paths, and each call overwrites
 * them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using Finisar.SQLite;
using Redemption;




namespace incredimailcontact
{
    /// <summary>
    /// All work runs inside WinForms click handlers on the UI thread, so a long export keeps the
    /// form unresponsive until the handler returns.
    /// </summary>
    public class ListSingleSaving : Form
    {
        /// <summary>
        /// Each group export calls Reset and then Fill on this set, so Tables[0] holds the member
        /// list of the most recent group query.
        /// </summary>
        public DataSet GrContset = new DataSet();

        /// <summary>
        /// Set to GrContset.Tables[0] after a group query and given to GridView5 as its DataSource.
        /// </summary>
        private DataTable grseldata = new DataTable();

        /// <summary>
        /// Running log text. Every step appends a line after Environment.NewLine and then rewrites
        /// RichTextBox1.Text as a whole, so the box shows the full history since the form was
        /// constructed.
        /// </summary>
        private string logmsg;

        /// <summary>
        /// Built anew for each group query from the SQL text and the injected connection; the
        /// previous adapter is simply replaced.
        /// </summary>
        private SQLiteDataAdapter groupContactsAdapter;

        /// <summary>
        /// Each PST, MSG and VCF export creates a new RDO session and calls Logon with an empty
        /// string and nulls. The Group* callers log off the session their helper created, so the
        /// helper has to run before that Logoff.
        /// </summary>
        private RDOSession Session;
        /// <summary>
        /// Most recently created contact item; it is reassigned for every contact that is exported.
        /// </summary>
        private RDOContactItem rContact;
        /// <summary>
        /// Destination folder, read from TextBox1 at the start of each export.
        /// </summary>
        private string savingPath;
        private string count;
        private string Contactname;
        /// <summary>
        /// Full path of the target being written: the CSV, PST, MSG or VCF file, depending on which
        /// method ran last.
        /// </summary>
        private string savingPath1;
        /// <summary>
        /// Root path of the new store: two backslashes followed by the store's display name, which
        /// is PstName.
        /// </summary>
        private string StrorePath;
        private string FolderName;
        /// <summary>
        /// rdoTempFolder is the store root, rdoFolder is the Contacts folder added under it, and
        /// contactsFolder is that same folder found again by path.
        /// </summary>
        private RDOFolder rdoTempFolder;
        private RDOFolder rdoFolder;
        private RDOFolder contactsFolder;
        /// <summary>
        /// Row index of the first entry in the grid's SelectedCells. The export loops compare it
        /// with a running counter to pick the row.
        /// </summary>
        private int selitem;
        /// <summary>
        /// Running row counter that is compared with selitem. The for loop in the group CSV helper
        /// declares its own local j, which is a separate variable.
        /// </summary>
        private int j;
        /// <summary>
        /// groupid and groupname come from cell 0 and cell 1 of the chosen group row and are passed
        /// to the group export helpers.
        /// </summary>
        private string groupid;
        /// <summary>
        /// FullName through Email hold the contact being exported, copied from cells 1 to 10 of a
        /// grid row; each loop overwrites them for every row it reads.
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
        /// <summary>
        /// A fixed prefix plus a timestamp to the second. It serves as the PST file name, the store
        /// display name and the root of StrorePath, so all three agree.
        /// </summary>
        private string PstName;
        /// <summary>
        /// vcffilename and msgfilename are copies of FullName that become the file name base once
        /// ToFileName has cleaned them.
        /// </summary>
        private string vcffilename;
        /// <summary>
        /// Scratch MSG path in the temp folder. The VCF exports build each contact there before
        /// SaveAs writes the vCard.
        /// </summary>
        private string tempPath;
        /// <summary>
        /// Group subfolder that the group MSG and VCF exports write into.
        /// </summary>
        private string savingPath2;
        private string msgfilename;
        private string groupname;
        private IContainer components;

        internal FolderBrowserDialog FolderBrowserDialog1;
        internal TextBox TextBox1;
        internal Button Button1;
        internal Label Label1;
        internal GroupBox GroupBox1;
        internal RadioButton RadioButton4;
        internal RadioButton RadioButton3;
        internal RadioButton RadioButton2;
        internal RadioButton RadioButton1;
        internal Button Button3;
        internal Button Button2;
        internal RichTextBox RichTextBox1;
        internal GroupBox GroupBox2;
        private Label label2;
        public static bool chkopen;
        /// <summary>
        /// Connection supplied by the caller through the sqldata setter; the group exports run
        /// their member query on it.
        /// </summary>
        public SQLiteConnection sql_con_cmd;
        public SQLiteCommand sql_cmd;

        /// <summary>
        /// Builds the controls, then seeds logmsg and the log box with the first two instruction
        /// lines.
        /// </summary>
        public ListSingleSaving()
        {
            InitializeComponent();
            logmsg = "Selected Export Single Contact Method." + Environment.NewLine + "Please Select Saving File path...  Click Browse Button.";
            RichTextBox1.Text = logmsg;
        }
        /// <summary>
        /// Lets the user pick a parent folder and creates a new subfolder whose name ends in the
        /// current time, formatted yyyy-MM-dd HHmmss. Runs that happen in different seconds
        /// therefore get separate folders. On success TextBox1 holds the new subfolder. If that
        /// folder already exists or creating it throws, the method returns early and TextBox1 keeps
        /// the chosen parent folder. A cancelled dialog changes nothing.
        /// </summary>
        private void Button1_Click(object sender, EventArgs e)
        {
            DialogResult dialogResult = FolderBrowserDialog1.ShowDialog();
            // The time is taken after the dialog closes, so the folder name reflects when the user
            // confirmed the choice.
            string time = DateTime.Now.ToString("yyyy-MM-dd HHmmss");
            if (dialogResult == DialogResult.OK)
            {
                TextBox1.Text = FolderBrowserDialog1.SelectedPath;
                // The name is the parent path, a backslash, a fixed prefix and the timestamp, with
                // no separator between the prefix and the time.
                DirectoryInfo directoryInfo = new DirectoryInfo(TextBox1.Text+"\\Renrabex_IncrediContact"+time);
                try
                {
                    // An existing folder with the same name stops the method here after only a
                    // console line, leaving TextBox1 on the parent folder.
                    if (directoryInfo.Exists)
                    {
                        Console.WriteLine("That path exists already.");
                        return;
                    }
                    directoryInfo.Create();
                }
                catch (Exception exception)
                {
                    // Any exception from Create is shown in full. TextBox1 keeps the parent path,
                    // so a later save writes straight into the parent folder.
                    MessageBox.Show(exception.ToString());
                    return;
                }
                // DirectoryInfo.ToString returns the path it was constructed with, so TextBox1 now
                // holds the new subfolder.
                TextBox1.Text = directoryInfo.ToString();
                logmsg = logmsg + Environment.NewLine + "Select Saving File path... " + TextBox1.Text;
                RichTextBox1.Text = logmsg;
            }
        }
        

        private DataGridView GridView1;
        private DataGridView GridView2;
        private DataGridView GridView3;
        private DataGridView GridView4;
        private DataGridView GridView5;
        private TabControl tabpage;
        /// <summary>
        /// The grids, tab control and connection arrive only through these write-only setters.
        /// GridView1 to GridView4 back tabs 0 to 3, and GridView5 receives group members.
        /// Button2_Click dereferences tabpage and the export methods dereference the grids, so all
        /// of them must be set before saving.
        /// </summary>
        public DataGridView dataGridViews1 { set { GridView1 = value; } }
        public DataGridView dataGridViews2 { set { GridView2 = value; } }
        public DataGridView dataGridViews3 { set { GridView3 = value; } }
        public DataGridView dataGridViews4 { set { GridView4 = value; } }
        public DataGridView dataGridViews5 { set { GridView5 = value; } }
        public TabControl Tagcont1 { set { tabpage = value; } }
        public SQLiteConnection sqldata { set { sql_con_cmd = value; } }

        /// <summary>
        /// Dispatches on two choices: the tab index picks the source grid, and the radio button
        /// picks the format (RadioButton1 CSV, RadioButton2 PST store, RadioButton3 MSG,
        /// RadioButton4 vCard). For example, tab 2 with RadioButton3 checked runs
        /// SuggestedSelctcontactToMsg. A tab index above 3 runs nothing and shows nothing. Any
        /// exception from an export ends up in the catch and only its message is shown; this
        /// includes a missing selection, a null cell value or an RDO failure. Files already written
        /// stay where they are.
        /// </summary>
        private void Button2_Click(object sender, EventArgs e)
        {
            // Only an exactly empty path is rejected. TextBox1 is disabled, so its text can only
            // come from Button1_Click.
            if (TextBox1.Text == "")
            {
                MessageBox.Show("Please select destination path! where you want to save", "Altenix Incredimail Address Book Converter", MessageBoxButtons.OK, MessageBoxIcon.Information);
                logmsg = logmsg + Environment.NewLine + "Please select destination path! where you want to save";
                RichTextBox1.Text = logmsg;
                return;
            }
            try
            {
                // Tab 0 reads GridView1 through the methods without a prefix; their messages speak
                // of all contacts.
                if (tabpage.SelectedIndex == 0)
                {
                    if (RadioButton1.Checked == true)
                    {

                        SelctcontactToCsv();

                    }
                    else if (RadioButton2.Checked == true)
                    {

                        SelctcontactToPst();

                    }
                    else if (RadioButton3.Checked == true)
                    {

                        SelctcontactToMsg();

                    }
                    else if (RadioButton4.Checked == true)
                    {

                        SelctcontactToVcf();

                    }
                }
                else if (tabpage.SelectedIndex == 1)
                {
                    if (RadioButton1.Checked == true)
                    {

                        FavirateSelctcontactToCsv();

                    }
                    else if (RadioButton2.Checked == true)
                    {

                        FavirateSelctcontactToPst();

                    }
                    else if (RadioButton3.Checked == true)
                    {

                        FavirateSelctcontactToMsg();

                    }
                    else if (RadioButton4.Checked == true)
                    {

                        FavirateSelctcontactToVcf();

                    }
                }
                else if (tabpage.SelectedIndex == 2)
                {
                    if (RadioButton1.Checked == true)
                    {

                        SuggestedSelctcontactToCsv();

                    }
                    else if (RadioButton2.Checked == true)
                    {

                        SuggestedSelctcontactToPst();

                    }
                    else if (RadioButton3.Checked == true)
                    {

                        SuggestedSelctcontactToMsg();

                    }
                    else if (RadioButton4.Checked == true)
                    {

                        SuggestedSelctcontactToVcf();

                    }
                }
                else if (tabpage.SelectedIndex == 3)
                {
                    if (RadioButton1.Checked == true)
                    {
                        GroupSelctcontactToCsv();
                    }
                    else if (RadioButton2.Checked == true)
                    {
                        GroupSelctcontactToPst();
                    }
                    else if (RadioButton3.Checked == true)
                    {
                        GroupSelctcontactToMsg();
                    }
                    else if (RadioButton4.Checked == true)
                    {
                        GroupSelctcontactToVcf();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            
        }
        private void SelectedGroupsContactTablesavetoallCsv(string grovalue,string gruname)
        {
           
           
            savingPath = TextBox1.Text;
            string Contactfolpath;
            // DirectoryInfo.Create does nothing when the folder already exists. Two groups whose
            // names clean to the same text therefore share one subfolder and one CSV file.
            DirectoryInfo Contactfoldname = new DirectoryInfo(savingPath + "\\" + ToFileName(gruname));
            Contactfoldname.Create();

            Contactfolpath = Contactfoldname.ToString();

            Contactname = "IncredimailContact";
            savingPath1 = Contactfolpath + "\\" + Contactname + ".csv";
            sql_cmd = sql_con_cmd.CreateCommand();
            long groupIdNumber;
            // A group id that fails to parse leaves groupIdNumber at 0, so the query asks for
            // GroupID 0 and returns no rows. For example, "12" yields "...GroupID =12)". Because
            // the value passes through a long, only a number is placed into the SQL text.
            long.TryParse(grovalue, out groupIdNumber);
            // This column order fixes the cell indices that the PST, MSG and VCF paths read: 0
            // ContactID, 1 Email, 2 DisplayName, 3 FirstName, 4 LastName, 5 Phone, 6 Phone2, 7
            // Mobile, 8 WebSite, 9 Address, 10 Notes.
            string query = " SELECT ContactID,Email,DisplayName,FirstName,LastName,Phone,Phone2,Mobile,WebSite,Address,Notes FROM contacts WHERE contacts.ContactID in (select groupsmembers.MemberID from groupsmembers where groupsmembers.GroupID ="+groupIdNumber+")";
            groupContactsAdapter = new SQLiteDataAdapter(query, sql_con_cmd);
            // Reset drops the tables of the previous query, so Tables[0] holds only this group's
            // rows.
            GrContset.Reset();
            groupContactsAdapter.Fill(GrContset);
            grseldata = GrContset.Tables[0];
            // Rows are read back from GridView5 rather than from the table, so the output follows
            // the grid's columns and row order.
            GridView5.DataSource = grseldata;

            StringBuilder sb = new StringBuilder();
            System.IO.StreamWriter objSW = new System.IO.StreamWriter(savingPath1);
            count = GridView5.ColumnCount.ToString();
            int i = 0;
            string header = "";
            for (i = 0; i < GridView5.Columns.Count; i++)
            {
                header = header + GridView5.Columns[i].Name + ',';
            }

            sb.Append(header + Environment.NewLine);
            foreach (DataGridViewRow dr in GridView5.Rows)
            {
                // The grid's placeholder row for user entry carries no data and is skipped.
                if (!dr.IsNewRow)
                {
                    for (int j = 0; j < dr.Cells.Count; j++)
                    {
                        sb.Append(SaveContacts.CsvValue(dr.Cells[j].Value) + ",");
                    }
                    sb.Append(Environment.NewLine);
                }
            }
            // WriteLine adds one more line break after the break that ends the last row.
            objSW.WriteLine(sb.ToString());
            objSW.Close();

        }
        /// <summary>
        /// Queries the group's members into GridView5 and creates the group subfolder. It then adds
        /// a new PST store there, named with a fixed prefix and the current second, adds a Contacts
        /// folder to it and saves each member as a contact item. The session stays logged on for
        /// GroupSelctcontactToPst to log off. If logon fails, no store is written, although the
        /// query and the subfolder have already happened.
        /// </summary>
        private void SelectedGroupsContactTablesavetoallPst(string grovalue, string gruname)
        {
            sql_cmd = sql_con_cmd.CreateCommand();
            long groupIdNumber;
            long.TryParse(grovalue, out groupIdNumber);
            string query = " SELECT ContactID,Email,DisplayName,FirstName,LastName,Phone,Phone2,Mobile,WebSite,Address,Notes FROM contacts WHERE contacts.ContactID in (select groupsmembers.MemberID from groupsmembers where groupsmembers.GroupID =" + groupIdNumber + ")";
            groupContactsAdapter = new SQLiteDataAdapter(query, sql_con_cmd);
            GrContset.Reset();
            groupContactsAdapter.Fill(GrContset);
            grseldata = GrContset.Tables[0];
            GridView5.DataSource = grseldata;
            string Contactfolpath;
            savingPath = TextBox1.Text;
            DirectoryInfo Contactfoldname = new DirectoryInfo(savingPath + "\\" + ToFileName(gruname));
            Contactfoldname.Create();
            Contactfolpath = Contactfoldname.ToString();

            Session = new RDOSession();

            // The timestamp is only accurate to the second, so two exports in the same second into
            // the same folder get the same store name and path.
            string time = DateTime.Now.ToString("yyyy-MM-dd HHmmss");
            PstName = "IncredimailContact" + time;
            savingPath1 = Contactfolpath + "\\" + PstName + ".pst";
            Session.Logon("", null, null, null, null, null);


            if (Session.LoggedOn)
            {

                // The display name equals PstName, so the path built below from two backslashes
                // and PstName finds this store's root.
                Session.Stores.AddPSTStore(savingPath1, "2", PstName);
                Console.WriteLine("Add Strore successfully");
                try
                {
                    StrorePath = @"\\" + PstName;
                    FolderName = "Contacts";
                    rdoTempFolder = Session.GetFolderFromPath(StrorePath);
                    // Adding the folder sits in an empty catch, so any failure here is ignored.
                    // The lookup below then decides whether the export can continue.
                    rdoFolder = rdoTempFolder.Folders.Add(FolderName, rdoDefaultFolders.olFolderContacts);
                }
                catch
                {
                }
                try
                {
                    // A failed lookup is rethrown and reaches the message box in Button2_Click.
                    contactsFolder = Session.GetFolderFromPath(StrorePath + @"\" + FolderName);
                }
                catch
                {
                    throw;
                }  

                // Every grid row is exported. Cell positions follow the query's column order, and
                // Value.ToString() throws on a null cell value.
                foreach (DataGridViewRow dr in GridView5.Rows)
                {

                    {

                        Email = dr.Cells[1].Value.ToString();
                        FullName = dr.Cells[2].Value.ToString();
                        FirstName = dr.Cells[3].Value.ToString();
                        LastName = dr.Cells[4].Value.ToString();
                        Phone = dr.Cells[5].Value.ToString();
                        Phone2 = dr.Cells[6].Value.ToString();
                        Mobile = dr.Cells[7].Value.ToString();
                        weblink = dr.Cells[8].Value.ToString();
                        address = dr.Cells[9].Value.ToString();
                        Notes = dr.Cells[10].Value.ToString();
                        // Email is passed twice. Contacttosinglesave uses its first email argument
                        // for both the address and the display name.
                        Contacttosinglesave(contactsFolder, Email, FirstName, LastName, FullName, Email, Phone, Phone2, Mobile, address, weblink, Notes);
                    }
                }
            }
        }
        /// <summary>
        /// Writes one MSG contact file per group member into the group subfolder, named from
        /// DisplayName after ToFileName and SaveContacts.NewFilePath. Every row is read, but items
        /// are created only while the session reports it is logged on. The session is left for
        /// GroupSelctcontactToMsg to log off.
        /// </summary>
        private void SelectedGroupsContactTablesavetoallMsg(string grovalue, string gruname)
        {
            sql_cmd = sql_con_cmd.CreateCommand();
            
            long groupIdNumber;
            long.TryParse(grovalue, out groupIdNumber);
            string query = " SELECT ContactID,Email,DisplayName,FirstName,LastName,Phone,Phone2,Mobile,WebSite,Address,Notes FROM contacts WHERE contacts.ContactID in (select groupsmembers.MemberID from groupsmembers where groupsmembers.GroupID =" + groupIdNumber + ")";

            groupContactsAdapter = new SQLiteDataAdapter(query, sql_con_cmd);
            GrContset.Reset();
            groupContactsAdapter.Fill(GrContset);
            grseldata = GrContset.Tables[0];
            GridView5.DataSource = grseldata;
            savingPath = TextBox1.Text;
            DirectoryInfo Contactfoldname = new DirectoryInfo(savingPath + "\\" + ToFileName(gruname));
            Contactfoldname.Create();
            savingPath2 = Contactfoldname.ToString();
            Session = new RDOSession();
            Session.Logon("", null, null, null, null, null);
            // The set compares names without regard to case and lives for the whole loop, so
            // NewFilePath is handed every path already given out in this group.
            HashSet<string> savedFiles = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (DataGridViewRow dr in GridView5.Rows)
            {
                {
                    Email = dr.Cells[1].Value.ToString();
                    FullName = dr.Cells[2].Value.ToString();
                    FirstName = dr.Cells[3].Value.ToString();
                    LastName = dr.Cells[4].Value.ToString();
                    Phone = dr.Cells[5].Value.ToString();
                    Phone2 = dr.Cells[6].Value.ToString();
                    Mobile = dr.Cells[7].Value.ToString();
                    weblink = dr.Cells[8].Value.ToString();
                    address = dr.Cells[9].Value.ToString();
                    Notes = dr.Cells[10].Value.ToString();
                    
                    if (Session.LoggedOn)
                    {
                        // DisplayName, held in FullName, becomes the file name base. An empty
                        // display name passes ToFileName unchanged.
                        msgfilename = FullName;
                        savingPath1 = SaveContacts.NewFilePath(savedFiles, savingPath2 + "\\" + ToFileName(msgfilename), ".msg");
                        // The item is created on the target path itself, so Save below writes the
                        // MSG file there.
                        rContact = (RDOContactItem)Session.CreateMessageFromMsgFile(savingPath1, "IPM.Contact", "2");
                        rContact.FirstName = FirstName;
                        rContact.LastName = LastName;
                        rContact.FullName = FullName;
                        rContact.Email1Address = Email;
                        // The e-mail address also serves as the e-mail display name.
                        rContact.Email1DisplayName = Email;
                        rContact.HomeTelephoneNumber = Phone;
                        rContact.Business2TelephoneNumber = Phone2;
                        rContact.MobileTelephoneNumber = Mobile;
                        rContact.BusinessAddress = address;
                        rContact.WebPage = weblink;
                        rContact.Body = Notes;
                        rContact.Save();
                       
                    }
                }
            }
        }
        /// <summary>
        /// Writes one vCard file per group member into the group subfolder, naming files the same
        /// way as the MSG export. Each contact is built on a scratch MSG in the temp folder and
        /// then saved out with SaveAs. The session is left for GroupSelctcontactToVcf to log off.
        /// </summary>
        private void SelectedGroupsContactTablesavetoallVcf(string grovalue, string gruname)
        {
            sql_cmd = sql_con_cmd.CreateCommand();
            long groupIdNumber;
            long.TryParse(grovalue, out groupIdNumber);
            string query = " SELECT ContactID,Email,DisplayName,FirstName,LastName,Phone,Phone2,Mobile,WebSite,Address,Notes FROM contacts WHERE contacts.ContactID in (select groupsmembers.MemberID from groupsmembers where groupsmembers.GroupID =" + groupIdNumber + ")";
            groupContactsAdapter = new SQLiteDataAdapter(query, sql_con_cmd);
            GrContset.Reset();
            groupContactsAdapter.Fill(GrContset);
            grseldata = GrContset.Tables[0];
            GridView5.DataSource = grseldata;
            savingPath = TextBox1.Text;
            DirectoryInfo Contactfoldname = new DirectoryInfo(savingPath + "\\" + ToFileName(gruname));
            Contactfoldname.Create();

            savingPath2 = Contactfoldname.ToString();
            Session = new RDOSession();
            Session.Logon("", null, null, null, null, null);
            HashSet<string> savedFiles = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
           foreach (DataGridViewRow dr in GridView5.Rows)
            {

                Email = dr.Cells[1].Value.ToString();
                FullName = dr.Cells[2].Value.ToString();
                FirstName = dr.Cells[3].Value.ToString();
                LastName = dr.Cells[4].Value.ToString();
                Phone = dr.Cells[5].Value.ToString();
                Phone2 = dr.Cells[6].Value.ToString();
                Mobile = dr.Cells[7].Value.ToString();
                weblink = dr.Cells[8].Value.ToString();
                address = dr.Cells[9].Value.ToString();
                Notes = dr.Cells[10].Value.ToString();
                
                if (Session.LoggedOn)
                {



                    vcffilename = FullName;
                    savingPath1 = SaveContacts.NewFilePath(savedFiles, savingPath2 + "\\" + ToFileName(vcffilename), ".vcf");

                    // Every contact reuses the same scratch file name; only the SaveAs output
                    // lands in the group folder.
                    tempPath = Path.GetTempPath() + "\\test.msg";
                    rContact = (RDOContactItem)Session.CreateMessageFromMsgFile(tempPath, "IPM.Contact", "2");
                    rContact.FirstName = FirstName;
                    rContact.LastName = LastName;
                    rContact.FullName = FullName;
                    rContact.Email1Address = Email;
                    rContact.Email1DisplayName = Email;
                    rContact.HomeTelephoneNumber = Phone;
                    rContact.Business2TelephoneNumber = Phone2;
                    rContact.MobileTelephoneNumber = Mobile;
                    rContact.BusinessAddress = address;
                    rContact.WebPage = weblink;
                    rContact.Body = Notes;

                    // SaveAs with olVCard writes the item as a vCard at the path chosen above.
                    rContact.SaveAs(savingPath1, rdoSaveAsType.olVCard);
                }
            }
        }
        /// <summary>
        /// Finds the group row whose position equals the first selected cell's row and passes its
        /// id (cell 0) and name (cell 1) to the CSV helper. For example, a selected cell in the
        /// third row sets selitem to 2, and the helper runs when j reaches 2. With no cell
        /// selected, SelectedCells[0] throws before any file is made. The success message appears
        /// whenever no exception escapes.
        /// </summary>
        private void GroupSelctcontactToCsv()
        {

            selitem = GridView4.SelectedCells[0].RowIndex;
            j = 0;
            foreach (DataGridViewRow dr in GridView4.Rows)
            {
                if (selitem == j)
                {
                    groupid = dr.Cells[0].Value.ToString();
                    groupname = dr.Cells[1].Value.ToString();
                    SelectedGroupsContactTablesavetoallCsv(groupid,groupname);
                   
                }
                j = j + 1;
            }

            MessageBox.Show("IncrediMail group Contacts is Export To CSV successfully", "Altenix IncrediMail Contact Conveter", MessageBoxButtons.OK, MessageBoxIcon.Information);
            logmsg = logmsg + Environment.NewLine + "IncrediMail Group Contacts is Export To CSV successfully";
            RichTextBox1.Text = logmsg;
        }
        /// <summary>
        /// Uses the same row search and then logs off the session that the PST helper created. The
        /// Logoff depends on the helper having set Session, so it must come after the loop. Success
        /// is reported even when logon inside the helper did not succeed.
        /// </summary>
        private void GroupSelctcontactToPst()
        {
            selitem = GridView4.SelectedCells[0].RowIndex;
            j = 0;
            foreach (DataGridViewRow dr in GridView4.Rows)
            {
                if (selitem == j)
                {
                    groupid = dr.Cells[0].Value.ToString();
                    groupname = dr.Cells[1].Value.ToString();
                    SelectedGroupsContactTablesavetoallPst(groupid, groupname);
                    
                }
                j = j + 1;
            }
            Session.Logoff();
            MessageBox.Show("IncrediMail group Contacts is Export To outlook successfully", "Altenix IncrediMail Contact Conveter", MessageBoxButtons.OK, MessageBoxIcon.Information);
            logmsg = logmsg + Environment.NewLine + "IncrediMail group Contacts is Export To outlook successfully";
            RichTextBox1.Text = logmsg;
        }
        /// <summary>
        /// Same row search for the MSG helper, then logs off the session that helper created and
        /// reports success.
        /// </summary>
        private void GroupSelctcontactToMsg()
        {
            selitem = GridView4.SelectedCells[0].RowIndex;
            j = 0;
            foreach (DataGridViewRow dr in GridView4.Rows)
            {
                if (selitem == j)
                {
                    groupid = dr.Cells[0].Value.ToString();
                    groupname = dr.Cells[1].Value.ToString();
                    SelectedGroupsContactTablesavetoallMsg(groupid, groupname);
                   
                }
                j = j + 1;
            }
            Session.Logoff();
            MessageBox.Show("IncrediMail group Contacts is Export To MSG successfully", "Altenix IncrediMail Contact Conveter", MessageBoxButtons.OK, MessageBoxIcon.Information);
            logmsg = logmsg + Environment.NewLine + "IncrediMail Group Contacts is Export To MSG successfully";
            RichTextBox1.Text = logmsg;
        }
        /// <summary>
        /// Same row search for the VCF helper, then logs off that helper's session and reports
        /// success.
        /// </summary>
        private void GroupSelctcontactToVcf()
        {
            selitem = GridView4.SelectedCells[0].RowIndex;
            j = 0;
            foreach (DataGridViewRow dr in GridView4.Rows)
            {
                if (selitem == j)
                {
                    groupid = dr.Cells[0].Value.ToString();
                    groupname = dr.Cells[1].Value.ToString();
                    SelectedGroupsContactTablesavetoallVcf(groupid, groupname);
                    
                }
                j = j + 1;
            }
            Session.Logoff();
            MessageBox.Show("IncrediMail group Contacts is Export To VCF successfully", "Altenix IncrediMail Contact Conveter", MessageBoxButtons.OK, MessageBoxIcon.Information);
            logmsg = logmsg + Environment.NewLine + "IncrediMail Group Contacts is Export To VCF successfully";
            RichTextBox1.Text = logmsg;
        }

        /// <summary>
        /// Writes the header and the one selected row of GridView3 to a fixed-name CSV directly in
        /// the destination folder. Every single-row CSV export uses this name, so a later export
        /// into the same folder replaces an earlier one.
        /// </summary>
        private void SuggestedSelctcontactToCsv()
        {

            savingPath = TextBox1.Text;

            Contactname = "IncredimailContact";
            savingPath1 = savingPath + "\\" + Contactname + ".csv";

            StringBuilder sb = new StringBuilder();
            System.IO.StreamWriter objSW = new System.IO.StreamWriter(savingPath1);
            count = GridView3.ColumnCount.ToString();
            int rowIndex = 0;
            string header = "";
            for (int i = 0; i < GridView3.Columns.Count; i++)
            {
                header = header + GridView3.Columns[i].Name + ',';
            }

            sb.Append(header + Environment.NewLine);
           
                 // Only the first entry of SelectedCells counts, so with several cells selected
                 // exactly one row is exported.
                 selitem = GridView3.SelectedCells[0].RowIndex ;
             
            foreach (DataGridViewRow dr in GridView3.Rows)
            {
                if (selitem == rowIndex)
                {
                    if (!dr.IsNewRow)
                    {
                        for (int k = 0; k < dr.Cells.Count; k++)
                        {
                            sb.Append(SaveContacts.CsvValue(dr.Cells[k].Value) + ",");
                        }
                        sb.Append(Environment.NewLine);
                    }
                    // The builder, header included, is written once, when the loop reaches the
                    // selected row. If that row is the placeholder row, only the header goes out.
                    objSW.WriteLine(sb.ToString());
                }
                rowIndex = rowIndex + 1;
            }
            MessageBox.Show("IncrediMail Suggested Contacts is Export To CSV successfully", "Altenix IncrediMail Contact Conveter", MessageBoxButtons.OK, MessageBoxIcon.Information);
            logmsg = logmsg + Environment.NewLine + "IncrediMail Suggested Contacts is Export To CSV successfully";
            RichTextBox1.Text = logmsg;
            // The writer is closed after the message box, so the file stays open until the user
            // dismisses it.
            objSW.Close();
        }
        /// <summary>
        /// Adds a new PST store in the destination folder, creates its Contacts folder and saves
        /// the selected GridView3 row as one contact item. Logoff and the success message run even
        /// when logon fails.
        /// </summary>
        private void SuggestedSelctcontactToPst()
        {
            savingPath = TextBox1.Text;

            Session = new RDOSession();

            string time = DateTime.Now.ToString("yyyy-MM-dd HHmmss");
            PstName = "IncredimailContact" + time;
            savingPath1 = savingPath + "\\" + PstName + ".pst";
            Session.Logon("", null, null, null, null, null);
            if (Session.LoggedOn)
            {

                Session.Stores.AddPSTStore(savingPath1, "2", PstName);
                Console.WriteLine("Add Strore successfully");
                try
                {
                    StrorePath = @"\\" + PstName;
                    FolderName = "Contacts";
                    rdoTempFolder = Session.GetFolderFromPath(StrorePath);
                    rdoFolder = rdoTempFolder.Folders.Add(FolderName, rdoDefaultFolders.olFolderContacts);
                }
                catch
                {
                }
                try
                {
                    contactsFolder = Session.GetFolderFromPath(StrorePath + @"\" + FolderName);
                }
                catch
                {
                    throw;
                }

                // The selection is read only after the store exists, so a missing selection throws
                // after the PST file has been created.
                selitem = GridView3.SelectedCells[0].RowIndex ;
                j = 0;
                foreach (DataGridViewRow dr in GridView3.Rows)
                {
                    if (selitem == j)
                    {

                        Email = dr.Cells[1].Value.ToString();
                        FullName = dr.Cells[2].Value.ToString();
                        FirstName = dr.Cells[3].Value.ToString();
                        LastName = dr.Cells[4].Value.ToString();
                        Phone = dr.Cells[5].Value.ToString();
                        Phone2 = dr.Cells[6].Value.ToString();
                        Mobile = dr.Cells[7].Value.ToString();
                        weblink = dr.Cells[8].Value.ToString();
                        address = dr.Cells[9].Value.ToString();
                        Notes = dr.Cells[10].Value.ToString();
                        Contacttosinglesave(contactsFolder, Email, FirstName, LastName, FullName, Email, Phone, Phone2, Mobile, address, weblink, Notes);
                    }
                    j = j + 1;
                }

            }
            Session.Logoff();
            MessageBox.Show("IncrediMail Suggested Contacts is Export To outlook successfully", "Altenix IncrediMail Contact Conveter", MessageBoxButtons.OK, MessageBoxIcon.Information);
            logmsg = logmsg + Environment.NewLine + "IncrediMail Suggested Contacts is Export To outlook successfully";
            RichTextBox1.Text = logmsg;
        }
        /// <summary>
        /// Saves the selected GridView3 row as one MSG contact in the destination folder, named
        /// from its display name through ToFileName only. The row counter advances only while the
        /// session reports it is logged on, so nothing is saved otherwise.
        /// </summary>
        private void SuggestedSelctcontactToMsg()
        {
            savingPath = TextBox1.Text;
            Session = new RDOSession();
            Session.Logon("", null, null, null, null, null);

            selitem = GridView3.SelectedCells[0].RowIndex;
            j = 0;
            foreach (DataGridViewRow dr in GridView3.Rows)
            {

                // Fields are filled from every row before the selection test, so a null cell in
                // any row throws, even in a row that is not selected. After the loop the fields
                // hold the last row's values.
                Email = dr.Cells[1].Value.ToString();
                FullName = dr.Cells[2].Value.ToString();
                FirstName = dr.Cells[3].Value.ToString();
                LastName = dr.Cells[4].Value.ToString();
                Phone = dr.Cells[5].Value.ToString();
                Phone2 = dr.Cells[6].Value.ToString();
                Mobile = dr.Cells[7].Value.ToString();
                weblink = dr.Cells[8].Value.ToString();
                address = dr.Cells[9].Value.ToString();
                Notes = dr.Cells[10].Value.ToString();

                if (Session.LoggedOn)
                {
                    if (selitem == j)
                    {
                        msgfilename = FullName;
                        // Two contacts with the same display name map to the same path here.
                        savingPath1 = savingPath + "\\" + ToFileName(msgfilename) + ".msg";
                        rContact = (RDOContactItem)Session.CreateMessageFromMsgFile(savingPath1, "IPM.Contact", "2");
                        rContact.FirstName = FirstName;
                        rContact.LastName = LastName;
                        rContact.FullName = FullName;
                        rContact.Email1Address = Email;
                        rContact.Email1DisplayName = Email;
                        rContact.HomeTelephoneNumber = Phone;
                        rContact.Business2TelephoneNumber = Phone2;
                        rContact.MobileTelephoneNumber = Mobile;
                        rContact.BusinessAddress = address;
                        rContact.WebPage = weblink;
                        rContact.Body = Notes;

                        rContact.Save();


                    }
                    j = j + 1;
                }
            }

            Session.Logoff();
            MessageBox.Show("IncrediMail Suggested Contacts is Export To MSG successfully", "Altenix IncrediMail Contact Conveter", MessageBoxButtons.OK, MessageBoxIcon.Information);
            logmsg = logmsg + Environment.NewLine + "IncrediMail Suggested Contacts is Export To MSG successfully";
            RichTextBox1.Text = logmsg;
        }
        /// <summary>
        /// Saves the selected GridView3 row as a vCard in the destination folder. It builds the
        /// item on the shared scratch MSG and writes it out with SaveAs.
        /// </summary>
        private void SuggestedSelctcontactToVcf()
        {
            savingPath = TextBox1.Text;
            Session = new RDOSession();
            Session.Logon("", null, null, null, null, null);

            selitem = GridView3.SelectedCells[0].RowIndex;
            j = 0;
            foreach (DataGridViewRow dr in GridView3.Rows)
            {

                Email = dr.Cells[1].Value.ToString();
                FullName = dr.Cells[2].Value.ToString();
                FirstName = dr.Cells[3].Value.ToString();
                LastName = dr.Cells[4].Value.ToString();
                Phone = dr.Cells[5].Value.ToString();
                Phone2 = dr.Cells[6].Value.ToString();
                Mobile = dr.Cells[7].Value.ToString();
                weblink = dr.Cells[8].Value.ToString();
                address = dr.Cells[9].Value.ToString();
                Notes = dr.Cells[10].Value.ToString();

                if (Session.LoggedOn)
                {
                    if (selitem == j)
                    {

                        vcffilename = FullName;
                        savingPath1 = savingPath + "\\" + ToFileName(vcffilename) + ".vcf";

                        // Same scratch path as every other VCF export; only the vCard goes to the
                        // destination folder.
                        tempPath = Path.GetTempPath() + "\\test.msg";
                        rContact = (RDOContactItem)Session.CreateMessageFromMsgFile(tempPath, "IPM.Contact", "2");
                        rContact.FirstName = FirstName;
                        rContact.LastName = LastName;
                        rContact.FullName = FullName;
                        rContact.Email1Address = Email;
                        rContact.Email1DisplayName = Email;
                        rContact.HomeTelephoneNumber = Phone;
                        rContact.Business2TelephoneNumber = Phone2;
                        rContact.MobileTelephoneNumber = Mobile;
                        rContact.BusinessAddress = address;
                        rContact.WebPage = weblink;
                        rContact.Body = Notes;
                        rContact.SaveAs(savingPath1, rdoSaveAsType.olVCard);
                    }
                    j = j + 1;
                }
            }
            Session.Logoff();
            MessageBox.Show("IncrediMail Suggested Contacts is Export To VCF successfully", "Altenix IncrediMail Contact Conveter", MessageBoxButtons.OK, MessageBoxIcon.Information);
            logmsg = logmsg + Environment.NewLine + "IncrediMail Suggested Contacts is Export To VCF successfully";
            RichTextBox1.Text = logmsg;
        }

        /// <summary>
        /// Same CSV layout and fixed file name as the other single-row exports, reading GridView2.
        /// Only the first selected cell decides the row.
        /// </summary>
        private void FavirateSelctcontactToCsv()
        {

            savingPath = TextBox1.Text;

            Contactname = "IncredimailContact";
            savingPath1 = savingPath + "\\" + Contactname + ".csv";

            StringBuilder sb = new StringBuilder();
            System.IO.StreamWriter objSW = new System.IO.StreamWriter(savingPath1);
            count = GridView2.ColumnCount.ToString();
            int rowIndex = 0;
            string header = "";
            for (int i = 0; i < GridView2.Columns.Count; i++)
            {
                header = header + GridView2.Columns[i].Name + ',';
            }

            sb.Append(header + Environment.NewLine);
            selitem = GridView2.SelectedCells[0].RowIndex  ;
            foreach (DataGridViewRow dr in GridView2.Rows)
            {
                if (selitem == rowIndex)
                {
                    if (!dr.IsNewRow)
                    {
                        for (int k = 0; k < dr.Cells.Count; k++)
                        {
                            sb.Append(SaveContacts.CsvValue(dr.Cells[k].Value) + ",");
                        }
                        sb.Append(Environment.NewLine);
                    }
                    objSW.WriteLine(sb.ToString());
                }
                rowIndex = rowIndex + 1;
            }
            MessageBox.Show("IncrediMail Favourite Contacts is Export To CSV successfully", "Altenix IncrediMail Contact Conveter", MessageBoxButtons.OK, MessageBoxIcon.Information);
            logmsg = logmsg + Environment.NewLine + "IncrediMail Favourite Contacts is Export To CSV successfully";
            RichTextBox1.Text = logmsg;
            objSW.Close();
        }
        /// <summary>
        /// Same store, folder and single-contact flow as the other PST exports, reading the
        /// selected GridView2 row.
        /// </summary>
        private void FavirateSelctcontactToPst()
        {
            savingPath = TextBox1.Text;

            Session = new RDOSession();

            string time = DateTime.Now.ToString("yyyy-MM-dd HHmmss");
            PstName = "IncredimailContact" + time;
            savingPath1 = savingPath + "\\" + PstName + ".pst";
            Session.Logon("", null, null, null, null, null);
            if (Session.LoggedOn)
            {

                Session.Stores.AddPSTStore(savingPath1, "2", PstName);
                Console.WriteLine("Add Strore successfully");
                try
                {
                    StrorePath = @"\\" + PstName;
                    FolderName = "Contacts";
                    rdoTempFolder = Session.GetFolderFromPath(StrorePath);
                    rdoFolder = rdoTempFolder.Folders.Add(FolderName, rdoDefaultFolders.olFolderContacts);
                }
                catch
                {
                }
                try
                {
                    contactsFolder = Session.GetFolderFromPath(StrorePath + @"\" + FolderName);
                }
                catch
                {
                    throw;
                }

                selitem = GridView2.SelectedCells[0].RowIndex  ;
                j = 0;
                foreach (DataGridViewRow dr in GridView2.Rows)
                {
                    if (selitem == j)
                    {

                        Email = dr.Cells[1].Value.ToString();
                        FullName = dr.Cells[2].Value.ToString();
                        FirstName = dr.Cells[3].Value.ToString();
                        LastName = dr.Cells[4].Value.ToString();
                        Phone = dr.Cells[5].Value.ToString();
                        Phone2 = dr.Cells[6].Value.ToString();
                        Mobile = dr.Cells[7].Value.ToString();
                        weblink = dr.Cells[8].Value.ToString();
                        address = dr.Cells[9].Value.ToString();
                        Notes = dr.Cells[10].Value.ToString();
                        Contacttosinglesave(contactsFolder, Email, FirstName, LastName, FullName, Email, Phone, Phone2, Mobile, address, weblink, Notes);
                    }
                    j = j + 1;
                }

            }
            Session.Logoff();
            MessageBox.Show("IncrediMail Favourite Contacts is Export To outlook successfully", "Altenix IncrediMail Contact Conveter", MessageBoxButtons.OK, MessageBoxIcon.Information);
            logmsg = logmsg + Environment.NewLine + "IncrediMail Favourite Contacts is Export To outlook successfully";
            RichTextBox1.Text = logmsg;
        }
        /// <summary>
        /// Saves the selected GridView2 row as one MSG file named from its display name. Cells of
        /// every row are read before the selection test.
        /// </summary>
        private void FavirateSelctcontactToMsg()
        {
            savingPath = TextBox1.Text;
            Session = new RDOSession();
            Session.Logon("", null, null, null, null, null);

            selitem = GridView2.SelectedCells[0].RowIndex;
            j = 0;
            foreach (DataGridViewRow dr in GridView2.Rows)
            {

                Email = dr.Cells[1].Value.ToString();
                FullName = dr.Cells[2].Value.ToString();
                FirstName = dr.Cells[3].Value.ToString();
                LastName = dr.Cells[4].Value.ToString();
                Phone = dr.Cells[5].Value.ToString();
                Phone2 = dr.Cells[6].Value.ToString();
                Mobile = dr.Cells[7].Value.ToString();
                weblink = dr.Cells[8].Value.ToString();
                address = dr.Cells[9].Value.ToString();
                Notes = dr.Cells[10].Value.ToString();

                if (Session.LoggedOn)
                {
                    if (selitem == j)
                    {
                        msgfilename = FullName;
                        savingPath1 = savingPath + "\\" + ToFileName(msgfilename) + ".msg";
                        rContact = (RDOContactItem)Session.CreateMessageFromMsgFile(savingPath1, "IPM.Contact", "2");
                        rContact.FirstName = FirstName;
                        rContact.LastName = LastName;
                        rContact.FullName = FullName;
                        rContact.Email1Address = Email;
                        rContact.Email1DisplayName = Email;
                        rContact.HomeTelephoneNumber = Phone;
                        rContact.Business2TelephoneNumber = Phone2;
                        rContact.MobileTelephoneNumber = Mobile;
                        rContact.BusinessAddress = address;
                        rContact.WebPage = weblink;
                        rContact.Body = Notes;
                        rContact.Save();
                    }
                    j = j + 1;
                }
            }

            Session.Logoff();
            MessageBox.Show("IncrediMail Favourite Contacts is Export To MSG successfully", "Altenix IncrediMail Contact Conveter", MessageBoxButtons.OK, MessageBoxIcon.Information);
            logmsg = logmsg + Environment.NewLine + "IncrediMail Favourite Contacts is Export To MSG successfully";
            RichTextBox1.Text = logmsg;
        }
        /// <summary>
        /// Saves the selected GridView2 row as a vCard by way of the temp scratch MSG and SaveAs.
        /// </summary>
        private void FavirateSelctcontactToVcf()
        {
            savingPath = TextBox1.Text;
            Session = new RDOSession();
            Session.Logon("", null, null, null, null, null);

            selitem = GridView2.SelectedCells[0].RowIndex  ;
            j = 0;
            foreach (DataGridViewRow dr in GridView2.Rows)
            {

                Email = dr.Cells[1].Value.ToString();
                FullName = dr.Cells[2].Value.ToString();
                FirstName = dr.Cells[3].Value.ToString();
                LastName = dr.Cells[4].Value.ToString();
                Phone = dr.Cells[5].Value.ToString();
                Phone2 = dr.Cells[6].Value.ToString();
                Mobile = dr.Cells[7].Value.ToString();
                weblink = dr.Cells[8].Value.ToString();
                address = dr.Cells[9].Value.ToString();
                Notes = dr.Cells[10].Value.ToString();

                if (Session.LoggedOn)
                {
                    if (selitem == j)
                    {

                        vcffilename = FullName;
                        savingPath1 = savingPath + "\\" + ToFileName(vcffilename) + ".vcf";

                        tempPath = Path.GetTempPath() + "\\test.msg";
                        rContact = (RDOContactItem)Session.CreateMessageFromMsgFile(tempPath, "IPM.Contact", "2");
                        rContact.FirstName = FirstName;
                        rContact.LastName = LastName;
                        rContact.FullName = FullName;
                        rContact.Email1Address = Email;
                        rContact.Email1DisplayName = Email;
                        rContact.HomeTelephoneNumber = Phone;
                        rContact.Business2TelephoneNumber = Phone2;
                        rContact.MobileTelephoneNumber = Mobile;
                        rContact.BusinessAddress = address;
                        rContact.WebPage = weblink;
                        rContact.Body = Notes;
                        rContact.SaveAs(savingPath1, rdoSaveAsType.olVCard);
                    }
                    j = j + 1;
                }
            }
            Session.Logoff();
            MessageBox.Show("IncrediMail Favourite Contacts is Export To VCF successfully", "Altenix IncrediMail Contact Conveter", MessageBoxButtons.OK, MessageBoxIcon.Information);
            logmsg = logmsg + Environment.NewLine + "IncrediMail Favourite Contacts is Export To VCF successfully";
            RichTextBox1.Text = logmsg;
        }
        
        /// <summary>
        /// Writes the header and the selected GridView1 row to the fixed-name CSV in the
        /// destination folder, replacing any file of that name.
        /// </summary>
        private void SelctcontactToCsv()
        {

            savingPath = TextBox1.Text;

            Contactname = "IncredimailContact";
            savingPath1 = savingPath + "\\" + Contactname + ".csv";

            StringBuilder sb = new StringBuilder();
            System.IO.StreamWriter objSW = new System.IO.StreamWriter(savingPath1);
            count = GridView1.ColumnCount.ToString();
            int rowIndex = 0;
            string header = "";
            for (int i = 0; i < GridView1.Columns.Count; i++)
            {
                header = header + GridView1.Columns[i].Name + ',';
            }

            sb.Append(header + Environment.NewLine);
            selitem = GridView1.SelectedCells[0].RowIndex ;
            foreach (DataGridViewRow dr in GridView1.Rows)
            {
                if (selitem == rowIndex)
                {
                    if (!dr.IsNewRow)
                    {
                        for (int k = 0; k < dr.Cells.Count; k++)
                        {
                            sb.Append(SaveContacts.CsvValue(dr.Cells[k].Value) + ",");
                        }
                        sb.Append(Environment.NewLine);
                    }
                    objSW.WriteLine(sb.ToString());
                }
                rowIndex = rowIndex + 1;
            }
            MessageBox.Show("IncrediMail All Contacts is Export To CSV successfully", "Altenix IncrediMail Contact Conveter", MessageBoxButtons.OK, MessageBoxIcon.Information);
            logmsg = logmsg + Environment.NewLine + "IncrediMail All Contacts is Export To CSV successfully";
            RichTextBox1.Text = logmsg;
            objSW.Close();
        }
        /// <summary>
        /// Adds a PST store named from the current second, creates its Contacts folder and saves
        /// the selected GridView1 row into it.
        /// </summary>
        private void SelctcontactToPst()
        {
            savingPath = TextBox1.Text;

            Session = new RDOSession();

            string time = DateTime.Now.ToString("yyyy-MM-dd HHmmss");
            PstName = "IncredimailContact" + time;
            savingPath1 = savingPath + "\\" + PstName + ".pst";
            Session.Logon("", null, null, null, null, null);
            if (Session.LoggedOn)
            {

                Session.Stores.AddPSTStore(savingPath1, "2", PstName);
                Console.WriteLine("Add Strore successfully");
                try
                {
                    StrorePath = @"\\" + PstName;
                    FolderName = "Contacts";
                    rdoTempFolder = Session.GetFolderFromPath(StrorePath);
                    rdoFolder = rdoTempFolder.Folders.Add(FolderName, rdoDefaultFolders.olFolderContacts);
                }
                catch
                {
                }
                try
                {
                    contactsFolder = Session.GetFolderFromPath(StrorePath + @"\" + FolderName);
                }
                catch
                {
                    throw;
                }

                selitem = GridView1.SelectedCells[0].RowIndex ;
                j = 0;
                foreach (DataGridViewRow dr in GridView1.Rows)
                {
                    if (selitem == j)
                    {

                        Email = dr.Cells[1].Value.ToString();
                        FullName = dr.Cells[2].Value.ToString();
                        FirstName = dr.Cells[3].Value.ToString();
                        LastName = dr.Cells[4].Value.ToString();
                        Phone = dr.Cells[5].Value.ToString();
                        Phone2 = dr.Cells[6].Value.ToString();
                        Mobile = dr.Cells[7].Value.ToString();
                        weblink = dr.Cells[8].Value.ToString();
                        address = dr.Cells[9].Value.ToString();
                        Notes = dr.Cells[10].Value.ToString();
                        Contacttosinglesave(contactsFolder, Email, FirstName, LastName, FullName, Email, Phone, Phone2, Mobile, address, weblink, Notes);
                    }
                    j = j + 1;
                }

            }
            Session.Logoff();
            MessageBox.Show("IncrediMail All Contacts is Export To outlook successfully", "Altenix IncrediMail Contact Conveter", MessageBoxButtons.OK, MessageBoxIcon.Information);
            logmsg = logmsg + Environment.NewLine + "IncrediMail All Contacts is Export To outlook successfully";
            RichTextBox1.Text = logmsg;
        }
        /// <summary>
        /// Saves the selected GridView1 row as an MSG file named from its display name; the counter
        /// advances only while logged on.
        /// </summary>
        private void SelctcontactToMsg()
        {
            savingPath = TextBox1.Text;
            Session = new RDOSession();
            Session.Logon("", null, null, null, null, null);

            selitem = GridView1.SelectedCells[0].RowIndex ;
            j = 0;
            foreach (DataGridViewRow dr in GridView1.Rows)
            {

                Email = dr.Cells[1].Value.ToString();
                FullName = dr.Cells[2].Value.ToString();
                FirstName = dr.Cells[3].Value.ToString();
                LastName = dr.Cells[4].Value.ToString();
                Phone = dr.Cells[5].Value.ToString();
                Phone2 = dr.Cells[6].Value.ToString();
                Mobile = dr.Cells[7].Value.ToString();
                weblink = dr.Cells[8].Value.ToString();
                address = dr.Cells[9].Value.ToString();
                Notes = dr.Cells[10].Value.ToString();

                if (Session.LoggedOn)
                {
                    if (selitem == j)
                    {
                        msgfilename = FullName;
                        savingPath1 = savingPath + "\\" + ToFileName(msgfilename) + ".msg";
                        rContact = (RDOContactItem)Session.CreateMessageFromMsgFile(savingPath1, "IPM.Contact", "2");
                        rContact.FirstName = FirstName;
                        rContact.LastName = LastName;
                        rContact.FullName = FullName;
                        rContact.Email1Address = Email;
                        rContact.Email1DisplayName = Email;
                        rContact.HomeTelephoneNumber = Phone;
                        rContact.Business2TelephoneNumber = Phone2;
                        rContact.MobileTelephoneNumber = Mobile;
                        rContact.BusinessAddress = address;
                        rContact.WebPage = weblink;
                        rContact.Body = Notes;
                        rContact.Save();
                    }
                    j = j + 1;
                }
            }

            Session.Logoff();
            MessageBox.Show("IncrediMail All Contacts is Export To MSG successfully", "Altenix IncrediMail Contact Conveter", MessageBoxButtons.OK, MessageBoxIcon.Information);
            logmsg = logmsg + Environment.NewLine + "IncrediMail All Contacts is Export To MSG successfully";
            RichTextBox1.Text = logmsg;
        }
        /// <summary>
        /// Saves the selected GridView1 row as a vCard, building it on the shared scratch MSG
        /// before SaveAs.
        /// </summary>
        private void SelctcontactToVcf()
        {
            savingPath = TextBox1.Text;
            Session = new RDOSession();
            Session.Logon("", null, null, null, null, null);

            selitem = GridView1.SelectedCells[0].RowIndex ;
            j = 0;
            foreach (DataGridViewRow dr in GridView1.Rows)
            {

                Email = dr.Cells[1].Value.ToString();
                FullName = dr.Cells[2].Value.ToString();
                FirstName = dr.Cells[3].Value.ToString();
                LastName = dr.Cells[4].Value.ToString();
                Phone = dr.Cells[5].Value.ToString();
                Phone2 = dr.Cells[6].Value.ToString();
                Mobile = dr.Cells[7].Value.ToString();
                weblink = dr.Cells[8].Value.ToString();
                address = dr.Cells[9].Value.ToString();
                Notes = dr.Cells[10].Value.ToString();

                if (Session.LoggedOn)
                {
                    if (selitem == j)
                    {

                        vcffilename = FullName;
                        savingPath1 = savingPath + "\\" + ToFileName(vcffilename) + ".vcf";

                        tempPath = Path.GetTempPath() + "\\test.msg";
                        rContact = (RDOContactItem)Session.CreateMessageFromMsgFile(tempPath, "IPM.Contact", "2");
                        rContact.FirstName = FirstName;
                        rContact.LastName = LastName;
                        rContact.FullName = FullName;
                        rContact.Email1Address = Email;
                        rContact.Email1DisplayName = Email;
                        rContact.HomeTelephoneNumber = Phone;
                        rContact.Business2TelephoneNumber = Phone2;
                        rContact.MobileTelephoneNumber = Mobile;
                        rContact.BusinessAddress = address;
                        rContact.WebPage = weblink;
                        rContact.Body = Notes;
                        rContact.SaveAs(savingPath1, rdoSaveAsType.olVCard);
                    }
                    j = j + 1;
                }
            }
            Session.Logoff();
            MessageBox.Show("IncrediMail All Contacts is Export To VCF successfully", "Altenix IncrediMail Contact Conveter", MessageBoxButtons.OK, MessageBoxIcon.Information);
            logmsg = logmsg + Environment.NewLine + "IncrediMail All Contacts is Export To VCF successfully";
            RichTextBox1.Text = logmsg;
        }


        /// <summary>
        /// Replaces each character listed by Path.GetInvalidFileNameChars with an underscore, so
        /// "a:b" becomes "a_b". If the result is empty or made only of dots and spaces, its dots
        /// are replaced as well, so ".." becomes "__" and " . " becomes " _ ". An empty name stays
        /// empty, and a null name throws on the first Replace.
        /// </summary>
        private static string ToFileName(string name)
        {
            foreach (char c in Path.GetInvalidFileNameChars())
            {
                name = name.Replace(c, '_');
            }
            // Without this step, a group named ".." would make the subfolder path point at the
            // parent of the destination folder.
            if (name.Trim('.', ' ').Length == 0)
            {
                name = name.Replace('.', '_');
            }
            return name;
        }

        /// <summary>
        /// Adds one contact item to the given folder, copies the values into it and saves it. With
        /// a null folder nothing happens and no error is raised. The email argument fills both
        /// Email1Address and Email1DisplayName.
        /// </summary>
        private void Contacttosinglesave(RDOFolder contactsFolder, string email, string firstName, string lastName, string fullName, string emailAddress, string phone, string phone2, string mobile, string address, string webLink, string notes)
        {
            if (contactsFolder != null)
            {
                // The new item is created with message class IPM.Contact, and the cast relies on
                // Items.Add returning a contact item for that class.
                rContact = (RDOContactItem)contactsFolder.Items.Add("IPM.Contact");
                rContact.Email1DisplayName = email;
                rContact.FirstName = firstName;
                rContact.LastName = lastName;
                rContact.FullName = fullName;
                rContact.Email1Address = email;
                rContact.HomeTelephoneNumber = phone;
                rContact.Business2TelephoneNumber = phone2;
                rContact.MobileTelephoneNumber = mobile;
                rContact.BusinessAddress = address;
                rContact.WebPage = webLink;
                rContact.Body = notes;
                rContact.Save();
            }

        }

        /// <summary>
        /// Closes the form; files already exported stay on disk.
        /// </summary>
        private void Button3_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Disposes the components container only when disposing is true and it exists, then lets
        /// the base form release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the controls and wires the three buttons to their handlers. TextBox1
        /// is disabled, so the path can only come from Button1_Click. RadioButton1 (CSV) starts
        /// checked, which makes CSV the default format.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ListSingleSaving));
            this.FolderBrowserDialog1 = new FolderBrowserDialog();
            this.TextBox1 = new TextBox();
            this.Button1 = new Button();
            this.Label1 = new Label();
            this.GroupBox1 = new GroupBox();
            this.RadioButton4 = new RadioButton();
            this.RadioButton3 = new RadioButton();
            this.RadioButton2 = new RadioButton();
            this.RadioButton1 = new RadioButton();
            this.Button3 = new Button();
            this.Button2 = new Button();
            this.RichTextBox1 = new RichTextBox();
            this.GroupBox2 = new GroupBox();
            this.label2 = new Label();
            this.GroupBox1.SuspendLayout();
            this.GroupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // TextBox1
            // 
            this.TextBox1.BackColor = SystemColors.ButtonHighlight;
            this.TextBox1.Enabled = false;
            this.TextBox1.Location = new Point(100, 21);
            this.TextBox1.Multiline = true;
            this.TextBox1.Name = "TextBox1";
            this.TextBox1.Size = new Size(329, 26);
            this.TextBox1.TabIndex = 1;
            // 
            // Button1
            // 
            this.Button1.Location = new Point(435, 21);
            this.Button1.Name = "Button1";
            this.Button1.Size = new Size(101, 27);
            this.Button1.TabIndex = 2;
            this.Button1.Text = "Saving Path";
            this.Button1.UseVisualStyleBackColor = true;
            this.Button1.Click += new EventHandler(this.Button1_Click);
            // 
            // Label1
            // 
            this.Label1.Location = new Point(6, 24);
            this.Label1.Name = "Label1";
            this.Label1.Size = new Size(90, 26);
            this.Label1.TabIndex = 0;
            this.Label1.Text = "Destination Path: ";
            // 
            // GroupBox1
            // 
            this.GroupBox1.Controls.Add(this.RadioButton4);
            this.GroupBox1.Controls.Add(this.RadioButton3);
            this.GroupBox1.Controls.Add(this.RadioButton2);
            this.GroupBox1.Controls.Add(this.RadioButton1);
            this.GroupBox1.Location = new Point(7, 107);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Size = new Size(542, 60);
            this.GroupBox1.TabIndex = 10;
            this.GroupBox1.TabStop = false;
            this.GroupBox1.Text = "Export Option";
            // 
            // RadioButton4
            // 
            this.RadioButton4.AutoSize = true;
            this.RadioButton4.Location = new Point(416, 24);
            this.RadioButton4.Name = "RadioButton4";
            this.RadioButton4.Size = new Size(98, 17);
            this.RadioButton4.TabIndex = 3;
            this.RadioButton4.Text = "Export to vCard";
            this.RadioButton4.UseVisualStyleBackColor = true;
            // 
            // RadioButton3
            // 
            this.RadioButton3.AutoSize = true;
            this.RadioButton3.Location = new Point(283, 24);
            this.RadioButton3.Name = "RadioButton3";
            this.RadioButton3.Size = new Size(94, 17);
            this.RadioButton3.TabIndex = 2;
            this.RadioButton3.Text = "Export to MSG";
            this.RadioButton3.UseVisualStyleBackColor = true;
            // 
            // RadioButton2
            // 
            this.RadioButton2.AutoSize = true;
            this.RadioButton2.Location = new Point(144, 24);
            this.RadioButton2.Name = "RadioButton2";
            this.RadioButton2.Size = new Size(107, 17);
            this.RadioButton2.TabIndex = 1;
            this.RadioButton2.Text = "Export to Outlook";
            this.RadioButton2.UseVisualStyleBackColor = true;
            // 
            // RadioButton1
            // 
            this.RadioButton1.AutoSize = true;
            this.RadioButton1.Checked = true;
            this.RadioButton1.Location = new Point(16, 24);
            this.RadioButton1.Name = "RadioButton1";
            this.RadioButton1.Size = new Size(94, 17);
            this.RadioButton1.TabIndex = 0;
            this.RadioButton1.TabStop = true;
            this.RadioButton1.Text = " Export to CSV";
            this.RadioButton1.UseVisualStyleBackColor = true;
            // 
            // Button3
            // 
            this.Button3.Location = new Point(290, 319);
            this.Button3.Name = "Button3";
            this.Button3.Size = new Size(131, 30);
            this.Button3.TabIndex = 9;
            this.Button3.Text = "Cancel";
            this.Button3.UseVisualStyleBackColor = true;
            this.Button3.Click += new EventHandler(this.Button3_Click);
            // 
            // Button2
            // 
            this.Button2.Location = new Point(136, 319);
            this.Button2.Name = "Button2";
            this.Button2.Size = new Size(117, 30);
            this.Button2.TabIndex = 8;
            this.Button2.Text = "Save File";
            this.Button2.UseVisualStyleBackColor = true;
            this.Button2.Click += new EventHandler(this.Button2_Click);
            // 
            // RichTextBox1
            // 
            this.RichTextBox1.BorderStyle = BorderStyle.None;
            this.RichTextBox1.Location = new Point(7, 174);
            this.RichTextBox1.Name = "RichTextBox1";
            this.RichTextBox1.Size = new Size(542, 130);
            this.RichTextBox1.TabIndex = 12;
            this.RichTextBox1.Text = "";
            // 
            // GroupBox2
            // 
            this.GroupBox2.Controls.Add(this.TextBox1);
            this.GroupBox2.Controls.Add(this.Button1);
            this.GroupBox2.Controls.Add(this.Label1);
            this.GroupBox2.Location = new Point(7, 39);
            this.GroupBox2.Name = "GroupBox2";
            this.GroupBox2.Size = new Size(542, 62);
            this.GroupBox2.TabIndex = 11;
            this.GroupBox2.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(12, 13);
            this.label2.Name = "label2";
            this.label2.Size = new Size(179, 13);
            this.label2.TabIndex = 13;
            this.label2.Text = "Convert Single / Selective Contacts-";
            // 
            // ListSingleSaving
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(556, 358);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.GroupBox1);
            this.Controls.Add(this.Button3);
            this.Controls.Add(this.Button2);
            this.Controls.Add(this.RichTextBox1);
            this.Controls.Add(this.GroupBox2);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "ListSingleSaving";
            this.Text = "Altenix Incredimail Address Book Converter";
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            this.GroupBox2.ResumeLayout(false);
            this.GroupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

       
    }
   
}
