/*
 * Runs a three-tab wizard (connection, packages, output) that edits one DtsDocParameters object
 * and then generates documentation for the chosen packages. The Load event reads the saved
 * parameters. BindForm copies them into the controls while initializingForm is set, and
 * BuildCommandLine then sets which controls are enabled. Each handler writes its control's value
 * into dtsDocParams and refreshes through BuildCommandLine. Server discovery runs on the thread
 * pool and generation runs on thGen; both return to the UI thread through Invoke, and
 * finishedWithErrors decides whether the output is opened afterwards. Quit saves the parameters.
 */
using System;
using System.IO;
using System.Collections;
using System.Drawing;
using System.Threading;
using System.ComponentModel;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Windows.Forms;
using System.Security.Principal;

using Tellavan.DtsDocLib;

namespace Tellavan.DtsDoc_Gui
{
	public class DtsDocForm : System.Windows.Forms.Form
	{
		// GUI texts
		const string STR_OUTPUTFILEINUSE = "dtsdoc cannot write to output file. Please check that the file is not in use.";
		/// <summary>
		/// Placeholder row text, shown with image index 2 at design time and again by
		/// InitPackagesList whenever the package source changes; it carries no Tag, so Generate
		/// stays disabled while it is the only row.
		/// </summary>
		const string STR_REFRESHNEEDED = "Click refresh button to retrieve the list of packages";
		/// <summary>
		/// These help and purchase targets are handed to the shell by Process.Start in the link
		/// handlers, which swallow a Win32Exception when nothing can open them.
		/// </summary>
		const string STR_LINK_HELP_CONNECTIONOPTIONS = "http://www.docvendor.example/userguide.html#connectiontab";
		const string STR_LINK_HELP_PACKAGES = "http://www.docvendor.example/userguide.html#packagestab";
		const string STR_LINK_HELP_OUTPUTOPTIONS = "http://www.docvendor.example/userguide.html#outputtab";
		const string STR_LINK_PURCHASE = "http://www.docvendor.example/purchase.html";
		
		private System.Windows.Forms.TabControl tab;
		private System.Windows.Forms.TabPage tabConnection;
		private System.Windows.Forms.TabPage tabObjects;
		private System.Windows.Forms.TabPage tabOutput;
		private System.Windows.Forms.Button btnAbout;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cmbServer;
        /// <summary>
        /// Finished with errors
        /// </summary>
        private bool finishedWithErrors;
		private System.Windows.Forms.Button btnDiscoverServers;
		private System.Windows.Forms.CheckBox chkSavePassword;
		private System.Windows.Forms.CheckBox chkWindowsAuth;
		private System.Windows.Forms.TextBox txtPassword;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox txtUser;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label lblCmd;
		/// <summary>
		/// Worker thread for the current generation run, created in btnGenerate_Click; the Cancel
		/// branch of the same handler aborts it.
		/// </summary>
		private System.Threading.Thread thGen;
		private System.Windows.Forms.Label lblStyleSheet;
		// Parameters for dtsdoc generation
		private Tellavan.DtsDocLib.DtsDocParameters dtsDocParams = null;
		/// <summary>
		/// Busy indicator for discovery and generation; ShowErrorMessage also reads its Enabled
		/// value to tell whether a generation run is still active.
		/// </summary>
		private InfiniteProgressBar progress;
		private System.Windows.Forms.Panel panelSQL;
		private System.Windows.Forms.LinkLabel lnkPurchase;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.LinkLabel lnkHelpConnection;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.LinkLabel lnkPurchase2;
		private System.Windows.Forms.LinkLabel lnkHelpObjects;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.LinkLabel lnkPurchase3;
		private System.Windows.Forms.LinkLabel lnkHelpOutput;
		private System.Windows.Forms.Button btnQuit;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.RadioButton opFileSystem;
		private System.Windows.Forms.RadioButton opSQLServer;
		private System.Windows.Forms.Panel panelBrowse;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox txtDTSFileName;
		private System.Windows.Forms.Button btnBrowseFiles;
		private System.Windows.Forms.Button btnConnectionNext;
		private System.Windows.Forms.Button btnObjectsNext;
		private System.Windows.Forms.Button btnObjectsBack;
		private System.Windows.Forms.Button btnOutputBack;
		private System.Windows.Forms.Button btnGenerate;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.ListView lstPackages;
		/// <summary>
		/// True only inside BindForm; most change handlers return early while it is set, so filling
		/// the controls does not write values back into dtsDocParams or clear the package list.
		/// </summary>
		private bool initializingForm = false;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.Button btnRefresh;
		private System.Windows.Forms.PictureBox picXML;
		private System.Windows.Forms.CheckBox chkAutoXml;
		private System.Windows.Forms.TextBox txtXmlOutputFile;
		private System.Windows.Forms.Label lblOutputXML;
		private System.Windows.Forms.CheckBox chkXmlOutput;
		private System.Windows.Forms.Button btnOpenXSLTemplate;
		private System.Windows.Forms.ComboBox cmbTemplates;
		private System.Windows.Forms.CheckBox chkAuto;
		private System.Windows.Forms.TextBox txtOutputFileName;
		private System.Windows.Forms.Label lblOutputFileName;
		private System.Windows.Forms.CheckBox chkOpenFile;
		private System.Windows.Forms.CheckBox chkOpenDir;
		private System.Windows.Forms.Button btnBrowseOutputDir;
		private System.Windows.Forms.TextBox txtOutputDir;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.OpenFileDialog dlgOpenTemplate;
		private System.Windows.Forms.FolderBrowserDialog dlgBrowseDir;
		private System.Windows.Forms.OpenFileDialog dlgOpenDtsFile;
		private System.Windows.Forms.TextBox txtPackagePassword;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.Button btnSelectAll;
		/// <summary>
		/// Set while the package list is being sorted or its selection cleared, so
		/// lstPackages_SelectedIndexChanged ignores the selection events those steps raise.
		/// </summary>
		bool sortingList = false;
		/// <summary>
		/// Templates directory, set in the constructor before GetXSLTemplates reads it.
		/// </summary>
		private string DTSDOC_TEMPLATES = string.Empty;
		private System.Windows.Forms.CheckBox chkCallTree;	

        /// <summary>
        /// Enabled split in files
        /// </summary>
        private System.Windows.Forms.CheckBox chkSplitFiles;


