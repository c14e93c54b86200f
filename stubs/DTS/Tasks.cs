// Stand-in for the DTS object library (SQL Server 2000 DTS COM library): the task kinds, data pump transformations and their transform servers.
using System;
using System.Collections.Generic;
using DTS;

namespace DTS
{
	public class Transformations : List<Transformation2> { }
	public class Columns : List<Column> { }
	public class Lookups : List<Lookup> { }

	public class Transformation2
	{
		public string Name { get; set; }
		public string TransformServerID { get; set; }
		/// <summary>The object of the kind that TransformServerID names; null for other kinds.</summary>
		public object TransformServer { get; internal set; }
		public Columns SourceColumns { get; } = new Columns();
		public Columns DestinationColumns { get; } = new Columns();
	}

	public class Column
	{
		public string Name { get; set; }
	}

	public class Lookup
	{
		public string Name { get; set; }
		public int ConnectionID { get; set; }
		public string Query { get; set; }
	}

	public class DataPumpTask : CustomTask
	{
		public int SourceConnectionID { get; set; }
		public string SourceObjectName { get; set; }
		public string SourceSQLStatement { get; set; }
		public int DestinationConnectionID { get; set; }
		public string DestinationObjectName { get; set; }
		public string DestinationSQLStatement { get; set; }
		public string ExceptionFileName { get; set; }
		public string ExceptionFileColumnDelimiter { get; set; }
		public string ExceptionFileRowDelimiter { get; set; }
		public int MaximumErrorCount { get; set; }
		public int FetchBufferSize { get; set; }
		object firstRow, lastRow;
		/// <summary>Numeric variants, as the library hands them back.</summary>
		public object FirstRow { get { return firstRow; } set { firstRow = Convert.ToDecimal(value, System.Globalization.CultureInfo.InvariantCulture); } }
		public object LastRow { get { return lastRow; } set { lastRow = Convert.ToDecimal(value, System.Globalization.CultureInfo.InvariantCulture); } }
		public bool UseFastLoad { get; set; }
		public DTSFastLoadOptions FastLoadOptions { get; set; }
		public bool AllowIdentityInserts { get; set; }
		public int InsertCommitSize { get; set; }
		public Transformations Transformations { get; } = new Transformations();
		public Lookups Lookups { get; } = new Lookups();
	}

	public class DataDrivenQueryTask : CustomTask
	{
		public int SourceConnectionID { get; set; }
		public string SourceObjectName { get; set; }
		public string SourceSQLStatement { get; set; }
		public int DestinationConnectionID { get; set; }
		public string DestinationObjectName { get; set; }
		public string DestinationSQLStatement { get; set; }
		public string ExceptionFileName { get; set; }
		public string ExceptionFileRowDelimiter { get; set; }
		public int FetchBufferSize { get; set; }
		public int MaximumErrorCount { get; set; }
		public int ProgressRowCount { get; set; }
		public string DeleteQuery { get; set; }
		public Columns DeleteQueryColumns { get; } = new Columns();
		public string InsertQuery { get; set; }
		public Columns InsertQueryColumns { get; } = new Columns();
		public string UpdateQuery { get; set; }
		public Columns UpdateQueryColumns { get; } = new Columns();
		public string UserQuery { get; set; }
		public Columns UserQueryColumns { get; } = new Columns();
		public Transformations Transformations { get; } = new Transformations();
		public Lookups Lookups { get; } = new Lookups();
	}

	public class ExecuteSQLTask : CustomTask
	{
		public int ConnectionID { get; set; }
		public int CommandTimeout { get; set; }
		public string SQLStatement { get; set; }
	}

	public class ActiveScriptTask : CustomTask
	{
		public string ScriptLanguage { get; set; }
		public string FunctionName { get; set; }
		public string ActiveXScript { get; set; }
	}

	public class SendMailTask : CustomTask
	{
		public string ToLine { get; set; }
		public string CCLine { get; set; }
		public string Subject { get; set; }
		public string MessageText { get; set; }
	}

	public class BulkInsertTask : CustomTask
	{
		public int ConnectionID { get; set; }
		public string DestinationTableName { get; set; }
		public string DataFile { get; set; }
		public int DataFileType { get; set; }
		public string FormatFile { get; set; }
		public string FieldTerminator { get; set; }
		public string RowTerminator { get; set; }
		public string Codepage { get; set; }
		public int BatchSize { get; set; }
		public int FirstRow { get; set; }
		public int LastRow { get; set; }
		public int MaximumErrors { get; set; }
		public bool CheckConstraints { get; set; }
		public bool KeepIdentity { get; set; }
		public bool KeepNulls { get; set; }
		public bool TableLock { get; set; }
		public string SortedData { get; set; }
	}

