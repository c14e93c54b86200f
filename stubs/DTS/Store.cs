// Stand-in for SQL Server 2000's DTS package stores: reads structured storage files and SQL Servers (a <server>.dts file in DTS_SERVERS_DIR) kept in this stand-in's plain XML form.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Xml;

namespace DTS
{
	/// <summary>
	/// A store is a Packages root holding one Package element per saved version. Each attribute
	/// of an element sets the same-named property of the object it stands for; a child element
	/// named like a property sets it from its text or, for a collection, adds its children;
	/// any other child element is an item of the one collection of its kind (Connection,
	/// GlobalVariable, Task, Step, PrecedenceConstraint, Transformation, Column, Lookup,
	/// Property, DynamicPropertiesTaskAssignment).
	/// </summary>
	internal static class Store
	{
		const int PackageNotFound = -2147217900;
		const int BadPackagePassword = -2147220454;
		const int LoginFailed = unchecked((int)0x80040E4D);
		const int ServerNotFound = unchecked((int)0x80004005);
		const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		/// <summary>The objects that a Task's CustomTaskID or a Transformation's TransformServerID name.</summary>
		static readonly Dictionary<string, Type> Kinds = new Dictionary<string, Type>
		{
			{ "DTSDataPumpTask", typeof(DataPumpTask) },
			{ "DTSDataDrivenQueryTask", typeof(DataDrivenQueryTask) },
			{ "DTSExecuteSQLTask", typeof(ExecuteSQLTask) },
			{ "DTSActiveScriptTask", typeof(ActiveScriptTask) },
			{ "DTSSendMailTask", typeof(SendMailTask) },
			{ "DTSBulkInsertTask", typeof(BulkInsertTask) },
			{ "DTSCreateProcessTask", typeof(CreateProcessTask) },
			{ "DTSExecutePackageTask", typeof(ExecutePackageTask) },
			{ "DTSTransferObjectsTask", typeof(TransferObjectsTask) },
			{ "DTSFTPTask", typeof(DTSCustTasks.DTSFTPTask) },
			{ "DTSMessageQueueTask", typeof(DTSCustTasks.DTSMessageQueueTask) },
			{ "DTSDynamicPropertiesTask", typeof(DTSCustTasks.DynamicPropertiesTask) },
			{ "OMWCustomTasks.OMWTransferDatabases", typeof(OMWCUSTOMTASKSLib.OMWTransferDatabases) },
			{ "OMWCustomTasks.OMWTransferErrors", typeof(OMWCUSTOMTASKSLib.OMWTransferErrors) },
			{ "OMWCustomTasks.OMWTransferLogins", typeof(OMWCUSTOMTASKSLib.OMWTransferLogins) },
			{ "OMWCustomTasks.OMWTransferMaster", typeof(OMWCUSTOMTASKSLib.OMWTransferMaster) },
			{ "OMWCustomTasks.OMWTransferMSDB", typeof(OMWCUSTOMTASKSLib.OMWTransferMSDB) },
			{ "DTSOlapProcess.Task", typeof(DTSOlapProcess.TaskClass) },
			{ "DTSPrediction.Task", typeof(DTSPrediction.TaskClass) },
			{ "DTSPump.DataPumpTransformScript", typeof(DTSPump.DataPumpTransformScript) },
			{ "DTSPump.DataPumpTransformWriteFile", typeof(DTSPump.DataPumpTransformWriteFile) },
			{ "DTSPump.DataPumpTransformReadFile", typeof(DTSPump.DataPumpTransformReadFile) },
			{ "DTSPump.DataPumpTransformTrimString", typeof(DTSPump.DataPumpTransformTrimString) }
		};

