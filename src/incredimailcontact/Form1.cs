/*
 * Shows an SQLite contact database in a tabbed window and hands it to export dialogs. The
 * constructor opens one connection and fills four grids: all contacts, favourites, suggested
 * contacts and groups. Each button passes the grids and that same open connection to a modal
 * dialog.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Finisar.SQLite;

namespace incredimailcontact
{
    public class Form1 : Form
    {
        private const string ContactQuery = "SELECT ContactID,Email,DisplayName,FirstName,LastName,Phone,Phone2,Mobile,WebSite,Address,Notes FROM contacts";

        /// <summary>
        /// Opened once in the constructor and then shared by every grid fill and by both dialogs,
        /// so it has to stay open while they run.
        /// </summary>
        public SQLiteConnection sql_con_cmd;

        private IContainer components;

        internal TabControl TabControl1;

        internal TabPage TabPage1;

        internal TabPage TabPage2;

        internal TabPage TabPage3;

        internal TabPage TabPage4;

        internal DataGridView GridView1;

        internal DataGridView GridView2;

        internal DataGridView GridView3;

        internal DataGridView GridView4;

        internal DataGridView GridView5;

        internal Button Button1;

        internal Button Button2;

        public Form1(string dbpath)
        {
            this.InitializeComponent();
            this.sql_con_cmd = new SQLiteConnection("Data Source=" + dbpath + ";Version=3;");
            this.sql_con_cmd.Open();
            this.FillGrid(this.GridView1, ContactQuery);
            // Appending a WHERE works because ContactQuery has no filter of its own, giving for
            // example "... FROM contacts WHERE Favourite = 1".
            this.FillGrid(this.GridView2, ContactQuery + " WHERE Favourite = 1");
            this.FillGrid(this.GridView3, ContactQuery + " WHERE Suggested = 1");
            this.FillGrid(this.GridView4, "SELECT GroupID,GroupName FROM groups");
        }

        private void FillGrid(DataGridView gridView, string selectCommandText)
        {
            DataSet dataSet = new DataSet();
            // The DataSet is new, so the adapter's single result table is at index 0 on the next
            // line.
            new SQLiteDataAdapter(selectCommandText, this.sql_con_cmd).Fill(dataSet);
            // Binding replaces any earlier source; the grids are read-only, so edits cannot flow
            // back to the database.
            gridView.DataSource = dataSet.Tables[0];
        }

        private void Button1_Click(object sender, EventArgs e)
        {
            SaveContacts saveContacts = new SaveContacts();
            saveContacts.dataGridViews1 = this.GridView1;
            saveContacts.dataGridViews2 = this.GridView2;
            saveContacts.dataGridViews3 = this.GridView3;
            saveContacts.dataGridViews4 = this.GridView4;
            // GridView5 is hidden and the constructor never fills it.
            saveContacts.dataGridViews5 = this.GridView5;
            saveContacts.sqldata = this.sql_con_cmd;
            saveContacts.SoftwareAs = "Demo";
            saveContacts.ShowDialog();
        }

        private void Button2_Click(object sender, EventArgs e)
        {
            ListSingleSaving listSingleSaving = new ListSingleSaving();
            listSingleSaving.dataGridViews1 = this.GridView1;
            listSingleSaving.dataGridViews2 = this.GridView2;
            listSingleSaving.dataGridViews3 = this.GridView3;
            listSingleSaving.dataGridViews4 = this.GridView4;
            listSingleSaving.dataGridViews5 = this.GridView5;
            // Unlike the bulk export, this dialog also gets the tab control along with the grids.
            listSingleSaving.Tagcont1 = this.TabControl1;
            listSingleSaving.sqldata = this.sql_con_cmd;
            listSingleSaving.ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.TabControl1 = new TabControl();
            this.TabPage1 = new TabPage();
            this.TabPage2 = new TabPage();
            this.TabPage3 = new TabPage();
            this.TabPage4 = new TabPage();
            this.GridView1 = new DataGridView();
            this.GridView2 = new DataGridView();
            this.GridView3 = new DataGridView();
            this.GridView4 = new DataGridView();
            this.GridView5 = new DataGridView();
            this.Button1 = new Button();
            this.Button2 = new Button();
            this.TabControl1.SuspendLayout();
            this.TabPage1.SuspendLayout();
            this.TabPage2.SuspendLayout();
            this.TabPage3.SuspendLayout();
            this.TabPage4.SuspendLayout();
            ((ISupportInitialize)this.GridView1).BeginInit();
            ((ISupportInitialize)this.GridView2).BeginInit();
            ((ISupportInitialize)this.GridView3).BeginInit();
            ((ISupportInitialize)this.GridView4).BeginInit();
            ((ISupportInitialize)this.GridView5).BeginInit();
            base.SuspendLayout();
            this.TabControl1.Controls.Add(this.TabPage1);
            this.TabControl1.Controls.Add(this.TabPage2);
            this.TabControl1.Controls.Add(this.TabPage3);
            this.TabControl1.Controls.Add(this.TabPage4);
            this.TabControl1.Location = new System.Drawing.Point(12, 12);
            this.TabControl1.Name = "TabControl1";
            this.TabControl1.SelectedIndex = 0;
            this.TabControl1.Size = new System.Drawing.Size(760, 380);
            this.TabControl1.TabIndex = 0;
            this.TabPage1.Controls.Add(this.GridView1);
            this.TabPage1.Name = "TabPage1";
            this.TabPage1.TabIndex = 0;
            this.TabPage1.Text = "All Contacts";
            this.TabPage2.Controls.Add(this.GridView2);
            this.TabPage2.Name = "TabPage2";
            this.TabPage2.TabIndex = 1;
            this.TabPage2.Text = "Favourite";
            this.TabPage3.Controls.Add(this.GridView3);
            this.TabPage3.Name = "TabPage3";
            this.TabPage3.TabIndex = 2;
            this.TabPage3.Text = "Suggested";
            this.TabPage4.Controls.Add(this.GridView4);
            this.TabPage4.Name = "TabPage4";
            this.TabPage4.TabIndex = 3;
            this.TabPage4.Text = "Groups";
            this.GridView1.AllowUserToAddRows = false;
            this.GridView1.Dock = DockStyle.Fill;
            this.GridView1.Name = "GridView1";
            this.GridView1.ReadOnly = true;
            this.GridView1.TabIndex = 0;
            this.GridView2.AllowUserToAddRows = false;
            this.GridView2.Dock = DockStyle.Fill;
            this.GridView2.Name = "GridView2";
            this.GridView2.ReadOnly = true;
            this.GridView2.TabIndex = 0;
            this.GridView3.AllowUserToAddRows = false;
            this.GridView3.Dock = DockStyle.Fill;
            this.GridView3.Name = "GridView3";
            this.GridView3.ReadOnly = true;
            this.GridView3.TabIndex = 0;
            this.GridView4.AllowUserToAddRows = false;
            this.GridView4.Dock = DockStyle.Fill;
            this.GridView4.Name = "GridView4";
            this.GridView4.ReadOnly = true;
            this.GridView4.TabIndex = 0;
            this.GridView5.AllowUserToAddRows = false;
            this.GridView5.Name = "GridView5";
            this.GridView5.ReadOnly = true;
            this.GridView5.TabIndex = 3;
            this.GridView5.Visible = false;
            this.Button1.Location = new System.Drawing.Point(240, 405);
            this.Button1.Name = "Button1";
            this.Button1.Size = new System.Drawing.Size(150, 31);
            this.Button1.TabIndex = 1;
            this.Button1.Text = "Convert All Contacts";
            this.Button1.UseVisualStyleBackColor = true;
            this.Button1.Click += new EventHandler(this.Button1_Click);
            this.Button2.Location = new System.Drawing.Point(400, 405);
            this.Button2.Name = "Button2";
            this.Button2.Size = new System.Drawing.Size(150, 31);
            this.Button2.TabIndex = 2;
            this.Button2.Text = "Convert Selected Contact";
            this.Button2.UseVisualStyleBackColor = true;
            this.Button2.Click += new EventHandler(this.Button2_Click);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(784, 448);
            base.Controls.Add(this.TabControl1);
            base.Controls.Add(this.GridView5);
            base.Controls.Add(this.Button1);
            base.Controls.Add(this.Button2);
            base.Name = "Form1";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Altenix Incredimail Address Book Converter";
            this.TabControl1.ResumeLayout(false);
            this.TabPage1.ResumeLayout(false);
            this.TabPage2.ResumeLayout(false);
            this.TabPage3.ResumeLayout(false);
            this.TabPage4.ResumeLayout(false);
            ((ISupportInitialize)this.GridView1).EndInit();
            ((ISupportInitialize)this.GridView2).EndInit();
            ((ISupportInitialize)this.GridView3).EndInit();
            ((ISupportInitialize)this.GridView4).EndInit();
            ((ISupportInitialize)this.GridView5).EndInit();
            base.ResumeLayout(false);
        }
    }
}