	public class CreateProcessTask : CustomTask
	{
		public string ProcessCommandLine { get; set; }
		public int SuccessReturnCode { get; set; }
		public int Timeout { get; set; }
		public bool FailPackageOnTimeout { get; set; }
		public bool TerminateProcessAfterTimeout { get; set; }
	}

	public class ExecutePackageTask : CustomTask
	{
		public string PackageName { get; set; }
		public string PackageID { get; set; }
		public string VersionID { get; set; }
		public string PackagePassword { get; set; }
		public string FileName { get; set; }
		public string ServerName { get; set; }
		public string ServerUserName { get; set; }
		public string ServerPassword { get; set; }
		public bool UseTrustedConnection { get; set; }
		public bool UseRepository { get; set; }
		public string RepositoryDatabaseName { get; set; }
	}

	public class TransferObjectsTask : CustomTask
	{
		public string SourceServer { get; set; }
		public string SourceLogin { get; set; }
		public string SourcePassword { get; set; }
		public bool SourceUseTrustedConnection { get; set; }
		public string SourceDatabase { get; set; }
		public string DestinationServer { get; set; }
		public string DestinationLogin { get; set; }
		public string DestinationPassword { get; set; }
		public bool DestinationUseTrustedConnection { get; set; }
		public string DestinationDatabase { get; set; }
		public bool CopyAllObjects { get; set; }
		public DTSTransfer_CopyDataOption CopyData { get; set; }
		public bool DropDestinationObjectsFirst { get; set; }
		public bool IncludeDependencies { get; set; }
		public bool IncludeLogins { get; set; }
		public bool IncludeUsers { get; set; }
		public string ScriptFileDirectory { get; set; }
		public int ScriptOption { get; set; }
		public int ScriptOptionEx { get; set; }
	}
}

namespace DTSCustTasks
{
	public class DTSFTPTask : CustomTask
	{
		public string SourceSite { get; set; }
		public int SourceLocation { get; set; }
		public string SourceUsername { get; set; }
		public string SourceFilename { get; set; }
		public string DestSite { get; set; }
		public int NumRetriesOnSource { get; set; }
	}

	public interface IDTSMessageQueueTask
	{
		string Name { get; }
		string Description { get; }
		string QueuePath { get; }
		int TaskType { get; }
		int ReceiveMessageType { get; }
		int ReceiveMessageTimeout { get; }
		bool ErrorIfReceiveMessageTimeout { get; }
		bool RemoveFromQueue { get; }
		string SaveDataFileName { get; }
		bool DataFileNonOverwritable { get; }
		string StringCompareValue { get; }
		int StringCompareType { get; }
		string DTSMessagePackageID { get; }
		string DTSMessageVersionID { get; }
		string DTSMessageLineageID { get; }
	}

	public class DTSMessageQueueTask : CustomTask, IDTSMessageQueueTask
	{
		public string QueuePath { get; set; }
		public int TaskType { get; set; }
		public int ReceiveMessageType { get; set; }
		public int ReceiveMessageTimeout { get; set; }
		public bool ErrorIfReceiveMessageTimeout { get; set; }
		public bool RemoveFromQueue { get; set; }
		public string SaveDataFileName { get; set; }
		public bool DataFileNonOverwritable { get; set; }
		public string StringCompareValue { get; set; }
		public int StringCompareType { get; set; }
		public string DTSMessagePackageID { get; set; }
		public string DTSMessageVersionID { get; set; }
		public string DTSMessageLineageID { get; set; }
	}

	public enum DynamicPropertiesTaskSourceType
	{
		DTSDynamicPropertiesSourceType_IniFile = 0,
		DTSDynamicPropertiesSourceType_Query = 1,
		DTSDynamicPropertiesSourceType_GlobalVariable = 2,
		DTSDynamicPropertiesSourceType_EnvironmentVariable = 3,
		DTSDynamicPropertiesSourceType_Constant = 4,
		DTSDynamicPropertiesSourceType_DataFile = 5
	}

	public class DynamicPropertiesTaskAssignments : List<DynamicPropertiesTaskAssignment> { }

	public class DynamicPropertiesTask : CustomTask
	{
		internal DynamicPropertiesTaskAssignments AssignmentList { get; } = new DynamicPropertiesTaskAssignments();

		public DynamicPropertiesTaskAssignments Assignments()
		{
			return AssignmentList;
		}
	}

	public class DynamicPropertiesTaskAssignment
	{
		public string DestinationPropertyID { get; set; }
		public DynamicPropertiesTaskSourceType SourceType { get; set; }
		public string SourceConstantValue { get; set; }
		public string SourceDataFileFileName { get; set; }
		public string SourceEnvironmentVariable { get; set; }
		public string SourceGlobalVariable { get; set; }
		public string SourceIniFileFileName { get; set; }
		public string SourceIniFileKey { get; set; }
		public int SourceQueryConnectionID { get; set; }
		public string SourceQuerySQL { get; set; }
	}
}

