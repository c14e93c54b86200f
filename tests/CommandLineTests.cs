/*
 * Tests that run dtsdoc as a user would type it, through a Dtsdoc fixture. Each test stores
 * packages in .dts files; a store named srv.dts answers for server srv, as -S srv shows. The test
 * then runs an argument list and checks the return code, the printed Output and the XML, HTML or
 * PNG files that were written. Every failing run here is expected to return -1, and argument
 * errors also print the usage line.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using Tellavan.DtsDocLib;
using Xunit;

namespace Tellavan.Tests
{
	/// <summary>The jobs of dtsdoc (C1-C7), run as a user types them.</summary>
	public class CommandLineTests
	{
		/// <summary>
		/// Several error cases expect this usage line right after their message, so changing its
		/// wording breaks C1, C6 and C7.
		/// </summary>
		const string Help = "use: dtsdoc -d Package name | -A document all packages | -L list packages";

		[Fact]
		public void C1_HeaderAndHelp()
		{
			using (Dtsdoc d = new Dtsdoc())
			{
				Version version = typeof(HelperClass).Assembly.GetName().Version;
				Assert.Equal(-1, d.Run());
				Assert.StartsWith("dtsdoc v. " + version.ToString(2) + "\n(demo version, please register)\n", d.Output);
				Assert.Contains(Help, d.Output);

				Assert.Equal(-1, d.Run("-version"));
				Assert.StartsWith("dtsdoc v. " + version.ToString(4) + "\n", d.Output);
				Assert.Contains(Help, d.Output);
			}
		}

		[Fact]
		public void C2_ListPackages()
		{
			using (Dtsdoc d = new Dtsdoc())
			{
				// Package A is stored twice with different versions, but the listing expects A
				// only once and in the order stored. R1 on srv works the same way.
				string file = d.Store("pk.dts", Dtsdoc.Package("A", "", "VersionID='1'"), Dtsdoc.Package("B", ""),
					Dtsdoc.Package("A", "", "VersionID='2' VersionSaveDate='2004-02-02'"));
				// The Login element sets the server login that -U sa -P pw must match. C7 sends a
				// wrong password to this login.
				d.Store("srv.dts", "<Login Name='sa' Password='pw'/>", Dtsdoc.Package("R1", ""), Dtsdoc.Package("R2", ""),
					Dtsdoc.Package("R1", "", "VersionSaveDate='2005-01-01'"));
				string empty = d.Store("empty.dts");

				d.Ok("-L", "-f", file);
				Assert.EndsWith("DTS Packages on " + file + "\n\nA\nB\n", d.Output);
				d.Ok("-L", "-S", "srv", "-E");
				Assert.EndsWith("DTS Packages on srv\n\nR1\nR2\n", d.Output);
				d.Ok("-L", "-S", "srv", "-U", "sa", "-P", "pw");
				Assert.EndsWith("DTS Packages on srv\n\nR1\nR2\n", d.Output);
				// A store with no packages is not an error: the listing prints "No packages
				// found".
				d.Ok("-L", "-f", empty);
				Assert.EndsWith("DTS Packages on " + empty + "\n\nNo packages found\n", d.Output);
			}
		}

		[Fact]
		public void C3_DocumentOnePackage()
		{
			using (Dtsdoc d = new Dtsdoc())
			{
				string file = d.Store("pk.dts", Dtsdoc.Package("Sales", "", "Password='pw' Description='loads sales'"));
				d.Store("srv.dts", Dtsdoc.Package("Remote", "", "Description='runs remote'"));

				// -p gives the package password and -x names the XML output, which is then
				// searched by PackageName.
				d.Ok("-d", "Sales", "-f", file, "-p", "pw", "-x", d["s.xml"]);
				Assert.Equal("loads sales", d.Xml("s.xml").SelectSingleNode("dtsdoc/Package[PackageName='Sales']/Description").InnerText);

				// Without -o the HTML gets the default name in the working folder.
				d.Ok("-d", "Sales", "-f", file, "-p", "pw", "-i", "html_dtsdoc.xslt");
				Assert.Contains("loads sales", File.ReadAllText(d[Environment.MachineName + "_Sales.html"]));

				d.Ok("-d", "Remote", "-S", "srv", "-E", "-x", d["r.xml"]);
				Assert.Equal("runs remote", d.Xml("r.xml").SelectSingleNode("dtsdoc/Package[PackageName='Remote']/Description").InnerText);
			}
		}

		[Fact]
		public void C4_DocumentAll()
		{
			using (Dtsdoc d = new Dtsdoc())
			{
				string file = d.Store("pk.dts", Dtsdoc.Package("Beta", "", "Description='second one'"),
					Dtsdoc.Package("Alpha", "", "Description='first one'"));

				d.Ok("-A", "-f", file, "-i", "html_dtsdoc.xslt");
				// With -A and no -o, every package goes into one
				// MachineName_MultiplePackages.html. Beta was stored first, yet Alpha's text must
				// come before it.
				string all = File.ReadAllText(d[Environment.MachineName + "_MultiplePackages.html"]);
				Assert.True(all.IndexOf("first one") >= 0 && all.IndexOf("first one") < all.IndexOf("second one"), all);

				Directory.CreateDirectory(d["split"]);
				// -sd writes one page for each package plus an index.html in the folder of the -o
				// path. The index links are expected in the order Alpha, Beta.
				d.Ok("-A", "-sd", "-f", file, "-i", "html_dtsdoc.xslt", "-o", d["split/x.html"]);
				MatchCollection links = Regex.Matches(File.ReadAllText(d["split/index.html"]), "<a href=\"([^\"]+)\">([^<]+)</a>");
				Assert.Equal(2, links.Count);
				Assert.Equal("Alpha", links[0].Groups[2].Value);
				Assert.Contains("first one", File.ReadAllText(d["split/" + links[0].Groups[1].Value]));
				Assert.Equal("Beta", links[1].Groups[2].Value);
				Assert.Contains("second one", File.ReadAllText(d["split/" + links[1].Groups[1].Value]));

				// A location with one package documents that package.
				string single = d.Store("single.dts", Dtsdoc.Package("Only", "", "Description='the only one'"));
				// When -A finds only one package, it documents that package under its own name in
				// the XML.
				d.Ok("-A", "-f", single, "-x", d["only.xml"]);
				Assert.Equal("the only one", d.Xml("only.xml").SelectSingleNode("dtsdoc/Package[PackageName='Only']/Description").InnerText);
			}
		}

		[Fact]
		public void C5_CallTree()
		{
			using (Dtsdoc d = new Dtsdoc())
			{
				// Main calls Child in a file, which calls Leaf, and Remote on a server, which calls RemoteLeaf.
				string file = d["pk.dts"];
				d.Store("pk.dts",
					Dtsdoc.Package("Main", Dtsdoc.Calls("ToChild", "FileName='" + file + "' PackageName='Child'")
						+ Dtsdoc.Calls("ToRemote", "ServerName='srv' UseTrustedConnection='true' PackageName='Remote'")
						+ Dtsdoc.Calls("ToLeaf", "FileName='" + file + "' PackageName='Leaf'")),
					Dtsdoc.Package("Child", Dtsdoc.Calls("ToLeaf", "FileName='" + file + "' PackageName='Leaf'")),
					Dtsdoc.Package("Leaf", ""));
				d.Store("srv.dts", Dtsdoc.Package("Remote", Dtsdoc.Calls("ToRemoteLeaf", "ServerName='srv' UseTrustedConnection='true' PackageName='RemoteLeaf'")),
					Dtsdoc.Package("RemoteLeaf", ""));
				Directory.CreateDirectory(d["out"]);

				// -ct sets ExistCallTree and draws the tree into dtsdoc_images/calltree_Main.png,
				// next to the -o file.
				d.Ok("-d", "Main", "-f", file, "-ct", "-x", d["out/m.xml"], "-o", d["out/m.html"]);
				Assert.Equal("true", d.Xml("out/m.xml").SelectSingleNode("dtsdoc/Package/ExistCallTree").InnerText);
				using (Bitmap tree = new Bitmap(d["out/dtsdoc_images/calltree_Main.png"]))
				{
					// One box a line: Main, Child, Leaf, Remote, RemoteLeaf, and Leaf again, which is no loop.
					Assert.Equal("blue", Dtsdoc.Box(tree, 2, 2));
					// The pairs fit line and depth counted from 0. Leaf under Child is (2,2),
					// Remote is (3,1), RemoteLeaf is (4,2), and Main's own call to Leaf is (5,1).
					Assert.Equal("blue", Dtsdoc.Box(tree, 3, 1));
					Assert.Equal("blue", Dtsdoc.Box(tree, 4, 2));
					Assert.Equal("blue", Dtsdoc.Box(tree, 5, 1));
				}
			}
		}

		[Fact]
		public void C6_Batch()
		{
			using (Dtsdoc d = new Dtsdoc())
			{
				string file = d.Store("pk.dts", Dtsdoc.Package("A", ""));
				File.WriteAllText(d["batch.txt"], "-d A -f " + file + " -x " + d["1.xml"] + "\n"
					+ "-d Missing -f " + file + " -x " + d["2.xml"] + "\n"
					+ "-d A -f " + file + " -x " + d["3.xml"] + "\n");

				// The batch stops at the first failing line. 1.xml is written, the Missing package
				// fails, and the third line never runs, so 3.xml is absent. The whole run returns
				// -1.
				Assert.Equal(-1, d.Run("-c", d["batch.txt"]));
				Assert.Contains("DTS package not found", d.Output);
				Assert.True(File.Exists(d["1.xml"]));
				Assert.False(File.Exists(d["2.xml"]));
				Assert.False(File.Exists(d["3.xml"]));

				// A batch file that does not exist gets its own message followed by the usage
				// line.
				Assert.Equal(-1, d.Run("-c", d["none.txt"]));
				Assert.Contains("File " + d["none.txt"] + " not found\n" + Help, d.Output);
			}
		}

		[Fact]
		public void BatchLineParsing()
		{
			using (Dtsdoc d = new Dtsdoc())
			{
				// Quotes keep blanks inside a value; runs of blanks separate; an unclosed quote takes the rest; a blank line is skipped.
				string file = d.Store("my pkgs.dts", Dtsdoc.Package("Two Words", ""));
				// The first line has leading, doubled and trailing blanks, and quoted paths that
				// contain spaces. An empty line follows. The second line's last quote is never
				// closed, so its value runs to the end of the line.
				File.WriteAllText(d["batch.txt"], "   -d  \"Two Words\"   -f \"" + file + "\"  -x \"" + d["out one.xml"] + "\"   \n\n"
					+ "-d \"Two Words\" -f \"" + file + "\" -x \"" + d["out two.xml"] + "\n");

				d.Ok("-c", d["batch.txt"]);
				Assert.Equal("Two Words", d.Xml("out one.xml").SelectSingleNode("dtsdoc/Package/PackageName").InnerText);
				Assert.True(File.Exists(d["out two.xml"]));
			}
		}

		[Fact]
		public void C7_Errors()
		{
			using (Dtsdoc d = new Dtsdoc())
			{
				string file = d.Store("pk.dts", Dtsdoc.Package("A", "", "Password='pw'"));
				d.Store("srv.dts", "<Login Name='sa' Password='pw'/>", Dtsdoc.Package("R", "", "Password='pw'"));

				// -x with none of -d, -A or -L is rejected as an invalid parameter list.
				Assert.Equal(-1, d.Run("-x", d["a.xml"]));
				Assert.Contains("Invalid parameter list\n" + Help, d.Output);
				// An XSL template that cannot be found is reported by name, before any package is
				// read.
				Assert.Equal(-1, d.Run("-d", "A", "-f", file, "-p", "pw", "-i", "nosuch.xslt"));
				Assert.Contains("XSL template nosuch.xslt not found", d.Output);
				Assert.Equal(-1, d.Run("-d", "Nope", "-f", file, "-x", d["a.xml"]));
				Assert.Contains("DTS package not found", d.Output);
				Assert.Equal(-1, d.Run("-d", "A", "-f", file, "-p", "bad", "-x", d["a.xml"]));
				Assert.Contains("The password given for package 'A' is not valid.", d.Output);
				// A server with no store gives the SQL Server connection message. A wrong login
				// password gives the login-failed message.
				Assert.Equal(-1, d.Run("-d", "R", "-S", "nosrv", "-E", "-x", d["a.xml"]));
				Assert.Contains("SQL Server nosrv does not exist or access denied.", d.Output);
				Assert.Equal(-1, d.Run("-d", "R", "-S", "srv", "-U", "sa", "-P", "bad", "-x", d["a.xml"]));
				Assert.Contains("Login failed for user 'sa'.", d.Output);
				// Several failing runs named a.xml, but none of them may leave it behind.
				Assert.False(File.Exists(d["a.xml"]));
				// An OLAP processing task that carries IncrementallyUpdateDimensions makes the run
				// fail with a message that mentions Service Pack 4.
				string olap = d.Store("olap.dts", Dtsdoc.Package("O", "<Task Name='Olap' CustomTaskID='DTSOlapProcess.Task'><Property Name='IncrementallyUpdateDimensions' Value='true'/></Task>"));
				Assert.Equal(-1, d.Run("-d", "O", "-f", olap, "-x", d["o.xml"]));
				Assert.Contains("Service Pack 4", d.Output);

				// On a server a wrong package password is not an error: GetPackageFromServer gives
				// no package, and the package is documented as password protected.
				d.Ok("-d", "R", "-S", "srv", "-E", "-p", "bad", "-x", d["r.xml"]);
				Assert.Equal("This package is password protected", d.Xml("r.xml").SelectSingleNode("dtsdoc/Package[PackageName='R']/Description").InnerText);
			}
		}
	}
}
