/*
 * Runs the command-line program in-process through the Dtsdoc helper on package files written to a
 * temp folder, then reads back what it wrote: the XML (-x) through XPath in AssertValues, the HTML
 * as text, and call tree PNGs by pixel. The highlighters and SqlHelper are called directly.
 * Several checks rely on the unregistered build, which cuts scripts after 15 lines and adds demo
 * marks. Each test owns one Dtsdoc, whose Dispose deletes its files.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Xml;
using Tellavan.DtsDocLib;
using Xunit;

namespace Tellavan.Tests
{
	/// <summary>The library's jobs (L1, L2, L4) and the rules the documents rest on.</summary>
	public class LibraryTests
	{
		/// <summary>Fails with the path and what was found unless each path's text is the value after it.</summary>
		static void AssertValues(XmlDocument xml, params string[] pathsAndValues)
		{
			// The arguments alternate between a path and its expected value, so their count must
			// be even.
			for (int i = 0; i < pathsAndValues.Length; i += 2)
			{
				XmlNode node = xml.SelectSingleNode(pathsAndValues[i]);
				// SelectSingleNode takes the first match, and InnerText joins the text of all
				// descendants, so a column list reads "d1\n".
				Assert.True(node != null && node.InnerText == pathsAndValues[i + 1],
					pathsAndValues[i] + " = " + (node == null ? "(missing)" : node.InnerText) + ", expected " + pathsAndValues[i + 1]);
			}
		}

		[Fact]
		public void L1_EveryTaskKind()
		{
			// Later paired by index with the singular element names in tables, e.g. Databases
			// becomes TransferDatabaseTask.
			string[] omw = { "Databases", "Errors", "Logins", "Master", "MSDB" };
			// Connections are referenced by ID and must come out by name (1 is Src, 2 is Dst). The
			// CR LF delimiter is given as character references. Each constraint's Value picks a
			// call on the origin step: 0 OnSuccess, 1 OnFailure, 4 OnCompletion.
			string body = "<Connection Name='Src' ID='1' DataSource='srcbox'/><Connection Name='Dst' ID='2' DataSource='dstbox'/>"
				+ "<GlobalVariable Name='gv1' Value='42'/>"
				+ "<Task Name='Pump' CustomTaskID='DTSDataPumpTask' SourceConnectionID='1' DestinationConnectionID='2' SourceSQLStatement='SELECT 1'"
				+ " ExceptionFileName='e.err' ExceptionFileRowDelimiter='&#13;&#10;' FastLoadOptions='DTSFastLoad_TableLock' InsertCommitSize='77'>"
				+ "<Transformation Name='tCopy' TransformServerID='DTSPump.DataPumpTransformCopy'>"
				+ "<SourceColumns><Column Name='c1'/></SourceColumns><DestinationColumns><Column Name='d1'/></DestinationColumns></Transformation>"
				+ "<Transformation Name='tScript' TransformServerID='DTSPump.DataPumpTransformScript' Language='JScript' FunctionEntry='Fx' Text='x'/>"
				+ "<Transformation Name='tWrite' TransformServerID='DTSPump.DataPumpTransformWriteFile' FilePath='w.txt'/>"
				+ "<Transformation Name='tRead' TransformServerID='DTSPump.DataPumpTransformReadFile' FilePath='r.txt'/>"
				+ "<Transformation Name='tTrim' TransformServerID='DTSPump.DataPumpTransformTrimString' UpperCaseString='true'/>"
				+ "<Lookup Name='lk' ConnectionID='2' Query='SELECT 2'/></Task>"
				+ "<Task Name='Ddq' CustomTaskID='DTSDataDrivenQueryTask' SourceConnectionID='2' InsertQuery='INSERT x'>"
				+ "<Transformation Name='tDdq' TransformServerID='DTSPump.DataPumpTransformCopy'/><Lookup Name='lkD' ConnectionID='1' Query='SELECT 3'/></Task>"
				+ "<Task Name='Sql' CustomTaskID='DTSExecuteSQLTask' ConnectionID='2' CommandTimeout='33' SQLStatement='DELETE t'>"
				+ "<Property Name='InputGlobalVariableNames' Value='gv1'/></Task>"
				+ "<Task Name='Script' CustomTaskID='DTSActiveScriptTask' ScriptLanguage='JScript' FunctionName='Go' ActiveXScript='x'/>"
				+ "<Task Name='Mail' CustomTaskID='DTSSendMailTask' ToLine='to@x'/>"
				+ "<Task Name='Bulk' CustomTaskID='DTSBulkInsertTask' ConnectionID='1' DataFile='d.txt' BatchSize='55'/>"
				+ "<Task Name='Process' CustomTaskID='DTSCreateProcessTask' ProcessCommandLine='run.exe' Timeout='66'/>"
				+ "<Task Name='Ftp' CustomTaskID='DTSFTPTask' SourceSite='ftp.x' NumRetriesOnSource='4'/>"
				+ "<Task Name='Exec' CustomTaskID='DTSExecutePackageTask' PackageName='Other' FileName='o.dts'/>"
				+ "<Task Name='Queue' CustomTaskID='DTSMessageQueueTask' QueuePath='q1' TaskType='1'/>"
				+ "<Task Name='Dyn' CustomTaskID='DTSDynamicPropertiesTask'>"
				+ "<DynamicPropertiesTaskAssignment SourceType='DTSDynamicPropertiesSourceType_Query' SourceQueryConnectionID='1' SourceQuerySQL='SELECT 4'/></Task>"
				+ "<Task Name='Objects' CustomTaskID='DTSTransferObjectsTask' SourceServer='s1' DestinationServer='d1' CopyData='DTSTransfer_AppendData'/>"
				+ string.Concat(omw.Select(k => "<Task Name='Omw" + k + "' CustomTaskID='OMWCustomTasks.OMWTransfer" + k + "' SourceServer='from" + k + "' DestinationServer='to" + k + "'/>"))
				+ "<Task Name='Olap' Description='o' CustomTaskID='DTSOlapProcess.Task'><Property Name='Datasource' Value='olapds'/><Property Name='ProcessOption' Value='1'/></Task>"
				+ "<Task Name='Predict' Description='p' CustomTaskID='DTSPrediction.Task'><Property Name='MiningModel' Value='mm'/></Task>"
				+ "<Step Name='S1' TaskName='Sql'/><Step Name='S2' TaskName='Mail'><PrecedenceConstraint StepName='S1' Value='0'/></Step>"
				+ "<Step Name='S3' TaskName='Bulk'><PrecedenceConstraint StepName='S1' Value='1'/></Step>"
				+ "<Step Name='S4' TaskName='Ftp'><PrecedenceConstraint StepName='S2' Value='4'/></Step>";
			using (Dtsdoc d = new Dtsdoc())
			{
				// Package adds defaults only for attributes not given, so this isolation level
				// replaces the default one.
				string file = d.Store("pk.dts", Dtsdoc.Package("All", body, "MaxConcurrentSteps='7' TransactionIsolationLevel='DTSIsoLevel_RepeatableRead'"));
				// -d names the package, -f the storage file and -x where the XML goes.
				d.Ok("-d", "All", "-f", file, "-x", d["all.xml"]);
				XmlDocument xml = d.Xml("all.xml");
				// props selects a TransformationProperties row by transformation name and property
				// label.
				string p = "dtsdoc/Package/", t = p + "Task/", props = "dtsdoc/TransformationProperties[TransformationName=";
				// Coded values must come out as text, e.g. the table-lock fast load option as
				// SQLServer_TableLock true and CR LF as {CR}{LF}.
				AssertValues(xml, p + "MaxConcurrentSteps", "7", p + "TransactionIsolationLevel", "Repeatable read level",
					p + "Connection[ConnectionName='Dst']/DataSource", "dstbox", p + "GlobalVariable[Name='gv1']/Value", "42",
					t + "DataPumpTask/SourceConnectionName", "Src", t + "DataPumpTask/DestinationConnectionName", "Dst",
					t + "DataPumpTask/ExceptionFileRowDelimiter", "{CR}{LF}", t + "DataPumpTask/SQLServer_TableLock", "true",
					t + "DataPumpTask/SQLServer_InsertBatchSize", "77", t + "DataPumpTask/PumpTransformation[TransformationName='tCopy']/DestinationColumns", "d1\n",
					t + "DataPumpTask/PumpLookup[LookupName='lk']/ConnectionName", "Dst",
					props + "'tScript' and Property='Function entry']/Value", "Fx", props + "'tWrite' and Property='File path']/Value", "w.txt",
					props + "'tRead' and Property='File path']/Value", "r.txt", props + "'tTrim' and Property='Upper case string']/Value", "True",
					t + "DataDrivenQueryTask/SourceConnectionName", "Dst", t + "DataDrivenQueryTask/InsertQuery", "INSERT x",
					t + "DataDrivenQueryTask/Transformation/TransformationName", "tDdq", t + "DataDrivenQueryTask/Lookup[LookupName='lkD']/Query", "SELECT 3",
					t + "ExecuteSQLTask/ConnectionName", "Dst", t + "ExecuteSQLTask/Timeout", "33", t + "ExecuteSQLTask/InputGlobalVariableNames", "gv1",
					t + "ActiveScriptTask/FunctionName", "Go", t + "SendMailTask/ToLine", "to@x",
					t + "BulkInsertTask/ConnectionName", "Src", t + "BulkInsertTask/BatchSize", "55",
					t + "CreateProcessTask/ProcessCommandLine", "run.exe", t + "FTPTask/NumRetriesOnSource", "4",
					t + "ExecutePackageTask/ExecutePackageName", "Other", t + "MessageQueueTask/QueuePath", "q1",
					t + "DynamicPropertiesTask/SourceConnectionName", "Src", t + "DynamicPropertiesTask/SourceQuerySQL", "SELECT 4",
					t + "TransferObjectTask/DestinationServer", "d1",
					t + "TransferObjectTask/CopyData", "Append data (Data that is copied is appended to existing tables)",
					t + "OlapProcessTask/DataSource", "olapds", t + "OlapProcessTask/ProcessOption", "Refresh data",
					t + "PredictionTask/MiningModel", "mm",
					p + "Step[StepName='S1']/OnSuccessCall/TargetStep", "S2", p + "Step[StepName='S1']/OnFailureCall/TargetStep", "S3",
					p + "Step[StepName='S2']/OnCompletionCall/TargetStep", "S4");
				// TaskType 1 is checked only for the start of its text.
				Assert.StartsWith("Receiver", xml.SelectSingleNode(t + "MessageQueueTask/TaskType").InnerText);
				string[] tables = { "Database", "Error", "Login", "Master", "MSDB" };
				for (int i = 0; i < omw.Length; i++)
				{
					string kind = t + "Transfer" + tables[i] + "Task/";
					AssertValues(xml, kind + "SourceServerName", "from" + omw[i], kind + "DestinationServerName", "to" + omw[i]);
				}
			}
		}

		[Fact]
		public void L2_HighlightingAndDemoMarks()
		{
			// Lines "Dim a01" to "Dim a20"; two digits keep each name from matching inside
			// another, as "a1" would match "a10" to "a19".
			string script = string.Join("\n", Enumerable.Range(1, 20).Select(i => "Dim a" + i.ToString("00")));
			using (Dtsdoc d = new Dtsdoc())
			{
				// Covers each script language, a bracket and a string left open, and a call to a
				// server that has no file.
				string file = d.Store("pk.dts", Dtsdoc.Package("Hl",
					"<Task Name='Sql' Description='the sql' CustomTaskID='DTSExecuteSQLTask' SQLStatement='TRUNCATE TABLE t'/>"
					+ "<Task Name='Vbs' CustomTaskID='DTSActiveScriptTask' ScriptLanguage='VBScript'><ActiveXScript>" + script + "</ActiveXScript></Task>"
					+ "<Task Name='Js' CustomTaskID='DTSActiveScriptTask' ScriptLanguage='JScript'><ActiveXScript>var x = 1;</ActiveXScript></Task>"
					+ "<Task Name='Bracket' CustomTaskID='DTSActiveScriptTask' ScriptLanguage='VBScript'><ActiveXScript>Dim b\nb = [open</ActiveXScript></Task>"
					+ "<Task Name='Quote' CustomTaskID='DTSActiveScriptTask' ScriptLanguage='VBScript'><ActiveXScript>c = \"open</ActiveXScript></Task>"
					+ Dtsdoc.Calls("Run", "ServerName='nosrv' UseTrustedConnection='true' PackageName='X'")));
				// -ct draws the call tree and -i picks the template used for the -o HTML.
				d.Ok("-d", "Hl", "-f", file, "-ct", "-i", "html_dtsdoc.xslt", "-o", d["h.html"]);
				string html = File.ReadAllText(d["h.html"]);
				Assert.Contains("<font color=\"#0000ff\">TRUNCATE", html);
				Assert.Contains("<font color=\"#0000ff\">Dim", html);
				Assert.Contains("<font color=\"#0000ff\">var", html);
				// A bracket or a string left open runs to the end of the script.
				Assert.Contains("<font color=\"#0000ff\">Dim </font>b", html);
				Assert.Contains("<font color=\"#bb0000\">\"open", html);

				// Unregistered: the demo note, the script cut after line 15, the call tree's red mark.
				Assert.Contains("the sql" + HelperClass.GetDemoMessage(), html);
				Assert.Contains("a15", html);
				Assert.DoesNotContain("a16", html);
				Assert.Contains("DEMO VERSION. PURCHASE A LICENSE", html);
				// A pixel counts as red when R exceeds both G and B by more than 50; more than 100
				// of them must be present.
				using (Bitmap tree = new Bitmap(d["dtsdoc_images/calltree_Hl.png"]))
				{
					int red = 0;
					for (int x = 0; x < tree.Width; x++)
						for (int y = 0; y < tree.Height; y++)
						{
							Color c = tree.GetPixel(x, y);
							if (c.R - c.G > 50 && c.R - c.B > 50)
								red++;
						}
					Assert.True(red > 100, red + " red pixels");
				}
			}
		}

		/// <summary>
		/// Per language: a keyword, a string (with HTML-escaped quotes), a comment, a keyword in
		/// other case, and whether keywords match in any case. The strings hold comment markers or
		/// quotes ("--", "//", "'") that must not end them, and JS keywords match case-sensitively,
		/// so "Var" stays plain.
		/// </summary>
		[Theory]
		[InlineData("SQL", "select 'it''s--' -- done\nFROM t", "select", "'it''s--'", "-- done", "FROM", true)]
		[InlineData("VBS", "dim s ' done\r\ns = \"it's\" & DIM", "dim", "&quot;it's&quot;", "' done", "DIM", true)]
		[InlineData("JS", "var s = \"a//b\"; // done\nVar t", "var", "&quot;a//b&quot;", "// done", "Var", false)]
		public void Highlighters(string language, string code, string keyword, string text, string comment, string otherCase, bool anyCase)
		{
			ISyntaxHighlighter highlighter = language == "SQL" ? new SyntaxHighlighterSQL()
				: language == "VBS" ? (ISyntaxHighlighter)new SyntaxHighlighterVBS() : new SyntaxHighlighterJS();
			string html = highlighter.Highlight(code);
			Assert.Contains("<font color=\"#0000ff\">" + keyword, html);
			Assert.Contains("<font color=\"#bb0000\">" + text, html);
			Assert.Contains("<font color=\"#00bb00\">" + comment, html);
			Assert.Equal(anyCase, html.Contains("<font color=\"#0000ff\">" + otherCase));

			// Unregistered, a 20-line text keeps 15 lines and gets the DEMO line.
			html = highlighter.Highlight(string.Join("\n", Enumerable.Range(1, 20).Select(i => "a" + i.ToString("00"))));
			Assert.Contains("a15", html);
			Assert.DoesNotContain("a16", html);
			Assert.Contains("DEMO VERSION. PURCHASE A LICENSE", html);
		}

		[Fact]
		public void NewestVersionIsDocumented()
		{
			using (Dtsdoc d = new Dtsdoc())
			{
				// The newest save date is in the middle of the file, so the chosen version follows
				// the date, not the order: v2.
				string file = d.Store("pk.dts", Dtsdoc.Package("A", "", "VersionID='v1' VersionSaveDate='2004-03-01' Description='middle'"),
					Dtsdoc.Package("A", "", "VersionID='v2' VersionSaveDate='2004-06-01' Description='newest'"),
					Dtsdoc.Package("A", "", "VersionID='v3' VersionSaveDate='2004-01-01' Description='oldest'"));
				d.Ok("-d", "A", "-f", file, "-x", d["a.xml"]);
				AssertValues(d.Xml("a.xml"), "dtsdoc/Package/Version", "v2", "dtsdoc/Package/Description", "newest");
			}
		}

		[Fact]
		public void PrecedenceRowsNeedTheirOriginStep()
		{
			using (Dtsdoc d = new Dtsdoc())
			{
				// B refers to A, which comes later; C refers to a step that does not exist.
				string file = d.Store("pk.dts", Dtsdoc.Package("P", "<Step Name='B'><PrecedenceConstraint StepName='A' Value='0'/></Step>"
					+ "<Step Name='A'/><Step Name='C'><PrecedenceConstraint StepName='Ghost' Value='0'/></Step>"));
				d.Ok("-d", "P", "-f", file, "-x", d["p.xml"]);
				XmlDocument xml = d.Xml("p.xml");
				AssertValues(xml, "dtsdoc/Package/Step[StepName='A']/OnSuccessCall/TargetStep", "B");
				Assert.Equal(1, xml.SelectNodes("//OnSuccessCall").Count);
			}
		}

		[Fact]
		public void DuplicateNamesAreDocumentedOnce()
		{
			using (Dtsdoc d = new Dtsdoc())
			{
				// Only the first task and step of each name are kept; the self-reference sits on
				// the dropped second S, so no call remains.
				string file = d.Store("pk.dts", Dtsdoc.Package("P", "<Task Name='T' CustomTaskID='DTSExecuteSQLTask' SQLStatement='SELECT 1'/>"
					+ "<Task Name='T' CustomTaskID='DTSExecuteSQLTask' SQLStatement='SELECT 2'/>"
					+ "<Step Name='S' Description='first'/><Step Name='S' Description='second'><PrecedenceConstraint StepName='S' Value='0'/></Step>"));
				d.Ok("-d", "P", "-f", file, "-x", d["p.xml"]);
				XmlDocument xml = d.Xml("p.xml");
				Assert.Equal(1, xml.SelectNodes("//Task").Count);
				Assert.Equal(1, xml.SelectNodes("//ExecuteSQLTask").Count);
				Assert.Equal(1, xml.SelectNodes("//Step").Count);
				Assert.Equal(0, xml.SelectNodes("//OnSuccessCall").Count);
				AssertValues(xml, "//ExecuteSQLTask/SQLStatement", "SELECT 1", "//Step/Description", "first");
			}
		}

		[Fact]
		public void CallTreeMarksRefusedLoginsAndLoops()
		{
			using (Dtsdoc d = new Dtsdoc())
			{
				// Main calls R on a server that refuses the login, then itself and a missing file.
				string file = d["pk.dts"];
				// Main calls R on a server whose file expects password pw, then itself, then a
				// package in a file that does not exist.
				d.Store("pk.dts", Dtsdoc.Package("Main", Dtsdoc.Calls("ToR", "ServerName='srv' ServerUserName='sa' ServerPassword='bad' PackageName='R'")
					+ Dtsdoc.Calls("ToMain", "FileName='" + file + "' PackageName='Main'")
					+ Dtsdoc.Calls("ToGone", "FileName='" + d["gone.dts"] + "' PackageName='Gone'")));
				d.Store("srv.dts", "<Login Name='sa' Password='pw'/>", Dtsdoc.Package("R", ""));
				d.Ok("-d", "Main", "-f", file, "-ct", "-o", d["m.html"]);
				using (Bitmap tree = new Bitmap(d["dtsdoc_images/calltree_Main.png"]))
				{
					// Lines: Main, R (login refused), Main (called once), R, Main (loop), Gone under it, then Gone.
					string[] boxes = { Dtsdoc.Box(tree, 0, 0), Dtsdoc.Box(tree, 1, 1), Dtsdoc.Box(tree, 2, 1), Dtsdoc.Box(tree, 3, 2), Dtsdoc.Box(tree, 4, 2),
						Dtsdoc.Box(tree, 5, 2), Dtsdoc.Box(tree, 6, 1), Dtsdoc.Box(tree, 7, 1) };
					Assert.Equal(new[] { "blue", "rose", "blue", "rose", "rose", "rose", "rose", "none" }, boxes);
				}
			}
		}

		[Fact]
		public void L4_OdbcBrowsing()
		{
			string ini = Environment.GetEnvironmentVariable("ODBCSYSINI");
			// The ODBC configuration folder sits three levels above the test assembly's folder.
			string odbc = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(typeof(LibraryTests).Assembly.Location), "../../../stubs/odbc"));
			Assert.True(File.Exists(Path.Combine(odbc, "odbcinst.ini")), "the ODBC stand-in is built with: make -C stubs/odbc");
			// Restored in finally, so later tests see the previous value even if this one fails.
			Environment.SetEnvironmentVariable("ODBCSYSINI", odbc);
			try
			{
				using (Dtsdoc d = new Dtsdoc())
				{
					d.Store("beta.dts");
					// beta has no content and alpha lists two databases.
					d.Store("alpha.dts", "<Database Name=\"db1\"/><Database Name=\"db2\"/>");
					SqlHelper sql = new SqlHelper();
					// Server names come from the .dts files in the folder, in alphabetical order.
					Assert.Equal(new[] { "alpha", "beta" }, sql.EnumerateSQLServers());
					Assert.Equal(new[] { "db1", "db2" }, sql.EnumerateSQLServerDatabases("alpha", "sa", "pw", false));
					// A trusted connection lists the same databases as the sa login.
					Assert.Equal(new[] { "db1", "db2" }, sql.EnumerateSQLServerDatabases("alpha", "", "", true));
					// An unknown server gives null, not an empty list.
					Assert.Null(sql.EnumerateSQLServerDatabases("nosrv", "", "", true));
				}
			}
			finally
			{
				Environment.SetEnvironmentVariable("ODBCSYSINI", ini);
			}
		}
	}
}
