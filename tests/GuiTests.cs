/*
 * Drives the dtsdoc-gui main form through its private fields and controls, using reflection, with
 * one test per job of the program. Each test builds a Gui, which shows a fresh DtsDocForm on a
 * temp folder from the Dtsdoc helper and points XDG_CONFIG_HOME at that folder, so settings never
 * leak between tests. A WinForms timer running on the UI thread records and closes every other
 * form the main form opens, so tests check error messages afterwards through Dialogs. Until and
 * Generate pump the message loop so that work on the generation thread and the timer can advance,
 * and Start reopens the form over the same settings.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Tellavan.DtsDoc_Gui;
using Tellavan.DtsDocLib;
using Xunit;

namespace Tellavan.Tests
{
	/// <summary>The jobs of dtsdoc-gui (G1-G7): DtsDocForm shown under Xvfb and driven through its own controls.</summary>
	public class GuiTests
	{
		/// <summary>
		/// Output file names begin with this, e.g. Host + "_B.html" for package B alone.
		/// </summary>
		static readonly string Host = Environment.MachineName;

		/// <summary>
		/// Placeholder messages are ordinary rows too, so an empty or failed list reads as a
		/// one-element array.
		/// </summary>
		static string[] Rows(Gui g)
		{
			return g.Get<ListView>("lstPackages").Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
		}

		/// <summary>
		/// Ordinal sort makes the comparison independent of the order Directory.GetFiles returns
		/// and of the culture.
		/// </summary>
		static string[] Files(string folder)
		{
			return Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(f => f, StringComparer.Ordinal).ToArray();
		}

		[Fact]
		public void G1_StartShowsTitleTabsAndDefaults()
		{
			using (Gui g = new Gui())
			{
				Assert.Equal("dtsdoc v. " + typeof(HelperClass).Assembly.GetName().Version.ToString(2) + " - Demo version", g.Form.Text);
				Assert.Equal(new[] { "Connection", "Packages", "Output" }, g.Get<TabControl>("tab").TabPages.Cast<TabPage>().Select(p => p.Text));
				// No settings yet: the defaults are shown and kept in the config file for the next start.
				Assert.True(File.Exists(g.ConfigFile));
				// The default source is a server with Windows authentication, which is why the
				// user box is expected to be disabled.
				Assert.True(g.Get<RadioButton>("opSQLServer").Checked && g.Get<CheckBox>("chkWindowsAuth").Checked);
				Assert.False(g.Get<TextBox>("txtUser").Enabled);
				Assert.Equal(Environment.GetFolderPath(Environment.SpecialFolder.Personal), g.Get<TextBox>("txtOutputDir").Text);
				// Before any refresh the list holds one instruction row and no packages.
				Assert.Equal(new[] { "Click refresh button to retrieve the list of packages" }, Rows(g));
			}
		}

		[Fact]
		public void G2_ConnectionSourcesLoginsAndDiscovery()
		{
			using (Gui g = new Gui())
			{
				// beta has no content and alpha has a login and two packages; discovery is
				// expected to list both server names in alphabetical order.
				g.Files.Store("beta.dts");
				g.Files.Store("alpha.dts", "<Login Name='sa' Password='pw'/>", Dtsdoc.Package("R2", ""), Dtsdoc.Package("R1", ""));
				Directory.CreateDirectory(g.Files["files"]);
				string file = g.Files.Store("files/pk.dts", Dtsdoc.Package("F", ""));

				// Discovery disables its button while it runs, so waiting for it to be enabled
				// again marks the end of the search.
				g.Click("btnDiscoverServers");
				g.Until(() => g.Get<Button>("btnDiscoverServers").Enabled, "Discover servers to end");
				// This test does not set ODBCSYSINI itself, so discovery depends on the
				// environment already pointing at stubs/odbc, as L4 sets it.
				Assert.True(new[] { "alpha", "beta" }.SequenceEqual(g.Get<ComboBox>("cmbServer").Items.Cast<string>()),
					"Discover servers listed: " + string.Join(", ", g.Get<ComboBox>("cmbServer").Items.Cast<string>()) + " (is ODBCSYSINI stubs/odbc?)");

				g.Get<ComboBox>("cmbServer").Text = "alpha";
				// Turning Windows authentication off must enable the user box, and the test
				// expects it to hold "sa".
				g.Get<CheckBox>("chkWindowsAuth").Checked = false;
				Assert.Equal("sa", g.Get<TextBox>("txtUser").Text);
				Assert.True(g.Get<TextBox>("txtUser").Enabled);
				// A wrong password yields the "No packages found" row; its login error stays in
				// Dialogs and is checked at the end.
				g.Get<TextBox>("txtPassword").Text = "wrong";
				g.Click("btnRefresh");
				Assert.Equal(new[] { "No packages found. Check connections and refresh again" }, Rows(g));
				g.Get<TextBox>("txtPassword").Text = "pw";
				g.Click("btnRefresh");
				// The right password lists alpha's packages sorted, R1 before R2, although the
				// file stores R2 first.
				Assert.Equal(new[] { "R1", "R2" }, Rows(g));

				g.Get<RadioButton>("opFileSystem").Checked = true;
				Assert.True(g.Get<Panel>("panelBrowse").Enabled && !g.Get<Panel>("panelSQL").Enabled);
				OpenFileDialog browse = g.Get<OpenFileDialog>("dlgOpenDtsFile");
				// Answer must be set before the click, because the dialog is modal and Click
				// returns only once it closes; the watcher, ticking inside the dialog's loop, runs
				// it once.
				g.Answer = dialog =>
				{
					// Mono's file dialog: the name typed into its file name box, then Open.
					BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
					((Control)typeof(FileDialog).GetField("fileNameComboBox", flags).GetValue(browse)).Text = file;
					((Button)typeof(FileDialog).GetField("openSaveButton", flags).GetValue(browse)).PerformClick();
				};
				// The Mono dialog's private file name box and Open button fill in the path, so the
				// text box should then show exactly that path.
				g.Click("btnBrowseFiles");
				Assert.Equal(file, g.Get<TextBox>("txtDTSFileName").Text);
				g.Click("btnRefresh");
				Assert.Equal(new[] { "F" }, Rows(g));
				// Only the failed login produced a dialog; the successful refreshes of the server
				// and of the file added none.
				Assert.Equal(new[] { "Login failed for user 'sa'." }, g.Dialogs);
			}
		}

		[Fact]
		public void G3_PackagesListedSelectedSortedAndDoubleClicked()
		{
			using (Gui g = new Gui())
			{
				// Two entries named A with different save dates must collapse into one row, giving
				// A, B, C.
				string file = g.Files.Store("pk.dts", Dtsdoc.Package("B", ""), Dtsdoc.Package("A", ""), Dtsdoc.Package("C", ""),
					Dtsdoc.Package("A", "", "VersionSaveDate='2005-01-01'"));
				g.Get<RadioButton>("opFileSystem").Checked = true;
				g.Get<TextBox>("txtDTSFileName").Text = file;
				// Next on the Connection tab moves to the Packages tab, index 1.
				g.Click("btnConnectionNext");
				Assert.Equal(1, g.Get<TabControl>("tab").SelectedIndex);
				g.Click("btnRefresh");
				ListView list = g.Get<ListView>("lstPackages");
				Assert.Equal(new[] { "A", "B", "C" }, Rows(g));
				// Generate is expected to be enabled without any click, because the first row is
				// selected after a refresh, which is why the next line deselects it.
				Assert.True(g.Get<Button>("btnGenerate").Enabled);

				list.Items[0].Selected = false;
				list.Items[1].Selected = true;
				Assert.True(g.Get<Button>("btnGenerate").Enabled);
				// With one package selected, the output name is the host, an underscore and that
				// package's name.
				Assert.Equal(Host + "_B.html", g.Get<TextBox>("txtOutputFileName").Text);
				// The column header click goes through the protected OnColumnClick; on a list
				// already sorted ascending it reverses the order.
				g.Raise(list, "OnColumnClick", new ColumnClickEventArgs(0));
				Assert.Equal(new[] { "C", "B", "A" }, Rows(g));
				g.Click("btnSelectAll");
				// Several selected packages share one name, Host_MultiplePackages.html.
				Assert.Equal(Host + "_MultiplePackages.html", g.Get<TextBox>("txtOutputFileName").Text);
				// A double click with packages selected moves on to the Output tab, index 2.
				g.Raise(list, "OnDoubleClick", EventArgs.Empty);
				Assert.Equal(2, g.Get<TabControl>("tab").SelectedIndex);

				// A source that cannot be read: its error, then a row that leads back to the connection.
				g.Get<TextBox>("txtDTSFileName").Text = g.Files["none.dts"];
				g.Click("btnRefresh");
				// The unreadable file's message names its full path and is the first dialog of
				// this test.
				Assert.Equal(new[] { "The storage file " + g.Files["none.dts"] + " does not exist." }, g.Dialogs);
				Assert.Equal(new[] { "No packages found. Check connections and refresh again" }, Rows(g));
				// A double click on the placeholder row leads back to the Connection tab instead.
				list.Items[0].Selected = true;
				g.Raise(list, "OnDoubleClick", EventArgs.Empty);
				Assert.Equal(0, g.Get<TabControl>("tab").SelectedIndex);

				// A source without packages: the same row, not a package to document.
				g.Get<TextBox>("txtDTSFileName").Text = g.Files.Store("empty.dts");
				g.Click("btnRefresh");
				list.Items[0].Selected = true;
				Assert.False(g.Get<Button>("btnGenerate").Enabled, "the row " + Rows(g)[0] + " can be documented as a package");
			}
		}

		[Fact]
		public void G4_OutputOptionsShapeTheFiles()
		{
			using (Gui g = new Gui())
			{
				// The path is known before the file exists, so A's Execute Package task can call B
				// in the same file.
				string file = g.Files["pk.dts"];
				g.Files.Store("pk.dts", Dtsdoc.Package("A", Dtsdoc.Calls("RunB", "FileName='" + file + "' PackageName='B'")), Dtsdoc.Package("B", ""));
				string output = g.Files["out"];
				Directory.CreateDirectory(output);
				ComboBox templates = g.Get<ComboBox>("cmbTemplates");
				// The templates box lists the .xslt names from the templates folder, in the order
				// Directory.GetFiles gives them.
				Assert.Equal(Directory.GetFiles(HelperClass.GetTemplatesPath(), "*.xslt").Select(Path.GetFileName), templates.Items.Cast<string>());
				Assert.Equal("html_dtsdoc.xslt", templates.Text);

				g.Get<RadioButton>("opFileSystem").Checked = true;
				g.Get<TextBox>("txtDTSFileName").Text = file;
				g.Click("btnRefresh");
				g.Click("btnSelectAll");
				g.Click("btnObjectsNext");
				CheckBox split = g.Get<CheckBox>("chkSplitFiles");
				// The split option is offered only once more than one package is selected; here A
				// and B.
				Assert.True(split.Visible, "Split files is offered for two packages");
				split.Checked = true;
				g.Get<CheckBox>("chkXmlOutput").Checked = true;
				// Automatic XML naming is needed with XML output; G5 shows that without a name the
				// run refuses to start.
				g.Get<CheckBox>("chkAutoXml").Checked = true;
				Assert.True(g.Get<CheckBox>("chkCallTree").Checked);
				g.Get<CheckBox>("chkOpenFile").Checked = true;
				g.Get<CheckBox>("chkOpenDir").Checked = true;
				// The folder picker starts at SelectedPath, and Answer presses its OK button,
				// found by its text.
				g.Get<FolderBrowserDialog>("dlgBrowseDir").SelectedPath = output;
				g.Answer = dialog => dialog.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
				g.Click("btnBrowseOutputDir");
				// The trailing separator is trimmed, since the chosen folder may come back with
				// one.
				Assert.Equal(output, g.Get<TextBox>("txtOutputDir").Text.TrimEnd('\\', '/'));

				g.Generate();
				// Split output with XML yields an HTML and XML file per package plus index.html; A
				// is the package that makes a call, and the test checks that its call tree image
				// exists.
				string[] written = { Host + "_A.html", Host + "_A.xml", Host + "_B.html", Host + "_B.xml", "index.html" };
				Assert.True(written.OrderBy(f => f, StringComparer.Ordinal).SequenceEqual(Files(output)) && File.Exists(Path.Combine(output, "dtsdoc_images", "calltree_A.png")),
					"written: " + string.Join(", ", Files(output)) + " and dtsdoc_images/" + string.Join(", ", Files(Path.Combine(output, "dtsdoc_images"))) + "; dialogs: " + string.Join(" / ", g.Dialogs));
				// Opening the output hands the index and the folder to the desktop; where none opens them, nothing is shown.
				Assert.Empty(g.Dialogs);
			}
		}

		[Fact]
		public void G5_GenerateRunsOnItsThreadWithProgressCancelAndErrors()
		{
			using (Gui g = new Gui())
			{
				// Locked needs the package password, and P0 to P99 follow it, 101 packages in all,
				// so that running all of them lasts long enough to cancel.
				string task = "<Task Name='Sql' CustomTaskID='DTSExecuteSQLTask' SQLStatement='DELETE t'/>";
				string file = g.Files.Store("pk.dts", Dtsdoc.Package("Locked", task, "Password='pw'"),
					string.Concat(Enumerable.Range(0, 100).Select(i => Dtsdoc.Package("P" + i, task))));
				string output = g.Files["out"];
				Directory.CreateDirectory(output);
				g.Get<RadioButton>("opFileSystem").Checked = true;
				g.Get<TextBox>("txtDTSFileName").Text = file;
				g.Get<TextBox>("txtOutputDir").Text = output;
				g.Click("btnRefresh");
				// Rows are sorted ordinally, so "Locked" ("L" before "P") is the first row and the
				// only one selected.
				g.Get<ListView>("lstPackages").Items[0].Selected = true;

				// Invalid settings: nothing starts.
				g.Get<CheckBox>("chkXmlOutput").Checked = true;
				// XML output without a name and without automatic naming must fail validation
				// before any thread exists.
				g.Get<CheckBox>("chkAutoXml").Checked = false;
				g.Generate();
				// The option is cleared again so that the later runs pass validation.
				g.Get<CheckBox>("chkXmlOutput").Checked = false;
				Assert.Equal(new[] { "Missing XML file name" }, g.Dialogs);
				Assert.Null(g.Get<Thread>("thGen"));

				// An error of the run, then the run with the package password.
				g.Generate();
				// Last is used because the first entry is still the "Missing XML file name"
				// message.
				Assert.Equal("The password given for package 'Locked' is not valid.", g.Dialogs.Last());
				g.Get<TextBox>("txtPackagePassword").Text = "pw";
				List<string> shown = new List<string>();
				// Label and button text changes are recorded in the order they happen; button
				// texts are put in brackets to tell them apart.
				g.Get<Label>("lblCmd").TextChanged += (s, e) => shown.Add(g.Get<Label>("lblCmd").Text);
				g.Get<Button>("btnGenerate").TextChanged += (s, e) => shown.Add("[" + g.Get<Button>("btnGenerate").Text + "]");
				g.Generate();
				// Still two dialogs, so the run with the password added none.
				Assert.Equal(2, g.Dialogs.Count);
				Assert.True(File.Exists(Path.Combine(output, Host + "_Locked.html")), "written: " + string.Join(", ", Files(output)));
				Assert.Equal("[Cancel]", shown.First());
				Assert.Contains("Loading package from file system...", shown);
				// A finished run clears the progress label and then sets the button back to
				// Generate.
				Assert.Equal(new[] { "", "[Generate]" }, shown.Skip(shown.Count - 2));

				// Cancel, as soon as a long run shows its progress.
				g.Click("btnSelectAll");
				g.Click("btnGenerate");
				g.Until(() => g.Get<Label>("lblCmd").Text.Length > 0, "the progress of a long run");
				// The same button now reads Cancel; pressing it must restore the Generate text at
				// once.
				g.Click("btnGenerate");
				Assert.Equal("Generate", g.Get<Button>("btnGenerate").Text);
				g.Until(() => !g.Get<Thread>("thGen").IsAlive, "the canceled run to stop");
				// The combined file is written at the end of a multi-package run, so its absence
				// shows the canceled run stopped first.
				Assert.False(File.Exists(Path.Combine(output, Host + "_MultiplePackages.html")), "the canceled run went on to its end");
				Assert.True(g.Get<Button>("btnGenerate").Enabled);
				// The password from before is still set, so the canceled run adds no dialog.
				Assert.Equal(2, g.Dialogs.Count);
			}
		}

		[Fact]
		public void G6_QuitSavesTheSettingsForTheNextStart()
		{
			using (Gui g = new Gui())
			{
				// Values that differ from every default, on each tab, so each one shows whether it
				// was restored.
				g.Get<ComboBox>("cmbServer").Text = "alpha";
				g.Get<CheckBox>("chkWindowsAuth").Checked = false;
				g.Get<TextBox>("txtUser").Text = "admin";
				g.Get<TextBox>("txtPassword").Text = "S3cret!";
				g.Get<RadioButton>("opFileSystem").Checked = true;
				g.Get<TextBox>("txtDTSFileName").Text = g.Files["pk.dts"];
				g.Get<TextBox>("txtOutputDir").Text = g.Files["out"];
				g.Get<CheckBox>("chkCallTree").Checked = false;
				g.Click("btnQuit");
				// Quit both writes the config file and disposes the form.
				Assert.True(g.Form.IsDisposed, "Quit closes the window");
				string saved = File.ReadAllText(g.ConfigFile);
				Assert.Contains("<User>admin</User>", saved);
				// The typed password must not appear as plain text in the file, yet the next start
				// shows it again.
				Assert.DoesNotContain("S3cret!", saved);

				// XDG_CONFIG_HOME still points at the same folder, so the new form reads the file
				// that Quit wrote.
				g.Start();
				Assert.Equal("alpha", g.Get<ComboBox>("cmbServer").Text);
				Assert.False(g.Get<CheckBox>("chkWindowsAuth").Checked);
				Assert.Equal("admin", g.Get<TextBox>("txtUser").Text);
				Assert.Equal("S3cret!", g.Get<TextBox>("txtPassword").Text);
				Assert.True(g.Get<RadioButton>("opFileSystem").Checked);
				Assert.Equal(g.Files["pk.dts"], g.Get<TextBox>("txtDTSFileName").Text);
				Assert.Equal(g.Files["out"], g.Get<TextBox>("txtOutputDir").Text);
				Assert.False(g.Get<CheckBox>("chkCallTree").Checked);

				// Unticked "Remember password" keeps the password out of the next start.
				g.Get<CheckBox>("chkSavePassword").Checked = false;
				g.Click("btnQuit");
				g.Start();
				Assert.Equal(string.Empty, g.Get<TextBox>("txtPassword").Text);
			}
		}

		[Fact]
		public void G7_AboutBoxAndLinks()
		{
			using (Gui g = new Gui())
			{
				g.Click("btnAbout");
				// The About box is not a message box, so its record is the texts of its controls
				// joined by "\n", with the full version rather than the two parts shown in the
				// title.
				Assert.Equal(new[] { "dtsdoc v. " + typeof(HelperClass).Assembly.GetName().Version + "\nDemo version, please register\nOK" }, g.Dialogs);
				// The watcher has already closed the About box, so none is left open.
				Assert.Empty(Application.OpenForms.OfType<frmAbout>());

				// Where no desktop opens the address, a link leaves the program as it was.
				Assert.True(g.Get<LinkLabel>("lnkPurchase").Visible);
				// Each link's click is raised on its first link through the protected
				// OnLinkClicked; afterwards the form must stay visible and the About text must
				// remain the only dialog.
				foreach (string link in new[] { "lnkPurchase", "lnkPurchase2", "lnkPurchase3", "lnkHelpConnection", "lnkHelpObjects", "lnkHelpOutput" })
					g.Raise(g.Get<LinkLabel>(link), "OnLinkClicked", new LinkLabelLinkClickedEventArgs(g.Get<LinkLabel>(link).Links[0]));
				Assert.True(g.Form.Visible);
				Assert.Single(g.Dialogs);
			}
		}
	}

	/// <summary>
	/// A DtsDocForm shown on a temp folder of its own (the Dtsdoc helper's: the servers, the
	/// packages, the settings as XDG_CONFIG_HOME, the output). A timer closes the dialogs the form
	/// opens and keeps their texts in Dialogs. Dispose ends everything and restores the environment.
	/// </summary>
	sealed class Gui : IDisposable
	{
		/// <summary>
		/// Covers private fields of the form and the protected On... methods of controls.
		/// </summary>
		const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
		/// <summary>
		/// Its constructor sets DTS_SERVERS_DIR, and its folder also holds the packages, the
		/// settings and the output.
		/// </summary>
		public readonly Dtsdoc Files = new Dtsdoc();
		/// <summary>
		/// Texts of closed dialogs, in the order the watcher found them.
		/// </summary>
		public readonly List<string> Dialogs = new List<string>();
		public DtsDocForm Form;

		/// <summary>Answers the next dialog instead of closing it (the file and folder pickers).</summary>
		public Action<Form> Answer;

		/// <summary>
		/// Field initializers run before the constructor body, so this keeps the value that was set
		/// before the test, for Dispose to restore.
		/// </summary>
		readonly string configHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
		/// <summary>
		/// Add returns false for a form already handled, so a dialog still in OpenForms on the next
		/// tick, while it closes, is neither recorded nor answered twice.
		/// </summary>
		readonly HashSet<Form> seen = new HashSet<Form>();
		/// <summary>
		/// A WinForms timer ticks on the UI thread only while messages are pumped, that is during
		/// DoEvents or inside a modal dialog's own loop.
		/// </summary>
		readonly System.Windows.Forms.Timer watcher = new System.Windows.Forms.Timer { Interval = 50 };

		public Gui()
		{
			// Set before the first Start, so the form reads and writes its settings inside the
			// temp folder.
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Files["config"]);
			watcher.Tick += WatchDialogs;
			watcher.Start();
			Start();
		}

		public string ConfigFile
		{
			// The settings file the form keeps under XDG_CONFIG_HOME, in a dtsdoc subfolder.
			get { return Path.Combine(Files["config"], "dtsdoc", "dtsdoc-gui.config"); }
		}

		public void Start()
		{
			// After Quit the old form is already disposed; disposing it again here is harmless.
			if (Form != null)
				Form.Dispose();
			Form = new DtsDocForm();
			Form.Show();
			// Lets the messages queued by showing the form run before the test reads any control.
			Application.DoEvents();
		}

		public T Get<T>(string field)
		{
			// GetField returns null for an unknown name, which fails here with an exception; a
			// field never set, such as thGen before any run, comes back as null.
			return (T)typeof(DtsDocForm).GetField(field, Private).GetValue(Form);
		}

		/// <summary>Raises a control's event as the user's mouse does, through its protected On... method.</summary>
		public void Raise(Control control, string method, EventArgs e)
		{
			// Finds the protected method on the control's actual type and calls it with the given
			// arguments.
			control.GetType().GetMethod(method, Private).Invoke(control, new object[] { e });
		}

		/// <summary>Goes to the button's tab and presses it.</summary>
		public void Click(string name)
		{
			Button button = Get<Button>(name);
			// Selects every enclosing TabPage, so a button on a hidden tab becomes visible before
			// it is pressed.
			for (Control c = button; c != null; c = c.Parent)
				if (c is TabPage)
					((TabControl)c.Parent).SelectedTab = (TabPage)c;
			Application.DoEvents();
			// Turns a hidden or disabled button into a clear failure instead of a click that does
			// nothing.
			Assert.True(button.CanSelect, name + " cannot be pressed");
			button.PerformClick();
		}

		/// <summary>Presses Generate and waits until its run, if one started, has ended.</summary>
		public void Generate()
		{
			Click("btnGenerate");
			// The run is over once the button no longer reads Cancel and thGen is null or dead;
			// the null case covers validation failures that start no thread.
			Until(() => !Get<Button>("btnGenerate").Text.StartsWith("Cancel") && (Get<Thread>("thGen") == null || !Get<Thread>("thGen").IsAlive), "Generate to end");
		}

		/// <summary>Lets the form work (its threads report through its messages) until done, for a minute at most.</summary>
		public void Until(Func<bool> done, string what)
		{
			// UTC deadline of one minute; each pass pumps messages so the generation thread's
			// reports and the watcher's ticks are handled, then sleeps 20 ms.
			DateTime end = DateTime.UtcNow.AddMinutes(1);
			while (!done())
			{
				Assert.True(DateTime.UtcNow < end, "Still waiting after a minute for " + what + "; dialogs: " + string.Join(" / ", Dialogs));
				Application.DoEvents();
				Thread.Sleep(20);
			}
		}

		void WatchDialogs(object sender, EventArgs e)
		{
			Form[] open;
			try
			{
				// Copies OpenForms first, because enumerating it while another thread adds a form
				// throws.
				open = Application.OpenForms.Cast<Form>().ToArray();
			}
			catch (InvalidOperationException)	// a dialog opened on the generation thread meanwhile
			{
				return;
			}
			// The main form is never treated as a dialog.
			foreach (Form dialog in open.Where(f => !(f is DtsDocForm) && seen.Add(f)))
			{
				// Answer is cleared before it runs, so it is used for exactly one dialog even if
				// answering it opens another.
				Action<Form> answer = Answer;
				Answer = null;
				if (answer != null)
				{
					answer(dialog);
					continue;
				}
				// Mono's MessageBox is a form that draws this text; other dialogs show theirs in controls.
				FieldInfo message = dialog.GetType().GetField("msgbox_text", Private);
				Dialogs.Add(message != null ? (string)message.GetValue(dialog) : string.Join("\n", dialog.Controls.Cast<Control>().Select(c => c.Text)));
				// Closing ends the dialog's modal loop, so the form's ShowDialog call returns.
				dialog.Close();
			}
		}

		public void Dispose()
		{
			// A run still alive is aborted and given up to 10 seconds to end before the form it
			// reports to is disposed.
			Thread generation = Get<Thread>("thGen");
			if (generation != null && generation.IsAlive)
			{
				generation.Abort();
				generation.Join(10000);
			}
			watcher.Dispose();
			Form.Dispose();
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", configHome);
			// Last, because it deletes the folder that holds the settings and the output, and
			// clears DTS_SERVERS_DIR.
			Files.Dispose();
		}
	}
}
