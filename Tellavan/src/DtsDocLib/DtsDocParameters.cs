/*
 * Holds the options for one documentation run: where the package comes from (a server database or
 * a file), how to connect, which XSL template formats the output, and which XML, PDF and output
 * files are written. An instance comes either from ParseCommandLineArguments, which reads
 * command-line switches, or from Load, which reads an XML config file that Save writes back with
 * the password encrypted. Default file names are derived from the server, package and template
 * names. Full paths join the output directory to those names. IsValid must run before
 * GetErrorMessage, because it records the error that the message describes.
 */
#define DEBUG
#define TRACE
using System;
using System.IO;
using System.Xml.Serialization;
using System.Security.Cryptography;
using System.Collections.Specialized;
using System.Text;

namespace Tellavan.DtsDocLib
{
	/// <summary>
	/// Load and Save use XmlSerializer, which needs the public parameterless constructor and stores
	/// only public read/write members. Read-only properties such as ConnectionString and
	/// PackageFullPath are therefore never written to the config file.
	/// </summary>
	[Serializable()]
	public class DtsDocParameters
	{
		public bool ListPackagesAction
		{
			get { return listPackagesAction; }
			set { listPackagesAction = value; }
		}

		public ReportEngines ReportEngine
		{
			get { return reportEngine; }
			set { reportEngine = value; }
		}

		public enum ReportEngines
		{
			XSL,
			RSS,
			Both
		}

		private enum ErrorTypes
		{
			None,
			InvalidDbEngine,
			MissingPackageName,
			MissingXmlFileName,
			MissingPdfFileName,
			MissingOutputFileName,
			DatabaseFileNotFound,
			XslTemplateNotFound,
			NoObjectsSelected,
		}
	

		private const string CONFIG_FILE_NAME = "dtsdoc-gui.config";
		private const string DEFAULT_OUTPUTFILE = "output.";
		private const string DEFAULT_XMLOUTPUTFILE = "output.xml";
		private const string DEFAULT_XSLFILE = "test.xslt";

		private const string STR_ERR_MISSINGPACKAGENAME = "Missing package name";
		private const string STR_ERR_MISSINGXMLFILENAME = "Missing XML file name";
		private const string STR_ERR_MISSINGOUTPUTFILENAME = "Missing output file name";
		private const string STR_ERR_XSLTFILENOTFOUND = "XSL template {0} not found";
		private const string STR_ERR_NOOBJECTSSELECTED = "No objects selected to document";

		#region data members

		private bool		listPackagesAction;
		private ReportEngines	reportEngine;

		private string			server;
		private string			packageName;
		private string			packagePassword;
		private string			path2Package;

		private string			user;
		private string			password;

		private bool			useWindowsAuthentication;
		
		private string			xslTemplate;
		private string			rssStylesheet;

		private bool			xmlOutput;
		private string			xmlOutputFile;
		
		private string			outputFile;
		private bool			automaticOutputFileName;
		private bool			automaticXmlFileName;
		private bool			automaticPdfFileName;

		private bool			openOutputFile;
		private bool			openOutputDir;
		private bool			savePassword;
		private string			outputDir;
		private bool			export2Pdf;
		private string			pdfFileName;
		private bool			isFileBased;
		private bool			buildCallTree;
		/// <summary>
		/// When this holds more than one name and splitInFiles is false, GetDefaultOutputFileName
		/// uses "_MultiplePackages" in place of the package name.
		/// </summary>
		private StringCollection	packageList;
		private bool			documentAllPackages;
		private bool			splitInFiles;

		#endregion

		#region data properties

		public string Server
		{
			get { return server; }
			// The setter calls Trim, so assigning null throws NullReferenceException. The trimmed
			// name feeds both BuildConnectionString and the default output file name.
			set { server = value.Trim(); }
		}

		public string PackageName
		{
			get { return packageName; }
			set { packageName = value; }
		}

		public string PackagePassword
		{
			get { return packagePassword; }
			set { packagePassword = value; }
		}
	
		public string Path2Package
		{
			get { return path2Package; }
			set { path2Package = value; }
		}
		public string PackageFullPath
		{
			// For a file-based package whose name is still empty, Path.Combine returns the folder
			// value unchanged, e.g. "C:\pkgs\Load.dts". ParseCommandLineArguments relies on this
			// to derive the name.
			get { return Path.Combine(path2Package, packageName); }
		}

