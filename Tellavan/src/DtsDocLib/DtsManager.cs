/*
 * Loads DTS packages from a structured storage file or from SQL Server through the DTS COM library
 * and copies their properties, connections, global variables, tasks, steps and precedence links
 * into rows of a typed DataSet. That data is then written as XML and run through an XSL template
 * to produce the output file. Document drives the run: it picks the package names, calls
 * DocumentPackage for each one and then EndPackageDocumentation, which writes the files and swaps
 * in a fresh DataSet. The DataSet, the shared parameters object and packageIndex carry state
 * between these calls, so packages must be documented one at a time. Progress text goes out
 * through the static ReportProgress event, and DocumentProcessFinished fires when a run ends
 * normally.
 */
using System;
using System.Reflection;
using System.Data;
using System.Drawing;
using System.Xml;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.Collections;
using System.IO;
using System.Text;
using System.Diagnostics;
using DTS;
using Tellavan.DtsDocLib;

namespace Tellavan.DtsDocLib
{
	/// <summary>
	/// Summary description for DtsManager.
	/// </summary>
	public class DtsManager : System.IDisposable 
	{
		//CONSTANTS
		public const string STR_EXCEPTION_DLLNOTREGISTERED = "Required DLL components are not registered in the system. SQL Server 2000 admin tools must be installed";
		/// <summary>
		/// Public message texts for callers that show errors. DocumentPackage uses some of them as
		/// the message of the ApplicationException it throws, with the COM exception kept as the
		/// inner exception.
		/// </summary>
		public const string STR_EXCEPTIONTITLE_DLLNOTREGISTERED = "Prerequisites not found";
		/// <summary>
		/// DocumentPackage throws this text for one of the three COM error codes it maps.
		/// </summary>
		public const string STR_EXCEPTION_PACKAGENOTSUPPORTED = "Package format no supported. If this package contains OLAP tasks, Analisys Services must be installed in the system."; 
		public const string STR_EXCEPTION_SP4MISSING = "dtsdoc needs SQL Server Client Tools Service Pack 4 installed in the machine where dtsdoc runs";
		/// <summary>
		/// Private, because only DocumentPackage uses this text, when it wraps the third mapped COM
		/// error code.
		/// </summary>
		const string STR_EXCEPTION_PACKAGENOTFOUND = "DTS package not found"; 
		/// <summary>
		/// Becomes the DataSet name and so the root element of the generated XML. Every XPath query
		/// in ProcessDataSet and in the syntax highlighting starts with "dtsdoc/", so changing this
		/// value breaks those queries.
		/// </summary>
		const string STR_DATASETNAME = "dtsdoc";
		/// <summary>
		/// GetDtsPackagesNames returns this text as the only list item when no package is found, so
		/// a caller must not treat it as a package name.
		/// </summary>
		public const string STR_NO_PACKAGESAVAILABLE_INDTSMANAGER = "No packages found";

		/// <summary>
		/// Progress texts passed to Report as the stages run. Subscribers of ReportProgress receive
		/// them in the order the stages run.
		/// </summary>
		internal const string STR_RPT_LOADINGPACKAGEFROMFILESYSTEM = "Loading package from file system...";
		internal const string STR_RPT_LOADINGPACKAGEFROMSQLSERVER = "Loading package from SQL Server...";
		/// <summary>
		/// Sent once for each package, before its Package row is built.
		/// </summary>
		internal const string STR_RPT_DOCUMENTINGPACKAGEPROPERTIES = "Documenting package properties...";
		internal const string STR_RPT_DOCUMENTINGCONNECTIONS = "Documenting package connections...";
		/// <summary>
		/// Sent before the global variables loop of each package.
		/// </summary>
		internal const string STR_RPT_DOCUMENTINGGLOBALVARIABLES = "Documenting package globa variables...";
		internal const string STR_RPT_DOCUMENTINGTASKS = "Documenting package tasks...";
		/// <summary>
		/// Sent before the steps loop, which also collects the precedence constraints.
		/// </summary>
		internal const string STR_RPT_DOCUMENTINGSTEPS = "Documenting package stpes...";
		/// <summary>
		/// Sent only when dtsParams.BuildCallTree is set.
		/// </summary>
		internal const string STR_RPT_BUILDINGCALLTREE = "Building call tree...";
		/// <summary>
		/// Sent once at the start of Document, before any package is loaded.
		/// </summary>
		internal const string STR_RPT_COPYIMAGES = "Creating images directory...";
		/// <summary>
		/// Declared for the relation setup stage; WriteOutputFiles does not send it before calling
		/// SetupRelations.
		/// </summary>
		internal const string STR_RPT_SETTINGRELATIONS = "Building XML relations...";		
		/// <summary>
		/// Sent by ProcessDataSet just before the XSL transform of the main output.
		/// </summary>
		internal const string STR_RPT_GENERATINGOUTPUTFILES = "Transforming data and writing output file...";
		/// <summary>
		/// Sent only when a raw XML file name was given.
		/// </summary>
		internal const string STR_RPT_WRITINGXMLFILE = "Writing XML file...";
		/// <summary>
		/// Sent by ParseXmlDocumentWithXslFile, once for the main output and once more for
		/// index.html in split mode.
		/// </summary>
		internal const string STR_RPT_LOADINGXSLTEMPLATE = "Loading XSL template...";
		/// <summary>
		/// Sent once per written output, before the code elements are rewritten as highlighted
		/// markup.
		/// </summary>
		internal const string STR_RPT_SYNTAXHIGHLIGHTCODE = "Syntax highlighting SQL code...";
	
		//EVENTS
		public event DocumentProcessFinishedDelegate DocumentProcessFinished;
		/// <summary>
		/// Static, so every DtsManager instance and the static loaders report through the same
		/// handlers. A handler added for one run keeps getting messages from later runs until it is
		/// removed.
		/// </summary>
		public static event ReportProgressDelegate ReportProgress;

		//DELEGATES
		public delegate void DocumentProcessFinishedDelegate();
		/// <summary>
		/// Receives one progress text. ParseXmlDocumentWithXslFile sends an empty string when a
		/// transform ends, which can be used to clear a status display.
		/// </summary>
		public delegate void ReportProgressDelegate (string message);

		//VARIABLES		
		private struct StepPrecedence
		{
			/// <summary>
			/// Holds one precedence link found while reading steps: taskOrigin is the step named in
			/// the constraint, taskTarget is the step that owns the constraint, and action is the
			/// int value of the constraint. For example, step "Load" with a success constraint on
			/// step "Clean" is stored as ("Clean", "Load", success value). DocumentPackageInfo
			/// turns each link into an OnSuccessCall, OnFailureCall or OnCompletionCall row.
			/// </summary>
			public StepPrecedence (string taskOrigin, string taskTarget, int action) { this.taskOrigin = taskOrigin; this.taskTarget = taskTarget; this.action = action; }
			/// <summary>
			/// Despite the name, this holds a step name, not a task name.
			/// </summary>
			public string taskOrigin;
			public string taskTarget;
			public int action;
		}

		/// <summary>
		/// Describes the message queue task's string compare type. The array position is the enum
		/// value: 0 none, 1 exact, 2 ignore case, 3 contains. So a StringCompareType of 3 is
		/// written as the "Contains" text. A value outside 0 to 3 makes the indexing throw
		/// IndexOutOfRangeException.
		/// </summary>
		private readonly string[] DTSMQStringMessageCompare = new string[] {"None (No comparison is performed)", "Exact (Received message matches comparison string exactly, including case of letters)",  "Ignore case (Received message matches comparison string, ignoring case of letters)", "Contains (Received message contains the comparison string)" };
		/// <summary>
		/// Indexed by the message queue task's TaskType: 0 sender, 1 receiver.
		/// </summary>
		private readonly string[] DTSMQType = new string[] {"Sender (Task object is to send one or more messages)", "Receiver (Task object is to receive a single message)"};
		/// <summary>
		/// Indexed by ReceiveMessageType: 0 string, 1 data file, 2 global variables.
		/// </summary>
		private readonly string[] DTSMQMessageType = new string[] {"String (Message is a text string)", "Data File (Message consists of the contents of a data file)", "Global Variables (Message consists of the names and values of one or more Data Transformation Services (DTS) package global variables)"};
		/// <summary>
		/// Indexed by a dynamic properties assignment's SourceType: 0 ini file, 1 query, 2 global
		/// variable, 3 environment variable, 4 constant, 5 data file. Reordering the entries
		/// changes what every report says.
		/// </summary>
		private readonly string[] DynamicPropertiesTaskSourceType = new string[]{"IniFile (Source is the value of a key within an .ini file)","Query (Source is a value returned by an SQL query)", "GlobalVariable (Source is the value of a Data Transformation Services (DTS) global variable within the package)", "EnvironmentVariable (Source is the value of a system environment variable)", "Constant (Source is a constant)", "DataFile (Source is the contents of a data file)"};
		/// <summary>
		/// Indexed by the transfer objects task's CopyData value: 0 schema only, 1 replace, 2
		/// append. For example, a CopyData of 2 is written as "Append data (...)".
		/// </summary>
		private readonly string[] DTSTransfer_CopyDataOption = new string[] {"Don't copy data (Schema only is copied)", "Replace data (Data that is copied replaces existing data)", "Append data (Data that is copied is appended to existing tables)"};
		

		/// <summary>
		/// Maps each isolation level enum value, as an int, to a readable label. The constructor
		/// fills it with five levels. A level that is not among them makes the Hashtable lookup in
		/// DocumentPackageInfo return null.
		/// </summary>
		private System.Collections.Hashtable DTSIsolationLevel;
		/// <summary>
		/// The DTS application object. The code only uses it to open a PackageSQLServer when it
		/// lists packages on a server or looks one up there.
		/// </summary>
		private DTS.Application dts;
		/// <summary>
		/// Shared, mutable settings. Document rewrites PackageName, OutputFile and XmlOutputFile
		/// for each package, and GetDtsPackagesNames appends to PackageList. Later steps read the
		/// values those writes leave behind.
		/// </summary>
		private DtsDocParameters dtsParams;
		/// <summary>
		/// Collects every row for the package or packages of the current output file.
		/// EndPackageDocumentation replaces it after writing, so rows never carry over into the
		/// next file.
		/// </summary>
		private DTS_DataSet dtsDS;
		/// <summary>
		/// Row number, in dtsDS.Package, of the package being documented. DocumentPackageInfo uses
		/// it to find the package name for the call tree image and to set ExistCallTree. It rises
		/// by one per package while rows pile up in one DataSet, and goes back to 0 whenever a
		/// fresh DataSet starts.
		/// </summary>
		private int packageIndex = 0;

		/// <summary>
		/// Creates the COM application object and an empty DataSet and fills the isolation level
		/// labels. Nothing is loaded until Document or GetDtsPackagesNames is called.
		/// </summary>
		public DtsManager(DtsDocParameters dtsParams) 
		{
			// Keeps a reference, not a copy, so the changes Document makes to these settings are
			// visible to the caller afterwards.
			this.dtsParams = dtsParams;

			//Initialize application assemblies
			dts = new DTS.ApplicationClass();

			//Initialize dataset
			dtsDS = new DTS_DataSet();

			//Initialize isolation level descriptions
			DTSIsolationLevel = new Hashtable(8);
			// The enum values are cast to int so that the later lookup with
			// (int)package.TransactionIsolationLevel uses the same key type. Boxed ints with the
			// same value match in a Hashtable.
			DTSIsolationLevel.Add((int)DTS.DTSIsolationLevel.DTSIsoLevel_Chaos, "Chaos level");
			DTSIsolationLevel.Add((int)DTS.DTSIsolationLevel.DTSIsoLevel_Browse, "Browse level");
			DTSIsolationLevel.Add((int)DTS.DTSIsolationLevel.DTSIsoLevel_CursorStability, "Cursor stability level");
			DTSIsolationLevel.Add((int)DTS.DTSIsolationLevel.DTSIsoLevel_RepeatableRead, "Repeatable read level");
			DTSIsolationLevel.Add((int)DTS.DTSIsolationLevel.DTSIsoLevel_Isolated, "Isolated level");

		}


		#region Public Methods

		/// <summary>
		/// Runs a full documentation pass. With two or more names in PackageList, it documents each
		/// one, either into one file per package plus an index.html, or into a single combined
		/// file. Otherwise it documents the single listed package, or the one already named in
		/// PackageName. Output files are written before DocumentProcessFinished is raised.
		/// </summary>
		public void Document()
		{
			XmlDocument indexPackages = null;
			// Reset so that a second call on the same instance starts at the first Package row of
			// the fresh DataSet.
			this.packageIndex=0;

			// GetDtsPackagesNames adds every distinct package name at the source to PackageList.
			// Its returned list is not needed here, so it is dropped. If nothing is found,
			// PackageList gains nothing.
			if (dtsParams.DocumentAllPackages)
				this.GetDtsPackagesNames();
			
			//Copy image dir
			DtsManager.Report(STR_RPT_COPYIMAGES);
			// Runs before any package is loaded, because the call tree images are later saved
			// under the dtsdoc_images folder in this same OutputDir.
			HelperClass.CopyImagesDir (dtsParams.OutputDir);

			// Only a list of two or more packages takes this path. A list of one names the package
			// to document; with none, the package named in dtsParams.PackageName is documented.
			if (dtsParams.PackageList.Count > 1)
			{
				//Document packages in array
				string[] strArray = new string[dtsParams.PackageList.Count];
				// Copied into an array so that sorting does not reorder dtsParams.PackageList
				// itself.
				dtsParams.PackageList.CopyTo(strArray, 0);
				// Array.Sort on strings uses the current culture's comparison, so "b" sorts after
				// "A" as it would in a listing.
				if (dtsParams.SortedPackagesCmd)
					Array.Sort (strArray);

				// The index document exists only in split mode. In combined mode indexPackages
				// stays null and is never touched.
				if (dtsParams.SplitInFiles)
					//Start to document index
					indexPackages= this.InitializeIndexDocument();
				
				//Process it
				foreach (string packageName in strArray)
				{					
					// PackageName must be set before DocumentPackage, which reads it to look the
					// package up and load it.
					dtsParams.PackageName = packageName;
					// Recomputed for each package. In combined mode only the value left after the
					// last package matters, because WriteOutputFiles reads it once at the end.
					dtsParams.OutputFile= dtsParams.GetDefaultOutputFileName();
					// Adds this package's rows to dtsDS. COM errors come out as
					// ApplicationException and end the whole loop.
					this.DocumentPackage();
					// In combined mode the next package's Package row lands at the next row
					// number. For example, the third package uses row 2.
					this.packageIndex += 1;

					//Save documentation and create a new index entry
					if (dtsParams.SplitInFiles)
					{
						// Only automatically named XML files are renamed per package. A fixed
						// XmlOutputFile would be overwritten by each package in split mode.
						if (dtsParams.XmlOutput && dtsParams.AutomaticXmlFileName) dtsParams.XmlOutputFile = dtsParams.GetDefaultXmlOutputFileName();
						// Records the package name and its output path in the index before the
						// file is written. The ref is passed through, and the same document is
						// used.
						this.AddPackageToIndexDocument(ref indexPackages, dtsParams.PackageName, dtsParams.OutputFileFullPath);
						// The next package starts in the fresh DataSet that
						// EndPackageDocumentation creates, where its Package row is row 0.
						this.packageIndex = 0;			
						// Writes this package's files and discards its rows. Calling it once per
						// package is what splits the output.
						this.EndPackageDocumentation();
					}

				}
				// In split mode every package file has already been written inside the loop, so
				// only the index is left to build.
				if (dtsParams.SplitInFiles)
				{
					// Transforms the collected index entries with index.xsl into index.html.
					this.BuildIndexFile(indexPackages);
					if(this.DocumentProcessFinished != null)
						this.DocumentProcessFinished();
					// Returns early so that the shared tail below does not write one more file
					// from the now empty DataSet.
					return;
				}
			}
			else
			{
				//One package only				
				if (dtsParams.PackageList.Count == 1)
					dtsParams.PackageName = dtsParams.PackageList[0];
				// With an empty PackageList, this documents whatever PackageName the caller set
				// beforehand.
				this.DocumentPackage();
			}
			// In combined mode this one call writes all packages collected in dtsDS into a single
			// output file.
			this.EndPackageDocumentation();		
			
			// Checked for null because raising an event with no subscribers would throw
			// NullReferenceException.
			if(this.DocumentProcessFinished != null)
				this.DocumentProcessFinished();
		}

