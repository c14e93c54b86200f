using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Xml;
using Xunit;

// The tests share the console, the working directory and environment variables.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tellavan.Tests
{
	/// <summary>
	/// Runs dtsdoc through its entry point in this process, in a temp folder of the test's own
	/// that is the working directory during a run and the DTS_SERVERS_DIR of the stand-in, and
	/// writes package files there in the stand-in's XML form. Dispose deletes the folder.
	/// </summary>
	sealed class Dtsdoc : IDisposable
	{
		static readonly Type program = Assembly.Load("dtsdoc").GetType("Tellavan.DtsDoc.Program", true);

		public readonly string Dir = Path.Combine(Path.GetTempPath(), "dtsdoc-test-" + Guid.NewGuid().ToString("N"));

		/// <summary>What the last run printed, with "\r" removed.</summary>
		public string Output = string.Empty;

		public Dtsdoc()
		{
			Directory.CreateDirectory(Dir);
			Environment.SetEnvironmentVariable("DTS_SERVERS_DIR", Dir);
		}

		/// <summary>The full path of a file in the folder.</summary>
		public string this[string name]
		{
			get { return Path.Combine(Dir, name); }
		}

		/// <summary>Main(args) as a fresh process runs it: its printed text goes to Output.</summary>
		public int Run(params string[] args)
		{
			// Main keeps "-version" in a static field; a new process starts without it.
			program.GetField("showFullVersion", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
			TextWriter console = Console.Out;
			string folder = Environment.CurrentDirectory;
			StringWriter output = new StringWriter();
			Console.SetOut(output);
			Environment.CurrentDirectory = Dir;
			try
			{
				return (int)program.GetMethod("Main").Invoke(null, new object[] { args });
			}
			finally
			{
				Environment.CurrentDirectory = folder;
				Console.SetOut(console);
				Output = output.ToString().Replace("\r", string.Empty);
			}
		}

		/// <summary>Runs dtsdoc and fails the test, showing what it printed, unless it exits with 0.</summary>
		public void Ok(params string[] args)
		{
			Assert.True(Run(args) == 0, "dtsdoc " + string.Join(" ", args) + " printed:\n" + Output);
		}

		/// <summary>Writes a storage file, or a server's file when named server.dts, and returns its path.</summary>
		public string Store(string name, params string[] content)
		{
			File.WriteAllText(this[name], "<Packages>" + string.Concat(content) + "</Packages>");
			return this[name];
		}

		/// <summary>A saved package version; attributes may replace the save date and isolation level.</summary>
		public static string Package(string name, string body, string attributes = "")
		{
			if (attributes.IndexOf("VersionSaveDate") < 0)
				attributes += " VersionSaveDate='2004-01-01'";
			if (attributes.IndexOf("TransactionIsolationLevel") < 0)
				attributes += " TransactionIsolationLevel='DTSIsoLevel_Chaos'";
			return "<Package Name='" + name + "' " + attributes + ">" + body + "</Package>";
		}

		/// <summary>An Execute Package task.</summary>
		public static string Calls(string task, string attributes)
		{
			return "<Task Name='" + task + "' Description='" + task + "' CustomTaskID='DTSExecutePackageTask' " + attributes + "/>";
		}

		public XmlDocument Xml(string name)
		{
			XmlDocument document = new XmlDocument();
			document.Load(this[name]);
			return document;
		}

		/// <summary>
		/// The fill of the call tree's box at a line and depth ("blue" AliceBlue, "rose" MistyRose
		/// for a login failure or a loop, "none"), read down its left edge, where the gradient
		/// starts and neither icons nor text are drawn.
		/// </summary>
		public static string Box(Bitmap tree, int line, int depth)
		{
			int x = 15 + depth * 125 + 2, y = 15 + line * 85;
			string found = "none";
			for (int row = y + 2; row < y + 58 && row < tree.Height && x < tree.Width; row++)
			{
				Color c = tree.GetPixel(x, row);
				if (Near(c, Color.AliceBlue))
					found = "blue";
				if (Near(c, Color.MistyRose))
					return "rose";
			}
			return found;
		}

		static bool Near(Color a, Color b)
		{
			return Math.Abs(a.R - b.R) < 5 && Math.Abs(a.G - b.G) < 5 && Math.Abs(a.B - b.B) < 5;
		}

		public void Dispose()
		{
			Environment.SetEnvironmentVariable("DTS_SERVERS_DIR", null);
			try
			{
				Directory.Delete(Dir, true);
			}
			catch (IOException)
			{
			}
		}
	}
}
