/*
 * Typed DataSet for the monthly time entry and its export, written in the shape the Visual Studio
 * DataSet designer gives it: working periods, days and breaks, plus client, employee, absence-key,
 * model, break-default and version tables for the export file, and MitarbeiterFuerZeitraum, which the
 * export dialog fills from its own query (Selected is a DataSet-only column). Columns follow
 * Schema/sfnDB.sql. Day and break times (Von, Bis) read DBNull as null. The tables the export file only
 * carries (employees, absence keys, models, breaks) have no typed row members.
 */
using System;
using System.Data;

namespace Torderel.Privomex.SfnVorerfassung
{
    public partial class ErfassungszeitraumDataSet : DataSet
    {
        /// <summary>
        /// The constructor adds one instance of each typed table, and the typed properties below
        /// find them again by table name. No DataRelation or ForeignKeyConstraint is created
        /// between the tables. As a result, the FK_ columns are neither checked nor cascaded in
        /// memory. For example, removing an Arbeitstag row leaves its Pause rows in place, and a
        /// Pause row may point at an ArbeitstagID that no Arbeitstag row holds.
        /// </summary>
        public ErfassungszeitraumDataSet()
        {
            // BeginInit and EndInit mark the whole table setup as one initialization. A new table
            // belongs between the two calls, like the existing ten.
            BeginInit();
            DataSetName = "ErfassungszeitraumDataSet";
            // WriteXml and GetXml use DataSetName as the root element name and Namespace as the
            // XML namespace of the set's elements. ReadXml into this set matches elements by that
            // name and namespace, so XML written earlier only maps back onto these tables while
            // both values stay the same.
            Namespace = "http://tempuri.org/ErfassungszeitraumDataSet.xsd";
            // The order of the Add calls fixes the index order in Tables: Arbeitszeitraum is
            // Tables[0] and MitarbeiterFuerZeitraum is Tables[9]. Any loop over Tables sees them
            // in this order. Adding a second table with an existing name throws
            // DuplicateNameException.
            Tables.Add(new ArbeitszeitraumDataTable());
            Tables.Add(new ArbeitstagDataTable());
            Tables.Add(new PauseDataTable());
            Tables.Add(new MandantDataTable());
            Tables.Add(new MitarbeiterDataTable());
            Tables.Add(new AusfallschluesselDataTable());
            Tables.Add(new VersionDataTable());
            Tables.Add(new StandardArbeitszeitDataTable());
            Tables.Add(new StandardPauseDataTable());
            Tables.Add(new MitarbeiterFuerZeitraumDataTable());
            EndInit();
        }

        /// <summary>
        /// Each typed property looks its table up by name on every call and then casts it. If no
        /// table has that name, the collection indexer returns null, so the property returns null
        /// instead of throwing.
        /// </summary>
        public ArbeitszeitraumDataTable Arbeitszeitraum { get { return (ArbeitszeitraumDataTable)Tables["Arbeitszeitraum"]; } }
        public ArbeitstagDataTable Arbeitstag { get { return (ArbeitstagDataTable)Tables["Arbeitstag"]; } }
        public PauseDataTable Pause { get { return (PauseDataTable)Tables["Pause"]; } }
        public MandantDataTable Mandant { get { return (MandantDataTable)Tables["Mandant"]; } }
        public MitarbeiterDataTable Mitarbeiter { get { return (MitarbeiterDataTable)Tables["Mitarbeiter"]; } }
        public AusfallschluesselDataTable Ausfallschluessel { get { return (AusfallschluesselDataTable)Tables["Ausfallschluessel"]; } }
        public VersionDataTable Version { get { return (VersionDataTable)Tables["Version"]; } }
        public StandardArbeitszeitDataTable StandardArbeitszeit { get { return (StandardArbeitszeitDataTable)Tables["StandardArbeitszeit"]; } }
        public StandardPauseDataTable StandardPause { get { return (StandardPauseDataTable)Tables["StandardPause"]; } }
        public MitarbeiterFuerZeitraumDataTable MitarbeiterFuerZeitraum { get { return (MitarbeiterFuerZeitraumDataTable)Tables["MitarbeiterFuerZeitraum"]; } }

