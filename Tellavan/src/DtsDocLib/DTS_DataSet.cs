/*
 * Holds the documentation of one or more packages as a typed DataSet: a table for the package,
 * tables for its tasks of each kind, and tables for connections, steps, the success, failure and
 * completion links between steps, transformations, lookups and property lists. The default
 * constructor builds every table with its columns. Typed fields cache each table, and each table
 * caches its columns. InitVars rebuilds those caches after Clone, after an XML read or binary
 * deserialization has merged in a fresh schema, and when a table is removed or the collection is
 * refreshed. Row properties read through DtsRow.Get, which throws on DBNull, so test an unset
 * column before reading it.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.ComponentModel;
using System.Data;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters;
using DTS;
using DTSCustTasks;
using DTSPump;
using DTSPrediction;
using DTSOlapProcess;
using OMWCUSTOMTASKSLib;
using System.Drawing.Imaging;
using System.Xml;
using System.Xml.Schema;

namespace Tellavan.DtsDocLib
{
    [Serializable()]
    [ToolboxItem(true)]
    [DesignerCategoryAttribute("code")]
    [DebuggerStepThrough()]
    public partial class DTS_DataSet : DataSet
    {
        #region Fields

        /// <summary>
        /// Each field caches the table of the same name held in Tables, so the properties below
        /// need no lookup by name. InitClass writes the fields when the set is built, and InitVars
        /// overwrites them after Clone, reads and removals. A field is null whenever Tables has no
        /// table of that name, or has one that is not of the field's typed class, because InitVars
        /// binds with an "as" cast.
        /// </summary>
        private PackageDataTable tablePackage;
        private TaskDataTable tableTask;
        private ConnectionDataTable tableConnection;
        private StepDataTable tableStep;
        private DataPumpTaskDataTable tableDataPumpTask;
        private PumpTransformationDataTable tablePumpTransformation;
        private SendMailTaskDataTable tableSendMailTask;
        private ActiveScriptTaskDataTable tableActiveScriptTask;
        private BulkInsertTaskDataTable tableBulkInsertTask;
        private CreateProcessTaskDataTable tableCreateProcessTask;
        private FTPTaskDataTable tableFTPTask;
        private ExecuteSQLTaskDataTable tableExecuteSQLTask;
        private ExecutePackageTaskDataTable tableExecutePackageTask;
        private MessageQueueTaskDataTable tableMessageQueueTask;
        private DynamicPropertiesTaskDataTable tableDynamicPropertiesTask;
        private PumpLookupDataTable tablePumpLookup;
        private GlobalVariableDataTable tableGlobalVariable;
        private TransferObjectTaskDataTable tableTransferObjectTask;
        private TransferLoginTaskDataTable tableTransferLoginTask;
        private TransferMSDBTaskDataTable tableTransferMSDBTask;
        private TransferMasterTaskDataTable tableTransferMasterTask;
        private TransferErrorTaskDataTable tableTransferErrorTask;
        private TransferDatabaseTaskDataTable tableTransferDatabaseTask;
        private DataDrivenQueryTaskDataTable tableDataDrivenQueryTask;
        private TransformationDataTable tableTransformation;
        private LookupDataTable tableLookup;
        private OnCompletionCallDataTable tableOnCompletionCall;
        private OnFailureCallDataTable tableOnFailureCall;
        private OnSuccessCallDataTable tableOnSuccessCall;
        private OlapProcessTaskDataTable tableOlapProcessTask;
        private PredictionTaskDataTable tablePredictionTask;
        private DocumentPropertiesDataTable tableDocumentProperties;
        private CustomTaskDataTable tableCustomTask;
        private CustomPropertiesDataTable tableCustomProperties;
        private TransformationPropertiesDataTable tableTransformationProperties;

        #endregion

        #region Properties

        /// <summary>
        /// Gets the Package data table.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public PackageDataTable Package
        {
            // Returns the cached field rather than searching Tables, so it is null when the last
            // XML read or deserialized schema had no Package table. Rows are keyed on PackageName
            // alone. Because the set is not case sensitive, a second package whose name differs
            // only in case, such as "Load" after "LOAD", breaks that key while constraints are
            // enforced.
            get { return tablePackage; }
        }

        /// <summary>
        /// Gets the Task data table.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TaskDataTable Task
        {
            // The Task table is keyed on PackageName plus TaskName. ("P1", "T1") and ("P2", "T1")
            // can both be added, but a second ("P1", "T1") raises a ConstraintException while
            // EnforceConstraints is true.
            get { return tableTask; }
        }

        /// <summary>
        /// Gets the Connection data table.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ConnectionDataTable Connection
        {
            // The Connection table is keyed on PackageName plus ConnectionId, in that order.
            // Rows.Find(new object[] { "P1", 3 }) returns the row for connection 3 of package P1,
            // or null if the package has no such connection.
            get { return tableConnection; }
        }
        /// <summary>
        /// Gets the Step data table.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public StepDataTable Step
        {
            // The Step table is keyed on PackageName plus StepName. The three call tables below
            // refer to steps by these names only; no relation is built between them in this class.
            get { return tableStep; }
        }

        /// <summary>
        /// Gets the DataPumpTask data table.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public DataPumpTaskDataTable DataPumpTask
        {
            // DataPumpTask has no primary key, so nothing stops two rows with the same package and
            // task name. Any uniqueness has to come from the code that fills the table.
            get { return tableDataPumpTask; }
        }

        /// <summary>
        /// Gets the PumpTransformation data table.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public PumpTransformationDataTable PumpTransformation
        {
            // PumpTransformation takes its six string columns from TransformationTable, the same
            // layout the Transformation table uses, so code written against TransformationRowBase
            // reads rows of either table.
            get { return tablePumpTransformation; }
        }

        /// <summary>
        /// Gets the SendMailTask data table.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public SendMailTaskDataTable SendMailTask
        {
            // SendMailTask has seven string columns and no key. Reading any column that was never
            // set throws rather than returning null.
            get { return tableSendMailTask; }
        }

        /// <summary>
        /// Gets the ActiveScriptTask data table.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ActiveScriptTaskDataTable ActiveScriptTask
        {
            // ActiveScriptTask rows are read by position elsewhere, so column order matters. In
            // ItemArray, index 4 holds ActiveXScript and index 5 holds ScriptLanguage.
            get { return tableActiveScriptTask; }
        }
        /// <summary>
        /// Gets the BulkInsertTask data table.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public BulkInsertTaskDataTable BulkInsertTask
        {
            // BulkInsertTask keeps both the numeric ConnectionId and the resolved ConnectionName.
            // The id alone can be turned into a name with a Find on the Connection table's key.
            get { return tableBulkInsertTask; }
        }

        /// <summary>
        /// Gets the CreateProcessTask data table.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public CreateProcessTaskDataTable CreateProcessTask
        {
            // CreateProcessTask stores the command line, the expected return code and the timeout
            // settings. SuccessReturnCode and TimeOut are int columns.
            get { return tableCreateProcessTask; }
        }

        /// <summary>
        /// Gets the FTPTask data table.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public FTPTaskDataTable FTPTask
        {
            // FTPTask holds NumRetriesOnSource as a string, not a number, so read it with the
            // string property and parse it if arithmetic is needed.
            get { return tableFTPTask; }
        }

        /// <summary>
        /// Gets the ExecuteSQLTask data table.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ExecuteSQLTaskDataTable ExecuteSQLTask
        {
            // ExecuteSQLTask pairs a ConnectionId with its ConnectionName, like BulkInsertTask.
            // Timeout is an int column.
            get { return tableExecuteSQLTask; }
        }

        /// <summary>
        /// Gets the ExecutePackageTask data table.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ExecutePackageTaskDataTable ExecutePackageTask
        {
            // ExecutePackageTask describes the package a task runs, by name, id, file, server and
            // repository. UseTrustedConnection and UseRepository are its only bool columns.
            get { return tableExecutePackageTask; }
        }
        /// <summary>
        /// Gets the MessageQueueTask data table.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public MessageQueueTaskDataTable MessageQueueTask
        {
            // MessageQueueTask has sixteen columns. ReceiveMessageTimeout is the only int column;
            // ErrorIfMessageTimeout, RemoveFromQueue and DataFileNonOverwriteable are bool.
            get { return tableMessageQueueTask; }
        }

        /// <summary>
        /// Gets the DynamicPropertiesTask data table.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public DynamicPropertiesTaskDataTable DynamicPropertiesTask
        {
            get { return tableDynamicPropertiesTask; }
        }
        /// <summary>
        /// Gets the PumpLookup data table.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public PumpLookupDataTable PumpLookup
        {
            get { return tablePumpLookup; }
        }

        /// <summary>
        /// Gets the GlobalVariable data table.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GlobalVariableDataTable GlobalVariable
        {
            get { return tableGlobalVariable; }
        }
        /// <summary>
        /// Gets the TransferObjectTask data table.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TransferObjectTaskDataTable TransferObjectTask
        {
            // TransferObjectTask has its own column layout, with SourceServer, SourceLogin and
            // SourceUseTrustedConnection, rather than the TransferTaskTable layout the five other
            // transfer tables share.
            get { return tableTransferObjectTask; }
        }

        /// <summary>
        /// Gets the TransferLoginTask data table.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TransferLoginTaskDataTable TransferLoginTask
        {
            // TransferLoginTask uses the shared TransferTaskTable layout, with AllLogins as the
            // fourth column.
            get { return tableTransferLoginTask; }
        }

        /// <summary>
        /// Gets the TransferMSDBTask data table.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TransferMSDBTaskDataTable TransferMSDBTask
        {
            // Same shared transfer layout as TransferLoginTask; here the fourth column is AllMSDB.
            get { return tableTransferMSDBTask; }
        }

        /// <summary>
        /// Gets the TransferMasterTask data table.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TransferMasterTaskDataTable TransferMasterTask
        {
            // Same shared transfer layout; the fourth column is AllMaster.
            get { return tableTransferMasterTask; }
        }

        /// <summary>
        /// Gets the TransferErrorTask data table.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TransferErrorTaskDataTable TransferErrorTask
        {
            // Same shared transfer layout; the fourth column is AllErrors.
            get { return tableTransferErrorTask; }
        }
        /// <summary>
        /// Gets the TransferDatabaseTask data table.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TransferDatabaseTaskDataTable TransferDatabaseTask
        {
            // Same shared transfer layout; the fourth column is ResolveLogins rather than an
            // "All..." column.
            get { return tableTransferDatabaseTask; }
        }

        /// <summary>
        /// Gets the DataDrivenQueryTask data table.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public DataDrivenQueryTaskDataTable DataDrivenQueryTask
        {
            // DataDrivenQueryTask holds the insert, update, delete and user queries together with
            // the column lists for each, all as strings.
            get { return tableDataDrivenQueryTask; }
        }

        /// <summary>
        /// Gets the Transformation data table.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TransformationDataTable Transformation
        {
            // Transformation has the same six columns as PumpTransformation and differs only in
            // the table name under which it is stored and looked up.
            get { return tableTransformation; }
        }
        /// <summary>
        /// Gets the Lookup data table.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public LookupDataTable Lookup
        {
            // In the Lookup table LookupName is the first column, not PackageName as in most
            // tables. This matters wherever rows are read by position.
            get { return tableLookup; }
        }

        /// <summary>
        /// Gets the OnCompletionCall data table.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public OnCompletionCallDataTable OnCompletionCall
        {
            // OnCompletionCall, OnFailureCall and OnSuccessCall share StepCallTable's three
            // columns. Each row links StepName to TargetStep within one package.
            get { return tableOnCompletionCall; }
        }

        /// <summary>
        /// Gets the OnFailureCall data table.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public OnFailureCallDataTable OnFailureCall
        {
            get { return tableOnFailureCall; }
        }

        /// <summary>
        /// Gets the OnSuccessCall data table.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public OnSuccessCallDataTable OnSuccessCall
        {
            get { return tableOnSuccessCall; }
        }
        /// <summary>
        /// Gets the OlapProcessTask data table.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public OlapProcessTaskDataTable OlapProcessTask
        {
            // OlapProcessTask keeps IncrementallyUpdateDimensions as a bool; its other columns,
            // including TreeKey and ProcessOption, are strings.
            get { return tableOlapProcessTask; }
        }

        /// <summary>
        /// Gets the PredictionTask data table.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public PredictionTaskDataTable PredictionTask
        {
            get { return tablePredictionTask; }
        }

        /// <summary>
        /// Gets the DocumentProperties data table.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public DocumentPropertiesDataTable DocumentProperties
        {
            get { return tableDocumentProperties; }
        }
        /// <summary>
        /// Gets the CustomTask data table.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public CustomTaskDataTable CustomTask
        {
            get { return tableCustomTask; }
        }

        /// <summary>
        /// Gets the CustomProperties data table.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public CustomPropertiesDataTable CustomProperties
        {
            get { return tableCustomProperties; }
        }

        /// <summary>
        /// Gets the TransformationProperties data table.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TransformationPropertiesDataTable TransformationProperties
        {
            // TransformationProperties holds one name and value pair per row with no key, so a
            // property recorded twice for the same transformation stays as two rows.
            get { return tableTransformationProperties; }
        }


        #endregion

        /// <summary>
        /// Copies the schema, not the rows. The cast holds because base.Clone creates the new set
        /// as an instance of the runtime type.
        /// </summary>
        public override DataSet Clone()
        {
            // The cloned tables are new objects, so at this point the typed fields of cln do not
            // refer to cln's own tables.
            DTS_DataSet cln = ((DTS_DataSet)(base.Clone()));
            // Rebinds cln's typed fields and each table's column properties to the cloned objects.
            // Without this, cln.Package would return null or a table of another set.
            cln.InitVars();
            return cln;
        }

        /// <remarks>
        ///Just implementation of abstracted method.
        ///</remarks>
        protected override bool ShouldSerializeTables()
        {
            // Returning false keeps the Tables property content out of designer serialization. The
            // tables are rebuilt by the constructor instead.
            return false;
        }

        /// <remarks>
        ///Just implementation of abstracted method.
        ///</remarks>
        protected override bool ShouldSerializeRelations()
        {
            // Returning false likewise leaves Relations out of designer serialization. Relations
            // are added to each set from outside this class.
            return false;
        }

        /// <remarks>
        ///This is used during the deserelization process
        ///</remarks>
        protected override void ReadXmlSerializable(XmlReader reader)
        {
            // Reset empties Tables. The typed fields are not trusted after this point until the
            // InitVars call at the end rebinds them.
            Reset();
            // A plain DataSet reads the incoming XML first, so its table names, schema and rows
            // can be inspected before anything is copied into this typed set.
            DataSet ds = new DataSet();
            ds.ReadXml(reader);
            // For each known table name present in the input, an empty typed table of that name is
            // added. Its copy constructor brings only table-level settings; columns and rows
            // arrive with the Merge below. A name absent from the input gets no table, so its
            // typed field ends up null.
            if ((ds.Tables["Package"] != null))
            {
                // PackageDataTable's copy constructor does not run InitClass, so no columns and no
                // primary key are created here. Running InitClass would clash with the columns
                // Merge brings in.
                Tables.Add(new PackageDataTable(ds.Tables["Package"]));
            }
            if ((ds.Tables["Task"] != null))
            {
                Tables.Add(new TaskDataTable(ds.Tables["Task"]));
            }
            if ((ds.Tables["Connection"] != null))
            {
                Tables.Add(new ConnectionDataTable(ds.Tables["Connection"]));
            }
            if ((ds.Tables["Step"] != null))
            {
                Tables.Add(new StepDataTable(ds.Tables["Step"]));
            }
            if ((ds.Tables["DataPumpTask"] != null))
            {
                Tables.Add(new DataPumpTaskDataTable(ds.Tables["DataPumpTask"]));
            }
            // PumpTransformation goes through TransformationTable's copy constructor, which also
            // skips column creation, for the same reason.
            if ((ds.Tables["PumpTransformation"] != null))
            {
                Tables.Add(new PumpTransformationDataTable(ds.Tables["PumpTransformation"]));
            }
            if ((ds.Tables["SendMailTask"] != null))
            {
                Tables.Add(new SendMailTaskDataTable(ds.Tables["SendMailTask"]));
            }
            if ((ds.Tables["ActiveScriptTask"] != null))
            {
                Tables.Add(new ActiveScriptTaskDataTable(ds.Tables["ActiveScriptTask"]));
            }
            if ((ds.Tables["BulkInsertTask"] != null))
            {
                Tables.Add(new BulkInsertTaskDataTable(ds.Tables["BulkInsertTask"]));
            }
            if ((ds.Tables["CreateProcessTask"] != null))
            {
                Tables.Add(new CreateProcessTaskDataTable(ds.Tables["CreateProcessTask"]));
            }
            if ((ds.Tables["FTPTask"] != null))
            {
                Tables.Add(new FTPTaskDataTable(ds.Tables["FTPTask"]));
            }
            if ((ds.Tables["ExecuteSQLTask"] != null))
            {
                Tables.Add(new ExecuteSQLTaskDataTable(ds.Tables["ExecuteSQLTask"]));
            }
            if ((ds.Tables["ExecutePackageTask"] != null))
            {
                Tables.Add(new ExecutePackageTaskDataTable(ds.Tables["ExecutePackageTask"]));
            }
            if ((ds.Tables["MessageQueueTask"] != null))
            {
                Tables.Add(new MessageQueueTaskDataTable(ds.Tables["MessageQueueTask"]));
            }
            if ((ds.Tables["DynamicPropertiesTask"] != null))
            {
                Tables.Add(new DynamicPropertiesTaskDataTable(ds.Tables["DynamicPropertiesTask"]));
            }
            if ((ds.Tables["PumpLookup"] != null))
            {
                Tables.Add(new PumpLookupDataTable(ds.Tables["PumpLookup"]));
            }
            if ((ds.Tables["GlobalVariable"] != null))
            {
                Tables.Add(new GlobalVariableDataTable(ds.Tables["GlobalVariable"]));
            }
            // TransferObjectTask uses its own table class, not the shared transfer base, so only
            // its name links it to the input table.
            if ((ds.Tables["TransferObjectTask"] != null))
            {
                Tables.Add(new TransferObjectTaskDataTable(ds.Tables["TransferObjectTask"]));
            }
            // The TransferLoginTask copy constructor passes "AllLogins" as the option name, so
            // InitVars later binds OptionColumn to the merged column of that name.
            if ((ds.Tables["TransferLoginTask"] != null))
            {
                Tables.Add(new TransferLoginTaskDataTable(ds.Tables["TransferLoginTask"]));
            }
            if ((ds.Tables["TransferMSDBTask"] != null))
            {
                Tables.Add(new TransferMSDBTaskDataTable(ds.Tables["TransferMSDBTask"]));
            }
            if ((ds.Tables["TransferMasterTask"] != null))
            {
                Tables.Add(new TransferMasterTaskDataTable(ds.Tables["TransferMasterTask"]));
            }
            if ((ds.Tables["TransferErrorTask"] != null))
            {
                Tables.Add(new TransferErrorTaskDataTable(ds.Tables["TransferErrorTask"]));
            }
            if ((ds.Tables["TransferDatabaseTask"] != null))
            {
                Tables.Add(new TransferDatabaseTaskDataTable(ds.Tables["TransferDatabaseTask"]));
            }
            if ((ds.Tables["DataDrivenQueryTask"] != null))
            {
                Tables.Add(new DataDrivenQueryTaskDataTable(ds.Tables["DataDrivenQueryTask"]));
            }
            if ((ds.Tables["Transformation"] != null))
            {
                Tables.Add(new TransformationDataTable(ds.Tables["Transformation"]));
            }
            if ((ds.Tables["Lookup"] != null))
            {
                Tables.Add(new LookupDataTable(ds.Tables["Lookup"]));
            }
            // The three call tables go through StepCallTable's copy constructor, which adds no
            // columns.
            if ((ds.Tables["OnCompletionCall"] != null))
            {
                Tables.Add(new OnCompletionCallDataTable(ds.Tables["OnCompletionCall"]));
            }
            if ((ds.Tables["OnFailureCall"] != null))
            {
                Tables.Add(new OnFailureCallDataTable(ds.Tables["OnFailureCall"]));
            }
            if ((ds.Tables["OnSuccessCall"] != null))
            {
                Tables.Add(new OnSuccessCallDataTable(ds.Tables["OnSuccessCall"]));
            }
            if ((ds.Tables["OlapProcessTask"] != null))
            {
                Tables.Add(new OlapProcessTaskDataTable(ds.Tables["OlapProcessTask"]));
            }
            if ((ds.Tables["PredictionTask"] != null))
            {
                Tables.Add(new PredictionTaskDataTable(ds.Tables["PredictionTask"]));
            }
            if ((ds.Tables["DocumentProperties"] != null))
            {
                Tables.Add(new DocumentPropertiesDataTable(ds.Tables["DocumentProperties"]));
            }
            if ((ds.Tables["CustomTask"] != null))
            {
                Tables.Add(new CustomTaskDataTable(ds.Tables["CustomTask"]));
            }
            if ((ds.Tables["CustomProperties"] != null))
            {
                Tables.Add(new CustomPropertiesDataTable(ds.Tables["CustomProperties"]));
            }
            if ((ds.Tables["TransformationProperties"] != null))
            {
                Tables.Add(new TransformationPropertiesDataTable(ds.Tables["TransformationProperties"]));
            }
            // The set-level settings are copied from the input, replacing the values InitClass
            // chose. For example, Locale becomes whatever the XML carried, not en-US.
            this.DataSetName = ds.DataSetName;
            this.Prefix = ds.Prefix;
            this.Namespace = ds.Namespace;
            this.Locale = ds.Locale;
            this.CaseSensitive = ds.CaseSensitive;
            // EnforceConstraints is copied before Merge, so constraints arriving with the schema
            // are checked against the merged rows only if the input enabled them.
            this.EnforceConstraints = ds.EnforceConstraints;
            // Merge with MissingSchemaAction.Add fills in the columns and rows the empty typed
            // tables lack. Input tables with unknown names are added as plain DataTables.
            // preserveChanges false lets incoming values overwrite existing ones.
            this.Merge(ds, false, System.Data.MissingSchemaAction.Add);
            // Rebinds every typed field and every column property to the tables and columns that
            // now exist. Properties for columns absent from the input stay null.
            this.InitVars();
        }

        /// <remarks>
        ///This is used during the serilization process
        ///</remarks>
        protected override XmlSchema GetSchemaSerializable()
        {
            // The schema is written to memory and read back, because WriteXmlSchema produces text
            // while this method must return an XmlSchema object.
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            // A null encoding makes XmlTextWriter write UTF-8.
            WriteXmlSchema(new XmlTextWriter(stream, null));
            // The stream has to be rewound after writing. Otherwise the reader starts at the end
            // and finds no schema.
            stream.Position = 0;
            return System.Xml.Schema.XmlSchema.Read(new XmlTextReader(stream), null);
        }
    
		/// <summary>
		/// Builds every table with its columns and keys before any handler is attached, so the many
		/// Tables.Add calls in InitClass never reach SchemaChanged.
		/// </summary>
		public DTS_DataSet()
		{
			// After this call every typed field is non-null and every table has its columns bound.
			InitClass();

            // to resolve bug with relation after fill DataSet with simple DataTable
            CollectionChangeEventHandler schemaChangedHandler = new CollectionChangeEventHandler(SchemaChanged);
            // One handler serves both collections. Removals or refreshes of tables or relations
            // make SchemaChanged rebind the typed fields.
            this.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
		}

		/// <summary>
		/// Deserialization constructor
		/// </summary>
		protected DTS_DataSet(SerializationInfo info, StreamingContext context)
		{
			// Get Schema from Remote Object
			string schemaString = ((string)(info.GetValue("XmlSchema", typeof(string))));

			// A null schema string means no schema came with the serialized data, so the full set
			// is built by InitClass instead.
			if ((schemaString != null)) 
			{
				DataSet ds = new DataSet();
				// Only the schema is read here, so ds has tables and columns but no rows. The rows
				// are read later by GetSerializationData.
				ds.ReadXmlSchema(new XmlTextReader(new System.IO.StringReader(schemaString)));
				// Same pattern as ReadXmlSerializable: an empty typed table is added for each
				// known name found in the schema, and Merge below supplies the columns.
				if ((ds.Tables["Package"] != null)) 
				{
					base.Tables.Add(new PackageDataTable(ds.Tables["Package"]));
				}
				if ((ds.Tables["Task"] != null)) 
				{
					base.Tables.Add(new TaskDataTable(ds.Tables["Task"]));
				}
				if ((ds.Tables["Connection"] != null)) 
				{
					base.Tables.Add(new ConnectionDataTable(ds.Tables["Connection"]));
				}
				if ((ds.Tables["Step"] != null)) 
				{
					base.Tables.Add(new StepDataTable(ds.Tables["Step"]));
				}
				if ((ds.Tables["DataPumpTask"] != null)) 
				{
					base.Tables.Add(new DataPumpTaskDataTable(ds.Tables["DataPumpTask"]));
				}
				if ((ds.Tables["PumpTransformation"] != null)) 
				{
					base.Tables.Add(new PumpTransformationDataTable(ds.Tables["PumpTransformation"]));
				}
				if ((ds.Tables["SendMailTask"] != null)) 
				{
					base.Tables.Add(new SendMailTaskDataTable(ds.Tables["SendMailTask"]));
				}
				if ((ds.Tables["ActiveScriptTask"] != null)) 
				{
					base.Tables.Add(new ActiveScriptTaskDataTable(ds.Tables["ActiveScriptTask"]));
				}
				if ((ds.Tables["BulkInsertTask"] != null)) 
				{
					base.Tables.Add(new BulkInsertTaskDataTable(ds.Tables["BulkInsertTask"]));
				}
				if ((ds.Tables["CreateProcessTask"] != null)) 
				{
					base.Tables.Add(new CreateProcessTaskDataTable(ds.Tables["CreateProcessTask"]));
				}
				if ((ds.Tables["FTPTask"] != null)) 
				{
					base.Tables.Add(new FTPTaskDataTable(ds.Tables["FTPTask"]));
				}
				if ((ds.Tables["ExecuteSQLTask"] != null)) 
				{
					base.Tables.Add(new ExecuteSQLTaskDataTable(ds.Tables["ExecuteSQLTask"]));
				}
				if ((ds.Tables["ExecutePackageTask"] != null)) 
				{
					base.Tables.Add(new ExecutePackageTaskDataTable(ds.Tables["ExecutePackageTask"]));
				}
				if ((ds.Tables["MessageQueueTask"] != null)) 
				{
					base.Tables.Add(new MessageQueueTaskDataTable(ds.Tables["MessageQueueTask"]));
				}
				if ((ds.Tables["DynamicPropertiesTask"] != null)) 
				{
					base.Tables.Add(new DynamicPropertiesTaskDataTable(ds.Tables["DynamicPropertiesTask"]));
				}
				if ((ds.Tables["PumpLookup"] != null)) 
				{
					base.Tables.Add(new PumpLookupDataTable(ds.Tables["PumpLookup"]));
				}
				if ((ds.Tables["GlobalVariable"] != null)) 
				{
					base.Tables.Add(new GlobalVariableDataTable(ds.Tables["GlobalVariable"]));
				}
				if ((ds.Tables["TransferObjectTask"] != null)) 
				{
					base.Tables.Add(new TransferObjectTaskDataTable(ds.Tables["TransferObjectTask"]));
				}
				if ((ds.Tables["TransferLoginTask"] != null)) 
				{
					base.Tables.Add(new TransferLoginTaskDataTable(ds.Tables["TransferLoginTask"]));
				}
				if ((ds.Tables["TransferMSDBTask"] != null)) 
				{
					base.Tables.Add(new TransferMSDBTaskDataTable(ds.Tables["TransferMSDBTask"]));
				}
				if ((ds.Tables["TransferMasterTask"] != null)) 
				{
					base.Tables.Add(new TransferMasterTaskDataTable(ds.Tables["TransferMasterTask"]));
				}
				if ((ds.Tables["TransferErrorTask"] != null)) 
				{
					base.Tables.Add(new TransferErrorTaskDataTable(ds.Tables["TransferErrorTask"]));
				}
				if ((ds.Tables["TransferDatabaseTask"] != null)) 
				{
					base.Tables.Add(new TransferDatabaseTaskDataTable(ds.Tables["TransferDatabaseTask"]));
				}
				if ((ds.Tables["DataDrivenQueryTask"] != null)) 
				{
					base.Tables.Add(new DataDrivenQueryTaskDataTable(ds.Tables["DataDrivenQueryTask"]));
				}
				if ((ds.Tables["Transformation"] != null)) 
				{
					base.Tables.Add(new TransformationDataTable(ds.Tables["Transformation"]));
				}
				if ((ds.Tables["Lookup"] != null)) 
				{
					base.Tables.Add(new LookupDataTable(ds.Tables["Lookup"]));
				}
				if ((ds.Tables["OnCompletionCall"] != null)) 
				{
					base.Tables.Add(new OnCompletionCallDataTable(ds.Tables["OnCompletionCall"]));
				}
				if ((ds.Tables["OnFailureCall"] != null)) 
				{
					base.Tables.Add(new OnFailureCallDataTable(ds.Tables["OnFailureCall"]));
				}
				if ((ds.Tables["OnSuccessCall"] != null)) 
				{
					base.Tables.Add(new OnSuccessCallDataTable(ds.Tables["OnSuccessCall"]));
				}
				if ((ds.Tables["OlapProcessTask"] != null)) 
				{
					base.Tables.Add(new OlapProcessTaskDataTable(ds.Tables["OlapProcessTask"]));
				}
				if ((ds.Tables["PredictionTask"] != null)) 
				{
					base.Tables.Add(new PredictionTaskDataTable(ds.Tables["PredictionTask"]));
				}
				if ((ds.Tables["DocumentProperties"] != null)) 
				{
					base.Tables.Add(new DocumentPropertiesDataTable(ds.Tables["DocumentProperties"]));
				}
				if ((ds.Tables["CustomTask"] != null)) 
				{
					base.Tables.Add(new CustomTaskDataTable(ds.Tables["CustomTask"]));
				}
				if ((ds.Tables["CustomProperties"] != null)) 
				{
					base.Tables.Add(new CustomPropertiesDataTable(ds.Tables["CustomProperties"]));
				}
				if ((ds.Tables["TransformationProperties"] != null)) 
				{
					base.Tables.Add(new TransformationPropertiesDataTable(ds.Tables["TransformationProperties"]));
				}
				// Set-level settings come from the serialized schema rather than the defaults
				// InitClass would set.
				this.DataSetName = ds.DataSetName;
				this.Prefix = ds.Prefix;
				this.Namespace = ds.Namespace;
				this.Locale = ds.Locale;
				this.CaseSensitive = ds.CaseSensitive;
				this.EnforceConstraints = ds.EnforceConstraints;
				// Because ds has no rows, this Merge copies only schema: it adds the missing
				// columns and any unknown tables.
				this.Merge(ds, false, System.Data.MissingSchemaAction.Add);
				// Binds the typed fields and column properties before GetSerializationData fills
				// rows, so the typed rows it creates find their columns.
				this.InitVars();
			}
			else 
			{
				// Without a schema, the standard tables and columns are built, as in the default
				// constructor.
				this.InitClass();
			}
			// Reads the serialized rows into the tables built above, so it must run after them. If
			// it ran earlier, there would be no tables with matching columns to receive the data.
			this.GetSerializationData(info, context);

            // to resolve bug with relation after fill DataSet with simple DataTable
            CollectionChangeEventHandler schemaChangedHandler = new CollectionChangeEventHandler(SchemaChanged);
            // The handler is attached last, as in the default constructor, so the table additions
            // above never trigger SchemaChanged.
            this.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
		}


        #region Set-level setup

        /// <summary>
        /// Creates the typed tables and adds them to Tables. Relations are not made here: DtsManager
        /// adds them by name to each new set, and a second relation of the same name would throw.
        /// </summary>
        private void InitClass()
        {
            // DataSetName becomes the root element name when the set is written as XML.
            this.DataSetName = "DTS_DataSet";
            // An empty Prefix writes elements with no namespace prefix.
            this.Prefix = string.Empty;
            // en-US is fixed here rather than taken from the current thread, so sorting and string
            // comparison in the set do not depend on the machine's culture.
            this.Locale = new System.Globalization.CultureInfo("en-US");
            // With CaseSensitive false, Find, Select and the primary keys compare strings without
            // regard to case. A Find for "load" matches a row keyed "LOAD".
            this.CaseSensitive = false;
            // With constraints enforced, each Rows.Add checks the primary keys at once, so a
            // duplicate or null key fails on the add itself.
            this.EnforceConstraints = true;
            // Each statement creates a table, whose own constructor adds and binds its columns,
            // stores it in the typed field and adds it to Tables in one step. The field and the
            // collection therefore hold the same object.
            base.Tables.Add(this.tablePackage = new PackageDataTable());
            base.Tables.Add(this.tableTask = new TaskDataTable());
            base.Tables.Add(this.tableConnection = new ConnectionDataTable());
            base.Tables.Add(this.tableStep = new StepDataTable());
            // DataPumpTask and the tables after it have no primary key, so duplicate rows are
            // allowed in them.
            base.Tables.Add(this.tableDataPumpTask = new DataPumpTaskDataTable());
            base.Tables.Add(this.tablePumpTransformation = new PumpTransformationDataTable());
            base.Tables.Add(this.tableSendMailTask = new SendMailTaskDataTable());
            base.Tables.Add(this.tableActiveScriptTask = new ActiveScriptTaskDataTable());
            base.Tables.Add(this.tableBulkInsertTask = new BulkInsertTaskDataTable());
            base.Tables.Add(this.tableCreateProcessTask = new CreateProcessTaskDataTable());
            base.Tables.Add(this.tableFTPTask = new FTPTaskDataTable());
            base.Tables.Add(this.tableExecuteSQLTask = new ExecuteSQLTaskDataTable());
            base.Tables.Add(this.tableExecutePackageTask = new ExecutePackageTaskDataTable());
            base.Tables.Add(this.tableMessageQueueTask = new MessageQueueTaskDataTable());
            base.Tables.Add(this.tableDynamicPropertiesTask = new DynamicPropertiesTaskDataTable());
            base.Tables.Add(this.tablePumpLookup = new PumpLookupDataTable());
            base.Tables.Add(this.tableGlobalVariable = new GlobalVariableDataTable());
            // The transfer tables from here to TransferDatabaseTask, apart from TransferObjectTask
            // just above, get their columns from TransferTaskTable.
            base.Tables.Add(this.tableTransferObjectTask = new TransferObjectTaskDataTable());
            base.Tables.Add(this.tableTransferLoginTask = new TransferLoginTaskDataTable());
            base.Tables.Add(this.tableTransferMSDBTask = new TransferMSDBTaskDataTable());
            base.Tables.Add(this.tableTransferMasterTask = new TransferMasterTaskDataTable());
            base.Tables.Add(this.tableTransferErrorTask = new TransferErrorTaskDataTable());
            base.Tables.Add(this.tableTransferDatabaseTask = new TransferDatabaseTaskDataTable());
            base.Tables.Add(this.tableDataDrivenQueryTask = new DataDrivenQueryTaskDataTable());
            base.Tables.Add(this.tableTransformation = new TransformationDataTable());
            base.Tables.Add(this.tableLookup = new LookupDataTable());
            // The three call tables build their columns in StepCallTable.
            base.Tables.Add(this.tableOnCompletionCall = new OnCompletionCallDataTable());
            base.Tables.Add(this.tableOnFailureCall = new OnFailureCallDataTable());
            base.Tables.Add(this.tableOnSuccessCall = new OnSuccessCallDataTable());
            base.Tables.Add(this.tableOlapProcessTask = new OlapProcessTaskDataTable());
            base.Tables.Add(this.tablePredictionTask = new PredictionTaskDataTable());
            base.Tables.Add(this.tableDocumentProperties = new DocumentPropertiesDataTable());
            base.Tables.Add(this.tableCustomTask = new CustomTaskDataTable());
            base.Tables.Add(this.tableCustomProperties = new CustomPropertiesDataTable());
            base.Tables.Add(this.tableTransformationProperties = new TransformationPropertiesDataTable());
        }

        /// <summary>
        /// Points each typed field at the table of that name now in Tables (null when there is none)
        /// and lets the table rebind its columns.
        /// </summary>
        internal void InitVars()
        {
            // Each line follows one pattern: look the table up by name, cast with "as" so a
            // missing table or one of another type gives null instead of throwing, and, if
            // present, let the table rebind its own column properties.
            this.tablePackage = base.Tables["Package"] as PackageDataTable; if (this.tablePackage != null) this.tablePackage.InitVars();
            this.tableTask = base.Tables["Task"] as TaskDataTable; if (this.tableTask != null) this.tableTask.InitVars();
            this.tableConnection = base.Tables["Connection"] as ConnectionDataTable; if (this.tableConnection != null) this.tableConnection.InitVars();
            this.tableStep = base.Tables["Step"] as StepDataTable; if (this.tableStep != null) this.tableStep.InitVars();
            this.tableDataPumpTask = base.Tables["DataPumpTask"] as DataPumpTaskDataTable; if (this.tableDataPumpTask != null) this.tableDataPumpTask.InitVars();
            this.tablePumpTransformation = base.Tables["PumpTransformation"] as PumpTransformationDataTable; if (this.tablePumpTransformation != null) this.tablePumpTransformation.InitVars();
            this.tableSendMailTask = base.Tables["SendMailTask"] as SendMailTaskDataTable; if (this.tableSendMailTask != null) this.tableSendMailTask.InitVars();
            this.tableActiveScriptTask = base.Tables["ActiveScriptTask"] as ActiveScriptTaskDataTable; if (this.tableActiveScriptTask != null) this.tableActiveScriptTask.InitVars();
            this.tableBulkInsertTask = base.Tables["BulkInsertTask"] as BulkInsertTaskDataTable; if (this.tableBulkInsertTask != null) this.tableBulkInsertTask.InitVars();
            this.tableCreateProcessTask = base.Tables["CreateProcessTask"] as CreateProcessTaskDataTable; if (this.tableCreateProcessTask != null) this.tableCreateProcessTask.InitVars();
            this.tableFTPTask = base.Tables["FTPTask"] as FTPTaskDataTable; if (this.tableFTPTask != null) this.tableFTPTask.InitVars();
            this.tableExecuteSQLTask = base.Tables["ExecuteSQLTask"] as ExecuteSQLTaskDataTable; if (this.tableExecuteSQLTask != null) this.tableExecuteSQLTask.InitVars();
            this.tableExecutePackageTask = base.Tables["ExecutePackageTask"] as ExecutePackageTaskDataTable; if (this.tableExecutePackageTask != null) this.tableExecutePackageTask.InitVars();
            this.tableMessageQueueTask = base.Tables["MessageQueueTask"] as MessageQueueTaskDataTable; if (this.tableMessageQueueTask != null) this.tableMessageQueueTask.InitVars();
            this.tableDynamicPropertiesTask = base.Tables["DynamicPropertiesTask"] as DynamicPropertiesTaskDataTable; if (this.tableDynamicPropertiesTask != null) this.tableDynamicPropertiesTask.InitVars();
            this.tablePumpLookup = base.Tables["PumpLookup"] as PumpLookupDataTable; if (this.tablePumpLookup != null) this.tablePumpLookup.InitVars();
            this.tableGlobalVariable = base.Tables["GlobalVariable"] as GlobalVariableDataTable; if (this.tableGlobalVariable != null) this.tableGlobalVariable.InitVars();
            this.tableTransferObjectTask = base.Tables["TransferObjectTask"] as TransferObjectTaskDataTable; if (this.tableTransferObjectTask != null) this.tableTransferObjectTask.InitVars();
            this.tableTransferLoginTask = base.Tables["TransferLoginTask"] as TransferLoginTaskDataTable; if (this.tableTransferLoginTask != null) this.tableTransferLoginTask.InitVars();
            this.tableTransferMSDBTask = base.Tables["TransferMSDBTask"] as TransferMSDBTaskDataTable; if (this.tableTransferMSDBTask != null) this.tableTransferMSDBTask.InitVars();
            this.tableTransferMasterTask = base.Tables["TransferMasterTask"] as TransferMasterTaskDataTable; if (this.tableTransferMasterTask != null) this.tableTransferMasterTask.InitVars();
            this.tableTransferErrorTask = base.Tables["TransferErrorTask"] as TransferErrorTaskDataTable; if (this.tableTransferErrorTask != null) this.tableTransferErrorTask.InitVars();
            this.tableTransferDatabaseTask = base.Tables["TransferDatabaseTask"] as TransferDatabaseTaskDataTable; if (this.tableTransferDatabaseTask != null) this.tableTransferDatabaseTask.InitVars();
            this.tableDataDrivenQueryTask = base.Tables["DataDrivenQueryTask"] as DataDrivenQueryTaskDataTable; if (this.tableDataDrivenQueryTask != null) this.tableDataDrivenQueryTask.InitVars();
            this.tableTransformation = base.Tables["Transformation"] as TransformationDataTable; if (this.tableTransformation != null) this.tableTransformation.InitVars();
            this.tableLookup = base.Tables["Lookup"] as LookupDataTable; if (this.tableLookup != null) this.tableLookup.InitVars();
            this.tableOnCompletionCall = base.Tables["OnCompletionCall"] as OnCompletionCallDataTable; if (this.tableOnCompletionCall != null) this.tableOnCompletionCall.InitVars();
            this.tableOnFailureCall = base.Tables["OnFailureCall"] as OnFailureCallDataTable; if (this.tableOnFailureCall != null) this.tableOnFailureCall.InitVars();
            this.tableOnSuccessCall = base.Tables["OnSuccessCall"] as OnSuccessCallDataTable; if (this.tableOnSuccessCall != null) this.tableOnSuccessCall.InitVars();
            this.tableOlapProcessTask = base.Tables["OlapProcessTask"] as OlapProcessTaskDataTable; if (this.tableOlapProcessTask != null) this.tableOlapProcessTask.InitVars();
            this.tablePredictionTask = base.Tables["PredictionTask"] as PredictionTaskDataTable; if (this.tablePredictionTask != null) this.tablePredictionTask.InitVars();
            this.tableDocumentProperties = base.Tables["DocumentProperties"] as DocumentPropertiesDataTable; if (this.tableDocumentProperties != null) this.tableDocumentProperties.InitVars();
            this.tableCustomTask = base.Tables["CustomTask"] as CustomTaskDataTable; if (this.tableCustomTask != null) this.tableCustomTask.InitVars();
            this.tableCustomProperties = base.Tables["CustomProperties"] as CustomPropertiesDataTable; if (this.tableCustomProperties != null) this.tableCustomProperties.InitVars();
            this.tableTransformationProperties = base.Tables["TransformationProperties"] as TransformationPropertiesDataTable; if (this.tableTransformationProperties != null) this.tableTransformationProperties.InitVars();
        }

        /// <summary>
        /// A table removed from the set, or a cleared collection, would leave a typed field pointing
        /// at a table the set no longer holds; InitVars rebinds the fields to what is there now.
        /// </summary>
        private void SchemaChanged(object sender, CollectionChangeEventArgs e)
        {
            // Only Remove and Refresh matter. Refresh is raised when a collection is cleared, as
            // DataSet.Reset does. An added table is not bound here, even under a known name, until
            // InitVars is called again.
            if (e.Action == CollectionChangeAction.Remove || e.Action == CollectionChangeAction.Refresh)
            {
                // Rebinds every field, not just the one affected. The cost is one lookup per
                // table.
                this.InitVars();
            }
        }

        /// <summary>
        /// The settings part of the typed tables' copy constructors: CaseSensitive, Locale and
        /// Namespace are taken only where they differ from the source's DataSet, which must exist.
        /// </summary>
        internal static void CopyTableSettings(DataTable target, DataTable table)
        {
            // The flag is copied only when the source table overrides its DataSet. If both are
            // false, the target keeps following the set it joins.
            if (table.CaseSensitive != table.DataSet.CaseSensitive)
            {
                target.CaseSensitive = table.CaseSensitive;
            }
            // Cultures are compared by name. A source table in fr-FR inside an en-US set passes
            // fr-FR to the target, while a source in en-US leaves the target inheriting.
            if (table.Locale.ToString() != table.DataSet.Locale.ToString())
            {
                target.Locale = table.Locale;
            }
            // Namespace is copied only when the table set its own. Otherwise the target takes the
            // namespace of the set it joins.
            if (table.Namespace != table.DataSet.Namespace)
            {
                target.Namespace = table.Namespace;
            }
            // The remaining settings are copied unconditionally, because DataTable does not
            // inherit them from its DataSet.
            target.Prefix = table.Prefix;
            // MinimumCapacity only presizes row storage. It does not limit how many rows can be
            // added.
            target.MinimumCapacity = table.MinimumCapacity;
            target.DisplayExpression = table.DisplayExpression;
        }

        #endregion

        #region Row change delegates

        /// <summary>
        /// Handler signatures that pair the sender with a row-change event object, one per table
        /// named in each delegate.
        /// </summary>
        public delegate void PumpLookupRowChangeEventHandler(object sender, PumpLookupRowChangeEvent e);
        public delegate void DynamicPropertiesTaskRowChangeEventHandler(object sender, DynamicPropertiesTaskRowChangeEvent e);
        public delegate void GlobalVariableRowChangeEventHandler(object sender, GlobalVariableRowChangeEvent e);
        public delegate void PredictionTaskRowChangeEventHandler(object sender, PredictionTaskRowChangeEvent e);
        public delegate void DocumentPropertiesRowChangeEventHandler(object sender, DocumentPropertiesRowChangeEvent e);
        public delegate void CustomTaskRowChangeEventHandler(object sender, CustomTaskRowChangeEvent e);
        public delegate void CustomPropertiesRowChangeEventHandler(object sender, CustomPropertiesRowChangeEvent e);

        #endregion

        #region Shared bases of the typed tables below

        /// <summary>
        /// Base of the typed tables below: copy constructor, Count, indexer, enumerator, Clone and
        /// row type. Each table adds its columns in InitClass and binds them by name in InitVars.
        /// </summary>
        [DebuggerStepThrough()]
        public abstract class DtsTable<TRow> : DataTable, System.Collections.IEnumerable where TRow : DataRow
        {
            /// <summary>
            /// Used when the set builds its own tables. The concrete table's constructor then adds
            /// the columns.
            /// </summary>
            protected DtsTable(string name) : base(name) { }

            /// <summary>
            /// Used when a table is rebuilt from XML or a serialized schema. Only the name and
            /// settings are taken from the source, and columns arrive later through Merge.
            /// </summary>
            protected DtsTable(DataTable table) : base(table.TableName)
            {
                // The source table must belong to a DataSet, since CopyTableSettings reads the
                // source's DataSet settings.
                DTS_DataSet.CopyTableSettings(this, table);
            }

            /// <summary>
            /// Browsable(false) hides Count from property grids.
            /// </summary>
            [Browsable(false)]
            public int Count
            {
                // Counts every row in the collection, including rows marked Deleted that have not
                // yet been accepted.
                get { return this.Rows.Count; }
            }

            /// <summary>
            /// Gives the row at the index already cast to the typed row. An index outside
            /// 0..Count-1 throws from the row collection.
            /// </summary>
            public TRow this[int index]
            {
                get { return (TRow)this.Rows[index]; }
            }

            /// <summary>
            /// Makes foreach over the table walk its rows directly. Each item is a DataRow typed as
            /// object, so a foreach variable of the row type casts each item.
            /// </summary>
            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Each table binds its column properties by name here. Clone and the set-level
            /// InitVars call it whenever the column objects may have changed.
            /// </summary>
            internal abstract void InitVars();

            /// <summary>
            /// DataTable.Clone copies columns but not rows. The cast holds because the clone is an
            /// instance of the runtime type.
            /// </summary>
            public override DataTable Clone()
            {
                DtsTable<TRow> cln = (DtsTable<TRow>)base.Clone();
                // The clone's columns are new objects, so its column properties must be rebound.
                // Otherwise they would still point at this table's columns.
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// Tells DataTable which row type to use. NewRowFromBuilder in each concrete table
            /// creates the matching instance.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(TRow);
            }
        }

        /// <summary>
        /// Base of the typed rows below. Get reads a column and turns DBNull into
        /// StrongTypingException, as the getters of the other typed rows do.
        /// </summary>
        [DebuggerStepThrough()]
        public abstract class DtsRow<TTable> : DataRow where TTable : DataTable
        {
            /// <summary>
            /// The owning table, cast once so row properties can reach its column properties
            /// without a cast on every access.
            /// </summary>
            protected readonly TTable tbl;

            protected DtsRow(DataRowBuilder rb) : base(rb)
            {
                // Rows are only created through their own table's NewRowFromBuilder, so this cast
                // holds. For example, a TransferLoginTaskRow is built by
                // TransferLoginTaskDataTable, which is a TransferTaskTable<TransferLoginTaskRow>.
                this.tbl = (TTable)this.Table;
            }

            /// <summary>
            /// Reads the current value of the column. If the column property is null because the
            /// table had no column of that name, the read fails rather than returning a default.
            /// </summary>
            protected T Get<T>(DataColumn column)
            {
                object value = this[column];
                // A column never set on a new row holds DBNull. For example, reading CreationDate
                // on a PackageRow built without one lands here. Test row.IsNull(column) before
                // reading.
                if (value is DBNull)
                {
                    throw new StrongTypingException("Cannot get value because it is DBNull.", null);
                }
                // An unboxing cast, so T must match the column's DataType exactly. Get<int> works
                // on an int column, but Get<long> on the same column throws InvalidCastException.
                return (T)value;
            }
        }

        /// <summary>
        /// Columns shared by the five SQL Server transfer tasks; they differ only in the name of
        /// the fourth column (the task's "all ..." or resolve option).
        /// </summary>
        [DebuggerStepThrough()]
        public abstract class TransferTaskTable<TRow> : DtsTable<TRow> where TRow : DataRow
        {
            /// <summary>
            /// Names the fourth column, which is the only column that differs between the five
            /// transfer tables. It is set once in each constructor.
            /// </summary>
            private readonly string optionName;

            /// <summary>
            /// Shared by the five transfer tables when the set builds them. The subclass supplies
            /// the table name and the option column name.
            /// </summary>
            protected TransferTaskTable(string name, string optionName) : base(name)
            {
                // Must be assigned before InitClass, which adds a column under this name. Called
                // earlier, InitClass would read a null name.
                this.optionName = optionName;
                // Columns are added here, in the base, because InitClass is private and the
                // subclasses only pass names.
                this.InitClass();
            }

            /// <summary>
            /// Copy path: no columns are created. The same option name must still be stored, so
            /// InitVars finds the column that Merge adds later.
            /// </summary>
            protected TransferTaskTable(DataTable table, string optionName) : base(table)
            {
                this.optionName = optionName;
            }

            /// <summary>
            /// Set only by InitVars. Each stays null if the table has no column of that name.
            /// </summary>
            internal DataColumn PackageNameColumn { get; private set; }
            internal DataColumn TaskNameColumn { get; private set; }
            internal DataColumn DescriptionColumn { get; private set; }
            internal DataColumn OptionColumn { get; private set; }
            internal DataColumn SourceServerNameColumn { get; private set; }
            internal DataColumn SourceUserNameColumn { get; private set; }
            internal DataColumn SourcePasswordColumn { get; private set; }
            internal DataColumn SourceNTAuthColumn { get; private set; }
            internal DataColumn DestinationServerNameColumn { get; private set; }
            internal DataColumn DestinationUserNameColumn { get; private set; }
            internal DataColumn DestinationPasswordColumn { get; private set; }
            internal DataColumn DestinationNTAuthColumn { get; private set; }

            /// <summary>
            /// Binds by column name, so each property points at the right column whatever position
            /// Merge put it in.
            /// </summary>
            internal override void InitVars()
            {
                this.PackageNameColumn = this.Columns["PackageName"];
                this.TaskNameColumn = this.Columns["TaskName"];
                this.DescriptionColumn = this.Columns["Description"];
                // The only lookup that varies by subclass. For TransferDatabaseTask it finds
                // "ResolveLogins".
                this.OptionColumn = this.Columns[this.optionName];
                this.SourceServerNameColumn = this.Columns["SourceServerName"];
                this.SourceUserNameColumn = this.Columns["SourceUserName"];
                this.SourcePasswordColumn = this.Columns["SourcePassword"];
                this.SourceNTAuthColumn = this.Columns["SourceNTAuth"];
                this.DestinationServerNameColumn = this.Columns["DestinationServerName"];
                this.DestinationUserNameColumn = this.Columns["DestinationUserName"];
                this.DestinationPasswordColumn = this.Columns["DestinationPassword"];
                this.DestinationNTAuthColumn = this.Columns["DestinationNTAuth"];
            }

            /// <summary>
            /// Adds twelve columns in a fixed order. The option column is always fourth, right
            /// after Description.
            /// </summary>
            private void InitClass()
            {
                this.Columns.Add("PackageName", typeof(string));
                this.Columns.Add("TaskName", typeof(string));
                this.Columns.Add("Description", typeof(string));
                // The option column is typed string in all five tables, even where its name reads
                // like a yes or no setting.
                this.Columns.Add(this.optionName, typeof(string));
                this.Columns.Add("SourceServerName", typeof(string));
                this.Columns.Add("SourceUserName", typeof(string));
                this.Columns.Add("SourcePassword", typeof(string));
                // The two NTAuth columns are ints, not bools, so they are read with Get<int>.
                this.Columns.Add("SourceNTAuth", typeof(int));
                this.Columns.Add("DestinationServerName", typeof(string));
                this.Columns.Add("DestinationUserName", typeof(string));
                this.Columns.Add("DestinationPassword", typeof(string));
                this.Columns.Add("DestinationNTAuth", typeof(int));
                // Binding comes after all columns exist, so none of the properties is null when a
                // table is built this way.
                this.InitVars();
            }
        }

        /// <summary>
        /// Row base for the five transfer tables. Its properties read the column properties of the
        /// shared table base, so every transfer row exposes the same twelve values.
        /// </summary>
        [DebuggerStepThrough()]
        public abstract class TransferTaskRowBase<TRow> : DtsRow<TransferTaskTable<TRow>> where TRow : DataRow
        {
            protected TransferTaskRowBase(DataRowBuilder rb) : base(rb) { }

            /// <summary>
            /// Each property reads or writes through the bound column. Reading a value that was
            /// never set throws StrongTypingException.
            /// </summary>
            public string PackageName { get { return Get<string>(tbl.PackageNameColumn); } set { this[tbl.PackageNameColumn] = value; } }
            public string TaskName { get { return Get<string>(tbl.TaskNameColumn); } set { this[tbl.TaskNameColumn] = value; } }
            public string Description { get { return Get<string>(tbl.DescriptionColumn); } set { this[tbl.DescriptionColumn] = value; } }
            /// <summary>
            /// Protected so that each concrete row can expose it under the name its table gives the
            /// column, for example AllLogins or ResolveLogins.
            /// </summary>
            protected string Option { get { return Get<string>(tbl.OptionColumn); } set { this[tbl.OptionColumn] = value; } }
            public string SourceServerName { get { return Get<string>(tbl.SourceServerNameColumn); } set { this[tbl.SourceServerNameColumn] = value; } }
            public string SourceUserName { get { return Get<string>(tbl.SourceUserNameColumn); } set { this[tbl.SourceUserNameColumn] = value; } }
            public string SourcePassword { get { return Get<string>(tbl.SourcePasswordColumn); } set { this[tbl.SourcePasswordColumn] = value; } }
            /// <summary>
            /// Read as an int. A row whose SourceNTAuth was never set throws on read instead of
            /// returning 0.
            /// </summary>
            public int SourceNTAuth { get { return Get<int>(tbl.SourceNTAuthColumn); } set { this[tbl.SourceNTAuthColumn] = value; } }
            public string DestinationServerName { get { return Get<string>(tbl.DestinationServerNameColumn); } set { this[tbl.DestinationServerNameColumn] = value; } }
            public string DestinationUserName { get { return Get<string>(tbl.DestinationUserNameColumn); } set { this[tbl.DestinationUserNameColumn] = value; } }
            public string DestinationPassword { get { return Get<string>(tbl.DestinationPasswordColumn); } set { this[tbl.DestinationPasswordColumn] = value; } }
            public int DestinationNTAuth { get { return Get<int>(tbl.DestinationNTAuthColumn); } set { this[tbl.DestinationNTAuthColumn] = value; } }
        }

        /// <summary>
        /// Columns shared by OnSuccessCall, OnFailureCall and OnCompletionCall: the step a
        /// precedence starts from and the step it leads to.
        /// </summary>
        [DebuggerStepThrough()]
        public abstract class StepCallTable<TRow> : DtsTable<TRow> where TRow : DataRow
        {
            /// <summary>
            /// Builds the three columns when the set constructs the table itself.
            /// </summary>
            protected StepCallTable(string name) : base(name)
            {
                this.InitClass();
            }

            /// <summary>
            /// Copy path: no columns here. Merge adds them, and the set-level InitVars binds them.
            /// </summary>
            protected StepCallTable(DataTable table) : base(table) { }

            /// <summary>
            /// Set by InitVars. Each is null if the table lacks a column of that name.
            /// </summary>
            internal DataColumn PackageNameColumn { get; private set; }
            internal DataColumn StepNameColumn { get; private set; }
            internal DataColumn TargetStepColumn { get; private set; }

            /// <summary>
            /// Binds the three columns by name.
            /// </summary>
            internal override void InitVars()
            {
                this.PackageNameColumn = this.Columns["PackageName"];
                this.StepNameColumn = this.Columns["StepName"];
                this.TargetStepColumn = this.Columns["TargetStep"];
            }

            /// <summary>
            /// There is no primary key, so a step may call the same target more than once and each
            /// link stays as its own row.
            /// </summary>
            private void InitClass()
            {
                this.Columns.Add("PackageName", typeof(string));
                this.Columns.Add("StepName", typeof(string));
                this.Columns.Add("TargetStep", typeof(string));
                // Binds right after the columns exist, so rows created on a newly built table can
                // read and write at once.
                this.InitVars();
            }
        }

        /// <summary>
        /// Row base for the three call tables. The concrete rows add nothing, so all three expose
        /// PackageName, StepName and TargetStep the same way.
        /// </summary>
        [DebuggerStepThrough()]
        public abstract class StepCallRowBase<TRow> : DtsRow<StepCallTable<TRow>> where TRow : DataRow
        {
            protected StepCallRowBase(DataRowBuilder rb) : base(rb) { }

            /// <summary>
            /// TargetStep is the step the link leads to and StepName the step it starts from. Both
            /// are plain names, checked against nothing.
            /// </summary>
            public string PackageName { get { return Get<string>(tbl.PackageNameColumn); } set { this[tbl.PackageNameColumn] = value; } }
            public string StepName { get { return Get<string>(tbl.StepNameColumn); } set { this[tbl.StepNameColumn] = value; } }
            public string TargetStep { get { return Get<string>(tbl.TargetStepColumn); } set { this[tbl.TargetStepColumn] = value; } }
        }

        /// <summary>
        /// Columns shared by PumpTransformation (Data Pump) and Transformation (Data Driven Query).
        /// </summary>
        [DebuggerStepThrough()]
        public abstract class TransformationTable<TRow> : DtsTable<TRow> where TRow : DataRow
        {
            /// <summary>
            /// Builds the six columns when the set constructs PumpTransformation or Transformation
            /// itself.
            /// </summary>
            protected TransformationTable(string name) : base(name)
            {
                this.InitClass();
            }

            /// <summary>
            /// Copy path: no columns; Merge supplies them.
            /// </summary>
            protected TransformationTable(DataTable table) : base(table) { }

            /// <summary>
            /// Set by InitVars. Each is null if the table lacks a column of that name.
            /// </summary>
            internal DataColumn PackageNameColumn { get; private set; }
            internal DataColumn TaskNameColumn { get; private set; }
            internal DataColumn TransformationNameColumn { get; private set; }
            internal DataColumn TransformationTypeColumn { get; private set; }
            internal DataColumn SourceColumnsColumn { get; private set; }
            internal DataColumn DestinationColumnsColumn { get; private set; }

            /// <summary>
            /// Binds the six columns by name.
            /// </summary>
            internal override void InitVars()
            {
                this.PackageNameColumn = this.Columns["PackageName"];
                this.TaskNameColumn = this.Columns["TaskName"];
                this.TransformationNameColumn = this.Columns["TransformationName"];
                this.TransformationTypeColumn = this.Columns["TransformationType"];
                this.SourceColumnsColumn = this.Columns["SourceColumns"];
                this.DestinationColumnsColumn = this.Columns["DestinationColumns"];
            }

            /// <summary>
            /// All six columns are strings and there is no key. SourceColumns and
            /// DestinationColumns each hold a column list as one text value.
            /// </summary>
            private void InitClass()
            {
                this.Columns.Add("PackageName", typeof(string));
                this.Columns.Add("TaskName", typeof(string));
                this.Columns.Add("TransformationName", typeof(string));
                this.Columns.Add("TransformationType", typeof(string));
                this.Columns.Add("SourceColumns", typeof(string));
                this.Columns.Add("DestinationColumns", typeof(string));
                this.InitVars();
            }
        }

        /// <summary>
        /// Row base for PumpTransformation and Transformation rows. Neither concrete row adds
        /// members.
        /// </summary>
        [DebuggerStepThrough()]
        public abstract class TransformationRowBase<TRow> : DtsRow<TransformationTable<TRow>> where TRow : DataRow
        {
            protected TransformationRowBase(DataRowBuilder rb) : base(rb) { }

            public string PackageName { get { return Get<string>(tbl.PackageNameColumn); } set { this[tbl.PackageNameColumn] = value; } }
            public string TaskName { get { return Get<string>(tbl.TaskNameColumn); } set { this[tbl.TaskNameColumn] = value; } }
            public string TransformationName { get { return Get<string>(tbl.TransformationNameColumn); } set { this[tbl.TransformationNameColumn] = value; } }
            public string TransformationType { get { return Get<string>(tbl.TransformationTypeColumn); } set { this[tbl.TransformationTypeColumn] = value; } }
            public string SourceColumns { get { return Get<string>(tbl.SourceColumnsColumn); } set { this[tbl.SourceColumnsColumn] = value; } }
            public string DestinationColumns { get { return Get<string>(tbl.DestinationColumnsColumn); } set { this[tbl.DestinationColumnsColumn] = value; } }
        }

        #endregion

        #region Typed tables and rows

        /// <summary>One row per documented package. ExistCallTree starts false and is set when a call tree image is written.</summary>
        [DebuggerStepThrough()]
        public class PackageDataTable : DtsTable<PackageRow>
        {
            /// <summary>
            /// Builds the columns and the primary key when the set constructs the table itself.
            /// </summary>
            internal PackageDataTable() : base("Package") { this.InitClass(); }
            /// <summary>
            /// Copy path: no columns and no primary key are set here; columns come from Merge.
            /// </summary>
            internal PackageDataTable(DataTable table) : base(table) { }

            /// <summary>
            /// Set by InitVars. Each is null if the table lacks a column of that name.
            /// </summary>
            internal DataColumn PackageNameColumn { get; private set; }
            internal DataColumn PackageIdColumn { get; private set; }
            internal DataColumn VersionColumn { get; private set; }
            internal DataColumn DescriptionColumn { get; private set; }
            internal DataColumn AutoCommitTransactionColumn { get; private set; }
            internal DataColumn CreationDateColumn { get; private set; }
            internal DataColumn CreatorComputerNameColumn { get; private set; }
            internal DataColumn CreatorNameColumn { get; private set; }
            internal DataColumn FailOnErrorColumn { get; private set; }
            internal DataColumn LogFileNameColumn { get; private set; }
            internal DataColumn MaxConcurrentStepsColumn { get; private set; }
            internal DataColumn TransactionIsolationLevelColumn { get; private set; }
            internal DataColumn UseOLEDBServiceComponentsColumn { get; private set; }
            internal DataColumn UseTransactionColumn { get; private set; }
            internal DataColumn WriteCompletionStatusToNTEventLogColumn { get; private set; }
            internal DataColumn ExistCallTreeColumn { get; private set; }

            /// <summary>
            /// Creates a PackageRow that is not yet in the table. Its columns hold defaults, DBNull
            /// for all but ExistCallTree, until set, and it only joins the table through
            /// AddPackageRow.
            /// </summary>
            public PackageRow NewPackageRow() { return (PackageRow)this.NewRow(); }
            /// <summary>
            /// The add checks the primary key at once. A null or duplicate PackageName throws, and
            /// the row is then not added.
            /// </summary>
            public void AddPackageRow(PackageRow row) { this.Rows.Add(row); }

            /// <summary>
            /// Binds the sixteen columns by name.
            /// </summary>
            internal override void InitVars()
            {
                this.PackageNameColumn = this.Columns["PackageName"];
                this.PackageIdColumn = this.Columns["PackageId"];
                this.VersionColumn = this.Columns["Version"];
                this.DescriptionColumn = this.Columns["Description"];
                this.AutoCommitTransactionColumn = this.Columns["AutoCommitTransaction"];
                this.CreationDateColumn = this.Columns["CreationDate"];
                this.CreatorComputerNameColumn = this.Columns["CreatorComputerName"];
                this.CreatorNameColumn = this.Columns["CreatorName"];
                this.FailOnErrorColumn = this.Columns["FailOnError"];
                this.LogFileNameColumn = this.Columns["LogFileName"];
                this.MaxConcurrentStepsColumn = this.Columns["MaxConcurrentSteps"];
                this.TransactionIsolationLevelColumn = this.Columns["TransactionIsolationLevel"];
                this.UseOLEDBServiceComponentsColumn = this.Columns["UseOLEDBServiceComponents"];
                this.UseTransactionColumn = this.Columns["UseTransaction"];
                this.WriteCompletionStatusToNTEventLogColumn = this.Columns["WriteCompletionStatusToNTEventLog"];
                this.ExistCallTreeColumn = this.Columns["ExistCallTree"];
            }

            /// <summary>
            /// Adds sixteen columns. PrimaryKey has to be set after InitVars, because it uses
            /// PackageNameColumn, which is null until bound.
            /// </summary>
            private void InitClass()
            {
                this.Columns.Add("PackageName", typeof(string));
                this.Columns.Add("PackageId", typeof(string));
                this.Columns.Add("Version", typeof(string));
                this.Columns.Add("Description", typeof(string));
                // The bool, DateTime and int columns store boxed values, so each is read with Get
                // of exactly that type.
                this.Columns.Add("AutoCommitTransaction", typeof(bool));
                this.Columns.Add("CreationDate", typeof(DateTime));
                this.Columns.Add("CreatorComputerName", typeof(string));
                this.Columns.Add("CreatorName", typeof(string));
                this.Columns.Add("FailOnError", typeof(bool));
                this.Columns.Add("LogFileName", typeof(string));
                this.Columns.Add("MaxConcurrentSteps", typeof(int));
                this.Columns.Add("TransactionIsolationLevel", typeof(string));
                this.Columns.Add("UseOLEDBServiceComponents", typeof(bool));
                this.Columns.Add("UseTransaction", typeof(bool));
                this.Columns.Add("WriteCompletionStatusToNTEventLog", typeof(bool));
                // A default of false means a new row reads ExistCallTree as false instead of
                // throwing StrongTypingException. It is the only column in this table with a
                // default.
                this.Columns.Add("ExistCallTree", typeof(bool)).DefaultValue = false;
                this.InitVars();
                // Setting the key also makes PackageName unique and disallows null in it, so every
                // package row must have a name before it is added.
                this.PrimaryKey = new DataColumn[] { this.PackageNameColumn };
            }

            /// <summary>
            /// DataTable calls this for every new row, so NewRow returns a PackageRow and the cast
            /// in NewPackageRow holds.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new PackageRow(builder); }
        }

        /// <summary>
        /// Typed row of the Package table. Each property reads or writes one bound column through
        /// Get.
        /// </summary>
        [DebuggerStepThrough()]
        public class PackageRow : DtsRow<PackageDataTable>
        {
            /// <summary>
            /// Internal: rows come only from PackageDataTable through NewRowFromBuilder.
            /// </summary>
            internal PackageRow(DataRowBuilder rb) : base(rb) { }

            public string PackageName { get { return Get<string>(tbl.PackageNameColumn); } set { this[tbl.PackageNameColumn] = value; } }
            public string PackageId { get { return Get<string>(tbl.PackageIdColumn); } set { this[tbl.PackageIdColumn] = value; } }
            public string Version { get { return Get<string>(tbl.VersionColumn); } set { this[tbl.VersionColumn] = value; } }
            public string Description { get { return Get<string>(tbl.DescriptionColumn); } set { this[tbl.DescriptionColumn] = value; } }
            public bool AutoCommitTransaction { get { return Get<bool>(tbl.AutoCommitTransactionColumn); } set { this[tbl.AutoCommitTransactionColumn] = value; } }
            /// <summary>
            /// A row without a CreationDate throws on read. Check IsNull on CreationDateColumn
            /// first.
            /// </summary>
            public DateTime CreationDate { get { return Get<DateTime>(tbl.CreationDateColumn); } set { this[tbl.CreationDateColumn] = value; } }
            public string CreatorComputerName { get { return Get<string>(tbl.CreatorComputerNameColumn); } set { this[tbl.CreatorComputerNameColumn] = value; } }
            public string CreatorName { get { return Get<string>(tbl.CreatorNameColumn); } set { this[tbl.CreatorNameColumn] = value; } }
            public bool FailOnError { get { return Get<bool>(tbl.FailOnErrorColumn); } set { this[tbl.FailOnErrorColumn] = value; } }
            public string LogFileName { get { return Get<string>(tbl.LogFileNameColumn); } set { this[tbl.LogFileNameColumn] = value; } }
            public int MaxConcurrentSteps { get { return Get<int>(tbl.MaxConcurrentStepsColumn); } set { this[tbl.MaxConcurrentStepsColumn] = value; } }
            public string TransactionIsolationLevel { get { return Get<string>(tbl.TransactionIsolationLevelColumn); } set { this[tbl.TransactionIsolationLevelColumn] = value; } }
            public bool UseOLEDBServiceComponents { get { return Get<bool>(tbl.UseOLEDBServiceComponentsColumn); } set { this[tbl.UseOLEDBServiceComponentsColumn] = value; } }
            public bool UseTransaction { get { return Get<bool>(tbl.UseTransactionColumn); } set { this[tbl.UseTransactionColumn] = value; } }
            public bool WriteCompletionStatusToNTEventLog { get { return Get<bool>(tbl.WriteCompletionStatusToNTEventLogColumn); } set { this[tbl.WriteCompletionStatusToNTEventLogColumn] = value; } }
            /// <summary>
            /// This property never throws on a row created from this table, because the column has
            /// a default of false.
            /// </summary>
            public bool ExistCallTree { get { return Get<bool>(tbl.ExistCallTreeColumn); } set { this[tbl.ExistCallTreeColumn] = value; } }
        }

        /// <summary>One row per task; each task kind's own table nests under it.</summary>
        [DebuggerStepThrough()]
        public class TaskDataTable : DtsTable<TaskRow>
        {
            /// <summary>
            /// Builds the three columns and the two-column key.
            /// </summary>
            internal TaskDataTable() : base("Task") { this.InitClass(); }
            internal TaskDataTable(DataTable table) : base(table) { }

            internal DataColumn PackageNameColumn { get; private set; }
            internal DataColumn TaskNameColumn { get; private set; }
            internal DataColumn DescriptionColumn { get; private set; }

            /// <summary>
            /// Creates a detached TaskRow; it joins the table only through AddTaskRow.
            /// </summary>
            public TaskRow NewTaskRow() { return (TaskRow)this.NewRow(); }
            public void AddTaskRow(TaskRow row) { this.Rows.Add(row); }

            internal override void InitVars()
            {
                this.PackageNameColumn = this.Columns["PackageName"];
                this.TaskNameColumn = this.Columns["TaskName"];
                this.DescriptionColumn = this.Columns["Description"];
            }

            private void InitClass()
            {
                this.Columns.Add("PackageName", typeof(string));
                this.Columns.Add("TaskName", typeof(string));
                this.Columns.Add("Description", typeof(string));
                this.InitVars();
                // The key is set after InitVars for the same reason as in Package: both column
                // properties must already be bound.
                this.PrimaryKey = new DataColumn[] { this.PackageNameColumn, this.TaskNameColumn };
            }

            /// <summary>
            /// Makes the table's rows TaskRow instances.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new TaskRow(builder); }
        }

        /// <summary>
        /// Typed row of the Task table, with PackageName, TaskName and Description.
        /// </summary>
        [DebuggerStepThrough()]
        public class TaskRow : DtsRow<TaskDataTable>
        {
            internal TaskRow(DataRowBuilder rb) : base(rb) { }

            public string PackageName { get { return Get<string>(tbl.PackageNameColumn); } set { this[tbl.PackageNameColumn] = value; } }
            public string TaskName { get { return Get<string>(tbl.TaskNameColumn); } set { this[tbl.TaskNameColumn] = value; } }
            public string Description { get { return Get<string>(tbl.DescriptionColumn); } set { this[tbl.DescriptionColumn] = value; } }
        }

        /// <summary>Keyed on PackageName and ConnectionId, so tasks find their connection's name with Rows.Find.</summary>
        [DebuggerStepThrough()]
        public class ConnectionDataTable : DtsTable<ConnectionRow>
        {
            /// <summary>
            /// Builds the columns and the key on PackageName and ConnectionId.
            /// </summary>
            internal ConnectionDataTable() : base("Connection") { this.InitClass(); }
            internal ConnectionDataTable(DataTable table) : base(table) { }

            internal DataColumn PackageNameColumn { get; private set; }
            internal DataColumn ConnectionNameColumn { get; private set; }
            internal DataColumn ConnectionIdColumn { get; private set; }
            internal DataColumn CatalogColumn { get; private set; }
            internal DataColumn DataSourceColumn { get; private set; }
            internal DataColumn DescriptionColumn { get; private set; }
            internal DataColumn UserColumn { get; private set; }

            public ConnectionRow NewConnectionRow() { return (ConnectionRow)this.NewRow(); }
            public void AddConnectionRow(ConnectionRow row) { this.Rows.Add(row); }

            internal override void InitVars()
            {
                this.PackageNameColumn = this.Columns["PackageName"];
                this.ConnectionNameColumn = this.Columns["ConnectionName"];
                this.ConnectionIdColumn = this.Columns["ConnectionId"];
                this.CatalogColumn = this.Columns["Catalog"];
                this.DataSourceColumn = this.Columns["DataSource"];
                this.DescriptionColumn = this.Columns["Description"];
                this.UserColumn = this.Columns["User"];
            }

            private void InitClass()
            {
                this.Columns.Add("PackageName", typeof(string));
                this.Columns.Add("ConnectionName", typeof(string));
                // ConnectionId is an int, so a Find must pass an int, not the id's text.
                this.Columns.Add("ConnectionId", typeof(int));
                this.Columns.Add("Catalog", typeof(string));
                this.Columns.Add("DataSource", typeof(string));
                this.Columns.Add("Description", typeof(string));
                this.Columns.Add("User", typeof(string));
                this.InitVars();
                // Key order is PackageName first, then ConnectionId, and Find values must be
                // passed in that order.
                this.PrimaryKey = new DataColumn[] { this.PackageNameColumn, this.ConnectionIdColumn };
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ConnectionRow(builder); }
        }

        /// <summary>
        /// Typed row of the Connection table.
        /// </summary>
        [DebuggerStepThrough()]
        public class ConnectionRow : DtsRow<ConnectionDataTable>
        {
            internal ConnectionRow(DataRowBuilder rb) : base(rb) { }

            public string PackageName { get { return Get<string>(tbl.PackageNameColumn); } set { this[tbl.PackageNameColumn] = value; } }
            public string ConnectionName { get { return Get<string>(tbl.ConnectionNameColumn); } set { this[tbl.ConnectionNameColumn] = value; } }
            /// <summary>
            /// Read as an int. A key column can never be DBNull in an added row, so this read does
            /// not throw for rows already in the table.
            /// </summary>
            public int ConnectionId { get { return Get<int>(tbl.ConnectionIdColumn); } set { this[tbl.ConnectionIdColumn] = value; } }
            public string Catalog { get { return Get<string>(tbl.CatalogColumn); } set { this[tbl.CatalogColumn] = value; } }
            public string DataSource { get { return Get<string>(tbl.DataSourceColumn); } set { this[tbl.DataSourceColumn] = value; } }
            public string Description { get { return Get<string>(tbl.DescriptionColumn); } set { this[tbl.DescriptionColumn] = value; } }
            public string User { get { return Get<string>(tbl.UserColumn); } set { this[tbl.UserColumn] = value; } }
        }

        /// <summary>
        /// Typed table for steps: sixteen columns keyed on PackageName and StepName.
        /// </summary>
        [DebuggerStepThrough()]
        public class StepDataTable : DtsTable<StepRow>
        {
            /// <summary>
            /// Builds the columns and the key when the set constructs the table.
            /// </summary>
            internal StepDataTable() : base("Step") { this.InitClass(); }
            internal StepDataTable(DataTable table) : base(table) { }

            internal DataColumn PackageNameColumn { get; private set; }
            internal DataColumn StepNameColumn { get; private set; }
            internal DataColumn DescriptionColumn { get; private set; }
            internal DataColumn TaskNameColumn { get; private set; }
            internal DataColumn AddGlobalVariablesColumn { get; private set; }
            internal DataColumn CloseConnectionColumn { get; private set; }
            internal DataColumn CommitSuccessColumn { get; private set; }
            internal DataColumn DisableStepColumn { get; private set; }
            internal DataColumn ExecuteInMainThreadColumn { get; private set; }
            internal DataColumn FunctionNameColumn { get; private set; }
            internal DataColumn IsPackageDSORowsetColumn { get; private set; }
            internal DataColumn JoinTransactionIfPresentColumn { get; private set; }
            internal DataColumn RelativePriorityColumn { get; private set; }
            internal DataColumn RollBackFailureColumn { get; private set; }
            internal DataColumn ScriptLanguageColumn { get; private set; }
            internal DataColumn ActiveXScriptColumn { get; private set; }

            public StepRow NewStepRow() { return (StepRow)this.NewRow(); }
            public void AddStepRow(StepRow row) { this.Rows.Add(row); }

            internal override void InitVars()
            {
                this.PackageNameColumn = this.Columns["PackageName"];
                this.StepNameColumn = this.Columns["StepName"];
                this.DescriptionColumn = this.Columns["Description"];
                this.TaskNameColumn = this.Columns["TaskName"];
                this.AddGlobalVariablesColumn = this.Columns["AddGlobalVariables"];
                this.CloseConnectionColumn = this.Columns["CloseConnection"];
                this.CommitSuccessColumn = this.Columns["CommitSuccess"];
                this.DisableStepColumn = this.Columns["DisableStep"];
                this.ExecuteInMainThreadColumn = this.Columns["ExecuteInMainThread"];
                this.FunctionNameColumn = this.Columns["FunctionName"];
                this.IsPackageDSORowsetColumn = this.Columns["IsPackageDSORowset"];
                this.JoinTransactionIfPresentColumn = this.Columns["JoinTransactionIfPresent"];
                this.RelativePriorityColumn = this.Columns["RelativePriority"];
                this.RollBackFailureColumn = this.Columns["RollBackFailure"];
                this.ScriptLanguageColumn = this.Columns["ScriptLanguage"];
                this.ActiveXScriptColumn = this.Columns["ActiveXScript"];
            }

            private void InitClass()
            {
                this.Columns.Add("PackageName", typeof(string));
                this.Columns.Add("StepName", typeof(string));
                this.Columns.Add("Description", typeof(string));
                this.Columns.Add("TaskName", typeof(string));
                this.Columns.Add("AddGlobalVariables", typeof(bool));
                this.Columns.Add("CloseConnection", typeof(bool));
                this.Columns.Add("CommitSuccess", typeof(bool));
                this.Columns.Add("DisableStep", typeof(bool));
                this.Columns.Add("ExecuteInMainThread", typeof(bool));
                this.Columns.Add("FunctionName", typeof(string));
                this.Columns.Add("IsPackageDSORowset", typeof(bool));
                this.Columns.Add("JoinTransactionIfPresent", typeof(bool));
                // RelativePriority is stored as text, not as a number.
                this.Columns.Add("RelativePriority", typeof(string));
                this.Columns.Add("RollBackFailure", typeof(bool));
                this.Columns.Add("ScriptLanguage", typeof(string));
                this.Columns.Add("ActiveXScript", typeof(string));
                this.InitVars();
                // Set after binding. A second step of the same name in one package throws on add.
                this.PrimaryKey = new DataColumn[] { this.PackageNameColumn, this.StepNameColumn };
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new StepRow(builder); }
        }

        /// <summary>
        /// Typed row of the Step table. ActiveXScript and ScriptLanguage hold the step's script, if
        /// any.
        /// </summary>
        [DebuggerStepThrough()]
        public class StepRow : DtsRow<StepDataTable>
        {
            internal StepRow(DataRowBuilder rb) : base(rb) { }

            public string PackageName { get { return Get<string>(tbl.PackageNameColumn); } set { this[tbl.PackageNameColumn] = value; } }
            public string StepName { get { return Get<string>(tbl.StepNameColumn); } set { this[tbl.StepNameColumn] = value; } }
            public string Description { get { return Get<string>(tbl.DescriptionColumn); } set { this[tbl.DescriptionColumn] = value; } }
            public string TaskName { get { return Get<string>(tbl.TaskNameColumn); } set { this[tbl.TaskNameColumn] = value; } }
            public bool AddGlobalVariables { get { return Get<bool>(tbl.AddGlobalVariablesColumn); } set { this[tbl.AddGlobalVariablesColumn] = value; } }
            public bool CloseConnection { get { return Get<bool>(tbl.CloseConnectionColumn); } set { this[tbl.CloseConnectionColumn] = value; } }
            public bool CommitSuccess { get { return Get<bool>(tbl.CommitSuccessColumn); } set { this[tbl.CommitSuccessColumn] = value; } }
            public bool DisableStep { get { return Get<bool>(tbl.DisableStepColumn); } set { this[tbl.DisableStepColumn] = value; } }
            public bool ExecuteInMainThread { get { return Get<bool>(tbl.ExecuteInMainThreadColumn); } set { this[tbl.ExecuteInMainThreadColumn] = value; } }
            public string FunctionName { get { return Get<string>(tbl.FunctionNameColumn); } set { this[tbl.FunctionNameColumn] = value; } }
            public bool IsPackageDSORowset { get { return Get<bool>(tbl.IsPackageDSORowsetColumn); } set { this[tbl.IsPackageDSORowsetColumn] = value; } }
            public bool JoinTransactionIfPresent { get { return Get<bool>(tbl.JoinTransactionIfPresentColumn); } set { this[tbl.JoinTransactionIfPresentColumn] = value; } }
            public string RelativePriority { get { return Get<string>(tbl.RelativePriorityColumn); } set { this[tbl.RelativePriorityColumn] = value; } }
            public bool RollBackFailure { get { return Get<bool>(tbl.RollBackFailureColumn); } set { this[tbl.RollBackFailureColumn] = value; } }
            public string ScriptLanguage { get { return Get<string>(tbl.ScriptLanguageColumn); } set { this[tbl.ScriptLanguageColumn] = value; } }
            public string ActiveXScript { get { return Get<string>(tbl.ActiveXScriptColumn); } set { this[tbl.ActiveXScriptColumn] = value; } }
        }

        /// <summary>
        /// Typed table for Data Pump tasks: twenty-one columns with no key.
        /// </summary>
        [DebuggerStepThrough()]
        public class DataPumpTaskDataTable : DtsTable<DataPumpTaskRow>
        {
            internal DataPumpTaskDataTable() : base("DataPumpTask") { this.InitClass(); }
            internal DataPumpTaskDataTable(DataTable table) : base(table) { }

            internal DataColumn PackageNameColumn { get; private set; }
            internal DataColumn TaskNameColumn { get; private set; }
            internal DataColumn SourceConnectionNameColumn { get; private set; }
            internal DataColumn SourceObjectNameColumn { get; private set; }
            internal DataColumn SourceSQLStatementColumn { get; private set; }
            internal DataColumn DestinationConnectionNameColumn { get; private set; }
            internal DataColumn DestinationObjectNameColumn { get; private set; }
            internal DataColumn DestinationSQLStatementColumn { get; private set; }
            internal DataColumn ExceptionFileNameColumn { get; private set; }
            internal DataColumn ExceptionFileColumnDelimiterColumn { get; private set; }
            internal DataColumn ExceptionFileRowDelimiterColumn { get; private set; }
            internal DataColumn DataMovement_MaxErrorCountColumn { get; private set; }
            internal DataColumn DataMovement_FetchBufferSizeColumn { get; private set; }
            internal DataColumn DataMovement_FirstRowColumn { get; private set; }
            internal DataColumn DataMovement_LastRowColumn { get; private set; }
            internal DataColumn SQLServer_UseFastLoadColumn { get; private set; }
            internal DataColumn SQLServer_CheckConstraintsColumn { get; private set; }
            internal DataColumn SQLServer_KeepNullsColumn { get; private set; }
            internal DataColumn SQLServer_TableLockColumn { get; private set; }
            internal DataColumn SQLServer_EnableIdentityInsertsColumn { get; private set; }
            internal DataColumn SQLServer_InsertBatchSizeColumn { get; private set; }

            public DataPumpTaskRow NewDataPumpTaskRow() { return (DataPumpTaskRow)this.NewRow(); }
            public void AddDataPumpTaskRow(DataPumpTaskRow row) { this.Rows.Add(row); }

            internal override void InitVars()
            {
                this.PackageNameColumn = this.Columns["PackageName"];
                this.TaskNameColumn = this.Columns["TaskName"];
                this.SourceConnectionNameColumn = this.Columns["SourceConnectionName"];
                this.SourceObjectNameColumn = this.Columns["SourceObjectName"];
                this.SourceSQLStatementColumn = this.Columns["SourceSQLStatement"];
                this.DestinationConnectionNameColumn = this.Columns["DestinationConnectionName"];
                this.DestinationObjectNameColumn = this.Columns["DestinationObjectName"];
                this.DestinationSQLStatementColumn = this.Columns["DestinationSQLStatement"];
                this.ExceptionFileNameColumn = this.Columns["ExceptionFileName"];
                this.ExceptionFileColumnDelimiterColumn = this.Columns["ExceptionFileColumnDelimiter"];
                this.ExceptionFileRowDelimiterColumn = this.Columns["ExceptionFileRowDelimiter"];
                this.DataMovement_MaxErrorCountColumn = this.Columns["DataMovement_MaxErrorCount"];
                this.DataMovement_FetchBufferSizeColumn = this.Columns["DataMovement_FetchBufferSize"];
                this.DataMovement_FirstRowColumn = this.Columns["DataMovement_FirstRow"];
                this.DataMovement_LastRowColumn = this.Columns["DataMovement_LastRow"];
                this.SQLServer_UseFastLoadColumn = this.Columns["SQLServer_UseFastLoad"];
                this.SQLServer_CheckConstraintsColumn = this.Columns["SQLServer_CheckConstraints"];
                this.SQLServer_KeepNullsColumn = this.Columns["SQLServer_KeepNulls"];
                this.SQLServer_TableLockColumn = this.Columns["SQLServer_TableLock"];
                this.SQLServer_EnableIdentityInsertsColumn = this.Columns["SQLServer_EnableIdentityInserts"];
                this.SQLServer_InsertBatchSizeColumn = this.Columns["SQLServer_InsertBatchSize"];
            }

            private void InitClass()
            {
                this.Columns.Add("PackageName", typeof(string));
                this.Columns.Add("TaskName", typeof(string));
                this.Columns.Add("SourceConnectionName", typeof(string));
                this.Columns.Add("SourceObjectName", typeof(string));
                this.Columns.Add("SourceSQLStatement", typeof(string));
                this.Columns.Add("DestinationConnectionName", typeof(string));
                this.Columns.Add("DestinationObjectName", typeof(string));
                this.Columns.Add("DestinationSQLStatement", typeof(string));
                this.Columns.Add("ExceptionFileName", typeof(string));
                this.Columns.Add("ExceptionFileColumnDelimiter", typeof(string));
                this.Columns.Add("ExceptionFileRowDelimiter", typeof(string));
                // MaxErrorCount and FetchBufferSize are ints, while FirstRow and LastRow below are
                // strings. Read each with the property of its own type.
                this.Columns.Add("DataMovement_MaxErrorCount", typeof(int));
                this.Columns.Add("DataMovement_FetchBufferSize", typeof(int));
                // Stored as text, unlike BulkInsertTask's FirstRow, which is an int.
                this.Columns.Add("DataMovement_FirstRow", typeof(string));
                this.Columns.Add("DataMovement_LastRow", typeof(string));
                this.Columns.Add("SQLServer_UseFastLoad", typeof(bool));
                this.Columns.Add("SQLServer_CheckConstraints", typeof(bool));
                this.Columns.Add("SQLServer_KeepNulls", typeof(bool));
                this.Columns.Add("SQLServer_TableLock", typeof(bool));
                this.Columns.Add("SQLServer_EnableIdentityInserts", typeof(bool));
                this.Columns.Add("SQLServer_InsertBatchSize", typeof(int));
                this.InitVars();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new DataPumpTaskRow(builder); }
        }

        /// <summary>
        /// Typed row of DataPumpTask. The SQLServer_ properties are bools, except InsertBatchSize,
        /// which is an int.
        /// </summary>
        [DebuggerStepThrough()]
        public class DataPumpTaskRow : DtsRow<DataPumpTaskDataTable>
        {
            internal DataPumpTaskRow(DataRowBuilder rb) : base(rb) { }

            public string PackageName { get { return Get<string>(tbl.PackageNameColumn); } set { this[tbl.PackageNameColumn] = value; } }
            public string TaskName { get { return Get<string>(tbl.TaskNameColumn); } set { this[tbl.TaskNameColumn] = value; } }
            public string SourceConnectionName { get { return Get<string>(tbl.SourceConnectionNameColumn); } set { this[tbl.SourceConnectionNameColumn] = value; } }
            public string SourceObjectName { get { return Get<string>(tbl.SourceObjectNameColumn); } set { this[tbl.SourceObjectNameColumn] = value; } }
            public string SourceSQLStatement { get { return Get<string>(tbl.SourceSQLStatementColumn); } set { this[tbl.SourceSQLStatementColumn] = value; } }
            public string DestinationConnectionName { get { return Get<string>(tbl.DestinationConnectionNameColumn); } set { this[tbl.DestinationConnectionNameColumn] = value; } }
            public string DestinationObjectName { get { return Get<string>(tbl.DestinationObjectNameColumn); } set { this[tbl.DestinationObjectNameColumn] = value; } }
            public string DestinationSQLStatement { get { return Get<string>(tbl.DestinationSQLStatementColumn); } set { this[tbl.DestinationSQLStatementColumn] = value; } }
            public string ExceptionFileName { get { return Get<string>(tbl.ExceptionFileNameColumn); } set { this[tbl.ExceptionFileNameColumn] = value; } }
            public string ExceptionFileColumnDelimiter { get { return Get<string>(tbl.ExceptionFileColumnDelimiterColumn); } set { this[tbl.ExceptionFileColumnDelimiterColumn] = value; } }
            public string ExceptionFileRowDelimiter { get { return Get<string>(tbl.ExceptionFileRowDelimiterColumn); } set { this[tbl.ExceptionFileRowDelimiterColumn] = value; } }
            public int DataMovement_MaxErrorCount { get { return Get<int>(tbl.DataMovement_MaxErrorCountColumn); } set { this[tbl.DataMovement_MaxErrorCountColumn] = value; } }
            public int DataMovement_FetchBufferSize { get { return Get<int>(tbl.DataMovement_FetchBufferSizeColumn); } set { this[tbl.DataMovement_FetchBufferSizeColumn] = value; } }
            public string DataMovement_FirstRow { get { return Get<string>(tbl.DataMovement_FirstRowColumn); } set { this[tbl.DataMovement_FirstRowColumn] = value; } }
            public string DataMovement_LastRow { get { return Get<string>(tbl.DataMovement_LastRowColumn); } set { this[tbl.DataMovement_LastRowColumn] = value; } }
            public bool SQLServer_UseFastLoad { get { return Get<bool>(tbl.SQLServer_UseFastLoadColumn); } set { this[tbl.SQLServer_UseFastLoadColumn] = value; } }
            public bool SQLServer_CheckConstraints { get { return Get<bool>(tbl.SQLServer_CheckConstraintsColumn); } set { this[tbl.SQLServer_CheckConstraintsColumn] = value; } }
            public bool SQLServer_KeepNulls { get { return Get<bool>(tbl.SQLServer_KeepNullsColumn); } set { this[tbl.SQLServer_KeepNullsColumn] = value; } }
            public bool SQLServer_TableLock { get { return Get<bool>(tbl.SQLServer_TableLockColumn); } set { this[tbl.SQLServer_TableLockColumn] = value; } }
            public bool SQLServer_EnableIdentityInserts { get { return Get<bool>(tbl.SQLServer_EnableIdentityInsertsColumn); } set { this[tbl.SQLServer_EnableIdentityInsertsColumn] = value; } }
            public int SQLServer_InsertBatchSize { get { return Get<int>(tbl.SQLServer_InsertBatchSizeColumn); } set { this[tbl.SQLServer_InsertBatchSizeColumn] = value; } }
        }

        /// <summary>
        /// Typed table for Send Mail tasks: seven string columns with no key.
        /// </summary>
        [DebuggerStepThrough()]
        public class SendMailTaskDataTable : DtsTable<SendMailTaskRow>
        {
            internal SendMailTaskDataTable() : base("SendMailTask") { this.InitClass(); }
            internal SendMailTaskDataTable(DataTable table) : base(table) { }

            internal DataColumn PackageNameColumn { get; private set; }
            internal DataColumn TaskNameColumn { get; private set; }
            internal DataColumn DescriptionColumn { get; private set; }
            internal DataColumn ToLineColumn { get; private set; }
            internal DataColumn CCLineColumn { get; private set; }
            internal DataColumn SubjectColumn { get; private set; }
            internal DataColumn MessageTextColumn { get; private set; }

            public SendMailTaskRow NewSendMailTaskRow() { return (SendMailTaskRow)this.NewRow(); }
            public void AddSendMailTaskRow(SendMailTaskRow row) { this.Rows.Add(row); }

            internal override void InitVars()
            {
                this.PackageNameColumn = this.Columns["PackageName"];
                this.TaskNameColumn = this.Columns["TaskName"];
                this.DescriptionColumn = this.Columns["Description"];
                this.ToLineColumn = this.Columns["ToLine"];
                this.CCLineColumn = this.Columns["CCLine"];
                this.SubjectColumn = this.Columns["Subject"];
                this.MessageTextColumn = this.Columns["MessageText"];
            }

            private void InitClass()
            {
                this.Columns.Add("PackageName", typeof(string));
                this.Columns.Add("TaskName", typeof(string));
                this.Columns.Add("Description", typeof(string));
                this.Columns.Add("ToLine", typeof(string));
                this.Columns.Add("CCLine", typeof(string));
                this.Columns.Add("Subject", typeof(string));
                this.Columns.Add("MessageText", typeof(string));
                this.InitVars();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new SendMailTaskRow(builder); }
        }

        /// <summary>
        /// Typed row of SendMailTask. Every property is a string and throws if never set.
        /// </summary>
        [DebuggerStepThrough()]
        public class SendMailTaskRow : DtsRow<SendMailTaskDataTable>
        {
            internal SendMailTaskRow(DataRowBuilder rb) : base(rb) { }

            public string PackageName { get { return Get<string>(tbl.PackageNameColumn); } set { this[tbl.PackageNameColumn] = value; } }
            public string TaskName { get { return Get<string>(tbl.TaskNameColumn); } set { this[tbl.TaskNameColumn] = value; } }
            public string Description { get { return Get<string>(tbl.DescriptionColumn); } set { this[tbl.DescriptionColumn] = value; } }
            public string ToLine { get { return Get<string>(tbl.ToLineColumn); } set { this[tbl.ToLineColumn] = value; } }
            public string CCLine { get { return Get<string>(tbl.CCLineColumn); } set { this[tbl.CCLineColumn] = value; } }
            public string Subject { get { return Get<string>(tbl.SubjectColumn); } set { this[tbl.SubjectColumn] = value; } }
            public string MessageText { get { return Get<string>(tbl.MessageTextColumn); } set { this[tbl.MessageTextColumn] = value; } }
        }

        /// <summary>The column order is read by position when scripts are highlighted: ActiveXScript is the fifth element and ScriptLanguage the sixth.</summary>
        [DebuggerStepThrough()]
        public class ActiveScriptTaskDataTable : DtsTable<ActiveScriptTaskRow>
        {
            /// <summary>
            /// Builds the six columns in the order the positional reads depend on.
            /// </summary>
            internal ActiveScriptTaskDataTable() : base("ActiveScriptTask") { this.InitClass(); }
            internal ActiveScriptTaskDataTable(DataTable table) : base(table) { }

            internal DataColumn PackageNameColumn { get; private set; }
            internal DataColumn TaskNameColumn { get; private set; }
            internal DataColumn DescriptionColumn { get; private set; }
            internal DataColumn FunctionNameColumn { get; private set; }
            internal DataColumn ActiveXScriptColumn { get; private set; }
            internal DataColumn ScriptLanguageColumn { get; private set; }

            public ActiveScriptTaskRow NewActiveScriptTaskRow() { return (ActiveScriptTaskRow)this.NewRow(); }
            public void AddActiveScriptTaskRow(ActiveScriptTaskRow row) { this.Rows.Add(row); }

            internal override void InitVars()
            {
                this.PackageNameColumn = this.Columns["PackageName"];
                this.TaskNameColumn = this.Columns["TaskName"];
                this.DescriptionColumn = this.Columns["Description"];
                this.FunctionNameColumn = this.Columns["FunctionName"];
                this.ActiveXScriptColumn = this.Columns["ActiveXScript"];
                this.ScriptLanguageColumn = this.Columns["ScriptLanguage"];
            }

            private void InitClass()
            {
                this.Columns.Add("PackageName", typeof(string));
                this.Columns.Add("TaskName", typeof(string));
                this.Columns.Add("Description", typeof(string));
                this.Columns.Add("FunctionName", typeof(string));
                // Fifth column, so ItemArray index 4. Adding a column before this one shifts both
                // script positions.
                this.Columns.Add("ActiveXScript", typeof(string));
                this.Columns.Add("ScriptLanguage", typeof(string));
                this.InitVars();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ActiveScriptTaskRow(builder); }
        }

        /// <summary>
        /// Typed row of ActiveScriptTask.
        /// </summary>
        [DebuggerStepThrough()]
        public class ActiveScriptTaskRow : DtsRow<ActiveScriptTaskDataTable>
        {
            internal ActiveScriptTaskRow(DataRowBuilder rb) : base(rb) { }

            public string PackageName { get { return Get<string>(tbl.PackageNameColumn); } set { this[tbl.PackageNameColumn] = value; } }
            public string TaskName { get { return Get<string>(tbl.TaskNameColumn); } set { this[tbl.TaskNameColumn] = value; } }
            public string Description { get { return Get<string>(tbl.DescriptionColumn); } set { this[tbl.DescriptionColumn] = value; } }
            public string FunctionName { get { return Get<string>(tbl.FunctionNameColumn); } set { this[tbl.FunctionNameColumn] = value; } }
            public string ActiveXScript { get { return Get<string>(tbl.ActiveXScriptColumn); } set { this[tbl.ActiveXScriptColumn] = value; } }
            public string ScriptLanguage { get { return Get<string>(tbl.ScriptLanguageColumn); } set { this[tbl.ScriptLanguageColumn] = value; } }
        }

        /// <summary>
        /// Typed table for Bulk Insert tasks: twenty-one columns with no key.
        /// </summary>
        [DebuggerStepThrough()]
        public class BulkInsertTaskDataTable : DtsTable<BulkInsertTaskRow>
        {
            internal BulkInsertTaskDataTable() : base("BulkInsertTask") { this.InitClass(); }
            internal BulkInsertTaskDataTable(DataTable table) : base(table) { }

            internal DataColumn PackageNameColumn { get; private set; }
            internal DataColumn TaskNameColumn { get; private set; }
            internal DataColumn DescriptionColumn { get; private set; }
            internal DataColumn ConnectionIdColumn { get; private set; }
            internal DataColumn ConnectionNameColumn { get; private set; }
            internal DataColumn DestinationTableNameColumn { get; private set; }
            internal DataColumn DataFileColumn { get; private set; }
            internal DataColumn DataFileTypeColumn { get; private set; }
            internal DataColumn FormatFileColumn { get; private set; }
            internal DataColumn FieldTerminatorColumn { get; private set; }
            internal DataColumn RowTerminatorColumn { get; private set; }
            internal DataColumn CodepageColumn { get; private set; }
            internal DataColumn BatchSizeColumn { get; private set; }
            internal DataColumn FirstRowColumn { get; private set; }
            internal DataColumn LastRowColumn { get; private set; }
            internal DataColumn MaximumErrorsColumn { get; private set; }
            internal DataColumn CheckConstraintsColumn { get; private set; }
            internal DataColumn KeepIdentityColumn { get; private set; }
            internal DataColumn KeepNullsColumn { get; private set; }
            internal DataColumn SortedDataColumn { get; private set; }
            internal DataColumn TableLockColumn { get; private set; }

            public BulkInsertTaskRow NewBulkInsertTaskRow() { return (BulkInsertTaskRow)this.NewRow(); }
            public void AddBulkInsertTaskRow(BulkInsertTaskRow row) { this.Rows.Add(row); }

            internal override void InitVars()
            {
                this.PackageNameColumn = this.Columns["PackageName"];
                this.TaskNameColumn = this.Columns["TaskName"];
                this.DescriptionColumn = this.Columns["Description"];
                this.ConnectionIdColumn = this.Columns["ConnectionId"];
                this.ConnectionNameColumn = this.Columns["ConnectionName"];
                this.DestinationTableNameColumn = this.Columns["DestinationTableName"];
                this.DataFileColumn = this.Columns["DataFile"];
                this.DataFileTypeColumn = this.Columns["DataFileType"];
                this.FormatFileColumn = this.Columns["FormatFile"];
                this.FieldTerminatorColumn = this.Columns["FieldTerminator"];
                this.RowTerminatorColumn = this.Columns["RowTerminator"];
                this.CodepageColumn = this.Columns["Codepage"];
                this.BatchSizeColumn = this.Columns["BatchSize"];
                this.FirstRowColumn = this.Columns["FirstRow"];
                this.LastRowColumn = this.Columns["LastRow"];
                this.MaximumErrorsColumn = this.Columns["MaximumErrors"];
                this.CheckConstraintsColumn = this.Columns["CheckConstraints"];
                this.KeepIdentityColumn = this.Columns["KeepIdentity"];
                this.KeepNullsColumn = this.Columns["KeepNulls"];
                this.SortedDataColumn = this.Columns["SortedData"];
                this.TableLockColumn = this.Columns["TableLock"];
            }

            private void InitClass()
            {
                this.Columns.Add("PackageName", typeof(string));
                this.Columns.Add("TaskName", typeof(string));
                this.Columns.Add("Description", typeof(string));
                // The numeric id of the connection. It can be resolved against the Connection
                // table's key together with PackageName.
                this.Columns.Add("ConnectionId", typeof(int));
                this.Columns.Add("ConnectionName", typeof(string));
                this.Columns.Add("DestinationTableName", typeof(string));
                this.Columns.Add("DataFile", typeof(string));
                this.Columns.Add("DataFileType", typeof(string));
                this.Columns.Add("FormatFile", typeof(string));
                this.Columns.Add("FieldTerminator", typeof(string));
                this.Columns.Add("RowTerminator", typeof(string));
                // Codepage is text, not a number.
                this.Columns.Add("Codepage", typeof(string));
                this.Columns.Add("BatchSize", typeof(int));
                // FirstRow and LastRow are ints here, unlike the string versions in DataPumpTask.
                this.Columns.Add("FirstRow", typeof(int));
                this.Columns.Add("LastRow", typeof(int));
                this.Columns.Add("MaximumErrors", typeof(int));
                this.Columns.Add("CheckConstraints", typeof(bool));
                this.Columns.Add("KeepIdentity", typeof(bool));
                this.Columns.Add("KeepNulls", typeof(bool));
                this.Columns.Add("SortedData", typeof(string));
                this.Columns.Add("TableLock", typeof(bool));
                this.InitVars();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new BulkInsertTaskRow(builder); }
        }

        /// <summary>
        /// Typed row of BulkInsertTask. SortedData is a string, while the other flags are bools.
        /// </summary>
        [DebuggerStepThrough()]
        public class BulkInsertTaskRow : DtsRow<BulkInsertTaskDataTable>
        {
            internal BulkInsertTaskRow(DataRowBuilder rb) : base(rb) { }

            public string PackageName { get { return Get<string>(tbl.PackageNameColumn); } set { this[tbl.PackageNameColumn] = value; } }
            public string TaskName { get { return Get<string>(tbl.TaskNameColumn); } set { this[tbl.TaskNameColumn] = value; } }
            public string Description { get { return Get<string>(tbl.DescriptionColumn); } set { this[tbl.DescriptionColumn] = value; } }
            public int ConnectionId { get { return Get<int>(tbl.ConnectionIdColumn); } set { this[tbl.ConnectionIdColumn] = value; } }
            public string ConnectionName { get { return Get<string>(tbl.ConnectionNameColumn); } set { this[tbl.ConnectionNameColumn] = value; } }
            public string DestinationTableName { get { return Get<string>(tbl.DestinationTableNameColumn); } set { this[tbl.DestinationTableNameColumn] = value; } }
            public string DataFile { get { return Get<string>(tbl.DataFileColumn); } set { this[tbl.DataFileColumn] = value; } }
            public string DataFileType { get { return Get<string>(tbl.DataFileTypeColumn); } set { this[tbl.DataFileTypeColumn] = value; } }
            public string FormatFile { get { return Get<string>(tbl.FormatFileColumn); } set { this[tbl.FormatFileColumn] = value; } }
            public string FieldTerminator { get { return Get<string>(tbl.FieldTerminatorColumn); } set { this[tbl.FieldTerminatorColumn] = value; } }
            public string RowTerminator { get { return Get<string>(tbl.RowTerminatorColumn); } set { this[tbl.RowTerminatorColumn] = value; } }
            public string Codepage { get { return Get<string>(tbl.CodepageColumn); } set { this[tbl.CodepageColumn] = value; } }
            public int BatchSize { get { return Get<int>(tbl.BatchSizeColumn); } set { this[tbl.BatchSizeColumn] = value; } }
            public int FirstRow { get { return Get<int>(tbl.FirstRowColumn); } set { this[tbl.FirstRowColumn] = value; } }
            public int LastRow { get { return Get<int>(tbl.LastRowColumn); } set { this[tbl.LastRowColumn] = value; } }
            public int MaximumErrors { get { return Get<int>(tbl.MaximumErrorsColumn); } set { this[tbl.MaximumErrorsColumn] = value; } }
            public bool CheckConstraints { get { return Get<bool>(tbl.CheckConstraintsColumn); } set { this[tbl.CheckConstraintsColumn] = value; } }
            public bool KeepIdentity { get { return Get<bool>(tbl.KeepIdentityColumn); } set { this[tbl.KeepIdentityColumn] = value; } }
            public bool KeepNulls { get { return Get<bool>(tbl.KeepNullsColumn); } set { this[tbl.KeepNullsColumn] = value; } }
            public string SortedData { get { return Get<string>(tbl.SortedDataColumn); } set { this[tbl.SortedDataColumn] = value; } }
            public bool TableLock { get { return Get<bool>(tbl.TableLockColumn); } set { this[tbl.TableLockColumn] = value; } }
        }

        /// <summary>
        /// Typed table for Execute Process tasks: eight columns with no key.
        /// </summary>
        [DebuggerStepThrough()]
        public class CreateProcessTaskDataTable : DtsTable<CreateProcessTaskRow>
        {
            internal CreateProcessTaskDataTable() : base("CreateProcessTask") { this.InitClass(); }
            internal CreateProcessTaskDataTable(DataTable table) : base(table) { }

            internal DataColumn PackageNameColumn { get; private set; }
            internal DataColumn TaskNameColumn { get; private set; }
            internal DataColumn DescriptionColumn { get; private set; }
            internal DataColumn ProcessCommandLineColumn { get; private set; }
            internal DataColumn SuccessReturnCodeColumn { get; private set; }
            internal DataColumn TimeOutColumn { get; private set; }
            internal DataColumn FailPackageOnTimeOutColumn { get; private set; }
            internal DataColumn TerminateProccessAfterTimeOutColumn { get; private set; }

            public CreateProcessTaskRow NewCreateProcessTaskRow() { return (CreateProcessTaskRow)this.NewRow(); }
            public void AddCreateProcessTaskRow(CreateProcessTaskRow row) { this.Rows.Add(row); }

            internal override void InitVars()
            {
                this.PackageNameColumn = this.Columns["PackageName"];
                this.TaskNameColumn = this.Columns["TaskName"];
                this.DescriptionColumn = this.Columns["Description"];
                this.ProcessCommandLineColumn = this.Columns["ProcessCommandLine"];
                this.SuccessReturnCodeColumn = this.Columns["SuccessReturnCode"];
                this.TimeOutColumn = this.Columns["TimeOut"];
                this.FailPackageOnTimeOutColumn = this.Columns["FailPackageOnTimeOut"];
                // Bound by the exact column name, which must match the name added in InitClass
                // letter for letter, or the property stays null.
                this.TerminateProccessAfterTimeOutColumn = this.Columns["TerminateProccessAfterTimeOut"];
            }

            private void InitClass()
            {
                this.Columns.Add("PackageName", typeof(string));
                this.Columns.Add("TaskName", typeof(string));
                this.Columns.Add("Description", typeof(string));
                this.Columns.Add("ProcessCommandLine", typeof(string));
                this.Columns.Add("SuccessReturnCode", typeof(int));
                this.Columns.Add("TimeOut", typeof(int));
                this.Columns.Add("FailPackageOnTimeOut", typeof(bool));
                this.Columns.Add("TerminateProccessAfterTimeOut", typeof(bool));
                this.InitVars();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new CreateProcessTaskRow(builder); }
        }

        /// <summary>
        /// Typed row of CreateProcessTask.
        /// </summary>
        [DebuggerStepThrough()]
        public class CreateProcessTaskRow : DtsRow<CreateProcessTaskDataTable>
        {
            internal CreateProcessTaskRow(DataRowBuilder rb) : base(rb) { }

            public string PackageName { get { return Get<string>(tbl.PackageNameColumn); } set { this[tbl.PackageNameColumn] = value; } }
            public string TaskName { get { return Get<string>(tbl.TaskNameColumn); } set { this[tbl.TaskNameColumn] = value; } }
            public string Description { get { return Get<string>(tbl.DescriptionColumn); } set { this[tbl.DescriptionColumn] = value; } }
            public string ProcessCommandLine { get { return Get<string>(tbl.ProcessCommandLineColumn); } set { this[tbl.ProcessCommandLineColumn] = value; } }
            public int SuccessReturnCode { get { return Get<int>(tbl.SuccessReturnCodeColumn); } set { this[tbl.SuccessReturnCodeColumn] = value; } }
            public int TimeOut { get { return Get<int>(tbl.TimeOutColumn); } set { this[tbl.TimeOutColumn] = value; } }
            public bool FailPackageOnTimeOut { get { return Get<bool>(tbl.FailPackageOnTimeOutColumn); } set { this[tbl.FailPackageOnTimeOutColumn] = value; } }
            public bool TerminateProccessAfterTimeOut { get { return Get<bool>(tbl.TerminateProccessAfterTimeOutColumn); } set { this[tbl.TerminateProccessAfterTimeOutColumn] = value; } }
        }

        /// <summary>
        /// Typed table for FTP tasks: nine string columns with no key.
        /// </summary>
        [DebuggerStepThrough()]
        public class FTPTaskDataTable : DtsTable<FTPTaskRow>
        {
            internal FTPTaskDataTable() : base("FTPTask") { this.InitClass(); }
            internal FTPTaskDataTable(DataTable table) : base(table) { }

            internal DataColumn PackageNameColumn { get; private set; }
            internal DataColumn TaskNameColumn { get; private set; }
            internal DataColumn DescriptionColumn { get; private set; }
            internal DataColumn SourceLocationColumn { get; private set; }
            internal DataColumn SourceSiteColumn { get; private set; }
            internal DataColumn SourceUserNameColumn { get; private set; }
            internal DataColumn SourceFileNameColumn { get; private set; }
            internal DataColumn DestinationSiteColumn { get; private set; }
            internal DataColumn NumRetriesOnSourceColumn { get; private set; }

            public FTPTaskRow NewFTPTaskRow() { return (FTPTaskRow)this.NewRow(); }
            public void AddFTPTaskRow(FTPTaskRow row) { this.Rows.Add(row); }

            internal override void InitVars()
            {
                this.PackageNameColumn = this.Columns["PackageName"];
                this.TaskNameColumn = this.Columns["TaskName"];
                this.DescriptionColumn = this.Columns["Description"];
                this.SourceLocationColumn = this.Columns["SourceLocation"];
                this.SourceSiteColumn = this.Columns["SourceSite"];
                this.SourceUserNameColumn = this.Columns["SourceUserName"];
                this.SourceFileNameColumn = this.Columns["SourceFileName"];
                this.DestinationSiteColumn = this.Columns["DestinationSite"];
                this.NumRetriesOnSourceColumn = this.Columns["NumRetriesOnSource"];
            }

            private void InitClass()
            {
                this.Columns.Add("PackageName", typeof(string));
                this.Columns.Add("TaskName", typeof(string));
                this.Columns.Add("Description", typeof(string));
                this.Columns.Add("SourceLocation", typeof(string));
                this.Columns.Add("SourceSite", typeof(string));
                this.Columns.Add("SourceUserName", typeof(string));
                this.Columns.Add("SourceFileName", typeof(string));
                this.Columns.Add("DestinationSite", typeof(string));
                // A retry count stored as text.
                this.Columns.Add("NumRetriesOnSource", typeof(string));
                this.InitVars();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new FTPTaskRow(builder); }
        }

        [DebuggerStepThrough()]
        public class FTPTaskRow : DtsRow<FTPTaskDataTable>
        {
            internal FTPTaskRow(DataRowBuilder rb) : base(rb) { }

            public string PackageName { get { return Get<string>(tbl.PackageNameColumn); } set { this[tbl.PackageNameColumn] = value; } }
            public string TaskName { get { return Get<string>(tbl.TaskNameColumn); } set { this[tbl.TaskNameColumn] = value; } }
            public string Description { get { return Get<string>(tbl.DescriptionColumn); } set { this[tbl.DescriptionColumn] = value; } }
            public string SourceLocation { get { return Get<string>(tbl.SourceLocationColumn); } set { this[tbl.SourceLocationColumn] = value; } }
            public string SourceSite { get { return Get<string>(tbl.SourceSiteColumn); } set { this[tbl.SourceSiteColumn] = value; } }
            public string SourceUserName { get { return Get<string>(tbl.SourceUserNameColumn); } set { this[tbl.SourceUserNameColumn] = value; } }
            public string SourceFileName { get { return Get<string>(tbl.SourceFileNameColumn); } set { this[tbl.SourceFileNameColumn] = value; } }
            public string DestinationSite { get { return Get<string>(tbl.DestinationSiteColumn); } set { this[tbl.DestinationSiteColumn] = value; } }
            public string NumRetriesOnSource { get { return Get<string>(tbl.NumRetriesOnSourceColumn); } set { this[tbl.NumRetriesOnSourceColumn] = value; } }
        }

        /// <summary>
        /// Typed table for Execute SQL tasks: nine columns with no key.
        /// </summary>
        [DebuggerStepThrough()]
        public class ExecuteSQLTaskDataTable : DtsTable<ExecuteSQLTaskRow>
        {
            internal ExecuteSQLTaskDataTable() : base("ExecuteSQLTask") { this.InitClass(); }
            internal ExecuteSQLTaskDataTable(DataTable table) : base(table) { }

            internal DataColumn PackageNameColumn { get; private set; }
            internal DataColumn TaskNameColumn { get; private set; }
            internal DataColumn DescriptionColumn { get; private set; }
            internal DataColumn ConnectionIdColumn { get; private set; }
            internal DataColumn ConnectionNameColumn { get; private set; }
            internal DataColumn TimeoutColumn { get; private set; }
            internal DataColumn SQLStatementColumn { get; private set; }
            internal DataColumn InputGlobalVariableNamesColumn { get; private set; }
            internal DataColumn OutputGlobalVariableNamesColumn { get; private set; }

            public ExecuteSQLTaskRow NewExecuteSQLTaskRow() { return (ExecuteSQLTaskRow)this.NewRow(); }
            public void AddExecuteSQLTaskRow(ExecuteSQLTaskRow row) { this.Rows.Add(row); }

            internal override void InitVars()
            {
                this.PackageNameColumn = this.Columns["PackageName"];
                this.TaskNameColumn = this.Columns["TaskName"];
                this.DescriptionColumn = this.Columns["Description"];
                this.ConnectionIdColumn = this.Columns["ConnectionId"];
                this.ConnectionNameColumn = this.Columns["ConnectionName"];
                this.TimeoutColumn = this.Columns["Timeout"];
                this.SQLStatementColumn = this.Columns["SQLStatement"];
                this.InputGlobalVariableNamesColumn = this.Columns["InputGlobalVariableNames"];
                this.OutputGlobalVariableNamesColumn = this.Columns["OutputGlobalVariableNames"];
            }

            private void InitClass()
            {
                this.Columns.Add("PackageName", typeof(string));
                this.Columns.Add("TaskName", typeof(string));
                this.Columns.Add("Description", typeof(string));
                // The numeric connection id is kept next to the resolved name, as in
                // BulkInsertTask.
                this.Columns.Add("ConnectionId", typeof(int));
                this.Columns.Add("ConnectionName", typeof(string));
                this.Columns.Add("Timeout", typeof(int));
                this.Columns.Add("SQLStatement", typeof(string));
                this.Columns.Add("InputGlobalVariableNames", typeof(string));
                this.Columns.Add("OutputGlobalVariableNames", typeof(string));
                this.InitVars();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ExecuteSQLTaskRow(builder); }
        }

        /// <summary>
        /// Typed row of ExecuteSQLTask. The global variable name lists are each a single string.
        /// </summary>
        [DebuggerStepThrough()]
        public class ExecuteSQLTaskRow : DtsRow<ExecuteSQLTaskDataTable>
        {
            internal ExecuteSQLTaskRow(DataRowBuilder rb) : base(rb) { }

            public string PackageName { get { return Get<string>(tbl.PackageNameColumn); } set { this[tbl.PackageNameColumn] = value; } }
            public string TaskName { get { return Get<string>(tbl.TaskNameColumn); } set { this[tbl.TaskNameColumn] = value; } }
            public string Description { get { return Get<string>(tbl.DescriptionColumn); } set { this[tbl.DescriptionColumn] = value; } }
            public int ConnectionId { get { return Get<int>(tbl.ConnectionIdColumn); } set { this[tbl.ConnectionIdColumn] = value; } }
            public string ConnectionName { get { return Get<string>(tbl.ConnectionNameColumn); } set { this[tbl.ConnectionNameColumn] = value; } }
            public int Timeout { get { return Get<int>(tbl.TimeoutColumn); } set { this[tbl.TimeoutColumn] = value; } }
            public string SQLStatement { get { return Get<string>(tbl.SQLStatementColumn); } set { this[tbl.SQLStatementColumn] = value; } }
            public string InputGlobalVariableNames { get { return Get<string>(tbl.InputGlobalVariableNamesColumn); } set { this[tbl.InputGlobalVariableNamesColumn] = value; } }
            public string OutputGlobalVariableNames { get { return Get<string>(tbl.OutputGlobalVariableNamesColumn); } set { this[tbl.OutputGlobalVariableNamesColumn] = value; } }
        }

        /// <summary>
        /// Typed table for Execute Package tasks: thirteen columns with no key.
        /// </summary>
        [DebuggerStepThrough()]
        public class ExecutePackageTaskDataTable : DtsTable<ExecutePackageTaskRow>
        {
            internal ExecutePackageTaskDataTable() : base("ExecutePackageTask") { this.InitClass(); }
            internal ExecutePackageTaskDataTable(DataTable table) : base(table) { }

            internal DataColumn PackageNameColumn { get; private set; }
            internal DataColumn TaskNameColumn { get; private set; }
            internal DataColumn DescriptionColumn { get; private set; }
            internal DataColumn ExecutePackageNameColumn { get; private set; }
            internal DataColumn PackageIdColumn { get; private set; }
            internal DataColumn PackagePasswordColumn { get; private set; }
            internal DataColumn FileNameColumn { get; private set; }
            internal DataColumn ServerNameColumn { get; private set; }
            internal DataColumn ServerUserNameColumn { get; private set; }
            internal DataColumn ServerPasswordColumn { get; private set; }
            internal DataColumn UseTrustedConnectionColumn { get; private set; }
            internal DataColumn UseRepositoryColumn { get; private set; }
            internal DataColumn RepositoryDatabaseNameColumn { get; private set; }

            public ExecutePackageTaskRow NewExecutePackageTaskRow() { return (ExecutePackageTaskRow)this.NewRow(); }
            public void AddExecutePackageTaskRow(ExecutePackageTaskRow row) { this.Rows.Add(row); }

            internal override void InitVars()
            {
                this.PackageNameColumn = this.Columns["PackageName"];
                this.TaskNameColumn = this.Columns["TaskName"];
                this.DescriptionColumn = this.Columns["Description"];
                this.ExecutePackageNameColumn = this.Columns["ExecutePackageName"];
                this.PackageIdColumn = this.Columns["PackageId"];
                this.PackagePasswordColumn = this.Columns["PackagePassword"];
                this.FileNameColumn = this.Columns["FileName"];
                this.ServerNameColumn = this.Columns["ServerName"];
                this.ServerUserNameColumn = this.Columns["ServerUserName"];
                this.ServerPasswordColumn = this.Columns["ServerPassword"];
                this.UseTrustedConnectionColumn = this.Columns["UseTrustedConnection"];
                this.UseRepositoryColumn = this.Columns["UseRepository"];
                this.RepositoryDatabaseNameColumn = this.Columns["RepositoryDatabaseName"];
            }

            private void InitClass()
            {
                this.Columns.Add("PackageName", typeof(string));
                this.Columns.Add("TaskName", typeof(string));
                this.Columns.Add("Description", typeof(string));
                this.Columns.Add("ExecutePackageName", typeof(string));
                this.Columns.Add("PackageId", typeof(string));
                this.Columns.Add("PackagePassword", typeof(string));
                this.Columns.Add("FileName", typeof(string));
                this.Columns.Add("ServerName", typeof(string));
                this.Columns.Add("ServerUserName", typeof(string));
                this.Columns.Add("ServerPassword", typeof(string));
                // UseTrustedConnection and UseRepository are the table's only bool columns.
                this.Columns.Add("UseTrustedConnection", typeof(bool));
                this.Columns.Add("UseRepository", typeof(bool));
                this.Columns.Add("RepositoryDatabaseName", typeof(string));
                this.InitVars();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ExecutePackageTaskRow(builder); }
        }

        [DebuggerStepThrough()]
        public class ExecutePackageTaskRow : DtsRow<ExecutePackageTaskDataTable>
        {
            internal ExecutePackageTaskRow(DataRowBuilder rb) : base(rb) { }

            public string PackageName { get { return Get<string>(tbl.PackageNameColumn); } set { this[tbl.PackageNameColumn] = value; } }
            public string TaskName { get { return Get<string>(tbl.TaskNameColumn); } set { this[tbl.TaskNameColumn] = value; } }
            public string Description { get { return Get<string>(tbl.DescriptionColumn); } set { this[tbl.DescriptionColumn] = value; } }
            public string ExecutePackageName { get { return Get<string>(tbl.ExecutePackageNameColumn); } set { this[tbl.ExecutePackageNameColumn] = value; } }
            public string PackageId { get { return Get<string>(tbl.PackageIdColumn); } set { this[tbl.PackageIdColumn] = value; } }
            public string PackagePassword { get { return Get<string>(tbl.PackagePasswordColumn); } set { this[tbl.PackagePasswordColumn] = value; } }
            public string FileName { get { return Get<string>(tbl.FileNameColumn); } set { this[tbl.FileNameColumn] = value; } }
            public string ServerName { get { return Get<string>(tbl.ServerNameColumn); } set { this[tbl.ServerNameColumn] = value; } }
            public string ServerUserName { get { return Get<string>(tbl.ServerUserNameColumn); } set { this[tbl.ServerUserNameColumn] = value; } }
            public string ServerPassword { get { return Get<string>(tbl.ServerPasswordColumn); } set { this[tbl.ServerPasswordColumn] = value; } }
            public bool UseTrustedConnection { get { return Get<bool>(tbl.UseTrustedConnectionColumn); } set { this[tbl.UseTrustedConnectionColumn] = value; } }
            public bool UseRepository { get { return Get<bool>(tbl.UseRepositoryColumn); } set { this[tbl.UseRepositoryColumn] = value; } }
            public string RepositoryDatabaseName { get { return Get<string>(tbl.RepositoryDatabaseNameColumn); } set { this[tbl.RepositoryDatabaseNameColumn] = value; } }
        }

        /// <summary>
        /// Typed table for Message Queue tasks: sixteen columns with no key.
        /// </summary>
        [DebuggerStepThrough()]
        public class MessageQueueTaskDataTable : DtsTable<MessageQueueTaskRow>
        {
            internal MessageQueueTaskDataTable() : base("MessageQueueTask") { this.InitClass(); }
            internal MessageQueueTaskDataTable(DataTable table) : base(table) { }

            internal DataColumn PackageNameColumn { get; private set; }
            internal DataColumn TaskNameColumn { get; private set; }
            internal DataColumn DescriptionColumn { get; private set; }
            internal DataColumn QueuePathColumn { get; private set; }
            internal DataColumn TaskTypeColumn { get; private set; }
            internal DataColumn MessagePackageIdColumn { get; private set; }
            internal DataColumn MessageVersionIdColumn { get; private set; }
            internal DataColumn MessageLineageIdColumn { get; private set; }
            internal DataColumn ReceiveMessageTypeColumn { get; private set; }
            internal DataColumn ReceiveMessageTimeoutColumn { get; private set; }
            internal DataColumn ErrorIfMessageTimeoutColumn { get; private set; }
            internal DataColumn RemoveFromQueueColumn { get; private set; }
            internal DataColumn SaveDataFileNameColumn { get; private set; }
            internal DataColumn DataFileNonOverwriteableColumn { get; private set; }
            internal DataColumn StringCompareTypeColumn { get; private set; }
            internal DataColumn StringCompareValueColumn { get; private set; }

            public MessageQueueTaskRow NewMessageQueueTaskRow() { return (MessageQueueTaskRow)this.NewRow(); }
            public void AddMessageQueueTaskRow(MessageQueueTaskRow row) { this.Rows.Add(row); }

            internal override void InitVars()
            {
                this.PackageNameColumn = this.Columns["PackageName"];
                this.TaskNameColumn = this.Columns["TaskName"];
                this.DescriptionColumn = this.Columns["Description"];
                this.QueuePathColumn = this.Columns["QueuePath"];
                this.TaskTypeColumn = this.Columns["TaskType"];
                this.MessagePackageIdColumn = this.Columns["MessagePackageId"];
                this.MessageVersionIdColumn = this.Columns["MessageVersionId"];
                this.MessageLineageIdColumn = this.Columns["MessageLineageId"];
                this.ReceiveMessageTypeColumn = this.Columns["ReceiveMessageType"];
                this.ReceiveMessageTimeoutColumn = this.Columns["ReceiveMessageTimeout"];
                this.ErrorIfMessageTimeoutColumn = this.Columns["ErrorIfMessageTimeout"];
                this.RemoveFromQueueColumn = this.Columns["RemoveFromQueue"];
                this.SaveDataFileNameColumn = this.Columns["SaveDataFileName"];
                this.DataFileNonOverwriteableColumn = this.Columns["DataFileNonOverwriteable"];
                this.StringCompareTypeColumn = this.Columns["StringCompareType"];
                this.StringCompareValueColumn = this.Columns["StringCompareValue"];
            }

            private void InitClass()
            {
                this.Columns.Add("PackageName", typeof(string));
                this.Columns.Add("TaskName", typeof(string));
                this.Columns.Add("Description", typeof(string));
                this.Columns.Add("QueuePath", typeof(string));
                this.Columns.Add("TaskType", typeof(string));
                this.Columns.Add("MessagePackageId", typeof(string));
                this.Columns.Add("MessageVersionId", typeof(string));
                this.Columns.Add("MessageLineageId", typeof(string));
                this.Columns.Add("ReceiveMessageType", typeof(string));
                // The only int column in the table.
                this.Columns.Add("ReceiveMessageTimeout", typeof(int));
                this.Columns.Add("ErrorIfMessageTimeout", typeof(bool));
                this.Columns.Add("RemoveFromQueue", typeof(bool));
                this.Columns.Add("SaveDataFileName", typeof(string));
                this.Columns.Add("DataFileNonOverwriteable", typeof(bool));
                this.Columns.Add("StringCompareType", typeof(string));
                this.Columns.Add("StringCompareValue", typeof(string));
                this.InitVars();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new MessageQueueTaskRow(builder); }
        }

        [DebuggerStepThrough()]
        public class MessageQueueTaskRow : DtsRow<MessageQueueTaskDataTable>
        {
            internal MessageQueueTaskRow(DataRowBuilder rb) : base(rb) { }

            public string PackageName { get { return Get<string>(tbl.PackageNameColumn); } set { this[tbl.PackageNameColumn] = value; } }
            public string TaskName { get { return Get<string>(tbl.TaskNameColumn); } set { this[tbl.TaskNameColumn] = value; } }
            public string Description { get { return Get<string>(tbl.DescriptionColumn); } set { this[tbl.DescriptionColumn] = value; } }
            public string QueuePath { get { return Get<string>(tbl.QueuePathColumn); } set { this[tbl.QueuePathColumn] = value; } }
            public string TaskType { get { return Get<string>(tbl.TaskTypeColumn); } set { this[tbl.TaskTypeColumn] = value; } }
            public string MessagePackageId { get { return Get<string>(tbl.MessagePackageIdColumn); } set { this[tbl.MessagePackageIdColumn] = value; } }
            public string MessageVersionId { get { return Get<string>(tbl.MessageVersionIdColumn); } set { this[tbl.MessageVersionIdColumn] = value; } }
            public string MessageLineageId { get { return Get<string>(tbl.MessageLineageIdColumn); } set { this[tbl.MessageLineageIdColumn] = value; } }
            public string ReceiveMessageType { get { return Get<string>(tbl.ReceiveMessageTypeColumn); } set { this[tbl.ReceiveMessageTypeColumn] = value; } }
            public int ReceiveMessageTimeout { get { return Get<int>(tbl.ReceiveMessageTimeoutColumn); } set { this[tbl.ReceiveMessageTimeoutColumn] = value; } }
            public bool ErrorIfMessageTimeout { get { return Get<bool>(tbl.ErrorIfMessageTimeoutColumn); } set { this[tbl.ErrorIfMessageTimeoutColumn] = value; } }
            public bool RemoveFromQueue { get { return Get<bool>(tbl.RemoveFromQueueColumn); } set { this[tbl.RemoveFromQueueColumn] = value; } }
            public string SaveDataFileName { get { return Get<string>(tbl.SaveDataFileNameColumn); } set { this[tbl.SaveDataFileNameColumn] = value; } }
            public bool DataFileNonOverwriteable { get { return Get<bool>(tbl.DataFileNonOverwriteableColumn); } set { this[tbl.DataFileNonOverwriteableColumn] = value; } }
            public string StringCompareType { get { return Get<string>(tbl.StringCompareTypeColumn); } set { this[tbl.StringCompareTypeColumn] = value; } }
            public string StringCompareValue { get { return Get<string>(tbl.StringCompareValueColumn); } set { this[tbl.StringCompareValueColumn] = value; } }
        }

        /// <summary>
        /// Typed table for Transfer Objects tasks: twenty-two columns with no key, built on its own
        /// rather than on TransferTaskTable.
        /// </summary>
        [DebuggerStepThrough()]
        public class TransferObjectTaskDataTable : DtsTable<TransferObjectTaskRow>
        {
            internal TransferObjectTaskDataTable() : base("TransferObjectTask") { this.InitClass(); }
            internal TransferObjectTaskDataTable(DataTable table) : base(table) { }

            internal DataColumn PackageNameColumn { get; private set; }
            internal DataColumn TaskNameColumn { get; private set; }
            internal DataColumn DescriptionColumn { get; private set; }
            internal DataColumn SourceServerColumn { get; private set; }
            internal DataColumn SourceDatabaseColumn { get; private set; }
            internal DataColumn SourceLoginColumn { get; private set; }
            internal DataColumn SourcePasswordColumn { get; private set; }
            internal DataColumn SourceUseTrustedConnectionColumn { get; private set; }
            internal DataColumn DestinationServerColumn { get; private set; }
            internal DataColumn DestinationDatabaseColumn { get; private set; }
            internal DataColumn DestinationLoginColumn { get; private set; }
            internal DataColumn DestinationPasswordColumn { get; private set; }
            internal DataColumn DestinationUseTrustedConnectionColumn { get; private set; }
            internal DataColumn CopyAllObjectsColumn { get; private set; }
            internal DataColumn CopyDataColumn { get; private set; }
            internal DataColumn DropDestinationObjectsFirstColumn { get; private set; }
            internal DataColumn IncludeDependenciesColumn { get; private set; }
            internal DataColumn IncludeLoginsColumn { get; private set; }
            internal DataColumn IncludeUsersColumn { get; private set; }
            internal DataColumn ScriptOptionColumn { get; private set; }
            internal DataColumn ScriptOptionExColumn { get; private set; }
            internal DataColumn ScriptFileDirectoryColumn { get; private set; }

            public TransferObjectTaskRow NewTransferObjectTaskRow() { return (TransferObjectTaskRow)this.NewRow(); }
            public void AddTransferObjectTaskRow(TransferObjectTaskRow row) { this.Rows.Add(row); }

            internal override void InitVars()
            {
                this.PackageNameColumn = this.Columns["PackageName"];
                this.TaskNameColumn = this.Columns["TaskName"];
                this.DescriptionColumn = this.Columns["Description"];
                this.SourceServerColumn = this.Columns["SourceServer"];
                this.SourceDatabaseColumn = this.Columns["SourceDatabase"];
                this.SourceLoginColumn = this.Columns["SourceLogin"];
                this.SourcePasswordColumn = this.Columns["SourcePassword"];
                this.SourceUseTrustedConnectionColumn = this.Columns["SourceUseTrustedConnection"];
                this.DestinationServerColumn = this.Columns["DestinationServer"];
                this.DestinationDatabaseColumn = this.Columns["DestinationDatabase"];
                this.DestinationLoginColumn = this.Columns["DestinationLogin"];
                this.DestinationPasswordColumn = this.Columns["DestinationPassword"];
                this.DestinationUseTrustedConnectionColumn = this.Columns["DestinationUseTrustedConnection"];
                this.CopyAllObjectsColumn = this.Columns["CopyAllObjects"];
                this.CopyDataColumn = this.Columns["CopyData"];
                this.DropDestinationObjectsFirstColumn = this.Columns["DropDestinationObjectsFirst"];
                this.IncludeDependenciesColumn = this.Columns["IncludeDependencies"];
                this.IncludeLoginsColumn = this.Columns["IncludeLogins"];
                this.IncludeUsersColumn = this.Columns["IncludeUsers"];
                this.ScriptOptionColumn = this.Columns["ScriptOption"];
                this.ScriptOptionExColumn = this.Columns["ScriptOptionEx"];
                this.ScriptFileDirectoryColumn = this.Columns["ScriptFileDirectory"];
            }

            private void InitClass()
            {
                this.Columns.Add("PackageName", typeof(string));
                this.Columns.Add("TaskName", typeof(string));
                this.Columns.Add("Description", typeof(string));
                this.Columns.Add("SourceServer", typeof(string));
                this.Columns.Add("SourceDatabase", typeof(string));
                this.Columns.Add("SourceLogin", typeof(string));
                this.Columns.Add("SourcePassword", typeof(string));
                this.Columns.Add("SourceUseTrustedConnection", typeof(bool));
                this.Columns.Add("DestinationServer", typeof(string));
                this.Columns.Add("DestinationDatabase", typeof(string));
                this.Columns.Add("DestinationLogin", typeof(string));
                this.Columns.Add("DestinationPassword", typeof(string));
                this.Columns.Add("DestinationUseTrustedConnection", typeof(bool));
                this.Columns.Add("CopyAllObjects", typeof(bool));
                // CopyData is a string, while the other Copy and Include options are bools.
                this.Columns.Add("CopyData", typeof(string));
                this.Columns.Add("DropDestinationObjectsFirst", typeof(bool));
                this.Columns.Add("IncludeDependencies", typeof(bool));
                this.Columns.Add("IncludeLogins", typeof(bool));
                this.Columns.Add("IncludeUsers", typeof(bool));
                this.Columns.Add("ScriptOption", typeof(string));
                this.Columns.Add("ScriptOptionEx", typeof(string));
                this.Columns.Add("ScriptFileDirectory", typeof(string));
                this.InitVars();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new TransferObjectTaskRow(builder); }
        }

        [DebuggerStepThrough()]
        public class TransferObjectTaskRow : DtsRow<TransferObjectTaskDataTable>
        {
            internal TransferObjectTaskRow(DataRowBuilder rb) : base(rb) { }

            public string PackageName { get { return Get<string>(tbl.PackageNameColumn); } set { this[tbl.PackageNameColumn] = value; } }
            public string TaskName { get { return Get<string>(tbl.TaskNameColumn); } set { this[tbl.TaskNameColumn] = value; } }
            public string Description { get { return Get<string>(tbl.DescriptionColumn); } set { this[tbl.DescriptionColumn] = value; } }
            public string SourceServer { get { return Get<string>(tbl.SourceServerColumn); } set { this[tbl.SourceServerColumn] = value; } }
            public string SourceDatabase { get { return Get<string>(tbl.SourceDatabaseColumn); } set { this[tbl.SourceDatabaseColumn] = value; } }
            public string SourceLogin { get { return Get<string>(tbl.SourceLoginColumn); } set { this[tbl.SourceLoginColumn] = value; } }
            public string SourcePassword { get { return Get<string>(tbl.SourcePasswordColumn); } set { this[tbl.SourcePasswordColumn] = value; } }
            public bool SourceUseTrustedConnection { get { return Get<bool>(tbl.SourceUseTrustedConnectionColumn); } set { this[tbl.SourceUseTrustedConnectionColumn] = value; } }
            public string DestinationServer { get { return Get<string>(tbl.DestinationServerColumn); } set { this[tbl.DestinationServerColumn] = value; } }
            public string DestinationDatabase { get { return Get<string>(tbl.DestinationDatabaseColumn); } set { this[tbl.DestinationDatabaseColumn] = value; } }
            public string DestinationLogin { get { return Get<string>(tbl.DestinationLoginColumn); } set { this[tbl.DestinationLoginColumn] = value; } }
            public string DestinationPassword { get { return Get<string>(tbl.DestinationPasswordColumn); } set { this[tbl.DestinationPasswordColumn] = value; } }
            public bool DestinationUseTrustedConnection { get { return Get<bool>(tbl.DestinationUseTrustedConnectionColumn); } set { this[tbl.DestinationUseTrustedConnectionColumn] = value; } }
            public bool CopyAllObjects { get { return Get<bool>(tbl.CopyAllObjectsColumn); } set { this[tbl.CopyAllObjectsColumn] = value; } }
            public string CopyData { get { return Get<string>(tbl.CopyDataColumn); } set { this[tbl.CopyDataColumn] = value; } }
            public bool DropDestinationObjectsFirst { get { return Get<bool>(tbl.DropDestinationObjectsFirstColumn); } set { this[tbl.DropDestinationObjectsFirstColumn] = value; } }
            public bool IncludeDependencies { get { return Get<bool>(tbl.IncludeDependenciesColumn); } set { this[tbl.IncludeDependenciesColumn] = value; } }
            public bool IncludeLogins { get { return Get<bool>(tbl.IncludeLoginsColumn); } set { this[tbl.IncludeLoginsColumn] = value; } }
            public bool IncludeUsers { get { return Get<bool>(tbl.IncludeUsersColumn); } set { this[tbl.IncludeUsersColumn] = value; } }
            public string ScriptOption { get { return Get<string>(tbl.ScriptOptionColumn); } set { this[tbl.ScriptOptionColumn] = value; } }
            public string ScriptOptionEx { get { return Get<string>(tbl.ScriptOptionExColumn); } set { this[tbl.ScriptOptionExColumn] = value; } }
            public string ScriptFileDirectory { get { return Get<string>(tbl.ScriptFileDirectoryColumn); } set { this[tbl.ScriptFileDirectoryColumn] = value; } }
        }

        /// <summary>
        /// Typed table for Data Driven Query tasks: twenty-two columns with no key.
        /// </summary>
        [DebuggerStepThrough()]
        public class DataDrivenQueryTaskDataTable : DtsTable<DataDrivenQueryTaskRow>
        {
            internal DataDrivenQueryTaskDataTable() : base("DataDrivenQueryTask") { this.InitClass(); }
            internal DataDrivenQueryTaskDataTable(DataTable table) : base(table) { }

            internal DataColumn PackageNameColumn { get; private set; }
            internal DataColumn TaskNameColumn { get; private set; }
            internal DataColumn DescriptionColumn { get; private set; }
            internal DataColumn SourceConnectionNameColumn { get; private set; }
            internal DataColumn SourceObjectNameColumn { get; private set; }
            internal DataColumn SourceSQLStatementColumn { get; private set; }
            internal DataColumn DestinationConnectionNameColumn { get; private set; }
            internal DataColumn DestinationObjectNameColumn { get; private set; }
            internal DataColumn DestinationSQLStatementColumn { get; private set; }
            internal DataColumn InsertQueryColumn { get; private set; }
            internal DataColumn InsertQueryColumnsColumn { get; private set; }
            internal DataColumn UpdateQueryColumn { get; private set; }
            internal DataColumn UpdateQueryColumnsColumn { get; private set; }
            internal DataColumn DeleteQueryColumn { get; private set; }
            internal DataColumn DeleteQueryColumnsColumn { get; private set; }
            internal DataColumn UserQueryColumn { get; private set; }
            internal DataColumn UserQueryColumnsColumn { get; private set; }
            internal DataColumn ExceptionFileNameColumn { get; private set; }
            internal DataColumn ExceptionFileRowDelimiterColumn { get; private set; }
            internal DataColumn FetchBufferSizeColumn { get; private set; }
            internal DataColumn MaximumErrorCountColumn { get; private set; }
            internal DataColumn ProgressRowCountColumn { get; private set; }

            public DataDrivenQueryTaskRow NewDataDrivenQueryTaskRow() { return (DataDrivenQueryTaskRow)this.NewRow(); }
            public void AddDataDrivenQueryTaskRow(DataDrivenQueryTaskRow row) { this.Rows.Add(row); }

            internal override void InitVars()
            {
                this.PackageNameColumn = this.Columns["PackageName"];
                this.TaskNameColumn = this.Columns["TaskName"];
                this.DescriptionColumn = this.Columns["Description"];
                this.SourceConnectionNameColumn = this.Columns["SourceConnectionName"];
                this.SourceObjectNameColumn = this.Columns["SourceObjectName"];
                this.SourceSQLStatementColumn = this.Columns["SourceSQLStatement"];
                this.DestinationConnectionNameColumn = this.Columns["DestinationConnectionName"];
                this.DestinationObjectNameColumn = this.Columns["DestinationObjectName"];
                this.DestinationSQLStatementColumn = this.Columns["DestinationSQLStatement"];
                this.InsertQueryColumn = this.Columns["InsertQuery"];
                this.InsertQueryColumnsColumn = this.Columns["InsertQueryColumns"];
                this.UpdateQueryColumn = this.Columns["UpdateQuery"];
                this.UpdateQueryColumnsColumn = this.Columns["UpdateQueryColumns"];
                this.DeleteQueryColumn = this.Columns["DeleteQuery"];
                this.DeleteQueryColumnsColumn = this.Columns["DeleteQueryColumns"];
                this.UserQueryColumn = this.Columns["UserQuery"];
                this.UserQueryColumnsColumn = this.Columns["UserQueryColumns"];
                this.ExceptionFileNameColumn = this.Columns["ExceptionFileName"];
                this.ExceptionFileRowDelimiterColumn = this.Columns["ExceptionFileRowDelimiter"];
                this.FetchBufferSizeColumn = this.Columns["FetchBufferSize"];
                this.MaximumErrorCountColumn = this.Columns["MaximumErrorCount"];
                this.ProgressRowCountColumn = this.Columns["ProgressRowCount"];
            }

            private void InitClass()
            {
                this.Columns.Add("PackageName", typeof(string));
                this.Columns.Add("TaskName", typeof(string));
                this.Columns.Add("Description", typeof(string));
                this.Columns.Add("SourceConnectionName", typeof(string));
                this.Columns.Add("SourceObjectName", typeof(string));
                this.Columns.Add("SourceSQLStatement", typeof(string));
                this.Columns.Add("DestinationConnectionName", typeof(string));
                this.Columns.Add("DestinationObjectName", typeof(string));
                this.Columns.Add("DestinationSQLStatement", typeof(string));
                // Each query is followed by its column list. Both are stored as text.
                this.Columns.Add("InsertQuery", typeof(string));
                this.Columns.Add("InsertQueryColumns", typeof(string));
                this.Columns.Add("UpdateQuery", typeof(string));
                this.Columns.Add("UpdateQueryColumns", typeof(string));
                this.Columns.Add("DeleteQuery", typeof(string));
                this.Columns.Add("DeleteQueryColumns", typeof(string));
                this.Columns.Add("UserQuery", typeof(string));
                this.Columns.Add("UserQueryColumns", typeof(string));
                this.Columns.Add("ExceptionFileName", typeof(string));
                this.Columns.Add("ExceptionFileRowDelimiter", typeof(string));
                // The last three columns are ints.
                this.Columns.Add("FetchBufferSize", typeof(int));
                this.Columns.Add("MaximumErrorCount", typeof(int));
                this.Columns.Add("ProgressRowCount", typeof(int));
                this.InitVars();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new DataDrivenQueryTaskRow(builder); }
        }

        [DebuggerStepThrough()]
        public class DataDrivenQueryTaskRow : DtsRow<DataDrivenQueryTaskDataTable>
        {
            internal DataDrivenQueryTaskRow(DataRowBuilder rb) : base(rb) { }

            public string PackageName { get { return Get<string>(tbl.PackageNameColumn); } set { this[tbl.PackageNameColumn] = value; } }
            public string TaskName { get { return Get<string>(tbl.TaskNameColumn); } set { this[tbl.TaskNameColumn] = value; } }
            public string Description { get { return Get<string>(tbl.DescriptionColumn); } set { this[tbl.DescriptionColumn] = value; } }
            public string SourceConnectionName { get { return Get<string>(tbl.SourceConnectionNameColumn); } set { this[tbl.SourceConnectionNameColumn] = value; } }
            public string SourceObjectName { get { return Get<string>(tbl.SourceObjectNameColumn); } set { this[tbl.SourceObjectNameColumn] = value; } }
            public string SourceSQLStatement { get { return Get<string>(tbl.SourceSQLStatementColumn); } set { this[tbl.SourceSQLStatementColumn] = value; } }
            public string DestinationConnectionName { get { return Get<string>(tbl.DestinationConnectionNameColumn); } set { this[tbl.DestinationConnectionNameColumn] = value; } }
            public string DestinationObjectName { get { return Get<string>(tbl.DestinationObjectNameColumn); } set { this[tbl.DestinationObjectNameColumn] = value; } }
            public string DestinationSQLStatement { get { return Get<string>(tbl.DestinationSQLStatementColumn); } set { this[tbl.DestinationSQLStatementColumn] = value; } }
            public string InsertQuery { get { return Get<string>(tbl.InsertQueryColumn); } set { this[tbl.InsertQueryColumn] = value; } }
            public string InsertQueryColumns { get { return Get<string>(tbl.InsertQueryColumnsColumn); } set { this[tbl.InsertQueryColumnsColumn] = value; } }
            public string UpdateQuery { get { return Get<string>(tbl.UpdateQueryColumn); } set { this[tbl.UpdateQueryColumn] = value; } }
            public string UpdateQueryColumns { get { return Get<string>(tbl.UpdateQueryColumnsColumn); } set { this[tbl.UpdateQueryColumnsColumn] = value; } }
            public string DeleteQuery { get { return Get<string>(tbl.DeleteQueryColumn); } set { this[tbl.DeleteQueryColumn] = value; } }
            public string DeleteQueryColumns { get { return Get<string>(tbl.DeleteQueryColumnsColumn); } set { this[tbl.DeleteQueryColumnsColumn] = value; } }
            public string UserQuery { get { return Get<string>(tbl.UserQueryColumn); } set { this[tbl.UserQueryColumn] = value; } }
            public string UserQueryColumns { get { return Get<string>(tbl.UserQueryColumnsColumn); } set { this[tbl.UserQueryColumnsColumn] = value; } }
            public string ExceptionFileName { get { return Get<string>(tbl.ExceptionFileNameColumn); } set { this[tbl.ExceptionFileNameColumn] = value; } }
            public string ExceptionFileRowDelimiter { get { return Get<string>(tbl.ExceptionFileRowDelimiterColumn); } set { this[tbl.ExceptionFileRowDelimiterColumn] = value; } }
            public int FetchBufferSize { get { return Get<int>(tbl.FetchBufferSizeColumn); } set { this[tbl.FetchBufferSizeColumn] = value; } }
            public int MaximumErrorCount { get { return Get<int>(tbl.MaximumErrorCountColumn); } set { this[tbl.MaximumErrorCountColumn] = value; } }
            public int ProgressRowCount { get { return Get<int>(tbl.ProgressRowCountColumn); } set { this[tbl.ProgressRowCountColumn] = value; } }
        }

        /// <summary>Lookups of a Data Driven Query task, in the same columns as PumpLookup.</summary>
        [DebuggerStepThrough()]
        public class LookupDataTable : DtsTable<LookupRow>
        {
            /// <summary>
            /// Typed table of the lookups of Data Driven Query tasks: five string columns with no
            /// key.
            /// </summary>
            internal LookupDataTable() : base("Lookup") { this.InitClass(); }
            internal LookupDataTable(DataTable table) : base(table) { }

            internal DataColumn LookupNameColumn { get; private set; }
            internal DataColumn PackageNameColumn { get; private set; }
            internal DataColumn TaskNameColumn { get; private set; }
            internal DataColumn ConnectionNameColumn { get; private set; }
            internal DataColumn QueryColumn { get; private set; }

            public LookupRow NewLookupRow() { return (LookupRow)this.NewRow(); }
            public void AddLookupRow(LookupRow row) { this.Rows.Add(row); }

            internal override void InitVars()
            {
                this.LookupNameColumn = this.Columns["LookupName"];
                this.PackageNameColumn = this.Columns["PackageName"];
                this.TaskNameColumn = this.Columns["TaskName"];
                this.ConnectionNameColumn = this.Columns["ConnectionName"];
                this.QueryColumn = this.Columns["Query"];
            }

            private void InitClass()
            {
                // LookupName comes first, before PackageName.
                this.Columns.Add("LookupName", typeof(string));
                this.Columns.Add("PackageName", typeof(string));
                this.Columns.Add("TaskName", typeof(string));
                this.Columns.Add("ConnectionName", typeof(string));
                this.Columns.Add("Query", typeof(string));
                this.InitVars();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new LookupRow(builder); }
        }

        [DebuggerStepThrough()]
        public class LookupRow : DtsRow<LookupDataTable>
        {
            internal LookupRow(DataRowBuilder rb) : base(rb) { }

            public string LookupName { get { return Get<string>(tbl.LookupNameColumn); } set { this[tbl.LookupNameColumn] = value; } }
            public string PackageName { get { return Get<string>(tbl.PackageNameColumn); } set { this[tbl.PackageNameColumn] = value; } }
            public string TaskName { get { return Get<string>(tbl.TaskNameColumn); } set { this[tbl.TaskNameColumn] = value; } }
            public string ConnectionName { get { return Get<string>(tbl.ConnectionNameColumn); } set { this[tbl.ConnectionNameColumn] = value; } }
            public string Query { get { return Get<string>(tbl.QueryColumn); } set { this[tbl.QueryColumn] = value; } }
        }

        /// <summary>
        /// Typed table for OLAP processing tasks: eight columns with no key.
        /// </summary>
        [DebuggerStepThrough()]
        public class OlapProcessTaskDataTable : DtsTable<OlapProcessTaskRow>
        {
            internal OlapProcessTaskDataTable() : base("OlapProcessTask") { this.InitClass(); }
            internal OlapProcessTaskDataTable(DataTable table) : base(table) { }

            internal DataColumn PackageNameColumn { get; private set; }
            internal DataColumn TaskNameColumn { get; private set; }
            internal DataColumn DescriptionColumn { get; private set; }
            internal DataColumn DataSourceColumn { get; private set; }
            internal DataColumn FactTableColumn { get; private set; }
            internal DataColumn ProcessOptionColumn { get; private set; }
            internal DataColumn IncrementallyUpdateDimensionsColumn { get; private set; }
            internal DataColumn TreeKeyColumn { get; private set; }

            public OlapProcessTaskRow NewOlapProcessTaskRow() { return (OlapProcessTaskRow)this.NewRow(); }
            public void AddOlapProcessTaskRow(OlapProcessTaskRow row) { this.Rows.Add(row); }

            internal override void InitVars()
            {
                this.PackageNameColumn = this.Columns["PackageName"];
                this.TaskNameColumn = this.Columns["TaskName"];
                this.DescriptionColumn = this.Columns["Description"];
                this.DataSourceColumn = this.Columns["DataSource"];
                this.FactTableColumn = this.Columns["FactTable"];
                this.ProcessOptionColumn = this.Columns["ProcessOption"];
                this.IncrementallyUpdateDimensionsColumn = this.Columns["IncrementallyUpdateDimensions"];
                this.TreeKeyColumn = this.Columns["TreeKey"];
            }

            private void InitClass()
            {
                this.Columns.Add("PackageName", typeof(string));
                this.Columns.Add("TaskName", typeof(string));
                this.Columns.Add("Description", typeof(string));
                this.Columns.Add("DataSource", typeof(string));
                this.Columns.Add("FactTable", typeof(string));
                this.Columns.Add("ProcessOption", typeof(string));
                this.Columns.Add("IncrementallyUpdateDimensions", typeof(bool));
                this.Columns.Add("TreeKey", typeof(string));
                this.InitVars();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new OlapProcessTaskRow(builder); }
        }

        [DebuggerStepThrough()]
        public class OlapProcessTaskRow : DtsRow<OlapProcessTaskDataTable>
        {
            internal OlapProcessTaskRow(DataRowBuilder rb) : base(rb) { }

            public string PackageName { get { return Get<string>(tbl.PackageNameColumn); } set { this[tbl.PackageNameColumn] = value; } }
            public string TaskName { get { return Get<string>(tbl.TaskNameColumn); } set { this[tbl.TaskNameColumn] = value; } }
            public string Description { get { return Get<string>(tbl.DescriptionColumn); } set { this[tbl.DescriptionColumn] = value; } }
            public string DataSource { get { return Get<string>(tbl.DataSourceColumn); } set { this[tbl.DataSourceColumn] = value; } }
            public string FactTable { get { return Get<string>(tbl.FactTableColumn); } set { this[tbl.FactTableColumn] = value; } }
            public string ProcessOption { get { return Get<string>(tbl.ProcessOptionColumn); } set { this[tbl.ProcessOptionColumn] = value; } }
            public bool IncrementallyUpdateDimensions { get { return Get<bool>(tbl.IncrementallyUpdateDimensionsColumn); } set { this[tbl.IncrementallyUpdateDimensionsColumn] = value; } }
            public string TreeKey { get { return Get<string>(tbl.TreeKeyColumn); } set { this[tbl.TreeKeyColumn] = value; } }
        }

        /// <summary>One row per recorded property of a transformation, as a name and its text.</summary>
        [DebuggerStepThrough()]
        public class TransformationPropertiesDataTable : DtsTable<TransformationPropertiesRow>
        {
            /// <summary>
            /// Builds the five string columns with no key.
            /// </summary>
            internal TransformationPropertiesDataTable() : base("TransformationProperties") { this.InitClass(); }
            internal TransformationPropertiesDataTable(DataTable table) : base(table) { }

            internal DataColumn PackageNameColumn { get; private set; }
            internal DataColumn TaskNameColumn { get; private set; }
            internal DataColumn TransformationNameColumn { get; private set; }
            internal DataColumn PropertyColumn { get; private set; }
            internal DataColumn ValueColumn { get; private set; }

            public TransformationPropertiesRow NewTransformationPropertiesRow() { return (TransformationPropertiesRow)this.NewRow(); }
            public void AddTransformationPropertiesRow(TransformationPropertiesRow row) { this.Rows.Add(row); }

            internal override void InitVars()
            {
                this.PackageNameColumn = this.Columns["PackageName"];
                this.TaskNameColumn = this.Columns["TaskName"];
                this.TransformationNameColumn = this.Columns["TransformationName"];
                this.PropertyColumn = this.Columns["Property"];
                this.ValueColumn = this.Columns["Value"];
            }

            private void InitClass()
            {
                this.Columns.Add("PackageName", typeof(string));
                this.Columns.Add("TaskName", typeof(string));
                this.Columns.Add("TransformationName", typeof(string));
                // Value holds the property's value as text whatever its original type.
                this.Columns.Add("Property", typeof(string));
                this.Columns.Add("Value", typeof(string));
                this.InitVars();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new TransformationPropertiesRow(builder); }
        }

        [DebuggerStepThrough()]
        public class TransformationPropertiesRow : DtsRow<TransformationPropertiesDataTable>
        {
            internal TransformationPropertiesRow(DataRowBuilder rb) : base(rb) { }

            public string PackageName { get { return Get<string>(tbl.PackageNameColumn); } set { this[tbl.PackageNameColumn] = value; } }
            public string TaskName { get { return Get<string>(tbl.TaskNameColumn); } set { this[tbl.TaskNameColumn] = value; } }
            public string TransformationName { get { return Get<string>(tbl.TransformationNameColumn); } set { this[tbl.TransformationNameColumn] = value; } }
            public string Property { get { return Get<string>(tbl.PropertyColumn); } set { this[tbl.PropertyColumn] = value; } }
            public string Value { get { return Get<string>(tbl.ValueColumn); } set { this[tbl.ValueColumn] = value; } }
        }

        /// <summary>
        /// Transfer Logins table: the shared transfer columns, with "AllLogins" as the option
        /// column.
        /// </summary>
        [DebuggerStepThrough()]
        public class TransferLoginTaskDataTable : TransferTaskTable<TransferLoginTaskRow>
        {
            /// <summary>
            /// The same option name is passed here and in the copy constructor, so both paths bind
            /// OptionColumn to the same column.
            /// </summary>
            internal TransferLoginTaskDataTable() : base("TransferLoginTask", "AllLogins") { }
            /// <summary>
            /// Copy path: no columns here; Merge brings AllLogins with the rest.
            /// </summary>
            internal TransferLoginTaskDataTable(DataTable table) : base(table, "AllLogins") { }

            /// <summary>
            /// Alias of OptionColumn under this table's own column name.
            /// </summary>
            internal DataColumn AllLoginsColumn { get { return this.OptionColumn; } }

            public TransferLoginTaskRow NewTransferLoginTaskRow() { return (TransferLoginTaskRow)this.NewRow(); }
            public void AddTransferLoginTaskRow(TransferLoginTaskRow row) { this.Rows.Add(row); }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new TransferLoginTaskRow(builder); }
        }

        /// <summary>
        /// Typed row of TransferLoginTask. Its generic argument ties it to
        /// TransferTaskTable&lt;TransferLoginTaskRow&gt;, the type its base casts the owning table
        /// to.
        /// </summary>
        [DebuggerStepThrough()]
        public class TransferLoginTaskRow : TransferTaskRowBase<TransferLoginTaskRow>
        {
            internal TransferLoginTaskRow(DataRowBuilder rb) : base(rb) { }

            /// <summary>
            /// Exposes the protected Option under this table's name. It is a string and throws if
            /// never set.
            /// </summary>
            public string AllLogins { get { return this.Option; } set { this.Option = value; } }
        }

        /// <summary>
        /// Transfer MSDB table: the shared transfer columns with "AllMSDB" as the option column.
        /// Its row exposes it as AllMSDB.
        /// </summary>
        [DebuggerStepThrough()]
        public class TransferMSDBTaskDataTable : TransferTaskTable<TransferMSDBTaskRow>
        {
            internal TransferMSDBTaskDataTable() : base("TransferMSDBTask", "AllMSDB") { }
            internal TransferMSDBTaskDataTable(DataTable table) : base(table, "AllMSDB") { }

            internal DataColumn AllMSDBColumn { get { return this.OptionColumn; } }

            public TransferMSDBTaskRow NewTransferMSDBTaskRow() { return (TransferMSDBTaskRow)this.NewRow(); }
            public void AddTransferMSDBTaskRow(TransferMSDBTaskRow row) { this.Rows.Add(row); }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new TransferMSDBTaskRow(builder); }
        }

        [DebuggerStepThrough()]
        public class TransferMSDBTaskRow : TransferTaskRowBase<TransferMSDBTaskRow>
        {
            internal TransferMSDBTaskRow(DataRowBuilder rb) : base(rb) { }

            public string AllMSDB { get { return this.Option; } set { this.Option = value; } }
        }

        /// <summary>
        /// Transfer Master table: the shared transfer columns with "AllMaster" as the option
        /// column. Its row exposes it as AllMaster.
        /// </summary>
        [DebuggerStepThrough()]
        public class TransferMasterTaskDataTable : TransferTaskTable<TransferMasterTaskRow>
        {
            internal TransferMasterTaskDataTable() : base("TransferMasterTask", "AllMaster") { }
            internal TransferMasterTaskDataTable(DataTable table) : base(table, "AllMaster") { }

            internal DataColumn AllMasterColumn { get { return this.OptionColumn; } }

            public TransferMasterTaskRow NewTransferMasterTaskRow() { return (TransferMasterTaskRow)this.NewRow(); }
            public void AddTransferMasterTaskRow(TransferMasterTaskRow row) { this.Rows.Add(row); }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new TransferMasterTaskRow(builder); }
        }

        [DebuggerStepThrough()]
        public class TransferMasterTaskRow : TransferTaskRowBase<TransferMasterTaskRow>
        {
            internal TransferMasterTaskRow(DataRowBuilder rb) : base(rb) { }

            public string AllMaster { get { return this.Option; } set { this.Option = value; } }
        }

        /// <summary>
        /// Transfer Error table: the shared transfer columns with "AllErrors" as the option column.
        /// Its row exposes it as AllErrors.
        /// </summary>
        [DebuggerStepThrough()]
        public class TransferErrorTaskDataTable : TransferTaskTable<TransferErrorTaskRow>
        {
            internal TransferErrorTaskDataTable() : base("TransferErrorTask", "AllErrors") { }
            internal TransferErrorTaskDataTable(DataTable table) : base(table, "AllErrors") { }

            internal DataColumn AllErrorsColumn { get { return this.OptionColumn; } }

            public TransferErrorTaskRow NewTransferErrorTaskRow() { return (TransferErrorTaskRow)this.NewRow(); }
            public void AddTransferErrorTaskRow(TransferErrorTaskRow row) { this.Rows.Add(row); }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new TransferErrorTaskRow(builder); }
        }

        [DebuggerStepThrough()]
        public class TransferErrorTaskRow : TransferTaskRowBase<TransferErrorTaskRow>
        {
            internal TransferErrorTaskRow(DataRowBuilder rb) : base(rb) { }

            public string AllErrors { get { return this.Option; } set { this.Option = value; } }
        }

        /// <summary>
        /// Transfer Database table: the shared transfer columns with "ResolveLogins" as the option
        /// column.
        /// </summary>
        [DebuggerStepThrough()]
        public class TransferDatabaseTaskDataTable : TransferTaskTable<TransferDatabaseTaskRow>
        {
            /// <summary>
            /// Only the option name differs from the other four transfer tables; the other eleven
            /// columns are identical.
            /// </summary>
            internal TransferDatabaseTaskDataTable() : base("TransferDatabaseTask", "ResolveLogins") { }
            internal TransferDatabaseTaskDataTable(DataTable table) : base(table, "ResolveLogins") { }

            internal DataColumn ResolveLoginsColumn { get { return this.OptionColumn; } }

            public TransferDatabaseTaskRow NewTransferDatabaseTaskRow() { return (TransferDatabaseTaskRow)this.NewRow(); }
            public void AddTransferDatabaseTaskRow(TransferDatabaseTaskRow row) { this.Rows.Add(row); }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new TransferDatabaseTaskRow(builder); }
        }

        [DebuggerStepThrough()]
        public class TransferDatabaseTaskRow : TransferTaskRowBase<TransferDatabaseTaskRow>
        {
            internal TransferDatabaseTaskRow(DataRowBuilder rb) : base(rb) { }

            public string ResolveLogins { get { return this.Option; } set { this.Option = value; } }
        }

        /// <summary>
        /// OnSuccessCall table: StepCallTable's three columns, one row per success link between two
        /// steps.
        /// </summary>
        [DebuggerStepThrough()]
        public class OnSuccessCallDataTable : StepCallTable<OnSuccessCallRow>
        {
            /// <summary>
            /// The base constructor adds and binds the columns, so this class only names the table.
            /// </summary>
            internal OnSuccessCallDataTable() : base("OnSuccessCall") { }
            internal OnSuccessCallDataTable(DataTable table) : base(table) { }

            public OnSuccessCallRow NewOnSuccessCallRow() { return (OnSuccessCallRow)this.NewRow(); }
            public void AddOnSuccessCallRow(OnSuccessCallRow row) { this.Rows.Add(row); }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new OnSuccessCallRow(builder); }
        }

        /// <summary>
        /// Typed row of OnSuccessCall. All members come from StepCallRowBase.
        /// </summary>
        [DebuggerStepThrough()]
        public class OnSuccessCallRow : StepCallRowBase<OnSuccessCallRow>
        {
            internal OnSuccessCallRow(DataRowBuilder rb) : base(rb) { }
        }

        /// <summary>
        /// OnFailureCall table: the same three columns, one row per failure link.
        /// </summary>
        [DebuggerStepThrough()]
        public class OnFailureCallDataTable : StepCallTable<OnFailureCallRow>
        {
            internal OnFailureCallDataTable() : base("OnFailureCall") { }
            internal OnFailureCallDataTable(DataTable table) : base(table) { }

            public OnFailureCallRow NewOnFailureCallRow() { return (OnFailureCallRow)this.NewRow(); }
            public void AddOnFailureCallRow(OnFailureCallRow row) { this.Rows.Add(row); }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new OnFailureCallRow(builder); }
        }

        [DebuggerStepThrough()]
        public class OnFailureCallRow : StepCallRowBase<OnFailureCallRow>
        {
            internal OnFailureCallRow(DataRowBuilder rb) : base(rb) { }
        }

        /// <summary>
        /// OnCompletionCall table: the same three columns, one row per completion link.
        /// </summary>
        [DebuggerStepThrough()]
        public class OnCompletionCallDataTable : StepCallTable<OnCompletionCallRow>
        {
            internal OnCompletionCallDataTable() : base("OnCompletionCall") { }
            internal OnCompletionCallDataTable(DataTable table) : base(table) { }

            public OnCompletionCallRow NewOnCompletionCallRow() { return (OnCompletionCallRow)this.NewRow(); }
            public void AddOnCompletionCallRow(OnCompletionCallRow row) { this.Rows.Add(row); }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new OnCompletionCallRow(builder); }
        }

        [DebuggerStepThrough()]
        public class OnCompletionCallRow : StepCallRowBase<OnCompletionCallRow>
        {
            internal OnCompletionCallRow(DataRowBuilder rb) : base(rb) { }
        }

        /// <summary>
        /// PumpTransformation table: TransformationTable's six columns under the name
        /// "PumpTransformation".
        /// </summary>
        [DebuggerStepThrough()]
        public class PumpTransformationDataTable : TransformationTable<PumpTransformationRow>
        {
            internal PumpTransformationDataTable() : base("PumpTransformation") { }
            internal PumpTransformationDataTable(DataTable table) : base(table) { }

            public PumpTransformationRow NewPumpTransformationRow() { return (PumpTransformationRow)this.NewRow(); }
            public void AddPumpTransformationRow(PumpTransformationRow row) { this.Rows.Add(row); }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new PumpTransformationRow(builder); }
        }

        [DebuggerStepThrough()]
        public class PumpTransformationRow : TransformationRowBase<PumpTransformationRow>
        {
            internal PumpTransformationRow(DataRowBuilder rb) : base(rb) { }
        }

        /// <summary>
        /// Transformation table: the same six columns under the name "Transformation".
        /// </summary>
        [DebuggerStepThrough()]
        public class TransformationDataTable : TransformationTable<TransformationRow>
        {
            internal TransformationDataTable() : base("Transformation") { }
            internal TransformationDataTable(DataTable table) : base(table) { }

            public TransformationRow NewTransformationRow() { return (TransformationRow)this.NewRow(); }
            public void AddTransformationRow(TransformationRow row) { this.Rows.Add(row); }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new TransformationRow(builder); }
        }

        /// <summary>
        /// Typed row of Transformation. All members come from TransformationRowBase.
        /// </summary>
        [DebuggerStepThrough()]
        public class TransformationRow : TransformationRowBase<TransformationRow>
        {
            internal TransformationRow(DataRowBuilder rb) : base(rb) { }
        }

        #endregion
	}
}
