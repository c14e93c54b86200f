/*
 * Holds three typed tables of DTS_DataSet (lookups, dynamic-property task settings and global
 * variables), each a DataTable of string columns with its own row class and event-argument class.
 * A table's parameterless constructor runs InitClass, which creates the columns and keeps them in
 * fields. Row classes cache their owning table and read and write values only through those column
 * fields, so the fields must point at the columns the table really holds. Clone calls InitVars to
 * look the columns up again by name. Row changes reach the overridden On* methods, which raise the
 * standard DataTable event first and then the typed event, if any handler is subscribed.
 */
namespace Tellavan.DtsDocLib {
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    
    
	public partial class DTS_DataSet : DataSet
	{
		/// <summary>
		/// Table named "PumpLookup" with five string columns. PackageName, TaskName and
		/// ConnectionName reject DBNull, while LookupName and Query may hold it.
		/// DebuggerStepThrough makes the debugger step over its members.
		/// </summary>
		[DebuggerStepThrough()]
		public class PumpLookupDataTable : DataTable, System.Collections.IEnumerable
		{

			/// <summary>
			/// The column fields are set by InitClass and read again by name in InitVars.
			/// PumpLookupRow reaches every value through them, so they must refer to columns of
			/// this table instance.
			/// </summary>
			private DataColumn columnLookupName;

			private DataColumn columnPackageName;

			private DataColumn columnTaskName;

			private DataColumn columnConnectionName;

			private DataColumn columnQuery;

			/// <summary>
			/// Handler lists behind the four typed events. Each stays null until a handler
			/// subscribes, and the matching On* override checks for null before building event
			/// args.
			/// </summary>
			private PumpLookupRowChangeEventHandler PumpLookupRowChangedEvent;

			private PumpLookupRowChangeEventHandler PumpLookupRowChangingEvent;

			private PumpLookupRowChangeEventHandler PumpLookupRowDeletedEvent;

			private PumpLookupRowChangeEventHandler PumpLookupRowDeletingEvent;

		 	/// <summary>
		 	/// Builds an empty table and defines its columns. CreateInstance also uses this
		 	/// constructor, so clones start from the same schema.
		 	/// </summary>
		 	internal PumpLookupDataTable() : base("PumpLookup")
			{
			 	this.InitClass();
			}

		 	/// <summary>
		 	/// Copies table-level settings from an existing table. CaseSensitive, Locale and
		 	/// Namespace are copied only when they differ from the source's DataSet. The source
		 	/// must belong to a DataSet, or reading table.DataSet throws NullReferenceException. No
		 	/// columns are created here, so the column fields stay null until InitVars runs.
		 	/// </summary>
		 	internal PumpLookupDataTable(DataTable table) : base(table.TableName)
			{
			 	if(table.CaseSensitive != table.DataSet.CaseSensitive)
				{
				 	this.CaseSensitive = table.CaseSensitive;
				}
				// Locales are compared by their ToString names, so two CultureInfo objects both
				// named "en-US" count as equal and nothing is copied.
				if(table.Locale.ToString() != table.DataSet.Locale.ToString())
				{
				 	this.Locale = table.Locale;
				}

				if(table.Namespace != table.DataSet.Namespace)
				{
				 	this.Namespace = table.Namespace;
				}
				this.Prefix = table.Prefix;
				this.MinimumCapacity = table.MinimumCapacity;
				this.DisplayExpression = table.DisplayExpression;
			}
			
			/// <summary>
			/// Counts every entry in Rows, including rows marked Deleted but not yet accepted.
			/// Browsable(false) hides it from property grids.
			/// </summary>
			[BrowsableAttribute(false)]
			public int Count
			{
			 	get
			 	{
			  	 	return this.Rows.Count;
			 	}
			}
			
			/// <summary>
			/// Internal so that PumpLookupRow can index values by column object instead of by name.
			/// </summary>
			internal DataColumn LookupNameColumn
			{
			 	get
			 	{
			  	 	return this.columnLookupName;
			 	}
			}
			
			internal DataColumn PackageNameColumn
			{
			 	get
			 	{
			  	 	return this.columnPackageName;
			 	}
			}
			
			internal DataColumn TaskNameColumn
			{
			 	get
			 	{
			  	 	return this.columnTaskName;
			 	}
			}
			
			internal DataColumn ConnectionNameColumn
			{
			 	get
			 	{
			  	 	return this.columnConnectionName;
			 	}
			}
			
			internal DataColumn QueryColumn
			{
			 	get
			 	{
			  	 	return this.columnQuery;
			 	}
			}
			
			/// <summary>
			/// Gives typed access by position. The cast holds because NewRowFromBuilder makes each
			/// row a PumpLookupRow. An index outside 0 to Count-1 throws from Rows.
			/// </summary>
			public PumpLookupRow this[int index]
			{
			 	get
			 	{
			  	 	return ((PumpLookupRow)(this.Rows[index]));
			 	}
			}
			
			public event PumpLookupRowChangeEventHandler PumpLookupRowChanged
			{
			 	// Synchronized locks the table instance during subscribe and unsubscribe, so
			 	// concurrent calls cannot lose a handler while the delegate list is being
			 	// recombined.
			 	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			 	add
			 	{
			  	 	this.PumpLookupRowChangedEvent += value;
			 	}
			 	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			 	remove
			 	{
			  	 	this.PumpLookupRowChangedEvent -= value;
			 	}
			}
			
			public event PumpLookupRowChangeEventHandler PumpLookupRowChanging
			{
			 	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			 	add
			 	{
			  	 	this.PumpLookupRowChangingEvent += value;
			 	}
			 	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			 	remove
			 	{
			  	 	this.PumpLookupRowChangingEvent -= value;
			 	}
			}
			
			public event PumpLookupRowChangeEventHandler PumpLookupRowDeleted
			{
			 	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			 	add
			 	{
			  	 	this.PumpLookupRowDeletedEvent += value;
			 	}
			 	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			 	remove
			 	{
			  	 	this.PumpLookupRowDeletedEvent -= value;
			 	}
			}
			
			public event PumpLookupRowChangeEventHandler PumpLookupRowDeleting
			{
			 	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			 	add
			 	{
			  	 	this.PumpLookupRowDeletingEvent += value;
			 	}
			 	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			 	remove
			 	{
			  	 	this.PumpLookupRowDeletingEvent -= value;
			 	}
			}

