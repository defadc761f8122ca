namespace LorlaLio.BF2.Server.Data {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("dsdGameInfo")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public class dsdGameInfo : global::System.Data.DataSet {
        
        private GameInfoDataTable tableGameInfo;

        private global::System.Data.SchemaSerializationMode _schemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public dsdGameInfo() {
            this.BeginInit();
            this.InitClass();
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler1;
            base.Relations.CollectionChanged += schemaChangedHandler1;
            this.EndInit();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected dsdGameInfo(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                base(info, context, false) {
            if ((this.IsBinarySerialized(info, context) == true)) {
                this.InitVars(false);
                global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
                this.Tables.CollectionChanged += schemaChangedHandler1;
                this.Relations.CollectionChanged += schemaChangedHandler1;
                return;
            }
            string strSchema = ((string)(info.GetValue("XmlSchema", typeof(string))));
            if ((this.DetermineSchemaSerializationMode(info, context) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                ds.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
                if ((ds.Tables["GameInfo"] != null)) {
                    base.Tables.Add(new GameInfoDataTable(ds.Tables["GameInfo"]));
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
                this.ReadXmlSchema(new global::System.Xml.XmlTextReader(new global::System.IO.StringReader(strSchema)));
            }
            this.GetSerializationData(info, context);
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public GameInfoDataTable GameInfo {
            get {
                return this.tableGameInfo;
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
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitializeDerivedDataSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override global::System.Data.DataSet Clone() {
            dsdGameInfo cln = ((dsdGameInfo)(base.Clone()));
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
                this.Reset();
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                ds.ReadXml(reader);
                if ((ds.Tables["GameInfo"] != null)) {
                    base.Tables.Add(new GameInfoDataTable(ds.Tables["GameInfo"]));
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
                this.ReadXml(reader);
                this.InitVars();
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override global::System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream();
            this.WriteXmlSchema(new global::System.Xml.XmlTextWriter(stream, null));
            stream.Position = 0;
            return global::System.Xml.Schema.XmlSchema.Read(new global::System.Xml.XmlTextReader(stream), null);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            this.InitVars(true);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars(bool initTable) {
            this.tableGameInfo = ((GameInfoDataTable)(base.Tables["GameInfo"]));
            if ((initTable == true)) {
                if ((this.tableGameInfo != null)) {
                    this.tableGameInfo.InitVars();
                }
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "dsdGameInfo";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/dsdGameInfo.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableGameInfo = new GameInfoDataTable();
            base.Tables.Add(this.tableGameInfo);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeGameInfo() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e) {
            if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedDataSetSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
            dsdGameInfo ds = new dsdGameInfo();
            global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
            global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
            xs.Add(ds.GetSchemaSerializable());
            global::System.Xml.Schema.XmlSchemaAny any = new global::System.Xml.Schema.XmlSchemaAny();
            any.Namespace = ds.Namespace;
            sequence.Items.Add(any);
            type.Particle = sequence;
            return type;
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class GameInfoDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnGameInfoID;
            
            private global::System.Data.DataColumn columnServerName;
            
            private global::System.Data.DataColumn columnServerPassword;
            
            private global::System.Data.DataColumn columnAllowFreeCam;
            
            private global::System.Data.DataColumn columnAllowExternalViews;
            
            private global::System.Data.DataColumn columnAllowNoseCam;
            
            private global::System.Data.DataColumn columnShowHitIndicator;
            
            private global::System.Data.DataColumn columnDeathCamType;
            
            private global::System.Data.DataColumn columnMaxPlayers;
            
            private global::System.Data.DataColumn columnPlayersToStart;
            
            private global::System.Data.DataColumn columnStartDelay;
            
            private global::System.Data.DataColumn columnEndDelay;
            
            private global::System.Data.DataColumn columnSpawnTime;
            
            private global::System.Data.DataColumn columnManDownTime;
            
            private global::System.Data.DataColumn columnTicketRatio;
            
            private global::System.Data.DataColumn columnRoundsPerMap;
            
            private global::System.Data.DataColumn columnTimeLimit;
            
            private global::System.Data.DataColumn columnScoreLimit;
            
            private global::System.Data.DataColumn columnSoldierFF;
            
            private global::System.Data.DataColumn columnVehicleFF;
            
            private global::System.Data.DataColumn columnSoldierFFSplash;
            
            private global::System.Data.DataColumn columnVehicleFFSplash;
            
            private global::System.Data.DataColumn columnTKPunishEnabled;
            
            private global::System.Data.DataColumn columnTKsToKick;
            
            private global::System.Data.DataColumn columnTKPunishByDefault;
            
            private global::System.Data.DataColumn columnVotingEnabled;
            
            private global::System.Data.DataColumn columnVoteTime;
            
            private global::System.Data.DataColumn columnMinPlayersVote;
            
            private global::System.Data.DataColumn columnRestartMapDelay;
            
            private global::System.Data.DataColumn columnAutoBalanceEnabled;
            
            private global::System.Data.DataColumn columnTeamRatioPercent;
            
            private global::System.Data.DataColumn columnAutoRecordDemo;
            
            private global::System.Data.DataColumn columnDemoIndexURL;
            
            private global::System.Data.DataColumn columnDemoDownloadURL;
            
            private global::System.Data.DataColumn columnAutoDemoHook;
            
            private global::System.Data.DataColumn columnAdminScript;
            
            private global::System.Data.DataColumn columnSponsorText;
            
            private global::System.Data.DataColumn columnSponsorLogoURL;
            
            private global::System.Data.DataColumn columnWelcomeMessage;
            
            private global::System.Data.DataColumn columnBandwidthChoke;
            
            private global::System.Data.DataColumn columnEndOfRoundDelay;
            
            private global::System.Data.DataColumn columnCommunityLogoURL;
            
            private global::System.Data.DataColumn columnNotEnoughPlayersRestartDelay;
            
            private global::System.Data.DataColumn columnUseGlobalRank;
            
            private global::System.Data.DataColumn columnUseGlobalUnlocks;
            
            private global::System.Data.DataColumn columnRadioSpamInterval;
            
            private global::System.Data.DataColumn columnRadioMaxSpamFlagCount;
            
            private global::System.Data.DataColumn columnRadioBlockedDurationTime;
            
            private global::System.Data.DataColumn columnDemoQuality;
            
            private global::System.Data.DataColumn columnRanked;
            
            private global::System.Data.DataColumn columnReservedSlots;
            
            private global::System.Data.DataColumn columnMod;
            
            private global::System.Data.DataColumn columnMinesFF;
            
            private global::System.Data.DataColumn columnShowTKPunishAnnouncements;
            
            private global::System.Data.DataColumn columnCustomCommands;
            
            private global::System.Data.DataColumn columnCoopBotCount;
            
            private global::System.Data.DataColumn columnCoopBotRatio;
            
            private global::System.Data.DataColumn columnCoopBotDifficulty;
            
            private global::System.Data.DataColumn columnVotingEnableTeamOnly;
            
            private global::System.Data.DataColumn columnInfantryOnly;
            
            private global::System.Data.DataColumn columnMaxRank;

            private global::System.Data.DataColumn columnUnlockLevelMin;

            private global::System.Data.DataColumn columnUnlockLevelMax;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public GameInfoDataTable() {
                this.TableName = "GameInfo";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal GameInfoDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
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
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected GameInfoDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn GameInfoIDColumn {
                get {
                    return this.columnGameInfoID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ServerNameColumn {
                get {
                    return this.columnServerName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ServerPasswordColumn {
                get {
                    return this.columnServerPassword;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AllowFreeCamColumn {
                get {
                    return this.columnAllowFreeCam;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AllowExternalViewsColumn {
                get {
                    return this.columnAllowExternalViews;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AllowNoseCamColumn {
                get {
                    return this.columnAllowNoseCam;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ShowHitIndicatorColumn {
                get {
                    return this.columnShowHitIndicator;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DeathCamTypeColumn {
                get {
                    return this.columnDeathCamType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MaxPlayersColumn {
                get {
                    return this.columnMaxPlayers;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PlayersToStartColumn {
                get {
                    return this.columnPlayersToStart;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StartDelayColumn {
                get {
                    return this.columnStartDelay;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EndDelayColumn {
                get {
                    return this.columnEndDelay;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SpawnTimeColumn {
                get {
                    return this.columnSpawnTime;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ManDownTimeColumn {
                get {
                    return this.columnManDownTime;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TicketRatioColumn {
                get {
                    return this.columnTicketRatio;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RoundsPerMapColumn {
                get {
                    return this.columnRoundsPerMap;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TimeLimitColumn {
                get {
                    return this.columnTimeLimit;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ScoreLimitColumn {
                get {
                    return this.columnScoreLimit;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SoldierFFColumn {
                get {
                    return this.columnSoldierFF;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VehicleFFColumn {
                get {
                    return this.columnVehicleFF;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SoldierFFSplashColumn {
                get {
                    return this.columnSoldierFFSplash;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VehicleFFSplashColumn {
                get {
                    return this.columnVehicleFFSplash;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TKPunishEnabledColumn {
                get {
                    return this.columnTKPunishEnabled;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TKsToKickColumn {
                get {
                    return this.columnTKsToKick;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TKPunishByDefaultColumn {
                get {
                    return this.columnTKPunishByDefault;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VotingEnabledColumn {
                get {
                    return this.columnVotingEnabled;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VoteTimeColumn {
                get {
                    return this.columnVoteTime;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MinPlayersVoteColumn {
                get {
                    return this.columnMinPlayersVote;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RestartMapDelayColumn {
                get {
                    return this.columnRestartMapDelay;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AutoBalanceEnabledColumn {
                get {
                    return this.columnAutoBalanceEnabled;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TeamRatioPercentColumn {
                get {
                    return this.columnTeamRatioPercent;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AutoRecordDemoColumn {
                get {
                    return this.columnAutoRecordDemo;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DemoIndexURLColumn {
                get {
                    return this.columnDemoIndexURL;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DemoDownloadURLColumn {
                get {
                    return this.columnDemoDownloadURL;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AutoDemoHookColumn {
                get {
                    return this.columnAutoDemoHook;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AdminScriptColumn {
                get {
                    return this.columnAdminScript;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SponsorTextColumn {
                get {
                    return this.columnSponsorText;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SponsorLogoURLColumn {
                get {
                    return this.columnSponsorLogoURL;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WelcomeMessageColumn {
                get {
                    return this.columnWelcomeMessage;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BandwidthChokeColumn {
                get {
                    return this.columnBandwidthChoke;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EndOfRoundDelayColumn {
                get {
                    return this.columnEndOfRoundDelay;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CommunityLogoURLColumn {
                get {
                    return this.columnCommunityLogoURL;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NotEnoughPlayersRestartDelayColumn {
                get {
                    return this.columnNotEnoughPlayersRestartDelay;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UseGlobalRankColumn {
                get {
                    return this.columnUseGlobalRank;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UseGlobalUnlocksColumn {
                get {
                    return this.columnUseGlobalUnlocks;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RadioSpamIntervalColumn {
                get {
                    return this.columnRadioSpamInterval;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RadioMaxSpamFlagCountColumn {
                get {
                    return this.columnRadioMaxSpamFlagCount;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RadioBlockedDurationTimeColumn {
                get {
                    return this.columnRadioBlockedDurationTime;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DemoQualityColumn {
                get {
                    return this.columnDemoQuality;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RankedColumn {
                get {
                    return this.columnRanked;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ReservedSlotsColumn {
                get {
                    return this.columnReservedSlots;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ModColumn {
                get {
                    return this.columnMod;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MinesFFColumn {
                get {
                    return this.columnMinesFF;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ShowTKPunishAnnouncementsColumn {
                get {
                    return this.columnShowTKPunishAnnouncements;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomCommandsColumn {
                get {
                    return this.columnCustomCommands;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CoopBotCountColumn {
                get {
                    return this.columnCoopBotCount;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CoopBotRatioColumn {
                get {
                    return this.columnCoopBotRatio;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CoopBotDifficultyColumn {
                get {
                    return this.columnCoopBotDifficulty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VotingEnableTeamOnlyColumn {
                get {
                    return this.columnVotingEnableTeamOnly;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InfantryOnlyColumn {
                get {
                    return this.columnInfantryOnly;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MaxRankColumn {
                get {
                    return this.columnMaxRank;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UnlockLevelMinColumn {
                get {
                    return this.columnUnlockLevelMin;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UnlockLevelMaxColumn {
                get {
                    return this.columnUnlockLevelMax;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public GameInfoRow this[int index] {
                get {
                    return ((GameInfoRow)(this.Rows[index]));
                }
            }

            public event GameInfoRowChangeEventHandler GameInfoRowChanging;

            public event GameInfoRowChangeEventHandler GameInfoRowChanged;

            public event GameInfoRowChangeEventHandler GameInfoRowDeleting;

            public event GameInfoRowChangeEventHandler GameInfoRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddGameInfoRow(GameInfoRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public GameInfoRow AddGameInfoRow(int GameInfoID, string ServerName, string ServerPassword, bool AllowFreeCam, bool AllowExternalViews, bool AllowNoseCam, bool ShowHitIndicator, int DeathCamType, int MaxPlayers, int PlayersToStart, int StartDelay, int EndDelay, int SpawnTime, int ManDownTime, int TicketRatio, int RoundsPerMap, int TimeLimit, int ScoreLimit, int SoldierFF, int VehicleFF, int SoldierFFSplash, int VehicleFFSplash, bool TKPunishEnabled, int TKsToKick, bool TKPunishByDefault, bool VotingEnabled, int VoteTime, int MinPlayersVote, int RestartMapDelay, bool AutoBalanceEnabled, int TeamRatioPercent, bool AutoRecordDemo, string DemoIndexURL, string DemoDownloadURL, string AutoDemoHook, string AdminScript, string SponsorText, string SponsorLogoURL, string WelcomeMessage, string BandwidthChoke, int EndOfRoundDelay, string CommunityLogoURL, int NotEnoughPlayersRestartDelay, bool UseGlobalRank, bool UseGlobalUnlocks, int RadioSpamInterval, int RadioMaxSpamFlagCount, int RadioBlockedDurationTime, int DemoQuality, bool Ranked, int ReservedSlots, string Mod, int MinesFF, int ShowTKPunishAnnouncements, string CustomCommands, int CoopBotCount, int CoopBotRatio, int CoopBotDifficulty, bool VotingEnableTeamOnly, bool InfantryOnly, bool MaxRank, bool UnlockLevelMin, short UnlockLevelMax) {
                GameInfoRow rowGameInfoRow = ((GameInfoRow)(this.NewRow()));
                rowGameInfoRow.ItemArray = new object[] {
                        GameInfoID,
                        ServerName,
                        ServerPassword,
                        AllowFreeCam,
                        AllowExternalViews,
                        AllowNoseCam,
                        ShowHitIndicator,
                        DeathCamType,
                        MaxPlayers,
                        PlayersToStart,
                        StartDelay,
                        EndDelay,
                        SpawnTime,
                        ManDownTime,
                        TicketRatio,
                        RoundsPerMap,
                        TimeLimit,
                        ScoreLimit,
                        SoldierFF,
                        VehicleFF,
                        SoldierFFSplash,
                        VehicleFFSplash,
                        TKPunishEnabled,
                        TKsToKick,
                        TKPunishByDefault,
                        VotingEnabled,
                        VoteTime,
                        MinPlayersVote,
                        RestartMapDelay,
                        AutoBalanceEnabled,
                        TeamRatioPercent,
                        AutoRecordDemo,
                        DemoIndexURL,
                        DemoDownloadURL,
                        AutoDemoHook,
                        AdminScript,
                        SponsorText,
                        SponsorLogoURL,
                        WelcomeMessage,
                        BandwidthChoke,
                        EndOfRoundDelay,
                        CommunityLogoURL,
                        NotEnoughPlayersRestartDelay,
                        UseGlobalRank,
                        UseGlobalUnlocks,
                        RadioSpamInterval,
                        RadioMaxSpamFlagCount,
                        RadioBlockedDurationTime,
                        DemoQuality,
                        Ranked,
                        ReservedSlots,
                        Mod,
                        MinesFF,
                        ShowTKPunishAnnouncements,
                        CustomCommands,
                        CoopBotCount,
                        CoopBotRatio,
                        CoopBotDifficulty,
                        VotingEnableTeamOnly,
                        InfantryOnly,
                        MaxRank,
                        UnlockLevelMin,
                        UnlockLevelMax};
                this.Rows.Add(rowGameInfoRow);
                return rowGameInfoRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                GameInfoDataTable cln = ((GameInfoDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new GameInfoDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnGameInfoID = base.Columns["GameInfoID"];
                this.columnServerName = base.Columns["ServerName"];
                this.columnServerPassword = base.Columns["ServerPassword"];
                this.columnAllowFreeCam = base.Columns["AllowFreeCam"];
                this.columnAllowExternalViews = base.Columns["AllowExternalViews"];
                this.columnAllowNoseCam = base.Columns["AllowNoseCam"];
                this.columnShowHitIndicator = base.Columns["ShowHitIndicator"];
                this.columnDeathCamType = base.Columns["DeathCamType"];
                this.columnMaxPlayers = base.Columns["MaxPlayers"];
                this.columnPlayersToStart = base.Columns["PlayersToStart"];
                this.columnStartDelay = base.Columns["StartDelay"];
                this.columnEndDelay = base.Columns["EndDelay"];
                this.columnSpawnTime = base.Columns["SpawnTime"];
                this.columnManDownTime = base.Columns["ManDownTime"];
                this.columnTicketRatio = base.Columns["TicketRatio"];
                this.columnRoundsPerMap = base.Columns["RoundsPerMap"];
                this.columnTimeLimit = base.Columns["TimeLimit"];
                this.columnScoreLimit = base.Columns["ScoreLimit"];
                this.columnSoldierFF = base.Columns["SoldierFF"];
                this.columnVehicleFF = base.Columns["VehicleFF"];
                this.columnSoldierFFSplash = base.Columns["SoldierFFSplash"];
                this.columnVehicleFFSplash = base.Columns["VehicleFFSplash"];
                this.columnTKPunishEnabled = base.Columns["TKPunishEnabled"];
                this.columnTKsToKick = base.Columns["TKsToKick"];
                this.columnTKPunishByDefault = base.Columns["TKPunishByDefault"];
                this.columnVotingEnabled = base.Columns["VotingEnabled"];
                this.columnVoteTime = base.Columns["VoteTime"];
                this.columnMinPlayersVote = base.Columns["MinPlayersVote"];
                this.columnRestartMapDelay = base.Columns["RestartMapDelay"];
                this.columnAutoBalanceEnabled = base.Columns["AutoBalanceEnabled"];
                this.columnTeamRatioPercent = base.Columns["TeamRatioPercent"];
                this.columnAutoRecordDemo = base.Columns["AutoRecordDemo"];
                this.columnDemoIndexURL = base.Columns["DemoIndexURL"];
                this.columnDemoDownloadURL = base.Columns["DemoDownloadURL"];
                this.columnAutoDemoHook = base.Columns["AutoDemoHook"];
                this.columnAdminScript = base.Columns["AdminScript"];
                this.columnSponsorText = base.Columns["SponsorText"];
                this.columnSponsorLogoURL = base.Columns["SponsorLogoURL"];
                this.columnWelcomeMessage = base.Columns["WelcomeMessage"];
                this.columnBandwidthChoke = base.Columns["BandwidthChoke"];
                this.columnEndOfRoundDelay = base.Columns["EndOfRoundDelay"];
                this.columnCommunityLogoURL = base.Columns["CommunityLogoURL"];
                this.columnNotEnoughPlayersRestartDelay = base.Columns["NotEnoughPlayersRestartDelay"];
                this.columnUseGlobalRank = base.Columns["UseGlobalRank"];
                this.columnUseGlobalUnlocks = base.Columns["UseGlobalUnlocks"];
                this.columnRadioSpamInterval = base.Columns["RadioSpamInterval"];
                this.columnRadioMaxSpamFlagCount = base.Columns["RadioMaxSpamFlagCount"];
                this.columnRadioBlockedDurationTime = base.Columns["RadioBlockedDurationTime"];
                this.columnDemoQuality = base.Columns["DemoQuality"];
                this.columnRanked = base.Columns["Ranked"];
                this.columnReservedSlots = base.Columns["ReservedSlots"];
                this.columnMod = base.Columns["Mod"];
                this.columnMinesFF = base.Columns["MinesFF"];
                this.columnShowTKPunishAnnouncements = base.Columns["ShowTKPunishAnnouncements"];
                this.columnCustomCommands = base.Columns["CustomCommands"];
                this.columnCoopBotCount = base.Columns["CoopBotCount"];
                this.columnCoopBotRatio = base.Columns["CoopBotRatio"];
                this.columnCoopBotDifficulty = base.Columns["CoopBotDifficulty"];
                this.columnVotingEnableTeamOnly = base.Columns["VotingEnableTeamOnly"];
                this.columnInfantryOnly = base.Columns["InfantryOnly"];
                this.columnMaxRank = base.Columns["MaxRank"];
                this.columnUnlockLevelMin = base.Columns["UnlockLevelMin"];
                this.columnUnlockLevelMax = base.Columns["UnlockLevelMax"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnGameInfoID = new global::System.Data.DataColumn("GameInfoID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGameInfoID);
                this.columnServerName = new global::System.Data.DataColumn("ServerName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnServerName);
                this.columnServerPassword = new global::System.Data.DataColumn("ServerPassword", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnServerPassword);
                this.columnAllowFreeCam = new global::System.Data.DataColumn("AllowFreeCam", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAllowFreeCam);
                this.columnAllowExternalViews = new global::System.Data.DataColumn("AllowExternalViews", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAllowExternalViews);
                this.columnAllowNoseCam = new global::System.Data.DataColumn("AllowNoseCam", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAllowNoseCam);
                this.columnShowHitIndicator = new global::System.Data.DataColumn("ShowHitIndicator", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShowHitIndicator);
                this.columnDeathCamType = new global::System.Data.DataColumn("DeathCamType", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDeathCamType);
                this.columnMaxPlayers = new global::System.Data.DataColumn("MaxPlayers", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMaxPlayers);
                this.columnPlayersToStart = new global::System.Data.DataColumn("PlayersToStart", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPlayersToStart);
                this.columnStartDelay = new global::System.Data.DataColumn("StartDelay", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStartDelay);
                this.columnEndDelay = new global::System.Data.DataColumn("EndDelay", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEndDelay);
                this.columnSpawnTime = new global::System.Data.DataColumn("SpawnTime", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSpawnTime);
                this.columnManDownTime = new global::System.Data.DataColumn("ManDownTime", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnManDownTime);
                this.columnTicketRatio = new global::System.Data.DataColumn("TicketRatio", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTicketRatio);
                this.columnRoundsPerMap = new global::System.Data.DataColumn("RoundsPerMap", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRoundsPerMap);
                this.columnTimeLimit = new global::System.Data.DataColumn("TimeLimit", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTimeLimit);
                this.columnScoreLimit = new global::System.Data.DataColumn("ScoreLimit", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnScoreLimit);
                this.columnSoldierFF = new global::System.Data.DataColumn("SoldierFF", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSoldierFF);
                this.columnVehicleFF = new global::System.Data.DataColumn("VehicleFF", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVehicleFF);
                this.columnSoldierFFSplash = new global::System.Data.DataColumn("SoldierFFSplash", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSoldierFFSplash);
                this.columnVehicleFFSplash = new global::System.Data.DataColumn("VehicleFFSplash", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVehicleFFSplash);
                this.columnTKPunishEnabled = new global::System.Data.DataColumn("TKPunishEnabled", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTKPunishEnabled);
                this.columnTKsToKick = new global::System.Data.DataColumn("TKsToKick", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTKsToKick);
                this.columnTKPunishByDefault = new global::System.Data.DataColumn("TKPunishByDefault", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTKPunishByDefault);
                this.columnVotingEnabled = new global::System.Data.DataColumn("VotingEnabled", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVotingEnabled);
                this.columnVoteTime = new global::System.Data.DataColumn("VoteTime", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVoteTime);
                this.columnMinPlayersVote = new global::System.Data.DataColumn("MinPlayersVote", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMinPlayersVote);
                this.columnRestartMapDelay = new global::System.Data.DataColumn("RestartMapDelay", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRestartMapDelay);
                this.columnAutoBalanceEnabled = new global::System.Data.DataColumn("AutoBalanceEnabled", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAutoBalanceEnabled);
                this.columnTeamRatioPercent = new global::System.Data.DataColumn("TeamRatioPercent", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTeamRatioPercent);
                this.columnAutoRecordDemo = new global::System.Data.DataColumn("AutoRecordDemo", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAutoRecordDemo);
                this.columnDemoIndexURL = new global::System.Data.DataColumn("DemoIndexURL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDemoIndexURL);
                this.columnDemoDownloadURL = new global::System.Data.DataColumn("DemoDownloadURL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDemoDownloadURL);
                this.columnAutoDemoHook = new global::System.Data.DataColumn("AutoDemoHook", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAutoDemoHook);
                this.columnAdminScript = new global::System.Data.DataColumn("AdminScript", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAdminScript);
                this.columnSponsorText = new global::System.Data.DataColumn("SponsorText", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSponsorText);
                this.columnSponsorLogoURL = new global::System.Data.DataColumn("SponsorLogoURL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSponsorLogoURL);
                this.columnWelcomeMessage = new global::System.Data.DataColumn("WelcomeMessage", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWelcomeMessage);
                this.columnBandwidthChoke = new global::System.Data.DataColumn("BandwidthChoke", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBandwidthChoke);
                this.columnEndOfRoundDelay = new global::System.Data.DataColumn("EndOfRoundDelay", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEndOfRoundDelay);
                this.columnCommunityLogoURL = new global::System.Data.DataColumn("CommunityLogoURL", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCommunityLogoURL);
                this.columnNotEnoughPlayersRestartDelay = new global::System.Data.DataColumn("NotEnoughPlayersRestartDelay", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNotEnoughPlayersRestartDelay);
                this.columnUseGlobalRank = new global::System.Data.DataColumn("UseGlobalRank", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUseGlobalRank);
                this.columnUseGlobalUnlocks = new global::System.Data.DataColumn("UseGlobalUnlocks", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUseGlobalUnlocks);
                this.columnRadioSpamInterval = new global::System.Data.DataColumn("RadioSpamInterval", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRadioSpamInterval);
                this.columnRadioMaxSpamFlagCount = new global::System.Data.DataColumn("RadioMaxSpamFlagCount", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRadioMaxSpamFlagCount);
                this.columnRadioBlockedDurationTime = new global::System.Data.DataColumn("RadioBlockedDurationTime", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRadioBlockedDurationTime);
                this.columnDemoQuality = new global::System.Data.DataColumn("DemoQuality", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDemoQuality);
                this.columnRanked = new global::System.Data.DataColumn("Ranked", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRanked);
                this.columnReservedSlots = new global::System.Data.DataColumn("ReservedSlots", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReservedSlots);
                this.columnMod = new global::System.Data.DataColumn("Mod", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMod);
                this.columnMinesFF = new global::System.Data.DataColumn("MinesFF", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMinesFF);
                this.columnShowTKPunishAnnouncements = new global::System.Data.DataColumn("ShowTKPunishAnnouncements", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShowTKPunishAnnouncements);
                this.columnCustomCommands = new global::System.Data.DataColumn("CustomCommands", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustomCommands);
                this.columnCoopBotCount = new global::System.Data.DataColumn("CoopBotCount", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCoopBotCount);
                this.columnCoopBotRatio = new global::System.Data.DataColumn("CoopBotRatio", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCoopBotRatio);
                this.columnCoopBotDifficulty = new global::System.Data.DataColumn("CoopBotDifficulty", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCoopBotDifficulty);
                this.columnVotingEnableTeamOnly = new global::System.Data.DataColumn("VotingEnableTeamOnly", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVotingEnableTeamOnly);
                this.columnInfantryOnly = new global::System.Data.DataColumn("InfantryOnly", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInfantryOnly);
                this.columnMaxRank = new global::System.Data.DataColumn("MaxRank", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMaxRank);
                this.columnUnlockLevelMin = new global::System.Data.DataColumn("UnlockLevelMin", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUnlockLevelMin);
                this.columnUnlockLevelMax = new global::System.Data.DataColumn("UnlockLevelMax", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUnlockLevelMax);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("dsdGameInfoKey111", new global::System.Data.DataColumn[] {
                                this.columnGameInfoID}, false));
                this.columnGameInfoID.AllowDBNull = false;
                this.columnGameInfoID.Unique = true;
                this.columnUseGlobalRank.DefaultValue = ((bool)(true));
                this.columnUseGlobalUnlocks.DefaultValue = ((bool)(true));
                this.columnRadioSpamInterval.DefaultValue = ((int)(6));
                this.columnRadioMaxSpamFlagCount.DefaultValue = ((int)(6));
                this.columnRadioBlockedDurationTime.DefaultValue = ((int)(30));
                this.columnDemoQuality.DefaultValue = ((int)(1));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public GameInfoRow NewGameInfoRow() {
                return ((GameInfoRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new GameInfoRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(GameInfoRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.GameInfoRowChanged != null)) {
                    this.GameInfoRowChanged(this, new GameInfoRowChangeEvent(((GameInfoRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.GameInfoRowChanging != null)) {
                    this.GameInfoRowChanging(this, new GameInfoRowChangeEvent(((GameInfoRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.GameInfoRowDeleted != null)) {
                    this.GameInfoRowDeleted(this, new GameInfoRowChangeEvent(((GameInfoRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.GameInfoRowDeleting != null)) {
                    this.GameInfoRowDeleting(this, new GameInfoRowChangeEvent(((GameInfoRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveGameInfoRow(GameInfoRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                dsdGameInfo ds = new dsdGameInfo();
                xs.Add(ds.GetSchemaSerializable());
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "GameInfoDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                return type;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class GameInfoRow : global::System.Data.DataRow {
            
            private GameInfoDataTable tableGameInfo;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal GameInfoRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableGameInfo = ((GameInfoDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int GameInfoID {
                get {
                    return ((int)(this[this.tableGameInfo.GameInfoIDColumn]));
                }
                set {
                    this[this.tableGameInfo.GameInfoIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ServerName {
                get {
                    try {
                        return ((string)(this[this.tableGameInfo.ServerNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ServerName\' in table \'GameInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGameInfo.ServerNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ServerPassword {
                get {
                    try {
                        return ((string)(this[this.tableGameInfo.ServerPasswordColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ServerPassword\' in table \'GameInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGameInfo.ServerPasswordColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool AllowFreeCam {
                get {
                    try {
                        return ((bool)(this[this.tableGameInfo.AllowFreeCamColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AllowFreeCam\' in table \'GameInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGameInfo.AllowFreeCamColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool AllowExternalViews {
                get {
                    try {
                        return ((bool)(this[this.tableGameInfo.AllowExternalViewsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AllowExternalViews\' in table \'GameInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGameInfo.AllowExternalViewsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool AllowNoseCam {
                get {
                    try {
                        return ((bool)(this[this.tableGameInfo.AllowNoseCamColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AllowNoseCam\' in table \'GameInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGameInfo.AllowNoseCamColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ShowHitIndicator {
                get {
                    try {
                        return ((bool)(this[this.tableGameInfo.ShowHitIndicatorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ShowHitIndicator\' in table \'GameInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGameInfo.ShowHitIndicatorColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DeathCamType {
                get {
                    try {
                        return ((int)(this[this.tableGameInfo.DeathCamTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DeathCamType\' in table \'GameInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGameInfo.DeathCamTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MaxPlayers {
                get {
                    try {
                        return ((int)(this[this.tableGameInfo.MaxPlayersColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MaxPlayers\' in table \'GameInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGameInfo.MaxPlayersColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int PlayersToStart {
                get {
                    try {
                        return ((int)(this[this.tableGameInfo.PlayersToStartColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PlayersToStart\' in table \'GameInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGameInfo.PlayersToStartColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int StartDelay {
                get {
                    try {
                        return ((int)(this[this.tableGameInfo.StartDelayColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'StartDelay\' in table \'GameInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGameInfo.StartDelayColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int EndDelay {
                get {
                    try {
                        return ((int)(this[this.tableGameInfo.EndDelayColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EndDelay\' in table \'GameInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGameInfo.EndDelayColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SpawnTime {
                get {
                    try {
                        return ((int)(this[this.tableGameInfo.SpawnTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SpawnTime\' in table \'GameInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGameInfo.SpawnTimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ManDownTime {
                get {
                    try {
                        return ((int)(this[this.tableGameInfo.ManDownTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ManDownTime\' in table \'GameInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGameInfo.ManDownTimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int TicketRatio {
                get {
                    try {
                        return ((int)(this[this.tableGameInfo.TicketRatioColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TicketRatio\' in table \'GameInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGameInfo.TicketRatioColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int RoundsPerMap {
                get {
                    try {
                        return ((int)(this[this.tableGameInfo.RoundsPerMapColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RoundsPerMap\' in table \'GameInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGameInfo.RoundsPerMapColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int TimeLimit {
                get {
                    try {
                        return ((int)(this[this.tableGameInfo.TimeLimitColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TimeLimit\' in table \'GameInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGameInfo.TimeLimitColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ScoreLimit {
                get {
                    try {
                        return ((int)(this[this.tableGameInfo.ScoreLimitColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ScoreLimit\' in table \'GameInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGameInfo.ScoreLimitColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SoldierFF {
                get {
                    try {
                        return ((int)(this[this.tableGameInfo.SoldierFFColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SoldierFF\' in table \'GameInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGameInfo.SoldierFFColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VehicleFF {
                get {
                    try {
                        return ((int)(this[this.tableGameInfo.VehicleFFColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'VehicleFF\' in table \'GameInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGameInfo.VehicleFFColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SoldierFFSplash {
                get {
                    try {
                        return ((int)(this[this.tableGameInfo.SoldierFFSplashColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SoldierFFSplash\' in table \'GameInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGameInfo.SoldierFFSplashColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VehicleFFSplash {
                get {
                    try {
                        return ((int)(this[this.tableGameInfo.VehicleFFSplashColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'VehicleFFSplash\' in table \'GameInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGameInfo.VehicleFFSplashColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool TKPunishEnabled {
                get {
                    try {
                        return ((bool)(this[this.tableGameInfo.TKPunishEnabledColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TKPunishEnabled\' in table \'GameInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGameInfo.TKPunishEnabledColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int TKsToKick {
                get {
                    try {
                        return ((int)(this[this.tableGameInfo.TKsToKickColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TKsToKick\' in table \'GameInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGameInfo.TKsToKickColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool TKPunishByDefault {
                get {
                    try {
                        return ((bool)(this[this.tableGameInfo.TKPunishByDefaultColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TKPunishByDefault\' in table \'GameInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGameInfo.TKPunishByDefaultColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool VotingEnabled {
                get {
                    try {
                        return ((bool)(this[this.tableGameInfo.VotingEnabledColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'VotingEnabled\' in table \'GameInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGameInfo.VotingEnabledColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VoteTime {
                get {
                    try {
                        return ((int)(this[this.tableGameInfo.VoteTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'VoteTime\' in table \'GameInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGameInfo.VoteTimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MinPlayersVote {
                get {
                    try {
                        return ((int)(this[this.tableGameInfo.MinPlayersVoteColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MinPlayersVote\' in table \'GameInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGameInfo.MinPlayersVoteColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int RestartMapDelay {
                get {
                    try {
                        return ((int)(this[this.tableGameInfo.RestartMapDelayColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RestartMapDelay\' in table \'GameInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGameInfo.RestartMapDelayColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool AutoBalanceEnabled {
                get {
                    try {
                        return ((bool)(this[this.tableGameInfo.AutoBalanceEnabledColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AutoBalanceEnabled\' in table \'GameInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGameInfo.AutoBalanceEnabledColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int TeamRatioPercent {
                get {
                    try {
                        return ((int)(this[this.tableGameInfo.TeamRatioPercentColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TeamRatioPercent\' in table \'GameInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGameInfo.TeamRatioPercentColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool AutoRecordDemo {
                get {
                    try {
                        return ((bool)(this[this.tableGameInfo.AutoRecordDemoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AutoRecordDemo\' in table \'GameInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGameInfo.AutoRecordDemoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DemoIndexURL {
                get {
                    try {
                        return ((string)(this[this.tableGameInfo.DemoIndexURLColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DemoIndexURL\' in table \'GameInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGameInfo.DemoIndexURLColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DemoDownloadURL {
                get {
                    try {
                        return ((string)(this[this.tableGameInfo.DemoDownloadURLColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DemoDownloadURL\' in table \'GameInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGameInfo.DemoDownloadURLColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AutoDemoHook {
                get {
                    try {
                        return ((string)(this[this.tableGameInfo.AutoDemoHookColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AutoDemoHook\' in table \'GameInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGameInfo.AutoDemoHookColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AdminScript {
                get {
                    try {
                        return ((string)(this[this.tableGameInfo.AdminScriptColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AdminScript\' in table \'GameInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGameInfo.AdminScriptColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SponsorText {
                get {
                    try {
                        return ((string)(this[this.tableGameInfo.SponsorTextColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SponsorText\' in table \'GameInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGameInfo.SponsorTextColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SponsorLogoURL {
                get {
                    try {
                        return ((string)(this[this.tableGameInfo.SponsorLogoURLColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SponsorLogoURL\' in table \'GameInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGameInfo.SponsorLogoURLColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WelcomeMessage {
                get {
                    try {
                        return ((string)(this[this.tableGameInfo.WelcomeMessageColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WelcomeMessage\' in table \'GameInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGameInfo.WelcomeMessageColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BandwidthChoke {
                get {
                    try {
                        return ((string)(this[this.tableGameInfo.BandwidthChokeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BandwidthChoke\' in table \'GameInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGameInfo.BandwidthChokeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int EndOfRoundDelay {
                get {
                    try {
                        return ((int)(this[this.tableGameInfo.EndOfRoundDelayColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EndOfRoundDelay\' in table \'GameInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGameInfo.EndOfRoundDelayColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CommunityLogoURL {
                get {
                    try {
                        return ((string)(this[this.tableGameInfo.CommunityLogoURLColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CommunityLogoURL\' in table \'GameInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGameInfo.CommunityLogoURLColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int NotEnoughPlayersRestartDelay {
                get {
                    try {
                        return ((int)(this[this.tableGameInfo.NotEnoughPlayersRestartDelayColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'NotEnoughPlayersRestartDelay\' in table \'GameInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGameInfo.NotEnoughPlayersRestartDelayColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool UseGlobalRank {
                get {
                    try {
                        return ((bool)(this[this.tableGameInfo.UseGlobalRankColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'UseGlobalRank\' in table \'GameInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGameInfo.UseGlobalRankColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool UseGlobalUnlocks {
                get {
                    try {
                        return ((bool)(this[this.tableGameInfo.UseGlobalUnlocksColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'UseGlobalUnlocks\' in table \'GameInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGameInfo.UseGlobalUnlocksColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int RadioSpamInterval {
                get {
                    try {
                        return ((int)(this[this.tableGameInfo.RadioSpamIntervalColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RadioSpamInterval\' in table \'GameInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGameInfo.RadioSpamIntervalColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int RadioMaxSpamFlagCount {
                get {
                    try {
                        return ((int)(this[this.tableGameInfo.RadioMaxSpamFlagCountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RadioMaxSpamFlagCount\' in table \'GameInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGameInfo.RadioMaxSpamFlagCountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int RadioBlockedDurationTime {
                get {
                    try {
                        return ((int)(this[this.tableGameInfo.RadioBlockedDurationTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'RadioBlockedDurationTime\' in table \'GameInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGameInfo.RadioBlockedDurationTimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DemoQuality {
                get {
                    try {
                        return ((int)(this[this.tableGameInfo.DemoQualityColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DemoQuality\' in table \'GameInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGameInfo.DemoQualityColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Ranked {
                get {
                    try {
                        return ((bool)(this[this.tableGameInfo.RankedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Ranked\' in table \'GameInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGameInfo.RankedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ReservedSlots {
                get {
                    try {
                        return ((int)(this[this.tableGameInfo.ReservedSlotsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ReservedSlots\' in table \'GameInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGameInfo.ReservedSlotsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Mod {
                get {
                    try {
                        return ((string)(this[this.tableGameInfo.ModColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Mod\' in table \'GameInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGameInfo.ModColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MinesFF {
                get {
                    try {
                        return ((int)(this[this.tableGameInfo.MinesFFColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MinesFF\' in table \'GameInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGameInfo.MinesFFColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ShowTKPunishAnnouncements {
                get {
                    try {
                        return ((int)(this[this.tableGameInfo.ShowTKPunishAnnouncementsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ShowTKPunishAnnouncements\' in table \'GameInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGameInfo.ShowTKPunishAnnouncementsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomCommands {
                get {
                    try {
                        return ((string)(this[this.tableGameInfo.CustomCommandsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CustomCommands\' in table \'GameInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGameInfo.CustomCommandsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int CoopBotCount {
                get {
                    try {
                        return ((int)(this[this.tableGameInfo.CoopBotCountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CoopBotCount\' in table \'GameInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGameInfo.CoopBotCountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int CoopBotRatio {
                get {
                    try {
                        return ((int)(this[this.tableGameInfo.CoopBotRatioColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CoopBotRatio\' in table \'GameInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGameInfo.CoopBotRatioColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int CoopBotDifficulty {
                get {
                    try {
                        return ((int)(this[this.tableGameInfo.CoopBotDifficultyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CoopBotDifficulty\' in table \'GameInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGameInfo.CoopBotDifficultyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool VotingEnableTeamOnly {
                get {
                    try {
                        return ((bool)(this[this.tableGameInfo.VotingEnableTeamOnlyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'VotingEnableTeamOnly\' in table \'GameInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGameInfo.VotingEnableTeamOnlyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool InfantryOnly {
                get {
                    try {
                        return ((bool)(this[this.tableGameInfo.InfantryOnlyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'InfantryOnly\' in table \'GameInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGameInfo.InfantryOnlyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool MaxRank {
                get {
                    try {
                        return ((bool)(this[this.tableGameInfo.MaxRankColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MaxRank\' in table \'GameInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGameInfo.MaxRankColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool UnlockLevelMin {
                get {
                    try {
                        return ((bool)(this[this.tableGameInfo.UnlockLevelMinColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'UnlockLevelMin\' in table \'GameInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGameInfo.UnlockLevelMinColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short UnlockLevelMax {
                get {
                    try {
                        return ((short)(this[this.tableGameInfo.UnlockLevelMaxColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'UnlockLevelMax\' in table \'GameInfo\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableGameInfo.UnlockLevelMaxColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsServerNameNull() {
                return this.IsNull(this.tableGameInfo.ServerNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetServerNameNull() {
                this[this.tableGameInfo.ServerNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsServerPasswordNull() {
                return this.IsNull(this.tableGameInfo.ServerPasswordColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetServerPasswordNull() {
                this[this.tableGameInfo.ServerPasswordColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAllowFreeCamNull() {
                return this.IsNull(this.tableGameInfo.AllowFreeCamColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAllowFreeCamNull() {
                this[this.tableGameInfo.AllowFreeCamColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAllowExternalViewsNull() {
                return this.IsNull(this.tableGameInfo.AllowExternalViewsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAllowExternalViewsNull() {
                this[this.tableGameInfo.AllowExternalViewsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAllowNoseCamNull() {
                return this.IsNull(this.tableGameInfo.AllowNoseCamColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAllowNoseCamNull() {
                this[this.tableGameInfo.AllowNoseCamColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsShowHitIndicatorNull() {
                return this.IsNull(this.tableGameInfo.ShowHitIndicatorColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetShowHitIndicatorNull() {
                this[this.tableGameInfo.ShowHitIndicatorColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDeathCamTypeNull() {
                return this.IsNull(this.tableGameInfo.DeathCamTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDeathCamTypeNull() {
                this[this.tableGameInfo.DeathCamTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMaxPlayersNull() {
                return this.IsNull(this.tableGameInfo.MaxPlayersColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMaxPlayersNull() {
                this[this.tableGameInfo.MaxPlayersColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPlayersToStartNull() {
                return this.IsNull(this.tableGameInfo.PlayersToStartColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPlayersToStartNull() {
                this[this.tableGameInfo.PlayersToStartColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStartDelayNull() {
                return this.IsNull(this.tableGameInfo.StartDelayColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStartDelayNull() {
                this[this.tableGameInfo.StartDelayColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEndDelayNull() {
                return this.IsNull(this.tableGameInfo.EndDelayColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEndDelayNull() {
                this[this.tableGameInfo.EndDelayColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSpawnTimeNull() {
                return this.IsNull(this.tableGameInfo.SpawnTimeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSpawnTimeNull() {
                this[this.tableGameInfo.SpawnTimeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsManDownTimeNull() {
                return this.IsNull(this.tableGameInfo.ManDownTimeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetManDownTimeNull() {
                this[this.tableGameInfo.ManDownTimeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTicketRatioNull() {
                return this.IsNull(this.tableGameInfo.TicketRatioColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTicketRatioNull() {
                this[this.tableGameInfo.TicketRatioColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRoundsPerMapNull() {
                return this.IsNull(this.tableGameInfo.RoundsPerMapColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRoundsPerMapNull() {
                this[this.tableGameInfo.RoundsPerMapColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTimeLimitNull() {
                return this.IsNull(this.tableGameInfo.TimeLimitColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTimeLimitNull() {
                this[this.tableGameInfo.TimeLimitColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsScoreLimitNull() {
                return this.IsNull(this.tableGameInfo.ScoreLimitColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetScoreLimitNull() {
                this[this.tableGameInfo.ScoreLimitColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSoldierFFNull() {
                return this.IsNull(this.tableGameInfo.SoldierFFColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSoldierFFNull() {
                this[this.tableGameInfo.SoldierFFColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVehicleFFNull() {
                return this.IsNull(this.tableGameInfo.VehicleFFColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVehicleFFNull() {
                this[this.tableGameInfo.VehicleFFColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSoldierFFSplashNull() {
                return this.IsNull(this.tableGameInfo.SoldierFFSplashColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSoldierFFSplashNull() {
                this[this.tableGameInfo.SoldierFFSplashColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVehicleFFSplashNull() {
                return this.IsNull(this.tableGameInfo.VehicleFFSplashColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVehicleFFSplashNull() {
                this[this.tableGameInfo.VehicleFFSplashColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTKPunishEnabledNull() {
                return this.IsNull(this.tableGameInfo.TKPunishEnabledColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTKPunishEnabledNull() {
                this[this.tableGameInfo.TKPunishEnabledColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTKsToKickNull() {
                return this.IsNull(this.tableGameInfo.TKsToKickColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTKsToKickNull() {
                this[this.tableGameInfo.TKsToKickColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTKPunishByDefaultNull() {
                return this.IsNull(this.tableGameInfo.TKPunishByDefaultColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTKPunishByDefaultNull() {
                this[this.tableGameInfo.TKPunishByDefaultColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVotingEnabledNull() {
                return this.IsNull(this.tableGameInfo.VotingEnabledColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVotingEnabledNull() {
                this[this.tableGameInfo.VotingEnabledColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVoteTimeNull() {
                return this.IsNull(this.tableGameInfo.VoteTimeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVoteTimeNull() {
                this[this.tableGameInfo.VoteTimeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMinPlayersVoteNull() {
                return this.IsNull(this.tableGameInfo.MinPlayersVoteColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMinPlayersVoteNull() {
                this[this.tableGameInfo.MinPlayersVoteColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRestartMapDelayNull() {
                return this.IsNull(this.tableGameInfo.RestartMapDelayColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRestartMapDelayNull() {
                this[this.tableGameInfo.RestartMapDelayColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAutoBalanceEnabledNull() {
                return this.IsNull(this.tableGameInfo.AutoBalanceEnabledColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAutoBalanceEnabledNull() {
                this[this.tableGameInfo.AutoBalanceEnabledColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTeamRatioPercentNull() {
                return this.IsNull(this.tableGameInfo.TeamRatioPercentColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTeamRatioPercentNull() {
                this[this.tableGameInfo.TeamRatioPercentColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAutoRecordDemoNull() {
                return this.IsNull(this.tableGameInfo.AutoRecordDemoColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAutoRecordDemoNull() {
                this[this.tableGameInfo.AutoRecordDemoColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDemoIndexURLNull() {
                return this.IsNull(this.tableGameInfo.DemoIndexURLColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDemoIndexURLNull() {
                this[this.tableGameInfo.DemoIndexURLColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDemoDownloadURLNull() {
                return this.IsNull(this.tableGameInfo.DemoDownloadURLColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDemoDownloadURLNull() {
                this[this.tableGameInfo.DemoDownloadURLColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAutoDemoHookNull() {
                return this.IsNull(this.tableGameInfo.AutoDemoHookColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAutoDemoHookNull() {
                this[this.tableGameInfo.AutoDemoHookColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAdminScriptNull() {
                return this.IsNull(this.tableGameInfo.AdminScriptColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAdminScriptNull() {
                this[this.tableGameInfo.AdminScriptColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSponsorTextNull() {
                return this.IsNull(this.tableGameInfo.SponsorTextColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSponsorTextNull() {
                this[this.tableGameInfo.SponsorTextColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSponsorLogoURLNull() {
                return this.IsNull(this.tableGameInfo.SponsorLogoURLColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSponsorLogoURLNull() {
                this[this.tableGameInfo.SponsorLogoURLColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWelcomeMessageNull() {
                return this.IsNull(this.tableGameInfo.WelcomeMessageColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWelcomeMessageNull() {
                this[this.tableGameInfo.WelcomeMessageColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBandwidthChokeNull() {
                return this.IsNull(this.tableGameInfo.BandwidthChokeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBandwidthChokeNull() {
                this[this.tableGameInfo.BandwidthChokeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEndOfRoundDelayNull() {
                return this.IsNull(this.tableGameInfo.EndOfRoundDelayColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEndOfRoundDelayNull() {
                this[this.tableGameInfo.EndOfRoundDelayColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCommunityLogoURLNull() {
                return this.IsNull(this.tableGameInfo.CommunityLogoURLColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCommunityLogoURLNull() {
                this[this.tableGameInfo.CommunityLogoURLColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNotEnoughPlayersRestartDelayNull() {
                return this.IsNull(this.tableGameInfo.NotEnoughPlayersRestartDelayColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNotEnoughPlayersRestartDelayNull() {
                this[this.tableGameInfo.NotEnoughPlayersRestartDelayColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUseGlobalRankNull() {
                return this.IsNull(this.tableGameInfo.UseGlobalRankColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUseGlobalRankNull() {
                this[this.tableGameInfo.UseGlobalRankColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUseGlobalUnlocksNull() {
                return this.IsNull(this.tableGameInfo.UseGlobalUnlocksColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUseGlobalUnlocksNull() {
                this[this.tableGameInfo.UseGlobalUnlocksColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRadioSpamIntervalNull() {
                return this.IsNull(this.tableGameInfo.RadioSpamIntervalColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRadioSpamIntervalNull() {
                this[this.tableGameInfo.RadioSpamIntervalColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRadioMaxSpamFlagCountNull() {
                return this.IsNull(this.tableGameInfo.RadioMaxSpamFlagCountColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRadioMaxSpamFlagCountNull() {
                this[this.tableGameInfo.RadioMaxSpamFlagCountColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRadioBlockedDurationTimeNull() {
                return this.IsNull(this.tableGameInfo.RadioBlockedDurationTimeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRadioBlockedDurationTimeNull() {
                this[this.tableGameInfo.RadioBlockedDurationTimeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDemoQualityNull() {
                return this.IsNull(this.tableGameInfo.DemoQualityColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDemoQualityNull() {
                this[this.tableGameInfo.DemoQualityColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRankedNull() {
                return this.IsNull(this.tableGameInfo.RankedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRankedNull() {
                this[this.tableGameInfo.RankedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsReservedSlotsNull() {
                return this.IsNull(this.tableGameInfo.ReservedSlotsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetReservedSlotsNull() {
                this[this.tableGameInfo.ReservedSlotsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsModNull() {
                return this.IsNull(this.tableGameInfo.ModColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetModNull() {
                this[this.tableGameInfo.ModColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMinesFFNull() {
                return this.IsNull(this.tableGameInfo.MinesFFColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMinesFFNull() {
                this[this.tableGameInfo.MinesFFColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsShowTKPunishAnnouncementsNull() {
                return this.IsNull(this.tableGameInfo.ShowTKPunishAnnouncementsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetShowTKPunishAnnouncementsNull() {
                this[this.tableGameInfo.ShowTKPunishAnnouncementsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCustomCommandsNull() {
                return this.IsNull(this.tableGameInfo.CustomCommandsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCustomCommandsNull() {
                this[this.tableGameInfo.CustomCommandsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCoopBotCountNull() {
                return this.IsNull(this.tableGameInfo.CoopBotCountColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCoopBotCountNull() {
                this[this.tableGameInfo.CoopBotCountColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCoopBotRatioNull() {
                return this.IsNull(this.tableGameInfo.CoopBotRatioColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCoopBotRatioNull() {
                this[this.tableGameInfo.CoopBotRatioColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCoopBotDifficultyNull() {
                return this.IsNull(this.tableGameInfo.CoopBotDifficultyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCoopBotDifficultyNull() {
                this[this.tableGameInfo.CoopBotDifficultyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVotingEnableTeamOnlyNull() {
                return this.IsNull(this.tableGameInfo.VotingEnableTeamOnlyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVotingEnableTeamOnlyNull() {
                this[this.tableGameInfo.VotingEnableTeamOnlyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInfantryOnlyNull() {
                return this.IsNull(this.tableGameInfo.InfantryOnlyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInfantryOnlyNull() {
                this[this.tableGameInfo.InfantryOnlyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMaxRankNull() {
                return this.IsNull(this.tableGameInfo.MaxRankColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMaxRankNull() {
                this[this.tableGameInfo.MaxRankColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUnlockLevelMinNull() {
                return this.IsNull(this.tableGameInfo.UnlockLevelMinColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUnlockLevelMinNull() {
                this[this.tableGameInfo.UnlockLevelMinColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUnlockLevelMaxNull() {
                return this.IsNull(this.tableGameInfo.UnlockLevelMaxColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUnlockLevelMaxNull() {
                this[this.tableGameInfo.UnlockLevelMaxColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRowChangeEvent.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class GameInfoRowChangeEvent : global::System.EventArgs {
            
            private GameInfoRow eventRow;

            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public GameInfoRowChangeEvent(GameInfoRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public GameInfoRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        public delegate void GameInfoRowChangeEventHandler(object sender, GameInfoRowChangeEvent e);
    }
}

#pragma warning restore 1591