		/// <summary>
		/// Writes the collected rows and then starts a new DataSet. The order matters: the new
		/// DataSet has no relations yet, so SetupRelations can add the same relation names again on
		/// the next write, where adding them twice to one DataSet would fail.
		/// </summary>
		private void EndPackageDocumentation()
		{
			// Relations, XML and the transformed output all come from the current dtsDS inside
			// this call.
			this.WriteOutputFiles();					
			this.dtsDS = new DTS_DataSet();		
		}


		#region Package index document
		/// <summary>
		/// Appends one entry to the index document: a Package element holding PackageName and
		/// FileName elements with the given texts. For example, package "Nightly" with file
		/// "C:\out\Nightly.html" becomes Package/PackageName "Nightly" and Package/FileName
		/// "C:\out\Nightly.html". The document must come from InitializeIndexDocument, because the
		/// first Packages element is looked up by tag name.
		/// </summary>
		private void AddPackageToIndexDocument (ref XmlDocument xmlDoc, string packageName, string fileName)
		{
			// Takes the first Packages element. In a document without one, the indexer returns
			// null and the AppendChild at the end throws.
			XmlNode packages= xmlDoc.GetElementsByTagName("Packages")[0];
			XmlElement package = xmlDoc.CreateElement("Package");
			XmlElement xmlPackageName = xmlDoc.CreateElement("PackageName");
			XmlElement xmlFileName = xmlDoc.CreateElement("FileName");
			
			package.AppendChild(xmlPackageName);
			package.AppendChild(xmlFileName);

			// CreateTextNode escapes the text when it is saved, so names containing & or < stay
			// well formed.
			xmlPackageName.AppendChild(xmlDoc.CreateTextNode(packageName));
			xmlFileName.AppendChild(xmlDoc.CreateTextNode(fileName));

			packages.AppendChild(package);
		}

		/// <summary>
		/// Builds an empty index document: a UTF-8 XML declaration followed by an empty Packages
		/// root that AddPackageToIndexDocument fills.
		/// </summary>
		private XmlDocument InitializeIndexDocument()
		{
			XmlDocument xmlDoc = new XmlDocument();   
			   
			XmlDeclaration xmldecl = xmlDoc.CreateXmlDeclaration("1.0", "utf-8",null);
			XmlElement packages = xmlDoc.CreateElement("Packages");
			
			// DocumentElement is still null here, so InsertBefore appends the declaration as the
			// first child, and the root appended next comes after it.
			xmlDoc.InsertBefore (xmldecl, xmlDoc.DocumentElement);
			xmlDoc.AppendChild (packages);	
			return xmlDoc;		
		}

		/// <summary>
		/// Writes index.html into OutputDir using an index.xsl file that must sit in the same
		/// folder as the main XSL template.
		/// </summary>
		private void BuildIndexFile(XmlDocument xmlDoc)
		{
			// No byte order mark is written, and invalid bytes do not throw during encoding. The
			// main output uses the same settings.
			UTF8Encoding utf= new System.Text.UTF8Encoding(false, false);
			string outputFile= System.IO.Path.Combine (dtsParams.OutputDir, "index.html");
			// Only the folder of XslTemplate is used. With an XslTemplate of "C:\t\report.xsl",
			// the index template is "C:\t\index.xsl".
			string xsl= System.IO.Path.Combine (System.IO.Path.GetDirectoryName(dtsParams.XslTemplate), "index.xsl");
			this.ParseXmlDocumentWithXslFile (xmlDoc, xsl, outputFile, utf);
		}



		#endregion //Package index document

		/// <summary>
		/// Documents the current package and turns three known COM error codes into
		/// ApplicationException with a readable message, keeping the COM exception as the inner
		/// exception. Any other COM error is rethrown as it is. Other exception types pass through
		/// untouched.
		/// </summary>
		private void DocumentPackage()
		{
			try
			{
				this.DocumentPackageInfo();
			}
			catch (System.Runtime.InteropServices.COMException e)
			{
				// ErrorCode holds the HRESULT as a signed int, which is why the cases are negative
				// numbers.
				switch (e.ErrorCode)
				{
					case -2147221164:					       
						//This exception normaly ocurres when DLLRegisterServer of the SQL DTS has not been executed. SQL Client Tools Service Pack 3a must be installed.						
						throw new System.ApplicationException(DtsManager.STR_EXCEPTION_DLLNOTREGISTERED, e);
					// This code is reported with the message that names Analysis Services as a
					// prerequisite for OLAP tasks.
					case -2147221005:
						throw new System.ApplicationException(DtsManager.STR_EXCEPTION_PACKAGENOTSUPPORTED, e);
					// This code is reported as a package that could not be found.
					case -2147217900:
						throw new System.ApplicationException(DtsManager.STR_EXCEPTION_PACKAGENOTFOUND, e);
					default:
						throw e;
				}
			}
		}

		/// <summary>
		/// Prepares the current DataSet and hands it to ProcessDataSet. An empty path means "do not
		/// write" for the raw XML. The XSL output is written to whatever path is resolved.
		/// </summary>
		private void WriteOutputFiles()
		{
			// Relations are added first because they are nested, and nesting decides the XML shape
			// that the XPath queries and the XSL template expect.
			this.SetupRelations();
			// Makes the root element "dtsdoc", which every "dtsdoc/..." query depends on.
			this.dtsDS.DataSetName = STR_DATASETNAME;
			// With an empty namespace the elements are unqualified, so the unprefixed XPath
			// queries below can match them.
			this.dtsDS.Namespace = string.Empty;
			string xmlFile= string.Empty;
			string outputFile= string.Empty;
			// The raw XML file is written only when XML output is enabled and a file name is set.
			// Otherwise xmlFile stays empty and ProcessDataSet skips it.
			if (this.dtsParams.XmlOutput && dtsParams.XmlOutputFile.Length >0)
				xmlFile = dtsParams.XmlOutputFileFullPath;
			if (this.dtsParams.OutputFile.Length >0)
				outputFile= dtsParams.OutputFileFullPath;
			this.ProcessDataSet(this.dtsDS, xmlFile, this.dtsParams.XslTemplate, outputFile);
		}

		/// <summary>
		/// Turns the DataSet into an XmlDataDocument, optionally adds the demo text to task
		/// descriptions, saves the raw XML, highlights code, and finally transforms the result into
		/// the output file. Later steps see the edits made by earlier ones, so the order is
		/// significant.
		/// </summary>
		private void ProcessDataSet(DataSet ds, string xmlFile, string xslFile, string outputFile)
		{
			// Shared by the raw XML writer and the transform, so both files use UTF-8 without a
			// byte order mark.
			UTF8Encoding utf= new System.Text.UTF8Encoding(false, false);

			// An XmlDataDocument can only be edited through the XML API while constraints are off.
			// The description edits and the highlighting below rewrite node contents, so this must
			// be set before the document is built.
			ds.EnforceConstraints = false;
			// The document stays linked to ds, so the edits made to its nodes below are made to
			// the same data.
			XmlDataDocument xmlDoc = new XmlDataDocument ( ds );

			//REGISTRATION NAG CODE
			if (!HelperClass.IsRegistered())
			{
				// Applied only when HelperClass.IsRegistered returns false. The text is appended
				// to every task description.
				string genText= HelperClass.GetDemoMessage();

				// Finds each task's Description element. FirstChild is its text node, and the demo
				// text is added to the end of that text.
				XmlNodeList taskDescriptions= xmlDoc.SelectNodes ("dtsdoc/Package/Task/Description");
				for (int x=0; x < taskDescriptions.Count; x++)
					taskDescriptions[x].FirstChild.InnerText+= genText;
			}
			//End Registration Code

			//Write raw xml file if necessary
			if (xmlFile.Length >0)
			{
				DtsManager.Report(STR_RPT_WRITINGXMLFILE);
				XmlTextWriter writer = new XmlTextWriter (xmlFile, utf);
				// Indented only for readability. The same data is written either way.
				writer.Formatting = Formatting.Indented;
				xmlDoc.Save (writer);
				writer.Close();
			}

			//Syntax highlight code regions
			this.SyntaxHighlightSqlCodeForHtmlTemplates (ref xmlDoc);
			
			//Parse XML and make the selected output file
			DtsManager.Report(STR_RPT_GENERATINGOUTPUTFILES);
			// The template path comes from dtsParams.XslTemplate. With an empty template path
			// nothing is transformed or written.
			this.ParseXmlDocumentWithXslFile (xmlDoc, xslFile, outputFile, utf);
		}

		/// <summary>
		/// Applies the XSL file to the document and writes the result to outputFile. When the XSL
		/// path is empty or the document has no content, it does nothing, and no output file is
		/// created.
		/// </summary>
		private void  ParseXmlDocumentWithXslFile (XmlDocument xmlDoc, string xslFile, string outputFile, UTF8Encoding utf)
		{
			//Transform to HTML with XML or just write the output if there is no XSL file
			if (xslFile.Length>0 && xmlDoc.InnerXml.Length>0)
			{
				//Read file and apply the XSL template. Then save the output file.
				DtsManager.Report (STR_RPT_LOADINGXSLTEMPLATE);
				// Set just before the document is turned into a string for the XPathDocument
				// below.
				xmlDoc.PreserveWhitespace = true;
				// The document is serialized to a string and re-read as an XPathDocument, which
				// XslTransform reads from.
				XPathDocument xpathDoc = new XPathDocument (new StringReader (xmlDoc.InnerXml));
				XslTransform t = new XslTransform();
				// The template is loaded and compiled before the output file is opened, so a bad
				// template fails without creating or truncating the output file.
				t.Load (xslFile);
				StreamWriter writer = null;
				try
				{
					// false means overwrite: an existing output file is truncated, not appended
					// to.
					writer = new StreamWriter (outputFile, false, utf);
					// No XSLT arguments and no resolver are passed. Unlike Load, which reads the
					// template from disk, Transform gets no resolver of its own, so the template
					// cannot load further documents during the transform through document().
					t.Transform (xpathDoc, null, writer, null);
				}
				catch (System.IO.IOException e)
				{
					// IO errors from opening or writing the output go to the caller. The finally
					// block still closes the writer first.
					throw e;
				}
				finally
				{
					// The writer is null when the StreamWriter constructor itself failed.
					if (writer!=null)
					{
						writer.Flush();
						writer.Close();
					}
					// An empty progress message is sent even after a failure, so a status display
					// is cleared either way.
					DtsManager.Report (string.Empty);
				}
			}				
		}

		#region SQL Syntaz highlight methods

		/// <summary>
		/// Replaces the text of known SQL and script elements with highlighted markup and marks
		/// each touched element with disable-output-escaping="yes". The SQL paths are fixed. The
		/// language of each script element is read from a sibling element picked by position.
		/// </summary>
		private void SyntaxHighlightSqlCodeForHtmlTemplates (ref XmlDataDocument xmlDoc)
		{
			DtsManager.Report (STR_RPT_SYNTAXHIGHLIGHTCODE);
			//SQL code 
			this.HighlightNodes (xmlDoc.SelectNodes("dtsdoc/Package/Task/ExecuteSQLTask/SQLStatement"), SyntaxHighlighterLanguages.SQL);
			// Each SQL-bearing element type gets its own query. An element type missing from this
			// list keeps its plain text.
			this.HighlightNodes (xmlDoc.SelectNodes("dtsdoc/Package/Task/DataDrivenQueryTask/SourceSQLStatement"), SyntaxHighlighterLanguages.SQL);
			this.HighlightNodes (xmlDoc.SelectNodes("dtsdoc/Package/Task/DataPumpTask/SourceSQLStatement"), SyntaxHighlighterLanguages.SQL);
			this.HighlightNodes (xmlDoc.SelectNodes("dtsdoc/Package/Task/DataDrivenQueryTask/DestinationSQLStatement"), SyntaxHighlighterLanguages.SQL);
			this.HighlightNodes (xmlDoc.SelectNodes("dtsdoc/Package/Task/DataPumpTask/DestinationSQLStatement"), SyntaxHighlighterLanguages.SQL);
			this.HighlightNodes (xmlDoc.SelectNodes("dtsdoc/Package/Task/DynamicPropertiesTask/SourceQuerySQL"), SyntaxHighlighterLanguages.SQL);
			this.HighlightNodes (xmlDoc.SelectNodes("dtsdoc/Package/Task/PredictionTask/PredictionQuery"), SyntaxHighlighterLanguages.SQL);
			// Lookup queries of data pump and data driven query tasks sit under their own lookup
			// elements, one level deeper than the task's statements.
			this.HighlightNodes (xmlDoc.SelectNodes("dtsdoc/Package/Task/DataPumpTask/PumpLookup/Query"), SyntaxHighlighterLanguages.SQL);
			this.HighlightNodes (xmlDoc.SelectNodes("dtsdoc/Package/Task/DataDrivenQueryTask/Lookup/Query"), SyntaxHighlighterLanguages.SQL);

			//Code block
			XmlNodeList nodes= null;
			// The starting value does not matter, because each loop iteration sets sl before using
			// it.
			SyntaxHighlighterLanguages sl= SyntaxHighlighterLanguages.VBS;
			nodes = xmlDoc.SelectNodes ("dtsdoc/Package/Task/ActiveScriptTask");
			for (int x=0; x < nodes.Count; x++)
			{
				// Children are picked by position: the element at index 5 is read as the language
				// and the one at index 4 as the script. This depends on the column order of the
				// ActiveScriptTask table. Any language text other than exactly "VBScript" is
				// highlighted as JScript.
				if (nodes[x].ChildNodes[5].InnerText == "VBScript")
					sl= SyntaxHighlighterLanguages.VBS;
				else
					sl= SyntaxHighlighterLanguages.JS;

				((XmlElement) nodes[x]).SetAttribute ("disable-output-escaping", "yes");
				// The highlighted result is assigned as markup, not as text, so the output holds
				// the highlighter's elements instead of escaped text. When highlighting fails,
				// HighlightNode returns the input and the element keeps its content.
				nodes[x].ChildNodes[4].InnerXml = this.HighlightNode (nodes[x].ChildNodes[4].InnerXml, sl);			
			}
			// Pump transformation elements go through the same position-based handling: index 7 is
			// read as the language and index 8 as the code.
			nodes = xmlDoc.SelectNodes ("dtsdoc/Package/Task/DataPumpTask/PumpTransformation");
			for (int x=0; x < nodes.Count; x++)
			{
				// Elements with 8 or fewer children are skipped, because there is no element at
				// index 8 to read.
				if (nodes[x].ChildNodes.Count > 8)
				{
					if (nodes[x].ChildNodes[7].InnerText == "VBScript")
						sl= SyntaxHighlighterLanguages.VBS;
					else
						sl= SyntaxHighlighterLanguages.JS;

					((XmlElement) nodes[x]).SetAttribute ("disable-output-escaping", "yes");
					// Same in-place rewrite as for script tasks, with the same fallback to the
					// original content when highlighting fails.
					nodes[x].ChildNodes[8].InnerXml = this.HighlightNode (nodes[x].ChildNodes[8].InnerXml, sl);
				}
			}
		}


		/// <summary>
		/// Highlights one string with the highlighter for lang and returns the result. Any
		/// exception, including the one raised when no highlighter matches the language, makes it
		/// return the input unchanged, so the caller always gets usable content.
		/// </summary>
		private string HighlightNode (string text, SyntaxHighlighterLanguages lang)
		{
			// Stays null for a language without a case below. The call in the try block then
			// throws, and the catch returns the text as it came in.
			ISyntaxHighlighter sh = null;

			switch (lang)
			{
				case SyntaxHighlighterLanguages.SQL:
					sh = new SyntaxHighlighterSQL();
					break;
				case SyntaxHighlighterLanguages.VBS:
					sh = new SyntaxHighlighterVBS();
					break;
				case SyntaxHighlighterLanguages.JS:
					sh = new SyntaxHighlighterJS();
					break;
				default:
					break;
			}
			string output= string.Empty;
			try
			{
				// The input comes from InnerXml, so reserved characters arrive already escaped.
				// For example, "a < b" comes in as "a &lt; b".
				output = sh.Highlight (text);
			}
			catch
			{
				return text;
			}
			return output;
		}