			/// <summary>
			/// Attaches a row made by NewPumpLookupRow. Rows.Add rejects a row that already belongs
			/// to this table or to another table.
			/// </summary>
			public void AddPumpLookupRow(PumpLookupRow row)
			{
			 	this.Rows.Add(row);
			}
			
			/// <summary>
			/// Creates, fills and attaches a row in one step. The ItemArray order must follow
			/// InitClass: LookupName, PackageName, TaskName, ConnectionName, Query. A null argument
			/// takes the column default, DBNull. A null for PackageName, TaskName or ConnectionName
			/// therefore makes Rows.Add throw NoNullAllowedException, and the row stays detached.
			/// </summary>
			public PumpLookupRow AddPumpLookupRow(string LookupName, string PackageName, string TaskName, string ConnectionName, string Query)
			{
			 	PumpLookupRow rowPumpLookupRow = ((PumpLookupRow)(this.NewRow()));
				rowPumpLookupRow.ItemArray = new object[] {LookupName, PackageName, TaskName, ConnectionName, Query};
				this.Rows.Add(rowPumpLookupRow);
				return rowPumpLookupRow;
			}
			
			/// <summary>
			/// Enumerates Rows. Each item is a PumpLookupRow, but the non-generic enumerator types
			/// it as object.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator()
			{
			 	return this.Rows.GetEnumerator();
			}
			
			/// <summary>
			/// base.Clone creates the copy through CreateInstance and copies the schema, but no
			/// rows. InitVars then binds the column fields by name, so the clone's rows use the
			/// clone's own columns and not this table's.
			/// </summary>
			public override DataTable Clone()
			{
			 	PumpLookupDataTable cln = ((PumpLookupDataTable)(base.Clone()));
				cln.InitVars();
				return cln;
			}
			
			/// <summary>
			/// Lets DataTable's copying routines produce this typed table instead of a plain
			/// DataTable.
			/// </summary>
			protected override DataTable CreateInstance()
			{
			 	return new PumpLookupDataTable();
			}
			 	
			/// <summary>
			/// Columns[name] yields null for a name that is not present, and row accessors that
			/// rely on that field would then fail. The names must match those used in InitClass.
			/// </summary>
			internal void InitVars()
			{
			 	this.columnLookupName = base.Columns["LookupName"];
				this.columnPackageName = base.Columns["PackageName"];
				this.columnTaskName = base.Columns["TaskName"];
				this.columnConnectionName = base.Columns["ConnectionName"];
				this.columnQuery = base.Columns["Query"];
			}
			
			/// <summary>
			/// This column order sets the ItemArray positions used by AddPumpLookupRow. Every
			/// column is a string, mapped as an XML element, with no expression.
			/// </summary>
			private void InitClass()
			{
			 	this.columnLookupName = new DataColumn("LookupName", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnLookupName);
				this.columnPackageName = new DataColumn("PackageName", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnPackageName);
				this.columnTaskName = new DataColumn("TaskName", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnTaskName);
				this.columnConnectionName = new DataColumn("ConnectionName", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnConnectionName);
				this.columnQuery = new DataColumn("Query", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnQuery);
				// Only these three reject DBNull. LookupName and Query stay nullable, which is why
				// only their getters guard against DBNull and only they get Is...Null and
				// Set...Null helpers.
				this.columnPackageName.AllowDBNull = false;
				this.columnTaskName.AllowDBNull = false;
				this.columnConnectionName.AllowDBNull = false;
			}

			/// <summary>
			/// Returns a detached row that has this schema and holds DBNull in every column. It
			/// joins Rows only after AddPumpLookupRow(row).
			/// </summary>
			public PumpLookupRow NewPumpLookupRow()
			{
			 	return ((PumpLookupRow)(this.NewRow()));
			}
					
			/// <summary>
			/// DataTable calls this whenever it builds a row, which is what makes every row in this
			/// table a PumpLookupRow.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
			 	return new PumpLookupRow(builder);
			}
			
			/// <summary>
			/// Tells DataTable which row class this table uses, keeping it consistent with
			/// NewRowFromBuilder.
			/// </summary>
			protected override System.Type GetRowType()
			{
			 	return typeof(PumpLookupRow);
			}
			
			/// <summary>
			/// The base runs first, so handlers of the plain RowChanged event run before
			/// PumpLookupRowChanged. The typed args wrap the same row and action, and the cast of
			/// e.Row relies on each row being a PumpLookupRow.
			/// </summary>
			protected override void OnRowChanged(DataRowChangeEventArgs e)
			{
			 	base.OnRowChanged(e);
				if(this.PumpLookupRowChangedEvent != null)
				{
				 	this.PumpLookupRowChangedEvent(this, new PumpLookupRowChangeEvent(((PumpLookupRow)(e.Row)), e.Action));
				}
			}
			
			/// <summary>
			/// Runs before a change is committed. An exception thrown by a handler propagates out
			/// of the edit that triggered it.
			/// </summary>
			protected override void OnRowChanging(DataRowChangeEventArgs e)
			{
			 	base.OnRowChanging(e);
				if(this.PumpLookupRowChangingEvent != null)
				{
				 	this.PumpLookupRowChangingEvent(this, new PumpLookupRowChangeEvent(((PumpLookupRow)(e.Row)), e.Action));
				}
			}
			
			/// <summary>
			/// Raised after a row has been marked deleted. The row object is still passed, but its
			/// current values can no longer be read.
			/// </summary>
			protected override void OnRowDeleted(DataRowChangeEventArgs e)
			{
			 	base.OnRowDeleted(e);
				if(this.PumpLookupRowDeletedEvent != null)
				{
				 	this.PumpLookupRowDeletedEvent(this, new PumpLookupRowChangeEvent(((PumpLookupRow)(e.Row)), e.Action));
				}
			}
			
			/// <summary>
			/// Raised before deletion, while the row's values are still readable.
			/// </summary>
			protected override void OnRowDeleting(DataRowChangeEventArgs e)
			{
			 	base.OnRowDeleting(e);
				if(this.PumpLookupRowDeletingEvent != null)
				{
				 	this.PumpLookupRowDeletingEvent(this, new PumpLookupRowChangeEvent(((PumpLookupRow)(e.Row)), e.Action));
				}
			}

			/// <summary>
			/// Rows.Remove acts like Delete followed by AcceptChanges. The delete events fire and
			/// the row leaves the collection at once, so RejectChanges cannot bring it back.
			/// </summary>
			public void RemovePumpLookupRow(PumpLookupRow row)
			{
			 	this.Rows.Remove(row);
			}
		}

