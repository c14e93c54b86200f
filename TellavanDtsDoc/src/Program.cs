/*
 * Console entry point that either lists DTS packages or generates their documentation through
 * DtsManager, driven by command-line arguments or by a configuration file of argument sets. Main
 * prints the header, checks the argument count, and when -c names a file, turns each non-blank
 * line of it into its own argument array and runs Proceed on each in file order. Proceed validates
 * the parsed parameters, builds the manager, picks listing or documenting, and turns exceptions
 * into console messages and a FAIL result.
 */
using System;
using System.IO;
using System.Text;
using System.Collections;
using System.Runtime.InteropServices;
using Tellavan.DtsDocLib;

namespace Tellavan.DtsDoc
{
	class Program
	{
		private const string STR_DTSDOC_HEADER = "dtsdoc v. {0}\n\r{1}\n\r";
		private const string STR_HELPMESSAGE = "use: dtsdoc -d Package name | -A document all packages | -L list packages \n\r" + 
												"\t\t[-c configuration_file]\n\r" + 
												"\t\t[-i xslt file]\n\r" + 
												"\t\t[-x [xml output file name]]\n\r" + 
												"\t\t[-o output file name]\n\r" + 
												"\t\t[-sd split documentation in various files (one per package)\n\r" + 
												"\t\t[-version show dtsdoc build number]\n\r" +
												"\t\t[-ct build packages call tree]\n\r" +
												"\tSqlServer connection arguments: \n\r" +
												"\t\t[-U login_id]\n\r" + 
												"\t\t[-P password]\n\r" + 
												"\t\t[-E trusted connection]\n\r" + 
												"\t\t[-S server name]\n\r" + 
												"\tFile based packages: \n\r" + 
												"\t\t[-f DTS structured storage file name]\n\r" + 
												"\tDTS: \n\r" + 
												"\t\t[-p password for encrypted packages]\n\r";

		private const string STR_FILENOTFOUND = "File {0} not found";
		private const string STR_INVALIDPARAMETERLIST = "Invalid parameter list";
		private const string STR_PACKAGE_LIST_MESSAGE = "DTS Packages on {0}";

		/// <summary>
		/// Set from -version before anything else; it changes the header's version text and the
		/// minimum argument count in Main.
		/// </summary>
		private static bool showFullVersion = false;


		/// <summary>
		/// Main returns these, so they become the process exit code: 0 on success, -1 on any
		/// failure.
		/// </summary>
		private const int OK = 0;
		private const int FAIL = -1;

		[STAThread]
		public static int Main(string[] args)
		{
			if(HelperClass.ExistParam("-version", args)) 
				showFullVersion = true;

			ShowHeader();

			// && binds tighter than ||, so -version counts as one argument and at least one more
			// is needed; for example "dtsdoc -version" alone has length 1 and shows help.
			if(args.Length < 1 && !showFullVersion || args.Length < 2 && showFullVersion)
			{
				ShowHelp();
				return FAIL;
			}
			

			string configFileName = HelperClass.GetParam("-c", args);
			if(configFileName.Length > 0)
			{
				ArrayList argSets = GetConfigGroups(configFileName);
				if(argSets == null)
				{
					Console.WriteLine(String.Format(STR_FILENOTFOUND, configFileName));
					ShowHelp();
					return FAIL;
				}

				// The first failing set stops the run; sets before it have already produced their
				// output.
				for(int i = 0; i < argSets.Count; i++)
				{
					if(Proceed((string[])argSets[i]) == FAIL)
						return FAIL;
				}
			}
			else
			{
				return Proceed(args);
			}
		
			return OK;
		}

