/*
 * Tests how DtsDocParameters turns command-line arguments into settings and fills in defaults.
 * They also cover the messages IsValid leaves for GetErrorMessage, how default output names are
 * built from server, package and template, and whether a saved configuration reloads. Each test
 * builds its own object; the config test points XDG_CONFIG_HOME at a new temporary folder so Load
 * and Save use only that folder.
 */
using System;
using System.IO;
using Tellavan.DtsDocLib;
using Xunit;

namespace Tellavan.Tests
{
	/// <summary>L3: DtsDocParameters, the settings both programs run on.</summary>
	public class ParametersTests
	{
		static DtsDocParameters Parse(params string[] args)
		{
			// The params array lets each test write its arguments inline, as on a real command
			// line.
			return DtsDocParameters.ParseCommandLineArguments(args);
		}

		[Fact]
		public void L3_SwitchesAndTheirValues()
		{
			// Switches match case and whole: -p and -P, -S and -sd, -L and -l differ.
			DtsDocParameters p = Parse("-d", "A", "-sd", "-S", "srv", "-p", "pkg", "-P", "login", "-U", "me", "-x", "-l");
			// Lowercase -p fills the package password and uppercase -P fills the login password.
			Assert.Equal("pkg", p.PackagePassword);
			Assert.Equal("login", p.Password);
			Assert.Equal("me", p.User);
			// Giving a user with -U turns Windows authentication off.
			Assert.False(p.UseWindowsAuthentication);
			Assert.Equal("srv", p.Server);
			Assert.True(p.SplitInFiles);
			// Lowercase -l does not set the list action.
			Assert.False(p.ListPackagesAction);
			// -x with no value of its own, since -l follows it, keeps the default output.xml.
			Assert.Equal("output.xml", p.XmlOutputFile);

			// A switch followed by a switch, or last, has no value.
			p = Parse("-sd", "-S", "-x", "/tmp/f.xml", "-E", "-U", "me", "-d");
			// A switch without a value leaves an empty string, not null.
			Assert.Equal(string.Empty, p.Server);
			Assert.Equal(string.Empty, p.PackageName);
			Assert.Equal("/tmp/f.xml", p.XmlOutputFile);
			// Here -E comes before -U, and Windows authentication stays on despite the user name.
			Assert.True(p.UseWindowsAuthentication);
		}

		[Fact]
		public void ParsingDefaults()
		{
			DtsDocParameters p = Parse("-d", "A");
			Assert.True(p.XmlOutput);
			Assert.Equal("output.xml", p.XmlOutputFile);
			// With no template the name ends in a bare dot: machine name, underscore, package,
			// then an empty extension.
			Assert.Equal(Environment.MachineName + "_A.", p.OutputFile);
			Assert.True(p.UseWindowsAuthentication);
			Assert.False(p.IsFileBased);
			Assert.False(p.BuildCallTree);

			// A template name is looked up in Templates/ and then there is no XML unless -x asks.
			p = Parse("-d", "A", "-i", "html_dtsdoc.xslt");
			// A bare template name is resolved under the templates folder.
			Assert.Equal(Path.Combine(HelperClass.GetTemplatesPath(), "html_dtsdoc.xslt"), p.XslTemplate);
			Assert.False(p.XmlOutput);
			Assert.Equal(Environment.MachineName + "_A.html", p.OutputFile);

			// -f alone documents the package named like the file.
			p = Parse("-f", "/tmp/my pkgs.dts");
			Assert.True(p.IsFileBased);
			// The package name is the file name without its folder and extension, and its space is
			// kept.
			Assert.Equal("my pkgs", p.PackageName);
		}

		[Fact]
		public void IsValidMessages()
		{
			DtsDocParameters p = new DtsDocParameters();
			Assert.False(p.IsValid());
			// With nothing set, the output file is the first check reported.
			Assert.Equal("Missing output file name", p.GetErrorMessage());
			p.OutputFile = "o.html";
			p.XmlOutput = true;
			Assert.False(p.IsValid());
			Assert.Equal("Missing XML file name", p.GetErrorMessage());
			p.XmlOutputFile = "o.xml";
			Assert.True(p.IsValid());
			p.XslTemplate = "/nowhere/t.xslt";
			Assert.False(p.IsValid());
			// The message gives only the template's file name, not its folder.
			Assert.Equal("XSL template t.xslt not found", p.GetErrorMessage());
		}

		[Fact]
		public void DefaultFileNames()
		{
			string machine = Environment.MachineName;
			DtsDocParameters p = new DtsDocParameters();
			p.Server = @"srv\inst";
			p.PackageName = "A:B";
			p.XslTemplate = "/my_dir/html_dtsdoc.xslt";
			// Both the backslash and the colon become underscores.
			Assert.Equal("srv_inst_A_B.html", p.GetDefaultOutputFileName());
			Assert.Equal("srv_inst_A_B.xml", p.GetDefaultXmlOutputFileName());
			p.XslTemplate = "report.xsl";
			Assert.Equal("srv_inst_A_B.report", p.GetDefaultOutputFileName());

			p.PackageList.Add("A:B");
			p.PackageList.Add("C");
			// Two packages without split-in-files give MultiplePackages in place of a package
			// name.
			Assert.Equal("srv_inst_MultiplePackages.report", p.GetDefaultOutputFileName());
			p.SplitInFiles = true;
			Assert.Equal("srv_inst_A_B.report", p.GetDefaultOutputFileName());

			p.PackageName = "P";
			p.Server = "(local)";
			// "(local)", "." and an empty server all become the machine name.
			Assert.Equal(machine + "_P.report", p.GetDefaultOutputFileName());
			p.Server = @".\inst";
			Assert.Equal(machine + "_inst_P.report", p.GetDefaultOutputFileName());
			p.Server = string.Empty;
			Assert.Equal(machine + "_P.report", p.GetDefaultOutputFileName());
		}

		[Fact]
		public void ConfigFileKeepsThePasswordEncrypted()
		{
			// The old value is kept so that the finally block can restore it for other tests.
			string home = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
			string folder = Path.Combine(Path.GetTempPath(), "dtsdoc-config-" + Guid.NewGuid().ToString("N"));
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", folder);
			try
			{
				string config = Path.Combine(folder, "dtsdoc", "dtsdoc-gui.config");
				DtsDocParameters p = DtsDocParameters.Load();
				Assert.True(File.Exists(config));
				// Loading with no config file creates one with these defaults on.
				Assert.True(p.UseWindowsAuthentication && p.BuildCallTree && p.SavePassword && p.AutomaticOutputFileName);

				p.User = "me";
				p.Password = "Pa55word!";
				p.Save();
				Assert.Equal("Pa55word!", p.Password);
				// The object still holds the plain password after saving, but the file text does
				// not contain it.
				Assert.DoesNotContain("Pa55word!", File.ReadAllText(config));
				p = DtsDocParameters.Load();
				Assert.Equal("me", p.User);
				Assert.Equal("Pa55word!", p.Password);

				p.SavePassword = false;
				p.Save();
				// With SavePassword off, a reload gives an empty password.
				Assert.Equal(string.Empty, DtsDocParameters.Load().Password);
			}
			finally
			{
				Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", home);
				Directory.Delete(folder, true);
			}
		}
	}
}