		/// <summary>
		/// Highlights every node in the list with one shared highlighter instance. Each node is
		/// marked with disable-output-escaping="yes" before it is tried, so a node whose
		/// highlighting fails is still marked but keeps its original content.
		/// </summary>
		private void HighlightNodes (XmlNodeList nodes, SyntaxHighlighterLanguages lang)
		{
			// The highlighter is chosen once for the whole list, not once per node.
			ISyntaxHighlighter sh = null;

			switch (lang)
			{
				case SyntaxHighlighterLanguages.SQL:
					sh = new SyntaxHighlighterSQL();
					break;
				case SyntaxHighlighterLanguages.VBS:
					sh = new SyntaxHighlighterVBS();
					break;
				case SyntaxHighlighterLanguages.JS:
					sh = new SyntaxHighlighterJS();
					break;
				default:
					break;
			}

			// An empty list, as when a package has no task of that kind, simply leaves the loop at
			// once.
			for (int x=0; x < nodes.Count; x++)
			{
				((XmlElement) nodes[x]).SetAttribute ("disable-output-escaping", "yes");
				try
				{	
					// The node's current markup goes in and the highlighted markup replaces it.
					// With a null highlighter every node throws, and every node keeps its content.
					nodes[x].InnerXml = sh.Highlight (nodes[x].InnerXml);
				}
				catch
				{}
			}
		}

		#endregion //SQL syntax highlight methods
		/// <summary>
		/// Loads one package version from a SQL Server. With useWindowsAuthentication the trusted
		/// connection flag is passed. Otherwise flag 0 is passed together with the user and
		/// password. The result is null, not an exception, for any COM failure other than the one
		/// rethrown in the catch.
		/// </summary>
		public static DTS.Package2Class GetPackageFromServer(string server, string user, string password, bool useWindowsAuthentication, string packagePassword, string packageId, string packageVersion, string packageName)
		{
			// A new COM package object is created for every call, and the loaded package lives in
			// it.
			DTS.Package2Class package= new DTS.Package2Class();
			// Missing.Value stands in for the optional by-ref reserved argument of the COM method.
			object loadFlags= System.Reflection.Missing.Value;
			try
			{
				if (useWindowsAuthentication)
					package.LoadFromSQLServer (server, user, password, DTSSQLServerStorageFlags.DTSSQLStgFlag_UseTrustedConnection, packagePassword, packageId, packageVersion, packageName, ref loadFlags);
				else
					package.LoadFromSQLServer (server, user, password, 0, packagePassword, packageId, packageVersion, packageName, ref loadFlags);
			}
			catch (System.Runtime.InteropServices.COMException e)
			{
				// A refused login goes on to the caller, which marks it in the call tree. Any other
				// COM failure is reported as progress text and turned into a null package.
				// DocumentPackageInfo then treats null as a password-protected package.
				if (e.ErrorCode == unchecked((int)0x80040E4D))
					throw;
				// The COM message is sent as progress text, which is the only trace of why the
				// package came back null.
				DtsManager.Report (e.Message);
				return null;
			}
			// The package is returned only when the load returned normally.
			return package;
		}

		/// <summary>
		/// Loads one package version from a structured storage file. COM errors are not caught here
		/// and go to the caller.
		/// </summary>
		public static DTS.Package2Class GetPackageFromFileSystem (string fileName, string packagePassword, string packageId, string packageVersion, string packageName)
		{
			DTS.Package2Class package= new DTS.Package2Class();
			// Passed by ref because the COM signature declares it that way. Missing.Value leaves
			// the optional argument unset.
			object loadFlags= System.Reflection.Missing.Value;
			package.LoadFromStorageFile (fileName, packagePassword, packageId, packageVersion, packageName, ref loadFlags);
			return package;
		}

		/// <summary>
		/// Loads the package named in dtsParams.PackageName and fills dtsDS with a document
		/// properties row, a package row, connections, global variables, tasks with their detail
		/// rows, steps, step call rows and, optionally, a call tree image. Connections must be read
		/// before tasks, because the task documenters look up connection names in the Connection
		/// rows. Steps must be read before their call rows, which are only added for origin steps
		/// that have a Step row.
		/// </summary>
		private void DocumentPackageInfo()
		{
			// Used as loaded on the file path. On the server path it is replaced by whatever
			// GetPackageFromServer returns, which can be null.
			DTS.Package2Class package= new DTS.Package2Class();
			DtsDocPackage dtsDocPackage= null;
			Object loadFlags= System.Reflection.Missing.Value;
			if (this.dtsParams.IsFileBased)
			{
				//Load from file
				DtsManager.Report (STR_RPT_LOADINGPACKAGEFROMFILESYSTEM);
				// Resolves the name to the newest saved version's id and version, which the file
				// load below needs.
				dtsDocPackage = this.GetDtsDocPackageFromName(this.dtsParams.PackageName);
				// COM errors from the file load go to DocumentPackage, which maps the known codes
				// to messages.
				try
				{
					package.LoadFromStorageFile (this.dtsParams.Path2Package, this.dtsParams.PackagePassword, dtsDocPackage.Id, dtsDocPackage.Version, this.dtsParams.PackageName, ref loadFlags);
				}
				catch (System.Runtime.InteropServices.COMException)
				{
					// Rethrown as is, keeping the original stack, so DocumentPackage can read the
					// error code.
					throw;
				}
			}
			else
			{
				//Load from SQLServer
				DtsManager.Report (STR_RPT_LOADINGPACKAGEFROMSQLSERVER);
				// The lookup runs first, and its name, id and version are what the server load
				// receives.
				dtsDocPackage = this.GetDtsDocPackageFromName(this.dtsParams.PackageName);
				package = GetPackageFromServer (this.dtsParams.Server, this.dtsParams.User, this.dtsParams.Password, this.dtsParams.UseWindowsAuthentication, this.dtsParams.PackagePassword, dtsDocPackage.Id, dtsDocPackage.Version, dtsDocPackage.Name);
			}
			

			//General document properties
			DTS_DataSet.DocumentPropertiesRow doc= this.dtsDS.DocumentProperties.NewDocumentPropertiesRow();
			// One DocumentProperties row is added for each package documented. A combined file
			// with three packages holds three such rows.
			doc.dtsdocVersion= HelperClass.GetAppVersion(true);
			doc.Date = System.DateTime.Now;
			doc.FormattedDate= System.DateTime.Now.ToShortDateString();
			// Date and the short date text both come from the clock at the time each package is
			// documented.
			this.dtsDS.DocumentProperties.AddDocumentPropertiesRow(doc);

			//PACKAGE INFO
			DtsManager.Report (STR_RPT_DOCUMENTINGPACKAGEPROPERTIES);
			// Name, id and version come from the lookup and not from the loaded package, so they
			// are filled even when the load returned null.
			DTS_DataSet.PackageRow packageRow = this.dtsDS.Package.NewPackageRow();
			packageRow.PackageName = dtsDocPackage.Name;
			packageRow.PackageId = dtsDocPackage.Id;
			packageRow.Version = dtsDocPackage.Version;

			// package is null only on the server path, after a COM failure other than the rethrown
			// one.
			if (package != null)
			{
				// COM string properties can come back null. GetStringPropertySafe turns that into
				// an empty string before it reaches the row.
				packageRow.Description = this.GetStringPropertySafe(package.Description);
				packageRow.AutoCommitTransaction = package.AutoCommitTransaction;
				packageRow.CreationDate = package.CreationDate;
				packageRow.CreatorComputerName = this.GetStringPropertySafe(package.CreatorComputerName);
				packageRow.CreatorName = this.GetStringPropertySafe(package.CreatorName);
				packageRow.FailOnError = package.FailOnError;
				packageRow.LogFileName = this.GetStringPropertySafe(package.LogFileName);
				packageRow.MaxConcurrentSteps = package.MaxConcurrentSteps;
				// An isolation level that is not among the five in the table gives a null label
				// here.
				packageRow.TransactionIsolationLevel = (string) this.DTSIsolationLevel[(int)package.TransactionIsolationLevel];
				packageRow.UseOLEDBServiceComponents = package.UseOLEDBServiceComponents;
				packageRow.UseTransaction = package.UseTransaction;			
				packageRow.WriteCompletionStatusToNTEventLog = package.WriteCompletionStatusToNTEventLog;			
				// The Package row goes in before any child row, and the nested relations hang
				// connections, variables, tasks and steps from it.
				this.dtsDS.Package.AddPackageRow (packageRow);						
			}
			else
			{
				// The package is documented with only its name, id, version and this fixed
				// description. Connections, tasks, steps and the call tree are all skipped.
				packageRow.Description = "This package is password protected";
				this.dtsDS.Package.AddPackageRow (packageRow);			
				//This package has been preotected, return
				return;
			}
			//END PACKAGE INFO

			//CONNECTIONS INFO
			DtsManager.Report (STR_RPT_DOCUMENTINGCONNECTIONS);
			// Connection rows must exist before the tasks are documented. Data pump, data driven
			// query, bulk insert, SQL and dynamic property tasks all find their connection names
			// by package name and connection id in this table.
			foreach (DTS.Connection2 con in package.Connections)
			{
				DTS_DataSet.ConnectionRow conRow = this.dtsDS.Connection.NewConnectionRow();

				conRow.PackageName = dtsDocPackage.Name;
				conRow.ConnectionName = this.GetStringPropertySafe(con.Name);
				// The numeric connection id is stored with the name, and it is the second half of
				// the key the task documenters search by.
				conRow.ConnectionId = con.ID;
				conRow.Catalog = this.GetStringPropertySafe(con.Catalog);
				conRow.DataSource = this.GetStringPropertySafe(con.DataSource);
				conRow.Description = this.GetStringPropertySafe(con.Description);
				conRow.User = this.GetStringPropertySafe(con.UserID);

				this.dtsDS.Connection.AddConnectionRow (conRow);
			}
			//END CONNECTIONS INFO

			//GLOBAL VARIABLES
			DtsManager.Report (STR_RPT_DOCUMENTINGGLOBALVARIABLES);
			foreach (DTS.GlobalVariable gv in package.GlobalVariables)
			{
				DTS_DataSet.GlobalVariableRow global = this.dtsDS.GlobalVariable.NewGlobalVariableRow();

				global.PackageName = dtsDocPackage.Name;
				global.Name = gv.Name;
				// Convert.ToString turns a null variant into an empty string and any other value
				// into its text. For example, an int value of 5 becomes "5".
				global.Value = Convert.ToString(gv.Value);
			
				this.dtsDS.GlobalVariable.AddGlobalVariableRow (global);
			}
			//END GLOBAL VARIABLES

			//TASK DOCUMENTATION
			DtsManager.Report (STR_RPT_DOCUMENTINGTASKS);
			// Each task gets a generic Task row. Known task kinds also get a detail row in their
			// own table, keyed by the same package and task name.
			foreach (DTS.Task task in package.Tasks)
			{
				// Tasks whose object is a DTS.CustomTask get no row at all.
				if (task is DTS.CustomTask)
				{					
					//Document custom tasks						
				}
				else
				{					
					DTS_DataSet.TaskRow rowTask = this.dtsDS.Task.NewTaskRow();
					rowTask.PackageName = dtsDocPackage.Name;
					rowTask.TaskName = this.GetStringPropertySafe(task.Name);
					rowTask.Description = this.GetStringPropertySafe(task.Description);

					// Contains searches by the table's primary key, here package and task name. A
					// second task with the same name in the same package is therefore skipped
					// entirely, detail row included.
					DataRowCollection rows= this.dtsDS.Task.Rows;
					object[] filter= new object[] { rowTask.PackageName, rowTask.TaskName};
					// Only the first occurrence of a name is documented. Adding the second would
					// break the key of the Task table.
					if (!rows.Contains (filter))
					{
						//first task documentation. I made this to remove multiple task references and avoid errors adding twice the same row
						this.dtsDS.Task.AddTaskRow (rowTask);
					
						//Document task detail		
						switch (task.CustomTaskID)
						{
							case "DTSDataPumpTask":
								this.Document_DTSDataPumpTask(dtsDocPackage.Name, (DTS.DataPumpTask)task.CustomTask);
								break;
							case "DTSSendMailTask":
								this.Document_DTSSendMailTask(dtsDocPackage.Name, (DTS.SendMailTask)task.CustomTask);
								break;
							case "DTSActiveScriptTask":
								this.Document_DTSActiveScriptTask(dtsDocPackage.Name, (DTS.ActiveScriptTask)task.CustomTask);
								break;
							case "DTSBulkInsertTask":
								this.Document_DTSBulkInsertTask(dtsDocPackage.Name, (DTS.BulkInsertTask)task.CustomTask);
								break;
							case "DTSCreateProcessTask":
								this.Document_DTSCreateProcessTask(dtsDocPackage.Name, (DTS.CreateProcessTask)task.CustomTask);
								break;
							case "DTSDataDrivenQueryTask":
								this.Document_DTSDataDrivenQueryTask(dtsDocPackage.Name, (DTS.DataDrivenQueryTask)task.CustomTask);
								break;
							case "DTSFTPTask":			
								// The FTP, message queue and dynamic properties tasks are cast to
								// types from the custom tasks library, not from the core DTS
								// library.
								this.Document_DTSFtpTask(dtsDocPackage.Name, (DTSCustTasks.DTSFTPTask)task.CustomTask);
								break;
							case "DTSExecuteSQLTask":
								this.Document_DTSExecuteSQLTask(dtsDocPackage.Name, (DTS.ExecuteSQLTask)task.CustomTask);
								break;
							case "DTSExecutePackageTask":
								this.Document_DTSExecutePackageTask(dtsDocPackage.Name, (DTS.ExecutePackageTask)task.CustomTask);
								break;
							case "DTSMessageQueueTask":
								this.Document_DTSMessageQueueTask(dtsDocPackage.Name, (DTSCustTasks.IDTSMessageQueueTask)task.CustomTask);
								break;
							case "DTSDynamicPropertiesTask":
								this.Document_DTSDynamicPropertiesTask(dtsDocPackage.Name, (DTSCustTasks.DynamicPropertiesTask)task.CustomTask);
								break;
							case "DTSTransferObjectsTask":
								this.Document_DTSTransferObjectsTask(dtsDocPackage.Name, (DTS.TransferObjectsTask)task.CustomTask);
								break;
							// Server transfer tasks are identified by their full ProgID text. Each
							// one has its own documenter and table.
							case "OMWCustomTasks.OMWTransferMSDB":
								this.Document_DTS_TransferMSDB (dtsDocPackage.Name, (OMWCUSTOMTASKSLib.OMWTransferMSDB)task.CustomTask);
								break;
							case "OMWCustomTasks.OMWTransferLogins":
								this.Document_DTS_TransferLogins (dtsDocPackage.Name, (OMWCUSTOMTASKSLib.IOMWTransferLogins)task.CustomTask);
								break;
							case "OMWCustomTasks.OMWTransferMaster":
								this.Document_DTS_TransferMaster (dtsDocPackage.Name, (OMWCUSTOMTASKSLib.OMWTransferMaster)task.CustomTask);
								break;
							case "OMWCustomTasks.OMWTransferErrors":
								this.Document_DTS_TransferErrors (dtsDocPackage.Name, (OMWCUSTOMTASKSLib.OMWTransferErrors)task.CustomTask);
								break;
							case "OMWCustomTasks.OMWTransferDatabases":
								this.Document_DTS_TransferDatabases (dtsDocPackage.Name, (OMWCUSTOMTASKSLib.OMWTransferDatabases)task.CustomTask);
								break;
							// OLAP and prediction tasks are read through their Properties
							// collections, by property name.
							case "DTSOlapProcess.Task":
								this.Document_DTSOlapProcess (dtsDocPackage.Name, (DTSOlapProcess.TaskClass) task.CustomTask);
								break;
							case "DTSPrediction.Task":
								this.Document_DTSPrediction (dtsDocPackage.Name, (DTSPrediction.TaskClass) task.CustomTask);
								break;
							// Any other ID, such as a task from an extra ActiveX DLL, keeps only
							// its generic Task row.
							default:
								//CustomTaskID is not valid and can be an added ActiveX tsak DLL or an unexpected error happened. Tasks not added.						
								break;
						}
					}										
				}
			}
			//END TASK DOCUMENTATION
			
			//Steps
			DtsManager.Report (STR_RPT_DOCUMENTINGSTEPS);
			//build array of step precedence
			ArrayList precedence= new ArrayList();
			// Each step gets one Step row keyed by package and step name. Its precedence
			// constraints are collected into the precedence list for later, because a constraint
			// can name a step that has not been read yet.
			foreach (DTS.Step step in package.Steps)
			{
				DTS_DataSet.StepRow rowStep = this.dtsDS.Step.NewStepRow();
				rowStep.PackageName = dtsDocPackage.Name;
				rowStep.StepName = this.GetStringPropertySafe(step.Name);

				// Duplicate step names are skipped the same way as duplicate task names, and the
				// skipped step's constraints are never collected.
				DataRowCollection rows= this.dtsDS.Step.Rows;
				object[] filter= new object[] { rowStep.PackageName, rowStep.StepName};
				if (!rows.Contains (filter))
				{
					rowStep.Description = this.GetStringPropertySafe(step.Description);
					rowStep.TaskName = this.GetStringPropertySafe(step.TaskName);
					rowStep.AddGlobalVariables= step.AddGlobalVariables;
					rowStep.CloseConnection = step.CloseConnection;
					rowStep.CommitSuccess= step.CommitSuccess;
					rowStep.DisableStep= step.DisableStep;
					rowStep.ExecuteInMainThread= step.ExecuteInMainThread;
					rowStep.FunctionName= this.GetStringPropertySafe(step.FunctionName);
					rowStep.IsPackageDSORowset= step.IsPackageDSORowset;				
					rowStep.JoinTransactionIfPresent= step.JoinTransactionIfPresent;
					// RelativePriority is stored as its text form.
					rowStep.RelativePriority = Convert.ToString(step.RelativePriority);
					rowStep.RollBackFailure = step.RollbackFailure;
					rowStep.ScriptLanguage= this.GetStringPropertySafe(step.ScriptLanguage);
					rowStep.ActiveXScript= step.ActiveXScript;
					// Each constraint with a non-empty step name becomes a link from that step to
					// the current one, with pre.Value as the action. Constraints without a step
					// name are dropped.
					if (step.PrecedenceConstraints.Count >=1)
						foreach (DTS.PrecedenceConstraint pre in step.PrecedenceConstraints)
							if (pre!=null && pre.StepName.Length> 0)
								precedence.Add (new StepPrecedence(pre.StepName, step.Name, (int)pre.Value));
					this.dtsDS.Step.AddStepRow (rowStep);
				}

			}
			//build the relatons
			for (int x=0; x < precedence.Count; x++)
			{
				// Runs after every step has been read, so the origin step's row can be checked no
				// matter where that step sits in the Steps collection.
				StepPrecedence currentPrecedence= (StepPrecedence)precedence[x];
				// Success and failure are compared with DTSStepExecResult values and completion
				// with a DTSStepExecStatus value. Any other action value adds no call row.
				switch (currentPrecedence.action)
				{
					case (int)DTSStepExecResult.DTSStepExecResult_Success:
						// Each call row records the origin step as StepName and the step it
						// triggers as TargetStep.
						DTS_DataSet.OnSuccessCallRow rowOnSuccess= this.dtsDS.OnSuccessCall.NewOnSuccessCallRow();
						rowOnSuccess.PackageName = dtsDocPackage.Name;
						rowOnSuccess.StepName = currentPrecedence.taskOrigin;
						rowOnSuccess.TargetStep = currentPrecedence.taskTarget;
						DataRowCollection rows= dtsDS.Step.Rows;
						object[] f= new object[] {rowOnSuccess.PackageName, rowOnSuccess.StepName};
						// The call row is added only when its origin step has a Step row. Adding a
						// relation in SetupStepsRelations checks existing child rows against their
						// parents, so a call row without a parent would make that step fail.
						if (rows.Contains (f))
						{
							this.dtsDS.OnSuccessCall.AddOnSuccessCallRow (rowOnSuccess);
							// Marks the table's rows as unchanged after each add.
							this.dtsDS.OnSuccessCall.AcceptChanges();
						}
						break;
					case (int)DTSStepExecResult.DTSStepExecResult_Failure:
						DTS_DataSet.OnFailureCallRow rowOnFailure= this.dtsDS.OnFailureCall.NewOnFailureCallRow();
						rowOnFailure.PackageName = dtsDocPackage.Name;
						rowOnFailure.StepName = currentPrecedence.taskOrigin;
						rowOnFailure.TargetStep = currentPrecedence.taskTarget;
						DataRowCollection rows2= dtsDS.Step.Rows;
						object[] f2= new object[] {rowOnFailure.PackageName, rowOnFailure.StepName};
						// Same origin step check as for success links, for the same relation
						// reason.
						if (rows2.Contains (f2))
						{
							this.dtsDS.OnFailureCall.AddOnFailureCallRow (rowOnFailure);
							this.dtsDS.OnFailureCall.AcceptChanges();
						}
						break;
					case (int)DTSStepExecStatus.DTSStepExecStat_Completed:
						DTS_DataSet.OnCompletionCallRow rowOnFinalize= this.dtsDS.OnCompletionCall.NewOnCompletionCallRow();
						rowOnFinalize.PackageName = dtsDocPackage.Name;
						rowOnFinalize.StepName = currentPrecedence.taskOrigin;
						rowOnFinalize.TargetStep = currentPrecedence.taskTarget;
						DataRowCollection rows3= dtsDS.Step.Rows;
						object[] f3= new object[] {rowOnFinalize.PackageName, rowOnFinalize.StepName};
						// Completion links follow the same rule: no origin step row, no call row.
						if (rows3.Contains (f3))
						{
							this.dtsDS.OnCompletionCall.AddOnCompletionCallRow (rowOnFinalize);
							this.dtsDS.OnCompletionCall.AcceptChanges();
						}
						break;
				}			
			}

			//Build Call tree and output it tree image to buffer
			if (dtsParams.BuildCallTree)
			{
				// Only done when the parameters ask for it. The image is saved to disk, and the
				// Package row is flagged so the template can refer to it.
				DtsManager.Report (STR_RPT_BUILDINGCALLTREE);
				// The call tree receives the server login password from the parameters along with
				// the loaded package.
				PackageCallTree tree = new PackageCallTree (package, dtsParams.Password);
				try
				{
					// The tree is built before it is drawn. DrawTree may return null, and then no
					// file is written and ExistCallTree stays unset.
					tree.BuildTree();
					Bitmap img= tree.DrawTree ();
					try
					{
						if (img!=null)
						{
							// The image is named after the package row at packageIndex, cleaned by
							// HelperClass.CleanFileName. For example, package "Nightly Load" gets
							// "dtsdoc_images\calltree_" plus the cleaned name plus ".png" under
							// OutputDir. The same row receives ExistCallTree afterwards, which is
							// why packageIndex has to match the current package's row.
							string filename= System.IO.Path.Combine (this.dtsParams.OutputDir, @"dtsdoc_images\calltree_" + HelperClass.CleanFileName (this.dtsDS.Package[this.packageIndex].PackageName) + ".png");
							// Saved through a stream, so that the path is read as the other output paths are.
							using (FileStream stream = new FileStream (filename, FileMode.Create))
								img.Save (stream, System.Drawing.Imaging.ImageFormat.Png);
					
							//Document where the tree is stored
							this.dtsDS.Package.Rows[this.packageIndex]["ExistCallTree"]=true;
						}
					}
					finally
					{
						// The bitmap is disposed even when saving fails, and the tree is disposed
						// in the outer finally.
						if (img!=null) img.Dispose();
					}
				}
				finally
				{
					if (tree!=null) tree.Dispose();
				}
			}
		}

