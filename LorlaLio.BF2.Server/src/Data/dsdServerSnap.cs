/*
 * Keeps one server status snapshot as an ADO.NET DataSet with a single ServerSnap table of thirty
 * typed columns, so callers read and write fields through properties instead of by column name and
 * cast. The dataset holds a field that points at the table, and the table holds one field per
 * column. Each row reads through those column fields, so both levels of InitVars must run whenever
 * the table or its columns are rebuilt. Construction, cloning, binary deserialization and XML
 * deserialization all end by binding those fields again by name. Typed row events wrap the base
 * DataTable events, and static schema methods describe both shapes to XmlSerializer.
 */
namespace LorlaLio.BF2.Server.Data {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("dsdServerSnap")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public class dsdServerSnap : global::System.Data.DataSet {
        #region Class-level Fields
        /// <summary>
        /// Cached reference to the ServerSnap table in base.Tables, returned by the ServerSnap
        /// property. InitClass sets it for a new instance, and InitVars reads it again after
        /// deserialization, cloning or a table removal. It is null whenever no table of that name
        /// is present.
        /// </summary>
        private ServerSnapDataTable tableServerSnap;
        #endregion

        /// <summary>
        /// Backing store for the SchemaSerializationMode override. It starts at IncludeSchema, so
        /// the serialized form carries the schema and the deserializing constructor takes the
        /// branch that rebuilds the typed table from it.
        /// </summary>
        private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;