		public string User
		{
			get { return user; }
			set { user = value.Trim(); }
		}

		public string Password
		{
			get { return password; }
			set { password = value; }
		}	
		
		public bool UseWindowsAuthentication
		{
			get { return useWindowsAuthentication; }
			set { useWindowsAuthentication = value; }
		}

		/// <summary> name of the xsl file which formats input xml file. File extension is considered 
		/// an output file type </summary>
		public string XslTemplate
		{
			get { return xslTemplate; }
			set { xslTemplate = value.Trim(); }
		}

		public string RssStyleSheet
		{
			get { return rssStylesheet; }
			set { rssStylesheet = value; }
		}

		/// <summary> if true output is generated as xml </summary>
		public bool XmlOutput
		{
			get { return xmlOutput; }
			set { xmlOutput = value; }
		}

		public string XmlOutputFile
		{
			get { return xmlOutputFile; }
			set { xmlOutputFile = value.Trim();}
		}
		/// <summary>
		/// Reads the outputDir field rather than the OutputDir property, so a directory derived
		/// from OutputFile appears here only after OutputDir has been read once. Until then, an
		/// empty field leaves just the file name.
		/// </summary>
		public string XmlOutputFileFullPath
		{
			get { return Path.Combine(outputDir, xmlOutputFile); }
		}
		public string OutputFile
		{
			get { return outputFile; }
			set { outputFile = value.Trim();}
		}
		public string OutputFileFullPath
		{
			get { return Path.Combine(outputDir, outputFile); }
		}
		public string IndexFileFullPath
		{
			// The index file name is fixed and does not depend on OutputFile.
			get { return Path.Combine(outputDir, "index.html"); }
		}
		public bool AutomaticOutputFileName
		{
			get { return automaticOutputFileName; }
			set { automaticOutputFileName = value; }
		}
		public bool AutomaticXmlFileName
		{
			get { return automaticXmlFileName; }
			set { automaticXmlFileName = value; }
		}
		public bool AutomaticPdfFileName
		{
			get { return automaticPdfFileName; }
			set { automaticPdfFileName = value; }
		}
		public bool OpenOutputFile
		{
			get { return openOutputFile; }
			set { openOutputFile = value;}
		}
		public bool OpenOutputDir
		{
			get { return openOutputDir; }
			set { openOutputDir = value;}
		}
		public bool SavePassword
		{
			get { return savePassword; }
			set { savePassword = value;}
		}
		public string OutputDir
		{
			get
			{
				// An empty directory is filled lazily from OutputFile, e.g. "C:\docs\r.html" gives
				// "C:\docs". A bare name like "r.html" gives an empty string, so this check runs
				// again on the next read. An ArgumentException from bad path characters falls back
				// to the user directory.
				if (outputDir.Length==0)
				{
					try
					{
						outputDir = Path.GetDirectoryName(outputFile);
					}
					catch (ArgumentException)
					{
						outputDir = HelperClass.GetUserDirectory();
					}
				}
				return outputDir;
			}
			set { outputDir = value;}
		}

		public bool Export2Pdf
		{
			get { return export2Pdf; }
			set { export2Pdf = value;}
		}

		public string PdfFileName
		{
			get { return pdfFileName; }
			set { pdfFileName = value.Trim();}
		}

		public string PdfFileFullPath
		{
			get { return Path.Combine(outputDir, pdfFileName); }
		}

		public string ConnectionString
		{
			// Rebuilt from the current values on every read, so it throws
			// WrongParameterListException while PackageName is empty.
			get { return BuildConnectionString(this); }
		}

		public bool IsFileBased
		{
			get { return isFileBased; }
			set { isFileBased = value; }
		}

		public bool BuildCallTree
		{
			get { return buildCallTree; }
			set { buildCallTree = value;}
		}

		public StringCollection PackageList
		{
			get { return packageList; }
			set { packageList = value;}
		}