		/// <summary>
		/// dtsDocParams is still null when this runs; it is assigned only in the Load event, so
		/// handlers that dereference it must not fire during construction.
		/// </summary>
		public DtsDocForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// The templates are all under Templates directory
			DTSDOC_TEMPLATES = HelperClass.GetTemplatesPath();
			// The combo must hold the template file names before BindForm runs, because BindForm
			// selects a saved template by finding its file name among these items.
			GetXSLTemplates();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region GUI
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(STR_REFRESHNEEDED, 2);
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(global::Tellavan.DtsDoc_Gui.DtsDocForm));
			this.tab = new System.Windows.Forms.TabControl();
			this.tabConnection = new System.Windows.Forms.TabPage();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btnConnectionNext = new System.Windows.Forms.Button();
			this.panelBrowse = new System.Windows.Forms.Panel();
			this.btnBrowseFiles = new System.Windows.Forms.Button();
			this.txtDTSFileName = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.lnkPurchase = new System.Windows.Forms.LinkLabel();
			this.lnkHelpConnection = new System.Windows.Forms.LinkLabel();
			this.panelSQL = new System.Windows.Forms.Panel();
			this.label2 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.chkSavePassword = new System.Windows.Forms.CheckBox();
			this.chkWindowsAuth = new System.Windows.Forms.CheckBox();
			this.txtPassword = new System.Windows.Forms.TextBox();
			this.txtUser = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.cmbServer = new System.Windows.Forms.ComboBox();
			this.btnDiscoverServers = new System.Windows.Forms.Button();
			this.opFileSystem = new System.Windows.Forms.RadioButton();
			this.opSQLServer = new System.Windows.Forms.RadioButton();
			this.label1 = new System.Windows.Forms.Label();
			this.tabObjects = new System.Windows.Forms.TabPage();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.btnSelectAll = new System.Windows.Forms.Button();
			this.txtPackagePassword = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.btnRefresh = new System.Windows.Forms.Button();
			this.lstPackages = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.label6 = new System.Windows.Forms.Label();
			this.btnObjectsBack = new System.Windows.Forms.Button();
			this.btnObjectsNext = new System.Windows.Forms.Button();
			this.lnkPurchase2 = new System.Windows.Forms.LinkLabel();
			this.lnkHelpObjects = new System.Windows.Forms.LinkLabel();
			this.tabOutput = new System.Windows.Forms.TabPage();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.chkSplitFiles = new System.Windows.Forms.CheckBox();
			this.chkAuto = new System.Windows.Forms.CheckBox();
			this.txtOutputFileName = new System.Windows.Forms.TextBox();
			this.lblOutputFileName = new System.Windows.Forms.Label();
			this.chkOpenFile = new System.Windows.Forms.CheckBox();
			this.chkOpenDir = new System.Windows.Forms.CheckBox();
			this.btnBrowseOutputDir = new System.Windows.Forms.Button();
			this.txtOutputDir = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.btnGenerate = new System.Windows.Forms.Button();
			this.btnOutputBack = new System.Windows.Forms.Button();
			this.lnkPurchase3 = new System.Windows.Forms.LinkLabel();
			this.lnkHelpOutput = new System.Windows.Forms.LinkLabel();
			this.btnOpenXSLTemplate = new System.Windows.Forms.Button();
			this.cmbTemplates = new System.Windows.Forms.ComboBox();
			this.lblStyleSheet = new System.Windows.Forms.Label();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.chkCallTree = new System.Windows.Forms.CheckBox();
			this.chkXmlOutput = new System.Windows.Forms.CheckBox();
			this.picXML = new System.Windows.Forms.PictureBox();
			this.txtXmlOutputFile = new System.Windows.Forms.TextBox();
			this.lblOutputXML = new System.Windows.Forms.Label();
			this.chkAutoXml = new System.Windows.Forms.CheckBox();
			this.btnQuit = new System.Windows.Forms.Button();
			this.btnAbout = new System.Windows.Forms.Button();
			this.lblCmd = new System.Windows.Forms.Label();
			this.progress = new Tellavan.DtsDoc_Gui.InfiniteProgressBar();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.dlgOpenTemplate = new System.Windows.Forms.OpenFileDialog();
			this.dlgBrowseDir = new System.Windows.Forms.FolderBrowserDialog();
			this.dlgOpenDtsFile = new System.Windows.Forms.OpenFileDialog();
			this.tab.SuspendLayout();
			this.tabConnection.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.panelBrowse.SuspendLayout();
			this.panelSQL.SuspendLayout();
			this.tabObjects.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.tabOutput.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// tab
			// 
			this.tab.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tab.Controls.Add(this.tabConnection);
			this.tab.Controls.Add(this.tabObjects);
			this.tab.Controls.Add(this.tabOutput);
			this.tab.Location = new System.Drawing.Point(8, 96);
			this.tab.Name = "tab";
			this.tab.SelectedIndex = 0;
			this.tab.Size = new System.Drawing.Size(450, 328);
			this.tab.TabIndex = 0;
			// 
			// tabConnection
			// 
			this.tabConnection.Controls.Add(this.groupBox1);
			this.tabConnection.Location = new System.Drawing.Point(4, 22);
			this.tabConnection.Name = "tabConnection";
			this.tabConnection.Size = new System.Drawing.Size(442, 302);
			this.tabConnection.TabIndex = 0;
			this.tabConnection.Text = "Connection";
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.btnConnectionNext);
			this.groupBox1.Controls.Add(this.panelBrowse);
			this.groupBox1.Controls.Add(this.lnkPurchase);
			this.groupBox1.Controls.Add(this.lnkHelpConnection);
			this.groupBox1.Controls.Add(this.panelSQL);
			this.groupBox1.Controls.Add(this.opFileSystem);
			this.groupBox1.Controls.Add(this.opSQLServer);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Location = new System.Drawing.Point(8, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(426, 288);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Connection";
			// 
			// btnConnectionNext
			// 
			this.btnConnectionNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnConnectionNext.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnConnectionNext.Location = new System.Drawing.Point(346, 256);
			this.btnConnectionNext.Name = "btnConnectionNext";
			this.btnConnectionNext.TabIndex = 11;
			this.btnConnectionNext.Text = "&Next >>";
			this.btnConnectionNext.Click += new System.EventHandler(this.btnConnectionNext_Click);
			// 
			// panelBrowse
			// 
			this.panelBrowse.Controls.Add(this.btnBrowseFiles);
			this.panelBrowse.Controls.Add(this.txtDTSFileName);
			this.panelBrowse.Controls.Add(this.label5);
			this.panelBrowse.Enabled = false;
			this.panelBrowse.Location = new System.Drawing.Point(8, 184);
			this.panelBrowse.Name = "panelBrowse";
			this.panelBrowse.Size = new System.Drawing.Size(400, 40);
			this.panelBrowse.TabIndex = 20;
			// 
			// btnBrowseFiles
			// 
			this.btnBrowseFiles.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnBrowseFiles.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnBrowseFiles.Location = new System.Drawing.Point(368, 6);
			this.btnBrowseFiles.Name = "btnBrowseFiles";
			this.btnBrowseFiles.Size = new System.Drawing.Size(24, 21);
			this.btnBrowseFiles.TabIndex = 10;
			this.btnBrowseFiles.Text = "...";
			this.btnBrowseFiles.Click += new System.EventHandler(this.btnBrowseFiles_Click);
			// 
			// txtDTSFileName
			// 
			this.txtDTSFileName.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.txtDTSFileName.Location = new System.Drawing.Point(112, 6);
			this.txtDTSFileName.Name = "txtDTSFileName";
			this.txtDTSFileName.Size = new System.Drawing.Size(252, 20);
			this.txtDTSFileName.TabIndex = 9;
			this.txtDTSFileName.Text = "";
			this.txtDTSFileName.TextChanged += new System.EventHandler(this.txtParam_TextChanged);
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(16, 6);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(88, 21);
			this.label5.TabIndex = 9;
			this.label5.Text = "DTS file name:";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lnkPurchase
			// 
			this.lnkPurchase.Anchor = (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom);
			this.lnkPurchase.Location = new System.Drawing.Point(8, 248);
			this.lnkPurchase.Name = "lnkPurchase";
			this.lnkPurchase.Size = new System.Drawing.Size(100, 16);
			this.lnkPurchase.TabIndex = 18;
			this.lnkPurchase.TabStop = true;
			this.lnkPurchase.Text = "Purchase now!";
			this.lnkPurchase.Visible = false;
			this.lnkPurchase.VisitedLinkColor = System.Drawing.Color.Blue;
			this.lnkPurchase.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkPurchase_LinkClicked);
			// 
			// lnkHelpConnection
			// 
			this.lnkHelpConnection.Anchor = (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom);
			this.lnkHelpConnection.Location = new System.Drawing.Point(8, 264);
			this.lnkHelpConnection.Name = "lnkHelpConnection";
			this.lnkHelpConnection.Size = new System.Drawing.Size(100, 16);
			this.lnkHelpConnection.TabIndex = 19;
			this.lnkHelpConnection.TabStop = true;
			this.lnkHelpConnection.Text = "Online help";
			this.lnkHelpConnection.VisitedLinkColor = System.Drawing.Color.Blue;
			this.lnkHelpConnection.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkHelpConnection_LinkClicked);
			// 
			// panelSQL
			// 
			this.panelSQL.Controls.Add(this.label2);
			this.panelSQL.Controls.Add(this.label4);
			this.panelSQL.Controls.Add(this.chkSavePassword);
			this.panelSQL.Controls.Add(this.chkWindowsAuth);
			this.panelSQL.Controls.Add(this.txtPassword);
			this.panelSQL.Controls.Add(this.txtUser);
			this.panelSQL.Controls.Add(this.label3);
			this.panelSQL.Controls.Add(this.cmbServer);
			this.panelSQL.Controls.Add(this.btnDiscoverServers);
			this.panelSQL.Location = new System.Drawing.Point(8, 64);
			this.panelSQL.Name = "panelSQL";
			this.panelSQL.Size = new System.Drawing.Size(400, 112);
			this.panelSQL.TabIndex = 17;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(24, 32);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(80, 21);
			this.label2.TabIndex = 12;
			this.label2.Text = "User:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(8, 8);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(96, 21);
			this.label4.TabIndex = 8;
			this.label4.Text = "Server name / IP:";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// chkSavePassword
			// 
			this.chkSavePassword.Location = new System.Drawing.Point(248, 56);
			this.chkSavePassword.Name = "chkSavePassword";
			this.chkSavePassword.Size = new System.Drawing.Size(136, 20);
			this.chkSavePassword.TabIndex = 7;
			this.chkSavePassword.Text = "Remember password";
			// 
			// chkWindowsAuth
			// 
			this.chkWindowsAuth.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.chkWindowsAuth.Location = new System.Drawing.Point(112, 80);
			this.chkWindowsAuth.Name = "chkWindowsAuth";
			this.chkWindowsAuth.Size = new System.Drawing.Size(216, 24);
			this.chkWindowsAuth.TabIndex = 8;
			this.chkWindowsAuth.Text = "Use Windows authentication";
			this.chkWindowsAuth.CheckedChanged += new System.EventHandler(this.chkWindowsAuth_CheckedChanged);
			// 
			// txtPassword
			// 
			this.txtPassword.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.txtPassword.Font = new System.Drawing.Font("Wingdings", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(2)));
			this.txtPassword.Location = new System.Drawing.Point(112, 56);
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.PasswordChar = 'l';
			this.txtPassword.Size = new System.Drawing.Size(120, 20);
			this.txtPassword.TabIndex = 6;
			this.txtPassword.Text = "";
			this.txtPassword.TextChanged += new System.EventHandler(this.txtParam_TextChanged);
			// 
			// txtUser
			// 
			this.txtUser.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.txtUser.Location = new System.Drawing.Point(112, 32);
			this.txtUser.Name = "txtUser";
			this.txtUser.Size = new System.Drawing.Size(252, 20);
			this.txtUser.TabIndex = 5;
			this.txtUser.Text = "";
			this.txtUser.TextChanged += new System.EventHandler(this.txtParam_TextChanged);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(24, 56);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(80, 21);
			this.label3.TabIndex = 15;
			this.label3.Text = "Password:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cmbServer
			// 
			this.cmbServer.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.cmbServer.Location = new System.Drawing.Point(112, 8);
			this.cmbServer.Name = "cmbServer";
			this.cmbServer.Size = new System.Drawing.Size(252, 21);
			this.cmbServer.TabIndex = 3;
			this.cmbServer.TextChanged += new System.EventHandler(this.cmbServer_TextChanged);
			// 
			// btnDiscoverServers
			// 
			this.btnDiscoverServers.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.btnDiscoverServers.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnDiscoverServers.Location = new System.Drawing.Point(368, 8);
			this.btnDiscoverServers.Name = "btnDiscoverServers";
			this.btnDiscoverServers.Size = new System.Drawing.Size(24, 21);
			this.btnDiscoverServers.TabIndex = 4;
			this.btnDiscoverServers.Text = "...";
			this.btnDiscoverServers.Click += new System.EventHandler(this.btnDiscoverServers_Click);
			// 
			// opFileSystem
			// 
			this.opFileSystem.Location = new System.Drawing.Point(168, 48);
			this.opFileSystem.Name = "opFileSystem";
			this.opFileSystem.Size = new System.Drawing.Size(144, 16);
			this.opFileSystem.TabIndex = 2;
			this.opFileSystem.Text = "Browse the file system ";
			this.opFileSystem.CheckedChanged += new System.EventHandler(this.opFileSystem_CheckedChanged);
			// 
			// opSQLServer
			// 
			this.opSQLServer.Checked = true;
			this.opSQLServer.Location = new System.Drawing.Point(168, 24);
			this.opSQLServer.Name = "opSQLServer";
			this.opSQLServer.Size = new System.Drawing.Size(208, 16);
			this.opSQLServer.TabIndex = 1;
			this.opSQLServer.TabStop = true;
			this.opSQLServer.Text = "Connect to a SQL Server instance";
			this.opSQLServer.CheckedChanged += new System.EventHandler(this.opFileSystem_CheckedChanged);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(136, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Select a package source:";
			// 
			// tabObjects
			// 
			this.tabObjects.Controls.Add(this.groupBox2);
			this.tabObjects.Location = new System.Drawing.Point(4, 22);
			this.tabObjects.Name = "tabObjects";
			this.tabObjects.Size = new System.Drawing.Size(442, 302);
			this.tabObjects.TabIndex = 1;
			this.tabObjects.Text = "Packages";
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox2.Controls.Add(this.btnSelectAll);
			this.groupBox2.Controls.Add(this.txtPackagePassword);
			this.groupBox2.Controls.Add(this.label8);
			this.groupBox2.Controls.Add(this.btnRefresh);
			this.groupBox2.Controls.Add(this.lstPackages);
			this.groupBox2.Controls.Add(this.label6);
			this.groupBox2.Controls.Add(this.btnObjectsBack);
			this.groupBox2.Controls.Add(this.btnObjectsNext);
			this.groupBox2.Controls.Add(this.lnkPurchase2);
			this.groupBox2.Controls.Add(this.lnkHelpObjects);
			this.groupBox2.Location = new System.Drawing.Point(8, 8);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(426, 288);
			this.groupBox2.TabIndex = 0;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Package options";
			// 
			// btnSelectAll
			// 
			this.btnSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSelectAll.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnSelectAll.Location = new System.Drawing.Point(256, 16);
			this.btnSelectAll.Name = "btnSelectAll";
			this.btnSelectAll.TabIndex = 2;
			this.btnSelectAll.Text = "Select &all";
			this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
			// 
			// txtPackagePassword
			// 
			this.txtPackagePassword.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.txtPackagePassword.Font = new System.Drawing.Font("Wingdings", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(2)));
			this.txtPackagePassword.Location = new System.Drawing.Point(120, 216);
			this.txtPackagePassword.Name = "txtPackagePassword";
			this.txtPackagePassword.PasswordChar = 'l';
			this.txtPackagePassword.Size = new System.Drawing.Size(296, 20);
			this.txtPackagePassword.TabIndex = 4;
			this.txtPackagePassword.Text = "";
			this.txtPackagePassword.TextChanged += new System.EventHandler(this.txtParam_TextChanged);
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(8, 216);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(104, 21);
			this.label8.TabIndex = 27;
			this.label8.Text = "Package password:";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// btnRefresh
			// 
			this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnRefresh.Location = new System.Drawing.Point(338, 16);
			this.btnRefresh.Name = "btnRefresh";
			this.btnRefresh.TabIndex = 1;
			this.btnRefresh.Text = "&Refresh";
			this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
			// 
			// lstPackages
			// 
			this.lstPackages.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
			this.lstPackages.FullRowSelect = true;
			this.lstPackages.HideSelection = false;
			this.lstPackages.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1});
			this.lstPackages.Location = new System.Drawing.Point(16, 48);
			this.lstPackages.Name = "lstPackages";
			this.lstPackages.Size = new System.Drawing.Size(400, 160);
			this.lstPackages.SmallImageList = this.imageList1;
			this.lstPackages.TabIndex = 3;
			this.lstPackages.View = System.Windows.Forms.View.Details;
			this.lstPackages.DoubleClick += new System.EventHandler(this.lstPackages_DoubleClick);
			this.lstPackages.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lstPackages_ColumnClick);
			this.lstPackages.SelectedIndexChanged += new System.EventHandler(this.lstPackages_SelectedIndexChanged);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Packages names";
			this.columnHeader1.Width = 374;
			// 
			// imageList1
			// 
			this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imageList1.ImageSize = new System.Drawing.Size(24, 24);
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(16, 24);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(208, 16);
			this.label6.TabIndex = 23;
			this.label6.Text = "Available DTS packages to document:";
			// 
			// btnObjectsBack
			// 
			this.btnObjectsBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnObjectsBack.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnObjectsBack.Location = new System.Drawing.Point(266, 256);
			this.btnObjectsBack.Name = "btnObjectsBack";
			this.btnObjectsBack.TabIndex = 6;
			this.btnObjectsBack.Text = "<< &Back";
			this.btnObjectsBack.Click += new System.EventHandler(this.btnObjectsBack_Click);
			// 
			// btnObjectsNext
			// 
			this.btnObjectsNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnObjectsNext.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnObjectsNext.Location = new System.Drawing.Point(346, 256);
			this.btnObjectsNext.Name = "btnObjectsNext";
			this.btnObjectsNext.TabIndex = 5;
			this.btnObjectsNext.Text = "&Next >>";
			this.btnObjectsNext.Click += new System.EventHandler(this.btnConnectionNext_Click);
			// 
			// lnkPurchase2
			// 
			this.lnkPurchase2.Anchor = (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom);
			this.lnkPurchase2.Location = new System.Drawing.Point(8, 248);
			this.lnkPurchase2.Name = "lnkPurchase2";
			this.lnkPurchase2.Size = new System.Drawing.Size(100, 16);
			this.lnkPurchase2.TabIndex = 20;
			this.lnkPurchase2.TabStop = true;
			this.lnkPurchase2.Text = "Purchase now!";
			this.lnkPurchase2.Visible = false;
			this.lnkPurchase2.VisitedLinkColor = System.Drawing.Color.Blue;
			this.lnkPurchase2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkPurchase_LinkClicked);
			// 
			// lnkHelpObjects
			// 
			this.lnkHelpObjects.Anchor = (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom);
			this.lnkHelpObjects.Location = new System.Drawing.Point(8, 264);
			this.lnkHelpObjects.Name = "lnkHelpObjects";
			this.lnkHelpObjects.Size = new System.Drawing.Size(100, 16);
			this.lnkHelpObjects.TabIndex = 19;
			this.lnkHelpObjects.TabStop = true;
			this.lnkHelpObjects.Text = "Online help";
			this.lnkHelpObjects.VisitedLinkColor = System.Drawing.Color.Blue;
			this.lnkHelpObjects.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkHelpObjects_LinkClicked);
			// 
			// tabOutput
			// 
			this.tabOutput.Controls.Add(this.groupBox3);
			this.tabOutput.Location = new System.Drawing.Point(4, 22);
			this.tabOutput.Name = "tabOutput";
			this.tabOutput.Size = new System.Drawing.Size(442, 302);
			this.tabOutput.TabIndex = 2;
			this.tabOutput.Text = "Output";
			// 
			// groupBox3
			// 
			this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox3.Controls.Add(this.chkSplitFiles);
			this.groupBox3.Controls.Add(this.chkAuto);
			this.groupBox3.Controls.Add(this.txtOutputFileName);
			this.groupBox3.Controls.Add(this.lblOutputFileName);
			this.groupBox3.Controls.Add(this.chkOpenFile);
			this.groupBox3.Controls.Add(this.chkOpenDir);
			this.groupBox3.Controls.Add(this.btnBrowseOutputDir);
			this.groupBox3.Controls.Add(this.txtOutputDir);
			this.groupBox3.Controls.Add(this.label7);
			this.groupBox3.Controls.Add(this.btnGenerate);
			this.groupBox3.Controls.Add(this.btnOutputBack);
			this.groupBox3.Controls.Add(this.lnkPurchase3);
			this.groupBox3.Controls.Add(this.lnkHelpOutput);
			this.groupBox3.Controls.Add(this.btnOpenXSLTemplate);
			this.groupBox3.Controls.Add(this.cmbTemplates);
			this.groupBox3.Controls.Add(this.lblStyleSheet);
			this.groupBox3.Controls.Add(this.pictureBox2);
			this.groupBox3.Controls.Add(this.chkCallTree);
			this.groupBox3.Controls.Add(this.chkXmlOutput);
			this.groupBox3.Controls.Add(this.picXML);
			this.groupBox3.Controls.Add(this.txtXmlOutputFile);
			this.groupBox3.Controls.Add(this.lblOutputXML);
			this.groupBox3.Controls.Add(this.chkAutoXml);
			this.groupBox3.Location = new System.Drawing.Point(8, 8);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(426, 288);
			this.groupBox3.TabIndex = 0;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Output options";
			// 
			// chkSplitFiles
			// 
			this.chkSplitFiles.Location = new System.Drawing.Point(122, 224);
			this.chkSplitFiles.Name = "chkSplitFiles";
			this.chkSplitFiles.Size = new System.Drawing.Size(254, 24);
			this.chkSplitFiles.TabIndex = 41;
			this.chkSplitFiles.Text = "Split documentation in multiple files";
			this.chkSplitFiles.Visible = false;
			this.chkSplitFiles.CheckedChanged += new System.EventHandler(this.chkSplitFiles_CheckedChanged);
			// 
			// chkAuto
			// 
			this.chkAuto.Checked = true;
			this.chkAuto.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkAuto.Location = new System.Drawing.Point(322, 160);
			this.chkAuto.Name = "chkAuto";
			this.chkAuto.Size = new System.Drawing.Size(56, 20);
			this.chkAuto.TabIndex = 8;
			this.chkAuto.Text = "Auto";
			this.chkAuto.CheckedChanged += new System.EventHandler(this.chkAuto_CheckedChanged);
			// 
			// txtOutputFileName
			// 
			this.txtOutputFileName.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.txtOutputFileName.Enabled = false;
			this.txtOutputFileName.Location = new System.Drawing.Point(122, 160);
			this.txtOutputFileName.Name = "txtOutputFileName";
			this.txtOutputFileName.Size = new System.Drawing.Size(192, 20);
			this.txtOutputFileName.TabIndex = 7;
			this.txtOutputFileName.Text = "";
			this.txtOutputFileName.TextChanged += new System.EventHandler(this.txtParam_TextChanged);
			// 
			// lblOutputFileName
			// 
			this.lblOutputFileName.Location = new System.Drawing.Point(10, 160);
			this.lblOutputFileName.Name = "lblOutputFileName";
			this.lblOutputFileName.Size = new System.Drawing.Size(100, 21);
			this.lblOutputFileName.TabIndex = 40;
			this.lblOutputFileName.Text = "Output file name:";
			this.lblOutputFileName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// chkOpenFile
			// 
			this.chkOpenFile.Location = new System.Drawing.Point(122, 202);
			this.chkOpenFile.Name = "chkOpenFile";
			this.chkOpenFile.Size = new System.Drawing.Size(254, 16);
			this.chkOpenFile.TabIndex = 10;
			this.chkOpenFile.Text = "Open output file";
			this.chkOpenFile.CheckedChanged += new System.EventHandler(this.chkOpenFile_CheckedChanged);
			// 
			// chkOpenDir
			// 
			this.chkOpenDir.Location = new System.Drawing.Point(122, 184);
			this.chkOpenDir.Name = "chkOpenDir";
			this.chkOpenDir.Size = new System.Drawing.Size(246, 16);
			this.chkOpenDir.TabIndex = 9;
			this.chkOpenDir.Text = "Open output folder";
			this.chkOpenDir.CheckedChanged += new System.EventHandler(this.chkOpenDir_CheckedChanged);
			// 
			// btnBrowseOutputDir
			// 
			this.btnBrowseOutputDir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnBrowseOutputDir.BackColor = System.Drawing.Color.Transparent;
			this.btnBrowseOutputDir.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnBrowseOutputDir.Location = new System.Drawing.Point(386, 136);
			this.btnBrowseOutputDir.Name = "btnBrowseOutputDir";
			this.btnBrowseOutputDir.Size = new System.Drawing.Size(24, 21);
			this.btnBrowseOutputDir.TabIndex = 6;
			this.btnBrowseOutputDir.Text = "...";
			this.btnBrowseOutputDir.Click += new System.EventHandler(this.btnBrowseOutputDir_Click);
			// 
			// txtOutputDir
			// 
			this.txtOutputDir.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.txtOutputDir.BackColor = System.Drawing.SystemColors.Control;
			this.txtOutputDir.Location = new System.Drawing.Point(122, 136);
			this.txtOutputDir.Name = "txtOutputDir";
			this.txtOutputDir.ReadOnly = true;
			this.txtOutputDir.Size = new System.Drawing.Size(256, 20);
			this.txtOutputDir.TabIndex = 6;
			this.txtOutputDir.TabStop = false;
			this.txtOutputDir.Text = "";
			this.txtOutputDir.TextChanged += new System.EventHandler(this.txtParam_TextChanged);
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(10, 136);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(100, 21);
			this.label7.TabIndex = 39;
			this.label7.Text = "Output directory:";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// btnGenerate
			// 
			this.btnGenerate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnGenerate.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnGenerate.Location = new System.Drawing.Point(346, 256);
			this.btnGenerate.Name = "btnGenerate";
			this.btnGenerate.TabIndex = 11;
			this.btnGenerate.Text = "&Generate";
			this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
			// 
			// btnOutputBack
			// 
			this.btnOutputBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOutputBack.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnOutputBack.Location = new System.Drawing.Point(266, 256);
			this.btnOutputBack.Name = "btnOutputBack";
			this.btnOutputBack.TabIndex = 12;
			this.btnOutputBack.Text = "<< &Back";
			this.btnOutputBack.Click += new System.EventHandler(this.btnObjectsBack_Click);
			// 
			// lnkPurchase3
			// 
			this.lnkPurchase3.Anchor = (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom);
			this.lnkPurchase3.Location = new System.Drawing.Point(8, 248);
			this.lnkPurchase3.Name = "lnkPurchase3";
			this.lnkPurchase3.Size = new System.Drawing.Size(100, 16);
			this.lnkPurchase3.TabIndex = 16;
			this.lnkPurchase3.TabStop = true;
			this.lnkPurchase3.Text = "Purchase now!";
			this.lnkPurchase3.Visible = false;
			this.lnkPurchase3.VisitedLinkColor = System.Drawing.Color.Blue;
			this.lnkPurchase3.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkPurchase_LinkClicked);
			// 
			// lnkHelpOutput
			// 
			this.lnkHelpOutput.Anchor = (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom);
			this.lnkHelpOutput.Location = new System.Drawing.Point(8, 264);
			this.lnkHelpOutput.Name = "lnkHelpOutput";
			this.lnkHelpOutput.Size = new System.Drawing.Size(100, 16);
			this.lnkHelpOutput.TabIndex = 15;
			this.lnkHelpOutput.TabStop = true;
			this.lnkHelpOutput.Text = "Online help";
			this.lnkHelpOutput.VisitedLinkColor = System.Drawing.Color.Blue;
			this.lnkHelpOutput.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkHelpOutput_LinkClicked);
			// 
			// btnOpenXSLTemplate
			// 
			this.btnOpenXSLTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOpenXSLTemplate.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnOpenXSLTemplate.Location = new System.Drawing.Point(376, 24);
			this.btnOpenXSLTemplate.Name = "btnOpenXSLTemplate";
			this.btnOpenXSLTemplate.Size = new System.Drawing.Size(24, 21);
			this.btnOpenXSLTemplate.TabIndex = 1;
			this.btnOpenXSLTemplate.Text = "...";
			this.btnOpenXSLTemplate.Click += new System.EventHandler(this.btnOpenXSLTemplate_Click);
			// 
			// cmbTemplates
			// 
			this.cmbTemplates.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.cmbTemplates.Location = new System.Drawing.Point(112, 24);
			this.cmbTemplates.Name = "cmbTemplates";
			this.cmbTemplates.Size = new System.Drawing.Size(256, 21);
			this.cmbTemplates.TabIndex = 0;
			this.cmbTemplates.TextChanged += new System.EventHandler(this.cmbTemplates_TextChanged);
			// 
			// lblStyleSheet
			// 
			this.lblStyleSheet.Location = new System.Drawing.Point(8, 24);
			this.lblStyleSheet.Name = "lblStyleSheet";
			this.lblStyleSheet.Size = new System.Drawing.Size(100, 21);
			this.lblStyleSheet.TabIndex = 30;
			this.lblStyleSheet.Text = "XSL Template:";
			this.lblStyleSheet.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// pictureBox2
			// 
			this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
			this.pictureBox2.Location = new System.Drawing.Point(100, 50);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(16, 16);
			this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox2.TabIndex = 37;
			this.pictureBox2.TabStop = false;
			// 
			// chkCallTree
			// 
			this.chkCallTree.Location = new System.Drawing.Point(122, 50);
			this.chkCallTree.Name = "chkCallTree";
			this.chkCallTree.Size = new System.Drawing.Size(240, 16);
			this.chkCallTree.TabIndex = 2;
			this.chkCallTree.Text = "Build package call tree";
			this.chkCallTree.CheckedChanged += new System.EventHandler(this.chkCallTree_CheckedChanged);
			// 
			// chkXmlOutput
			// 
			this.chkXmlOutput.Location = new System.Drawing.Point(122, 66);
			this.chkXmlOutput.Name = "chkXmlOutput";
			this.chkXmlOutput.Size = new System.Drawing.Size(240, 24);
			this.chkXmlOutput.TabIndex = 3;
			this.chkXmlOutput.Text = "Generate XML file";
			this.chkXmlOutput.CheckedChanged += new System.EventHandler(this.chkXmlOutput_CheckedChanged);
			// 
			// picXML
			// 
			this.picXML.Image = ((System.Drawing.Image)(resources.GetObject("picXML.Image")));
			this.picXML.Location = new System.Drawing.Point(100, 74);
			this.picXML.Name = "picXML";
			this.picXML.Size = new System.Drawing.Size(15, 9);
			this.picXML.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picXML.TabIndex = 33;
			this.picXML.TabStop = false;
			// 
			// txtXmlOutputFile
			// 
			this.txtXmlOutputFile.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.txtXmlOutputFile.Location = new System.Drawing.Point(152, 96);
			this.txtXmlOutputFile.Name = "txtXmlOutputFile";
			this.txtXmlOutputFile.Size = new System.Drawing.Size(176, 20);
			this.txtXmlOutputFile.TabIndex = 4;
			this.txtXmlOutputFile.Text = "";
			this.txtXmlOutputFile.TextChanged += new System.EventHandler(this.txtParam_TextChanged);
			// 
			// lblOutputXML
			// 
			this.lblOutputXML.Location = new System.Drawing.Point(24, 96);
			this.lblOutputXML.Name = "lblOutputXML";
			this.lblOutputXML.Size = new System.Drawing.Size(120, 21);
			this.lblOutputXML.TabIndex = 31;
			this.lblOutputXML.Text = "Output XML file name:";
			this.lblOutputXML.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// chkAutoXml
			// 
			this.chkAutoXml.Checked = true;
			this.chkAutoXml.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkAutoXml.Location = new System.Drawing.Point(336, 98);
			this.chkAutoXml.Name = "chkAutoXml";
			this.chkAutoXml.Size = new System.Drawing.Size(56, 16);
			this.chkAutoXml.TabIndex = 5;
			this.chkAutoXml.Text = "Auto";
			this.chkAutoXml.CheckedChanged += new System.EventHandler(this.chkAutoXml_CheckedChanged);
			// 
			// btnQuit
			// 
			this.btnQuit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnQuit.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnQuit.Location = new System.Drawing.Point(386, 435);
			this.btnQuit.Name = "btnQuit";
			this.btnQuit.TabIndex = 12;
			this.btnQuit.Text = "&Quit";
			this.btnQuit.Click += new System.EventHandler(this.btnQuit_Click);
			// 
			// btnAbout
			// 
			this.btnAbout.Anchor = (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom);
			this.btnAbout.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnAbout.Location = new System.Drawing.Point(8, 432);
			this.btnAbout.Name = "btnAbout";
			this.btnAbout.TabIndex = 13;
			this.btnAbout.Text = "About";
			this.btnAbout.Click += new System.EventHandler(this.btnAbout_Click);
			// 
			// lblCmd
			// 
			this.lblCmd.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.lblCmd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblCmd.ForeColor = System.Drawing.Color.DarkBlue;
			this.lblCmd.Location = new System.Drawing.Point(96, 435);
			this.lblCmd.Name = "lblCmd";
			this.lblCmd.Size = new System.Drawing.Size(282, 23);
			this.lblCmd.TabIndex = 3;
			this.lblCmd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// progress
			// 
			this.progress.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.progress.Enabled = false;
			this.progress.Interval = 10;
			this.progress.Location = new System.Drawing.Point(0, 88);
			this.progress.Name = "progress";
			this.progress.ProgressHeight = 4;
			this.progress.Size = new System.Drawing.Size(472, 8);
			this.progress.TabIndex = 4;
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.White;
			this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(0, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(466, 88);
			this.pictureBox1.TabIndex = 5;
			this.pictureBox1.TabStop = false;
			// 
			// dlgOpenTemplate
			// 
			this.dlgOpenTemplate.Filter = "XSL Templates  (*.xslt) | *.xslt";
			// 
			// dlgOpenDtsFile
			// 
			this.dlgOpenDtsFile.Filter = "DTS files (*.dts)|*.dts|All Files (*.*)|*.*";
			// 
			// DtsDocForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(466, 464);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.progress);
			this.Controls.Add(this.lblCmd);
			this.Controls.Add(this.btnAbout);
			this.Controls.Add(this.btnQuit);
			this.Controls.Add(this.tab);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DtsDocForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "DtsDocForm";
			this.Load += new System.EventHandler(this.DtsDocForm_Load);
			this.tab.ResumeLayout(false);
			this.tabConnection.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.panelBrowse.ResumeLayout(false);
			this.panelSQL.ResumeLayout(false);
			this.tabObjects.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.tabOutput.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Form binding logic

		/// <summary>
		/// Binds the values of business data to the screen controls
		/// </summary>
		private void BindForm()
		{
			// initializingForm silences the TextChanged and CheckedChanged handlers while controls
			// are filled from dtsDocParams, so the handlers do not write partial values back or clear
			// the package list.
			initializingForm = true;
			// The title is rebuilt from the application version, then given the licence name or
			// the demo suffix below.
			this.Text = "dtsdoc v. " + HelperClass.GetAppVersion(false);
			// An unregistered copy shows the purchase link on all three tabs; a registered one
			// hides them.
			bool registered = HelperClass.IsRegistered();
			lnkPurchase.Visible = !registered;
			lnkPurchase2.Visible = !registered;
			lnkPurchase3.Visible = !registered;
			
			if (registered)
				this.Text = this.Text + " for " + HelperClass.GetLicenceName();
			else 
				this.Text = this.Text + " - Demo version";

			// Data Source
			opFileSystem.Checked = dtsDocParams.IsFileBased;
			txtDTSFileName.Text = dtsDocParams.Path2Package;
			cmbServer.Text = dtsDocParams.Server;
			txtUser.Text = dtsDocParams.User;
			txtPassword.Text = dtsDocParams.Password;
			chkWindowsAuth.Checked = dtsDocParams.UseWindowsAuthentication;
			if (dtsDocParams.XmlOutputFile.Length > 0) txtXmlOutputFile.Text = dtsDocParams.XmlOutputFile; else txtXmlOutputFile.Text = string.Empty;
			chkXmlOutput.Checked = dtsDocParams.XmlOutput;
			chkSavePassword.Checked  = dtsDocParams.SavePassword;

			// An empty output file name is replaced by the default and stored back into
			// dtsDocParams, so a later Save keeps it.
			if (dtsDocParams.OutputFile.Length == 0)
				dtsDocParams.OutputFile = dtsDocParams.GetDefaultOutputFileName();
			txtOutputFileName.Text = dtsDocParams.OutputFile;
			
			// With no saved output directory, the user directory from HelperClass is used and also
			// stored back.
			if (dtsDocParams.OutputDir.Length == 0)
				dtsDocParams.OutputDir = HelperClass.GetUserDirectory();
			txtOutputDir.Text = dtsDocParams.OutputDir;
			toolTip1.SetToolTip(txtOutputDir, dtsDocParams.OutputDir); //tooltip with long path text in output text box

			// Cleared first, so if no template matches below, the combo stays empty rather than
			// keeping old text.
			cmbTemplates.Text = string.Empty;
			
			if (dtsDocParams.XslTemplate.Length > 0)
			{

				// Directories are compared in upper case, so case differences do not matter. For
				// example, a saved template "C:\App\Templates\a.xslt" whose directory equals the
				// templates path is shown as the list item "a.xslt"; a template anywhere else is
				// shown as its full path text.
				string templatedir = System.IO.Path.GetDirectoryName(dtsDocParams.XslTemplate).ToUpper();
				if (dtsDocParams.XslTemplate.Length > 0 && templatedir == HelperClass.GetTemplatesPath().ToUpper())
				{
					//It's a file from templates folder
					string t = System.IO.Path.GetFileName(dtsDocParams.XslTemplate);
					// IndexOf returns -1 when the file is no longer among the listed templates,
					// which leaves nothing selected and the text empty, so the manual
					// cmbTemplates_TextChanged call at the end stores an empty template.
					cmbTemplates.SelectedIndex = cmbTemplates.Items.IndexOf(t);
				}
				else
					cmbTemplates.Text = dtsDocParams.XslTemplate;					
			}
			else if (this.cmbTemplates.Items.Count > 0)
				cmbTemplates.SelectedIndex = 0;

	
			// These check boxes have handlers without the initializingForm test, so setting them
			// here writes the same values straight back into dtsDocParams.
			chkOpenFile.Checked = dtsDocParams.OpenOutputFile;
			chkOpenDir.Checked = dtsDocParams.OpenOutputDir;

			chkAuto.Checked = dtsDocParams.AutomaticOutputFileName;
			chkAutoXml.Checked = dtsDocParams.AutomaticXmlFileName;

			chkCallTree.Checked = dtsDocParams.BuildCallTree;
            chkSplitFiles.Checked = dtsDocParams.SplitInFiles;

			// Cleared before the manual template call below; the guard would otherwise make that
			// call return at once.
			initializingForm = false;
			// Called once by hand after binding, because the guarded handler ignored the combo
			// changes made above; this turns the combo text into dtsDocParams.XslTemplate.
			cmbTemplates_TextChanged(null, EventArgs.Empty);
		}


		#endregion

		#region Generate command line logic

		/// <summary>
		/// Refreshes the state of the screen controls
		/// </summary>
		private void BuildCommandLine()
		{
			// Every handler calls this after changing dtsDocParams; it does nothing but refresh
			// the control state through UpdateControlsState.
			UpdateControlsState();
		}

		/// <summary>
		/// Assures coeherence between UI elements and DtsDocParameters structure
		/// </summary>
		private void UpdateControlsState()
		{
			// User and password boxes are editable only for server login, not for Windows
			// authentication.
			txtUser.Enabled = !chkWindowsAuth.Checked;
			txtPassword.Enabled = !chkWindowsAuth.Checked;

			// The XML file box is editable only when XML output is on and automatic naming is off;
			// the Auto box itself is usable only with XML output on.
			txtXmlOutputFile.Enabled = dtsDocParams.XmlOutput && !dtsDocParams.AutomaticXmlFileName;
			chkAutoXml.Enabled = dtsDocParams.XmlOutput;
			lblOutputXML.ForeColor = dtsDocParams.XmlOutput ? SystemColors.ControlText : SystemColors.ControlDark;
			
			// The output file name box follows AutomaticOutputFileName, the same rule
			// chkAuto_CheckedChanged applies directly.
			txtOutputFileName.Enabled = !dtsDocParams.AutomaticOutputFileName;

			// With Auto checked, the file name is regenerated from dtsDocParams on every refresh, so
			// user edits are overwritten.
			if (chkAuto.Checked)
				txtOutputFileName.Text = dtsDocParams.GetDefaultOutputFileName();

			// With automatic XML naming on, the box is refilled from the parameters on each
			// refresh.
			if (chkAutoXml.Checked)
				txtXmlOutputFile.Text = dtsDocParams.GetDefaultXmlOutputFileName();

			// Once the form is live, writing these boxes raises txtParam_TextChanged, which copies
			// the shown text into dtsDocParams; with Windows authentication on, dtsDocParams.User
			// therefore becomes the current Windows account name and the password becomes empty.
			if (chkWindowsAuth.Checked)
			{
				txtUser.Text = WindowsIdentity.GetCurrent().Name;
				txtPassword.Text = string.Empty;
 			}
			else
			{
				txtUser.Text = dtsDocParams.User;
				txtPassword.Text = dtsDocParams.Password;
			}

			// The package password box is refilled from the parameters on each refresh.
			txtPackagePassword.Text = dtsDocParams.PackagePassword;

			// Generate is enabled only when the first selected row has Tag 1. Only package rows
			// added by btnRefresh_Click get that tag; the placeholder rows and the "no packages"
			// row have no Tag, so selecting them keeps Generate disabled.
			bool enab = false;
			if (lstPackages.SelectedItems.Count > 0
				&& lstPackages.SelectedItems[0].Tag != null
				&& (int)lstPackages.SelectedItems[0].Tag == 1) 
				enab = true;

			//Split in files?
			chkSplitFiles.Checked = chkSplitFiles.Checked && chkSplitFiles.Visible;

			// While a run is active the same button acts as Cancel, and this assignment can enable
			// or disable it as well.
			btnGenerate.Enabled = enab;
		}

		/// <summary>
		/// Gets a list of all avalaible XSL templates
		/// </summary>
		private void GetXSLTemplates()
		{
			// Only the bare file names of *.xslt files are added; cmbTemplates_TextChanged joins
			// them with the templates path again. A missing templates directory just leaves the
			// combo empty, while any other exception reaches the constructor.
			try
			{
				string[] templates = System.IO.Directory.GetFiles(DTSDOC_TEMPLATES, "*.xslt");
				foreach(string f in templates)
					this.cmbTemplates.Items.Add(System.IO.Path.GetFileName(f));
			}
			catch (System.IO.DirectoryNotFoundException){}
		}

		#endregion

		#region Form events
		
		/// <summary>
		/// Action performed when quit button is clicked
		/// </summary>
		/// <param name="sender">The quit button.</param>
		/// <param name="e">Null.</param>
		private void btnQuit_Click(object sender, System.EventArgs e)
		{
			// dtsDocParams is null if Load has not run. The Remember password box has no handler,
			// so its value is copied here just before Save.
			if (dtsDocParams != null)
			{
				dtsDocParams.SavePassword = chkSavePassword.Checked;
				dtsDocParams.Save();
			}
			// Close also runs when btnGenerate_Click calls this handler.
			this.Close();
		}

		/// <summary>
		/// Event Handler for <see cref="DtsDocForm.chkWindowsAuth"/> checked event
		/// </summary>
		/// <param name="sender">
		/// The <see cref="DtsDocForm.chkWindowsAuth"/> checkbox.
		/// </param>
		/// <param name="e">
		/// Null.
		/// </param>
		private void chkWindowsAuth_CheckedChanged(object sender, System.EventArgs e)
		{
			// Returns early during BindForm, which sets the check box from dtsDocParams itself.
			if (initializingForm) return;	//Ignore changes when initializing from
			dtsDocParams.UseWindowsAuthentication = chkWindowsAuth.Checked;
			// Turning Windows authentication off puts "sa" in the user box. Its TextChanged then
			// stores "sa" in dtsDocParams.User.
			if (!dtsDocParams.UseWindowsAuthentication)
				txtUser.Text = "sa";
			// The password box is refilled from the stored password; UpdateControlsState then
			// clears it again when Windows authentication is on.
			txtPassword.Text = dtsDocParams.Password;
			BuildCommandLine();
		}

		/// <summary>
		/// Event Handler for <see cref="DtsDocForm.Load"/> load
		/// </summary>
		/// <param name="sender">
		/// The <see cref="DtsDocForm"/> form.
		/// </param>
		/// <param name="e">
		/// Null.
		/// </param>
		private void DtsDocForm_Load(object sender, System.EventArgs e)
		{
			// The order is required: the parameters must exist before BindForm copies them into
			// controls, and binding must finish before BuildCommandLine sets enabled states from
			// the bound values.
			dtsDocParams = DtsDocParameters.Load();
			BindForm();
			BuildCommandLine();
		}
		#endregion

		#region Connection tab events
		/// <summary>
		/// Event Handler for <see cref="DtsDocForm.cmbServer"/> text changed event
		/// </summary>
		/// <param name="sender">
		/// The <see cref="DtsDocForm.cmbServer"/> text box.
		/// </param>
		/// <param name="e">
		/// Null.
		/// </param>
		private void cmbServer_TextChanged(object sender, System.EventArgs e)
		{
			// Returns early during BindForm.
			if (initializingForm) return;	//Ignore changes when initializing from
			dtsDocParams.Server = cmbServer.Text;
			// A different server makes the listed packages obsolete, so the list goes back to the
			// refresh placeholder.
			InitPackagesList();
			BuildCommandLine();
		}

		/// <summary>
		/// Event Handler for <see cref="DtsDocForm.opFileSystem"/> changed event
		/// </summary>
		/// <param name="sender">
		/// The <see cref="DtsDocForm.opFileSystem"/> radio button.
		/// </param>
		/// <param name="e">
		/// Null.
		/// </param>
		private void opFileSystem_CheckedChanged(object sender, System.EventArgs e)
		{
			// Both radio buttons use this handler, so one switch of source raises it twice. It
			// reads each button's current state rather than sender, and it has no initializingForm
			// test, so it also runs while BindForm sets opFileSystem.
			dtsDocParams.IsFileBased = opFileSystem.Checked;
			panelBrowse.Enabled = opFileSystem.Checked;
			panelSQL.Enabled = opSQLServer.Checked;
			BuildCommandLine();
			InitPackagesList();
		}

		/// <summary>
		/// Event Handler for <see cref="DtsDocForm.btnConnectionNext"/> click event
		/// </summary>
		/// <param name="sender">
		/// The <see cref="DtsDocForm.btnConnectionNext"/> button.
		/// </param>
		/// <param name="e">
		/// Null.
		/// </param>
		private void btnConnectionNext_Click(object sender, System.EventArgs e)
		{
			// Shared by both Next buttons and by double-clicking a package row; all of them sit on
			// the first two tabs, so the index stays within the three tabs.
			tab.SelectedIndex += 1;
		}
		#endregion

		#region Packages tab events

		/// <summary>
		/// Event Handler for <see cref="DtsDocForm.btnObjectsBack"/> click event
		/// </summary>
		/// <param name="sender">
		/// The <see cref="DtsDocForm.btnObjectsBack"/> button.
		/// </param>
		/// <param name="e">
		/// Null.
		/// </param>
		private void btnObjectsBack_Click(object sender, System.EventArgs e)
		{
			// Shared by both Back buttons and by double-clicking the "no packages" row, all on the
			// second or third tab, so the index never goes below zero.
			tab.SelectedIndex -= 1;
		}

		/// <summary>
		/// Event Handler for <see cref="DtsDocForm.btnRefresh"/> click event
		/// </summary>
		/// <param name="sender">
		/// The <see cref="DtsDocForm.btnRefresh"/> button.
		/// </param>
		/// <param name="e">
		/// Null.
		/// </param>
		private void btnRefresh_Click(object sender, System.EventArgs e)
		{
			// Get packages names in embedded storage
			this.Cursor = Cursors.WaitCursor;
			// The package lookup runs on the UI thread and blocks it, so the button, the wait
			// cursor and the "Searching" row are painted before the lookup starts.
			btnRefresh.Refresh();
			lstPackages.Items.Clear();
			// Sorting stays off while rows are added, so the placeholder remains at index 0 and
			// package p lands at index p + 1, which the Tag assignment below relies on.
			lstPackages.Sorting = SortOrder.None;
			lstPackages.Items.Add("Searching packages...", 1);
			lstPackages.Refresh();
			lstPackages.SuspendLayout();
			try
			{
				// DtsManager reads the source (server or file) from the current dtsDocParams.
				DtsManager dm = new DtsManager(dtsDocParams);
				ArrayList names = dm.GetDtsPackagesNames();
				// An empty source comes back as the library's one placeholder message, not a package.
				if (names.Count == 1 && (string)names[0] == DtsManager.STR_NO_PACKAGESAVAILABLE_INDTSMANAGER)
					names.Clear();
				// For example, names ["A", "B"] produce the rows [placeholder, A, B], and rows 1
				// and 2 get Tag 1, the mark UpdateControlsState checks before enabling Generate.
				for (int p = 0; p < names.Count; p++)
				{
					lstPackages.Items.Add((string)names[p],0);
					lstPackages.Items[p + 1].Tag = 1;
				}
			}
			catch (System.IO.FileNotFoundException fnfe)
			{
				// A missing package file is reported, and the finally block still tidies the list.
				MessageBox.Show(fnfe.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (System.Runtime.InteropServices.COMException cex)
			{
				/* Thrown when required DLLs are not available */
				if (cex.ErrorCode == -2147221164)
					MessageBox.Show("Required DLL components are not registered in the system. SQL Server 2000 admin tools must be installed", 
						"Prerequisites not found", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				else
					MessageBox.Show(cex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			catch (Exception ex)	//Catch all unexpected exceptions
			{
				// Unexpected failures show the exception type, its message and its stack trace.
				MessageBox.Show(
					ex.GetType().ToString() + ">> "  + ex.Message + ex.StackTrace);
			}
			finally
			{
				//Remove placeholder
				lstPackages.Items.RemoveAt(0);
				// Set around the sort and the selection clear so that SelectedIndexChanged does
				// not rebuild PackageList from intermediate states.
				sortingList = true;
				lstPackages.Sorting = SortOrder.Ascending;
				lstPackages.Sort();
				// Removes any selection left from before the refresh.
				lstPackages.SelectedItems.Clear();
				lstPackages.ResumeLayout();
				sortingList = false;
				lstPackages.Refresh();
				this.Cursor = Cursors.Default;
			}

			// An empty result shows a message row with image 3; it has no Tag, so Generate stays
			// off, and double-clicking it goes back a tab. Otherwise selecting the first sorted
			// row raises SelectedIndexChanged, which stores it as the chosen package.
			if (lstPackages.Items.Count == 0)
				lstPackages.Items.Add("No packages found. Check connections and refresh again", 3);
			else
				//Always select first, once the list is sorted
				lstPackages.Items[0].Selected = true;
		
			// Refresh Generate's enabled state for the new selection.
			BuildCommandLine();
		}

		/// <summary>
		/// Clears packages list and sets button state
		/// </summary>
		private void InitPackagesList()
		{
			// Only the view is reset here; PackageName and PackageList in dtsDocParams keep their
			// last values until a new selection replaces them.
			lstPackages.Items.Clear();
			lstPackages.Items.Add(STR_REFRESHNEEDED,2);
		}
		#endregion

		#region Output tab events

		/// <summary>
		/// Event Handler for the parameter text boxes text changed event
		/// </summary>
		/// <param name="sender">
		/// The text box that changed.
		/// </param>
		/// <param name="e">
		/// Null.
		/// </param>
		private void txtParam_TextChanged(object sender, System.EventArgs e)
		{
			// Returns early during BindForm.
			if (initializingForm) return;	//Ignore changes when initializing from

			// Every control wired to this handler is a TextBox, and the switch below picks the
			// parameter by control Name, so a renamed control would match no case and its value
			// would not be stored.
			TextBox cx = (TextBox)sender;
			switch (cx.Name) 
			{
				case "txtUser":
					dtsDocParams.User = cx.Text;
					break;
				case "txtPassword":
					dtsDocParams.Password = cx.Text;
					break;
				case "txtPackagePassword":
					dtsDocParams.PackagePassword  = cx.Text;
					break;
				// A new package file path makes the listed packages obsolete.
				case "txtDTSFileName":
					dtsDocParams.Path2Package = cx.Text;
					InitPackagesList();
					break;
				case "txtXmlOutputFile":
					dtsDocParams.XmlOutputFile = cx.Text;
					break;
				case "txtPDFName":
					dtsDocParams.PdfFileName = cx.Text;
					break;
				case "txtOutputFileName":
					dtsDocParams.OutputFile = cx.Text;
					break;
				// This box is read-only, so its text changes only through btnBrowseOutputDir_Click
				// or BindForm.
				case "txtOutputDir":
					dtsDocParams.OutputDir = cx.Text;
					break;
			}
			// Refresh dependent controls after every stored change.
			BuildCommandLine();
		}

		/// <summary>
		/// Event Handler for <see cref="DtsDocForm.cmbTemplates"/> text changed event
		/// </summary>
		/// <param name="sender">
		/// The <see cref="DtsDocForm.cmbTemplates"/> combo box.
		/// </param>
		/// <param name="e">
		/// Null.
		/// </param>
		private void cmbTemplates_TextChanged(object sender, System.EventArgs e)
		{
			// Returns early during BindForm; BindForm calls this handler itself once binding is
			// done.
			if (initializingForm) return;	//Ignore changes when initializing from
			
			string templatename = this.cmbTemplates.Text;
			
			
			// A name picked from the list is joined with the templates directory, for example
			// "report.xslt" becomes Path.Combine(templates path, "report.xslt"). Typed text, or a
			// full path set by the open dialog, matches no selected item and is stored as it is.
			if ((this.cmbTemplates.SelectedIndex > -1) 
				&& (cmbTemplates.Items.Contains(templatename)))
			{
				dtsDocParams.XslTemplate = System.IO.Path.Combine(HelperClass.GetTemplatesPath(), templatename);
			}
			else
				dtsDocParams.XslTemplate = templatename;		
			BuildCommandLine();
		}

		/// <summary>
		/// Event Handler for <see cref="DtsDocForm.chkXmlOutput"/> checked event
		/// </summary>
		/// <param name="sender">
		/// The <see cref="DtsDocForm.chkXmlOutput"/> check box.
		/// </param>
		/// <param name="e">
		/// Null.
		/// </param>
		private void chkXmlOutput_CheckedChanged(object sender, System.EventArgs e)
		{
			if (initializingForm) return;	//Ignore changes when initializing from
			
			// The XML file box and its Auto box follow this flag in UpdateControlsState.
			dtsDocParams.XmlOutput = chkXmlOutput.Checked;
			BuildCommandLine();
		}

		/// <summary>
		/// Event Handler for <see cref="DtsDocForm.btnOpenXSLTemplate"/> click event
		/// </summary>
		/// <param name="sender">
		/// The <see cref="DtsDocForm.btnOpenXSLTemplate"/> button.
		/// </param>
		/// <param name="e">
		/// Null.
		/// </param>
		private void btnOpenXSLTemplate_Click(object sender, System.EventArgs e)
		{
			// Setting the text raises cmbTemplates_TextChanged, which stores the chosen full path
			// in dtsDocParams.
			if (dlgOpenTemplate.ShowDialog(this) == DialogResult.OK)
				cmbTemplates.Text = dlgOpenTemplate.FileName;
		}

		/// <summary>
		/// Event Handler for <see cref="DtsDocForm.chkAutoXml"/> checked event
		/// </summary>
		/// <param name="sender">
		/// The <see cref="DtsDocForm.chkAutoXml"/> check box.
		/// </param>
		/// <param name="e">
		/// Null.
		/// </param>
		private void chkAutoXml_CheckedChanged(object sender, System.EventArgs e)
		{
			if (initializingForm) return;	//Ignore changes when initializing from

			// With Auto on, UpdateControlsState refills the XML file name on each refresh.
			dtsDocParams.AutomaticXmlFileName = chkAutoXml.Checked;
			BuildCommandLine();
		}

		/// <summary>
		/// Event Handler for <see cref="DtsDocForm.btnBrowseOutputDir"/> click event
		/// </summary>
		/// <param name="sender">
		/// The <see cref="DtsDocForm.btnBrowseOutputDir"/> button.
		/// </param>
		/// <param name="e">
		/// Null.
		/// </param>
		private void btnBrowseOutputDir_Click(object sender, System.EventArgs e)
		{
			// A trailing backslash is added to the chosen folder; setting the text raises
			// txtParam_TextChanged, which stores it as OutputDir.
			if (dlgBrowseDir.ShowDialog(this) == DialogResult.OK)
				txtOutputDir.Text = dlgBrowseDir.SelectedPath + @"\";
		}

		/// <summary>
		/// Event Handler for <see cref="DtsDocForm.chkAuto"/> checked event
		/// </summary>
		/// <param name="sender">
		/// The <see cref="DtsDocForm.chkAuto"/> check box.
		/// </param>
		/// <param name="e">
		/// Null.
		/// </param>
		private void chkAuto_CheckedChanged(object sender, System.EventArgs e)
		{
			if (initializingForm) return;	//Ignore changes when initializing from

			// The same enabled state is set again in UpdateControlsState, which also fills in the
			// automatic name when Auto is on.
			txtOutputFileName.Enabled = !chkAuto.Checked;
			dtsDocParams.AutomaticOutputFileName = chkAuto.Checked;
			BuildCommandLine();
		}

		/// <summary>
		/// Event Handler for <see cref="DtsDocForm.chkOpenDir"/> changed event
		/// </summary>
		/// <param name="sender">
		/// The <see cref="DtsDocForm.chkOpenDir"/> check box.
		/// </param>
		/// <param name="e">
		/// Null.
		/// </param>
		private void chkOpenDir_CheckedChanged(object sender, System.EventArgs e)
		{
			// No initializingForm test: it also runs while BindForm sets the box, storing back the
			// value just read.
			dtsDocParams.OpenOutputDir = chkOpenDir.Checked;
		}

		/// <summary>
		/// Event Handler for <see cref="DtsDocForm.chkOpenFile"/> changed event
		/// </summary>
		/// <param name="sender">
		/// The <see cref="DtsDocForm.chkOpenFile"/> check box.
		/// </param>
		/// <param name="e">
		/// Null.
		/// </param>
		private void chkOpenFile_CheckedChanged(object sender, System.EventArgs e)
		{
			// No initializingForm test: it also runs while BindForm sets the box.
			dtsDocParams.OpenOutputFile = chkOpenFile.Checked;
		}

		/// <summary>
		/// SplitInFiles can be true only while the box is visible, which
		/// lstPackages_SelectedIndexChanged allows only when more than one package is selected.
		/// </summary>
		private void chkSplitFiles_CheckedChanged(object sender, EventArgs e) =>
			dtsDocParams.SplitInFiles = chkSplitFiles.Visible && chkSplitFiles.Checked;

		
		#endregion


		#region Server discover

		/// <summary>
		/// Event Handler for <see cref="DtsDocForm.btnDiscoverServers"/> click event
		/// </summary>
		/// <param name="sender">
		/// The <see cref="DtsDocForm.btnDiscoverServers"/> checkbox.
		/// </param>
		/// <param name="e">
		/// Null.
		/// </param>
		private void btnDiscoverServers_Click(object sender, System.EventArgs e)
		{		
			//Get the servers in another thread so GUI won't be blocked
			btnDiscoverServers.Refresh();
			// The status text, progress bar and cursor show the search; the button stays disabled
			// until UpdateServerList turns it back on.
			lblCmd.Text = "Searching SQL Server instances on the network...";
			lblCmd.Refresh();
			progress.Enabled = true;
			this.Cursor = Cursors.AppStarting;
			btnDiscoverServers.Enabled = false;
			// InitDiscover runs on a thread-pool thread and hands its result back to the UI thread
			// through Invoke.
			ThreadPool.QueueUserWorkItem(new WaitCallback(InitDiscover));
		}

		/// <summary>
		/// Lets the result array pass through Control.Invoke as a single object argument.
		/// </summary>
		private delegate void DiscoverFinishedActionsDelegate(Object servers);

		/// <summary>
		/// Get a collection of available SQL Server 2000 instances
		/// </summary>
		private void InitDiscover(Object stateInfo)
		{
			// Runs on a thread-pool thread. Any exception leaves servers null, and the finally
			// block still calls UpdateServerList on the UI thread, so the UI is restored even
			// after a failure.
			var sh = new SqlHelper();
			string[] servers = null;
			try 
			{
				servers = sh.EnumerateSQLServers();
			} 
			catch (Exception)
            {
				//Catch exceptions and do nothing. This is not a critical errors
			}
			finally 
			{				     
				var discoverFinished = new DiscoverFinishedActionsDelegate(UpdateServerList);
				// Invoke blocks this pool thread until UpdateServerList has run on the UI thread.
				Invoke(discoverFinished, new Object[] { servers });
			}		
		}
		/// <summary>
		/// Action to run when the discovery has completed
		/// </summary>
		/// <param name="o_servers">List of properties. In this case, we expect this parameter to be a string array</param>
		private void UpdateServerList(Object o_servers)
		{
			// A null array, meaning the discovery failed, leaves the server list empty.
			string[] servers = (string[])o_servers;			
			cmbServer.Items.Clear();
			if (servers != null)
			{
				for (int s=0; s < servers.Length; s++)
				{
					cmbServer.Items.Add(servers[s]);
				}
			}	

			
			// Undo what btnDiscoverServers_Click set up before the search.
			lblCmd.Text = string.Empty;
			progress.Enabled = false;
			btnDiscoverServers.Enabled = true;
			this.Cursor = Cursors.Default;

		}
		#endregion

	
		#region Generate action

		/// <summary>
		/// Event Handler for <see cref="DtsDocForm.btnGenerate"/> click event
		/// </summary>
		/// <param name="sender">
		/// The <see cref="DtsDocForm.btnGenerate"/> button.
		/// </param>
		/// <param name="e">
		/// Null.
		/// </param>
		private void btnGenerate_Click(object sender, System.EventArgs e)
		{
			// When HelperClass.IsDebbuggerOk returns false, the quit path runs, which saves
			// dtsDocParams and closes the form.
			if (!HelperClass.IsDebbuggerOk())
				this.btnQuit_Click(sender,e);

			// Generate DTS documentation
			if (btnGenerate.Text == "Cancel")
			{
				// Abort threadwork
				this.finishedWithErrors = true;
				// The button text also serves as the run state: "Cancel" while thGen is running,
				// "Canceling..." during the abort, and "Generate" when idle. DoEvents lets this
				// text and the wait cursor paint before Abort.
				this.btnGenerate.Text = "Canceling...";
				this.Cursor = Cursors.WaitCursor;
				btnGenerate.Enabled = false;
				btnGenerate.Refresh();
				Application.DoEvents();

				// Abort raises ThreadAbortException in InitGeneration, which sets
				// finishedWithErrors. The UI is then reset here directly on the UI thread, and
				// because the flag is already true, no output is opened.
				thGen.Abort();
				PerformDocumentFinishedActions();
			

				this.Cursor = Cursors.Default;
				
			}
			else
			{
				// Lets pending UI messages be handled before validation starts.
				Application.DoEvents();
				// Validation is done by dtsDocParams; its message is shown and nothing starts.
				if (!dtsDocParams.IsValid())
					MessageBox.Show(this, dtsDocParams.GetErrorMessage(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				else
				{
					//Start in another thread
					thGen = new System.Threading.Thread(new ThreadStart(InitGeneration));
					// A background thread does not keep the process running after the form closes.
					thGen.IsBackground = true;
					thGen.ApartmentState = ApartmentState.STA;
					thGen.Name = "DocumenterThread";
					thGen.Start();
					
					// From now on a click on this button takes the Cancel branch above.
					this.btnGenerate.Text = "Cancel";

					// Also resets finishedWithErrors to false for the new run.
					StartProgress();
				}
			}
		}

		/// <summary>
		/// Performs several actions just before starting DTS gernration
		/// </summary>
		private void StartProgress()
		{
			// The busy indicator runs until PerformDocumentFinishedActions turns it off.
			this.Cursor = Cursors.AppStarting;
			progress.Interval = 10;
			progress.Enabled = true;
			this.finishedWithErrors = false;
		}

		/// <summary>
		/// Initializes dtsdoc generation. 
		/// </summary>
		private void InitGeneration()
		{
			// Runs on thGen, not on the UI thread.
			DtsManager dtsManager = null;
			try 
			{
				// Build documentation
				dtsManager = new DtsManager(this.dtsDocParams);
		
				// The finished handler marshals back to the UI thread, where the buttons are reset
				// and the output is opened.
				dtsManager.DocumentProcessFinished += 
					new Tellavan.DtsDocLib.DtsManager.DocumentProcessFinishedDelegate(dtsManager_DocumentProcessFinished);
				// ReportProgress is a static event, so the handler is removed again when the run
				// ends.
				DtsManager.ReportProgress +=  new DtsManager.ReportProgressDelegate(dtsManager_ReportProgress);
				// Blocks this worker thread until the documentation has been produced or an
				// exception ends it.
				dtsManager.Document();
			}
			catch(WrongParameterListException)
			{
				System.Console.WriteLine("Invalid parameters");
				// Marks the run as failed, so no output is opened afterwards.
				this.finishedWithErrors = true;
			}

			/* Thrown when required DLLs are not available */
			catch(System.Runtime.InteropServices.COMException cex)
            {
				// Missing components get a fixed explanation; any other COM error shows its own
				// message.
				if (cex.ErrorCode == -2147221164) //DLL not registered
					ShowErrorMessage("Required DLL components are not registered in the system. SQL Server 2000 admin tools must be installed");
				else
					ShowErrorMessage(cex.Message);
			}
			catch(System.Threading.ThreadAbortException)
			{
				// Reached after Cancel calls Abort; the UI reset is done by the Cancel branch
				// itself.
				this.finishedWithErrors = true;
			}catch(System.IO.IOException ioe)
			{
				// An IOException is reported as the output file being in use, with the underlying
				// message and stack trace added.
				ShowErrorMessage(STR_OUTPUTFILEINUSE
					+ System.Environment.NewLine
					+ "Extended info: " + ioe.Message + ioe.StackTrace);
			}catch(System.InvalidCastException ce)
			{
				// An InvalidCastException is reported as missing client tools, with its message
				// added.
				ShowErrorMessage("dtsdoc needs SQL Server Client Tools Service Pack 4 installed in the machine where dtsdoc runs"
					+ System.Environment.NewLine
					+ ce.Message + System.Environment.NewLine );
			}
			catch(System.ApplicationException ae)
			{
				// When an inner exception exists, its message and stack trace replace the outer
				// stack trace.
				if (ae.InnerException == null)
					ShowErrorMessage(ae.Message + ae.StackTrace);
				else
					ShowErrorMessage(ae.Message
						+ System.Environment.NewLine
						+ ae.InnerException.Message + ae.InnerException.StackTrace);
			}
			catch(Exception d)
			{
				// For any other failure the message and stack trace are shown, plus the inner
				// exception's message if there is one.
				string detail = d.Message + System.Environment.NewLine + d.StackTrace;
				
				if (d.InnerException != null)
					detail += d.InnerException.Message;
				
				ShowErrorMessage(detail);
			}
			finally
			{
				// ReportProgress is static, so the handler is removed on every exit path; removal
				// by a new delegate instance works because delegates are compared by target and
				// method.
				DtsManager.ReportProgress -= new DtsManager.ReportProgressDelegate(dtsManager_ReportProgress);
			}
		}

		/// <summary>
		/// This method is called when DocumentProcessFinished event is received
		/// </summary>
		/// <remarks>
		/// This method is in another thread
		/// </remarks>
		void dtsManager_DocumentProcessFinished()
		{
			// Called on the worker thread, or from ShowErrorMessage; Invoke runs the UI reset on
			// the UI thread and waits for it to finish.
			Invoke (new DocumentFinishedActionsDelegate(PerformDocumentFinishedActions) );
		}

		/// <summary>
		/// Delegate for actions to use with the Form.Invoke
		/// </summary>
		delegate void DocumentFinishedActionsDelegate();

		/// <summary>
		/// Perform the following actions:
		/// 1. Update user interface
		/// 2. Optionally opens the output file and its enclosing folder
		/// </summary>
		private void PerformDocumentFinishedActions()
		{
			// Update user interface
			this.lblCmd.Text = "";
			// Resets the UI set up by btnGenerate_Click and StartProgress, so the button is back
			// in Generate mode.
			this.progress.Enabled = false;
			this.btnGenerate.Text = "Generate";
			btnGenerate.Enabled = true;
			this.Cursor = Cursors.Default;

			// Perform actions when finishing process
			// Where the desktop has no opener for the file or folder, nothing is opened.
			if (!finishedWithErrors)
				try { ExecutePostDocumentActions(); } catch (Win32Exception) { }
		}

		/// <summary>
		/// Perform the following actions:
		/// 1. Opens the output file
		/// 2. Opens the enclosing folder
		/// </summary>
        private void ExecutePostDocumentActions()
        {
            // Process.Start on a folder path opens it in the shell.
            if (dtsDocParams.OpenOutputDir)
                Process.Start(dtsDocParams.OutputDir);

            if (dtsDocParams.OpenOutputFile)
            {
                // When the output is split into several files, the index file is opened; otherwise
                // the single output file is.
                string path2open = dtsDocParams.SplitInFiles ? dtsDocParams.IndexFileFullPath : dtsDocParams.OutputFileFullPath;
                // The window title is set to the path being opened.
                this.Text = path2open;
                Process.Start(path2open);
            }
        }

		/// <summary>
		/// Delegate used to write output information from another thread
		/// </summary>
		private delegate void UpdateStatusInfoDelegate(string text);

		/// <summary>
		/// Writes output information. It gets executed from another thread to update the user interface
		/// </summary>
		/// <param name="text">text to be writen</param>
		private void UpdateStatusInfo(string text)
		{
			// Refresh repaints the label at once with each progress message.
			this.lblCmd.Text = text;
			this.lblCmd.Refresh();
		}

		/// <summary>
		/// This method processes progress messages sent from the document executer
		/// </summary>
		/// <param name="message">Progress message.</param>
		/// <remarks>
		/// This method is called from another thread, so it has to manage in a special way
		/// </remarks>
		void dtsManager_ReportProgress(string message)
		{
			// Update Gui from another thread
			// http://support.microsoft.com/?scid=kb;en-us;815683&sd=tech
			this.lblCmd.Invoke(new UpdateStatusInfoDelegate(UpdateStatusInfo), new object[]{message});
		}

		/// <summary>
		/// Show a general application error message without adding all 
		/// output file to the error message 
		/// </summary>
		/// <param name="message">
		/// The error message to show.
		/// </param>
		private void ShowErrorMessage(string message)
		{
			// Setting the flag first means PerformDocumentFinishedActions will not open output for
			// this run.
			this.finishedWithErrors = true;
			MessageBox.Show(
				message, "Error", 
				MessageBoxButtons.OK, MessageBoxIcon.Error);

			// An enabled progress bar means a generation run is active, so its UI is reset as if
			// it had finished; for other errors only the message is shown.
			if (progress.Enabled)
				dtsManager_DocumentProcessFinished();
		}
		
		
		#endregion

		#region Default source folders and selecting DTS Packages

		/// <summary>
		/// Event Handler for <see cref="DtsDocForm.btnBrowseFiles"/> click event
		/// </summary>
		/// <param name="sender">
		/// The <see cref="DtsDocForm.btnBrowseFiles"/> button.
		/// </param>
		/// <param name="e">
		/// Null.
		/// </param>
		private void btnBrowseFiles_Click(object sender, System.EventArgs e)
		{
			// Setting the text raises txtParam_TextChanged, which stores Path2Package and resets
			// the package list to the refresh placeholder.
			if (dlgOpenDtsFile.ShowDialog(this) == DialogResult.OK)
				txtDTSFileName.Text = dlgOpenDtsFile.FileName;
		}
		#endregion

		#region About button
		/// <summary>
		/// Event Handler for <see cref="DtsDocForm.btnAbout"/> click event
		/// </summary>
		/// <param name="sender">
		/// The <see cref="DtsDocForm.btnAbout"/> button.
		/// </param>
		/// <param name="e">
		/// Null.
		/// </param>
		private void btnAbout_Click(object sender, System.EventArgs e)
		{
			// The dialog is modal to this form and disposed when it closes.
			using (frmAbout fm = new frmAbout())
			{
				fm.ShowDialog(this);
			}
		}
		#endregion Rem About button


		#region miscellaneou events
		private void lstPackages_DoubleClick(object sender, System.EventArgs e)
		{
			// Image 0 marks a package row and moves on to the Output tab; image 3 marks the "no
			// packages" row and goes back to the Connection tab; the placeholder rows do nothing.
			if (lstPackages.SelectedItems.Count > 0)
				if (lstPackages.SelectedItems[0].ImageIndex == 0)	// Next tab 
					btnConnectionNext_Click(sender, e);	
				else
					if (lstPackages.SelectedItems[0].ImageIndex == 3)	// Previous tab
					this.btnObjectsBack_Click(sender, e);
		}

		private void lnkPurchase_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// A Win32Exception, raised when nothing can open the target, is ignored.
			try { System.Diagnostics.Process.Start(STR_LINK_PURCHASE); } catch (Win32Exception) { }
		}
		
		private void lnkHelpOutput_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			try { System.Diagnostics.Process.Start(STR_LINK_HELP_OUTPUTOPTIONS); } catch (Win32Exception) { }			
		}

		private void lnkHelpObjects_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			try { System.Diagnostics.Process.Start(STR_LINK_HELP_PACKAGES); } catch (Win32Exception) { }
		}

		private void lnkHelpConnection_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			try { System.Diagnostics.Process.Start(STR_LINK_HELP_CONNECTIONOPTIONS); } catch (Win32Exception) { }
		}

		/// <summary>
		/// User has clicked Build call tree check-box
		/// </summary>
		private void chkCallTree_CheckedChanged(object sender, System.EventArgs e)
		{
			// No initializingForm test: it also runs while BindForm sets the box.
			this.dtsDocParams.BuildCallTree = this.chkCallTree.Checked;
		}

		private void btnSelectAll_Click(object sender, System.EventArgs e)
		{
			// Every row is selected, placeholder rows included; each change raises
			// SelectedIndexChanged, and the direct call below runs the refresh once more with the
			// final selection.
			for (int p = 0; p < lstPackages.Items.Count; p++)
				lstPackages.Items[p].Selected = true;
			lstPackages_SelectedIndexChanged(sender,e);
		}
		#endregion
		

		#region PACKAGES LISTVIEW
		/// <summary>
		/// Manage sorting the list
		/// </summary>
		private void lstPackages_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			// A list that is unsorted or descending becomes ascending; an ascending list becomes
			// descending.
			lstPackages.SuspendLayout();
			sortingList = true;
			if (lstPackages.Sorting == SortOrder.None || lstPackages.Sorting == SortOrder.Descending)
				lstPackages.Sorting = SortOrder.Ascending;
			else
				lstPackages.Sorting = SortOrder.Descending;
			
			lstPackages.Sort();
			lstPackages.ResumeLayout();
			sortingList = false;
			
			// The selection events raised during the sort were ignored, so the package fields are
			// rebuilt once here from the new row order.
			lstPackages_SelectedIndexChanged(sender,e);
		}

		/// <summary>
		/// Find package selected names
		/// </summary>
		private void lstPackages_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Returns early while btnRefresh_Click or lstPackages_ColumnClick are sorting or
			// clearing the list.
			if (sortingList)
				return;

			if (lstPackages.SelectedItems.Count > 0)
			{
				// PackageName is the first selected row in the current sort order, and PackageList
				// is rebuilt from scratch with every selected row, in list order.
				dtsDocParams.PackageName = lstPackages.SelectedItems[0].Text;
				dtsDocParams.PackageList = new StringCollection();
				for (int i = 0; i < lstPackages.Items.Count; i++)
					if (lstPackages.Items[i].Selected)
						dtsDocParams.PackageList.Add(lstPackages.Items[i].Text);
			}
            // The split option is shown only for two or more packages. For example, if the
            // selection goes from three packages to one, the box is hidden and UpdateControlsState
            // unchecks it; its handler then stores SplitInFiles as false. With no selection,
            // PackageList keeps its last value.
            chkSplitFiles.Visible = dtsDocParams.PackageList != null && dtsDocParams.PackageList.Count > 1;
            BuildCommandLine();
		}
		#endregion
	}
}