		/// <summary>
		/// Turns null into an empty string and returns any other string unchanged, so the rows
		/// never receive null from COM string properties.
		/// </summary>
		private string GetStringPropertySafe(string propertyValue)
		{
			if (propertyValue == null)
				return string.Empty;
			else
				return propertyValue;
		}

		/// <summary>
		/// Returns the text of the first property in the collection with the given name. It returns
		/// an empty string when the collection is null, when the name is not found, or when the
		/// value is null. Every return is a string, so callers can cast the result to string.
		/// </summary>
		private object GetDTSProperty(Properties properties, string propertyName)
		{
			if (properties == null)
				return string.Empty;
			foreach (DTS.Property pr in properties)
			{
				// The name comparison is exact and case-sensitive.
				if (pr.Name == propertyName)
					if (pr.Value != null)
						return pr.Value.ToString();	
					else
						return string.Empty;
			}
			return string.Empty;
		}

		#region Document tasks individualy
		/// <summary>
		/// Fills one PredictionTask row by walking the task's Properties collection and matching
		/// each property by name. Properties not named in the switch are ignored, and columns with
		/// no matching property are left unset.
		/// </summary>
		private void Document_DTSPrediction (string packageName, DTSPrediction.TaskClass task)
		{
			DTS_DataSet.PredictionTaskRow predictionRow= this.dtsDS.PredictionTask.NewPredictionTaskRow();
			predictionRow.PackageName = packageName;
			foreach (DTS.Property property in task.Properties)
			{
				switch (property.Name)
				{
					// Name and Description are cast straight to string without
					// GetStringPropertySafe, so a null value is passed to the row as null.
					case "Name":
						predictionRow.TaskName= (string)property.Value;
						break;
					case "Description":
						predictionRow.Description= (string)property.Value;
						break;
					case "Database":
						predictionRow.Database= this.GetStringPropertySafe ((string)property.Value);
						break;
					case "InputDatasource":
						predictionRow.InputDatasource= this.GetStringPropertySafe ((string)property.Value);
						break;
					case "MiningModel":
						predictionRow.MiningModel= this.GetStringPropertySafe ((string)property.Value);
						break;
					// The task's "OutputDatabase" property is stored in the row's OutputDatasource
					// column.
					case "OutputDatabase":
						predictionRow.OutputDatasource= this.GetStringPropertySafe ((string)property.Value);
						break;
					case "OutputTable":
						predictionRow.OutputTable= this.GetStringPropertySafe ((string)property.Value);
						break;
					case "PredictionQuery":
						predictionRow.PredictionQuery= this.GetStringPropertySafe ((string)property.Value);
						break;
					case "Server":
						predictionRow.Server= this.GetStringPropertySafe ((string)property.Value);
						break;
				}
			}
			// Added after the loop, so the row holds every value that was matched.
			this.dtsDS.PredictionTask.AddPredictionTaskRow (predictionRow);
		}



		/// <summary>
		/// Fills one OlapProcessTask row from the task's Properties collection, by property name.
		/// ProcessOption is turned from a number into a label.
		/// </summary>
		private void Document_DTSOlapProcess (string packageName, DTSOlapProcess.TaskClass task)
		{
			DTS_DataSet.OlapProcessTaskRow olapProcessRow= this.dtsDS.OlapProcessTask.NewOlapProcessTaskRow();
			olapProcessRow.PackageName = packageName;
			foreach (DTS.Property property in task.Properties)
			{
				switch (property.Name)
				{
					case "Name":
						olapProcessRow.TaskName= (string)property.Value;
						break;
					case "Description":
						olapProcessRow.Description= (string)property.Value;
						break;
					case "Datasource":
						olapProcessRow.DataSource= this.GetStringPropertySafe ((string)property.Value);
						break;
					case "FactTable":
						olapProcessRow.FactTable= this.GetStringPropertySafe ((string)property.Value);
						break;
					case "ProcessOption":
						// 0, 1 and 2 map to the three labels. For example, a ProcessOption of 1 is
						// written as "Refresh data". Any other value leaves the column unset.
						switch (Convert.ToInt32 (property.Value))
						{
							case 0:
								olapProcessRow.ProcessOption = "Full process";
								break;
							case 1:
								olapProcessRow.ProcessOption = "Refresh data";
								break;
							case 2:
								olapProcessRow.ProcessOption = "Incremental update";
								break;
						}
						break;
					case "IncrementallyUpdateDimensions":
						// Direct cast: the variant must hold a bool for this to succeed.
						olapProcessRow.IncrementallyUpdateDimensions= (bool)property.Value;
						break;
					case "TreeKey":
						olapProcessRow.TreeKey= this.GetStringPropertySafe ((string)property.Value);
						break;					
				}
			}
			this.dtsDS.OlapProcessTask.AddOlapProcessTaskRow (olapProcessRow);
		}

		/// <summary>
		/// Documents a database transfer task with its source and destination connection details.
		/// GetConnectionInfo is called with index 0 for the source and index 1 for the destination,
		/// filling the ref arguments. When a call throws OutOfMemoryException, the three text
		/// fields of that side become "Unknown value".
		/// </summary>
		private void Document_DTS_TransferDatabases (string packageName, OMWCUSTOMTASKSLib.OMWTransferDatabases task)
		{
			DTS_DataSet.TransferDatabaseTaskRow transferDatabasesRow= this.dtsDS.TransferDatabaseTask.NewTransferDatabaseTaskRow();
			transferDatabasesRow.PackageName = packageName;		
			transferDatabasesRow.TaskName = task.Name;
			transferDatabasesRow.Description = this.GetStringPropertySafe (task.Description);
			// The task's Share value is written to ResolveLogins as text.
			transferDatabasesRow.ResolveLogins = Convert.ToString (task.Share);

			string sourceServerName= null, sourceUserName= null, sourcePassword= null;
			int sourceNTAuth= 0;
			try 
			{
				// Fills server, user, password and the NT authentication value through the ref
				// arguments.
				task.GetConnectionInfo (0, ref sourceServerName, ref sourceUserName, ref sourcePassword, ref sourceNTAuth);
			}
			catch (OutOfMemoryException) 
			{
				sourceServerName= "Unknown value";
				sourceUserName= "Unknown value";
				sourcePassword= "Unknown value";
			}
			// Passwords go into the row, and from there into the XML and the output document.
			transferDatabasesRow.SourceServerName= sourceServerName;
			transferDatabasesRow.SourceUserName = sourceUserName;
			transferDatabasesRow.SourcePassword = sourcePassword;
			transferDatabasesRow.SourceNTAuth = sourceNTAuth;

			// Index 0 is the source connection and index 1 the destination.
			string destServerName= sourceServerName, destUserName= sourceUserName, destPassword= sourcePassword;
			// The destination variables start from the source values. The name, user and password
			// are replaced in both the success and the failure case, while the NT authentication
			// value keeps the source's value if the call throws.
			int destNTAuth= sourceNTAuth;
			try 
			{
				task.GetConnectionInfo (1, ref destServerName, ref destUserName, ref destPassword, ref destNTAuth);
			}
			catch (OutOfMemoryException) 
			{
				destServerName= "Unknown value";
				destUserName= "Unknown value";
				destPassword= "Unknown value";
			}
			// The destination columns come from the second GetConnectionInfo call, or "Unknown
			// value" if it failed.
			transferDatabasesRow.DestinationServerName= destServerName;
			transferDatabasesRow.DestinationUserName= destUserName;
			transferDatabasesRow.DestinationPassword= destPassword;
			transferDatabasesRow.DestinationNTAuth = destNTAuth;

			this.dtsDS.TransferDatabaseTask.AddTransferDatabaseTaskRow (transferDatabasesRow);
		}

		/// <summary>
		/// Same source and destination scheme as the database transfer: index 0 for the source,
		/// index 1 for the destination, and "Unknown value" in the text fields when a call throws
		/// OutOfMemoryException.
		/// </summary>
		private void Document_DTS_TransferErrors (string packageName, OMWCUSTOMTASKSLib.OMWTransferErrors task)
		{
			DTS_DataSet.TransferErrorTaskRow transferErrorsRow= this.dtsDS.TransferErrorTask.NewTransferErrorTaskRow();
			transferErrorsRow.PackageName = packageName;		
			transferErrorsRow.TaskName = task.Name;
			transferErrorsRow.Description = this.GetStringPropertySafe (task.Description);
			// AllErrors is written as its text form, for example "True".
			transferErrorsRow.AllErrors = Convert.ToString (task.AllErrors);

			string sourceServerName= null, sourceUserName= null, sourcePassword= null;
			int sourceNTAuth= 0;
			try 
			{
				task.GetConnectionInfo (0, ref sourceServerName, ref sourceUserName, ref sourcePassword, ref sourceNTAuth);
			}
			catch (OutOfMemoryException) 
			{
				sourceServerName= "Unknown value";
				sourceUserName= "Unknown value";
				sourcePassword= "Unknown value";
			}
			transferErrorsRow.SourceServerName= sourceServerName;
			transferErrorsRow.SourceUserName = sourceUserName;
			transferErrorsRow.SourcePassword = sourcePassword;
			transferErrorsRow.SourceNTAuth = sourceNTAuth;

			// Seeded from the source values, as in the other transfer documenters.
			string destServerName= sourceServerName, destUserName= sourceUserName, destPassword= sourcePassword;
			int destNTAuth= sourceNTAuth;
			try 
			{
				task.GetConnectionInfo (1, ref destServerName, ref destUserName, ref destPassword, ref destNTAuth);
			}
			catch (OutOfMemoryException) 
			{
				destServerName= "Unknown value";
				destUserName= "Unknown value";
				destPassword= "Unknown value";
			}
			transferErrorsRow.DestinationServerName= destServerName;
			transferErrorsRow.DestinationUserName= destUserName;
			transferErrorsRow.DestinationPassword= destPassword;
			transferErrorsRow.DestinationNTAuth = destNTAuth;

			this.dtsDS.TransferErrorTask.AddTransferErrorTaskRow (transferErrorsRow);
		}