		public bool DocumentAllPackages
		{
			get { return documentAllPackages; }
			set { documentAllPackages = value;}
		}
		/// <summary>
		/// As a public field, XmlSerializer writes and reads it along with the properties.
		/// </summary>
		public bool SortedPackagesCmd = false;

		public bool SplitInFiles
		{
			get { return splitInFiles; }
			set { splitInFiles = value;}
		}

		#endregion

		/// <summary>
		/// Set by IsValid and turned into text by GetErrorMessage. Being private, it is not saved
		/// with the settings.
		/// </summary>
		private ErrorTypes error = ErrorTypes.None;

		public DtsDocParameters()
		{
			// Strings start empty rather than null, so the Length checks and Path.Combine calls
			// elsewhere can read them directly. Windows authentication, the call tree and the XSL
			// engine are on by default.
			reportEngine			= ReportEngines.XSL;
			packageName			= string.Empty;
			packageList			= new StringCollection();
			user				= string.Empty;
			password			= string.Empty;
			packagePassword		= string.Empty;
			path2Package		= string.Empty;
			server				= string.Empty;
			useWindowsAuthentication = true;
			xslTemplate			= string.Empty;
			xmlOutput			= false;
			xmlOutputFile		= string.Empty;
			outputDir			= string.Empty;
			outputFile			= string.Empty;
			automaticOutputFileName = true;
			openOutputDir		= false;
			openOutputFile		= false;
			savePassword		= true;
			isFileBased			= false;
			buildCallTree		= true;
			documentAllPackages	= false;
			splitInFiles		= false;
		}

		public string GetErrorMessage()
		{
			// Values without a case here, such as InvalidDbEngine, MissingPdfFileName and
			// DatabaseFileNotFound, reach the default and throw ArgumentOutOfRangeException. The
			// template error shows only the file name part of XslTemplate.
			switch(error)
			{
				case ErrorTypes.MissingPackageName:
					return STR_ERR_MISSINGPACKAGENAME;
				case ErrorTypes.MissingXmlFileName:
					return STR_ERR_MISSINGXMLFILENAME;
				case ErrorTypes.MissingOutputFileName:
					return STR_ERR_MISSINGOUTPUTFILENAME;
				case ErrorTypes.XslTemplateNotFound:
					return string.Format(STR_ERR_XSLTFILENOTFOUND, Path.GetFileName(XslTemplate));
				case ErrorTypes.NoObjectsSelected:
					return STR_ERR_NOOBJECTSSELECTED;
				case ErrorTypes.None:
					return string.Empty;
				default:
					throw new ArgumentOutOfRangeException("errorType");
			}
		}

		public bool IsValid()
		{
			// Checks run in this order and stop at the first failure, so only one error is
			// recorded. A template is checked only when one is given; an empty XslTemplate passes.
			if((XslTemplate.Length > 0) && (!File.Exists(XslTemplate)))
			{
				error = ErrorTypes.XslTemplateNotFound;
				return false;
			}
			else if (XmlOutput && (XmlOutputFile.Length == 0))
			{
				error = ErrorTypes.MissingXmlFileName;
				return false;
			}
			else if (OutputFile.Length == 0)
			{
				error = ErrorTypes.MissingOutputFileName;
				return false;
			}
			return CheckConnectionData();
		}

		private bool CheckConnectionData()
		{
			return CheckSqlServerConnection();
		}

		private bool CheckSqlServerConnection()
		{
			return true;
		}

		public string GetCommandLineArguments()
		{
			// Only the output switches are produced. For example, XML output to "out.xml",
			// template "t.xslt" and output "r.html" give " -x out.xml -i t.xslt -o r.html".
			string result = string.Empty;
			result += GetOutputArguments();
			return result;
		}

		private string GetSqlServerConnection()
		{
			StringBuilder result = new StringBuilder("SqlServer");
			result.Append(" -d " + PackageName);
			if (Server.Length > 0) result.Append(" -S " + Server);
			if (UseWindowsAuthentication)
				result.Append(" -E");
			else if (User.Length > 0)
			{
				result.Append(" -U " + User);
				result.Append(" -P " + Password);
			}
			return result.ToString();
		}