        public partial class ArbeitszeitraumDataTable : SfnDataTable<ArbeitszeitraumRow>
        {
            /// <summary>
            /// The name passed to the base must equal the name the Arbeitszeitraum property looks
            /// up, or that property yields null.
            /// </summary>
            public ArbeitszeitraumDataTable() : base("Arbeitszeitraum")
            {
                BeginInit();
                // These columns are added in the same order as the column list of
                // ArbeitszeitraumTableAdapter, so a new column goes into both lists. The third
                // argument is true exactly for the columns the row reads through Get<T>
                // (Istarbeitszeit, Ueberstundenzeit). Every column added with false is read by a
                // direct cast, which throws InvalidCastException while the cell holds DBNull.
                AddColumn("ArbeitszeitraumID", typeof(Guid), false);
                AddColumn("FK_PersID", typeof(Guid), false);
                AddColumn("Monat", typeof(int), false);
                AddColumn("Jahr", typeof(int), false);
                AddColumn("AnzahlPausen", typeof(int), false);
                AddColumn("Freigegeben", typeof(bool), false, false);
                AddColumn("Exportiert", typeof(bool), false, false);
                AddColumn("Istarbeitszeit", typeof(double), true);
                AddColumn("Ueberstundenzeit", typeof(double), true);
                // The primary key makes ArbeitszeitraumID unique and non-null, and it is what
                // Rows.Find in FindByArbeitszeitraumID searches. Adding a second row with the same
                // Guid throws ConstraintException. Adding a row whose ID is still DBNull throws
                // NoNullAllowedException.
                PrimaryKey = new DataColumn[] { Columns["ArbeitszeitraumID"] };
                EndInit();
            }
            /// <summary>
            /// Only the two totals are exposed as DataColumn objects. Each accessor does a name
            /// lookup on every call and returns null if the column is missing.
            /// </summary>
            public DataColumn IstarbeitszeitColumn { get { return Columns["Istarbeitszeit"]; } }
            public DataColumn UeberstundenzeitColumn { get { return Columns["Ueberstundenzeit"]; } }
            /// <summary>
            /// NewRow yields an ArbeitszeitraumRow only because NewRowFromBuilder is overridden
            /// below. The new row stays detached until AddArbeitszeitraumRow, so ArbeitszeitraumID
            /// must be set before that call to satisfy the primary key.
            /// </summary>
            public ArbeitszeitraumRow NewArbeitszeitraumRow() { return (ArbeitszeitraumRow)NewRow(); }
            public void AddArbeitszeitraumRow(ArbeitszeitraumRow row) { Rows.Add(row); }
            /// <summary>
            /// Rows.Find searches by the primary key. It returns null when no row holds that Guid,
            /// for example when the preceding fill matched nothing, so callers must test the result
            /// before using it.
            /// </summary>
            public ArbeitszeitraumRow FindByArbeitszeitraumID(Guid ArbeitszeitraumID) { return (ArbeitszeitraumRow)Rows.Find(ArbeitszeitraumID); }
            /// <summary>
            /// This override makes every row the table creates an ArbeitszeitraumRow, whether it
            /// comes from NewRow or from loading or filling. The casts in NewArbeitszeitraumRow and
            /// FindByArbeitszeitraumID rely on it.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ArbeitszeitraumRow(builder); }
        }