		/// <summary>
		/// Same source and destination scheme as the other transfer tasks, with index 0 for the
		/// source and index 1 for the destination, and "Unknown value" in the text fields when a
		/// call throws OutOfMemoryException.
		/// </summary>
		private void Document_DTS_TransferLogins (string packageName, OMWCUSTOMTASKSLib.IOMWTransferLogins task)
		{
			DTS_DataSet.TransferLoginTaskRow transferLoginsRow= this.dtsDS.TransferLoginTask.NewTransferLoginTaskRow();
			transferLoginsRow.PackageName = packageName;		
			transferLoginsRow.TaskName = task.Name;
			transferLoginsRow.Description = this.GetStringPropertySafe (task.Description);
			transferLoginsRow.AllLogins = Convert.ToString (task.AllLogins);
			string sourceServerName= null, sourceUserName= null, sourcePassword= null;
			int sourceNTAuth= 0;

			// Before the connection call, sourceNTAuth holds the value GetDatabasesCount returns,
			// and it is then passed by ref into GetConnectionInfo.
			sourceNTAuth= task.GetDatabasesCount ();

			try 
			{
				task.GetConnectionInfo (0, ref sourceServerName, ref sourceUserName, ref sourcePassword, ref sourceNTAuth);
			}
			catch (OutOfMemoryException) 
			{
				sourceServerName= "Unknown value";
				sourceUserName= "Unknown value";
				sourcePassword= "Unknown value";
			}
			transferLoginsRow.SourceServerName= sourceServerName;
			transferLoginsRow.SourceUserName = sourceUserName;
			transferLoginsRow.SourcePassword = sourcePassword;
			transferLoginsRow.SourceNTAuth = sourceNTAuth;

			string destServerName= sourceServerName, destUserName= sourceUserName, destPassword= sourcePassword;
			int destNTAuth= sourceNTAuth;
			try 
			{
				task.GetConnectionInfo (1, ref destServerName, ref destUserName, ref destPassword, ref destNTAuth);
			}
			catch (OutOfMemoryException) 
			{
				destServerName= "Unknown value";
				destUserName= "Unknown value";
				destPassword= "Unknown value";
			}
			transferLoginsRow.DestinationServerName= destServerName;
			transferLoginsRow.DestinationUserName= destUserName;
			transferLoginsRow.DestinationPassword= destPassword;
			transferLoginsRow.DestinationNTAuth = destNTAuth;

			this.dtsDS.TransferLoginTask.AddTransferLoginTaskRow (transferLoginsRow);
		}

		/// <summary>
		/// Same source and destination scheme as the other transfer tasks, and AllMSDB is written
		/// as text.
		/// </summary>
		private void Document_DTS_TransferMSDB (string packageName, OMWCUSTOMTASKSLib.OMWTransferMSDB task)
		{
			DTS_DataSet.TransferMSDBTaskRow transferMSDBRow= this.dtsDS.TransferMSDBTask.NewTransferMSDBTaskRow();
			transferMSDBRow.PackageName = packageName;		
			transferMSDBRow.TaskName = task.Name;
			transferMSDBRow.Description = this.GetStringPropertySafe (task.Description);
			transferMSDBRow.AllMSDB = Convert.ToString (task.AllMSDB);

			string sourceServerName= null, sourceUserName= null, sourcePassword= null;
			int sourceNTAuth= 0;
			try 
			{
				task.GetConnectionInfo (0, ref sourceServerName, ref sourceUserName, ref sourcePassword, ref sourceNTAuth);
			}
			catch (OutOfMemoryException) 
			{
				sourceServerName= "Unknown value";
				sourceUserName= "Unknown value";
				sourcePassword= "Unknown value";
			}
			transferMSDBRow.SourceServerName= sourceServerName;
			transferMSDBRow.SourceUserName = sourceUserName;
			transferMSDBRow.SourcePassword = sourcePassword;
			transferMSDBRow.SourceNTAuth = sourceNTAuth;

			string destServerName= sourceServerName, destUserName= sourceUserName, destPassword= sourcePassword;
			int destNTAuth= sourceNTAuth;
			try 
			{
				task.GetConnectionInfo (1, ref destServerName, ref destUserName, ref destPassword, ref destNTAuth);
			}
			catch (OutOfMemoryException) 
			{
				destServerName= "Unknown value";
				destUserName= "Unknown value";
				destPassword= "Unknown value";
			}
			transferMSDBRow.DestinationServerName= destServerName;
			transferMSDBRow.DestinationUserName= destUserName;
			transferMSDBRow.DestinationPassword= destPassword;
			transferMSDBRow.DestinationNTAuth = destNTAuth;

			this.dtsDS.TransferMSDBTask.AddTransferMSDBTaskRow (transferMSDBRow);
		}

		/// <summary>
		/// Same source and destination scheme as the other transfer tasks, and AllMaster is written
		/// as text.
		/// </summary>
		private void Document_DTS_TransferMaster (string packageName, OMWCUSTOMTASKSLib.OMWTransferMaster task)
		{
			DTS_DataSet.TransferMasterTaskRow transferMasterRow= this.dtsDS.TransferMasterTask.NewTransferMasterTaskRow();
			transferMasterRow.PackageName = packageName;		
			transferMasterRow.TaskName = task.Name;
			transferMasterRow.Description = this.GetStringPropertySafe (task.Description);
			transferMasterRow.AllMaster = Convert.ToString (task.AllMaster);

			string sourceServerName= null, sourceUserName= null, sourcePassword= null;
			int sourceNTAuth= 0;
			try 
			{
				task.GetConnectionInfo (0, ref sourceServerName, ref sourceUserName, ref sourcePassword, ref sourceNTAuth);
			}
			catch (OutOfMemoryException) 
			{
				sourceServerName= "Unknown value";
				sourceUserName= "Unknown value";
				sourcePassword= "Unknown value";
			}
			transferMasterRow.SourceServerName= sourceServerName;
			transferMasterRow.SourceUserName = sourceUserName;
			transferMasterRow.SourcePassword = sourcePassword;
			transferMasterRow.SourceNTAuth = sourceNTAuth;

			string destServerName= sourceServerName, destUserName= sourceUserName, destPassword= sourcePassword;
			int destNTAuth= sourceNTAuth;
			try 
			{
				task.GetConnectionInfo (1, ref destServerName, ref destUserName, ref destPassword, ref destNTAuth);
			}
			catch (OutOfMemoryException) 
			{
				destServerName= "Unknown value";
				destUserName= "Unknown value";
				destPassword= "Unknown value";
			}
			transferMasterRow.DestinationServerName= destServerName;
			transferMasterRow.DestinationUserName= destUserName;
			transferMasterRow.DestinationPassword= destPassword;
			transferMasterRow.DestinationNTAuth = destNTAuth;

			this.dtsDS.TransferMasterTask.AddTransferMasterTaskRow (transferMasterRow);
		}

		/// <summary>
		/// Copies a transfer objects task's settings into one row. CopyData becomes a label from
		/// DTSTransfer_CopyDataOption, and the script option flags are written as text.
		/// </summary>
		private void Document_DTSTransferObjectsTask (string packageName, DTS.TransferObjectsTask task)
		{
			DTS_DataSet.TransferObjectTaskRow transferObjectsRow= this.dtsDS.TransferObjectTask.NewTransferObjectTaskRow();
			transferObjectsRow.PackageName = packageName;		
			transferObjectsRow.TaskName = this.GetStringPropertySafe (task.Name);
			transferObjectsRow.Description = this.GetStringPropertySafe (task.Description);			
			transferObjectsRow.CopyAllObjects = task.CopyAllObjects;
			// The enum is cast to int to index the label array. For example, CopyData 0 gives
			// "Don't copy data (Schema only is copied)".
			transferObjectsRow.CopyData = this.DTSTransfer_CopyDataOption[(int)task.CopyData];
			transferObjectsRow.DestinationDatabase = task.DestinationDatabase;
			transferObjectsRow.DestinationLogin = task.DestinationLogin;
			// Source and destination passwords are copied into the row as the task holds them.
			transferObjectsRow.DestinationPassword = task.DestinationPassword;
			transferObjectsRow.DestinationServer = task.DestinationServer;
			transferObjectsRow.DestinationUseTrustedConnection = task.DestinationUseTrustedConnection;
			transferObjectsRow.DropDestinationObjectsFirst = task.DropDestinationObjectsFirst;
			transferObjectsRow.IncludeDependencies = task.IncludeDependencies;
			transferObjectsRow.IncludeLogins = task.IncludeLogins;
			transferObjectsRow.IncludeUsers = task.IncludeUsers;
			transferObjectsRow.ScriptFileDirectory = task.ScriptFileDirectory;
			transferObjectsRow.ScriptOption = Convert.ToString (task.ScriptOption);
			transferObjectsRow.ScriptOptionEx = Convert.ToString (task.ScriptOptionEx);
			transferObjectsRow.SourceDatabase = task.SourceDatabase;
			transferObjectsRow.SourceLogin = task.SourceLogin;
			transferObjectsRow.SourcePassword = task.SourcePassword;
			transferObjectsRow.SourceServer = task.SourceServer;
			transferObjectsRow.SourceUseTrustedConnection = task.SourceUseTrustedConnection;
			this.dtsDS.TransferObjectTask.AddTransferObjectTaskRow (transferObjectsRow);
		}

		/// <summary>
		/// Writes one DynamicPropertiesTask row per assignment, each keyed by package and task
		/// name, with the source type turned into a label and the query connection id turned into a
		/// connection name. When reading the assignments throws ExecutionEngineException, a note is
		/// written to the console and no rows are added for the task.
		/// </summary>
		private void Document_DTSDynamicPropertiesTask (string packageName, DTSCustTasks.DynamicPropertiesTask task)
		{
			DTSCustTasks.DynamicPropertiesTaskAssignments assignments= null;
			try
			{
				assignments = task.Assignments();
			}
			catch (ExecutionEngineException)
			{
				System.Console.WriteLine ("Dynamic properties extended info cannot be documented due a bug on old SQL Server libraries. Please install the latest SQL Server Service Pack");
				// Returns with no rows, so the task keeps only its generic Task row.
				return;
			}
			// A task with no assignments adds no rows.
			foreach (DTSCustTasks.DynamicPropertiesTaskAssignment assignment in assignments)
			{
				DTS_DataSet.DynamicPropertiesTaskRow dynamicProperties;
				dynamicProperties= this.dtsDS.DynamicPropertiesTask.NewDynamicPropertiesTaskRow();
				dynamicProperties.PackageName= packageName;
				dynamicProperties.TaskName = this.GetStringPropertySafe(task.Name);
				dynamicProperties.DestinationPropertyId = assignment.DestinationPropertyID;
				dynamicProperties.SouceEnvironmentVariable = assignment.SourceEnvironmentVariable;
				dynamicProperties.SourceConstantValue = assignment.SourceConstantValue;
				dynamicProperties.SourceDataFileName = assignment.SourceDataFileFileName;
				dynamicProperties.SourceGlobalVariable = assignment.SourceGlobalVariable;
				dynamicProperties.SourceIniFileName = assignment.SourceIniFileFileName;
				dynamicProperties.SourceIniFileKey = assignment.SourceIniFileKey;
				// Finds the connection by package name and the assignment's connection id.
				// Assignments whose source is not a query usually point at no connection, and then
				// the name stays empty.
				DataRow rowConnection= this.dtsDS.Connection.Rows.Find (new object[] {packageName, assignment.SourceQueryConnectionID});
				dynamicProperties.SourceConnectionName = string.Empty;
				if (rowConnection!=null)
					dynamicProperties.SourceConnectionName = (string) rowConnection["ConnectionName"];
				dynamicProperties.SourceQuerySQL = assignment.SourceQuerySQL;
				// SourceType is cast to int to pick the label. For example, 4 gives "Constant
				// (Source is a constant)".
				dynamicProperties.SourceType = this.DynamicPropertiesTaskSourceType[(int) assignment.SourceType];

				this.dtsDS.DynamicPropertiesTask.AddDynamicPropertiesTaskRow (dynamicProperties);
			}
		}

		/// <summary>
		/// Copies a message queue task's settings into one row. TaskType, ReceiveMessageType and
		/// StringCompareType are turned into labels by using them as indexes into the description
		/// arrays.
		/// </summary>
		private void Document_DTSMessageQueueTask (string packageName, DTSCustTasks.IDTSMessageQueueTask task)
		{
			DTS_DataSet.MessageQueueTaskRow messageQueue= this.dtsDS.MessageQueueTask.NewMessageQueueTaskRow();
			messageQueue.PackageName = packageName;
			messageQueue.TaskName = this.GetStringPropertySafe (task.Name);
			messageQueue.Description= this.GetStringPropertySafe (task.Description);
			messageQueue.MessagePackageId = this.GetStringPropertySafe (task.DTSMessagePackageID);
			messageQueue.MessageVersionId = this.GetStringPropertySafe (task.DTSMessageVersionID);
			messageQueue.MessageLineageId = this.GetStringPropertySafe (task.DTSMessageLineageID);
			
			messageQueue.QueuePath = this.GetStringPropertySafe (task.QueuePath);
			// TaskType 1 becomes the "Receiver (...)" label, and 0 becomes "Sender (...)".
			messageQueue.TaskType = this.DTSMQType[task.TaskType];
			messageQueue.DataFileNonOverwriteable = task.DataFileNonOverwritable;
			messageQueue.ReceiveMessageTimeout = task.ReceiveMessageTimeout;
			messageQueue.ReceiveMessageType = this.DTSMQMessageType[task.ReceiveMessageType];			
			messageQueue.RemoveFromQueue = task.RemoveFromQueue;
			messageQueue.SaveDataFileName = task.SaveDataFileName;
			messageQueue.StringCompareValue = task.StringCompareValue;
			// For example, a compare type of 2 becomes "Ignore case (...)".
			messageQueue.StringCompareType = this.DTSMQStringMessageCompare[task.StringCompareType];
			messageQueue.ErrorIfMessageTimeout = task.ErrorIfReceiveMessageTimeout;
			this.dtsDS.MessageQueueTask.AddMessageQueueTaskRow (messageQueue);
		}

		/// <summary>
		/// Copies an execute package task's target package, server and repository settings into one
		/// row. Every string goes through GetStringPropertySafe, so null values become empty
		/// strings.
		/// </summary>
		private void Document_DTSExecutePackageTask (string packageName, DTS.ExecutePackageTask task)
		{
			DTS_DataSet.ExecutePackageTaskRow executePackage= this.dtsDS.ExecutePackageTask.NewExecutePackageTaskRow();
			executePackage.PackageName = packageName;
			executePackage.TaskName = this.GetStringPropertySafe (task.Name);
			executePackage.Description = this.GetStringPropertySafe (task.Description);			
			executePackage.ExecutePackageName = this.GetStringPropertySafe (task.PackageName);
			executePackage.PackageId = this.GetStringPropertySafe (task.PackageID);
			// The package password and the server password are stored as the task holds them.
			executePackage.PackagePassword = this.GetStringPropertySafe (task.PackagePassword);
			executePackage.ServerName = this.GetStringPropertySafe (task.ServerName);
			executePackage.ServerUserName = this.GetStringPropertySafe (task.ServerUserName);
			executePackage.ServerPassword = this.GetStringPropertySafe (task.ServerPassword);
			executePackage.FileName = this.GetStringPropertySafe (task.FileName);
			executePackage.RepositoryDatabaseName = this.GetStringPropertySafe (task.RepositoryDatabaseName);
			executePackage.UseRepository = task.UseRepository;
			executePackage.UseTrustedConnection = task.UseTrustedConnection;
			this.dtsDS.ExecutePackageTask.AddExecutePackageTaskRow (executePackage);
		}