        #region Constructors
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public dsdServerSnap() {
            // BeginInit and EndInit bracket InitClass so the table and its columns are added as
            // one initialization step of the DataSet.
            this.BeginInit();
            InitClass();
            // One handler watches both Tables and Relations. It is attached only after InitClass
            // has added the table, and it reacts only to removals, so code that adds a table later
            // must call InitVars itself.
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new global::System.ComponentModel.CollectionChangeEventHandler(SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler1;
            base.Relations.CollectionChanged += schemaChangedHandler1;
            this.EndInit();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected dsdServerSnap(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                base(info, context, false) {
            // Binary payloads take this short path. base(info, context, false) is told not to
            // build the schema, and the ServerSnap table is expected to come back through its own
            // protected serialization constructor, which binds its columns.
            if ((this.IsBinarySerialized(info, context) == true)) {
                // Passing false reads only the dataset's table field. The table's column fields
                // are left alone because the table's serialization constructor already ran its own
                // InitVars.
                this.InitVars(false);
                global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
                this.Tables.CollectionChanged += schemaChangedHandler1;
                this.Relations.CollectionChanged += schemaChangedHandler1;
                return;
            }
            // For payloads that are not binary, the schema arrives as an XML schema string stored
            // under the XmlSchema key of the serialization info.
            string strSchema = ((string)(info.GetValue("XmlSchema", typeof(string))));
            // With IncludeSchema the schema is first loaded into a plain DataSet and the typed
            // table is built from it, so this instance's ServerSnap table is a ServerSnapDataTable
            // rather than a plain DataTable.
            if ((this.DetermineSchemaSerializationMode(info, context) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                ds.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
                // The typed table is added only when the schema names a ServerSnap table;
                // otherwise no typed table exists and InitVars leaves tableServerSnap null. The
                // wrapping constructor copies table-level settings but creates no columns.
                if ((ds.Tables["ServerSnap"] != null)) {
                    base.Tables.Add(new ServerSnapDataTable(ds.Tables["ServerSnap"]));
                }
                // Dataset-level settings are copied before the merge so the merged schema lands
                // under the same name, prefix, namespace, locale and case rules as the source.
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                // Merge with MissingSchemaAction.Add brings in every column, plus any other table,
                // from the plain DataSet, and false means incoming changes are not preserved. The
                // empty ServerSnap table added above matches by name, so it receives that table's
                // columns.
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                // Binds the table field, and through the table's InitVars every column field, by
                // name, now that Merge has created the columns.
                this.InitVars();
            }
            else {
                // In the other schema mode the schema string is read directly into this instance
                // rather than through a temporary DataSet.
                this.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
            }
            // Loads the serialized row data into the tables the schema produced; this runs after
            // both schema branches.
            this.GetSerializationData(info, context);
            // The handlers are attached last, so the table additions above never pass through
            // SchemaChanged.
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
        }
        #endregion

        #region Class-level Properties
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public ServerSnapDataTable ServerSnap {
            get {
                return this.tableServerSnap;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(true)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public override global::System.Data.SchemaSerializationMode SchemaSerializationMode {
            get {
                return this._schemaSerializationMode;
            }
            set {
                this._schemaSerializationMode = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new global::System.Data.DataTableCollection Tables {
            get {
                return base.Tables;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new global::System.Data.DataRelationCollection Relations {
            get {
                return base.Relations;
            }
        }
        #endregion
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitializeDerivedDataSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override global::System.Data.DataSet Clone() {
            dsdServerSnap cln = ((dsdServerSnap)(base.Clone()));
            cln.InitVars();
            cln.SchemaSerializationMode = this.SchemaSerializationMode;
            return cln;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeTables() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeRelations() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void ReadXmlSerializable(global::System.Xml.XmlReader reader) {
            if ((this.DetermineSchemaSerializationMode(reader) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                // Reset clears the existing tables, relations and rows, so the content read next
                // replaces the current data instead of adding to it.
                this.Reset();
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                // The XML goes into a plain DataSet first. The typed table is then built from its
                // ServerSnap table and filled by Merge, the same steps the deserializing
                // constructor uses.
                ds.ReadXml(reader);
                if ((ds.Tables["ServerSnap"] != null)) {
                    base.Tables.Add(new ServerSnapDataTable(ds.Tables["ServerSnap"]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else {
                // Without an included schema the reader fills this instance directly, using the
                // tables and columns it already has, and InitVars then binds the fields.
                this.ReadXml(reader);
                this.InitVars();
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override global::System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream();
            this.WriteXmlSchema(new global::System.Xml.XmlTextWriter(stream, null));
            // The stream is rewound because writing leaves the position at the end; reading from
            // there would find no schema.
            stream.Position = 0;
            return global::System.Xml.Schema.XmlSchema.Read(new global::System.Xml.XmlTextReader(stream), null);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            this.InitVars(true);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars(bool initTable) {
            // The cast needs the table under that name to be a ServerSnapDataTable; a plain
            // DataTable with that name would make it throw InvalidCastException. A missing table
            // gives null, and the inner call is skipped.
            this.tableServerSnap = ((ServerSnapDataTable)(base.Tables["ServerSnap"]));
            if ((initTable == true)) {
                if ((this.tableServerSnap != null)) {
                    this.tableServerSnap.InitVars();
                }
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            // DataSetName, Prefix and Namespace name the root element and its namespace when the
            // dataset is written as XML. Changing them changes the XML this type writes and
            // expects to read back.
            this.DataSetName = "dsdServerSnap";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/dsdServerSnap.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableServerSnap = new ServerSnapDataTable();
            base.Tables.Add(this.tableServerSnap);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeServerSnap() {
            return false;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e) {
            if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }
        #region Generated Designer Code

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedDataSetSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
            dsdServerSnap ds = new dsdServerSnap();
            global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
            global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
            // The full dataset schema goes into the shared set so the any particle below can
            // resolve to the ServerSnap elements defined there.
            xs.Add(ds.GetSchemaSerializable());
            global::System.Xml.Schema.XmlSchemaAny any = new global::System.Xml.Schema.XmlSchemaAny();
            any.Namespace = ds.Namespace;
            sequence.Items.Add(any);
            type.Particle = sequence;
            return type;
        }

        #endregion
                    
        ///<summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public class ServerSnapDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// One field per column, set by InitClass for a new table and by InitVars after cloning
            /// or deserialization. The row properties read these fields, so they must match the
            /// columns in base.Columns; a null field makes the matching row property fail.
            /// </summary>
            private global::System.Data.DataColumn columnVersion;
            
            private global::System.Data.DataColumn columnStatus;
            
            private global::System.Data.DataColumn columnMaxPlayers;
            
            private global::System.Data.DataColumn columnConnectedPlayers;
            
            private global::System.Data.DataColumn columnJoiningPlayers;
            
            private global::System.Data.DataColumn columnCurrentMap;
            
            private global::System.Data.DataColumn columnNextMap;
            
            private global::System.Data.DataColumn columnServerName;
            
            private global::System.Data.DataColumn columnTeam1Name;
            
            private global::System.Data.DataColumn columnTeam1TicketState;
            
            private global::System.Data.DataColumn columnTeam1StartTickets;
            
            private global::System.Data.DataColumn columnTeam1Tickets;
            
            private global::System.Data.DataColumn columnTeam1TicketChange;
            
            private global::System.Data.DataColumn columnTeam2Name;
            
            private global::System.Data.DataColumn columnTeam2TicketState;
            
            private global::System.Data.DataColumn columnTeam2StartTickets;
            
            private global::System.Data.DataColumn columnTeam2Tickets;
            
            private global::System.Data.DataColumn columnTeam2TicketChange;
            
            private global::System.Data.DataColumn columnSecondsElapsed;
            
            private global::System.Data.DataColumn columnSecondsRemaining;
            
            private global::System.Data.DataColumn columnGameMode;
            
            private global::System.Data.DataColumn columnModName;
            
            private global::System.Data.DataColumn columnWorldSize;
            
            private global::System.Data.DataColumn columnTimeLimit;
            
            private global::System.Data.DataColumn columnAutoBalanceEnabled;
            
            private global::System.Data.DataColumn columnRanked;
            
            private global::System.Data.DataColumn columnTeam1Players;
            
            private global::System.Data.DataColumn columnTeam2Players;
            
            private global::System.Data.DataColumn columnServerWallTime;
            
            private global::System.Data.DataColumn columnReservedSlots;
            
            /// <summary>
            /// Creates a complete table: the name is set first, then InitClass adds all thirty
            /// columns inside BeginInit and EndInit.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ServerSnapDataTable() {
                this.TableName = "ServerSnap";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Builds an empty typed shell from a plain DataTable during deserialization. It copies
            /// the name, prefix and capacity but adds no columns; Merge supplies the columns later
            /// and InitVars binds them. The source table must belong to a DataSet, because its
            /// settings are compared with that DataSet's.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ServerSnapDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                // CaseSensitive, Locale and Namespace are copied only when the source table
                // overrode its DataSet's value; otherwise they follow whatever DataSet this table
                // joins. Locales are compared by their culture names.
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            /// <summary>
            /// Used by binary deserialization: the base constructor restores the columns and rows,
            /// and InitVars then binds the column fields by name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected ServerSnapDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            /// <summary>
            /// The column accessors return the bound DataColumn fields, so callers can index rows,
            /// build filters or check IsNull without spelling column names. Each returns null until
            /// InitClass or InitVars has run.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VersionColumn {
                get {
                    return this.columnVersion;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StatusColumn {
                get {
                    return this.columnStatus;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MaxPlayersColumn {
                get {
                    return this.columnMaxPlayers;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ConnectedPlayersColumn {
                get {
                    return this.columnConnectedPlayers;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn JoiningPlayersColumn {
                get {
                    return this.columnJoiningPlayers;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CurrentMapColumn {
                get {
                    return this.columnCurrentMap;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NextMapColumn {
                get {
                    return this.columnNextMap;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ServerNameColumn {
                get {
                    return this.columnServerName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Team1NameColumn {
                get {
                    return this.columnTeam1Name;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Team1TicketStateColumn {
                get {
                    return this.columnTeam1TicketState;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Team1StartTicketsColumn {
                get {
                    return this.columnTeam1StartTickets;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Team1TicketsColumn {
                get {
                    return this.columnTeam1Tickets;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Team1TicketChangeColumn {
                get {
                    return this.columnTeam1TicketChange;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Team2NameColumn {
                get {
                    return this.columnTeam2Name;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Team2TicketStateColumn {
                get {
                    return this.columnTeam2TicketState;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Team2StartTicketsColumn {
                get {
                    return this.columnTeam2StartTickets;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Team2TicketsColumn {
                get {
                    return this.columnTeam2Tickets;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Team2TicketChangeColumn {
                get {
                    return this.columnTeam2TicketChange;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SecondsElapsedColumn {
                get {
                    return this.columnSecondsElapsed;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SecondsRemainingColumn {
                get {
                    return this.columnSecondsRemaining;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn GameModeColumn {
                get {
                    return this.columnGameMode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ModNameColumn {
                get {
                    return this.columnModName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WorldSizeColumn {
                get {
                    return this.columnWorldSize;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TimeLimitColumn {
                get {
                    return this.columnTimeLimit;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AutoBalanceEnabledColumn {
                get {
                    return this.columnAutoBalanceEnabled;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RankedColumn {
                get {
                    return this.columnRanked;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Team1PlayersColumn {
                get {
                    return this.columnTeam1Players;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Team2PlayersColumn {
                get {
                    return this.columnTeam2Players;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ServerWallTimeColumn {
                get {
                    return this.columnServerWallTime;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ReservedSlotsColumn {
                get {
                    return this.columnReservedSlots;
                }
            }
            
            /// <summary>
            /// Counts every row in Rows, including Deleted rows whose changes have not yet been
            /// accepted. A count of zero means this[0] would throw.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Casts the row at the index to ServerSnapRow. The cast holds because
            /// NewRowFromBuilder makes every row of this table a ServerSnapRow. An index outside 0
            /// to Count - 1 throws from Rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ServerSnapRow this[int index] {
                get {
                    return ((ServerSnapRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// Typed counterparts of RowChanging, RowChanged, RowDeleting and RowDeleted. Each is
            /// raised by the matching On-method override after the base event, with the row already
            /// cast to ServerSnapRow.
            /// </summary>
            public event ServerSnapRowChangeEventHandler ServerSnapRowChanging;
            
            public event ServerSnapRowChangeEventHandler ServerSnapRowChanged;
            
            public event ServerSnapRowChangeEventHandler ServerSnapRowDeleting;
            
            public event ServerSnapRowChangeEventHandler ServerSnapRowDeleted;
            
            /// <summary>
            /// Adds a row made by NewServerSnapRow. Adding a row that belongs to another table, or
            /// is already in this one, throws from Rows.Add.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddServerSnapRow(ServerSnapRow row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// Creates, fills and adds a row in one call. Every int, decimal and bool column always
            /// receives a value here, because those parameter types can't be null. To leave such a
            /// column empty, build the row with NewServerSnapRow instead and call its Set…Null
            /// method.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ServerSnapRow AddServerSnapRow(string Version, string Status, int MaxPlayers, int ConnectedPlayers, int JoiningPlayers, string CurrentMap, string NextMap, string ServerName, string Team1Name, string Team1TicketState, int Team1StartTickets, int Team1Tickets, decimal Team1TicketChange, string Team2Name, string Team2TicketState, int Team2StartTickets, int Team2Tickets, decimal Team2TicketChange, int SecondsElapsed, int SecondsRemaining, string GameMode, string ModName, string WorldSize, int TimeLimit, bool AutoBalanceEnabled, bool Ranked, int Team1Players, int Team2Players, decimal ServerWallTime, int ReservedSlots) {
                ServerSnapRow rowServerSnapRow = ((ServerSnapRow)(this.NewRow()));
                // ItemArray is positional: element n goes to column n in the order InitClass added
                // the columns, so this array's order must match InitClass exactly. For example,
                // swapping CurrentMap and NextMap in InitClass would silently store the current
                // map under NextMap, because both are strings. Swapping an int column with a
                // string column would instead throw during conversion.
                rowServerSnapRow.ItemArray = new object[] {
                        Version,
                        Status,
                        MaxPlayers,
                        ConnectedPlayers,
                        JoiningPlayers,
                        CurrentMap,
                        NextMap,
                        ServerName,
                        Team1Name,
                        Team1TicketState,
                        Team1StartTickets,
                        Team1Tickets,
                        Team1TicketChange,
                        Team2Name,
                        Team2TicketState,
                        Team2StartTickets,
                        Team2Tickets,
                        Team2TicketChange,
                        SecondsElapsed,
                        SecondsRemaining,
                        GameMode,
                        ModName,
                        WorldSize,
                        TimeLimit,
                        AutoBalanceEnabled,
                        Ranked,
                        Team1Players,
                        Team2Players,
                        ServerWallTime,
                        ReservedSlots};
                // The row joins the table only after all its values are set, so it never appears
                // in Rows half-filled.
                this.Rows.Add(rowServerSnapRow);
                return rowServerSnapRow;
            }
            
            /// <summary>
            /// Enumerates the base Rows collection, so items come back as object and need a cast to
            /// ServerSnapRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// After base.Clone copies the structure, InitVars binds the column fields by name to
            /// the copy's own columns, so the clone's rows don't use this table's column objects.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ServerSnapDataTable cln = ((ServerSnapDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// Lets the base create instances of this type when it copies the table, so copies stay
            /// ServerSnapDataTable and keep the typed rows and events.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ServerSnapDataTable();
            }
            
            /// <summary>
            /// Binds each column field by name after columns were created outside InitClass. A name
            /// that isn't in Columns gives null for that field, so renaming a column in InitClass
            /// needs the same name here, in the row error messages and in the XML the table
            /// exchanges.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnVersion = base.Columns["Version"];
                this.columnStatus = base.Columns["Status"];
                this.columnMaxPlayers = base.Columns["MaxPlayers"];
                this.columnConnectedPlayers = base.Columns["ConnectedPlayers"];
                this.columnJoiningPlayers = base.Columns["JoiningPlayers"];
                this.columnCurrentMap = base.Columns["CurrentMap"];
                this.columnNextMap = base.Columns["NextMap"];
                this.columnServerName = base.Columns["ServerName"];
                this.columnTeam1Name = base.Columns["Team1Name"];
                this.columnTeam1TicketState = base.Columns["Team1TicketState"];
                this.columnTeam1StartTickets = base.Columns["Team1StartTickets"];
                this.columnTeam1Tickets = base.Columns["Team1Tickets"];
                this.columnTeam1TicketChange = base.Columns["Team1TicketChange"];
                this.columnTeam2Name = base.Columns["Team2Name"];
                this.columnTeam2TicketState = base.Columns["Team2TicketState"];
                this.columnTeam2StartTickets = base.Columns["Team2StartTickets"];
                this.columnTeam2Tickets = base.Columns["Team2Tickets"];
                this.columnTeam2TicketChange = base.Columns["Team2TicketChange"];
                this.columnSecondsElapsed = base.Columns["SecondsElapsed"];
                this.columnSecondsRemaining = base.Columns["SecondsRemaining"];
                this.columnGameMode = base.Columns["GameMode"];
                this.columnModName = base.Columns["ModName"];
                this.columnWorldSize = base.Columns["WorldSize"];
                this.columnTimeLimit = base.Columns["TimeLimit"];
                this.columnAutoBalanceEnabled = base.Columns["AutoBalanceEnabled"];
                this.columnRanked = base.Columns["Ranked"];
                this.columnTeam1Players = base.Columns["Team1Players"];
                this.columnTeam2Players = base.Columns["Team2Players"];
                this.columnServerWallTime = base.Columns["ServerWallTime"];
                this.columnReservedSlots = base.Columns["ReservedSlots"];
            }
            
            /// <summary>
            /// Creates the columns in the fixed order that AddServerSnapRow relies on. Each column
            /// allows DBNull and defaults to it, so a row from NewServerSnapRow has every field
            /// null until it is set.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // The arguments are the column name, the stored type, no expression (values are
                // stored, not computed), and Element mapping, which writes each value as a child
                // element when the table is written as XML.
                this.columnVersion = new global::System.Data.DataColumn("Version", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVersion);
                this.columnStatus = new global::System.Data.DataColumn("Status", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStatus);
                this.columnMaxPlayers = new global::System.Data.DataColumn("MaxPlayers", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMaxPlayers);
                this.columnConnectedPlayers = new global::System.Data.DataColumn("ConnectedPlayers", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnConnectedPlayers);
                this.columnJoiningPlayers = new global::System.Data.DataColumn("JoiningPlayers", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnJoiningPlayers);
                this.columnCurrentMap = new global::System.Data.DataColumn("CurrentMap", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCurrentMap);
                this.columnNextMap = new global::System.Data.DataColumn("NextMap", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNextMap);
                this.columnServerName = new global::System.Data.DataColumn("ServerName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnServerName);
                this.columnTeam1Name = new global::System.Data.DataColumn("Team1Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTeam1Name);
                this.columnTeam1TicketState = new global::System.Data.DataColumn("Team1TicketState", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTeam1TicketState);
                this.columnTeam1StartTickets = new global::System.Data.DataColumn("Team1StartTickets", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTeam1StartTickets);
                this.columnTeam1Tickets = new global::System.Data.DataColumn("Team1Tickets", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTeam1Tickets);
                // The ticket change is stored as decimal, unlike the int ticket counts, so it
                // keeps fractional values exactly; unboxing it as int would throw.
                this.columnTeam1TicketChange = new global::System.Data.DataColumn("Team1TicketChange", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTeam1TicketChange);
                this.columnTeam2Name = new global::System.Data.DataColumn("Team2Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTeam2Name);
                this.columnTeam2TicketState = new global::System.Data.DataColumn("Team2TicketState", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTeam2TicketState);
                this.columnTeam2StartTickets = new global::System.Data.DataColumn("Team2StartTickets", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTeam2StartTickets);
                this.columnTeam2Tickets = new global::System.Data.DataColumn("Team2Tickets", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTeam2Tickets);
                this.columnTeam2TicketChange = new global::System.Data.DataColumn("Team2TicketChange", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTeam2TicketChange);
                this.columnSecondsElapsed = new global::System.Data.DataColumn("SecondsElapsed", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSecondsElapsed);
                this.columnSecondsRemaining = new global::System.Data.DataColumn("SecondsRemaining", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSecondsRemaining);
                this.columnGameMode = new global::System.Data.DataColumn("GameMode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGameMode);
                this.columnModName = new global::System.Data.DataColumn("ModName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnModName);
                this.columnWorldSize = new global::System.Data.DataColumn("WorldSize", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWorldSize);
                this.columnTimeLimit = new global::System.Data.DataColumn("TimeLimit", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTimeLimit);
                // The bool flags hold true, false or DBNull. A new row has DBNull here, not false.
                this.columnAutoBalanceEnabled = new global::System.Data.DataColumn("AutoBalanceEnabled", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAutoBalanceEnabled);
                this.columnRanked = new global::System.Data.DataColumn("Ranked", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRanked);
                this.columnTeam1Players = new global::System.Data.DataColumn("Team1Players", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTeam1Players);
                this.columnTeam2Players = new global::System.Data.DataColumn("Team2Players", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTeam2Players);
                // ServerWallTime is another decimal column, so AddServerSnapRow takes a decimal
                // for it and the row property unboxes it as decimal.
                this.columnServerWallTime = new global::System.Data.DataColumn("ServerWallTime", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnServerWallTime);
                this.columnReservedSlots = new global::System.Data.DataColumn("ReservedSlots", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReservedSlots);
            }
            
            /// <summary>
            /// Returns a detached row with this table's schema. It isn't in Rows until
            /// AddServerSnapRow(row) adds it, so Count doesn't change yet.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ServerSnapRow NewServerSnapRow() {
                return ((ServerSnapRow)(this.NewRow()));
            }
            
            /// <summary>
            /// The base NewRow calls this. Returning ServerSnapRow here is what makes every cast to
            /// ServerSnapRow in these classes hold.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ServerSnapRow(builder);
            }
            
            /// <summary>
            /// Reports the row type to the base, so rows and row arrays it creates internally are
            /// typed as ServerSnapRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ServerSnapRow);
            }
            
            /// <summary>
            /// The base handler runs first, so subscribers to RowChanged see the change before
            /// ServerSnapRowChanged fires. The typed event is skipped when nobody subscribes.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ServerSnapRowChanged != null)) {
                    this.ServerSnapRowChanged(this, new ServerSnapRowChangeEvent(((ServerSnapRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Raised before a change is applied, with the same action value the base event
            /// carries, such as Add or Change.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ServerSnapRowChanging != null)) {
                    this.ServerSnapRowChanging(this, new ServerSnapRowChangeEvent(((ServerSnapRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Raised after a row is marked deleted. Reading its current values through the typed
            /// properties then throws, because a deleted row has no current version.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ServerSnapRowDeleted != null)) {
                    this.ServerSnapRowDeleted(this, new ServerSnapRowChangeEvent(((ServerSnapRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Raised before deletion, while the row's values can still be read through the typed
            /// properties.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ServerSnapRowDeleting != null)) {
                    this.ServerSnapRowDeleting(this, new ServerSnapRowChangeEvent(((ServerSnapRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Rows.Remove takes the row out of the table entirely instead of marking it deleted,
            /// so no Deleted row stays behind for change tracking.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveServerSnapRow(ServerSnapRow row) {
                this.Rows.Remove(row);
            }
            
            /// <summary>
            /// Named by XmlSchemaProviderAttribute on the table class, so XmlSerializer calls it
            /// when the table is serialized alone. The returned type accepts an optional inline
            /// schema followed by a required diffgram, plus two fixed attributes naming the dataset
            /// namespace and the table type.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                dsdServerSnap ds = new dsdServerSnap();
                xs.Add(ds.GetSchemaSerializable());
                // First particle: zero or more elements from the XML Schema namespace.
                // decimal.MaxValue stands for an unbounded MaxOccurs, and Lax validates only the
                // elements the schema set knows.
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                // Second particle: exactly one element from the diffgram namespace, since
                // MinOccurs is 1 and MaxOccurs keeps its default of 1. This element carries the
                // row data.
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                // The fixed namespace attribute takes the dataset namespace from a fresh instance,
                // so changing Namespace in the dataset's InitClass changes it here too.
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                // tableTypeName is fixed to the table class name. Renaming the class without
                // changing this string leaves the schema naming the old type.
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "ServerSnapDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                return type;
            }
        }
        
        ///<summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ServerSnapRow : global::System.Data.DataRow {
            
            /// <summary>
            /// The row's owning table, cached once at construction so each property can reach its
            /// column field without casting this.Table on every access.
            /// </summary>
            private ServerSnapDataTable tableServerSnap;
            
            /// <summary>
            /// Reached only through NewRowFromBuilder, so this.Table is always a
            /// ServerSnapDataTable and the cast can't fail.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ServerSnapRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableServerSnap = ((ServerSnapDataTable)(this.Table));
            }

            /// <summary>
            /// Every typed property follows this pattern. The getter reads the current value
            /// through the table's column field and casts it. The setter writes the value back,
            /// which raises the table's change events when the row is already in the table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Version {
                get {
                    // A DBNull value can't be cast to string, so the cast throws
                    // InvalidCastException, which the catch turns into a StrongTypingException
                    // naming the column and table.
                    try {
                        return ((string)(this[this.tableServerSnap.VersionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Version\' in table \'ServerSnap\' is DBNull.", e);
                    }
                }
                // The value goes through the DataRow indexer, which converts it to the column
                // type. To store DBNull, call SetVersionNull.
                set {
                    this[this.tableServerSnap.VersionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Status {
                get {
                    try {
                        return ((string)(this[this.tableServerSnap.StatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Status\' in table \'ServerSnap\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerSnap.StatusColumn] = value;
                }
            }
            
            /// <summary>
            /// Same pattern for an int column: a stored int unboxes fine, but DBNull throws and
            /// becomes a StrongTypingException. No range is checked, so a MaxPlayers of -1, or one
            /// below ConnectedPlayers, is stored as given.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MaxPlayers {
                get {
                    try {
                        return ((int)(this[this.tableServerSnap.MaxPlayersColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MaxPlayers\' in table \'ServerSnap\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerSnap.MaxPlayersColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ConnectedPlayers {
                get {
                    try {
                        return ((int)(this[this.tableServerSnap.ConnectedPlayersColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ConnectedPlayers\' in table \'ServerSnap\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerSnap.ConnectedPlayersColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int JoiningPlayers {
                get {
                    try {
                        return ((int)(this[this.tableServerSnap.JoiningPlayersColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'JoiningPlayers\' in table \'ServerSnap\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerSnap.JoiningPlayersColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CurrentMap {
                get {
                    try {
                        return ((string)(this[this.tableServerSnap.CurrentMapColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CurrentMap\' in table \'ServerSnap\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerSnap.CurrentMapColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string NextMap {
                get {
                    try {
                        return ((string)(this[this.tableServerSnap.NextMapColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'NextMap\' in table \'ServerSnap\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerSnap.NextMapColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ServerName {
                get {
                    try {
                        return ((string)(this[this.tableServerSnap.ServerNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ServerName\' in table \'ServerSnap\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerSnap.ServerNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Team1Name {
                get {
                    try {
                        return ((string)(this[this.tableServerSnap.Team1NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Team1Name\' in table \'ServerSnap\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerSnap.Team1NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Team1TicketState {
                get {
                    try {
                        return ((string)(this[this.tableServerSnap.Team1TicketStateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Team1TicketState\' in table \'ServerSnap\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerSnap.Team1TicketStateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Team1StartTickets {
                get {
                    try {
                        return ((int)(this[this.tableServerSnap.Team1StartTicketsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Team1StartTickets\' in table \'ServerSnap\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerSnap.Team1StartTicketsColumn] = value;
                }
            }
            
            /// <summary>
            /// Team1Tickets is stored separately from Team1StartTickets. For example, with 300
            /// start tickets and 120 now, a caller computing the difference, 300 - 120 = 180, must
            /// first check both with IsTeam1StartTicketsNull and IsTeam1TicketsNull, or either
            /// getter may throw.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Team1Tickets {
                get {
                    try {
                        return ((int)(this[this.tableServerSnap.Team1TicketsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Team1Tickets\' in table \'ServerSnap\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerSnap.Team1TicketsColumn] = value;
                }
            }
            
            /// <summary>
            /// Unboxed as decimal, so the column must hold a decimal. A negative or fractional
            /// change is stored exactly as given.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal Team1TicketChange {
                get {
                    try {
                        return ((decimal)(this[this.tableServerSnap.Team1TicketChangeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Team1TicketChange\' in table \'ServerSnap\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerSnap.Team1TicketChangeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Team2Name {
                get {
                    try {
                        return ((string)(this[this.tableServerSnap.Team2NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Team2Name\' in table \'ServerSnap\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerSnap.Team2NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Team2TicketState {
                get {
                    try {
                        return ((string)(this[this.tableServerSnap.Team2TicketStateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Team2TicketState\' in table \'ServerSnap\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerSnap.Team2TicketStateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Team2StartTickets {
                get {
                    try {
                        return ((int)(this[this.tableServerSnap.Team2StartTicketsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Team2StartTickets\' in table \'ServerSnap\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerSnap.Team2StartTicketsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Team2Tickets {
                get {
                    try {
                        return ((int)(this[this.tableServerSnap.Team2TicketsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Team2Tickets\' in table \'ServerSnap\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerSnap.Team2TicketsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal Team2TicketChange {
                get {
                    try {
                        return ((decimal)(this[this.tableServerSnap.Team2TicketChangeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Team2TicketChange\' in table \'ServerSnap\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerSnap.Team2TicketChangeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SecondsElapsed {
                get {
                    try {
                        return ((int)(this[this.tableServerSnap.SecondsElapsedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SecondsElapsed\' in table \'ServerSnap\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerSnap.SecondsElapsedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SecondsRemaining {
                get {
                    try {
                        return ((int)(this[this.tableServerSnap.SecondsRemainingColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SecondsRemaining\' in table \'ServerSnap\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerSnap.SecondsRemainingColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string GameMode {
                get {
                    try {
                        return ((string)(this[this.tableServerSnap.GameModeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'GameMode\' in table \'ServerSnap\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerSnap.GameModeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ModName {
                get {
                    try {
                        return ((string)(this[this.tableServerSnap.ModNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ModName\' in table \'ServerSnap\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerSnap.ModNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WorldSize {
                get {
                    try {
                        return ((string)(this[this.tableServerSnap.WorldSizeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WorldSize\' in table \'ServerSnap\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerSnap.WorldSizeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int TimeLimit {
                get {
                    try {
                        return ((int)(this[this.tableServerSnap.TimeLimitColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TimeLimit\' in table \'ServerSnap\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerSnap.TimeLimitColumn] = value;
                }
            }
            
            /// <summary>
            /// A row made by NewServerSnapRow and never assigned makes this getter throw rather
            /// than return false. Set AutoBalanceEnabled, or check IsAutoBalanceEnabledNull, before
            /// reading it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool AutoBalanceEnabled {
                get {
                    try {
                        return ((bool)(this[this.tableServerSnap.AutoBalanceEnabledColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AutoBalanceEnabled\' in table \'ServerSnap\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerSnap.AutoBalanceEnabledColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Ranked {
                get {
                    try {
                        return ((bool)(this[this.tableServerSnap.RankedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Ranked\' in table \'ServerSnap\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerSnap.RankedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Team1Players {
                get {
                    try {
                        return ((int)(this[this.tableServerSnap.Team1PlayersColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Team1Players\' in table \'ServerSnap\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerSnap.Team1PlayersColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Team2Players {
                get {
                    try {
                        return ((int)(this[this.tableServerSnap.Team2PlayersColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Team2Players\' in table \'ServerSnap\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerSnap.Team2PlayersColumn] = value;
                }
            }
            
            /// <summary>
            /// Kept as decimal like the ticket changes, so whole and fractional values are stored
            /// without rounding. Set it through this property or through AddServerSnapRow's decimal
            /// argument.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal ServerWallTime {
                get {
                    try {
                        return ((decimal)(this[this.tableServerSnap.ServerWallTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ServerWallTime\' in table \'ServerSnap\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerSnap.ServerWallTimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ReservedSlots {
                get {
                    try {
                        return ((int)(this[this.tableServerSnap.ReservedSlotsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ReservedSlots\' in table \'ServerSnap\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableServerSnap.ReservedSlotsColumn] = value;
                }
            }
            
            /// <summary>
            /// Each Is…Null method asks the row whether the column holds DBNull, without going
            /// through the casting getter. Use it before calling the matching getter.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVersionNull() {
                return this.IsNull(this.tableServerSnap.VersionColumn);
            }
            
            /// <summary>
            /// Stores DBNull in the column. After this, the matching getter throws
            /// StrongTypingException until a value is set again.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVersionNull() {
                this[this.tableServerSnap.VersionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStatusNull() {
                return this.IsNull(this.tableServerSnap.StatusColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStatusNull() {
                this[this.tableServerSnap.StatusColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMaxPlayersNull() {
                return this.IsNull(this.tableServerSnap.MaxPlayersColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMaxPlayersNull() {
                this[this.tableServerSnap.MaxPlayersColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsConnectedPlayersNull() {
                return this.IsNull(this.tableServerSnap.ConnectedPlayersColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetConnectedPlayersNull() {
                this[this.tableServerSnap.ConnectedPlayersColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsJoiningPlayersNull() {
                return this.IsNull(this.tableServerSnap.JoiningPlayersColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetJoiningPlayersNull() {
                this[this.tableServerSnap.JoiningPlayersColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCurrentMapNull() {
                return this.IsNull(this.tableServerSnap.CurrentMapColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCurrentMapNull() {
                this[this.tableServerSnap.CurrentMapColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNextMapNull() {
                return this.IsNull(this.tableServerSnap.NextMapColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNextMapNull() {
                this[this.tableServerSnap.NextMapColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsServerNameNull() {
                return this.IsNull(this.tableServerSnap.ServerNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetServerNameNull() {
                this[this.tableServerSnap.ServerNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTeam1NameNull() {
                return this.IsNull(this.tableServerSnap.Team1NameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTeam1NameNull() {
                this[this.tableServerSnap.Team1NameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTeam1TicketStateNull() {
                return this.IsNull(this.tableServerSnap.Team1TicketStateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTeam1TicketStateNull() {
                this[this.tableServerSnap.Team1TicketStateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTeam1StartTicketsNull() {
                return this.IsNull(this.tableServerSnap.Team1StartTicketsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTeam1StartTicketsNull() {
                this[this.tableServerSnap.Team1StartTicketsColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// For an int column, DBNull is the only way to record a missing value, because the
            /// property type can't be null; a 0 would read as a real count of zero.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTeam1TicketsNull() {
                return this.IsNull(this.tableServerSnap.Team1TicketsColumn);
            }
            
            /// <summary>
            /// Clears Team1Tickets to DBNull. For a row already in the table, this raises the
            /// change events like any setter.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTeam1TicketsNull() {
                this[this.tableServerSnap.Team1TicketsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTeam1TicketChangeNull() {
                return this.IsNull(this.tableServerSnap.Team1TicketChangeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTeam1TicketChangeNull() {
                this[this.tableServerSnap.Team1TicketChangeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTeam2NameNull() {
                return this.IsNull(this.tableServerSnap.Team2NameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTeam2NameNull() {
                this[this.tableServerSnap.Team2NameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTeam2TicketStateNull() {
                return this.IsNull(this.tableServerSnap.Team2TicketStateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTeam2TicketStateNull() {
                this[this.tableServerSnap.Team2TicketStateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTeam2StartTicketsNull() {
                return this.IsNull(this.tableServerSnap.Team2StartTicketsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTeam2StartTicketsNull() {
                this[this.tableServerSnap.Team2StartTicketsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTeam2TicketsNull() {
                return this.IsNull(this.tableServerSnap.Team2TicketsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTeam2TicketsNull() {
                this[this.tableServerSnap.Team2TicketsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTeam2TicketChangeNull() {
                return this.IsNull(this.tableServerSnap.Team2TicketChangeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTeam2TicketChangeNull() {
                this[this.tableServerSnap.Team2TicketChangeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSecondsElapsedNull() {
                return this.IsNull(this.tableServerSnap.SecondsElapsedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSecondsElapsedNull() {
                this[this.tableServerSnap.SecondsElapsedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSecondsRemainingNull() {
                return this.IsNull(this.tableServerSnap.SecondsRemainingColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSecondsRemainingNull() {
                this[this.tableServerSnap.SecondsRemainingColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsGameModeNull() {
                return this.IsNull(this.tableServerSnap.GameModeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetGameModeNull() {
                this[this.tableServerSnap.GameModeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsModNameNull() {
                return this.IsNull(this.tableServerSnap.ModNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetModNameNull() {
                this[this.tableServerSnap.ModNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWorldSizeNull() {
                return this.IsNull(this.tableServerSnap.WorldSizeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWorldSizeNull() {
                this[this.tableServerSnap.WorldSizeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTimeLimitNull() {
                return this.IsNull(this.tableServerSnap.TimeLimitColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTimeLimitNull() {
                this[this.tableServerSnap.TimeLimitColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAutoBalanceEnabledNull() {
                return this.IsNull(this.tableServerSnap.AutoBalanceEnabledColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAutoBalanceEnabledNull() {
                this[this.tableServerSnap.AutoBalanceEnabledColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRankedNull() {
                return this.IsNull(this.tableServerSnap.RankedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRankedNull() {
                this[this.tableServerSnap.RankedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTeam1PlayersNull() {
                return this.IsNull(this.tableServerSnap.Team1PlayersColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTeam1PlayersNull() {
                this[this.tableServerSnap.Team1PlayersColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTeam2PlayersNull() {
                return this.IsNull(this.tableServerSnap.Team2PlayersColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTeam2PlayersNull() {
                this[this.tableServerSnap.Team2PlayersColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsServerWallTimeNull() {
                return this.IsNull(this.tableServerSnap.ServerWallTimeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetServerWallTimeNull() {
                this[this.tableServerSnap.ServerWallTimeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Like the other pairs, this reaches the column through the cached table field, so it
            /// works only after the table's column fields are bound.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsReservedSlotsNull() {
                return this.IsNull(this.tableServerSnap.ReservedSlotsColumn);
            }
            
            /// <summary>
            /// Storing DBNull succeeds because the column keeps its default AllowDBNull of true;
            /// InitClass never changes it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetReservedSlotsNull() {
                this[this.tableServerSnap.ReservedSlotsColumn] = global::System.Convert.DBNull;
            }
        }
        
        ///<summary>
        ///Row event argument class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ServerSnapRowChangeEvent : global::System.EventArgs {
            
            /// <summary>
            /// The row the event is about, already cast to ServerSnapRow by the table's On-method
            /// that raised the event.
            /// </summary>
            private ServerSnapRow eventRow;
            
            /// <summary>
            /// The DataRowAction passed on from the base event args, for example Add, Change or
            /// Delete.
            /// </summary>
            private global::System.Data.DataRowAction eventAction;
            
            /// <summary>
            /// Stores the two values and nothing else. The row is kept by reference, so handlers
            /// see the live row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ServerSnapRowChangeEvent(ServerSnapRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            /// <summary>
            /// Returns the stored row instance, the same object held in the table's Rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ServerSnapRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            /// <summary>
            /// Returns the stored action, so one handler can tell additions from edits and
            /// deletions.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        /// <summary>
        /// Signature shared by all four typed row events; the sender is the ServerSnapDataTable
        /// that raised the event.
        /// </summary>
        public delegate void ServerSnapRowChangeEventHandler(object sender, ServerSnapRowChangeEvent e);
    }
}
#pragma warning restore 1591
