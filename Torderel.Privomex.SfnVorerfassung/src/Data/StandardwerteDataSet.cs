/*
 * Typed DataSet with one client's master data (clients, configuration groups, employees, absence keys,
 * working-time models with their breaks, holiday types, holidays, database version), written in the
 * shape the Visual Studio DataSet designer gives it. Columns follow Schema/sfnDB.sql. DataSet-only
 * columns: StandardArbeitszeit.Selected and the display columns Mitarbeiter.PersNrMitName and
 * Mitarbeiter.NameVornamePersNr. Only the model-to-break relation carries a constraint (deleting a model
 * deletes its breaks); the other relations only link rows, so a table may be filled on its own.
 * SfnDataTable and SfnDataRow, the base classes of both typed DataSets, are at the end of this file.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Torderel.Privomex.SfnVorerfassung
{
    public partial class StandardwerteDataSet : DataSet
    {
        /// <summary>
        /// The tables have to be added before the relations. Each relation reaches its columns
        /// through the typed properties, and those properties look the table up by name in Tables.
        /// A table that was not yet added would come back as null, and the relation line would fail
        /// with a null reference.
        /// </summary>
        public StandardwerteDataSet()
        {
            BeginInit();
            DataSetName = "StandardwerteDataSet";
            Namespace = "http://tempuri.org/StandardwerteDataSet.xsd";
            Tables.Add(new MandantDataTable());
            Tables.Add(new KonfigurationsgruppenDataTable());
            Tables.Add(new MitarbeiterDataTable());
            Tables.Add(new AusfallschluesselDataTable());
            Tables.Add(new StandardArbeitszeitDataTable());
            Tables.Add(new StandardPauseDataTable());
            Tables.Add(new FeiertagartDataTable());
            Tables.Add(new FeiertagDataTable());
            Tables.Add(new VersionDataTable());
            // A relation built with false adds no UniqueConstraint or ForeignKeyConstraint. An
            // employee may therefore point to a configuration group that is not loaded, and its
            // KonfigurationsgruppenRow property then returns null instead of the load failing.
            Relations.Add(new DataRelation("FK_Konfigurationsgruppen_Mitarbeiter", Konfigurationsgruppen.Columns["KonfigurationsgruppenID"], Mitarbeiter.Columns["FK_KonfigurationsgruppenID"], false));
            Relations.Add(new DataRelation("FK_Konfigurationsgruppen_Feiertagart", Konfigurationsgruppen.Columns["KonfigurationsgruppenID"], Feiertagart.Columns["FK_KonfigurationsgruppenID"], false));
            // Like the two relations above, this one only links rows. GetFeiertagRows on a holiday
            // type finds the Feiertag rows whose FK_FeiertagartID equals that type's ID, and
            // holidays of a type that is not loaded stay in the table unlinked.
            Relations.Add(new DataRelation("FK_Feiertagart_Feiertag", Feiertagart.Columns["FeiertagartID"], Feiertag.Columns["FK_FeiertagartID"], false));
            // With constraint: deleting a model deletes its breaks (cascade).
            Relations.Add(new DataRelation("FK_StandardArbeitszeit_StandardPause", StandardArbeitszeit.Columns["StandardArbeitszeitID"], StandardPause.Columns["FK_StandardArbeitszeit"], true));
            // The model-to-break relation above also cascades key changes: giving a model a new
            // StandardArbeitszeitID rewrites FK_StandardArbeitszeit in its breaks. While
            // EnforceConstraints is on, a break whose model row is missing is rejected, so
            // StandardArbeitszeit must hold its rows before StandardPause is filled.
            EndInit();
        }

        /// <summary>
        /// Each property looks its table up by name on every call. The cast holds because the
        /// constructor added a table of exactly this type under that name.
        /// </summary>
        public MandantDataTable Mandant { get { return (MandantDataTable)Tables["Mandant"]; } }
        public KonfigurationsgruppenDataTable Konfigurationsgruppen { get { return (KonfigurationsgruppenDataTable)Tables["Konfigurationsgruppen"]; } }
        public MitarbeiterDataTable Mitarbeiter { get { return (MitarbeiterDataTable)Tables["Mitarbeiter"]; } }
        public AusfallschluesselDataTable Ausfallschluessel { get { return (AusfallschluesselDataTable)Tables["Ausfallschluessel"]; } }
        public StandardArbeitszeitDataTable StandardArbeitszeit { get { return (StandardArbeitszeitDataTable)Tables["StandardArbeitszeit"]; } }
        public StandardPauseDataTable StandardPause { get { return (StandardPauseDataTable)Tables["StandardPause"]; } }
        public FeiertagartDataTable Feiertagart { get { return (FeiertagartDataTable)Tables["Feiertagart"]; } }
        public FeiertagDataTable Feiertag { get { return (FeiertagDataTable)Tables["Feiertag"]; } }
        public VersionDataTable Version { get { return (VersionDataTable)Tables["Version"]; } }

        public partial class MandantDataTable : SfnDataTable<MandantRow>
        {
            /// <summary>
            /// BeraterNr, MandantenNr and the key MandantenID are not nullable and have no default.
            /// A row from NewMandantRow holds DBNull in them until they are set, and Rows.Add
            /// rejects the row if any of them is still unset.
            /// </summary>
            public MandantDataTable() : base("Mandant")
            {
                BeginInit();
                AddColumn("MandantenID", typeof(Guid), false);
                AddColumn("Mandantenname", typeof(string), true);
                AddColumn("BeraterNr", typeof(int), false);
                AddColumn("MandantenNr", typeof(int), false);
                AddColumn("Anwendung", typeof(string), true);
                // The two flags default to false, so a new row is valid without setting them. The
                // false still takes effect because AddColumn skips a default only when it is null,
                // and a boxed false is not null.
                AddColumn("Kostenstellen", typeof(bool), false, false);
                AddColumn("TagesgenaueUeStd", typeof(bool), false, false);
                // The primary key also makes MandantenID unique and not nullable. Rows.Find in
                // FindByMandantenID depends on it, and a second row with the same Guid is
                // rejected.
                PrimaryKey = new DataColumn[] { Columns["MandantenID"] };
                EndInit();
            }
            public MandantRow NewMandantRow() { return (MandantRow)NewRow(); }
            public void AddMandantRow(MandantRow row) { Rows.Add(row); }
            /// <summary>
            /// Rows.Find returns null when no row has this key.
            /// </summary>
            public MandantRow FindByMandantenID(Guid MandantenID) { return (MandantRow)Rows.Find(MandantenID); }
            /// <summary>The client with these numbers for this application (LODAS or Lohn und Gehalt), or null.</summary>
            public MandantRow FindByBeraterAndMandant(int berater, int mandant, string anwendung)
            {
                // This is a linear scan in row order that returns the first match. The RowState
                // test comes first because reading BeraterNr of a deleted row throws, and && stops
                // before that read. Anwendung is compared as the raw cell through Equals, so a row
                // holding DBNull there is skipped instead of throwing as the Anwendung property
                // would. A null argument matches no row, since DBNull.Value does not equal null.
                // Example: (1234, 5, "X") finds only a live row with BeraterNr 1234, MandantenNr 5
                // and Anwendung "X".
                return this.FirstOrDefault(r => r.RowState != DataRowState.Deleted && r.BeraterNr == berater && r.MandantenNr == mandant && Equals(r["Anwendung"], anwendung));
            }
            /// <summary>
            /// The DataTable calls this whenever it creates a row, both for NewRow and for rows
            /// loaded by Fill. Every row of this table is therefore a MandantRow, and the casts in
            /// NewMandantRow, FindByMandantenID and the typed enumeration hold.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new MandantRow(builder); }
        }

        public partial class MandantRow : SfnDataRow
        {
            internal MandantRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// Columns that are not nullable are read with a direct cast. The nullable
            /// Mandantenname and Anwendung go through Get, which throws StrongTypingException on
            /// DBNull instead of returning null. This row class has no Is...Null method, so callers
            /// test the cell for DBNull.Value before using those properties.
            /// </summary>
            public Guid MandantenID { get { return (Guid)this["MandantenID"]; } set { this["MandantenID"] = value; } }
            public string Mandantenname { get { return Get<string>("Mandantenname"); } set { this["Mandantenname"] = value; } }
            public int BeraterNr { get { return (int)this["BeraterNr"]; } set { this["BeraterNr"] = value; } }
            public int MandantenNr { get { return (int)this["MandantenNr"]; } set { this["MandantenNr"] = value; } }
            public string Anwendung { get { return Get<string>("Anwendung"); } set { this["Anwendung"] = value; } }
            public bool Kostenstellen { get { return (bool)this["Kostenstellen"]; } set { this["Kostenstellen"] = value; } }
            public bool TagesgenaueUeStd { get { return (bool)this["TagesgenaueUeStd"]; } set { this["TagesgenaueUeStd"] = value; } }
        }

        public partial class KonfigurationsgruppenDataTable : SfnDataTable<KonfigurationsgruppenRow>
        {
            /// <summary>
            /// FK_MandantenID is required, but no relation ties this table to Mandant. A group can
            /// therefore be loaded without its client row.
            /// </summary>
            public KonfigurationsgruppenDataTable() : base("Konfigurationsgruppen")
            {
                BeginInit();
                AddColumn("KonfigurationsgruppenID", typeof(Guid), false);
                AddColumn("Bezeichnung", typeof(string), true);
                AddColumn("FK_MandantenID", typeof(Guid), false);
                PrimaryKey = new DataColumn[] { Columns["KonfigurationsgruppenID"] };
                EndInit();
            }
            public KonfigurationsgruppenRow NewKonfigurationsgruppenRow() { return (KonfigurationsgruppenRow)NewRow(); }
            public void AddKonfigurationsgruppenRow(KonfigurationsgruppenRow row) { Rows.Add(row); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new KonfigurationsgruppenRow(builder); }
        }

        public partial class KonfigurationsgruppenRow : SfnDataRow
        {
            internal KonfigurationsgruppenRow(DataRowBuilder rb) : base(rb) { }
            public Guid KonfigurationsgruppenID { get { return (Guid)this["KonfigurationsgruppenID"]; } set { this["KonfigurationsgruppenID"] = value; } }
            public string Bezeichnung { get { return Get<string>("Bezeichnung"); } set { this["Bezeichnung"] = value; } }
            public Guid FK_MandantenID { get { return (Guid)this["FK_MandantenID"]; } set { this["FK_MandantenID"] = value; } }
            /// <summary>
            /// Call this before the Bezeichnung getter, which throws on DBNull.
            /// </summary>
            public bool IsBezeichnungNull() { return IsNull("Bezeichnung"); }
            /// <summary>
            /// Returns the holiday types whose FK_KonfigurationsgruppenID equals this group's ID,
            /// or an empty array when none are loaded. The cast to FeiertagartRow[] works because
            /// GetChildRows creates the array with the child table's row type from GetRowType.
            /// </summary>
            public FeiertagartRow[] GetFeiertagartRows() { return (FeiertagartRow[])GetChildRows(Table.ChildRelations["FK_Konfigurationsgruppen_Feiertagart"]); }
        }

        public partial class MitarbeiterDataTable : SfnDataTable<MitarbeiterRow>
        {
            public MitarbeiterDataTable() : base("Mitarbeiter")
            {
                BeginInit();
                AddColumn("PersID", typeof(Guid), false);
                AddColumn("PersNr", typeof(int), false);
                AddColumn("Name", typeof(string), true);
                AddColumn("Vorname", typeof(string), true);
                AddColumn("FK_MandantenID", typeof(Guid), false);
                // The group reference is required even though the relation to
                // Konfigurationsgruppen carries no constraint. A Guid of a group that is not
                // loaded is accepted.
                AddColumn("FK_KonfigurationsgruppenID", typeof(Guid), false);
                // There are twelve nullable monthly values. Each getter throws on DBNull, and this
                // row class has no Is...Null check for them, so callers test the cell itself.
                AddColumn("Soll_Jan", typeof(double), true);
                AddColumn("Soll_Feb", typeof(double), true);
                AddColumn("Soll_Maerz", typeof(double), true);
                AddColumn("Soll_April", typeof(double), true);
                AddColumn("Soll_Mai", typeof(double), true);
                AddColumn("Soll_Juni", typeof(double), true);
                AddColumn("Soll_Juli", typeof(double), true);
                AddColumn("Soll_Aug", typeof(double), true);
                AddColumn("Soll_Sep", typeof(double), true);
                AddColumn("Soll_Okt", typeof(double), true);
                AddColumn("Soll_Nov", typeof(double), true);
                AddColumn("Soll_Dez", typeof(double), true);
                // Both display columns are computed from the row and are not in
                // MitarbeiterColumns, so the adapters never read or write them. IsNull turns a
                // missing name part into empty text. Example: PersNr 42, Name "Muster" and Vorname
                // DBNull give "42 Muster, " here and "Muster,  42" in the next column.
                Columns.Add(new DataColumn("PersNrMitName", typeof(string), "Convert(PersNr, 'System.String') + ' ' + IsNull(Name, '') + ', ' + IsNull(Vorname, '')", MappingType.Element));
                Columns.Add(new DataColumn("NameVornamePersNr", typeof(string), "IsNull(Name, '') + ', ' + IsNull(Vorname, '') + ' ' + Convert(PersNr, 'System.String')", MappingType.Element));
                PrimaryKey = new DataColumn[] { Columns["PersID"] };
                EndInit();
            }
            /// <summary>
            /// Both properties return the live DataColumn objects, looked up by name on each call.
            /// </summary>
            public DataColumn PersIDColumn { get { return Columns["PersID"]; } }
            public DataColumn PersNrColumn { get { return Columns["PersNr"]; } }
            public MitarbeiterRow NewMitarbeiterRow() { return (MitarbeiterRow)NewRow(); }
            public void AddMitarbeiterRow(MitarbeiterRow row) { Rows.Add(row); }
            /// <summary>
            /// Rows.Find returns null when no row has this PersID.
            /// </summary>
            public MitarbeiterRow FindByPersID(Guid PersID) { return (MitarbeiterRow)Rows.Find(PersID); }
            /// <summary>The employee with this personnel number, or null.</summary>
            public MitarbeiterRow FindByPersNr(int persNr)
            {
                // The Equals on the boxed cell compares int values, so persNr 42 matches a cell
                // holding 42. PersNr carries no unique constraint here, so with duplicates the
                // first live row in table order wins. Deleted rows are skipped before their cell
                // is read.
                return this.FirstOrDefault(r => r.RowState != DataRowState.Deleted && Equals(r["PersNr"], persNr));
            }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new MitarbeiterRow(builder); }
        }

        public partial class MitarbeiterRow : SfnDataRow
        {
            internal MitarbeiterRow(DataRowBuilder rb) : base(rb) { }
            public Guid PersID { get { return (Guid)this["PersID"]; } set { this["PersID"] = value; } }
            public int PersNr { get { return (int)this["PersNr"]; } set { this["PersNr"] = value; } }
            public string Name { get { return Get<string>("Name"); } set { this["Name"] = value; } }
            public string Vorname { get { return Get<string>("Vorname"); } set { this["Vorname"] = value; } }
            public Guid FK_MandantenID { get { return (Guid)this["FK_MandantenID"]; } set { this["FK_MandantenID"] = value; } }
            public Guid FK_KonfigurationsgruppenID { get { return (Guid)this["FK_KonfigurationsgruppenID"]; } set { this["FK_KonfigurationsgruppenID"] = value; } }
            public double Soll_Jan { get { return Get<double>("Soll_Jan"); } set { this["Soll_Jan"] = value; } }
            public double Soll_Feb { get { return Get<double>("Soll_Feb"); } set { this["Soll_Feb"] = value; } }
            public double Soll_Maerz { get { return Get<double>("Soll_Maerz"); } set { this["Soll_Maerz"] = value; } }
            public double Soll_April { get { return Get<double>("Soll_April"); } set { this["Soll_April"] = value; } }
            public double Soll_Mai { get { return Get<double>("Soll_Mai"); } set { this["Soll_Mai"] = value; } }
            public double Soll_Juni { get { return Get<double>("Soll_Juni"); } set { this["Soll_Juni"] = value; } }
            public double Soll_Juli { get { return Get<double>("Soll_Juli"); } set { this["Soll_Juli"] = value; } }
            public double Soll_Aug { get { return Get<double>("Soll_Aug"); } set { this["Soll_Aug"] = value; } }
            public double Soll_Sep { get { return Get<double>("Soll_Sep"); } set { this["Soll_Sep"] = value; } }
            public double Soll_Okt { get { return Get<double>("Soll_Okt"); } set { this["Soll_Okt"] = value; } }
            public double Soll_Nov { get { return Get<double>("Soll_Nov"); } set { this["Soll_Nov"] = value; } }
            public double Soll_Dez { get { return Get<double>("Soll_Dez"); } set { this["Soll_Dez"] = value; } }
            /// <summary>
            /// Once PersNr is set, the expressions yield text even when both names are DBNull. Get
            /// therefore returns a string here rather than throwing.
            /// </summary>
            public string PersNrMitName { get { return Get<string>("PersNrMitName"); } }
            public string NameVornamePersNr { get { return Get<string>("NameVornamePersNr"); } }
            public bool IsNameNull() { return IsNull("Name"); }
            public bool IsVornameNull() { return IsNull("Vorname"); }
            /// <summary>
            /// The relation has no constraint, so this is null when FK_KonfigurationsgruppenID
            /// names a group that is not in Konfigurationsgruppen.
            /// </summary>
            public KonfigurationsgruppenRow KonfigurationsgruppenRow { get { return (KonfigurationsgruppenRow)GetParentRow(Table.ParentRelations["FK_Konfigurationsgruppen_Mitarbeiter"]); } }
        }

        public partial class AusfallschluesselDataTable : SfnDataTable<AusfallschluesselRow>
        {
            public AusfallschluesselDataTable() : base("Ausfallschluessel")
            {
                BeginInit();
                AddColumn("AusfallschluesselID", typeof(Guid), false);
                // Kennung is required and is read by direct cast, unlike the nullable Bezeichnung,
                // which needs IsBezeichnungNull first.
                AddColumn("Kennung", typeof(string), false);
                AddColumn("Bezeichnung", typeof(string), true);
                // Both flags default to false, so a new key row may be added without setting them.
                AddColumn("Pflichtschluessel", typeof(bool), false, false);
                AddColumn("Ueberstundenrelevant", typeof(bool), false, false);
                AddColumn("FK_MandantenID", typeof(Guid), false);
                PrimaryKey = new DataColumn[] { Columns["AusfallschluesselID"] };
                EndInit();
            }
            public DataColumn PflichtschluesselColumn { get { return Columns["Pflichtschluessel"]; } }
            public DataColumn FK_MandantenIDColumn { get { return Columns["FK_MandantenID"]; } }
            public AusfallschluesselRow NewAusfallschluesselRow() { return (AusfallschluesselRow)NewRow(); }
            public void AddAusfallschluesselRow(AusfallschluesselRow row) { Rows.Add(row); }
            /// <summary>The absence key with this code, or null.</summary>
            public AusfallschluesselRow FindByKennung(string kennung)
            {
                // Object.Equals on two strings compares their characters exactly, case included,
                // so "U" does not find "u". Kennung has no unique constraint, so the first live
                // row in table order is returned.
                return this.FirstOrDefault(r => r.RowState != DataRowState.Deleted && Equals(r["Kennung"], kennung));
            }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new AusfallschluesselRow(builder); }
        }

        public partial class AusfallschluesselRow : SfnDataRow
        {
            internal AusfallschluesselRow(DataRowBuilder rb) : base(rb) { }
            public Guid AusfallschluesselID { get { return (Guid)this["AusfallschluesselID"]; } set { this["AusfallschluesselID"] = value; } }
            public string Kennung { get { return (string)this["Kennung"]; } set { this["Kennung"] = value; } }
            public string Bezeichnung { get { return Get<string>("Bezeichnung"); } set { this["Bezeichnung"] = value; } }
            public bool Pflichtschluessel { get { return (bool)this["Pflichtschluessel"]; } set { this["Pflichtschluessel"] = value; } }
            public bool Ueberstundenrelevant { get { return (bool)this["Ueberstundenrelevant"]; } set { this["Ueberstundenrelevant"] = value; } }
            public Guid FK_MandantenID { get { return (Guid)this["FK_MandantenID"]; } set { this["FK_MandantenID"] = value; } }
            public bool IsBezeichnungNull() { return IsNull("Bezeichnung"); }
        }

        public partial class StandardArbeitszeitDataTable : SfnDataTable<StandardArbeitszeitRow>
        {
            public StandardArbeitszeitDataTable() : base("StandardArbeitszeit")
            {
                BeginInit();
                AddColumn("StandardArbeitszeitID", typeof(Guid), false);
                AddColumn("Bezeichnung", typeof(string), true);
                // Von and Bis are stored as text, not as times. Nothing in this table checks their
                // format or that Von comes before Bis.
                AddColumn("Von", typeof(string), false);
                AddColumn("Bis", typeof(string), false);
                // All seven weekday flags default to false, so a new model applies to no day until
                // a flag is set.
                AddColumn("Montag", typeof(bool), false, false);
                AddColumn("Dienstag", typeof(bool), false, false);
                AddColumn("Mittwoch", typeof(bool), false, false);
                AddColumn("Donnerstag", typeof(bool), false, false);
                AddColumn("Freitag", typeof(bool), false, false);
                AddColumn("Samstag", typeof(bool), false, false);
                AddColumn("Sonntag", typeof(bool), false, false);
                // FK_Ausfallschluessel is a required Guid but has no relation to
                // Ausfallschluessel. The key row is found separately, by its ID.
                AddColumn("FK_Ausfallschluessel", typeof(Guid), false);
                AddColumn("Kostenstelle", typeof(string), true);
                AddColumn("FK_MandantenID", typeof(Guid), false);
                // Selected is absent from StandardArbeitszeitColumns, so it is never saved. Rows
                // loaded by Fill take the column default and start as false.
                AddColumn("Selected", typeof(bool), false, false);
                PrimaryKey = new DataColumn[] { Columns["StandardArbeitszeitID"] };
                EndInit();
            }
            public DataColumn BezeichnungColumn { get { return Columns["Bezeichnung"]; } }
            public StandardArbeitszeitRow NewStandardArbeitszeitRow() { return (StandardArbeitszeitRow)NewRow(); }
            public void AddStandardArbeitszeitRow(StandardArbeitszeitRow row) { Rows.Add(row); }
            /// <summary>
            /// Rows.Find returns null when no model has this key.
            /// </summary>
            public StandardArbeitszeitRow FindByStandardArbeitszeitID(Guid StandardArbeitszeitID) { return (StandardArbeitszeitRow)Rows.Find(StandardArbeitszeitID); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new StandardArbeitszeitRow(builder); }
        }

        public partial class StandardArbeitszeitRow : SfnDataRow
        {
            internal StandardArbeitszeitRow(DataRowBuilder rb) : base(rb) { }
            public Guid StandardArbeitszeitID { get { return (Guid)this["StandardArbeitszeitID"]; } set { this["StandardArbeitszeitID"] = value; } }
            public string Bezeichnung { get { return Get<string>("Bezeichnung"); } set { this["Bezeichnung"] = value; } }
            public string Von { get { return (string)this["Von"]; } set { this["Von"] = value; } }
            public string Bis { get { return (string)this["Bis"]; } set { this["Bis"] = value; } }
            public bool Montag { get { return (bool)this["Montag"]; } set { this["Montag"] = value; } }
            public bool Dienstag { get { return (bool)this["Dienstag"]; } set { this["Dienstag"] = value; } }
            public bool Mittwoch { get { return (bool)this["Mittwoch"]; } set { this["Mittwoch"] = value; } }
            public bool Donnerstag { get { return (bool)this["Donnerstag"]; } set { this["Donnerstag"] = value; } }
            public bool Freitag { get { return (bool)this["Freitag"]; } set { this["Freitag"] = value; } }
            public bool Samstag { get { return (bool)this["Samstag"]; } set { this["Samstag"] = value; } }
            public bool Sonntag { get { return (bool)this["Sonntag"]; } set { this["Sonntag"] = value; } }
            public Guid FK_Ausfallschluessel { get { return (Guid)this["FK_Ausfallschluessel"]; } set { this["FK_Ausfallschluessel"] = value; } }
            public string Kostenstelle { get { return Get<string>("Kostenstelle"); } set { this["Kostenstelle"] = value; } }
            public Guid FK_MandantenID { get { return (Guid)this["FK_MandantenID"]; } set { this["FK_MandantenID"] = value; } }
            public bool Selected { get { return (bool)this["Selected"]; } set { this["Selected"] = value; } }
            public bool IsBezeichnungNull() { return IsNull("Bezeichnung"); }
            public bool IsKostenstelleNull() { return IsNull("Kostenstelle"); }
            /// <summary>
            /// Goes through the constraining relation, so it returns the breaks that the cascade on
            /// deleting this model would also delete. The array is empty when there are none.
            /// </summary>
            public StandardPauseRow[] GetStandardPauseRows() { return (StandardPauseRow[])GetChildRows(Table.ChildRelations["FK_StandardArbeitszeit_StandardPause"]); }
        }

        public partial class StandardPauseDataTable : SfnDataTable<StandardPauseRow>
        {
            public StandardPauseDataTable() : base("StandardPause")
            {
                BeginInit();
                AddColumn("StandardPauseID", typeof(Guid), false);
                // FK_StandardArbeitszeit is required. Through the relation's constraint, it must
                // also name a model present in StandardArbeitszeit.
                AddColumn("FK_StandardArbeitszeit", typeof(Guid), false);
                AddColumn("Von", typeof(string), false);
                AddColumn("Bis", typeof(string), false);
                PrimaryKey = new DataColumn[] { Columns["StandardPauseID"] };
                EndInit();
            }
            public StandardPauseRow NewStandardPauseRow() { return (StandardPauseRow)NewRow(); }
            public void AddStandardPauseRow(StandardPauseRow row) { Rows.Add(row); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new StandardPauseRow(builder); }
        }

        public partial class StandardPauseRow : SfnDataRow
        {
            internal StandardPauseRow(DataRowBuilder rb) : base(rb) { }
            public Guid StandardPauseID { get { return (Guid)this["StandardPauseID"]; } set { this["StandardPauseID"] = value; } }
            public Guid FK_StandardArbeitszeit { get { return (Guid)this["FK_StandardArbeitszeit"]; } set { this["FK_StandardArbeitszeit"] = value; } }
            public string Von { get { return (string)this["Von"]; } set { this["Von"] = value; } }
            public string Bis { get { return (string)this["Bis"]; } set { this["Bis"] = value; } }
        }

        public partial class FeiertagartDataTable : SfnDataTable<FeiertagartRow>
        {
            public FeiertagartDataTable() : base("Feiertagart")
            {
                BeginInit();
                AddColumn("FeiertagartID", typeof(Guid), false);
                AddColumn("Bezeichnung", typeof(string), true);
                // This table names its client column FK_MandantID, not FK_MandantenID.
                // FeiertagartTableAdapter filters on that name, and so does the holiday subquery
                // in FeiertagTableAdapter.
                AddColumn("FK_MandantID", typeof(Guid), false);
                AddColumn("FK_KonfigurationsgruppenID", typeof(Guid), false);
                PrimaryKey = new DataColumn[] { Columns["FeiertagartID"] };
                EndInit();
            }
            public FeiertagartRow NewFeiertagartRow() { return (FeiertagartRow)NewRow(); }
            public void AddFeiertagartRow(FeiertagartRow row) { Rows.Add(row); }
            /// <summary>
            /// Rows.Find returns null when no holiday type has this key.
            /// </summary>
            public FeiertagartRow FindByFeiertagartID(Guid FeiertagartID) { return (FeiertagartRow)Rows.Find(FeiertagartID); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new FeiertagartRow(builder); }
        }

        public partial class FeiertagartRow : SfnDataRow
        {
            internal FeiertagartRow(DataRowBuilder rb) : base(rb) { }
            public Guid FeiertagartID { get { return (Guid)this["FeiertagartID"]; } set { this["FeiertagartID"] = value; } }
            public string Bezeichnung { get { return Get<string>("Bezeichnung"); } set { this["Bezeichnung"] = value; } }
            public Guid FK_MandantID { get { return (Guid)this["FK_MandantID"]; } set { this["FK_MandantID"] = value; } }
            public Guid FK_KonfigurationsgruppenID { get { return (Guid)this["FK_KonfigurationsgruppenID"]; } set { this["FK_KonfigurationsgruppenID"] = value; } }
            public bool IsBezeichnungNull() { return IsNull("Bezeichnung"); }
            /// <summary>
            /// Returns the loaded holidays of this type, or an empty array.
            /// </summary>
            public FeiertagRow[] GetFeiertagRows() { return (FeiertagRow[])GetChildRows(Table.ChildRelations["FK_Feiertagart_Feiertag"]); }
        }

        public partial class FeiertagDataTable : SfnDataTable<FeiertagRow>
        {
            public FeiertagDataTable() : base("Feiertag")
            {
                BeginInit();
                AddColumn("FeiertagID", typeof(Guid), false);
                // Datum is a required DateTime and is the only non-key column of this table that
                // is not nullable.
                AddColumn("Datum", typeof(DateTime), false);
                AddColumn("Bezeichnung", typeof(string), true);
                AddColumn("FK_FeiertagartID", typeof(Guid), false);
                PrimaryKey = new DataColumn[] { Columns["FeiertagID"] };
                EndInit();
            }
            public FeiertagRow NewFeiertagRow() { return (FeiertagRow)NewRow(); }
            public void AddFeiertagRow(FeiertagRow row) { Rows.Add(row); }
            public FeiertagRow FindByFeiertagID(Guid FeiertagID) { return (FeiertagRow)Rows.Find(FeiertagID); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new FeiertagRow(builder); }
        }

        public partial class FeiertagRow : SfnDataRow
        {
            internal FeiertagRow(DataRowBuilder rb) : base(rb) { }
            public Guid FeiertagID { get { return (Guid)this["FeiertagID"]; } set { this["FeiertagID"] = value; } }
            public DateTime Datum { get { return (DateTime)this["Datum"]; } set { this["Datum"] = value; } }
            public string Bezeichnung { get { return Get<string>("Bezeichnung"); } set { this["Bezeichnung"] = value; } }
            public Guid FK_FeiertagartID { get { return (Guid)this["FK_FeiertagartID"]; } set { this["FK_FeiertagartID"] = value; } }
            public bool IsBezeichnungNull() { return IsNull("Bezeichnung"); }
        }

        public partial class VersionDataTable : SfnDataTable<VersionRow>
        {
            public VersionDataTable() : base("Version")
            {
                BeginInit();
                AddColumn("DbVersionTool", typeof(int), false);
                // The single column is also the key, so the table holds at most one row per
                // version number. There is no typed NewRow or Add helper, so rows go in through
                // NewRow and Rows.Add.
                PrimaryKey = new DataColumn[] { Columns["DbVersionTool"] };
                EndInit();
            }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new VersionRow(builder); }
        }

        public partial class VersionRow : SfnDataRow
        {
            internal VersionRow(DataRowBuilder rb) : base(rb) { }
            public int DbVersionTool { get { return (int)this["DbVersionTool"]; } set { this["DbVersionTool"] = value; } }
        }
    }

    /// <summary>
    /// Base of every typed table of the two DataSets: typed indexer and enumeration, typed row arrays
    /// from Select (through GetRowType), and the column helper.
    /// </summary>
    public abstract class SfnDataTable<TRow> : DataTable, IEnumerable<TRow> where TRow : DataRow
    {
        /// <summary>
        /// The name passed here is the TableName under which the DataSet properties find the table.
        /// </summary>
        protected SfnDataTable(string tableName) : base(tableName) { }

        /// <summary>
        /// Passing null as the expression makes this a stored column. A null defaultValue leaves
        /// DataColumn's own default, DBNull, in place, so null itself can never be set as a default
        /// here.
        /// </summary>
        protected void AddColumn(string name, Type type, bool allowDBNull, object defaultValue = null)
        {
            DataColumn column = new DataColumn(name, type, null, MappingType.Element);
            column.AllowDBNull = allowDBNull;
            if (defaultValue != null) column.DefaultValue = defaultValue;
            Columns.Add(column);
        }

        /// <summary>
        /// Count equals Rows.Count, so it includes rows marked Deleted.
        /// </summary>
        public int Count { get { return Rows.Count; } }
        /// <summary>
        /// The cast holds because NewRowFromBuilder creates every row as TRow. An index outside 0
        /// to Count - 1 throws from Rows.
        /// </summary>
        public TRow this[int index] { get { return (TRow)Rows[index]; } }
        /// <summary>
        /// DataTable builds its row arrays from this type, for example in Select and GetChildRows.
        /// That is what lets the typed casts of those arrays succeed.
        /// </summary>
        protected override Type GetRowType() { return typeof(TRow); }
        /// <summary>
        /// The enumeration includes deleted rows, which is why every Find method using
        /// FirstOrDefault tests RowState before reading any cell.
        /// </summary>
        public IEnumerator<TRow> GetEnumerator() { return Rows.Cast<TRow>().GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>Base of every typed row: reading a nullable column that holds DBNull throws StrongTypingException.</summary>
    public abstract class SfnDataRow : DataRow
    {
        protected SfnDataRow(DataRowBuilder rb) : base(rb) { }

        /// <summary>
        /// The cast unboxes, so T must be the column's exact type. Get&lt;double&gt; works on the
        /// Soll columns, but Get&lt;int&gt; there would throw InvalidCastException. Reading a
        /// deleted row throws in this[column] before the DBNull test is reached.
        /// </summary>
        protected T Get<T>(string column)
        {
            object value = this[column];
            if (value == DBNull.Value)
                throw new StrongTypingException(string.Format("The value for column '{0}' in table '{1}' is DBNull.", column, Table.TableName), null);
            return (T)value;
        }

        /// <summary>For the time columns whose DBNull reads as null (designer NullValue "(Null)").</summary>
        protected string GetOrNull(string column)
        {
            object value = this[column];
            return value == DBNull.Value ? null : (string)value;
        }
    }
}