		/// <summary>
		/// Copies an execute SQL task into one row, reads the input and output global variable name
		/// lists from its Properties collection by name, and turns its connection id into a
		/// connection name.
		/// </summary>
		private void Document_DTSExecuteSQLTask (string packageName, DTS.ExecuteSQLTask task)
		{
			DTS_DataSet.ExecuteSQLTaskRow executeSQL= this.dtsDS.ExecuteSQLTask.NewExecuteSQLTaskRow();
			executeSQL.PackageName = packageName;
			executeSQL.TaskName = this.GetStringPropertySafe (task.Name);
			executeSQL.Description = this.GetStringPropertySafe (task.Description);
			executeSQL.Timeout = task.CommandTimeout;
			// This text is later found at Task/ExecuteSQLTask/SQLStatement and replaced by
			// highlighted markup.
			executeSQL.SQLStatement = task.SQLStatement;
			executeSQL.ConnectionId = task.ConnectionID;
			// An empty string when the property is missing or null.
			executeSQL.InputGlobalVariableNames = (string) this.GetDTSProperty (task.Properties, "InputGlobalVariableNames");
			executeSQL.OutputGlobalVariableNames = (string) this.GetDTSProperty (task.Properties, "OutputGlobalVariableNames");
			// Looked up by package and connection id in the rows added earlier in
			// DocumentPackageInfo. When there is no match, the name stays empty.
			DataRow rowConnection= this.dtsDS.Connection.Rows.Find (new object[] {packageName, task.ConnectionID});
			executeSQL.ConnectionName = string.Empty;
			if (rowConnection!=null)
				executeSQL.ConnectionName = (string) rowConnection["ConnectionName"];
			this.dtsDS.ExecuteSQLTask.AddExecuteSQLTaskRow (executeSQL);
		}

		/// <summary>
		/// Documents a data driven query task in three tables: its own row, one Transformation row
		/// per transformation (with property rows added through AddTransformation), and one Lookup
		/// row per lookup. The task row is added before the transformations and lookups are read,
		/// and its query columns are filled in afterwards on the row already in the table.
		/// </summary>
		private void Document_DTSDataDrivenQueryTask (string packageName, DTS.DataDrivenQueryTask task)
		{
			DTS_DataSet.DataDrivenQueryTaskRow dataDrivenQueryRow= this.dtsDS.DataDrivenQueryTask.NewDataDrivenQueryTaskRow();
			dataDrivenQueryRow.PackageName = packageName;
			dataDrivenQueryRow.TaskName = this.GetStringPropertySafe (task.Name);
			dataDrivenQueryRow.Description = this.GetStringPropertySafe (task.Description);
			// Source and destination connection names are found by their ids in the Connection
			// table and stay empty when there is no match.
			DataRow rowConnection= this.dtsDS.Connection.Rows.Find (new object[] {packageName, task.SourceConnectionID});
			dataDrivenQueryRow.SourceConnectionName = string.Empty;
			if (rowConnection!=null)
				dataDrivenQueryRow.SourceConnectionName = (string) rowConnection["ConnectionName"];
			dataDrivenQueryRow.SourceObjectName = this.GetStringPropertySafe (task.SourceObjectName);
			dataDrivenQueryRow.SourceSQLStatement = this.GetStringPropertySafe (task.SourceSQLStatement);
			rowConnection= this.dtsDS.Connection.Rows.Find (new object[] {packageName, task.DestinationConnectionID});
			dataDrivenQueryRow.DestinationConnectionName = string.Empty;
			if (rowConnection!=null)
				dataDrivenQueryRow.DestinationConnectionName = (string) rowConnection["ConnectionName"];
			dataDrivenQueryRow.DestinationObjectName = this.GetStringPropertySafe (task.DestinationObjectName);
			dataDrivenQueryRow.DestinationSQLStatement = this.GetStringPropertySafe (task.DestinationSQLStatement);
			dataDrivenQueryRow.ExceptionFileName = this.GetStringPropertySafe (task.ExceptionFileName);
			dataDrivenQueryRow.ExceptionFileRowDelimiter = this.GetStringPropertySafe (task.ExceptionFileRowDelimiter);
			// Empty exception file settings are shown as "not defined" rather than as blank cells.
			if (dataDrivenQueryRow.ExceptionFileName.Length==0)
				dataDrivenQueryRow.ExceptionFileName="not defined";
			if (dataDrivenQueryRow.ExceptionFileRowDelimiter.Length==0)
				dataDrivenQueryRow.ExceptionFileRowDelimiter="not defined";

			dataDrivenQueryRow.FetchBufferSize = task.FetchBufferSize;
			dataDrivenQueryRow.MaximumErrorCount = task.MaximumErrorCount;
			dataDrivenQueryRow.ProgressRowCount = task.ProgressRowCount;		
			// The row goes into the table here. The query fields set at the end of the method
			// change this same row, so they still appear in the output.
			this.dtsDS.DataDrivenQueryTask.AddDataDrivenQueryTaskRow (dataDrivenQueryRow);
			
			//Transformations
			foreach (DTS.Transformation2 tr in task.Transformations)
			{
				DTS_DataSet.TransformationRow transformationRow= this.dtsDS.Transformation.NewTransformationRow();
				transformationRow.PackageName = packageName;
				// Transformation rows carry the task name so the
				// DataDrivenQueryTask_Transformations relation can nest them under the task.
				transformationRow.TaskName= this.GetStringPropertySafe (task.Name);
				transformationRow.TransformationName = this.GetStringPropertySafe (tr.Name);
				transformationRow.TransformationType= this.GetStringPropertySafe (tr.TransformServerID);
				// Adds property rows for the four known transformation types. Other types add no
				// rows.
				this.AddTransformation (packageName, transformationRow.TaskName, transformationRow.TransformationName, tr);
				// Column lists are stored as one text per transformation, with each name followed
				// by a newline.
				transformationRow.SourceColumns= this.GetColumns (tr.SourceColumns);
				transformationRow.DestinationColumns = this.GetColumns (tr.DestinationColumns);
				this.dtsDS.Transformation.AddTransformationRow (transformationRow);
			}

			//Lookups
			foreach (DTS.Lookup lk in task.Lookups)
			{
				DTS_DataSet.LookupRow lookupRow= this.dtsDS.Lookup.NewLookupRow();
				lookupRow.PackageName = packageName;
				lookupRow.TaskName = this.GetStringPropertySafe (task.Name);
				lookupRow.LookupName = lk.Name;
				// The same connection id lookup as for the task's source and destination.
				rowConnection= this.dtsDS.Connection.Rows.Find (new object[] {packageName, lk.ConnectionID});
				lookupRow.ConnectionName = string.Empty;
				if (rowConnection!=null)
					lookupRow.ConnectionName = (string) rowConnection["ConnectionName"];
				lookupRow.Query= lk.Query;
				this.dtsDS.Lookup.AddLookupRow (lookupRow);
			}

			// These assignments happen after the row was added, and update the row already in the
			// table.
			dataDrivenQueryRow.DeleteQuery = this.GetStringPropertySafe (task.DeleteQuery);
			// Each query's parameter columns become newline-separated text, for example "id"
			// newline "name" newline.
			dataDrivenQueryRow.DeleteQueryColumns = this.GetColumns (task.DeleteQueryColumns);
			dataDrivenQueryRow.InsertQuery = this.GetStringPropertySafe (task.InsertQuery);
			dataDrivenQueryRow.InsertQueryColumns = this.GetColumns (task.InsertQueryColumns);
			dataDrivenQueryRow.UpdateQuery = this.GetStringPropertySafe (task.UpdateQuery);
			dataDrivenQueryRow.UpdateQueryColumns = this.GetColumns (task.UpdateQueryColumns);
			dataDrivenQueryRow.UserQuery = this.GetStringPropertySafe (task.UserQuery);
			dataDrivenQueryRow.UserQueryColumns = this.GetColumns (task.UserQueryColumns);
		}

		/// <summary>
		/// Copies an FTP task's source site, location, file names, user name, destination site and
		/// retry count into one row.
		/// </summary>
		private void Document_DTSFtpTask (string packageName, DTSCustTasks.DTSFTPTask task)
		{
			DTS_DataSet.FTPTaskRow ftpTask= this.dtsDS.FTPTask.NewFTPTaskRow();
			ftpTask.PackageName = packageName;
			ftpTask.TaskName = this.GetStringPropertySafe (task.Name);
			ftpTask.Description = this.GetStringPropertySafe (task.Description);
			ftpTask.SourceSite = this.GetStringPropertySafe ( task.SourceSite);
			// SourceLocation is converted to its text form before the null check.
			ftpTask.SourceLocation = this.GetStringPropertySafe (Convert.ToString (task.SourceLocation));
			ftpTask.SourceFileName = this.GetStringPropertySafe (task.SourceFilename);
			ftpTask.SourceUserName = this.GetStringPropertySafe (task.SourceUsername);
			ftpTask.DestinationSite = this.GetStringPropertySafe (task.DestSite);
			ftpTask.NumRetriesOnSource = Convert.ToString (task.NumRetriesOnSource);
			this.dtsDS.FTPTask.AddFTPTaskRow (ftpTask);
		}

		/// <summary>
		/// Copies a process task's command line, timeout, expected return code and timeout behavior
		/// into one row.
		/// </summary>
		private void Document_DTSCreateProcessTask (string packageName, DTS.CreateProcessTask task)
		{
			DTS_DataSet.CreateProcessTaskRow createProcessRow= this.dtsDS.CreateProcessTask.NewCreateProcessTaskRow();
			createProcessRow.PackageName = packageName;
			createProcessRow.TaskName = this.GetStringPropertySafe (task.Name);
			createProcessRow.Description = this.GetStringPropertySafe (task.Description);
			createProcessRow.ProcessCommandLine = this.GetStringPropertySafe (task.ProcessCommandLine);
			createProcessRow.FailPackageOnTimeOut  = task.FailPackageOnTimeout;
			createProcessRow.SuccessReturnCode = task.SuccessReturnCode;
			createProcessRow.TerminateProccessAfterTimeOut = task.TerminateProcessAfterTimeout;
			createProcessRow.TimeOut = task.Timeout;
			this.dtsDS.CreateProcessTask.AddCreateProcessTaskRow (createProcessRow);
		}

		/// <summary>
		/// Copies a bulk insert task's file, format and load options into one row, and turns its
		/// connection id into a connection name.
		/// </summary>
		private void Document_DTSBulkInsertTask (string packageName, DTS.BulkInsertTask task)
		{
			DTS_DataSet.BulkInsertTaskRow bulkInsertRow= this.dtsDS.BulkInsertTask.NewBulkInsertTaskRow();
			bulkInsertRow.PackageName = packageName;
			bulkInsertRow.TaskName = this.GetStringPropertySafe (task.Name);
			bulkInsertRow.Description = this.GetStringPropertySafe (task.Description);
			bulkInsertRow.BatchSize = task.BatchSize;
			bulkInsertRow.CheckConstraints = task.CheckConstraints;
			bulkInsertRow.Codepage = task.Codepage;			
			bulkInsertRow.ConnectionId = task.ConnectionID;
			// When no matching connection row is found, ConnectionName stays an empty string.
			DataRow rowConnection= this.dtsDS.Connection.Rows.Find (new object[] {packageName, task.ConnectionID});
			bulkInsertRow.ConnectionName = string.Empty;
			if (rowConnection!=null)
				bulkInsertRow.ConnectionName = (string) rowConnection["ConnectionName"];
			bulkInsertRow.DataFile = this.GetStringPropertySafe (task.DataFile);
			// DataFileType is written as its text form.
			bulkInsertRow.DataFileType = Convert.ToString (task.DataFileType);
			bulkInsertRow.DestinationTableName= this.GetStringPropertySafe (task.DestinationTableName);
			bulkInsertRow.FieldTerminator = this.GetStringPropertySafe (task.FieldTerminator);
			bulkInsertRow.FirstRow = task.FirstRow;
			bulkInsertRow.FormatFile = this.GetStringPropertySafe (task.FormatFile);
			bulkInsertRow.KeepIdentity = task.KeepIdentity;
			bulkInsertRow.KeepNulls = task.KeepNulls;
			bulkInsertRow.LastRow = task.LastRow;
			bulkInsertRow.MaximumErrors = task.MaximumErrors;
			bulkInsertRow.RowTerminator = task.RowTerminator;
			bulkInsertRow.SortedData = task.SortedData;
			bulkInsertRow.TableLock = task.TableLock;
			this.dtsDS.BulkInsertTask.AddBulkInsertTaskRow (bulkInsertRow);
		}

		/// <summary>
		/// Copies an ActiveX script task's language, script body and entry function into one row.
		/// The script text is later rewritten as highlighted markup.
		/// </summary>
		private void Document_DTSActiveScriptTask (string packageName, DTS.ActiveScriptTask task)
		{
			DTS_DataSet.ActiveScriptTaskRow activeScriptRow= this.dtsDS.ActiveScriptTask.NewActiveScriptTaskRow();
			activeScriptRow.PackageName = packageName;
			activeScriptRow.TaskName = this.GetStringPropertySafe (task.Name);
			activeScriptRow.Description = this.GetStringPropertySafe (task.Description);
			activeScriptRow.ScriptLanguage = this.GetStringPropertySafe (task.ScriptLanguage);
			activeScriptRow.ActiveXScript = this.GetStringPropertySafe (task.ActiveXScript);
			activeScriptRow.FunctionName = this.GetStringPropertySafe (task.FunctionName);
			this.dtsDS.ActiveScriptTask.AddActiveScriptTaskRow (activeScriptRow);
		}

		/// <summary>
		/// Copies a mail task's recipients, subject and body into one row.
		/// </summary>
		private void Document_DTSSendMailTask (string packageName, DTS.SendMailTask task)
		{
			DTS_DataSet.SendMailTaskRow sendMailRow= this.dtsDS.SendMailTask.NewSendMailTaskRow();
			sendMailRow.PackageName = packageName;
			sendMailRow.TaskName = this.GetStringPropertySafe (task.Name);
			sendMailRow.Description = this.GetStringPropertySafe (task.Description);
			sendMailRow.ToLine = this.GetStringPropertySafe (task.ToLine);
			sendMailRow.CCLine = this.GetStringPropertySafe (task.CCLine);
			sendMailRow.Subject = this.GetStringPropertySafe (task.Subject);
			sendMailRow.MessageText = this.GetStringPropertySafe (task.MessageText);
			this.dtsDS.SendMailTask.AddSendMailTaskRow (sendMailRow);
		}

		/// <summary>
		/// Joins the column names with a newline after each one. For columns "A" and "B" the result
		/// is "A", newline, "B", newline. An empty collection gives an empty string.
		/// </summary>
		private string GetColumns (DTS.Columns cols)
		{
			string columns= string.Empty;
			foreach (DTS.Column column in cols)
				columns+=column.Name + Environment.NewLine;
			return columns;
		}