		/// <summary>The Packages root of a storage file.</summary>
		internal static XmlElement OpenFile(string file)
		{
			if (!File.Exists(file))
				throw new FileNotFoundException("The storage file " + file + " does not exist.", file);
			XmlDocument document = new XmlDocument();
			document.Load(file);
			if (document.DocumentElement.Name != "Packages")
				throw new InvalidDataException(file + " is not a DTS storage file: its root is not a Packages element.");
			return document.DocumentElement;
		}

		/// <summary>
		/// The Packages root of a server's file, once the login is let in: a trusted connection
		/// always, a SQL login when a Login element under the root has its name and password.
		/// </summary>
		internal static XmlElement OpenServer(string server, string user, string password, DTSSQLServerStorageFlags flags)
		{
			if (string.IsNullOrEmpty(server) || server == "." || string.Equals(server, "(local)", StringComparison.OrdinalIgnoreCase))
				server = "localhost";
			string folder = Environment.GetEnvironmentVariable("DTS_SERVERS_DIR");
			string file = null;
			if (!string.IsNullOrEmpty(folder) && Directory.Exists(folder))
				foreach (string candidate in Directory.GetFiles(folder, "*.dts"))
					if (string.Equals(Path.GetFileNameWithoutExtension(candidate), server, StringComparison.OrdinalIgnoreCase))
						file = candidate;
			if (file == null)
				throw new COMException("[DBNETLIB][ConnectionOpen (Connect()).]SQL Server " + server + " does not exist or access denied.", ServerNotFound);
			XmlElement root = OpenFile(file);
			if ((flags & DTSSQLServerStorageFlags.DTSSQLStgFlag_UseTrustedConnection) == 0)
			{
				bool known = false;
				foreach (XmlElement login in root.SelectNodes("Login"))
					known |= string.Equals(login.GetAttribute("Name"), user, StringComparison.OrdinalIgnoreCase) && login.GetAttribute("Password") == (password ?? string.Empty);
				if (!known)
					throw new COMException("Login failed for user '" + user + "'.", LoginFailed);
			}
			return root;
		}

		/// <summary>
		/// Reads into the package the version that the ID and version ID name, or when both are
		/// empty the newest version with that name; its password must match if it has one.
		/// </summary>
		internal static void Load(Package2Class package, XmlElement root, string password, string id, string version, string name)
		{
			bool byName = string.IsNullOrEmpty(id) && string.IsNullOrEmpty(version);
			XmlElement found = null;
			foreach (XmlElement element in root.SelectNodes("Package"))
			{
				bool match = byName ? element.GetAttribute("Name") == name
					: (string.IsNullOrEmpty(id) || SameId(element.GetAttribute("PackageID"), id)) && (string.IsNullOrEmpty(version) || SameId(element.GetAttribute("VersionID"), version));
				if (match && (found == null || SaveDate(element) > SaveDate(found)))
					found = element;
			}
			if (found == null)
				throw new COMException("The specified DTS package '" + (byName ? name : (id + " " + version).Trim()) + "' does not exist.", PackageNotFound);
			string own = found.GetAttribute("Password");
			if (own.Length > 0 && own != password)
				throw new COMException("The password given for package '" + found.GetAttribute("Name") + "' is not valid.", BadPackagePassword);
			Read(found, package);
		}