        public partial class ArbeitszeitraumRow : SfnDataRow
        {
            /// <summary>
            /// The constructor is internal, so code outside the assembly can obtain rows only
            /// through the table's NewRow path.
            /// </summary>
            internal ArbeitszeitraumRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// The required columns are read by direct cast. Reading ArbeitszeitraumID, Monat or
            /// Freigegeben while the cell holds DBNull throws InvalidCastException rather than
            /// returning a default.
            /// </summary>
            public Guid ArbeitszeitraumID { get { return (Guid)this["ArbeitszeitraumID"]; } set { this["ArbeitszeitraumID"] = value; } }
            public Guid FK_PersID { get { return (Guid)this["FK_PersID"]; } set { this["FK_PersID"] = value; } }
            public int Monat { get { return (int)this["Monat"]; } set { this["Monat"] = value; } }
            public int Jahr { get { return (int)this["Jahr"]; } set { this["Jahr"] = value; } }
            public int AnzahlPausen { get { return (int)this["AnzahlPausen"]; } set { this["AnzahlPausen"] = value; } }
            public bool Freigegeben { get { return (bool)this["Freigegeben"]; } set { this["Freigegeben"] = value; } }
            public bool Exportiert { get { return (bool)this["Exportiert"]; } set { this["Exportiert"] = value; } }
            /// <summary>
            /// Get&lt;double&gt; is used only for the two nullable totals, so what a DBNull total
            /// reads as is decided by SfnDataRow. IsIstarbeitszeitNull tells an unset total apart
            /// from a stored value. There is no IsUeberstundenzeitNull, so for that column the
            /// check has to go through IsNull with the column name.
            /// </summary>
            public double Istarbeitszeit { get { return Get<double>("Istarbeitszeit"); } set { this["Istarbeitszeit"] = value; } }
            public double Ueberstundenzeit { get { return Get<double>("Ueberstundenzeit"); } set { this["Ueberstundenzeit"] = value; } }
            public bool IsIstarbeitszeitNull() { return IsNull("Istarbeitszeit"); }
        }

        public partial class ArbeitstagDataTable : SfnDataTable<ArbeitstagRow>
        {
            public ArbeitstagDataTable() : base("Arbeitstag")
            {
                BeginInit();
                // The column order matches the list in ArbeitstagTableAdapter.
                AddColumn("ArbeitstagID", typeof(Guid), false);
                AddColumn("FK_ArbeitszeitraumID", typeof(Guid), false);
                AddColumn("Datum", typeof(DateTime), false);
                // Von, Bis and the overtime bounds are stored as text, not as times. Any sort or
                // comparison on them is therefore a string comparison. For example, "9:00" comes
                // after "10:00" because '9' is greater than '1', unless the times are zero-padded.
                AddColumn("Von", typeof(string), true);
                AddColumn("Bis", typeof(string), true);
                // FK_Ausfallschluessel is added with false and read by direct cast. Each day
                // therefore needs an absence-key Guid before its typed property can be read. A
                // LookupComboBoxColumn can show that key by its Kennung.
                AddColumn("FK_Ausfallschluessel", typeof(Guid), false);
                AddColumn("Kostenstelle", typeof(string), true);
                AddColumn("UeberstundenVon", typeof(string), true);
                AddColumn("UeberstundenBis", typeof(string), true);
                AddColumn("Bemerkung", typeof(string), true);
                // ArbeitstagID is the only key. Nothing here stops two days of one period from
                // having the same Datum.
                PrimaryKey = new DataColumn[] { Columns["ArbeitstagID"] };
                EndInit();
            }
            /// <summary>
            /// This table has no typed Find method, so a lookup by ArbeitstagID goes through
            /// Rows.Find, which returns null when the Guid is absent.
            /// </summary>
            public ArbeitstagRow NewArbeitstagRow() { return (ArbeitstagRow)NewRow(); }
            public void AddArbeitstagRow(ArbeitstagRow row) { Rows.Add(row); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ArbeitstagRow(builder); }
        }