		[DebuggerStepThrough()]
		public partial class DynamicPropertiesTaskDataTable : DataTable, System.Collections.IEnumerable
		{
		   	/// <summary>
		   	/// Creates twelve string columns in a fixed order. Only PackageName, TaskName and
		   	/// SourceType reject DBNull. Each other column has a guarded getter and an Is...Null
		   	/// and Set...Null pair in DynamicPropertiesTaskRow.
		   	/// </summary>
		   	private void InitClass()
			{
				this.columnPackageName = new DataColumn("PackageName", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnPackageName);
				this.columnTaskName = new DataColumn("TaskName", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnTaskName);
				this.columnSourceType = new DataColumn("SourceType", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnSourceType);
				this.columnSourceConstantValue = new DataColumn("SourceConstantValue", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnSourceConstantValue);
				this.columnSourceDataFileName = new DataColumn("SourceDataFileName", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnSourceDataFileName);
				this.columnSouceEnvironmentVariable = new DataColumn("SouceEnvironmentVariable", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnSouceEnvironmentVariable);
				this.columnSourceGlobalVariable = new DataColumn("SourceGlobalVariable", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnSourceGlobalVariable);
				this.columnSourceIniFileName = new DataColumn("SourceIniFileName", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnSourceIniFileName);
				this.columnSourceIniFileKey = new DataColumn("SourceIniFileKey", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnSourceIniFileKey);
				this.columnSourceQuerySQL = new DataColumn("SourceQuerySQL", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnSourceQuerySQL);
				this.columnDestinationPropertyId = new DataColumn("DestinationPropertyId", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnDestinationPropertyId);
				this.columnSourceConnectionName = new DataColumn("SourceConnectionName", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnSourceConnectionName);
				this.columnPackageName.AllowDBNull = false;
				this.columnTaskName.AllowDBNull = false;
				this.columnSourceType.AllowDBNull = false;
			}
			
			public DynamicPropertiesTaskRow NewDynamicPropertiesTaskRow()
			{
			 	return ((DynamicPropertiesTaskRow)(this.NewRow()));
			}
					
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
			 	return new DynamicPropertiesTaskRow(builder);
			}
			
			protected override System.Type GetRowType()
			{
			 	return typeof(DynamicPropertiesTaskRow);
			}
			
			protected override void OnRowChanged(DataRowChangeEventArgs e)
			{
			 	base.OnRowChanged(e);
				// bp holds the DynamicPropertiesTaskRowChanged handlers. The base event runs
				// first, and the typed event fires only if a handler is subscribed.
				if((bp != null))
				{
				 	bp(this, new DynamicPropertiesTaskRowChangeEvent(((DynamicPropertiesTaskRow)(e.Row)), e.Action));
				}
			}

			protected override void OnRowChanging(DataRowChangeEventArgs e)
			{
			 	base.OnRowChanging(e);
				// bq holds the DynamicPropertiesTaskRowChanging handlers. A handler that throws
				// here stops the change.
				if((bq != null))
				{
				 	bq(this, new DynamicPropertiesTaskRowChangeEvent(((DynamicPropertiesTaskRow)(e.Row)), e.Action));
				}
			}
			
			protected override void OnRowDeleted(DataRowChangeEventArgs e)
			{
			 	base.OnRowDeleted(e);
				// br holds the DynamicPropertiesTaskRowDeleted handlers.
				if((br != null))
				{
				 	br(this, new DynamicPropertiesTaskRowChangeEvent(((DynamicPropertiesTaskRow)(e.Row)), e.Action));
				}
			}
			
			protected override void OnRowDeleting(DataRowChangeEventArgs e)
			{
			 	base.OnRowDeleting(e);
				// bs holds the DynamicPropertiesTaskRowDeleting handlers, which still see the
				// row's values.
				if((bs != null))
				{
				 	bs(this, new DynamicPropertiesTaskRowChangeEvent(((DynamicPropertiesTaskRow)(e.Row)), e.Action));
				}
			}