		private static int Proceed(string[] args)
		{
			DtsDocParameters dtsDocParams = DtsDocParameters.ParseCommandLineArguments(args);
			if(!dtsDocParams.IsValid())
			{
				Console.WriteLine(dtsDocParams.GetErrorMessage());
				return FAIL;
			}

			// At least one action is required: -A, a package name from -d, or -L.
			if(!dtsDocParams.DocumentAllPackages && dtsDocParams.PackageName.Length == 0 && !dtsDocParams.ListPackagesAction)
			{
				Console.WriteLine(STR_INVALIDPARAMETERLIST);
				ShowHelp();
				return FAIL;
			}



			DtsManager dtsManager = null;

			try
			{
				dtsDocParams.SortedPackagesCmd = true;
				dtsManager = new DtsManager(dtsDocParams);
				if(dtsDocParams.ListPackagesAction)
				{
					string server = dtsDocParams.Server.Trim();
					// The localhost fallback only affects the printed heading, and file-based
					// packages show their path instead.
					if(server.Length == 0) 
						server = "localhost";

					string display = server;

					if(dtsDocParams.IsFileBased)
						display = dtsDocParams.Path2Package;

					Console.WriteLine(STR_PACKAGE_LIST_MESSAGE, display);
					Console.WriteLine();

					ArrayList dtsPackages = dtsManager.GetDtsPackagesNames();

					if(dtsPackages.Count > 0)
					{
						for(int i=0; i<dtsPackages.Count; i++)
							Console.WriteLine((string)dtsPackages[i]);
					
					}
				}
				else
				{
					dtsManager.Document();
				}

			}
			catch(WrongParameterListException)
			{
				Console.WriteLine(STR_INVALIDPARAMETERLIST);
				ShowHelp();
				return FAIL;
			}
			catch(COMException cex)
			{
				// The first listed code gets a fixed prerequisites message, the next two print
				// only the exception message, and any other code also prints the stack trace and
				// the code.
				switch(cex.ErrorCode)
				{
					case -2147221164: 
					{
						Console.WriteLine("Prerequisites not found: Required DLL components are not registered in the system. SQL Server 2000 admin tools must be installed");
						break;
					}
					case -2147220454:
					{
						Console.WriteLine(cex.Message);
						break;
					}
					case -2147220220:
					{
						Console.WriteLine(cex.Message);
						break;
					}

					default:
					{
						Console.WriteLine(cex.Message + Environment.NewLine + cex.StackTrace + Environment.NewLine + cex.ErrorCode);
						break;
					}
				}
				return FAIL;
			}
			catch (InvalidCastException iex)
			{
				Console.WriteLine("dtsdoc needs SQL Server Client Tools Service Pack 4 installed in the machine where dtsdoc runs" + Environment.NewLine + iex.Message + Environment.NewLine);
				return FAIL;
			}
			catch(Exception ex)
			{
				Console.WriteLine(ex.Message + Environment.NewLine + ex.StackTrace);
				return FAIL;
			}
			finally
			{
				// Runs after success and after every catch branch's return, so the manager is
				// disposed on all paths once constructed.
				if(dtsManager != null)
					dtsManager.Dispose();
			}

			return OK;
		}


		private static ArrayList GetConfigGroups(string configFile)
		{
			// A null result is what Main reports as file not found.
			if(!File.Exists(configFile))
				return null;

			ArrayList argSets = new ArrayList();

			using(StreamReader sr = new StreamReader(configFile))
			{
				string line = string.Empty;
				while((line = sr.ReadLine()) != null)
				{
					// Each line of the configuration file becomes one independent argument set;
					// blank lines are skipped.
					if(line.Trim().Length > 0)
						argSets.Add(ParseLine(line).ToArray(typeof(string)));
				}
			}

			return argSets;
		}

		/// <summary>
		/// Splits on single spaces, keeping a double-quoted run as one argument without its quotes;
		/// for example -d "My Pkg" -x gives -d, My Pkg and -x. Repeated spaces are skipped, tabs
		/// stay inside tokens, and "" yields an empty argument.
		/// </summary>
		private static ArrayList ParseLine(string line)
		{
			ArrayList args = new ArrayList();
			StringBuilder sb = new StringBuilder();

			int pos = 0;
			int start, end;
			while(pos < line.Length)
			{
				if(line[pos] == '\"')
				{
					pos++;
					start = pos;

					while(pos < line.Length && line[pos] != '\"') pos++;

					end = pos;

					args.Add(line.Substring(start, end-start));
					// Steps past the closing quote; for an unterminated quote this moves pos
					// beyond the end, which also ends the outer loop.
					pos++;
				}
				else if(line[pos] == ' ')
				{
					pos++;
				}
				else
				{
					start = pos;

					while(pos < line.Length && line[pos] != ' ') pos++;

					end = pos;
					args.Add(line.Substring(start, end-start));
				}
			}

			return args;
		}

		private static void ShowHeader()
		{
			string registInfo = string.Empty;
			if(HelperClass.IsRegistered())
				registInfo = "(registered to " + HelperClass.GetLicenceName() + ")";
			else
				registInfo = "(demo version, please register)";

			Console.WriteLine(STR_DTSDOC_HEADER, HelperClass.GetAppVersion(showFullVersion), registInfo);
		}

		private static void ShowHelp()
		{
			Console.Write(STR_HELPMESSAGE);
		}
	}
}