		/// <summary>
		/// Documents a data pump task: its row, one PumpTransformation row per transformation (with
		/// property rows added through AddTransformation), and one PumpLookup row per lookup. After
		/// the row has been added to the table, the exception file settings and the data movement
		/// and fast load options are written onto it.
		/// </summary>
		private void Document_DTSDataPumpTask (string packageName, DTS.DataPumpTask task)
		{
			//TASK PROPERTIES
			DTS_DataSet.DataPumpTaskRow dataPumpRow= this.dtsDS.DataPumpTask.NewDataPumpTaskRow();
			dataPumpRow.PackageName = packageName;
			dataPumpRow.TaskName = this.GetStringPropertySafe (task.Name);
			dataPumpRow.SourceObjectName = this.GetStringPropertySafe (task.SourceObjectName);
			dataPumpRow.DestinationObjectName = this.GetStringPropertySafe (task.DestinationObjectName);
			dataPumpRow.SourceSQLStatement = this.GetStringPropertySafe (task.SourceSQLStatement);
			dataPumpRow.DestinationSQLStatement = this.GetStringPropertySafe (task.DestinationSQLStatement);
			// The source and destination connection names come from the Connection table and stay
			// empty when the id has no match.
			DataRow rowConnection= this.dtsDS.Connection.Rows.Find (new object[] {packageName, task.SourceConnectionID});
			dataPumpRow.SourceConnectionName = string.Empty;
			if (rowConnection!=null)
				dataPumpRow.SourceConnectionName = (string) rowConnection["ConnectionName"];
			rowConnection= this.dtsDS.Connection.Rows.Find (new object[] {packageName, task.DestinationConnectionID});
			dataPumpRow.DestinationConnectionName = string.Empty;
			if (rowConnection!=null)
				dataPumpRow.DestinationConnectionName = (string) rowConnection["ConnectionName"];


			// The row goes into the table before transformations and lookups are read. Every later
			// assignment to dataPumpRow changes this same row.
			this.dtsDS.DataPumpTask.AddDataPumpTaskRow (dataPumpRow);

			//Transformations
			foreach (DTS.Transformation2 tr in task.Transformations)
			{
				DTS_DataSet.PumpTransformationRow pumpTransformationRow= this.dtsDS.PumpTransformation.NewPumpTransformationRow();
				pumpTransformationRow.PackageName = packageName;
				pumpTransformationRow.TaskName= this.GetStringPropertySafe (task.Name);
				pumpTransformationRow.TransformationName = this.GetStringPropertySafe (tr.Name);
				pumpTransformationRow.TransformationType= this.GetStringPropertySafe (tr.TransformServerID);
				// Property rows for the transformation use the same package, task and
				// transformation names as its PumpTransformation row.
				this.AddTransformation (pumpTransformationRow.PackageName, pumpTransformationRow.TaskName, pumpTransformationRow.TransformationName, tr);

				pumpTransformationRow.SourceColumns= this.GetColumns(tr.SourceColumns);
				pumpTransformationRow.DestinationColumns = this.GetColumns (tr.DestinationColumns);
				this.dtsDS.PumpTransformation.AddPumpTransformationRow (pumpTransformationRow);
			}

			//Lookups
			foreach (DTS.Lookup lk in task.Lookups)
			{
				DTS_DataSet.PumpLookupRow pumpLookupRow= this.dtsDS.PumpLookup.NewPumpLookupRow();
				pumpLookupRow.PackageName = packageName;
				pumpLookupRow.TaskName = this.GetStringPropertySafe (task.Name);
				pumpLookupRow.LookupName = lk.Name;
				// A lookup's connection name is resolved the same way, through the package name
				// and connection id.
				rowConnection= this.dtsDS.Connection.Rows.Find (new object[] {packageName, lk.ConnectionID});
				pumpLookupRow.ConnectionName = string.Empty;
				if (rowConnection!=null)
					pumpLookupRow.ConnectionName = (string) rowConnection["ConnectionName"];
				pumpLookupRow.Query= lk.Query;
				this.dtsDS.PumpLookup.AddPumpLookupRow (pumpLookupRow);
			}
			
			//Exception files
			string tempString= this.GetStringPropertySafe (task.ExceptionFileName);
			// Exception file columns are set only when a file name exists. Otherwise they are left
			// unset.
			if (tempString != null && tempString.Length >0)
			{
				dataPumpRow.ExceptionFileName = tempString;
				// Control characters are turned into visible tokens. A tab becomes "{TAB}", and
				// "\r\n" becomes "{CR}{LF}", because the line feed is replaced first and the
				// carriage return second.
				dataPumpRow.ExceptionFileColumnDelimiter= this.GetStringPropertySafe (task.ExceptionFileColumnDelimiter).Replace("\n", "{LF}").Replace("\r","{CR}").Replace("\t","{TAB}");
				dataPumpRow.ExceptionFileRowDelimiter= this.GetStringPropertySafe (task.ExceptionFileRowDelimiter).Replace("\n", "{LF}").Replace("\r","{CR}").Replace("\t","{TAB}");
			}

			//Task Options detail
			dataPumpRow.DataMovement_MaxErrorCount = task.MaximumErrorCount;
			dataPumpRow.DataMovement_FetchBufferSize = task.FetchBufferSize;
			// FirstRow and LastRow are numeric variants, written as their text; a missing value is
			// stored as empty.
			dataPumpRow.DataMovement_FirstRow = this.GetStringPropertySafe (Convert.ToString (task.FirstRow));
			// An empty or missing value becomes an empty string, and a number such as 100 becomes
			// "100".
			dataPumpRow.DataMovement_LastRow = this.GetStringPropertySafe (Convert.ToString (task.LastRow));
			dataPumpRow.SQLServer_UseFastLoad = task.UseFastLoad;
			DTSFastLoadOptions fastLoadOption= task.FastLoadOptions;
			// Each fast load option is a flag in one bitmask, tested on its own. For example,
			// options holding CheckConstraints and TableLock give CheckConstraints true, KeepNulls
			// false and TableLock true.
			dataPumpRow.SQLServer_CheckConstraints= (fastLoadOption & DTSFastLoadOptions.DTSFastLoad_CheckConstraints) == DTSFastLoadOptions.DTSFastLoad_CheckConstraints;
			dataPumpRow.SQLServer_KeepNulls= (fastLoadOption & DTSFastLoadOptions.DTSFastLoad_KeepNulls) == DTSFastLoadOptions.DTSFastLoad_KeepNulls;
			dataPumpRow.SQLServer_TableLock= (fastLoadOption & DTSFastLoadOptions.DTSFastLoad_TableLock) == DTSFastLoadOptions.DTSFastLoad_TableLock;
			dataPumpRow.SQLServer_EnableIdentityInserts = task.AllowIdentityInserts;
			// The insert commit size is written to the InsertBatchSize column.
			dataPumpRow.SQLServer_InsertBatchSize= task.InsertCommitSize;			

		}		

		/// <summary>
		/// Adds TransformationProperties rows for script, write file, read file and trim string
		/// transformations, chosen by searching the TransformServerID text. The object is cast to
		/// the matching properties interface, and each chosen property becomes one row. Other
		/// transformation types, including plain copies, add nothing.
		/// </summary>
		private void AddTransformation (string packageName, string taskName, string transformationName, DTS.Transformation2 t)
		{
			// IndexOf finds the name anywhere in the ID, so a longer ID that contains this text is
			// handled the same way.
			if (t.TransformServerID.IndexOf("DTSPump.DataPumpTransformScript")>=0)
			{
				//Script
				DTSPump.DataPumpTransformScript transformation = t.TransformServer as DTSPump.DataPumpTransformScript;
				// Each call builds one name and value row and adds it right away. A script
				// transformation adds three rows: language, entry function and code.
				this.dtsDS.TransformationProperties.AddTransformationPropertiesRow (this.GetTransformationPropertiesRow (packageName, taskName, transformationName, "Language", ((DTSPump.DTSTransformScriptProperties)transformation).Language));
				this.dtsDS.TransformationProperties.AddTransformationPropertiesRow (this.GetTransformationPropertiesRow (packageName, taskName, transformationName, "Function entry", ((DTSPump.DTSTransformScriptProperties)transformation).FunctionEntry));
				this.dtsDS.TransformationProperties.AddTransformationPropertiesRow (this.GetTransformationPropertiesRow (packageName, taskName, transformationName, "Script code", ((DTSPump.DTSTransformScriptProperties)transformation).Text));
			}
			else if (t.TransformServerID.IndexOf("DTSPump.DataPumpTransformWriteFile")>=0)
			{
				//Write File
				DTSPump.DataPumpTransformWriteFile transformation = t.TransformServer as DTSPump.DataPumpTransformWriteFile;
				// A write file transformation adds six rows. Boolean settings are written as
				// "True" or "False".
				this.dtsDS.TransformationProperties.AddTransformationPropertiesRow (this.GetTransformationPropertiesRow (packageName, taskName, transformationName, "Append file if exists", ((DTSPump.DTSTransformWriteFileProperties)transformation).AppendIfFileExists));
				this.dtsDS.TransformationProperties.AddTransformationPropertiesRow (this.GetTransformationPropertiesRow (packageName, taskName, transformationName, "Error file if exists", ((DTSPump.DTSTransformWriteFileProperties)transformation).ErrorIfFileExists));
				this.dtsDS.TransformationProperties.AddTransformationPropertiesRow (this.GetTransformationPropertiesRow (packageName, taskName, transformationName, "File column name", ((DTSPump.DTSTransformWriteFileProperties)transformation).FileColumnName));
				this.dtsDS.TransformationProperties.AddTransformationPropertiesRow (this.GetTransformationPropertiesRow (packageName, taskName, transformationName, "File path", ((DTSPump.DTSTransformWriteFileProperties)transformation).FilePath));
				this.dtsDS.TransformationProperties.AddTransformationPropertiesRow (this.GetTransformationPropertiesRow (packageName, taskName, transformationName, "OEM file", ((DTSPump.DTSTransformWriteFileProperties)transformation).OEMFile));
				this.dtsDS.TransformationProperties.AddTransformationPropertiesRow (this.GetTransformationPropertiesRow (packageName, taskName, transformationName, "Unicode file", ((DTSPump.DTSTransformWriteFileProperties)transformation).UnicodeFile));
			}
			else if (t.TransformServerID.IndexOf("DTSPump.DataPumpTransformReadFile")>=0)
			{
				//Read File
				DTSPump.DataPumpTransformReadFile transformation = t.TransformServer as DTSPump.DataPumpTransformReadFile;
				// A read file transformation adds four rows.
				this.dtsDS.TransformationProperties.AddTransformationPropertiesRow (this.GetTransformationPropertiesRow (packageName, taskName, transformationName, "Error if file not found", ((DTSPump.DTSTransformReadFileProperties)transformation).ErrorIfFileNotFound));
				this.dtsDS.TransformationProperties.AddTransformationPropertiesRow (this.GetTransformationPropertiesRow (packageName, taskName, transformationName, "File path", ((DTSPump.DTSTransformReadFileProperties)transformation).FilePath));
				this.dtsDS.TransformationProperties.AddTransformationPropertiesRow (this.GetTransformationPropertiesRow (packageName, taskName, transformationName, "OEM file", ((DTSPump.DTSTransformReadFileProperties)transformation).OEMFile));
				this.dtsDS.TransformationProperties.AddTransformationPropertiesRow (this.GetTransformationPropertiesRow (packageName, taskName, transformationName, "Unicode file", ((DTSPump.DTSTransformReadFileProperties)transformation).UnicodeFile));
			}
			else if (t.TransformServerID.IndexOf ("DTSPump.DataPumpTransformTrimString")>=0)
			{
				// A trim string transformation adds five rows, one per case and trimming option.
				DTSPump.DataPumpTransformTrimString transformation = t.TransformServer as DTSPump.DataPumpTransformTrimString;
				this.dtsDS.TransformationProperties.AddTransformationPropertiesRow (this.GetTransformationPropertiesRow (packageName, taskName, transformationName, "Lower case string", ((DTSPump.DTSTransformTrimStringProperties)transformation).LowerCaseString));
				this.dtsDS.TransformationProperties.AddTransformationPropertiesRow (this.GetTransformationPropertiesRow (packageName, taskName, transformationName, "Upper case string", ((DTSPump.DTSTransformTrimStringProperties)transformation).UpperCaseString));
				this.dtsDS.TransformationProperties.AddTransformationPropertiesRow (this.GetTransformationPropertiesRow (packageName, taskName, transformationName, "Trim embedded whitespace", ((DTSPump.DTSTransformTrimStringProperties)transformation).TrimEmbeddedWhiteSpace));
				this.dtsDS.TransformationProperties.AddTransformationPropertiesRow (this.GetTransformationPropertiesRow (packageName, taskName, transformationName, "Trim leading whitespace", ((DTSPump.DTSTransformTrimStringProperties)transformation).TrimLeadingWhiteSpace));
				this.dtsDS.TransformationProperties.AddTransformationPropertiesRow (this.GetTransformationPropertiesRow (packageName, taskName, transformationName, "Trim trailing whitespace", ((DTSPump.DTSTransformTrimStringProperties)transformation).TrimTrailingWhiteSpace));
			}
		}

		/// <summary>
		/// Builds a TransformationProperties row without adding it to the table. The caller adds
		/// it. A null value is written as "Unknown or not set", and any other value as its ToString
		/// text.
		/// </summary>
		private DTS_DataSet.TransformationPropertiesRow GetTransformationPropertiesRow(string packageName, string taskName, string transformationName, string property, Object valor)
		{
			DTS_DataSet.TransformationPropertiesRow row= this.dtsDS.TransformationProperties.NewTransformationPropertiesRow();
			row.PackageName = packageName;
			row.TaskName = taskName;
			row.TransformationName = transformationName;
			row.Property = property;
			// For example, a bool true becomes "True", and a missing file path becomes "Unknown or
			// not set".
			row.Value = valor!=null?valor.ToString():"Unknown or not set";
			return row;
		}

		#endregion //Task documentation

		/// <summary>
		/// Report information status
		/// </summary>
		/// <param name="message"></param>
		public static void Report (string message)
		{			
			// Raises ReportProgress only when at least one handler is attached. Otherwise the
			// message is dropped.
			if (DtsManager.ReportProgress!=null)
				DtsManager.ReportProgress (message);
		}

		/// <summary>
		/// Get the names of packages found in the location specified in the constructor DtsDocParameters
		/// </summary>
		/// <returns></returns>
		public System.Collections.ArrayList GetDtsPackagesNames()
		{
			// Returns the distinct package names found in the package file or on the server. When
			// DocumentAllPackages is set, each new name is also appended to dtsParams.PackageList.
			// When nothing is found, the list holds only STR_NO_PACKAGESAVAILABLE_INDTSMANAGER.
			DTS.PackageSQLServer packageSQLServer = null;
			System.Collections.ArrayList arr= new System.Collections.ArrayList();

			if (this.dtsParams.IsFileBased)
			{	
				DTS.Package2Class package= new DTS.Package2Class();
				// A storage file can hold several versions of one package, each listed as its own
				// entry, so names repeat.
				DTS.SavedPackages names = package.GetSavedPackageInfos(this.dtsParams.Path2Package);

				foreach (DTS.SavedPackageInfo info in names)
				{
					// Only the first entry for each name is kept. Three saved versions of
					// "Nightly" give one "Nightly".
					if (!arr.Contains (info.PackageName))
					{
						arr.Add (info.PackageName);
						// Names are added to PackageList as they are found, and the placeholder at
						// the end is never added there.
						if (dtsParams.DocumentAllPackages) this.dtsParams.PackageList.Add (info.PackageName);					
					}
				}				
			}
			else
			{
				// The trusted connection flag makes the server connection use Windows
				// authentication. With 0 it uses the user and password.
				if (this.dtsParams.UseWindowsAuthentication)
					packageSQLServer = this.dts.GetPackageSQLServer (this.dtsParams.Server, this.dtsParams.User, this.dtsParams.Password, DTSSQLServerStorageFlags.DTSSQLStgFlag_UseTrustedConnection);
				else
					packageSQLServer = this.dts.GetPackageSQLServer (this.dtsParams.Server, this.dtsParams.User, this.dtsParams.Password, 0);
				// Lists the packages stored on the server. Repeated names are removed the same way
				// as for files.
				DTS.PackageInfos packageInfos = packageSQLServer.EnumPackageInfos (string.Empty, false, string.Empty);
				
				foreach (DTS.PackageInfo info in packageInfos)
				{
					if (!arr.Contains (info.Name))
					{
						arr.Add (info.Name);
						if (dtsParams.DocumentAllPackages) this.dtsParams.PackageList.Add (info.Name);	
					}
				}
				
			}
			// The placeholder is added to the returned list only, so a caller showing the list
			// always has at least one entry.
			if (arr.Count == 0)
				arr.Add (DtsManager.STR_NO_PACKAGESAVAILABLE_INDTSMANAGER);

			return arr;
		}

		#endregion

		#region Internal utilities and configuration routines
		/// <summary>
		/// Get corresponding package id and version for specific package name
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		private DtsDocPackage GetDtsDocPackageFromName (string name)
		{
			// Finds the newest saved version of the package named in dtsParams.PackageName and
			// returns its name, id, version and date. The name argument is not read. Both callers
			// pass dtsParams.PackageName itself, so the result matches. When no version matches,
			// the DtsDocPackage comes back as newly constructed.
			DtsDocPackage packageInfo= new DtsDocPackage();

			if (this.dtsParams.IsFileBased)
			{
				DTS.Package2Class package= new DTS.Package2Class();
				// Every version saved in the file is listed and compared, not just the first one
				// found.
				DTS.SavedPackages names = package.GetSavedPackageInfos(this.dtsParams.Path2Package);
				foreach (DTS.SavedPackageInfo info in names)
				{
					// Only entries with exactly the same name count, compared case-sensitively.
					if (info.PackageName == this.dtsParams.PackageName)
						if (info.VersionSaveDate > packageInfo.CreationDate)
						{
							packageInfo.Name = info.PackageName;
							packageInfo.Id = info.PackageID;
							packageInfo.Version = info.VersionID;
							packageInfo.CreationDate = info.VersionSaveDate;
						}					
				}				
			}
			else
			{
				// The server path is the same scan over the server's package list, using
				// CreationDate as the date compared.
				DTS.PackageSQLServer packageSQLServer= null;
				if (this.dtsParams.UseWindowsAuthentication)
					packageSQLServer = this.dts.GetPackageSQLServer (this.dtsParams.Server, this.dtsParams.User, this.dtsParams.Password, DTSSQLServerStorageFlags.DTSSQLStgFlag_UseTrustedConnection);
				else
					packageSQLServer = this.dts.GetPackageSQLServer (this.dtsParams.Server, this.dtsParams.User, this.dtsParams.Password, 0);
				// Unlike the listing in GetDtsPackagesNames, this call passes true as the second
				// argument.
				DTS.PackageInfos packageInfos = packageSQLServer.EnumPackageInfos (string.Empty, true, string.Empty);
				foreach (DTS.PackageInfo info in packageInfos)
				{
					if (info.Name == this.dtsParams.PackageName)
						if (info.CreationDate > packageInfo.CreationDate)
						{
							packageInfo.Name = info.Name;
							packageInfo.Id = info.PackageID;
							packageInfo.Version = info.VersionID;
							packageInfo.CreationDate = info.CreationDate;
						}					
				}				
			}
			return packageInfo;
		}