		private string GetOutputArguments()
		{
			StringBuilder result = new StringBuilder();

			if(XmlOutput)
			{
				result.Append(" -x");
				if (XmlOutputFile.Length > 0) result.Append(" " + XmlOutputFile);
			}

			if (XslTemplate.Length > 0) result.Append(" -i " + XslTemplate);
			if (OutputFile.Length > 0) result.Append(" -o " + OutputFile);
			return result.ToString();
		}

		public string GetDefaultXmlOutputFileName()
		{
			// Keeps the default output name and swaps its extension, e.g. "BOX_Pkg.html" becomes
			// "BOX_Pkg.xml".
			string fileName = GetDefaultOutputFileName();
			return Path.GetFileNameWithoutExtension(fileName) + ".xml";
		}

		public string GetDefaultOutputFileName()
		{
			// The extension comes from the template's file name, not from its real extension; see
			// GetDefaultFileExtensionFromXslt.
			string fileExtension = GetDefaultFileExtensionFromXslt(Path.GetFileName(XslTemplate));
			string fileName = server.Replace(@"\","_");
			string serverName = string.Empty;
			
			string machineName = Environment.MachineName.Length>0?Environment.MachineName:"localhost";

			// After this fileName is never empty, since machineName is never empty, so the
			// Substring(0,1) below always has a character to read.
			if (fileName=="") fileName = machineName;
			fileName = fileName.Replace("(local)",machineName);

			// A leading dot stands for the local server. With server ".\SQLEXPRESS" on machine
			// "BOX", the backslash replacement gives "._SQLEXPRESS", which becomes
			// "BOX_SQLEXPRESS". Package "Pkg" and template "html_report.xslt" then give
			// "BOX_SQLEXPRESS_Pkg.html" before cleaning.
			if (fileName.Substring(0,1)==".")
			{
				fileName = fileName.Remove(0,1);
				fileName = fileName.Insert(0,machineName);
			}
			
			if (!splitInFiles && (PackageList != null) && (PackageList.Count > 1))
				serverName = fileName + "_MultiplePackages." + fileExtension;
			else
				serverName = fileName + "_" + PackageName + "." + fileExtension;
			return HelperClass.CleanFileName(serverName);
		}

		public static DtsDocParameters Load()
		{
			XmlSerializer serializer = new XmlSerializer(typeof(DtsDocParameters));
			DtsDocParameters result = null;
			string configFile = GetConfigFile();
			try
			{
				using (FileStream fileStream = new FileStream(configFile, FileMode.Open))
				{
					result = (DtsDocParameters) serializer.Deserialize(fileStream);
					// The config file holds the encrypted password. Decrypt restores the plain
					// text, which is then assigned through the Password property.
					result.Password = Decrypt(result.password);
				}
				return result;
			}
			catch (FileNotFoundException)
			{
				// A missing config file is replaced by one holding the defaults, so later loads
				// find it.
				result = new DtsDocParameters();
				result.Save();
				return result;
			}
			catch (InvalidOperationException)
			{
				// XmlSerializer reports malformed content as InvalidOperationException. The
				// unreadable file is then overwritten with defaults.
				result = new DtsDocParameters();
				result.Save();
				return result;
			}
		}

		public void Save()
		{
			string configFile = GetConfigFile();
			XmlSerializer serializer = new XmlSerializer(typeof (DtsDocParameters));
			// FileMode.Create truncates any existing config file before the new content is
			// written.
			FileStream fs = new FileStream(configFile, FileMode.Create);
			// The plain password is kept so the in-memory object is unchanged after saving. When
			// SavePassword is false, the stored value is the encryption of an empty string.
			string plainPassword = password;
			if (!SavePassword) Password = string.Empty;
			// The field holds cipher text only while Serialize runs; Serialize reads it through
			// the Password property.
			password = Encrypt(password);
			try
			{
				serializer.Serialize(fs, this);
			}
			finally
			{
				fs.Close();
				// Runs even if serialization throws, so the object never keeps the encrypted
				// password.
				password = plainPassword;
			}
		}

		/// <summary>
		/// Encrypt and Decrypt share this key and IV. Changing either makes passwords stored in
		/// existing config files unreadable.
		/// </summary>
		private static byte[] key = new byte[32] {0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 
													 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 
													 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 
													 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00};
		private static byte[] IV = new byte[16] {0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 
													0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00};

		private static string Encrypt(string text2Encrypt)
		{
			byte[] encrypted;
			byte[] toEncrypt;
			UTF8Encoding textConverter = new UTF8Encoding();
			// RijndaelManaged defaults to CBC mode with PKCS7 padding and 16-byte blocks. Output
			// is a multiple of 16 bytes: "secret" (6 bytes) becomes one 16-byte block, 24 Base64
			// characters, and an empty string also gives one block.
			RijndaelManaged rijndael = new RijndaelManaged();

			rijndael.Key = key;
			rijndael.IV  = IV;

			//Create an encryptor to perform the stream transform.
			ICryptoTransform encryptor = rijndael.CreateEncryptor(key, IV);

			//Create the streams used for encryption.
			MemoryStream msEncrypt               = new MemoryStream();
			CryptoStream csEncrypt               = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write);

			//Convert the text to an array of bytes.
			toEncrypt                           = textConverter.GetBytes(text2Encrypt);

			//Write all data to the crypto stream and flush it.
			csEncrypt.Write(toEncrypt, 0, toEncrypt.Length);
			// FlushFinalBlock pads and writes the last block. Without it, the final block would
			// never reach msEncrypt.
			csEncrypt.FlushFinalBlock();

			//Get encrypted array of bytes.
			encrypted                           = msEncrypt.ToArray();
			return Convert.ToBase64String(encrypted);
		}