        public partial class ArbeitstagRow : SfnDataRow
        {
            internal ArbeitstagRow(DataRowBuilder rb) : base(rb) { }
            public Guid ArbeitstagID { get { return (Guid)this["ArbeitstagID"]; } set { this["ArbeitstagID"] = value; } }
            public Guid FK_ArbeitszeitraumID { get { return (Guid)this["FK_ArbeitszeitraumID"]; } set { this["FK_ArbeitszeitraumID"] = value; } }
            public DateTime Datum { get { return (DateTime)this["Datum"]; } set { this["Datum"] = value; } }
            /// <summary>
            /// Von and Bis use GetOrNull, while the other text columns use Get&lt;string&gt;. The
            /// Is…Null methods below test the cell for DBNull by name, whichever reader a column
            /// uses.
            /// </summary>
            public string Von { get { return GetOrNull("Von"); } set { this["Von"] = value; } }
            public string Bis { get { return GetOrNull("Bis"); } set { this["Bis"] = value; } }
            public Guid FK_Ausfallschluessel { get { return (Guid)this["FK_Ausfallschluessel"]; } set { this["FK_Ausfallschluessel"] = value; } }
            public string Kostenstelle { get { return Get<string>("Kostenstelle"); } set { this["Kostenstelle"] = value; } }
            public string UeberstundenVon { get { return Get<string>("UeberstundenVon"); } set { this["UeberstundenVon"] = value; } }
            public string UeberstundenBis { get { return Get<string>("UeberstundenBis"); } set { this["UeberstundenBis"] = value; } }
            public string Bemerkung { get { return Get<string>("Bemerkung"); } set { this["Bemerkung"] = value; } }
            /// <summary>
            /// These checks let code tell an empty cell from a stored value without depending on
            /// what Get&lt;string&gt; returns for DBNull.
            /// </summary>
            public bool IsVonNull() { return IsNull("Von"); }
            public bool IsBisNull() { return IsNull("Bis"); }
            public bool IsKostenstelleNull() { return IsNull("Kostenstelle"); }
            public bool IsUeberstundenVonNull() { return IsNull("UeberstundenVon"); }
            public bool IsUeberstundenBisNull() { return IsNull("UeberstundenBis"); }
            public bool IsBemerkungNull() { return IsNull("Bemerkung"); }
        }

        public partial class PauseDataTable : SfnDataTable<PauseRow>
        {
            /// <summary>
            /// Breaks reference their day through FK_ArbeitstagID only. Because there is no
            /// relation, deleting a day here does not touch its breaks.
            /// </summary>
            public PauseDataTable() : base("Pause")
            {
                BeginInit();
                AddColumn("PauseID", typeof(Guid), false);
                AddColumn("FK_ArbeitstagID", typeof(Guid), false);
                AddColumn("Von", typeof(string), true);
                AddColumn("Bis", typeof(string), true);
                // Reihenfolge is a required int read by direct cast. No constraint here makes it
                // unique within one FK_ArbeitstagID, so two breaks of one day may carry the same
                // value.
                AddColumn("Reihenfolge", typeof(int), false);
                PrimaryKey = new DataColumn[] { Columns["PauseID"] };
                EndInit();
            }
            public PauseRow NewPauseRow() { return (PauseRow)NewRow(); }
            public void AddPauseRow(PauseRow row) { Rows.Add(row); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new PauseRow(builder); }
        }

        public partial class PauseRow : SfnDataRow
        {
            internal PauseRow(DataRowBuilder rb) : base(rb) { }
            public Guid PauseID { get { return (Guid)this["PauseID"]; } set { this["PauseID"] = value; } }
            public Guid FK_ArbeitstagID { get { return (Guid)this["FK_ArbeitstagID"]; } set { this["FK_ArbeitstagID"] = value; } }
            /// <summary>
            /// These read the same way as Arbeitstag's Von and Bis, so Is…Null and the getter agree
            /// on an unset time.
            /// </summary>
            public string Von { get { return GetOrNull("Von"); } set { this["Von"] = value; } }
            public string Bis { get { return GetOrNull("Bis"); } set { this["Bis"] = value; } }
            public int Reihenfolge { get { return (int)this["Reihenfolge"]; } set { this["Reihenfolge"] = value; } }
            public bool IsVonNull() { return IsNull("Von"); }
            public bool IsBisNull() { return IsNull("Bis"); }
        }