		internal static DateTime SaveDate(XmlElement package)
		{
			DateTime date;
			if (!DateTime.TryParse(package.GetAttribute("VersionSaveDate"), CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
				throw Invalid(package, "needs a VersionSaveDate such as 2004-05-17T09:30:00");
			return date;
		}

		internal static bool SameId(string a, string b)
		{
			return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>Sets from the element the members of each target that has them (null targets are skipped).</summary>
		static void Read(XmlElement element, params object[] targets)
		{
			foreach (XmlAttribute attribute in element.Attributes)
				if (!Set(element, attribute.Name, attribute.Value, targets))
					throw Invalid(element, "has no property " + attribute.Name);
			foreach (XmlNode node in element.ChildNodes)
			{
				XmlElement child = node as XmlElement;
				if (child == null)
					continue;
				List<IList> lists = new List<IList>();
				bool known = false;
				foreach (object target in targets)
				{
					PropertyInfo property = target == null ? null : target.GetType().GetProperty(child.Name, Members);
					if (property != null && typeof(IList).IsAssignableFrom(property.PropertyType))
					{
						foreach (XmlNode item in child.ChildNodes)
							if (item is XmlElement)
								AddItem((IList)property.GetValue(target, null), (XmlElement)item);
						known = true;
					}
					else if (target != null && property == null)
					{
						foreach (PropertyInfo candidate in target.GetType().GetProperties(Members))
							if (typeof(IList).IsAssignableFrom(candidate.PropertyType) && ItemType(candidate.PropertyType).Name.TrimEnd('2') == child.Name)
								lists.Add((IList)candidate.GetValue(target, null));
					}
				}
				// A saved package's scripts and statements end their lines with CR LF, which the
				// XML reader turns into LF.
				if (!known)
					known = Set(element, child.Name, child.InnerText.Replace("\n", "\r\n"), targets);
				if (!known && lists.Count > 1)
					throw Invalid(child, "fits several lists: put it in an element named after the list, such as SourceColumns");
				if (!known && lists.Count == 0)
					throw Invalid(element, "has no property or list for " + child.Name + " elements");
				if (!known)
					AddItem(lists[0], child);
			}
		}

		static bool Set(XmlElement element, string name, string text, object[] targets)
		{
			bool known = false;
			foreach (object target in targets)
			{
				PropertyInfo property = target == null ? null : target.GetType().GetProperty(name, Members);
				if (property == null || !property.CanWrite)
					continue;
				try
				{
					property.SetValue(target, ToType(text, property.PropertyType), null);
				}
				catch (Exception e) when (e is FormatException || e is ArgumentException || e is InvalidCastException || e is OverflowException)
				{
					throw Invalid(element, name + " '" + text + "' is not a " + property.PropertyType.Name);
				}
				known = true;
			}
			return known;
		}

		/// <summary>
		/// A new item of the list, read from the element; a Task gets the custom task its
		/// CustomTaskID names, whose Properties then start with Name and Description, and a
		/// Transformation the transform server its TransformServerID names.
		/// </summary>
		static void AddItem(IList list, XmlElement element)
		{
			Type type = ItemType(list.GetType());
			if (element.Name != type.Name.TrimEnd('2'))
				throw Invalid(element, "does not belong in a list of " + type.Name);
			object item = Activator.CreateInstance(type, true);
			object inner = null;
			Task task = item as Task;
			if (task != null)
				inner = task.CustomTask = Create(element.GetAttribute("CustomTaskID")) as CustomTask;
			Transformation2 transformation = item as Transformation2;
			if (transformation != null)
				inner = transformation.TransformServer = Create(element.GetAttribute("TransformServerID"));
			Read(element, item, inner);
			if (task != null && task.CustomTask != null)
			{
				task.CustomTask.Properties.Insert(0, new Property("Description", task.Description));
				task.CustomTask.Properties.Insert(0, new Property("Name", task.Name));
			}
			list.Add(item);
		}

		static object Create(string kind)
		{
			Type type;
			return Kinds.TryGetValue(kind, out type) ? Activator.CreateInstance(type) : null;
		}

		static Type ItemType(Type list)
		{
			return list.BaseType.GetGenericArguments()[0];
		}

		static object ToType(string text, Type type)
		{
			if (type == typeof(object) || type == typeof(string))
				return text;
			if (type.IsEnum)
				return Enum.Parse(type, text);
			return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
		}

		static Exception Invalid(XmlElement element, string problem)
		{
			string name = element.GetAttribute("Name");
			return new InvalidDataException("DTS store: <" + element.Name + (name.Length > 0 ? " Name=\"" + name + "\"" : string.Empty) + "> " + problem + ".");
		}
	}
}