		private static string Decrypt(string text2Decrypt)
		{
			UTF8Encoding textConverter = new UTF8Encoding();
			RijndaelManaged rijndael = new RijndaelManaged();
			byte[] fromEncrypt;
			byte[] decrypted;

			// Throws FormatException if the stored text is not Base64.
			fromEncrypt = Convert.FromBase64String(text2Decrypt);

			rijndael.Key = key;
			rijndael.IV  = IV;

			//Create a decrytor to perform the stream transform.
			ICryptoTransform decryptor = rijndael.CreateDecryptor(key, IV);

			//Create the streams used for decryption.
			MemoryStream msDecrypt     = new MemoryStream(fromEncrypt);
			CryptoStream csDecrypt     = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read);

			//Read the decrypted bytes from the decrypting stream.
			decrypted                  = new byte[fromEncrypt.Length];
			// The buffer is sized to the cipher text, which is never shorter than the unpadded
			// plain text. bytesRead limits the string to the bytes actually returned.
			int bytesRead = csDecrypt.Read(decrypted, 0, decrypted.Length);

			//Convert the byte array back into a string.
			return textConverter.GetString(decrypted, 0, bytesRead);
		}

		public static DtsDocParameters ParseCommandLineArguments(string[] args)
		{
			DtsDocParameters result = new DtsDocParameters();
			// Switches are read with HelperClass. The code treats each GetParam result as a string
			// and each ExistParam result as presence only.
			result.ListPackagesAction =	HelperClass.ExistParam("-L", args);
			result.PackageName		= HelperClass.GetParam("-d", args);
			result.path2Package	= HelperClass.GetParam("-f", args);
			result.PackagePassword	= HelperClass.GetParam("-p", args);
			// The mere presence of -f marks the package as file-based. A -d value that names an
			// existing file does the same on the next line.
			result.IsFileBased	= HelperClass.ExistParam("-f", args);
			
			if (File.Exists(result.PackageName))
				result.IsFileBased = true;

			if (result.IsFileBased && result.PackageName.Length == 0)
				result.PackageName = Path.GetFileNameWithoutExtension(result.PackageFullPath);
			result.Server	= HelperClass.GetParam("-S", args);
			result.User		= HelperClass.GetParam("-U", args);
			result.Password = HelperClass.GetParam("-P", args);

			// With no user name given, Windows authentication is used even without -E.
			result.UseWindowsAuthentication = HelperClass.ExistParam("-E", args) || (result.User.Length == 0);

			string xsltFile = HelperClass.GetParam("-i", args);
			// A template not found as given is looked up in the templates folder. That combined
			// path is not checked again; IsValid reports it later if it is missing.
			if ( (xsltFile.Length >0) && (!CheckXsltTemplateExists(xsltFile) ) )
				xsltFile = GetXsltTemplateFromDefaultLocation(xsltFile);
			result.XslTemplate = xsltFile;
			result.DocumentAllPackages = HelperClass.ExistParam("-A", args);
			result.BuildCallTree = HelperClass.ExistParam("-ct", args);
			result.SplitInFiles = HelperClass.ExistParam("-sd", args);

			string outputFile = HelperClass.GetParam("-o", args);
			// This must follow the Server, PackageName, XslTemplate and SplitInFiles assignments,
			// because the default name reads them. PackageList is still the empty collection here,
			// so the name uses PackageName.
			if (outputFile.Length == 0) outputFile = result.GetDefaultOutputFileName();
			result.OutputFile = outputFile;

			result.XmlOutput	= HelperClass.ExistParam("-x", args);

			// Without a template there is no formatted output, so XML output is switched on.
			if (!result.XmlOutput && result.XslTemplate.Length == 0) result.XmlOutput = true;

			if(result.XmlOutput)
			{
				string xmlFile = HelperClass.GetParam("-x", args);
				if (xmlFile.Length == 0)
					if (result.XmlOutput || (!result.XmlOutput && xsltFile.Length==0)) xmlFile = DEFAULT_XMLOUTPUTFILE;
				result.XmlOutputFile = xmlFile;
			}

			return result;
		}