        public partial class MandantDataTable : SfnDataTable<MandantRow>
        {
            /// <summary>
            /// Mandant has a typed Find method but no typed NewRow or Add helpers.
            /// </summary>
            public MandantDataTable() : base("Mandant")
            {
                BeginInit();
                AddColumn("MandantenID", typeof(Guid), false);
                AddColumn("Mandantenname", typeof(string), true);
                AddColumn("BeraterNr", typeof(int), false);
                AddColumn("MandantenNr", typeof(int), false);
                AddColumn("Anwendung", typeof(string), true);
                // Kostenstellen and TagesgenaueUeStd are read by direct bool cast, so a DBNull in
                // either cell throws when the property is read.
                AddColumn("Kostenstellen", typeof(bool), false, false);
                AddColumn("TagesgenaueUeStd", typeof(bool), false, false);
                PrimaryKey = new DataColumn[] { Columns["MandantenID"] };
                EndInit();
            }
            /// <summary>
            /// Find returns null for a MandantenID that has no row in the table.
            /// </summary>
            public MandantRow FindByMandantenID(Guid MandantenID) { return (MandantRow)Rows.Find(MandantenID); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new MandantRow(builder); }
        }

        public partial class MandantRow : SfnDataRow
        {
            internal MandantRow(DataRowBuilder rb) : base(rb) { }
            public Guid MandantenID { get { return (Guid)this["MandantenID"]; } set { this["MandantenID"] = value; } }
            public string Mandantenname { get { return Get<string>("Mandantenname"); } set { this["Mandantenname"] = value; } }
            public int BeraterNr { get { return (int)this["BeraterNr"]; } set { this["BeraterNr"] = value; } }
            public int MandantenNr { get { return (int)this["MandantenNr"]; } set { this["MandantenNr"] = value; } }
            public string Anwendung { get { return Get<string>("Anwendung"); } set { this["Anwendung"] = value; } }
            public bool Kostenstellen { get { return (bool)this["Kostenstellen"]; } set { this["Kostenstellen"] = value; } }
            public bool TagesgenaueUeStd { get { return (bool)this["TagesgenaueUeStd"]; } set { this["TagesgenaueUeStd"] = value; } }
        }

        public partial class MitarbeiterDataTable : SfnDataTable<MitarbeiterRow>
        {
            /// <summary>
            /// The column order matches MitarbeiterTableAdapter only through the
            /// MandantColumns-style constants it passes. Here PersID is the key and FK_MandantenID
            /// is required.
            /// </summary>
            public MitarbeiterDataTable() : base("Mitarbeiter")
            {
                BeginInit();
                AddColumn("PersID", typeof(Guid), false);
                AddColumn("PersNr", typeof(int), false);
                AddColumn("Name", typeof(string), true);
                AddColumn("Vorname", typeof(string), true);
                AddColumn("FK_MandantenID", typeof(Guid), false);
                AddColumn("FK_KonfigurationsgruppenID", typeof(Guid), false);
                // There are twelve nullable double columns, one per month in calendar order from
                // Soll_Jan to Soll_Dez. Their names are not uniform (Soll_Maerz, Soll_April,
                // Soll_Aug), so code that builds a column name from a month number has to map each
                // month explicitly.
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
                PrimaryKey = new DataColumn[] { Columns["PersID"] };
                EndInit();
            }
            /// <summary>
            /// Even without members, this override makes loaded rows MitarbeiterRow instances, so
            /// casts to that type succeed.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new MitarbeiterRow(builder); }
        }

        public partial class MitarbeiterRow : SfnDataRow
        {
            internal MitarbeiterRow(DataRowBuilder rb) : base(rb) { }
        }

        public partial class AusfallschluesselDataTable : SfnDataTable<AusfallschluesselRow>
        {
            public AusfallschluesselDataTable() : base("Ausfallschluessel")
            {
                BeginInit();
                AddColumn("AusfallschluesselID", typeof(Guid), false);
                // Kennung is added with false, unlike Bezeichnung. Besides the Von and Bis of the
                // two standard tables, it is the only required text column in the set.
                AddColumn("Kennung", typeof(string), false);
                AddColumn("Bezeichnung", typeof(string), true);
                AddColumn("Pflichtschluessel", typeof(bool), false, false);
                AddColumn("Ueberstundenrelevant", typeof(bool), false, false);
                AddColumn("FK_MandantenID", typeof(Guid), false);
                PrimaryKey = new DataColumn[] { Columns["AusfallschluesselID"] };
                EndInit();
            }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new AusfallschluesselRow(builder); }
        }

        public partial class AusfallschluesselRow : SfnDataRow
        {
            internal AusfallschluesselRow(DataRowBuilder rb) : base(rb) { }
        }