namespace OMWCUSTOMTASKSLib
{
	/// <summary>
	/// The source and destination servers shared by the transfer tasks of the Copy Database
	/// Wizard; GetConnectionInfo answers index 0 with the source and 1 with the destination.
	/// </summary>
	public abstract class OMWTransferTask : CustomTask
	{
		internal string SourceServer { get; set; }
		internal string SourceUser { get; set; }
		internal string SourcePassword { get; set; }
		internal int SourceNTAuth { get; set; }
		internal string DestinationServer { get; set; }
		internal string DestinationUser { get; set; }
		internal string DestinationPassword { get; set; }
		internal int DestinationNTAuth { get; set; }

		public void GetConnectionInfo(int index, ref string server, ref string user, ref string password, ref int ntAuth)
		{
			if (index != 0 && index != 1)
				throw new ArgumentOutOfRangeException("index", index, "0 is the source connection and 1 the destination connection.");
			server = index == 0 ? SourceServer : DestinationServer;
			user = index == 0 ? SourceUser : DestinationUser;
			password = index == 0 ? SourcePassword : DestinationPassword;
			ntAuth = index == 0 ? SourceNTAuth : DestinationNTAuth;
		}
	}

	public class OMWTransferDatabases : OMWTransferTask
	{
		public bool Share { get; set; }
	}

	public class OMWTransferErrors : OMWTransferTask
	{
		public bool AllErrors { get; set; }
	}

	public interface IOMWTransferLogins
	{
		string Name { get; }
		string Description { get; }
		bool AllLogins { get; }
		int GetDatabasesCount();
		void GetConnectionInfo(int index, ref string server, ref string user, ref string password, ref int ntAuth);
	}

	public class OMWTransferLogins : OMWTransferTask, IOMWTransferLogins
	{
		public bool AllLogins { get; set; }
		internal int DatabasesCount { get; set; }

		public int GetDatabasesCount()
		{
			return DatabasesCount;
		}
	}

	public class OMWTransferMaster : OMWTransferTask
	{
		public bool AllMaster { get; set; }
	}

	public class OMWTransferMSDB : OMWTransferTask
	{
		public bool AllMSDB { get; set; }
	}
}

namespace DTSOlapProcess
{
	/// <summary>Analysis Services processing task: its values are only in Properties.</summary>
	public class TaskClass : CustomTask { }
}

namespace DTSPrediction
{
	/// <summary>Data mining prediction task: its values are only in Properties.</summary>
	public class TaskClass : CustomTask { }
}

namespace DTSPump
{
	public interface DTSTransformScriptProperties
	{
		string Language { get; }
		string FunctionEntry { get; }
		string Text { get; }
	}

	public interface DTSTransformWriteFileProperties
	{
		bool AppendIfFileExists { get; }
		bool ErrorIfFileExists { get; }
		string FileColumnName { get; }
		string FilePath { get; }
		bool OEMFile { get; }
		bool UnicodeFile { get; }
	}

	public interface DTSTransformReadFileProperties
	{
		bool ErrorIfFileNotFound { get; }
		string FilePath { get; }
		bool OEMFile { get; }
		bool UnicodeFile { get; }
	}

	public interface DTSTransformTrimStringProperties
	{
		bool LowerCaseString { get; }
		bool UpperCaseString { get; }
		bool TrimEmbeddedWhiteSpace { get; }
		bool TrimLeadingWhiteSpace { get; }
		bool TrimTrailingWhiteSpace { get; }
	}

	public class DataPumpTransformScript : DTSTransformScriptProperties
	{
		public string Language { get; set; }
		public string FunctionEntry { get; set; }
		public string Text { get; set; }
	}

	public class DataPumpTransformWriteFile : DTSTransformWriteFileProperties
	{
		public bool AppendIfFileExists { get; set; }
		public bool ErrorIfFileExists { get; set; }
		public string FileColumnName { get; set; }
		public string FilePath { get; set; }
		public bool OEMFile { get; set; }
		public bool UnicodeFile { get; set; }
	}

	public class DataPumpTransformReadFile : DTSTransformReadFileProperties
	{
		public bool ErrorIfFileNotFound { get; set; }
		public string FilePath { get; set; }
		public bool OEMFile { get; set; }
		public bool UnicodeFile { get; set; }
	}

	public class DataPumpTransformTrimString : DTSTransformTrimStringProperties
	{
		public bool LowerCaseString { get; set; }
		public bool UpperCaseString { get; set; }
		public bool TrimEmbeddedWhiteSpace { get; set; }
		public bool TrimLeadingWhiteSpace { get; set; }
		public bool TrimTrailingWhiteSpace { get; set; }
	}
}