		/// <summary>
		/// Define relations in the package level tables
		/// </summary>
		private void SetupPackageLevelRelations()
		{
			// Nests connections, global variables, tasks and steps under their Package row by
			// package name. The "dtsdoc/Package/Task/..." queries depend on this nesting. Adding a
			// relation also checks that each child row has a Package row with the same name.
			this.dtsDS.Relations.Add ("PackageConnections", this.dtsDS.Tables ["Package"].Columns ["PackageName"], this.dtsDS.Tables ["Connection"].Columns ["PackageName"]).Nested = true;
			this.dtsDS.Relations.Add ("PackageGlobalVariables", this.dtsDS.Tables ["Package"].Columns ["PackageName"], this.dtsDS.Tables ["GlobalVariable"].Columns ["PackageName"]).Nested = true;
			this.dtsDS.Relations.Add ("PackageTasks", this.dtsDS.Tables ["Package"].Columns ["PackageName"], this.dtsDS.Tables ["Task"].Columns ["PackageName"]).Nested = true;
			this.dtsDS.Relations.Add ("PackageSteps", this.dtsDS.Tables ["Package"].Columns ["PackageName"], this.dtsDS.Tables ["Step"].Columns ["PackageName"]).Nested = true;
		}

		/// <summary>
		/// Define relations in the steps section tables
		/// </summary>
		private void SetupStepsRelations()
		{
			// Nests the call rows under their origin step by package and step name.
			// DocumentPackageInfo only adds call rows whose origin step row exists, because this
			// check would fail otherwise.
			this.dtsDS.Relations.Add ("Steps_OnSucceed", 
				new DataColumn[] {this.dtsDS.Tables ["Step"].Columns ["PackageName"], this.dtsDS.Tables ["Step"].Columns ["StepName"]},
				new DataColumn[] {this.dtsDS.Tables ["OnSuccessCall"].Columns ["PackageName"], this.dtsDS.Tables ["OnSuccessCall"].Columns ["StepName"]}).Nested = true;

			// Completion calls are nested as OnCompletionCall elements inside their Step element,
			// under the name Steps_OnFinalize.
			this.dtsDS.Relations.Add ("Steps_OnFinalize", 
				new DataColumn[] {this.dtsDS.Tables ["Step"].Columns ["PackageName"], this.dtsDS.Tables ["Step"].Columns ["StepName"]},
				new DataColumn[] {this.dtsDS.Tables ["OnCompletionCall"].Columns ["PackageName"], this.dtsDS.Tables ["OnCompletionCall"].Columns ["StepName"]}).Nested = true;

			// Failure calls are nested the same way, under OnFailureCall elements.
			this.dtsDS.Relations.Add ("Steps_OnFailure", 
				new DataColumn[] {this.dtsDS.Tables ["Step"].Columns ["PackageName"], this.dtsDS.Tables ["Step"].Columns ["StepName"]},
				new DataColumn[] {this.dtsDS.Tables ["OnFailureCall"].Columns ["PackageName"], this.dtsDS.Tables ["OnFailureCall"].Columns ["StepName"]}).Nested = true;
		}

		/// <summary>
		/// Configure relations between package records for XML parent-child documenting
		/// </summary>
		private void SetupRelations()
		{
			//Setup package tasks relations
			this.SetupPackageLevelRelations();
			// Counts the relations added so far, so the error message says how far the setup got.
			// For example, "on 3" means the first three were added and Task_SendMailTasks failed.
			int relationNumber= 0;
			try
			{
				// Each detail task table is nested under Task by package and task name, so its
				// element appears inside the generic Task element. This is the shape the XPath
				// paths such as Task/DataPumpTask/SourceSQLStatement expect.
				this.dtsDS.Relations.Add ("Task_DataPumpTasks", 
					new DataColumn[] {this.dtsDS.Tables ["Task"].Columns ["PackageName"], this.dtsDS.Tables ["Task"].Columns ["TaskName"]},
					new DataColumn[] {this.dtsDS.Tables ["DataPumpTask"].Columns ["PackageName"], this.dtsDS.Tables ["DataPumpTask"].Columns ["TaskName"]}).Nested = true;
				relationNumber++;
			
				// Transformations and lookups are nested one level deeper, under their data pump
				// task, which gives paths such as Task/DataPumpTask/PumpLookup/Query.
				this.dtsDS.Relations.Add ("DataPumpTask_PumpTransformations", 
					new DataColumn[] {this.dtsDS.Tables ["DataPumpTask"].Columns ["PackageName"], this.dtsDS.Tables ["DataPumpTask"].Columns ["TaskName"]},
					new DataColumn[] {this.dtsDS.Tables ["PumpTransformation"].Columns ["PackageName"], this.dtsDS.Tables ["PumpTransformation"].Columns ["TaskName"]}).Nested = true;
				relationNumber++;

				this.dtsDS.Relations.Add ("DataPumpTask_PumpLookups", 
					new DataColumn[] {this.dtsDS.Tables ["DataPumpTask"].Columns ["PackageName"], this.dtsDS.Tables ["DataPumpTask"].Columns ["TaskName"]},
					new DataColumn[] {this.dtsDS.Tables ["PumpLookup"].Columns ["PackageName"], this.dtsDS.Tables ["PumpLookup"].Columns ["TaskName"]}).Nested = true;
				relationNumber++;

				this.dtsDS.Relations.Add ("Task_SendMailTasks", 
					new DataColumn[] {this.dtsDS.Tables ["Task"].Columns ["PackageName"], this.dtsDS.Tables ["Task"].Columns ["TaskName"]},
					new DataColumn[] {this.dtsDS.Tables ["SendMailTask"].Columns ["PackageName"], this.dtsDS.Tables ["SendMailTask"].Columns ["TaskName"]}).Nested = true;
				relationNumber++;

				this.dtsDS.Relations.Add ("Task_ActiveScriptTasks", 
					new DataColumn[] {this.dtsDS.Tables ["Task"].Columns ["PackageName"], this.dtsDS.Tables ["Task"].Columns ["TaskName"] },
					new DataColumn[] {this.dtsDS.Tables ["ActiveScriptTask"].Columns ["PackageName"], this.dtsDS.Tables ["ActiveScriptTask"].Columns ["TaskName"]}).Nested = true;
				relationNumber++;

				this.dtsDS.Relations.Add ("Task_BulkInsertTasks", 
					new DataColumn[] {this.dtsDS.Tables ["Task"].Columns ["PackageName"], this.dtsDS.Tables ["Task"].Columns ["TaskName"]},
					new DataColumn[] {this.dtsDS.Tables ["BulkInsertTask"].Columns ["PackageName"], this.dtsDS.Tables ["BulkInsertTask"].Columns ["TaskName"]}).Nested = true;
				relationNumber++;

				this.dtsDS.Relations.Add ("Task_CreateProcessTasks", 
					new DataColumn[] {this.dtsDS.Tables ["Task"].Columns ["PackageName"], this.dtsDS.Tables ["Task"].Columns ["TaskName"]},
					new DataColumn[] {this.dtsDS.Tables ["CreateProcessTask"].Columns ["PackageName"], this.dtsDS.Tables ["CreateProcessTask"].Columns ["TaskName"]}).Nested = true;
				relationNumber++;

				this.dtsDS.Relations.Add ("Task_FTPTasks", 
					new DataColumn[] {this.dtsDS.Tables ["Task"].Columns ["PackageName"], this.dtsDS.Tables ["Task"].Columns ["TaskName"]},
					new DataColumn[] {this.dtsDS.Tables ["FTPTask"].Columns ["PackageName"], this.dtsDS.Tables ["FTPTask"].Columns ["TaskName"]}).Nested = true;
				relationNumber++;
				
				this.dtsDS.Relations.Add ("Task_ExcuteSQLTasks", 
					new DataColumn[] {this.dtsDS.Tables ["Task"].Columns ["PackageName"], this.dtsDS.Tables ["Task"].Columns ["TaskName"]},
					new DataColumn[] {this.dtsDS.Tables ["ExecuteSQLTask"].Columns ["PackageName"], this.dtsDS.Tables ["ExecuteSQLTask"].Columns ["TaskName"]}).Nested = true;
				relationNumber++;			

				this.dtsDS.Relations.Add ("Task_ExcutePackageTasks", 
					new DataColumn[] {this.dtsDS.Tables ["Task"].Columns ["PackageName"], this.dtsDS.Tables ["Task"].Columns ["TaskName"]},
					new DataColumn[] {this.dtsDS.Tables ["ExecutePackageTask"].Columns ["PackageName"], this.dtsDS.Tables ["ExecutePackageTask"].Columns ["TaskName"]}).Nested = true;
				relationNumber++;

				this.dtsDS.Relations.Add ("Task_MessageQueueTasks", 
					new DataColumn[] {this.dtsDS.Tables ["Task"].Columns ["PackageName"], this.dtsDS.Tables ["Task"].Columns ["TaskName"]},
					new DataColumn[] {this.dtsDS.Tables ["MessageQueueTask"].Columns ["PackageName"], this.dtsDS.Tables ["MessageQueueTask"].Columns ["TaskName"]}).Nested = true;
				relationNumber++;

				this.dtsDS.Relations.Add ("Task_DynamicPropertiesTasks", 
					new DataColumn[] {this.dtsDS.Tables ["Task"].Columns ["PackageName"], this.dtsDS.Tables ["Task"].Columns ["TaskName"]},
					new DataColumn[] {this.dtsDS.Tables ["DynamicPropertiesTask"].Columns ["PackageName"], this.dtsDS.Tables ["DynamicPropertiesTask"].Columns ["TaskName"]}).Nested = true;
				relationNumber++;

				this.dtsDS.Relations.Add ("Task_TranferDatabasesTasks", 
					new DataColumn[] {this.dtsDS.Tables ["Task"].Columns ["PackageName"], this.dtsDS.Tables ["Task"].Columns ["TaskName"]},
					new DataColumn[] {this.dtsDS.Tables ["TransferDatabaseTask"].Columns ["PackageName"], this.dtsDS.Tables ["TransferDatabaseTask"].Columns ["TaskName"]}).Nested = true;
				relationNumber++;

				this.dtsDS.Relations.Add ("Task_TranferErrorsTasks", 
					new DataColumn[] {this.dtsDS.Tables ["Task"].Columns ["PackageName"], this.dtsDS.Tables ["Task"].Columns ["TaskName"]},
					new DataColumn[] {this.dtsDS.Tables ["TransferErrorTask"].Columns ["PackageName"], this.dtsDS.Tables ["TransferErrorTask"].Columns ["TaskName"]}).Nested = true;
				relationNumber++;

				this.dtsDS.Relations.Add ("Task_TranferLoginTasks", 
					new DataColumn[] {this.dtsDS.Tables ["Task"].Columns ["PackageName"], this.dtsDS.Tables ["Task"].Columns ["TaskName"]},
					new DataColumn[] {this.dtsDS.Tables ["TransferLoginTask"].Columns ["PackageName"], this.dtsDS.Tables ["TransferLoginTask"].Columns ["TaskName"]}).Nested = true;
				relationNumber++;
				
				this.dtsDS.Relations.Add ("Task_TranferMasterTasks", 
					new DataColumn[] {this.dtsDS.Tables ["Task"].Columns ["PackageName"], this.dtsDS.Tables ["Task"].Columns ["TaskName"]},
					new DataColumn[] {this.dtsDS.Tables ["TransferMasterTask"].Columns ["PackageName"], this.dtsDS.Tables ["TransferMasterTask"].Columns ["TaskName"]}).Nested = true;
				relationNumber++;

				this.dtsDS.Relations.Add ("Task_TranferMSDBTasks", 
					new DataColumn[] {this.dtsDS.Tables ["Task"].Columns ["PackageName"], this.dtsDS.Tables ["Task"].Columns ["TaskName"]},
					new DataColumn[] {this.dtsDS.Tables ["TransferMSDBTask"].Columns ["PackageName"], this.dtsDS.Tables ["TransferMSDBTask"].Columns ["TaskName"]}).Nested = true;
				relationNumber++;

				this.dtsDS.Relations.Add ("Task_TranferObjectTasks", 
					new DataColumn[] {this.dtsDS.Tables ["Task"].Columns ["PackageName"], this.dtsDS.Tables ["Task"].Columns ["TaskName"]},
					new DataColumn[] {this.dtsDS.Tables ["TransferObjectTask"].Columns ["PackageName"], this.dtsDS.Tables ["TransferObjectTask"].Columns ["TaskName"]}).Nested = true;
				relationNumber++;
				
				this.dtsDS.Relations.Add ("Task_DataDrivenQueryTasks", 
					new DataColumn[] {this.dtsDS.Tables ["Task"].Columns ["PackageName"], this.dtsDS.Tables ["Task"].Columns ["TaskName"]},
					new DataColumn[] {this.dtsDS.Tables ["DataDrivenQueryTask"].Columns ["PackageName"], this.dtsDS.Tables ["DataDrivenQueryTask"].Columns ["TaskName"]}).Nested = true;
				relationNumber++;			

				// Data driven query transformations and lookups are nested under their task the
				// same way as for data pump tasks.
				this.dtsDS.Relations.Add ("DataDrivenQueryTask_Transformations", 
					new DataColumn[] {this.dtsDS.Tables ["DataDrivenQueryTask"].Columns ["PackageName"], this.dtsDS.Tables ["DataDrivenQueryTask"].Columns ["TaskName"]},
					new DataColumn[] {this.dtsDS.Tables ["Transformation"].Columns ["PackageName"], this.dtsDS.Tables ["Transformation"].Columns ["TaskName"]}).Nested = true;
				relationNumber++;

				this.dtsDS.Relations.Add ("DataDrivenQueryTask_Lookups", 
					new DataColumn[] {this.dtsDS.Tables ["DataDrivenQueryTask"].Columns ["PackageName"], this.dtsDS.Tables ["DataDrivenQueryTask"].Columns ["TaskName"]},
					new DataColumn[] {this.dtsDS.Tables ["Lookup"].Columns ["PackageName"], this.dtsDS.Tables ["Lookup"].Columns ["TaskName"]}).Nested = true;
				relationNumber++;

				this.dtsDS.Relations.Add ("Task_OlapProcessTasks", 
					new DataColumn[] {this.dtsDS.Tables ["Task"].Columns ["PackageName"], this.dtsDS.Tables ["Task"].Columns ["TaskName"]},
					new DataColumn[] {this.dtsDS.Tables ["OlapProcessTask"].Columns ["PackageName"], this.dtsDS.Tables ["OlapProcessTask"].Columns ["TaskName"]}).Nested = true;
				relationNumber++;

				// The last relation. After it, relationNumber is 23.
				this.dtsDS.Relations.Add ("Task_PredictionTasks", 
					new DataColumn[] {this.dtsDS.Tables ["Task"].Columns ["PackageName"], this.dtsDS.Tables ["Task"].Columns ["TaskName"]},
					new DataColumn[] {this.dtsDS.Tables ["PredictionTask"].Columns ["PackageName"], this.dtsDS.Tables ["PredictionTask"].Columns ["TaskName"]}).Nested = true;
				relationNumber++;

			}
			catch (Exception e)
			{
				// Any failure becomes an ApplicationException carrying the count and the original
				// exception. Relations added before the failure stay in the DataSet.
				throw new ApplicationException ("Error setting up relations on " + relationNumber.ToString(), e);
			}
			//Steps relations
			this.SetupStepsRelations();			
		}

		#endregion 


		#region IDisposable Members

		/// <summary>
		/// Dispose application
		/// </summary>
		public void Dispose()
		{
			// Only drops the reference to the COM application object. It does not release the COM
			// object explicitly.
			this.dts = null;
		}

		#endregion

	}
}
