/*
 * TableAdapters of ErfassungszeitraumDataSet in the shape the Visual Studio DataSet designer gives them,
 * over System.Data.OleDb (base class SfnTableAdapter in StandardwerteDataSetTableAdapters.cs). Only the
 * period, day and break adapters write; MitarbeiterFuerZeitraumTableAdapter only lends its Connection to
 * the export dialog, which builds its own query.
 */
using System;
using Torderel.Privomex.SfnVorerfassung;

namespace Torderel.Privomex.SfnVorerfassung.ErfassungszeitraumDataSetTableAdapters
{
    public partial class ArbeitszeitraumTableAdapter : SfnTableAdapter
    {
        /// <summary>
        /// The column list matches ArbeitszeitraumDataTable in names and order, so a new column has
        /// to be added in both places.
        /// </summary>
        public ArbeitszeitraumTableAdapter() : base("Arbeitszeitraum", "ArbeitszeitraumID, FK_PersID, Monat, Jahr, AnzahlPausen, Freigegeben, Exportiert, Istarbeitszeit, Ueberstundenzeit", "Jahr, Monat") { }
        /// <summary>
        /// OleDb binds "?" parameters by position, not by name. The arguments must therefore follow
        /// the placeholders: Monat, Jahr, FK_PersID. For example, FillByMitarbeiterAndZeitraum(t,
        /// 3, 2024, id) binds Monat = 3 and Jahr = 2024. If the placeholders were reordered without
        /// the arguments, Monat would get 2024 and nothing would match.
        /// </summary>
        public virtual int FillByMitarbeiterAndZeitraum(ErfassungszeitraumDataSet.ArbeitszeitraumDataTable dataTable, int Monat, int Jahr, Guid FK_PersID) { return FillBy(dataTable, "Monat = ? AND Jahr = ? AND FK_PersID = ?", Monat, Jahr, FK_PersID); }
        /// <summary>
        /// The subquery takes the periods of every employee whose FK_MandantenID matches, across
        /// all months and years.
        /// </summary>
        public virtual int FillByMandantenID(ErfassungszeitraumDataSet.ArbeitszeitraumDataTable dataTable, Guid MandantenID) { return FillBy(dataTable, "FK_PersID IN (SELECT PersID FROM Mitarbeiter WHERE FK_MandantenID = ?)", MandantenID); }
        public virtual ErfassungszeitraumDataSet.ArbeitszeitraumDataTable GetDataByArbeitszeitraumID(Guid ArbeitszeitraumID) { return GetDataBy<ErfassungszeitraumDataSet.ArbeitszeitraumDataTable>("ArbeitszeitraumID = ?", ArbeitszeitraumID); }
        public virtual int Update(ErfassungszeitraumDataSet.ArbeitszeitraumDataTable dataTable) { return UpdateTable(dataTable); }
    }

    public partial class ArbeitstagTableAdapter : SfnTableAdapter
    {
        /// <summary>
        /// The column list matches ArbeitstagDataTable in names and order.
        /// </summary>
        public ArbeitstagTableAdapter() : base("Arbeitstag", "ArbeitstagID, FK_ArbeitszeitraumID, Datum, Von, Bis, FK_Ausfallschluessel, Kostenstelle, UeberstundenVon, UeberstundenBis, Bemerkung", "Datum, Von") { }
        public virtual int FillByArbeitszeitraumID(ErfassungszeitraumDataSet.ArbeitstagDataTable dataTable, Guid ArbeitszeitraumID) { return FillBy(dataTable, "FK_ArbeitszeitraumID = ?", ArbeitszeitraumID); }
        public virtual ErfassungszeitraumDataSet.ArbeitstagDataTable GetDataByArbeitszeitraumID(Guid ArbeitszeitraumID) { return GetDataBy<ErfassungszeitraumDataSet.ArbeitstagDataTable>("FK_ArbeitszeitraumID = ?", ArbeitszeitraumID); }
        public virtual int Update(ErfassungszeitraumDataSet.ArbeitstagDataTable dataTable) { return UpdateTable(dataTable); }
    }

