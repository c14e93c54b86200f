/*
 * Four strongly typed tables nested in DTS_DataSet, PredictionTask, DocumentProperties, CustomTask
 * and CustomProperties, each built from a DataTable subclass, a DataRow subclass that exposes the
 * columns as properties, and an EventArgs type for row events. A table's default constructor runs
 * InitClass to create its columns and keep references to them in fields. NewRow goes through
 * NewRowFromBuilder, so every row is the typed row class; that row caches its owning table and
 * reads each column through the table's internal column accessors. Clone relies on CreateInstance
 * to get the typed subclass and then on InitVars to bind the column fields again by name. The
 * RowChanged, RowChanging, RowDeleted and RowDeleting overrides run the base event first and then
 * raise a typed event carrying the row and its DataRowAction.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace Tellavan.DtsDocLib
{
    public partial class DTS_DataSet : DataSet
    {
        public partial class PredictionTaskDataTable : DataTable, IEnumerable
        {
            /// <summary>
            /// Backed by the ee field and raised from OnRowChanged after the base DataTable event.
            /// The Synchronized accessors lock on this table instance, so concurrent subscribe and
            /// unsubscribe calls can't lose a handler from the delegate chain.
            /// </summary>
            public event PredictionTaskRowChangeEventHandler PredictionTaskRowChanged
            {
                [MethodImpl(MethodImplOptions.Synchronized)]
                add { ee += value; }
                [MethodImpl(MethodImplOptions.Synchronized)]
                remove { ee -= value; }
            }

            /// <summary>
            /// Backed by ef and raised from OnRowChanging, before the change is committed, after
            /// the base RowChanging event has run.
            /// </summary>
            public event PredictionTaskRowChangeEventHandler PredictionTaskRowChanging
            {
                [MethodImpl(MethodImplOptions.Synchronized)]
                add { ef += value; }
                [MethodImpl(MethodImplOptions.Synchronized)]
                remove { ef -= value; }
            }

            /// <summary>
            /// Backed by eg and raised from OnRowDeleted.
            /// </summary>
            public event PredictionTaskRowChangeEventHandler PredictionTaskRowDeleted
            {
                [MethodImpl(MethodImplOptions.Synchronized)]
                add { eg += value; }
                [MethodImpl(MethodImplOptions.Synchronized)]
                remove { eg -= value; }
            }

            /// <summary>
            /// Backed by eh and raised from OnRowDeleting, before the row is marked deleted.
            /// </summary>
            public event PredictionTaskRowChangeEventHandler PredictionTaskRowDeleting
            {
                [MethodImpl(MethodImplOptions.Synchronized)]
                add { eh += value; }
                [MethodImpl(MethodImplOptions.Synchronized)]
                remove { eh -= value; }
            }

            /// <summary>
            /// Takes a row made by NewPredictionTaskRow. Rows.Add throws if the row already belongs
            /// to a table, or if PackageName, TaskName or Description holds DBNull, because
            /// InitClass makes those three columns reject it.
            /// </summary>
            public void AddPredictionTaskRow(PredictionTaskRow row)
            {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Builds and adds a row in one call. The ten arguments are placed by position, so
            /// their order must match the column order in InitClass: the fourth argument lands in
            /// Database and the last one in Server.
            /// </summary>
            public PredictionTaskRow AddPredictionTaskRow(string PackageName, string TaskName, string Description, string Database, string InputDatasource, string MiningModel, string OutputDatasource, string OutputTable, string PredictionQuery, string Server)
            {
                PredictionTaskRow rowPredictionTaskRow = (PredictionTaskRow)this.NewRow();
                // ItemArray is filled on the detached row before Rows.Add, so the row joins the
                // table already populated and the Add events see its final values.
                rowPredictionTaskRow.ItemArray = new object[] {
                        PackageName,
                        TaskName,
                        Description,
                        Database,
                        InputDatasource,
                        MiningModel,
                        OutputDatasource,
                        OutputTable,
                        PredictionQuery,
                        Server};
                // Rows.Add raises RowChanging and RowChanged with DataRowAction.Add, which reach
                // the typed PredictionTaskRowChanging and PredictionTaskRowChanged handlers
                // through the overrides below.
                this.Rows.Add(rowPredictionTaskRow);
                return rowPredictionTaskRow;
            }

            /// <summary>
            /// Hands out the Rows enumerator. Items come back typed as object and need a cast to
            /// PredictionTaskRow.
            /// </summary>
            public IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            public override DataTable Clone()
            {
                // base.Clone creates the new table through CreateInstance, so the cast to
                // PredictionTaskDataTable holds.
                PredictionTaskDataTable cln = (PredictionTaskDataTable)base.Clone();
                // Binds the clone's column fields to the columns found by name in the clone, so
                // its typed accessors point at its own columns and not at another table's.
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// The DataTable base calls this whenever it needs a fresh instance, as in Clone, so
            /// copies stay PredictionTaskDataTable instead of a plain DataTable.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new PredictionTaskDataTable();
            }

            /// <summary>
            /// Looks each column up by name. The name indexer returns null for a name that isn't
            /// present, and any row property reading that column then fails, so these names must
            /// stay in step with InitClass.
            /// </summary>
            internal void InitVars()
            {
                this.columnPackageName = this.Columns["PackageName"];
                this.columnTaskName = this.Columns["TaskName"];
                this.columnDescription = this.Columns["Description"];
                this.columnDatabase = this.Columns["Database"];
                this.columnInputDatasource = this.Columns["InputDatasource"];
                this.columnMiningModel = this.Columns["MiningModel"];
                this.columnOutputDatasource = this.Columns["OutputDatasource"];
                this.columnOutputTable = this.Columns["OutputTable"];
                this.columnPredictionQuery = this.Columns["PredictionQuery"];
                this.columnServer = this.Columns["Server"];
            }

            /// <summary>
            /// Creates the ten string columns, each mapped as an XML element, in the order that
            /// AddPredictionTaskRow depends on.
            /// </summary>
            private void InitClass()
            {
                this.columnPackageName = new DataColumn("PackageName", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnPackageName);
                this.columnTaskName = new DataColumn("TaskName", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnTaskName);
                this.columnDescription = new DataColumn("Description", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnDescription);
                this.columnDatabase = new DataColumn("Database", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnDatabase);
                this.columnInputDatasource = new DataColumn("InputDatasource", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnInputDatasource);
                this.columnMiningModel = new DataColumn("MiningModel", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnMiningModel);
                this.columnOutputDatasource = new DataColumn("OutputDatasource", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnOutputDatasource);
                this.columnOutputTable = new DataColumn("OutputTable", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnOutputTable);
                this.columnPredictionQuery = new DataColumn("PredictionQuery", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnPredictionQuery);
                this.columnServer = new DataColumn("Server", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnServer);
                // Only PackageName, TaskName and Description reject DBNull. The other seven may be
                // null, which is why their getters wrap the cast and the row class pairs each of
                // them with an Is…Null and a Set…Null method.
                this.columnPackageName.AllowDBNull = false;
                this.columnTaskName.AllowDBNull = false;
                this.columnDescription.AllowDBNull = false;
            }

            /// <summary>
            /// Returns a detached typed row. It joins the table only through AddPredictionTaskRow
            /// or Rows.Add.
            /// </summary>
            public PredictionTaskRow NewPredictionTaskRow()
            {
                return (PredictionTaskRow)this.NewRow();
            }

            /// <summary>
            /// Every NewRow call ends here, so all rows this table creates are PredictionTaskRow
            /// instances, and the casts elsewhere in the class depend on that.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new PredictionTaskRow(builder);
            }

            /// <summary>
            /// Reports PredictionTaskRow to the DataTable base as the row type of this table.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(PredictionTaskRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                // The base event runs first, so untyped RowChanged subscribers see the change
                // before the typed handlers do.
                base.OnRowChanged(e);
                if (this.ee != null)
                {
                    // A new event object is built for every raise. The cast of e.Row holds because
                    // NewRowFromBuilder creates only PredictionTaskRow instances.
                    this.ee(this, new PredictionTaskRowChangeEvent((PredictionTaskRow)e.Row, e.Action));
                }
            }

            protected override void OnRowChanging(DataRowChangeEventArgs e)
            {
                // Same order as OnRowChanged: the base RowChanging runs first, then ef.
                base.OnRowChanging(e);
                if (this.ef != null)
                {
                    this.ef(this, new PredictionTaskRowChangeEvent((PredictionTaskRow)e.Row, e.Action));
                }
            }

            protected override void OnRowDeleted(DataRowChangeEventArgs e)
            {
                // Base RowDeleted runs first, then the typed eg handlers receive the deleted row.
                base.OnRowDeleted(e);
                if (this.eg != null)
                {
                    this.eg(this, new PredictionTaskRowChangeEvent((PredictionTaskRow)e.Row, e.Action));
                }
            }

            protected override void OnRowDeleting(DataRowChangeEventArgs e)
            {
                // Base RowDeleting runs first, then eh, while the row still holds its values.
                base.OnRowDeleting(e);
                if (this.eh != null)
                {
                    this.eh(this, new PredictionTaskRowChangeEvent((PredictionTaskRow)e.Row, e.Action));
                }
            }

            /// <summary>
            /// Unlike DataRow.Delete, which only marks a row until AcceptChanges, Rows.Remove takes
            /// the row out of the collection at once.
            /// </summary>
            public void RemovePredictionTaskRow(PredictionTaskRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>
        /// Typed view of one PredictionTask row. Its constructor is internal, so instances come
        /// only from the table's NewRowFromBuilder.
        /// </summary>
        [DebuggerStepThrough]
        public class PredictionTaskRow : DataRow
        {
            /// <summary>
            /// Cached once in the constructor so that each property access can reach the column
            /// accessors without casting Table again.
            /// </summary>
            private PredictionTaskDataTable tablePredictionTask;

            /// <summary>
            /// The builder comes from the DataTable base during NewRow, so Table already refers to
            /// the owning PredictionTaskDataTable when the cast runs.
            /// </summary>
            internal PredictionTaskRow(DataRowBuilder rb) : base(rb)
            {
                this.tablePredictionTask = (PredictionTaskDataTable)this.Table;
            }

            /// <summary>
            /// The column rejects DBNull, so the getter casts without a wrapper. A DBNull here, for
            /// example on a new row before the value is set, surfaces as a plain
            /// InvalidCastException.
            /// </summary>
            public string PackageName
            {
                get { return (string)this[this.tablePredictionTask.PackageNameColumn]; }
                set { this[this.tablePredictionTask.PackageNameColumn] = value; }
            }

            /// <summary>
            /// Required column, read with a direct cast like PackageName.
            /// </summary>
            public string TaskName
            {
                get { return (string)this[this.tablePredictionTask.TaskNameColumn]; }
                set { this[this.tablePredictionTask.TaskNameColumn] = value; }
            }

            /// <summary>
            /// Required column; DBNull fails here with InvalidCastException, as it does for
            /// PackageName.
            /// </summary>
            public string Description
            {
                get { return (string)this[this.tablePredictionTask.DescriptionColumn]; }
                set { this[this.tablePredictionTask.DescriptionColumn] = value; }
            }

            /// <summary>
            /// Database may hold DBNull. Casting DBNull to string throws InvalidCastException,
            /// which the getter turns into StrongTypingException; callers check IsDatabaseNull
            /// first to avoid it.
            /// </summary>
            public string Database
            {
                get
                {
                    try
                    {
                        return (string)this[this.tablePredictionTask.DatabaseColumn];
                    }
                    catch (InvalidCastException ex)
                    {
                        // The InvalidCastException is kept as the inner exception.
                        throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
                    }
                }
                set { this[this.tablePredictionTask.DatabaseColumn] = value; }
            }

            /// <summary>
            /// Nullable like Database; check IsInputDatasourceNull before reading.
            /// </summary>
            public string InputDatasource
            {
                get
                {
                    try
                    {
                        return (string)this[this.tablePredictionTask.InputDatasourceColumn];
                    }
                    catch (InvalidCastException ex)
                    {
                        throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
                    }
                }
                set { this[this.tablePredictionTask.InputDatasourceColumn] = value; }
            }

            /// <summary>
            /// Nullable; check IsMiningModelNull before reading, or a DBNull value throws
            /// StrongTypingException.
            /// </summary>
            public string MiningModel
            {
                get
                {
                    try
                    {
                        return (string)this[this.tablePredictionTask.MiningModelColumn];
                    }
                    catch (InvalidCastException ex)
                    {
                        throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
                    }
                }
                set { this[this.tablePredictionTask.MiningModelColumn] = value; }
            }

            /// <summary>
            /// Nullable; check IsOutputDatasourceNull before reading.
            /// </summary>
            public string OutputDatasource
            {
                get
                {
                    try
                    {
                        return (string)this[this.tablePredictionTask.OutputDatasourceColumn];
                    }
                    catch (InvalidCastException ex)
                    {
                        throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
                    }
                }
                set { this[this.tablePredictionTask.OutputDatasourceColumn] = value; }
            }

            /// <summary>
            /// Nullable; check IsOutputTableNull before reading.
            /// </summary>
            public string OutputTable
            {
                get
                {
                    try
                    {
                        return (string)this[this.tablePredictionTask.OutputTableColumn];
                    }
                    catch (InvalidCastException ex)
                    {
                        throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
                    }
                }
                set { this[this.tablePredictionTask.OutputTableColumn] = value; }
            }

            /// <summary>
            /// Nullable; check IsPredictionQueryNull before reading, or a DBNull value throws
            /// StrongTypingException.
            /// </summary>
            public string PredictionQuery
            {
                get
                {
                    try
                    {
                        return (string)this[this.tablePredictionTask.PredictionQueryColumn];
                    }
                    catch (InvalidCastException ex)
                    {
                        throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
                    }
                }
                set { this[this.tablePredictionTask.PredictionQueryColumn] = value; }
            }

            /// <summary>
            /// Nullable; check IsServerNull before reading.
            /// </summary>
            public string Server
            {
                get
                {
                    try
                    {
                        return (string)this[this.tablePredictionTask.ServerColumn];
                    }
                    catch (InvalidCastException ex)
                    {
                        throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
                    }
                }
                set { this[this.tablePredictionTask.ServerColumn] = value; }
            }

            /// <summary>
            /// The guard to call before reading Database, whose getter throws on DBNull.
            /// </summary>
            public bool IsDatabaseNull()
            {
                return this.IsNull(this.tablePredictionTask.DatabaseColumn);
            }

            /// <summary>
            /// Writes Convert.DBNull, the same value as DBNull.Value, so IsDatabaseNull then
            /// returns true and the Database getter throws until a string is set again.
            /// </summary>
            public void SetDatabaseNull()
            {
                this[this.tablePredictionTask.DatabaseColumn] = Convert.DBNull;
            }

            /// <summary>
            /// Guard for the InputDatasource getter.
            /// </summary>
            public bool IsInputDatasourceNull()
            {
                return this.IsNull(this.tablePredictionTask.InputDatasourceColumn);
            }

            /// <summary>
            /// After this call IsInputDatasourceNull returns true.
            /// </summary>
            public void SetInputDatasourceNull()
            {
                this[this.tablePredictionTask.InputDatasourceColumn] = Convert.DBNull;
            }

            /// <summary>
            /// Guard for the MiningModel getter.
            /// </summary>
            public bool IsMiningModelNull()
            {
                return this.IsNull(this.tablePredictionTask.MiningModelColumn);
            }

            /// <summary>
            /// After this call IsMiningModelNull returns true and reading MiningModel throws.
            /// </summary>
            public void SetMiningModelNull()
            {
                this[this.tablePredictionTask.MiningModelColumn] = Convert.DBNull;
            }

            /// <summary>
            /// Guard for the OutputDatasource getter.
            /// </summary>
            public bool IsOutputDatasourceNull()
            {
                return this.IsNull(this.tablePredictionTask.OutputDatasourceColumn);
            }

            /// <summary>
            /// After this call IsOutputDatasourceNull returns true.
            /// </summary>
            public void SetOutputDatasourceNull()
            {
                this[this.tablePredictionTask.OutputDatasourceColumn] = Convert.DBNull;
            }

            /// <summary>
            /// Guard for the OutputTable getter.
            /// </summary>
            public bool IsOutputTableNull()
            {
                return this.IsNull(this.tablePredictionTask.OutputTableColumn);
            }

            /// <summary>
            /// After this call IsOutputTableNull returns true.
            /// </summary>
            public void SetOutputTableNull()
            {
                this[this.tablePredictionTask.OutputTableColumn] = Convert.DBNull;
            }

            /// <summary>
            /// Guard for the PredictionQuery getter.
            /// </summary>
            public bool IsPredictionQueryNull()
            {
                return this.IsNull(this.tablePredictionTask.PredictionQueryColumn);
            }

            /// <summary>
            /// After this call IsPredictionQueryNull returns true.
            /// </summary>
            public void SetPredictionQueryNull()
            {
                this[this.tablePredictionTask.PredictionQueryColumn] = Convert.DBNull;
            }

            /// <summary>
            /// Guard for the Server getter.
            /// </summary>
            public bool IsServerNull()
            {
                return this.IsNull(this.tablePredictionTask.ServerColumn);
            }

            /// <summary>
            /// After this call IsServerNull returns true and reading Server throws.
            /// </summary>
            public void SetServerNull()
            {
                this[this.tablePredictionTask.ServerColumn] = Convert.DBNull;
            }
        }

        /// <summary>
        /// Carries the affected row and its action to the typed handlers. The table's On… overrides
        /// build a new one for every raise.
        /// </summary>
        [DebuggerStepThrough]
        public class PredictionTaskRowChangeEvent : EventArgs
        {
            /// <summary>
            /// Set only in the constructor and exposed read-only, so handlers can't swap the row or
            /// the action.
            /// </summary>
            private PredictionTaskRow eventRow;
            private DataRowAction eventAction;

            public PredictionTaskRowChangeEvent(PredictionTaskRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public PredictionTaskRow Row
            {
                get { return this.eventRow; }
            }

            /// <summary>
            /// The DataRowAction copied unchanged from the base DataRowChangeEventArgs.
            /// </summary>
            public DataRowAction Action
            {
                get { return this.eventAction; }
            }
        }

        /// <summary>
        /// Holds a required dtsdocVersion string, a required Date and an optional FormattedDate
        /// text, following the same event, clone and row-factory pattern as
        /// PredictionTaskDataTable.
        /// </summary>
        [DebuggerStepThrough]
        public class DocumentPropertiesDataTable : DataTable, IEnumerable
        {
            /// <summary>
            /// Set by InitClass on construction or by InitVars after Clone; the row properties read
            /// them through the internal accessors below.
            /// </summary>
            private DataColumn columndtsdocVersion;
            private DataColumn columnDate;
            private DataColumn columnFormattedDate;

            /// <summary>
            /// Backing delegates for the four typed events. Each is null while no handler is
            /// attached, which the On… overrides check before raising.
            /// </summary>
            private DocumentPropertiesRowChangeEventHandler documentPropertiesRowChanged;
            private DocumentPropertiesRowChangeEventHandler documentPropertiesRowChanging;
            private DocumentPropertiesRowChangeEventHandler documentPropertiesRowDeleted;
            private DocumentPropertiesRowChangeEventHandler documentPropertiesRowDeleting;

            /// <summary>
            /// Names the table DocumentProperties and adds its three columns through InitClass.
            /// </summary>
            internal DocumentPropertiesDataTable() : base("DocumentProperties")
            {
                this.InitClass();
            }

            /// <summary>
            /// Copies settings from another table without creating any columns, so the column
            /// fields stay null until InitVars binds them. table.DataSet must be non-null, because
            /// each comparison reads it.
            /// </summary>
            internal DocumentPropertiesDataTable(DataTable table) : base(table.TableName)
            {
                // CaseSensitive, Locale and Namespace are copied only when the source table
                // overrides its data set's value, so a table that inherits them keeps inheriting
                // them.
                if (table.CaseSensitive != table.DataSet.CaseSensitive)
                {
                    this.CaseSensitive = table.CaseSensitive;
                }
                // Cultures are compared by ToString, which gives the culture name.
                if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                {
                    this.Locale = table.Locale;
                }
                if (table.Namespace != table.DataSet.Namespace)
                {
                    this.Namespace = table.Namespace;
                }
                // Prefix, MinimumCapacity and DisplayExpression are copied without a check.
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
                this.DisplayExpression = table.DisplayExpression;
            }

            /// <summary>
            /// Hidden from designer property grids. It equals Rows.Count, which still includes rows
            /// marked deleted until AcceptChanges removes them.
            /// </summary>
            [Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            /// <summary>
            /// Internal accessors that DocumentPropertiesRow uses to index its values; each returns
            /// null until InitClass or InitVars has set its field.
            /// </summary>
            internal DataColumn dtsdocVersionColumn
            {
                get { return this.columndtsdocVersion; }
            }

            internal DataColumn DateColumn
            {
                get { return this.columnDate; }
            }

            internal DataColumn FormattedDateColumn
            {
                get { return this.columnFormattedDate; }
            }

            /// <summary>
            /// The cast holds because every row comes from NewRowFromBuilder; an index outside 0 to
            /// Count−1 throws from Rows.
            /// </summary>
            public DocumentPropertiesRow this[int index]
            {
                get { return (DocumentPropertiesRow)this.Rows[index]; }
            }

            /// <summary>
            /// Backed by documentPropertiesRowChanged and raised after the base RowChanged; the
            /// accessors lock on this instance.
            /// </summary>
            public event DocumentPropertiesRowChangeEventHandler DocumentPropertiesRowChanged
            {
                [MethodImpl(MethodImplOptions.Synchronized)]
                add { documentPropertiesRowChanged += value; }
                [MethodImpl(MethodImplOptions.Synchronized)]
                remove { documentPropertiesRowChanged -= value; }
            }

            /// <summary>
            /// Raised from OnRowChanging, after the base RowChanging and before the change is
            /// committed.
            /// </summary>
            public event DocumentPropertiesRowChangeEventHandler DocumentPropertiesRowChanging
            {
                [MethodImpl(MethodImplOptions.Synchronized)]
                add { documentPropertiesRowChanging += value; }
                [MethodImpl(MethodImplOptions.Synchronized)]
                remove { documentPropertiesRowChanging -= value; }
            }

            /// <summary>
            /// Raised from OnRowDeleted, after the base event.
            /// </summary>
            public event DocumentPropertiesRowChangeEventHandler DocumentPropertiesRowDeleted
            {
                [MethodImpl(MethodImplOptions.Synchronized)]
                add { documentPropertiesRowDeleted += value; }
                [MethodImpl(MethodImplOptions.Synchronized)]
                remove { documentPropertiesRowDeleted -= value; }
            }

            /// <summary>
            /// Raised from OnRowDeleting, before the row is marked deleted.
            /// </summary>
            public event DocumentPropertiesRowChangeEventHandler DocumentPropertiesRowDeleting
            {
                [MethodImpl(MethodImplOptions.Synchronized)]
                add { documentPropertiesRowDeleting += value; }
                [MethodImpl(MethodImplOptions.Synchronized)]
                remove { documentPropertiesRowDeleting -= value; }
            }

            /// <summary>
            /// Rows.Add rejects the row if dtsdocVersion or Date holds DBNull.
            /// </summary>
            public void AddDocumentPropertiesRow(DocumentPropertiesRow row)
            {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Fills the columns by position: a call with ("v", d, "f") sets dtsdocVersion to "v",
            /// Date to d and FormattedDate to "f". Date is a DateTime value, so this overload can
            /// never leave it null.
            /// </summary>
            public DocumentPropertiesRow AddDocumentPropertiesRow(string dtsdocVersion, DateTime Date, string FormattedDate)
            {
                DocumentPropertiesRow rowDocumentPropertiesRow = (DocumentPropertiesRow)this.NewRow();
                rowDocumentPropertiesRow.ItemArray = new object[] {
                        dtsdocVersion,
                        Date,
                        FormattedDate};
                // Raises RowChanging and RowChanged with DataRowAction.Add, which reach the typed
                // handlers.
                this.Rows.Add(rowDocumentPropertiesRow);
                return rowDocumentPropertiesRow;
            }

            /// <summary>
            /// Items come back as object and need a cast to DocumentPropertiesRow.
            /// </summary>
            public IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            public override DataTable Clone()
            {
                // The cast holds because base.Clone builds the copy through CreateInstance.
                DocumentPropertiesDataTable cln = (DocumentPropertiesDataTable)base.Clone();
                // Binds the clone's column fields to the clone's own columns before it is used.
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// Keeps copies made by the base class typed as DocumentPropertiesDataTable.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new DocumentPropertiesDataTable();
            }

            /// <summary>
            /// Name lookups return null for a missing column, so these names must match InitClass.
            /// </summary>
            internal void InitVars()
            {
                this.columndtsdocVersion = this.Columns["dtsdocVersion"];
                this.columnDate = this.Columns["Date"];
                this.columnFormattedDate = this.Columns["FormattedDate"];
            }

            /// <summary>
            /// Column order here fixes the positions that AddDocumentPropertiesRow fills: version,
            /// date, formatted text.
            /// </summary>
            private void InitClass()
            {
                this.columndtsdocVersion = new DataColumn("dtsdocVersion", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columndtsdocVersion);
                this.columnDate = new DataColumn("Date", typeof(DateTime), null, MappingType.Element);
                this.Columns.Add(this.columnDate);
                this.columnFormattedDate = new DataColumn("FormattedDate", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnFormattedDate);
                // dtsdocVersion and Date are required. FormattedDate may be DBNull, so only it
                // gets the guarded getter and the IsFormattedDateNull and SetFormattedDateNull
                // pair.
                this.columndtsdocVersion.AllowDBNull = false;
                this.columnDate.AllowDBNull = false;
            }

            /// <summary>
            /// Returns a detached row; it joins the table only when added.
            /// </summary>
            public DocumentPropertiesRow NewDocumentPropertiesRow()
            {
                return (DocumentPropertiesRow)this.NewRow();
            }

            /// <summary>
            /// Every NewRow goes through here, so all rows are DocumentPropertiesRow and the casts
            /// in this class hold.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new DocumentPropertiesRow(builder);
            }

            /// <summary>
            /// Reports DocumentPropertiesRow to the DataTable base as the row type.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(DocumentPropertiesRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                // Base subscribers run before the typed handler.
                base.OnRowChanged(e);
                if (this.documentPropertiesRowChanged != null)
                {
                    this.documentPropertiesRowChanged(this, new DocumentPropertiesRowChangeEvent((DocumentPropertiesRow)e.Row, e.Action));
                }
            }

            protected override void OnRowChanging(DataRowChangeEventArgs e)
            {
                // The base RowChanging runs first, then the typed handler.
                base.OnRowChanging(e);
                if (this.documentPropertiesRowChanging != null)
                {
                    this.documentPropertiesRowChanging(this, new DocumentPropertiesRowChangeEvent((DocumentPropertiesRow)e.Row, e.Action));
                }
            }

            protected override void OnRowDeleted(DataRowChangeEventArgs e)
            {
                // The base RowDeleted runs first, then the typed handler.
                base.OnRowDeleted(e);
                if (this.documentPropertiesRowDeleted != null)
                {
                    this.documentPropertiesRowDeleted(this, new DocumentPropertiesRowChangeEvent((DocumentPropertiesRow)e.Row, e.Action));
                }
            }

            protected override void OnRowDeleting(DataRowChangeEventArgs e)
            {
                // The base RowDeleting runs first, then the typed handler, while the row still
                // holds its values.
                base.OnRowDeleting(e);
                if (this.documentPropertiesRowDeleting != null)
                {
                    this.documentPropertiesRowDeleting(this, new DocumentPropertiesRowChangeEvent((DocumentPropertiesRow)e.Row, e.Action));
                }
            }

            /// <summary>
            /// Takes the row out of the collection at once, unlike DataRow.Delete, which only marks
            /// it.
            /// </summary>
            public void RemoveDocumentPropertiesRow(DocumentPropertiesRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>
        /// Typed view of one DocumentProperties row, created only by the table's NewRowFromBuilder.
        /// </summary>
        [DebuggerStepThrough]
        public class DocumentPropertiesRow : DataRow
        {
            /// <summary>
            /// Cached in the constructor so that each property reaches the column accessors without
            /// casting Table again.
            /// </summary>
            private DocumentPropertiesDataTable tableDocumentProperties;

            internal DocumentPropertiesRow(DataRowBuilder rb) : base(rb)
            {
                this.tableDocumentProperties = (DocumentPropertiesDataTable)this.Table;
            }

            /// <summary>
            /// Required column, so the getter casts directly; a DBNull would surface as
            /// InvalidCastException.
            /// </summary>
            public string dtsdocVersion
            {
                get { return (string)this[this.tableDocumentProperties.dtsdocVersionColumn]; }
                set { this[this.tableDocumentProperties.dtsdocVersionColumn] = value; }
            }

            /// <summary>
            /// The cast unboxes a DateTime. Reading it while it is DBNull throws
            /// InvalidCastException, not StrongTypingException, because only FormattedDate has the
            /// wrapper.
            /// </summary>
            public DateTime Date
            {
                get { return (DateTime)this[this.tableDocumentProperties.DateColumn]; }
                set { this[this.tableDocumentProperties.DateColumn] = value; }
            }

            /// <summary>
            /// FormattedDate may be DBNull; check IsFormattedDateNull before reading it to avoid
            /// StrongTypingException.
            /// </summary>
            public string FormattedDate
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableDocumentProperties.FormattedDateColumn];
                    }
                    catch (InvalidCastException ex)
                    {
                        throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
                    }
                }
                set { this[this.tableDocumentProperties.FormattedDateColumn] = value; }
            }

            /// <summary>
            /// The guard to call before reading FormattedDate.
            /// </summary>
            public bool IsFormattedDateNull()
            {
                return this.IsNull(this.tableDocumentProperties.FormattedDateColumn);
            }

            /// <summary>
            /// After this call IsFormattedDateNull returns true and reading FormattedDate throws.
            /// </summary>
            public void SetFormattedDateNull()
            {
                this[this.tableDocumentProperties.FormattedDateColumn] = Convert.DBNull;
            }
        }

        /// <summary>
        /// Carries the row and its action to DocumentProperties handlers; a new one is built for
        /// each raise.
        /// </summary>
        [DebuggerStepThrough]
        public class DocumentPropertiesRowChangeEvent : EventArgs
        {
            private DocumentPropertiesRow eventRow;
            private DataRowAction eventAction;

            public DocumentPropertiesRowChangeEvent(DocumentPropertiesRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public DocumentPropertiesRow Row
            {
                get { return this.eventRow; }
            }

            public DataRowAction Action
            {
                get { return this.eventAction; }
            }
        }

        /// <summary>
        /// Two required string columns, PackageName and TaskName. With no nullable columns, its
        /// rows need no null guards.
        /// </summary>
        [DebuggerStepThrough]
        public class CustomTaskDataTable : DataTable, IEnumerable
        {
            /// <summary>
            /// Bound by InitClass or InitVars and read by CustomTaskRow through the accessors
            /// below.
            /// </summary>
            private DataColumn columnPackageName;
            private DataColumn columnTaskName;

            /// <summary>
            /// Backing delegates for the four typed events; each is null until a handler is
            /// attached.
            /// </summary>
            private CustomTaskRowChangeEventHandler customTaskRowChanged;
            private CustomTaskRowChangeEventHandler customTaskRowChanging;
            private CustomTaskRowChangeEventHandler customTaskRowDeleted;
            private CustomTaskRowChangeEventHandler customTaskRowDeleting;

            /// <summary>
            /// Names the table CustomTask and adds both columns.
            /// </summary>
            internal CustomTaskDataTable() : base("CustomTask")
            {
                this.InitClass();
            }

            /// <summary>
            /// Same settings copy as the DocumentProperties copy constructor. It needs
            /// table.DataSet to be non-null and creates no columns.
            /// </summary>
            internal CustomTaskDataTable(DataTable table) : base(table.TableName)
            {
                if (table.CaseSensitive != table.DataSet.CaseSensitive)
                {
                    this.CaseSensitive = table.CaseSensitive;
                }
                // Cultures are compared by name through ToString.
                if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                {
                    this.Locale = table.Locale;
                }
                if (table.Namespace != table.DataSet.Namespace)
                {
                    this.Namespace = table.Namespace;
                }
                // Copied without a check.
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
                this.DisplayExpression = table.DisplayExpression;
            }

            /// <summary>
            /// Equals Rows.Count, which includes rows marked deleted until AcceptChanges.
            /// </summary>
            [Browsable(false)]
            public int Count
            {
                get { return this.Rows.Count; }
            }

            /// <summary>
            /// Each returns null until InitClass or InitVars sets its field.
            /// </summary>
            internal DataColumn PackageNameColumn
            {
                get { return this.columnPackageName; }
            }

            internal DataColumn TaskNameColumn
            {
                get { return this.columnTaskName; }
            }

            /// <summary>
            /// Out-of-range indexes throw from Rows.
            /// </summary>
            public CustomTaskRow this[int index]
            {
                get { return (CustomTaskRow)this.Rows[index]; }
            }

            /// <summary>
            /// Raised after the base RowChanged; the accessors lock on this instance.
            /// </summary>
            public event CustomTaskRowChangeEventHandler CustomTaskRowChanged
            {
                [MethodImpl(MethodImplOptions.Synchronized)]
                add { customTaskRowChanged += value; }
                [MethodImpl(MethodImplOptions.Synchronized)]
                remove { customTaskRowChanged -= value; }
            }

            /// <summary>
            /// Raised from OnRowChanging, before the change is committed.
            /// </summary>
            public event CustomTaskRowChangeEventHandler CustomTaskRowChanging
            {
                [MethodImpl(MethodImplOptions.Synchronized)]
                add { customTaskRowChanging += value; }
                [MethodImpl(MethodImplOptions.Synchronized)]
                remove { customTaskRowChanging -= value; }
            }

            /// <summary>
            /// Raised from OnRowDeleted.
            /// </summary>
            public event CustomTaskRowChangeEventHandler CustomTaskRowDeleted
            {
                [MethodImpl(MethodImplOptions.Synchronized)]
                add { customTaskRowDeleted += value; }
                [MethodImpl(MethodImplOptions.Synchronized)]
                remove { customTaskRowDeleted -= value; }
            }

            /// <summary>
            /// Raised from OnRowDeleting, before the row is marked deleted.
            /// </summary>
            public event CustomTaskRowChangeEventHandler CustomTaskRowDeleting
            {
                [MethodImpl(MethodImplOptions.Synchronized)]
                add { customTaskRowDeleting += value; }
                [MethodImpl(MethodImplOptions.Synchronized)]
                remove { customTaskRowDeleting -= value; }
            }

            /// <summary>
            /// Rows.Add throws if either column holds DBNull or if the row already belongs to a
            /// table.
            /// </summary>
            public void AddCustomTaskRow(CustomTaskRow row)
            {
                this.Rows.Add(row);
            }

            /// <summary>
            /// For example, AddCustomTaskRow("P", "T") returns a new attached row with PackageName
            /// "P" and TaskName "T".
            /// </summary>
            public CustomTaskRow AddCustomTaskRow(string PackageName, string TaskName)
            {
                CustomTaskRow rowCustomTaskRow = (CustomTaskRow)this.NewRow();
                rowCustomTaskRow.ItemArray = new object[] {
                        PackageName,
                        TaskName};
                // Raises the Add events that reach the typed handlers.
                this.Rows.Add(rowCustomTaskRow);
                return rowCustomTaskRow;
            }

            /// <summary>
            /// Items come back as object and need a cast to CustomTaskRow.
            /// </summary>
            public IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            public override DataTable Clone()
            {
                CustomTaskDataTable cln = (CustomTaskDataTable)base.Clone();
                // Binds the clone's column fields to its own columns.
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// Keeps copies made by the base class typed as CustomTaskDataTable.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new CustomTaskDataTable();
            }

            /// <summary>
            /// Names must match InitClass; a missing name leaves a field null.
            /// </summary>
            internal void InitVars()
            {
                this.columnPackageName = this.Columns["PackageName"];
                this.columnTaskName = this.Columns["TaskName"];
            }

            private void InitClass()
            {
                this.columnPackageName = new DataColumn("PackageName", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnPackageName);
                this.columnTaskName = new DataColumn("TaskName", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnTaskName);
                // Both columns reject DBNull, so a row missing either value can't be added.
                this.columnPackageName.AllowDBNull = false;
                this.columnTaskName.AllowDBNull = false;
            }

            public CustomTaskRow NewCustomTaskRow()
            {
                return (CustomTaskRow)this.NewRow();
            }

            /// <summary>
            /// The only place CustomTaskRow instances are created, which the casts in this class
            /// depend on.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new CustomTaskRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(CustomTaskRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                // Base subscribers run first, then the typed handler.
                base.OnRowChanged(e);
                if (this.customTaskRowChanged != null)
                {
                    this.customTaskRowChanged(this, new CustomTaskRowChangeEvent((CustomTaskRow)e.Row, e.Action));
                }
            }

            protected override void OnRowChanging(DataRowChangeEventArgs e)
            {
                // The base RowChanging runs first, then the typed handler.
                base.OnRowChanging(e);
                if (this.customTaskRowChanging != null)
                {
                    this.customTaskRowChanging(this, new CustomTaskRowChangeEvent((CustomTaskRow)e.Row, e.Action));
                }
            }

            protected override void OnRowDeleted(DataRowChangeEventArgs e)
            {
                // The base RowDeleted runs first, then the typed handler.
                base.OnRowDeleted(e);
                if (this.customTaskRowDeleted != null)
                {
                    this.customTaskRowDeleted(this, new CustomTaskRowChangeEvent((CustomTaskRow)e.Row, e.Action));
                }
            }

            protected override void OnRowDeleting(DataRowChangeEventArgs e)
            {
                // The base RowDeleting runs first, then the typed handler.
                base.OnRowDeleting(e);
                if (this.customTaskRowDeleting != null)
                {
                    this.customTaskRowDeleting(this, new CustomTaskRowChangeEvent((CustomTaskRow)e.Row, e.Action));
                }
            }

            /// <summary>
            /// Takes the row out of the collection at once rather than marking it deleted.
            /// </summary>
            public void RemoveCustomTaskRow(CustomTaskRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>
        /// Typed view of one CustomTask row; both properties cast directly because both columns are
        /// required.
        /// </summary>
        [DebuggerStepThrough]
        public class CustomTaskRow : DataRow
        {
            /// <summary>
            /// Cached at construction from the owning table.
            /// </summary>
            private CustomTaskDataTable tableCustomTask;

            internal CustomTaskRow(DataRowBuilder rb) : base(rb)
            {
                this.tableCustomTask = (CustomTaskDataTable)this.Table;
            }

            public string PackageName
            {
                get { return (string)this[this.tableCustomTask.PackageNameColumn]; }
                set { this[this.tableCustomTask.PackageNameColumn] = value; }
            }

            public string TaskName
            {
                get { return (string)this[this.tableCustomTask.TaskNameColumn]; }
                set { this[this.tableCustomTask.TaskNameColumn] = value; }
            }
        }

        /// <summary>
        /// Carries the row and its action to CustomTask handlers.
        /// </summary>
        [DebuggerStepThrough]
        public class CustomTaskRowChangeEvent : EventArgs
        {
            private CustomTaskRow eventRow;
            private DataRowAction eventAction;

            public CustomTaskRowChangeEvent(CustomTaskRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public CustomTaskRow Row
            {
                get { return this.eventRow; }
            }

            public DataRowAction Action
            {
                get { return this.eventAction; }
            }
        }

        [DebuggerStepThrough]
        public partial class CustomPropertiesDataTable : DataTable, IEnumerable
        {
            /// <summary>
            /// Bound by InitClass or InitVars in the other part of this class and read by
            /// CustomPropertiesRow.
            /// </summary>
            private DataColumn columnPackageName;
            private DataColumn columnTaskName;
            private DataColumn columnName;
            private DataColumn columnValue;

            /// <summary>
            /// Backing delegates for CustomPropertiesRowChanged, Changing, Deleted and Deleting, in
            /// that order; the On… overrides in the other part raise them.
            /// </summary>
            private CustomPropertiesRowChangeEventHandler eq;
            private CustomPropertiesRowChangeEventHandler er;
            private CustomPropertiesRowChangeEventHandler es;
            private CustomPropertiesRowChangeEventHandler et;

            /// <summary>
            /// Names the table CustomProperties; InitClass, in the other part of this class, adds
            /// the four columns.
            /// </summary>
            internal CustomPropertiesDataTable() : base("CustomProperties")
            {
                this.InitClass();
            }
        }

        /// <summary>
        /// The parts of PredictionTaskDataTable that the piece above leaves out: its columns,
        /// constructors and accessors.
        /// </summary>
        public partial class PredictionTaskDataTable
        {
            /// <summary>
            /// Set by InitClass or InitVars; PredictionTaskRow reads them through the internal
            /// accessors below.
            /// </summary>
            private DataColumn columnPackageName;
            private DataColumn columnTaskName;
            private DataColumn columnDescription;
            private DataColumn columnDatabase;
            private DataColumn columnInputDatasource;
            private DataColumn columnMiningModel;
            private DataColumn columnOutputDatasource;
            private DataColumn columnOutputTable;
            private DataColumn columnPredictionQuery;
            private DataColumn columnServer;

            /// <summary>
            /// Backing stores for PredictionTaskRowChanged, Changing, Deleted and Deleting
            /// respectively. Each is null while nobody subscribes, which the On… overrides check.
            /// </summary>
            private PredictionTaskRowChangeEventHandler ee;
            private PredictionTaskRowChangeEventHandler ef;
            private PredictionTaskRowChangeEventHandler eg;
            private PredictionTaskRowChangeEventHandler eh;

            /// <summary>
            /// Names the table PredictionTask and builds its ten columns.
            /// </summary>
            internal PredictionTaskDataTable() : base("PredictionTask")
            {
                this.InitClass();
            }

            /// <summary>
            /// Unlike the DocumentProperties and CustomTask copy constructors, this one passes the
            /// settings copy to DTS_DataSet.CopyTableSettings. No columns are created, so the
            /// column fields stay null until InitVars binds them.
            /// </summary>
            internal PredictionTaskDataTable(DataTable table) : base(table.TableName)
            {
                DTS_DataSet.CopyTableSettings(this, table);
            }

            /// <summary>
            /// Equals Rows.Count, which still includes rows marked deleted until AcceptChanges.
            /// </summary>
            [Browsable(false)]
            public int Count { get { return this.Rows.Count; } }

            /// <summary>
            /// PredictionTaskRow indexes its values through these; each returns null until
            /// InitClass or InitVars sets its field.
            /// </summary>
            internal DataColumn PackageNameColumn { get { return this.columnPackageName; } }
            internal DataColumn TaskNameColumn { get { return this.columnTaskName; } }
            internal DataColumn DescriptionColumn { get { return this.columnDescription; } }
            internal DataColumn DatabaseColumn { get { return this.columnDatabase; } }
            internal DataColumn InputDatasourceColumn { get { return this.columnInputDatasource; } }
            internal DataColumn MiningModelColumn { get { return this.columnMiningModel; } }
            internal DataColumn OutputDatasourceColumn { get { return this.columnOutputDatasource; } }
            internal DataColumn OutputTableColumn { get { return this.columnOutputTable; } }
            internal DataColumn PredictionQueryColumn { get { return this.columnPredictionQuery; } }
            internal DataColumn ServerColumn { get { return this.columnServer; } }

            /// <summary>
            /// The cast holds because every row comes from NewRowFromBuilder; out-of-range indexes
            /// throw from Rows.
            /// </summary>
            public PredictionTaskRow this[int index] { get { return (PredictionTaskRow)this.Rows[index]; } }
        }

        /// <summary>
        /// The parts of CustomPropertiesDataTable that the piece above leaves out. Its rows hold
        /// a custom task's properties as name and value.
        /// </summary>
        public partial class CustomPropertiesDataTable
        {
            /// <summary>
            /// Passes the settings copy to CopyTableSettings; creates no columns, so the column
            /// fields stay null until InitVars binds them.
            /// </summary>
            internal CustomPropertiesDataTable(DataTable table) : base(table.TableName)
            {
                DTS_DataSet.CopyTableSettings(this, table);
            }

            /// <summary>
            /// Includes rows marked deleted until AcceptChanges.
            /// </summary>
            [Browsable(false)]
            public int Count { get { return this.Rows.Count; } }

            /// <summary>
            /// CustomPropertiesRow reads through these; each returns null until InitClass or
            /// InitVars sets its field.
            /// </summary>
            internal DataColumn PackageNameColumn { get { return this.columnPackageName; } }
            internal DataColumn TaskNameColumn { get { return this.columnTaskName; } }
            internal DataColumn NameColumn { get { return this.columnName; } }
            internal DataColumn ValueColumn { get { return this.columnValue; } }

            public CustomPropertiesRow this[int index] { get { return (CustomPropertiesRow)this.Rows[index]; } }

            /// <summary>
            /// Backed by eq and raised after the base RowChanged; the accessors lock on this
            /// instance.
            /// </summary>
            public event CustomPropertiesRowChangeEventHandler CustomPropertiesRowChanged
            {
                [MethodImpl(MethodImplOptions.Synchronized)]
                add { eq += value; }
                [MethodImpl(MethodImplOptions.Synchronized)]
                remove { eq -= value; }
            }

            /// <summary>
            /// Backed by er and raised from OnRowChanging, before the change is committed.
            /// </summary>
            public event CustomPropertiesRowChangeEventHandler CustomPropertiesRowChanging
            {
                [MethodImpl(MethodImplOptions.Synchronized)]
                add { er += value; }
                [MethodImpl(MethodImplOptions.Synchronized)]
                remove { er -= value; }
            }

            /// <summary>
            /// Backed by es and raised from OnRowDeleted.
            /// </summary>
            public event CustomPropertiesRowChangeEventHandler CustomPropertiesRowDeleted
            {
                [MethodImpl(MethodImplOptions.Synchronized)]
                add { es += value; }
                [MethodImpl(MethodImplOptions.Synchronized)]
                remove { es -= value; }
            }

            /// <summary>
            /// Backed by et and raised from OnRowDeleting, before the row is marked deleted.
            /// </summary>
            public event CustomPropertiesRowChangeEventHandler CustomPropertiesRowDeleting
            {
                [MethodImpl(MethodImplOptions.Synchronized)]
                add { et += value; }
                [MethodImpl(MethodImplOptions.Synchronized)]
                remove { et -= value; }
            }

            /// <summary>
            /// Returns a detached row. PackageName, TaskName and Name must be set before it is
            /// added, or Rows.Add rejects it.
            /// </summary>
            public CustomPropertiesRow NewCustomPropertiesRow()
            {
                return (CustomPropertiesRow)this.NewRow();
            }

            /// <summary>
            /// Raises RowChanging and RowChanged with DataRowAction.Add, which reach eq and er.
            /// </summary>
            public void AddCustomPropertiesRow(CustomPropertiesRow row)
            {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Items come back as object and need a cast to CustomPropertiesRow.
            /// </summary>
            public IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            public override DataTable Clone()
            {
                // The cast holds because base.Clone builds the copy through CreateInstance.
                CustomPropertiesDataTable cln = (CustomPropertiesDataTable)base.Clone();
                // Binds the clone's column fields to its own columns.
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// Keeps copies made by the base class typed as CustomPropertiesDataTable.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new CustomPropertiesDataTable();
            }

            /// <summary>
            /// Names must match InitClass; a missing name leaves its field null and breaks the row
            /// property that reads it.
            /// </summary>
            internal void InitVars()
            {
                this.columnPackageName = this.Columns["PackageName"];
                this.columnTaskName = this.Columns["TaskName"];
                this.columnName = this.Columns["Name"];
                this.columnValue = this.Columns["Value"];
            }

            /// <summary>
            /// Column order is PackageName, TaskName, Name, Value, each a string mapped as an XML
            /// element.
            /// </summary>
            private void InitClass()
            {
                this.columnPackageName = new DataColumn("PackageName", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnPackageName);
                this.columnTaskName = new DataColumn("TaskName", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnTaskName);
                this.columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnName);
                this.columnValue = new DataColumn("Value", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnValue);
                // All columns but Value reject DBNull.
                this.columnPackageName.AllowDBNull = false;
                this.columnTaskName.AllowDBNull = false;
                this.columnName.AllowDBNull = false;
            }

            /// <summary>
            /// The only place CustomPropertiesRow instances are created, which the casts in this
            /// class depend on.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new CustomPropertiesRow(builder);
            }

            /// <summary>
            /// Reports CustomPropertiesRow to the DataTable base as the row type.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(CustomPropertiesRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                // Base subscribers run first, then eq.
                base.OnRowChanged(e);
                if (this.eq != null)
                {
                    this.eq(this, new CustomPropertiesRowChangeEvent((CustomPropertiesRow)e.Row, e.Action));
                }
            }

            protected override void OnRowChanging(DataRowChangeEventArgs e)
            {
                // The base RowChanging runs first, then er.
                base.OnRowChanging(e);
                if (this.er != null)
                {
                    this.er(this, new CustomPropertiesRowChangeEvent((CustomPropertiesRow)e.Row, e.Action));
                }
            }

            protected override void OnRowDeleted(DataRowChangeEventArgs e)
            {
                // The base RowDeleted runs first, then es.
                base.OnRowDeleted(e);
                if (this.es != null)
                {
                    this.es(this, new CustomPropertiesRowChangeEvent((CustomPropertiesRow)e.Row, e.Action));
                }
            }

            protected override void OnRowDeleting(DataRowChangeEventArgs e)
            {
                // The base RowDeleting runs first, then et, while the row still holds its values.
                base.OnRowDeleting(e);
                if (this.et != null)
                {
                    this.et(this, new CustomPropertiesRowChangeEvent((CustomPropertiesRow)e.Row, e.Action));
                }
            }
        }

        /// <summary>
        /// Typed view of one CustomProperties row, created only by the table's NewRowFromBuilder.
        /// </summary>
        [DebuggerStepThrough]
        public class CustomPropertiesRow : DataRow
        {
            /// <summary>
            /// Cached in the constructor from the owning table.
            /// </summary>
            private CustomPropertiesDataTable tableCustomProperties;

            internal CustomPropertiesRow(DataRowBuilder rb) : base(rb)
            {
                this.tableCustomProperties = (CustomPropertiesDataTable)this.Table;
            }

            /// <summary>
            /// Required column, so the getter casts directly; a DBNull would surface as
            /// InvalidCastException.
            /// </summary>
            public string PackageName
            {
                get { return (string)this[this.tableCustomProperties.PackageNameColumn]; }
                set { this[this.tableCustomProperties.PackageNameColumn] = value; }
            }

            public string TaskName
            {
                get { return (string)this[this.tableCustomProperties.TaskNameColumn]; }
                set { this[this.tableCustomProperties.TaskNameColumn] = value; }
            }

            /// <summary>
            /// Required like PackageName and TaskName, so there is no DBNull wrapper.
            /// </summary>
            public string Name
            {
                get { return (string)this[this.tableCustomProperties.NameColumn]; }
                set { this[this.tableCustomProperties.NameColumn] = value; }
            }

            /// <summary>
            /// Value may be DBNull; reading it then throws StrongTypingException.
            /// </summary>
            public string Value
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableCustomProperties.ValueColumn];
                    }
                    catch (InvalidCastException ex)
                    {
                        // The original InvalidCastException is kept as the inner exception.
                        throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
                    }
                }
                set { this[this.tableCustomProperties.ValueColumn] = value; }
            }
        }

        /// <summary>
        /// Carries the row and its action to CustomProperties handlers; a new one is built for each
        /// raise.
        /// </summary>
        [DebuggerStepThrough]
        public class CustomPropertiesRowChangeEvent : EventArgs
        {
            private CustomPropertiesRow eventRow;
            private DataRowAction eventAction;

            public CustomPropertiesRowChangeEvent(CustomPropertiesRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public CustomPropertiesRow Row
            {
                get { return this.eventRow; }
            }

            public DataRowAction Action
            {
                get { return this.eventAction; }
            }
        }
    }
}
