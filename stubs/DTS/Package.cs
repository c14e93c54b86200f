// Stand-in for the DTS object library (SQL Server 2000 DTS COM library): the package, its parts, the SQL Server package store and the enums the callers use.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace DTS
{
	public enum DTSIsolationLevel
	{
		DTSIsoLevel_Chaos = 16,
		DTSIsoLevel_Browse = 256,
		DTSIsoLevel_CursorStability = 4096,
		DTSIsoLevel_RepeatableRead = 65536,
		DTSIsoLevel_Isolated = 1048576
	}

	public enum DTSSQLServerStorageFlags
	{
		DTSSQLStgFlag_UseTrustedConnection = 256
	}

	public enum DTSStepExecResult
	{
		DTSStepExecResult_Success = 0,
		DTSStepExecResult_Failure = 1
	}

	public enum DTSStepExecStatus
	{
		DTSStepExecStat_Completed = 4
	}

	[Flags]
	public enum DTSFastLoadOptions
	{
		DTSFastLoad_KeepNulls = 1,
		DTSFastLoad_CheckConstraints = 2,
		DTSFastLoad_TableLock = 4
	}

	public enum DTSTransfer_CopyDataOption
	{
		DTSTransfer_DontCopyData = 0,
		DTSTransfer_ReplaceData = 1,
		DTSTransfer_AppendData = 2
	}

	/// <summary>
	/// These lists index from 0, unlike the DTS library's COM collections, whose Item takes 1 for
	/// the first element.
	/// </summary>
	public class Connections : List<Connection2> { }
	public class GlobalVariables : List<GlobalVariable> { }
	public class Tasks : List<Task> { }
	public class Steps : List<Step> { }
	public class PrecedenceConstraints : List<PrecedenceConstraint> { }
	public class Properties : List<Property> { }
	public class SavedPackages : List<SavedPackageInfo> { }
	public class PackageInfos : List<PackageInfo> { }

	public interface Application
	{
		PackageSQLServer GetPackageSQLServer(string ServerName, string ServerUserName, string ServerPassword, DTSSQLServerStorageFlags Flags);
	}

	public class ApplicationClass : Application
	{
		/// <summary>
		/// Reads a file found through the DTS_SERVERS_DIR variable instead of connecting to a SQL
		/// Server, as the DTS library does.
		/// </summary>
		public PackageSQLServer GetPackageSQLServer(string ServerName, string ServerUserName, string ServerPassword, DTSSQLServerStorageFlags Flags)
		{
			return new PackageSQLServer(Store.OpenServer(ServerName, ServerUserName, ServerPassword, Flags));
		}
	}

	public class PackageSQLServer
	{
		readonly XmlElement root;

		internal PackageSQLServer(XmlElement root)
		{
			this.root = root;
		}

		/// <summary>
		/// Every saved version whose name and ID pass the filters (empty passes all); with
		/// ReturnLatest only the newest version of each package.
		/// </summary>
		public PackageInfos EnumPackageInfos(string PackageNameFilter, bool ReturnLatest, string PackageID)
		{
			PackageInfos infos = new PackageInfos();
			foreach (XmlElement element in root.SelectNodes("Package"))
			{
				PackageInfo info = new PackageInfo(element);
				if (!string.IsNullOrEmpty(PackageNameFilter) && info.Name != PackageNameFilter)
					continue;
				if (!string.IsNullOrEmpty(PackageID) && !Store.SameId(info.PackageID, PackageID))
					continue;
				int older = ReturnLatest ? infos.FindIndex(i => Store.SameId(i.PackageID, info.PackageID)) : -1;
				if (older < 0)
					infos.Add(info);
				else if (info.CreationDate > infos[older].CreationDate)
					infos[older] = info;
			}
			return infos;
		}
	}

	public class PackageInfo
	{
		internal PackageInfo(XmlElement element)
		{
			Name = element.GetAttribute("Name");
			PackageID = element.GetAttribute("PackageID");
			VersionID = element.GetAttribute("VersionID");
			CreationDate = Store.SaveDate(element);
		}

		public string Name { get; private set; }
		public string PackageID { get; private set; }
		public string VersionID { get; private set; }
		/// <summary>The date this version was saved, as the server's package table keeps it.</summary>
		public DateTime CreationDate { get; private set; }
	}

	public class SavedPackageInfo
	{
		internal SavedPackageInfo(XmlElement element)
		{
			PackageName = element.GetAttribute("Name");
			PackageID = element.GetAttribute("PackageID");
			VersionID = element.GetAttribute("VersionID");
			VersionSaveDate = Store.SaveDate(element);
		}

		public string PackageName { get; private set; }
		public string PackageID { get; private set; }
		public string VersionID { get; private set; }
		public DateTime VersionSaveDate { get; private set; }
	}

	public class Package2Class
	{
		public string Name { get; set; }
		public string Description { get; set; }
		public DateTime CreationDate { get; set; }
		public string CreatorComputerName { get; set; }
		public string CreatorName { get; set; }
		public bool AutoCommitTransaction { get; set; }
		public bool FailOnError { get; set; }
		public string LogFileName { get; set; }
		public int MaxConcurrentSteps { get; set; }
		public DTSIsolationLevel TransactionIsolationLevel { get; set; }
		public bool UseOLEDBServiceComponents { get; set; }
		public bool UseTransaction { get; set; }
		public bool WriteCompletionStatusToNTEventLog { get; set; }
		public Connections Connections { get; } = new Connections();
		public GlobalVariables GlobalVariables { get; } = new GlobalVariables();
		public Tasks Tasks { get; } = new Tasks();
		public Steps Steps { get; } = new Steps();

		// Kept by the store for each saved version.
		internal string PackageID { get; set; }
		internal string VersionID { get; set; }
		internal DateTime VersionSaveDate { get; set; }
		internal string Password { get; set; }

		/// <summary>Every saved version in the storage file, in file order.</summary>
		public SavedPackages GetSavedPackageInfos(string UncFileName)
		{
			SavedPackages infos = new SavedPackages();
			foreach (XmlElement element in Store.OpenFile(UncFileName).SelectNodes("Package"))
				infos.Add(new SavedPackageInfo(element));
			return infos;
		}

		/// <summary>
		/// The file is read as plain XML here, where the DTS library reads a structured storage
		/// file.
		/// </summary>
		public void LoadFromStorageFile(string UncFileName, string Password, string PackageID, string VersionID, string Name, ref object pVarPersistStgOfHost)
		{
			Store.Load(this, Store.OpenFile(UncFileName), Password, PackageID, VersionID, Name);
		}

		/// <summary>
		/// Reads the server's file rather than the server itself; the DTS library loads packages
		/// saved on a SQL Server from its msdb database.
		/// </summary>
		public void LoadFromSQLServer(string ServerName, string ServerUserName, string ServerPassword, DTSSQLServerStorageFlags Flags, string PackagePassword, string PackageGuid, string PackageVersionGuid, string PackageName, ref object pVarPersistStgOfHost)
		{
			Store.Load(this, Store.OpenServer(ServerName, ServerUserName, ServerPassword, Flags), PackagePassword, PackageGuid, PackageVersionGuid, PackageName);
		}
	}

	public class Connection2
	{
		public string Name { get; set; }
		public int ID { get; set; }
		public string Catalog { get; set; }
		public string DataSource { get; set; }
		public string Description { get; set; }
		public string UserID { get; set; }
	}

	public class GlobalVariable
	{
		public string Name { get; set; }
		public object Value { get; set; }
	}

	public class Step
	{
		public string Name { get; set; }
		public string Description { get; set; }
		public string TaskName { get; set; }
		public bool AddGlobalVariables { get; set; }
		public bool CloseConnection { get; set; }
		public bool CommitSuccess { get; set; }
		public bool DisableStep { get; set; }
		public bool ExecuteInMainThread { get; set; }
		public string FunctionName { get; set; }
		public bool IsPackageDSORowset { get; set; }
		public bool JoinTransactionIfPresent { get; set; }
		public int RelativePriority { get; set; }
		public bool RollbackFailure { get; set; }
		public string ScriptLanguage { get; set; }
		public string ActiveXScript { get; set; }
		public PrecedenceConstraints PrecedenceConstraints { get; } = new PrecedenceConstraints();
	}

	public class PrecedenceConstraint
	{
		/// <summary>The step that must finish first.</summary>
		public string StepName { get; set; }
		/// <summary>0 success, 1 failure (DTSStepExecResult), 4 completion (DTSStepExecStatus).</summary>
		public int Value { get; set; }
	}

	public class Task
	{
		public string Name { get; set; }
		public string Description { get; set; }
		public string CustomTaskID { get; set; }
		/// <summary>The object of the kind that CustomTaskID names; null for an unknown ID.</summary>
		public CustomTask CustomTask { get; internal set; }
	}

	/// <summary>
	/// What every task kind has. Properties lists Name and Description first, then the task's
	/// Property elements.
	/// </summary>
	public abstract class CustomTask
	{
		public string Name { get; set; }
		public string Description { get; set; }
		public Properties Properties { get; } = new Properties();
	}

	public class Property
	{
		object value;

		public Property()
		{
		}

		internal Property(string name, object value)
		{
			Name = name;
			this.value = value;
		}

		public string Name { get; set; }

		/// <summary>The text read from the file, converted to the named Type when there is one.</summary>
		public object Value
		{
			get
			{
				if (Type == null || value == null)
					return value;
				return Convert.ChangeType(value, System.Type.GetType("System." + Type, true), CultureInfo.InvariantCulture);
			}
			set
			{
				this.value = value;
			}
		}

		/// <summary>A System type name such as Boolean or Int32; none keeps the text.</summary>
		internal string Type { get; set; }
	}
}