		private static string GetDefaultFileExtensionFromXslt(string xsltFile)
		{
			string fileExtension = string.Empty;
			if (xsltFile.Length > 0)
			{
				// The extension is the part before the first underscore, when that underscore
				// comes before the first dot; otherwise it is the part before the first dot.
				// "html_report.xslt" gives "html", "pdf.xslt" gives "pdf", and "_x.xsl" gives
				// "_x", since an underscore at position 0 does not count.
				int firstUnderScoreIdx = xsltFile.IndexOf("_",0);
				int firstPointIdx = xsltFile.IndexOf(".",0);
				if (firstPointIdx<0) firstPointIdx = xsltFile.Length;
				if ((firstUnderScoreIdx > 0) && (firstUnderScoreIdx < firstPointIdx) )
					fileExtension += xsltFile.Substring(0,firstUnderScoreIdx);
				else
					fileExtension += xsltFile.Substring(0,firstPointIdx);
			}
			return fileExtension;
		}

		private static bool CheckXsltTemplateExists(string xsltFile)
		{
			if (!File.Exists(xsltFile)) return false;
			return true;
		}

		private static string GetXsltTemplateFromDefaultLocation(string xsltFile)
		{
			// The returned path is not checked for existence here.
			return Path.Combine(HelperClass.GetTemplatesPath(), xsltFile);
		}

		private static string GetDefaultXsltTemplate()
		{
			return Path.Combine(HelperClass.GetExecutablePath(), DEFAULT_XSLFILE);
		}

		private static string GetConfigFile()
		{
			return Path.Combine(HelperClass.GetConfigFilesPath(), CONFIG_FILE_NAME);
		}

		public static string BuildConnectionString(DtsDocParameters args)
		{
			// Server "" with database "Sales" and Windows authentication gives "Data
			// Source=.;Initial Catalog=Sales;Integrated Security=SSPI;".
			StringBuilder builder = new StringBuilder("Data Source=");

			string server = args.Server;
			if (server.Length == 0)
				builder.Append(".");
			else
				builder.Append(server);
			builder.Append(";Initial Catalog=");

			string database = args.PackageName;
			// The package name doubles as the database name, so an empty one cannot form a
			// connection.
			if (database.Length == 0) throw new WrongParameterListException();
			builder.Append(database);
			builder.Append(";");

			if (args.UseWindowsAuthentication)
				builder.Append("Integrated Security=SSPI;");
			else
			{
				string user = args.User;
				string password = args.Password;
				// Without a user name, SQL authentication is impossible, so integrated security is
				// used even when UseWindowsAuthentication is false.
				if (user.Length == 0)
					builder.Append("Integrated Security=SSPI;");
				else
				{
					builder.Append("user id=");
					builder.Append(user);
					builder.Append(";pwd=");
					builder.Append(password);
					builder.Append(";");
				}
			}
			return builder.ToString();
		}
	}
}