        public partial class VersionDataTable : SfnDataTable<VersionRow>
        {
            /// <summary>
            /// The table has a single int column that is also its primary key, so two rows with the
            /// same DbVersionTool value throw ConstraintException.
            /// </summary>
            public VersionDataTable() : base("Version")
            {
                BeginInit();
                AddColumn("DbVersionTool", typeof(int), false);
                PrimaryKey = new DataColumn[] { Columns["DbVersionTool"] };
                EndInit();
            }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new VersionRow(builder); }
        }

        public partial class VersionRow : SfnDataRow
        {
            internal VersionRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// This is a direct cast, so reading it on a row whose value is DBNull throws.
            /// </summary>
            public int DbVersionTool { get { return (int)this["DbVersionTool"]; } set { this["DbVersionTool"] = value; } }
        }

        public partial class StandardArbeitszeitDataTable : SfnDataTable<StandardArbeitszeitRow>
        {
            public StandardArbeitszeitDataTable() : base("StandardArbeitszeit")
            {
                BeginInit();
                AddColumn("StandardArbeitszeitID", typeof(Guid), false);
                AddColumn("Bezeichnung", typeof(string), true);
                // Unlike Arbeitstag and Pause, the default times here (and in StandardPause) are
                // added with false.
                AddColumn("Von", typeof(string), false);
                AddColumn("Bis", typeof(string), false);
                // The seven weekday columns, Montag through Sonntag, are required bools, each
                // added with a fourth argument false.
                AddColumn("Montag", typeof(bool), false, false);
                AddColumn("Dienstag", typeof(bool), false, false);
                AddColumn("Mittwoch", typeof(bool), false, false);
                AddColumn("Donnerstag", typeof(bool), false, false);
                AddColumn("Freitag", typeof(bool), false, false);
                AddColumn("Samstag", typeof(bool), false, false);
                AddColumn("Sonntag", typeof(bool), false, false);
                // FK_Ausfallschluessel and FK_MandantenID link the default to an absence key and a
                // client. No relation enforces either link in memory.
                AddColumn("FK_Ausfallschluessel", typeof(Guid), false);
                AddColumn("Kostenstelle", typeof(string), true);
                AddColumn("FK_MandantenID", typeof(Guid), false);
                PrimaryKey = new DataColumn[] { Columns["StandardArbeitszeitID"] };
                EndInit();
            }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new StandardArbeitszeitRow(builder); }
        }

        public partial class StandardArbeitszeitRow : SfnDataRow
        {
            internal StandardArbeitszeitRow(DataRowBuilder rb) : base(rb) { }
        }

        public partial class StandardPauseDataTable : SfnDataTable<StandardPauseRow>
        {
            public StandardPauseDataTable() : base("StandardPause")
            {
                BeginInit();
                AddColumn("StandardPauseID", typeof(Guid), false);
                // FK_StandardArbeitszeit has no ID suffix, unlike the other foreign keys. It holds
                // a StandardArbeitszeitID.
                AddColumn("FK_StandardArbeitszeit", typeof(Guid), false);
                AddColumn("Von", typeof(string), false);
                AddColumn("Bis", typeof(string), false);
                PrimaryKey = new DataColumn[] { Columns["StandardPauseID"] };
                EndInit();
            }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new StandardPauseRow(builder); }
        }

        public partial class StandardPauseRow : SfnDataRow
        {
            internal StandardPauseRow(DataRowBuilder rb) : base(rb) { }
        }

        public partial class MitarbeiterFuerZeitraumDataTable : SfnDataTable<MitarbeiterFuerZeitraumRow>
        {
            /// <summary>
            /// This table has no primary key. It accepts duplicate rows, and Rows.Find on it throws
            /// MissingPrimaryKeyException. Lookups by person therefore go through PersIDColumn with
            /// Select or a loop.
            /// </summary>
            public MitarbeiterFuerZeitraumDataTable() : base("MitarbeiterFuerZeitraum")
            {
                BeginInit();
                // Every column except Selected is added with true and read through Get<T>.
                // Sollarbeitszeit exists only in this table.
                AddColumn("PersNr", typeof(int), true);
                AddColumn("Name", typeof(string), true);
                AddColumn("Vorname", typeof(string), true);
                AddColumn("FK_MandantenID", typeof(Guid), true);
                AddColumn("PersID", typeof(Guid), true);
                AddColumn("Monat", typeof(int), true);
                AddColumn("Jahr", typeof(int), true);
                AddColumn("ArbeitszeitraumID", typeof(Guid), true);
                AddColumn("FK_PersID", typeof(Guid), true);
                AddColumn("AnzahlPausen", typeof(int), true);
                AddColumn("Exportiert", typeof(bool), true);
                AddColumn("Freigegeben", typeof(bool), true);
                AddColumn("Istarbeitszeit", typeof(double), true);
                AddColumn("Ueberstundenzeit", typeof(double), true);
                AddColumn("Sollarbeitszeit", typeof(double), true);
                // Selected is the one column here added with false and a fourth argument false,
                // and it is read by direct cast.
                AddColumn("Selected", typeof(bool), false, false);
                EndInit();
            }
            /// <summary>
            /// PersIDColumn is the only DataColumn accessor on this table.
            /// </summary>
            public DataColumn PersIDColumn { get { return Columns["PersID"]; } }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new MitarbeiterFuerZeitraumRow(builder); }
        }

        public partial class MitarbeiterFuerZeitraumRow : SfnDataRow
        {
            internal MitarbeiterFuerZeitraumRow(DataRowBuilder rb) : base(rb) { }
            /// <summary>
            /// Only Name, Vorname and Istarbeitszeit have Is…Null methods. For the other
            /// Get&lt;T&gt; columns, a DBNull cell cannot be told apart from whatever Get returns
            /// for it.
            /// </summary>
            public int PersNr { get { return Get<int>("PersNr"); } set { this["PersNr"] = value; } }
            public string Name { get { return Get<string>("Name"); } set { this["Name"] = value; } }
            public string Vorname { get { return Get<string>("Vorname"); } set { this["Vorname"] = value; } }
            public Guid FK_MandantenID { get { return Get<Guid>("FK_MandantenID"); } set { this["FK_MandantenID"] = value; } }
            public Guid PersID { get { return Get<Guid>("PersID"); } set { this["PersID"] = value; } }
            public int Monat { get { return Get<int>("Monat"); } set { this["Monat"] = value; } }
            public int Jahr { get { return Get<int>("Jahr"); } set { this["Jahr"] = value; } }
            public Guid ArbeitszeitraumID { get { return Get<Guid>("ArbeitszeitraumID"); } set { this["ArbeitszeitraumID"] = value; } }
            public Guid FK_PersID { get { return Get<Guid>("FK_PersID"); } set { this["FK_PersID"] = value; } }
            public int AnzahlPausen { get { return Get<int>("AnzahlPausen"); } set { this["AnzahlPausen"] = value; } }
            public bool Exportiert { get { return Get<bool>("Exportiert"); } set { this["Exportiert"] = value; } }
            public bool Freigegeben { get { return Get<bool>("Freigegeben"); } set { this["Freigegeben"] = value; } }
            public double Istarbeitszeit { get { return Get<double>("Istarbeitszeit"); } set { this["Istarbeitszeit"] = value; } }
            public double Ueberstundenzeit { get { return Get<double>("Ueberstundenzeit"); } set { this["Ueberstundenzeit"] = value; } }
            public double Sollarbeitszeit { get { return Get<double>("Sollarbeitszeit"); } set { this["Sollarbeitszeit"] = value; } }
            /// <summary>
            /// This is a direct cast, so a row holding DBNull in Selected throws
            /// InvalidCastException when read.
            /// </summary>
            public bool Selected { get { return (bool)this["Selected"]; } set { this["Selected"] = value; } }
            public bool IsNameNull() { return IsNull("Name"); }
            public bool IsVornameNull() { return IsNull("Vorname"); }
            public bool IsIstarbeitszeitNull() { return IsNull("Istarbeitszeit"); }
        }
    }
}