    public partial class PauseTableAdapter : SfnTableAdapter
    {
        /// <summary>
        /// Fill and GetData share this filter so both pick the same rows: the breaks of every day
        /// whose FK_ArbeitszeitraumID is the given period. It reaches the breaks through
        /// Arbeitstag, so a break whose day is missing from Arbeitstag is not returned.
        /// </summary>
        private const string ByZeitraum = "FK_ArbeitstagID IN (SELECT ArbeitstagID FROM Arbeitstag WHERE FK_ArbeitszeitraumID = ?)";
        public PauseTableAdapter() : base("Pause", "PauseID, FK_ArbeitstagID, Von, Bis, Reihenfolge", "Reihenfolge") { }
        public virtual int FillByArbeitszeitraumID(ErfassungszeitraumDataSet.PauseDataTable dataTable, Guid ArbeitszeitraumID) { return FillBy(dataTable, ByZeitraum, ArbeitszeitraumID); }
        public virtual ErfassungszeitraumDataSet.PauseDataTable GetDataByArbeitszeitraumID(Guid ArbeitszeitraumID) { return GetDataBy<ErfassungszeitraumDataSet.PauseDataTable>(ByZeitraum, ArbeitszeitraumID); }
        public virtual int Update(ErfassungszeitraumDataSet.PauseDataTable dataTable) { return UpdateTable(dataTable); }
    }

    public partial class MandantTableAdapter : SfnTableAdapter
    {
        public MandantTableAdapter() : base("Mandant", MandantColumns, null) { }
        public virtual int FillByMandantenID(ErfassungszeitraumDataSet.MandantDataTable dataTable, Guid MandantenID) { return FillBy(dataTable, "MandantenID = ?", MandantenID); }
        public virtual ErfassungszeitraumDataSet.MandantDataTable GetDataByMandantenID(Guid MandantenID) { return GetDataBy<ErfassungszeitraumDataSet.MandantDataTable>("MandantenID = ?", MandantenID); }
    }

    public partial class MitarbeiterTableAdapter : SfnTableAdapter
    {
        public MitarbeiterTableAdapter() : base("Mitarbeiter", MitarbeiterColumns, null) { }
        public virtual ErfassungszeitraumDataSet.MitarbeiterDataTable GetDataByPersID(Guid PersID) { return GetDataBy<ErfassungszeitraumDataSet.MitarbeiterDataTable>("PersID = ?", PersID); }
    }

    public partial class AusfallschluesselTableAdapter : SfnTableAdapter
    {
        public AusfallschluesselTableAdapter() : base("Ausfallschluessel", AusfallschluesselColumns, "Kennung") { }
        public virtual int FillByMandantenID(ErfassungszeitraumDataSet.AusfallschluesselDataTable dataTable, Guid MandantenID) { return FillBy(dataTable, "FK_MandantenID = ?", MandantenID); }
    }

    public partial class VersionTableAdapter : SfnTableAdapter
    {
        public VersionTableAdapter() : base("Version", "DbVersionTool", null) { }
        /// <summary>
        /// FillBy receives null in place of a filter string. It is the only fill in this file
        /// without one.
        /// </summary>
        public virtual int Fill(ErfassungszeitraumDataSet.VersionDataTable dataTable) { return FillBy(dataTable, null); }
    }

    public partial class StandardArbeitszeitTableAdapter : SfnTableAdapter
    {
        public StandardArbeitszeitTableAdapter() : base("StandardArbeitszeit", StandardArbeitszeitColumns, "Von") { }
        public virtual int FillByMandantenID(ErfassungszeitraumDataSet.StandardArbeitszeitDataTable dataTable, Guid MandantenID) { return FillBy(dataTable, "FK_MandantenID = ?", MandantenID); }
    }

    public partial class StandardPauseTableAdapter : SfnTableAdapter
    {
        public StandardPauseTableAdapter() : base("StandardPause", StandardPauseColumns, "Von") { }
        public virtual int FillByMandantenID(ErfassungszeitraumDataSet.StandardPauseDataTable dataTable, Guid MandantenID) { return FillBy(dataTable, StandardPauseByMandant, MandantenID); }
    }

    public partial class MitarbeiterFuerZeitraumTableAdapter : SfnTableAdapter
    {
        /// <summary>
        /// All three base arguments are null, and no fill or update method is defined here.
        /// </summary>
        public MitarbeiterFuerZeitraumTableAdapter() : base(null, null, null) { }
    }
}
