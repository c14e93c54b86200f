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
            // Every typed property returns its field as it stands, with no lazy creation. The
            // result is only as current as the last InitClass or InitVars call, and it can be null
            // if the loaded schema had no such table.
            get { return tablePackage; }
        }

        /// <summary>
        /// Gets the Task data table.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TaskDataTable Task
        {
            get { return tableTask; }
        }

        /// <summary>
        /// Gets the Connection data table.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ConnectionDataTable Connection
        {
            get { return tableConnection; }
        }
        /// <summary>
        /// Gets the Step data table.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public StepDataTable Step
        {
            get { return tableStep; }
        }

        /// <summary>
        /// Gets the DataPumpTask data table.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public DataPumpTaskDataTable DataPumpTask
        {
            get { return tableDataPumpTask; }
        }

        /// <summary>
        /// Gets the PumpTransformation data table.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public PumpTransformationDataTable PumpTransformation
        {
            get { return tablePumpTransformation; }
        }

        /// <summary>
        /// Gets the SendMailTask data table.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public SendMailTaskDataTable SendMailTask
        {
            get { return tableSendMailTask; }
        }

        /// <summary>
        /// Gets the ActiveScriptTask data table.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ActiveScriptTaskDataTable ActiveScriptTask
        {
            get { return tableActiveScriptTask; }
        }
        /// <summary>
        /// Gets the BulkInsertTask data table.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public BulkInsertTaskDataTable BulkInsertTask
        {
            get { return tableBulkInsertTask; }
        }

        /// <summary>
        /// Gets the CreateProcessTask data table.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public CreateProcessTaskDataTable CreateProcessTask
        {
            get { return tableCreateProcessTask; }
        }

        /// <summary>
        /// Gets the FTPTask data table.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public FTPTaskDataTable FTPTask
        {
            get { return tableFTPTask; }
        }

        /// <summary>
        /// Gets the ExecuteSQLTask data table.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ExecuteSQLTaskDataTable ExecuteSQLTask
        {
            get { return tableExecuteSQLTask; }
        }

        /// <summary>
        /// Gets the ExecutePackageTask data table.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ExecutePackageTaskDataTable ExecutePackageTask
        {
            get { return tableExecutePackageTask; }
        }
        /// <summary>
        /// Gets the MessageQueueTask data table.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public MessageQueueTaskDataTable MessageQueueTask
        {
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
            get { return tableTransferObjectTask; }
        }

        /// <summary>
        /// Gets the TransferLoginTask data table.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TransferLoginTaskDataTable TransferLoginTask
        {
            get { return tableTransferLoginTask; }
        }

        /// <summary>
        /// Gets the TransferMSDBTask data table.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TransferMSDBTaskDataTable TransferMSDBTask
        {
            get { return tableTransferMSDBTask; }
        }

        /// <summary>
        /// Gets the TransferMasterTask data table.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TransferMasterTaskDataTable TransferMasterTask
        {
            get { return tableTransferMasterTask; }
        }

        /// <summary>
        /// Gets the TransferErrorTask data table.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TransferErrorTaskDataTable TransferErrorTask
        {
            get { return tableTransferErrorTask; }
        }
        /// <summary>
        /// Gets the TransferDatabaseTask data table.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TransferDatabaseTaskDataTable TransferDatabaseTask
        {
            get { return tableTransferDatabaseTask; }
        }

        /// <summary>
        /// Gets the DataDrivenQueryTask data table.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public DataDrivenQueryTaskDataTable DataDrivenQueryTask
        {
            get { return tableDataDrivenQueryTask; }
        }

        /// <summary>
        /// Gets the Transformation data table.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TransformationDataTable Transformation
        {
            get { return tableTransformation; }
        }
        /// <summary>
        /// Gets the Lookup data table.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public LookupDataTable Lookup
        {
            get { return tableLookup; }
        }

        /// <summary>
        /// Gets the OnCompletionCall data table.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public OnCompletionCallDataTable OnCompletionCall
        {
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
            get { return tableTransformationProperties; }
        }


        #endregion

        /// <summary>
        /// base.Clone builds a new set of the same type and copies the schema, but the typed table
        /// fields of the copy are not set by it. InitVars is called on the copy before it is
        /// returned so that its properties point at the copy's own tables and not at this
        /// instance's tables.
        /// </summary>
        public override DataSet Clone()
        {
            // The cast holds because base.Clone creates an instance of the runtime type, which
            // here is DTS_DataSet.
            DTS_DataSet cln = ((DTS_DataSet)(base.Clone()));
            cln.InitVars();
            return cln;
        }

        /// <remarks>
        ///Just implementation of abstracted method.
        ///</remarks>
        protected override bool ShouldSerializeTables()
        {
            // Returning false stops the designer from writing the Tables collection. The tables
            // are reached through the typed properties, which are marked with
            // DesignerSerializationVisibility.Content.
            return false;
        }

        /// <remarks>
        ///Just implementation of abstracted method.
        ///</remarks>
        protected override bool ShouldSerializeRelations()
        {
            // Returning false keeps the Relations collection out of designer serialization,
            // matching ShouldSerializeTables.
            return false;
        }

        /// <remarks>
        ///This is used during the deserelization process
        ///</remarks>
        protected override void ReadXmlSerializable(XmlReader reader)
        {
            // Reset empties this set before anything is read, so tables left from an earlier load
            // never mix with the incoming ones.
            Reset();
            DataSet ds = new DataSet();
            // The XML goes into a plain DataSet first. Each known table is then wrapped by name in
            // its typed class, so the typed set receives typed tables rather than generic
            // DataTable objects.
            ds.ReadXml(reader);
            // Each table is looked up by its exact name, and a missing table is simply skipped. If
            // a name here differs from the name the typed table writes, that table arrives only
            // through Merge below, as an untyped table.
            if ((ds.Tables["Package"] != null))
            {
                // The typed constructor takes its columns from the plain table. Rows are not added
                // at this point; they arrive in the Merge step.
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
            if ((ds.Tables["TransferObjectTask"] != null))
            {
                Tables.Add(new TransferObjectTaskDataTable(ds.Tables["TransferObjectTask"]));
            }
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
            // The set-level settings are copied before Merge so that the merge runs under the
            // incoming locale, case sensitivity and constraint enforcement. With
            // EnforceConstraints true, rows that break a key or relation make Merge throw.
            this.DataSetName = ds.DataSetName;
            this.Prefix = ds.Prefix;
            this.Namespace = ds.Namespace;
            this.Locale = ds.Locale;
            this.CaseSensitive = ds.CaseSensitive;
            this.EnforceConstraints = ds.EnforceConstraints;
            // With preserveChanges false, the incoming values replace matching rows.
            // MissingSchemaAction.Add brings in any table or column that the typed tables above
            // did not create, so no part of the XML is dropped.
            this.Merge(ds, false, System.Data.MissingSchemaAction.Add);
            // InitVars runs last because the typed tables were only added in the steps above;
            // calling it earlier would leave the fields unset.
            this.InitVars();
        }

        /// <remarks>
        ///This is used during the serilization process
        ///</remarks>
        protected override XmlSchema GetSchemaSerializable()
        {
            // The schema is written to memory and read back because XmlSchema can only be built
            // from a reader. The round trip therefore gives the schema exactly as WriteXmlSchema
            // produces it for the current tables.
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            WriteXmlSchema(new XmlTextWriter(stream, null));
            // The writer leaves the stream positioned at its end. Rewinding to 0 lets
            // XmlSchema.Read start at the first byte instead of reading an empty stream.
            stream.Position = 0;
            // Passing null as the validation handler means any schema error is thrown as an
            // exception rather than reported to a callback.
            return System.Xml.Schema.XmlSchema.Read(new XmlTextReader(stream), null);
        }
    
		public DTS_DataSet()
		{
			// InitClass must run before the handler is attached, so that building the tables and
			// relations does not raise SchemaChanged on a half-built set.
			InitClass();

            // to resolve bug with relation after fill DataSet with simple DataTable
            CollectionChangeEventHandler schemaChangedHandler1 = new CollectionChangeEventHandler(SchemaChanged);
            // The same handler is attached to both the table and relation collections, so any
            // table or relation that is added or removed later reaches SchemaChanged.
            this.Tables.CollectionChanged += schemaChangedHandler1;
            this.Relations.CollectionChanged += schemaChangedHandler1;
		}

		/// <summary>
		/// Deserialization constructor
		/// </summary>
		protected DTS_DataSet(SerializationInfo info, StreamingContext context)
		{
			// Get Schema from Remote Object
			string schemaString = ((string)(info.GetValue("XmlSchema", typeof(string))));

			// A null schema string takes the else path, which builds the default tables through
			// InitClass. Data is then loaded into those tables instead of into tables taken from
			// the stream.
			if ((schemaString != null)) 
			{
				DataSet ds = new DataSet();
				// Only the schema is read here, so ds holds structure with no rows. The rows come
				// later through GetSerializationData.
				ds.ReadXmlSchema(new XmlTextReader(new System.IO.StringReader(schemaString)));
				// As in ReadXmlSerializable, a table is wrapped in its typed class only when the
				// stored schema names it. Any table left out of the schema is not created, and its
				// property then returns whatever InitVars assigns.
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
				// These settings are copied before Merge for the same reason as in
				// ReadXmlSerializable: the merged schema must follow the locale, case rules and
				// constraint setting recorded with the stream.
				this.DataSetName = ds.DataSetName;
				this.Prefix = ds.Prefix;
				this.Namespace = ds.Namespace;
				this.Locale = ds.Locale;
				this.CaseSensitive = ds.CaseSensitive;
				this.EnforceConstraints = ds.EnforceConstraints;
				// Merge adds any table or column from the stored schema that the typed wrappers
				// above did not cover, so the structure matches the stream before data arrives.
				this.Merge(ds, false, System.Data.MissingSchemaAction.Add);
				// InitVars binds the typed fields to the tables that were just added. It must
				// follow the Tables.Add calls and Merge.
				this.InitVars();
			}
			else 
			{
				// The else path still yields the full typed structure, so GetSerializationData
				// below always has tables to fill.
				this.InitClass();
			}
			// The data is read only after the schema exists on both paths; reading rows into a set
			// with no matching tables would lose them.
			this.GetSerializationData(info, context);

            // to resolve bug with relation after fill DataSet with simple DataTable
            CollectionChangeEventHandler schemaChangedHandler1 = new CollectionChangeEventHandler(SchemaChanged);
            // The handler is attached only after the schema and data are in place, so the loading
            // steps above do not raise SchemaChanged.
            this.Tables.CollectionChanged += schemaChangedHandler1;
            this.Relations.CollectionChanged += schemaChangedHandler1;
		}

	}
}
