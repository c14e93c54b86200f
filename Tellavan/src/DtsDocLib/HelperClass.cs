using System;
using System.Diagnostics;
using System.IO;

namespace Tellavan.DtsDocLib
{
	/// <summary>
	/// Command-line parsing, version, licence and path helpers shared by the library and both
	/// programs.
	/// </summary>
	public static class HelperClass
	{
		const string LICENCE_FILE = "dtsdoc.lic";
		const string IMAGES_DIR = "dtsdoc_images";
		const string TEMPLATES_DIR = "Templates";

		// Null until the licence file has been read once; the result holds for the whole run.
		static string licenceName = null;

		/// <summary>
		/// True when the switch is one of the arguments. Switches match exactly, so "-p" and
		/// "-P" differ.
		/// </summary>
		public static bool ExistParam(string name, string[] args)
		{
			return args != null && Array.IndexOf(args, name) >= 0;
		}

		/// <summary>
		/// The token after the switch, or an empty string when the switch is absent, is the last
		/// token, or is followed by another switch.
		/// </summary>
		public static string GetParam(string name, string[] args)
		{
			int idx = args == null ? -1 : Array.IndexOf(args, name);
			if (idx < 0 || idx + 1 >= args.Length || args[idx + 1] == null || args[idx + 1].StartsWith("-"))
				return string.Empty;
			return args[idx + 1];
		}

		/// <summary>
		/// "major.minor" of the library assembly, or all four parts when full is true.
		/// </summary>
		public static string GetAppVersion(bool full)
		{
			Version v = typeof(HelperClass).Assembly.GetName().Version;
			return full ? v.ToString() : v.ToString(2);
		}

		public static bool IsRegistered()
		{
			return GetLicenceName().Length > 0;
		}

		/// <summary>
		/// The licensee named in a valid licence file, otherwise an empty string.
		/// </summary>
		public static string GetLicenceName()
		{
			if (licenceName == null)
				licenceName = ReadLicence();
			return licenceName;
		}

		/// <summary>
		/// The licence file holds the licensee name on its first line and the base64 RSA
		/// signature of that name on its second. Any failure means no licence.
		/// </summary>
		private static string ReadLicence()
		{
			try
			{
				string file = Path.Combine(GetExecutablePath(), LICENCE_FILE);
				if (!File.Exists(file))
					return string.Empty;
				string[] lines = File.ReadAllLines(file);
				string name = lines[0];
				byte[] sign = Convert.FromBase64String(lines[1].Trim());
				if (name.Length > 0 && new DigitalSignatureWithRSA("SHA1").Validate(name, sign))
					return name;
			}
			catch
			{
			}
			return string.Empty;
		}

		public static string GetDemoMessage()
		{
			return " ** dtsdoc DEMO VERSION **";
		}

		public static bool IsDebbuggerOk()
		{
			return !Debugger.IsAttached;
		}

		public static string GetExecutablePath()
		{
			return Path.GetDirectoryName(typeof(HelperClass).Assembly.Location);
		}

		public static string GetTemplatesPath()
		{
			return Path.Combine(GetExecutablePath(), TEMPLATES_DIR);
		}

		public static string GetImagesFullPath()
		{
			return Path.Combine(GetExecutablePath(), IMAGES_DIR);
		}

		public static string GetConfigFilesPath()
		{
			string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "dtsdoc");
			Directory.CreateDirectory(path);
			return path;
		}

		public static string GetUserDirectory()
		{
			return Environment.GetFolderPath(Environment.SpecialFolder.Personal);
		}

		/// <summary>
		/// Copies the shipped images into outputDir/dtsdoc_images, overwriting older copies. The
		/// folder is created even when there is nothing to copy, because the call tree is saved
		/// there.
		/// </summary>
		public static void CopyImagesDir(string outputDir)
		{
			string target = Path.Combine(outputDir, IMAGES_DIR);
			Directory.CreateDirectory(target);
			string source = GetImagesFullPath();
			if (!Directory.Exists(source))
				return;
			foreach (string file in Directory.GetFiles(source))
				File.Copy(file, Path.Combine(target, Path.GetFileName(file)), true);
		}

		/// <summary>
		/// Replaces every character a Windows file name cannot hold with '_'.
		/// </summary>
		public static string CleanFileName(string name)
		{
			char[] chars = name.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
				if (chars[i] < ' ' || "\\/:*?\"<>|".IndexOf(chars[i]) >= 0)
					chars[i] = '_';
			return new string(chars);
		}
	}
}