			/// <summary>
			/// Removes the row at once, as Delete followed by AcceptChanges would.
			/// </summary>
			public void RemoveDynamicPropertiesTaskRow(DynamicPropertiesTaskRow row)
			{
			 	this.Rows.Remove(row);
			}
		}

		/// <summary>
		/// Table named "GlobalVariable" with PackageName, Name and Value string columns, and all
		/// three reject DBNull. Construction, cloning, enumeration and events follow the same
		/// pattern as PumpLookupDataTable.
		/// </summary>
		[DebuggerStepThrough()]
		public class GlobalVariableDataTable : DataTable, System.Collections.IEnumerable
		{

			/// <summary>
			/// Bound by InitClass or InitVars. GlobalVariableRow reads and writes every value
			/// through these fields.
			/// </summary>
			private DataColumn columnPackageName;

			private DataColumn columnName;
			private DataColumn columnValue;

			/// <summary>
			/// Each handler list stays null until a subscriber arrives. The On* overrides skip
			/// building event args while it is null.
			/// </summary>
			private GlobalVariableRowChangeEventHandler GlobalVariableRowChangedEvent;

			private GlobalVariableRowChangeEventHandler GlobalVariableRowChangingEvent;

			private GlobalVariableRowChangeEventHandler GlobalVariableRowDeletedEvent;

			private GlobalVariableRowChangeEventHandler GlobalVariableRowDeletingEvent;

		 	/// <summary>
		 	/// Creates the three columns through InitClass. CreateInstance relies on this
		 	/// constructor when cloning.
		 	/// </summary>
		 	internal GlobalVariableDataTable() : base("GlobalVariable")
			{
			 	this.InitClass();
			}

		 	/// <summary>
		 	/// Copies CaseSensitive, Locale and Namespace only where they differ from the source's
		 	/// DataSet, which must not be null. Prefix, MinimumCapacity and DisplayExpression are
		 	/// always copied. No columns are made, so the column fields stay null until InitVars.
		 	/// </summary>
		 	internal GlobalVariableDataTable(DataTable table) : base(table.TableName)
			{
			 	if(table.CaseSensitive != table.DataSet.CaseSensitive)
				{
				 	this.CaseSensitive = table.CaseSensitive;
				}
				if(table.Locale.ToString() != table.DataSet.Locale.ToString())
				{
				 	this.Locale = table.Locale;
				}

				if(table.Namespace != table.DataSet.Namespace)
				{
				 	this.Namespace = table.Namespace;
				}
				this.Prefix = table.Prefix;
				this.MinimumCapacity = table.MinimumCapacity;
				this.DisplayExpression = table.DisplayExpression;
			}

			/// <summary>
			/// Includes rows marked Deleted but not yet accepted.
			/// </summary>
			[BrowsableAttribute(false)]
			public int Count
			{
			 	get
			 	{
			  	 	return this.Rows.Count;
			 	}
			}
			
			internal DataColumn PackageNameColumn
			{
			 	get
			 	{
			  	 	return this.columnPackageName;
			 	}
			}
			
			internal DataColumn NameColumn
			{
			 	get
			 	{
			  	 	return this.columnName;
			 	}
			}
			
			internal DataColumn ValueColumn
			{
			 	get
			 	{
			  	 	return this.columnValue;
			 	}
			}
			
			/// <summary>
			/// The cast relies on NewRowFromBuilder producing GlobalVariableRow objects. An
			/// out-of-range index throws from Rows.
			/// </summary>
			public GlobalVariableRow this[int index]
			{
			 	get
			 	{
			  	 	return ((GlobalVariableRow)(this.Rows[index]));
			 	}
			}
			
			public event GlobalVariableRowChangeEventHandler GlobalVariableRowChanged
			{
			 	// Locks this table instance while the handler list is combined or split.
			 	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			 	add
			 	{
			  	 	this.GlobalVariableRowChangedEvent += value;
			 	}
			 	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			 	remove
			 	{
			  	 	this.GlobalVariableRowChangedEvent -= value;
			 	}
			}
			
			public event GlobalVariableRowChangeEventHandler GlobalVariableRowChanging
			{
			 	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			 	add
			 	{
			  	 	this.GlobalVariableRowChangingEvent += value;
			 	}
			 	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			 	remove
			 	{
			  	 	this.GlobalVariableRowChangingEvent -= value;
			 	}
			}
			
			public event GlobalVariableRowChangeEventHandler GlobalVariableRowDeleted
			{
			 	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			 	add
			 	{
			  	 	this.GlobalVariableRowDeletedEvent += value;
			 	}
			 	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			 	remove
			 	{
			  	 	this.GlobalVariableRowDeletedEvent -= value;
			 	}
			}
			
			public event GlobalVariableRowChangeEventHandler GlobalVariableRowDeleting
			{
			 	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			 	add
			 	{
			  	 	this.GlobalVariableRowDeletingEvent += value;
			 	}
			 	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			 	remove
			 	{
			  	 	this.GlobalVariableRowDeletingEvent -= value;
			 	}
			}

			/// <summary>
			/// Rows.Add rejects a row that already sits in this or another table.
			/// </summary>
			public void AddGlobalVariableRow(GlobalVariableRow row)
			{
			 	this.Rows.Add(row);
			}
			
			/// <summary>
			/// The values are placed in column order: PackageName, Name, Value. Each column rejects
			/// DBNull, so a null for any argument becomes DBNull and Rows.Add throws
			/// NoNullAllowedException.
			/// </summary>
			public GlobalVariableRow AddGlobalVariableRow(string PackageName, string Name, string Value)
			{
			 	GlobalVariableRow rowGlobalVariableRow = ((GlobalVariableRow)(this.NewRow()));
				rowGlobalVariableRow.ItemArray = new object[] {PackageName, Name, Value};
				this.Rows.Add(rowGlobalVariableRow);
				return rowGlobalVariableRow;
			}
			
			/// <summary>
			/// Yields GlobalVariableRow objects typed as object.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator()
			{
			 	return this.Rows.GetEnumerator();
			}
			
			/// <summary>
			/// Copies the schema without rows, then looks the columns up again by name so that the
			/// clone's fields refer to its own columns.
			/// </summary>
			public override DataTable Clone()
			{
			 	GlobalVariableDataTable cln = ((GlobalVariableDataTable)(base.Clone()));
				cln.InitVars();
				return cln;
			}

			protected override DataTable CreateInstance()
			{
			 	return new GlobalVariableDataTable();
			}
			
			/// <summary>
			/// The names must match InitClass. A mismatch leaves a null field and breaks the row
			/// accessors.
			/// </summary>
			internal void InitVars()
			{
			 	this.columnPackageName = base.Columns["PackageName"];
				this.columnName = base.Columns["Name"];
				this.columnValue = base.Columns["Value"];
			}
			
			/// <summary>
			/// The creation order here sets the ItemArray positions in AddGlobalVariableRow.
			/// </summary>
			private void InitClass()
			{
			 	this.columnPackageName = new DataColumn("PackageName", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnPackageName);
				this.columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnName);
				this.columnValue = new DataColumn("Value", typeof(string), null, MappingType.Element);
				base.Columns.Add(this.columnValue);
				// All three columns reject DBNull, so GlobalVariableRow has no null checks or null
				// helpers.
				this.columnPackageName.AllowDBNull = false;
				this.columnName.AllowDBNull = false;
				this.columnValue.AllowDBNull = false;
			}
			
			/// <summary>
			/// The row is detached and holds DBNull until it is filled. Reading Name or Value
			/// before assignment throws InvalidCastException.
			/// </summary>
			public GlobalVariableRow NewGlobalVariableRow()
			{
			 	return ((GlobalVariableRow)(this.NewRow()));
			}
			
			/// <summary>
			/// Every row DataTable builds for this table comes from here, which lets the indexer
			/// and the On* overrides cast safely.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
			 	return new GlobalVariableRow(builder);
			}
			
			protected override System.Type GetRowType()
			{
			 	return typeof(GlobalVariableRow);
			}
			
			/// <summary>
			/// The plain RowChanged event first, then GlobalVariableRowChanged with the same row
			/// and action.
			/// </summary>
			protected override void OnRowChanged(DataRowChangeEventArgs e)
			{
			 	base.OnRowChanged(e);
				if(this.GlobalVariableRowChangedEvent != null)
				{
				 	this.GlobalVariableRowChangedEvent(this, new GlobalVariableRowChangeEvent(((GlobalVariableRow)(e.Row)), e.Action));
				}
			}
			
			/// <summary>
			/// A handler exception here stops the change that triggered it.
			/// </summary>
			protected override void OnRowChanging(DataRowChangeEventArgs e)
			{
			 	base.OnRowChanging(e);
				if(this.GlobalVariableRowChangingEvent != null)
				{
				 	this.GlobalVariableRowChangingEvent(this, new GlobalVariableRowChangeEvent(((GlobalVariableRow)(e.Row)), e.Action));
				}
			}
			
			/// <summary>
			/// By this point the row is marked deleted, and its current values can no longer be
			/// read.
			/// </summary>
			protected override void OnRowDeleted(DataRowChangeEventArgs e)
			{
			 	base.OnRowDeleted(e);
				if(this.GlobalVariableRowDeletedEvent != null)
				{
				 	this.GlobalVariableRowDeletedEvent(this, new GlobalVariableRowChangeEvent(((GlobalVariableRow)(e.Row)), e.Action));
				}
			}
			
			/// <summary>
			/// Raised while the row's values are still readable.
			/// </summary>
			protected override void OnRowDeleting(DataRowChangeEventArgs e)
			{
			 	base.OnRowDeleting(e);
				if(this.GlobalVariableRowDeletingEvent != null)
				{
				 	this.GlobalVariableRowDeletingEvent(this, new GlobalVariableRowChangeEvent(((GlobalVariableRow)(e.Row)), e.Action));
				}
			}

			/// <summary>
			/// Acts like Delete followed by AcceptChanges, so the row cannot be restored with
			/// RejectChanges.
			/// </summary>
			public void RemoveGlobalVariableRow(GlobalVariableRow row)
			{
			 	this.Rows.Remove(row);
			}
		}

		/// <summary>
		/// Typed view of one PumpLookup row. Setters go through DataRow's indexer, so an assignment
		/// on an attached row raises the table's changing and changed events and, for PackageName,
		/// TaskName or ConnectionName, enforces the no-DBNull rule.
		/// </summary>
		[DebuggerStepThrough()]
		public class PumpLookupRow : DataRow
		{
			private PumpLookupDataTable tablePumpLookup;

			/// <summary>
			/// The builder supplies the owning table, so the cast succeeds for rows made by
			/// NewRowFromBuilder. Caching the cast result avoids repeating it on every property
			/// access.
			/// </summary>
			internal PumpLookupRow(DataRowBuilder rb) : base(rb)
			{
				this.tablePumpLookup = ((PumpLookupDataTable)(this.Table));
			}

			public string LookupName
			{
			 	get
			 	{
			  	 	// Casting DBNull to string throws InvalidCastException. That is rethrown as
			  	 	// StrongTypingException with the cast error kept as the inner exception, so
			  	 	// call IsLookupNameNull first when the value may be missing.
			  	 	try
					{
				 	 	return ((string)(this[this.tablePumpLookup.LookupNameColumn]));
				  	}
				  	catch (InvalidCastException e)
					{
				   	 	throw new StrongTypingException("Cannot get value because it is DBNull.", e);
					}
			 	}
			 	set
			 	{
			  	 	this[this.tablePumpLookup.LookupNameColumn] = value;
			 	}
			}
			
			public string PackageName
			{
			 	// This getter has no guard because the column rejects DBNull. On a fresh
			 	// NewPumpLookupRow before assignment, though, the value is still DBNull and the
			 	// read throws a plain InvalidCastException.
			 	get
			 	{
			  	 	return ((string)(this[this.tablePumpLookup.PackageNameColumn]));
			 	}
			 	set
			 	{
			  	 	this[this.tablePumpLookup.PackageNameColumn] = value;
			 	}
			}
			
			public string TaskName
			{
			 	get
			 	{
			  	 	return ((string)(this[this.tablePumpLookup.TaskNameColumn]));
			 	}
			 	set
			 	{
			  	 	this[this.tablePumpLookup.TaskNameColumn] = value;
			 	}
			}
			
			public string ConnectionName
			{
			 	get
			 	{
			  	 	return ((string)(this[this.tablePumpLookup.ConnectionNameColumn]));
			 	}
			 	set
			 	{
			  	 	this[this.tablePumpLookup.ConnectionNameColumn] = value;
			 	}
			}
			
			public string Query
			{
			 	get
			 	{
			  	 	// Query is nullable, so a DBNull read becomes StrongTypingException. For
			  	 	// example, after SetQueryNull, reading Query throws until a string is assigned
			  	 	// again.
			  	 	try
					{
				 	 	return ((string)(this[this.tablePumpLookup.QueryColumn]));
				  	}
				  	catch (InvalidCastException e)
					{
				   	 	throw new StrongTypingException("Cannot get value because it is DBNull.", e);
					}
			 	}
			 	set
			 	{
			  	 	this[this.tablePumpLookup.QueryColumn] = value;
			 	}
			}
			
			/// <summary>
			/// Returns true on a new row that was never assigned and after SetLookupNameNull.
			/// </summary>
			public bool IsLookupNameNull()
			{
			 	return this.IsNull(this.tablePumpLookup.LookupNameColumn);
			}
			
			/// <summary>
			/// Stores DBNull, which is allowed because LookupName accepts it. Afterwards the
			/// LookupName getter throws StrongTypingException.
			/// </summary>
			public void SetLookupNameNull()
			{
			 	this[this.tablePumpLookup.LookupNameColumn] = System.Convert.DBNull;
			}

			/// <summary>
			/// Check this before reading Query to avoid the StrongTypingException.
			/// </summary>
			public bool IsQueryNull()
			{
			 	return this.IsNull(this.tablePumpLookup.QueryColumn);
			}
			
			public void SetQueryNull()
			{
			 	this[this.tablePumpLookup.QueryColumn] = System.Convert.DBNull;
			}
		}

		/// <summary>
		/// Typed view of one DynamicPropertiesTask row. The three required columns have plain
		/// getters. The nine optional columns convert DBNull reads into StrongTypingException and
		/// come with Is...Null and Set...Null helpers.
		/// </summary>
		[DebuggerStepThrough()]
		public class DynamicPropertiesTaskRow : DataRow
		{
			private DynamicPropertiesTaskDataTable tableDynamicPropertiesTask;

			/// <summary>
			/// The cast relies on this row being built by
			/// DynamicPropertiesTaskDataTable.NewRowFromBuilder.
			/// </summary>
			internal DynamicPropertiesTaskRow(DataRowBuilder rb) : base(rb)
			{
				this.tableDynamicPropertiesTask = ((DynamicPropertiesTaskDataTable)(this.Table));
			}
			
			public string PackageName
			{
			 	get
			 	{
			  	 	// The getter has no guard, since the column rejects DBNull once the row is in
			  	 	// the table. A detached new row that was never assigned still holds DBNull,
			  	 	// and reading it throws InvalidCastException.
			  	 	return ((string)(this[this.tableDynamicPropertiesTask.PackageNameColumn]));
			 	}
			 	set
			 	{
			  	 	this[this.tableDynamicPropertiesTask.PackageNameColumn] = value;
			 	}
			}
			
			public string TaskName
			{
			 	get
			 	{
			  	 	return ((string)(this[this.tableDynamicPropertiesTask.TaskNameColumn]));
			 	}
			 	set
			 	{
			  	 	this[this.tableDynamicPropertiesTask.TaskNameColumn] = value;
			 	}
			}
			
			public string SourceType
			{
			 	get
			 	{
			  	 	return ((string)(this[this.tableDynamicPropertiesTask.SourceTypeColumn]));
			 	}
			 	set
			 	{
			  	 	this[this.tableDynamicPropertiesTask.SourceTypeColumn] = value;
			 	}
			}
			
			public string SourceConstantValue
			{
			 	get
			 	{
			  	 	// The column is optional. A DBNull read becomes StrongTypingException with the
			  	 	// cast error as the inner exception, and the other optional getters below
			  	 	// follow the same rule.
			  	 	try
					{
				 	 	return ((string)(this[this.tableDynamicPropertiesTask.SourceConstantValueColumn]));
				  	}
				  	catch (InvalidCastException e)
					{
				   	 	throw new StrongTypingException("Cannot get value because it is DBNull.", e);
					}
			 	}
			 	set
			 	{
			  	 	this[this.tableDynamicPropertiesTask.SourceConstantValueColumn] = value;
			 	}
			}
			
			public string SourceDataFileName
			{
			 	get
			 	{
			  	 	try
					{
				 	 	return ((string)(this[this.tableDynamicPropertiesTask.SourceDataFileNameColumn]));
				  	}
				  	catch (InvalidCastException e)
					{
				   	 	throw new StrongTypingException("Cannot get value because it is DBNull.", e);
					}
			 	}
			 	set
			 	{
			  	 	this[this.tableDynamicPropertiesTask.SourceDataFileNameColumn] = value;
			 	}
			}
			
			public string SouceEnvironmentVariable
			{
			 	get
			 	{
			  	 	try
					{
				 	 	return ((string)(this[this.tableDynamicPropertiesTask.SouceEnvironmentVariableColumn]));
				  	}
				  	catch (InvalidCastException e)
					{
				   	 	throw new StrongTypingException("Cannot get value because it is DBNull.", e);
					}
			 	}
			 	set
			 	{
			  	 	this[this.tableDynamicPropertiesTask.SouceEnvironmentVariableColumn] = value;
			 	}
			}
			
			public string SourceGlobalVariable
			{
			 	get
			 	{
			  	 	try
					{
				 	 	return ((string)(this[this.tableDynamicPropertiesTask.SourceGlobalVariableColumn]));
				  	}
				  	catch (InvalidCastException e)
					{
				   	 	throw new StrongTypingException("Cannot get value because it is DBNull.", e);
					}
			 	}
			 	set
			 	{
			  	 	this[this.tableDynamicPropertiesTask.SourceGlobalVariableColumn] = value;
			 	}
			}
			
			public string SourceIniFileName
			{
			 	get
			 	{
			  	 	try
					{
				 	 	return ((string)(this[this.tableDynamicPropertiesTask.SourceIniFileNameColumn]));
				  	}
				  	catch (InvalidCastException e)
					{
				   	 	throw new StrongTypingException("Cannot get value because it is DBNull.", e);
					}
			 	}
			 	set
			 	{
			  	 	this[this.tableDynamicPropertiesTask.SourceIniFileNameColumn] = value;
			 	}
			}
			
			public string SourceIniFileKey
			{
			 	get
			 	{
			  	 	try
					{
				 	 	return ((string)(this[this.tableDynamicPropertiesTask.SourceIniFileKeyColumn]));
				  	}
				  	catch (InvalidCastException e)
					{
				   	 	throw new StrongTypingException("Cannot get value because it is DBNull.", e);
					}
			 	}
			 	set
			 	{
			  	 	this[this.tableDynamicPropertiesTask.SourceIniFileKeyColumn] = value;
			 	}
			}
			
			public string SourceQuerySQL
			{
			 	get
			 	{
			  	 	try
					{
				 	 	return ((string)(this[this.tableDynamicPropertiesTask.SourceQuerySQLColumn]));
				  	}
				  	catch (InvalidCastException e)
					{
				   	 	throw new StrongTypingException("Cannot get value because it is DBNull.", e);
					}
			 	}
			 	set
			 	{
			  	 	this[this.tableDynamicPropertiesTask.SourceQuerySQLColumn] = value;
			 	}
			}
			
			public string DestinationPropertyId
			{
			 	get
			 	{
			  	 	try
					{
				 	 	return ((string)(this[this.tableDynamicPropertiesTask.DestinationPropertyIdColumn]));
				  	}
				  	catch (InvalidCastException e)
					{
				   	 	throw new StrongTypingException("Cannot get value because it is DBNull.", e);
					}
			 	}
			 	set
			 	{
			  	 	this[this.tableDynamicPropertiesTask.DestinationPropertyIdColumn] = value;
			 	}
			}
			
			public string SourceConnectionName
			{
			 	get
			 	{
			  	 	try
					{
				 	 	return ((string)(this[this.tableDynamicPropertiesTask.SourceConnectionNameColumn]));
				  	}
				  	catch (InvalidCastException e)
					{
				   	 	throw new StrongTypingException("Cannot get value because it is DBNull.", e);
					}
			 	}
			 	set
			 	{
			  	 	this[this.tableDynamicPropertiesTask.SourceConnectionNameColumn] = value;
			 	}
			}
			
			/// <summary>
			/// Each Is...Null and Set...Null pair below checks or stores DBNull for one optional
			/// column. After Set...Null, the matching getter throws StrongTypingException until a
			/// string is written.
			/// </summary>
			public bool IsSourceConstantValueNull()
			{
			 	return this.IsNull(this.tableDynamicPropertiesTask.SourceConstantValueColumn);
			}
			
			public void SetSourceConstantValueNull()
			{
			 	this[this.tableDynamicPropertiesTask.SourceConstantValueColumn] = System.Convert.DBNull;
			}
			
			public bool IsSourceDataFileNameNull()
			{
			 	return this.IsNull(this.tableDynamicPropertiesTask.SourceDataFileNameColumn);
			}
			
			public void SetSourceDataFileNameNull()
			{
			 	this[this.tableDynamicPropertiesTask.SourceDataFileNameColumn] = System.Convert.DBNull;
			}
			
			public bool IsSouceEnvironmentVariableNull()
			{
			 	return this.IsNull(this.tableDynamicPropertiesTask.SouceEnvironmentVariableColumn);
			}
			
			public void SetSouceEnvironmentVariableNull()
			{
			 	this[this.tableDynamicPropertiesTask.SouceEnvironmentVariableColumn] = System.Convert.DBNull;
			}
			
			public bool IsSourceGlobalVariableNull()
			{
			 	return this.IsNull(this.tableDynamicPropertiesTask.SourceGlobalVariableColumn);
			}
			
			public void SetSourceGlobalVariableNull()
			{
			 	this[this.tableDynamicPropertiesTask.SourceGlobalVariableColumn] = System.Convert.DBNull;
			}
			
			public bool IsSourceIniFileNameNull()
			{
			 	return this.IsNull(this.tableDynamicPropertiesTask.SourceIniFileNameColumn);
			}
			
			public void SetSourceIniFileNameNull()
			{
			 	this[this.tableDynamicPropertiesTask.SourceIniFileNameColumn] = System.Convert.DBNull;
			}
			
			public bool IsSourceIniFileKeyNull()
			{
			 	return this.IsNull(this.tableDynamicPropertiesTask.SourceIniFileKeyColumn);
			}
			
			public void SetSourceIniFileKeyNull()
			{
			 	this[this.tableDynamicPropertiesTask.SourceIniFileKeyColumn] = System.Convert.DBNull;
			}
			
			public bool IsSourceQuerySQLNull()
			{
			 	return this.IsNull(this.tableDynamicPropertiesTask.SourceQuerySQLColumn);
			}
			
			public void SetSourceQuerySQLNull()
			{
			 	this[this.tableDynamicPropertiesTask.SourceQuerySQLColumn] = System.Convert.DBNull;
			}
			
			public bool IsDestinationPropertyIdNull()
			{
			 	return this.IsNull(this.tableDynamicPropertiesTask.DestinationPropertyIdColumn);
			}
			
			public void SetDestinationPropertyIdNull()
			{
			 	this[this.tableDynamicPropertiesTask.DestinationPropertyIdColumn] = System.Convert.DBNull;
			}
			
			public bool IsSourceConnectionNameNull()
			{
			 	return this.IsNull(this.tableDynamicPropertiesTask.SourceConnectionNameColumn);
			}
			
			public void SetSourceConnectionNameNull()
			{
			 	this[this.tableDynamicPropertiesTask.SourceConnectionNameColumn] = System.Convert.DBNull;
			}
		}

		/// <summary>
		/// Event data for the typed PumpLookup events. It holds the row and the DataRowAction, such
		/// as Add, Change or Delete, taken from the base DataRowChangeEventArgs.
		/// </summary>
		[DebuggerStepThrough()]
		public class PumpLookupRowChangeEvent : EventArgs
		{
			private PumpLookupRow eventRow;

		 	private DataRowAction eventAction;

		 	/// <summary>
		 	/// Stores both values as given, and they cannot be changed afterwards because the
		 	/// properties are read-only.
		 	/// </summary>
		 	public PumpLookupRowChangeEvent(PumpLookupRow row, DataRowAction action)
			{
			 	this.eventRow = row;
				this.eventAction = action;
			}
			
			public PumpLookupRow Row
			{
			 	get
			 	{
			  	 	return this.eventRow;
			 	}
			}
			
			public DataRowAction Action
			{
			 	get
			 	{
			  	 	return this.eventAction;
			 	}
			}
		}

		/// <summary>
		/// Carries the row and DataRowAction for the DynamicPropertiesTask events, built in the
		/// table's On* overrides.
		/// </summary>
		[DebuggerStepThrough()]
		public class DynamicPropertiesTaskRowChangeEvent : EventArgs
		{

			private DynamicPropertiesTaskRow eventRow;

		 	private DataRowAction eventAction;

			public DynamicPropertiesTaskRowChangeEvent(DynamicPropertiesTaskRow row, DataRowAction action)
			{
			 	this.eventRow = row;
				this.eventAction = action;
			}
			
			public DynamicPropertiesTaskRow Row
			{
			 	get
			 	{
			  	 	return this.eventRow;
			 	}
			}
			
			public DataRowAction Action
			{
			 	get
			 	{
			  	 	return this.eventAction;
			 	}
			}
		}

		/// <summary>
		/// Typed view of one GlobalVariable row. No getter is guarded and no null helpers exist,
		/// because every column rejects DBNull. Reading a detached new row before assignment still
		/// throws InvalidCastException.
		/// </summary>
		[DebuggerStepThrough()]
		public class GlobalVariableRow : DataRow
		{
			private GlobalVariableDataTable tableGlobalVariable;

			/// <summary>
			/// The cast relies on GlobalVariableDataTable.NewRowFromBuilder having built this row.
			/// </summary>
			internal GlobalVariableRow(DataRowBuilder rb) : base(rb)
			{
			 	this.tableGlobalVariable = ((GlobalVariableDataTable)(this.Table));
			}
			
			public string PackageName
			{
			 	get
			 	{
			  	 	return ((string)(this[this.tableGlobalVariable.PackageNameColumn]));
			 	}
			 	set
			 	{
			  	 	this[this.tableGlobalVariable.PackageNameColumn] = value;
			 	}
			}
			
			public string Name
			{
			 	get
			 	{
			  	 	return ((string)(this[this.tableGlobalVariable.NameColumn]));
			 	}
			 	set
			 	{
			  	 	this[this.tableGlobalVariable.NameColumn] = value;
			 	}
			}
			
			public string Value
			{
			 	get
			 	{
			  	 	return ((string)(this[this.tableGlobalVariable.ValueColumn]));
			 	}
			 	set
			 	{
			  	 	this[this.tableGlobalVariable.ValueColumn] = value;
			 	}
			}
		}

		[DebuggerStepThrough()]
		public partial class GlobalVariableRowChangeEvent : EventArgs
		{

			/// <summary>
			/// These fields are set by the constructor declared in the other part of this partial
			/// class.
			/// </summary>
			private GlobalVariableRow eventRow;

		 	private DataRowAction eventAction;
		}

		/// <summary>
		/// The parts of DynamicPropertiesTaskDataTable that the piece above leaves out: its columns,
		/// constructors, accessors, events and column binding.
		/// </summary>
		public partial class DynamicPropertiesTaskDataTable
		{
			/// <summary>
			/// Bound by InitClass or InitVars and exposed to DynamicPropertiesTaskRow through the
			/// ...Column properties.
			/// </summary>
			private DataColumn columnPackageName;
			private DataColumn columnTaskName;
			private DataColumn columnSourceType;
			private DataColumn columnSourceConstantValue;
			private DataColumn columnSourceDataFileName;
			private DataColumn columnSouceEnvironmentVariable;
			private DataColumn columnSourceGlobalVariable;
			private DataColumn columnSourceIniFileName;
			private DataColumn columnSourceIniFileKey;
			private DataColumn columnSourceQuerySQL;
			private DataColumn columnDestinationPropertyId;
			private DataColumn columnSourceConnectionName;

			/// <summary>
			/// bp, bq, br and bs hold the Changed, Changing, Deleted and Deleting handlers in that
			/// order. Each stays null until its event gets a subscriber.
			/// </summary>
			private DynamicPropertiesTaskRowChangeEventHandler bp;
			private DynamicPropertiesTaskRowChangeEventHandler bq;
			private DynamicPropertiesTaskRowChangeEventHandler br;
			private DynamicPropertiesTaskRowChangeEventHandler bs;

			/// <summary>
			/// Creates the twelve columns through InitClass. CreateInstance uses this constructor
			/// when cloning.
			/// </summary>
			internal DynamicPropertiesTaskDataTable() : base("DynamicPropertiesTask")
			{
				this.InitClass();
			}

			/// <summary>
			/// No columns are created here, so the column fields stay null until InitVars binds
			/// them.
			/// </summary>
			internal DynamicPropertiesTaskDataTable(DataTable table) : base(table.TableName)
			{
				DTS_DataSet.CopyTableSettings(this, table);
			}

			/// <summary>
			/// Includes rows marked Deleted but not yet accepted, and is hidden from property
			/// grids.
			/// </summary>
			[BrowsableAttribute(false)]
			public int Count { get { return this.Rows.Count; } }

			internal DataColumn PackageNameColumn { get { return this.columnPackageName; } }
			internal DataColumn TaskNameColumn { get { return this.columnTaskName; } }
			internal DataColumn SourceTypeColumn { get { return this.columnSourceType; } }
			internal DataColumn SourceConstantValueColumn { get { return this.columnSourceConstantValue; } }
			internal DataColumn SourceDataFileNameColumn { get { return this.columnSourceDataFileName; } }
			internal DataColumn SouceEnvironmentVariableColumn { get { return this.columnSouceEnvironmentVariable; } }
			internal DataColumn SourceGlobalVariableColumn { get { return this.columnSourceGlobalVariable; } }
			internal DataColumn SourceIniFileNameColumn { get { return this.columnSourceIniFileName; } }
			internal DataColumn SourceIniFileKeyColumn { get { return this.columnSourceIniFileKey; } }
			internal DataColumn SourceQuerySQLColumn { get { return this.columnSourceQuerySQL; } }
			internal DataColumn DestinationPropertyIdColumn { get { return this.columnDestinationPropertyId; } }
			internal DataColumn SourceConnectionNameColumn { get { return this.columnSourceConnectionName; } }

			/// <summary>
			/// The cast relies on NewRowFromBuilder producing DynamicPropertiesTaskRow objects. An
			/// out-of-range index throws from Rows.
			/// </summary>
			public DynamicPropertiesTaskRow this[int index] { get { return ((DynamicPropertiesTaskRow)(this.Rows[index])); } }

			public event DynamicPropertiesTaskRowChangeEventHandler DynamicPropertiesTaskRowChanged
			{
				// Synchronized locks this table instance while the handler list changes.
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
				add { this.bp += value; }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
				remove { this.bp -= value; }
			}

			public event DynamicPropertiesTaskRowChangeEventHandler DynamicPropertiesTaskRowChanging
			{
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
				add { this.bq += value; }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
				remove { this.bq -= value; }
			}

			public event DynamicPropertiesTaskRowChangeEventHandler DynamicPropertiesTaskRowDeleted
			{
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
				add { this.br += value; }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
				remove { this.br -= value; }
			}

			public event DynamicPropertiesTaskRowChangeEventHandler DynamicPropertiesTaskRowDeleting
			{
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
				add { this.bs += value; }
				[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
				remove { this.bs -= value; }
			}

			/// <summary>
			/// Rows.Add rejects a row already in this or another table, and a null in PackageName,
			/// TaskName or SourceType.
			/// </summary>
			public void AddDynamicPropertiesTaskRow(DynamicPropertiesTaskRow row)
			{
				this.Rows.Add(row);
			}

			public System.Collections.IEnumerator GetEnumerator()
			{
				return this.Rows.GetEnumerator();
			}

			/// <summary>
			/// Copies the schema without rows through CreateInstance, then binds the column fields
			/// to the clone's own columns by name.
			/// </summary>
			public override DataTable Clone()
			{
				DynamicPropertiesTaskDataTable cln = ((DynamicPropertiesTaskDataTable)(base.Clone()));
				cln.InitVars();
				return cln;
			}

			protected override DataTable CreateInstance()
			{
				return new DynamicPropertiesTaskDataTable();
			}

			/// <summary>
			/// The names must match InitClass exactly, including "SouceEnvironmentVariable". A name
			/// that does not match leaves its field null.
			/// </summary>
			internal void InitVars()
			{
				this.columnPackageName = base.Columns["PackageName"];
				this.columnTaskName = base.Columns["TaskName"];
				this.columnSourceType = base.Columns["SourceType"];
				this.columnSourceConstantValue = base.Columns["SourceConstantValue"];
				this.columnSourceDataFileName = base.Columns["SourceDataFileName"];
				this.columnSouceEnvironmentVariable = base.Columns["SouceEnvironmentVariable"];
				this.columnSourceGlobalVariable = base.Columns["SourceGlobalVariable"];
				this.columnSourceIniFileName = base.Columns["SourceIniFileName"];
				this.columnSourceIniFileKey = base.Columns["SourceIniFileKey"];
				this.columnSourceQuerySQL = base.Columns["SourceQuerySQL"];
				this.columnDestinationPropertyId = base.Columns["DestinationPropertyId"];
				this.columnSourceConnectionName = base.Columns["SourceConnectionName"];
			}
		}

		public partial class GlobalVariableRowChangeEvent
		{
			/// <summary>
			/// Built by GlobalVariableDataTable's On* overrides from the base event's row and
			/// action.
			/// </summary>
			public GlobalVariableRowChangeEvent(GlobalVariableRow row, DataRowAction action)
			{
				this.eventRow = row;
				this.eventAction = action;
			}

			public GlobalVariableRow Row { get { return this.eventRow; } }

			public DataRowAction Action { get { return this.eventAction; } }
		}
	}
}
