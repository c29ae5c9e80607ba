/*
 * TableAdapters of StandardwerteDataSet and its TableAdapterManager, in the shape the Visual Studio
 * DataSet designer gives them, over System.Data.OleDb with the connection string of the setting
 * sfnDBConnectionString. SfnTableAdapter (below, the adapters' base class) builds the SELECT, INSERT,
 * UPDATE and DELETE commands of one table from its column list; values go in as ? parameters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Linq;

namespace Torderel.Privomex.SfnVorerfassung
{
    /// <summary>
    /// Base class of every TableAdapter: one table, its columns (the first is the primary key) and sort
    /// order. Connection and Transaction are set on the commands each time they run.
    /// </summary>
    public abstract class SfnTableAdapter : Component
    {
        /// <summary>
        /// Each list names only stored columns, in the order used for SELECT, INSERT and UPDATE,
        /// and its first name is the key. Mitarbeiter's two display columns and
        /// StandardArbeitszeit.Selected are therefore absent.
        /// </summary>
        protected const string MandantColumns = "MandantenID, Mandantenname, BeraterNr, MandantenNr, Anwendung, Kostenstellen, TagesgenaueUeStd";
        protected const string MitarbeiterColumns = "PersID, PersNr, Name, Vorname, FK_MandantenID, FK_KonfigurationsgruppenID, Soll_Jan, Soll_Feb, Soll_Maerz, Soll_April, Soll_Mai, Soll_Juni, Soll_Juli, Soll_Aug, Soll_Sep, Soll_Okt, Soll_Nov, Soll_Dez";
        protected const string AusfallschluesselColumns = "AusfallschluesselID, Kennung, Bezeichnung, Pflichtschluessel, Ueberstundenrelevant, FK_MandantenID";
        protected const string StandardArbeitszeitColumns = "StandardArbeitszeitID, Bezeichnung, Von, Bis, Montag, Dienstag, Mittwoch, Donnerstag, Freitag, Samstag, Sonntag, FK_Ausfallschluessel, Kostenstelle, FK_MandantenID";
        protected const string StandardPauseColumns = "StandardPauseID, FK_StandardArbeitszeit, Von, Bis";
        /// <summary>
        /// Breaks have no client column, so they are chosen through their models' client. The
        /// single ? takes the one value FillBy receives.
        /// </summary>
        protected const string StandardPauseByMandant = "FK_StandardArbeitszeit IN (SELECT StandardArbeitszeitID FROM StandardArbeitszeit WHERE FK_MandantenID = ?)";

        /// <summary>
        /// These three fields hold the table name, the split column names with the key first, and
        /// the ORDER BY text. When the ORDER BY text is null, the query has no ORDER BY.
        /// </summary>
        private readonly string table;
        private readonly string[] columns;
        private readonly string orderBy;
        /// <summary>
        /// The adapter and the connection are both created lazily on first use.
        /// </summary>
        private OleDbDataAdapter adapter;
        private OleDbConnection connection;

        protected SfnTableAdapter(string table, string columns, string orderBy)
        {
            this.table = table;
            // The text is split at commas and trimmed, so "PersID, PersNr" becomes ["PersID",
            // "PersNr"].
            this.columns = columns == null ? null : columns.Split(',').Select(c => c.Trim()).ToArray();
            this.orderBy = orderBy;
            // With this default, every Fill empties the table first unless a caller turns the
            // option off.
            ClearBeforeFill = true;
        }

        public bool ClearBeforeFill { get; set; }

        /// <summary>
        /// The first read creates a connection from the sfnDBConnectionString setting. UpdateAll
        /// swaps in its shared connection through the setter, and setting null makes the next read
        /// create a fresh one.
        /// </summary>
        internal OleDbConnection Connection
        {
            get
            {
                if (connection == null)
                    connection = new OleDbConnection(Properties.Settings.Default.sfnDBConnectionString);
                return connection;
            }
            set { connection = value; }
        }

        /// <summary>
        /// This is null except during UpdateAll, which sets it and clears it again in its finally
        /// block.
        /// </summary>
        internal OleDbTransaction Transaction { get; set; }

        protected internal OleDbDataAdapter Adapter
        {
            get
            {
                // The commands are built once per adapter, with the first column as the key. For
                // Version they read "INSERT INTO Version (DbVersionTool) VALUES (?)", "UPDATE
                // Version SET DbVersionTool = ? WHERE DbVersionTool = ?" and "DELETE FROM Version
                // WHERE DbVersionTool = ?". OleDb binds ? by position, so parameters are added in
                // the order of their marks.
                if (adapter == null)
                {
                    string key = columns[0];
                    adapter = new OleDbDataAdapter();
                    adapter.InsertCommand = Command(string.Format("INSERT INTO {0} ({1}) VALUES ({2})", table, string.Join(", ", columns), string.Join(", ", columns.Select(c => "?"))),
                        columns.Select(c => new OleDbParameter(c, DataRowVersion.Current)));
                    adapter.UpdateCommand = Command(string.Format("UPDATE {0} SET {1} WHERE {2} = ?", table, string.Join(", ", columns.Select(c => c + " = ?")), key),
                        columns.Select(c => new OleDbParameter(c, DataRowVersion.Current)).Concat(new[] { new OleDbParameter(key, DataRowVersion.Original) }));
                    adapter.DeleteCommand = Command(string.Format("DELETE FROM {0} WHERE {1} = ?", table, key),
                        new[] { new OleDbParameter(key, DataRowVersion.Original) });
                }
                // Connection and Transaction are copied onto the commands on every access. A
                // connection or transaction set after the adapter was built still reaches them.
                // SelectCommand stays null until the first FillBy or GetDataBy.
                foreach (OleDbCommand command in new[] { adapter.SelectCommand, adapter.InsertCommand, adapter.UpdateCommand, adapter.DeleteCommand })
                {
                    if (command != null)
                    {
                        command.Connection = Connection;
                        command.Transaction = Transaction;
                    }
                }
                return adapter;
            }
        }

        private static OleDbCommand Command(string text, IEnumerable<OleDbParameter> parameters)
        {
            // The command is created without a connection. Adapter and SelectCommand attach one
            // before it runs.
            OleDbCommand command = new OleDbCommand(text, null);
            foreach (OleDbParameter parameter in parameters)
                command.Parameters.Add(parameter);
            return command;
        }

        private OleDbCommand SelectCommand(string where, object[] values)
        {
            // Example: FeiertagTableAdapter.FillByMandantenID produces "SELECT FeiertagID, Datum,
            // Bezeichnung, FK_FeiertagartID FROM Feiertag WHERE FK_FeiertagartID IN (SELECT
            // FeiertagartID FROM Feiertagart WHERE FK_MandantID = ?) ORDER BY Datum".
            string text = string.Format("SELECT {0} FROM {1}", string.Join(", ", columns), table);
            if (where != null) text += " WHERE " + where;
            if (orderBy != null) text += " ORDER BY " + orderBy;
            // One unnamed parameter is created per value, in the order given, so the count of
            // values must match the count of ? marks in the condition.
            OleDbCommand command = Command(text, values.Select(v => new OleDbParameter { Value = v }));
            command.Connection = Connection;
            command.Transaction = Transaction;
            return command;
        }

        /// <summary>Fills the table with the rows that match the condition (null: all rows).</summary>
        protected int FillBy(DataTable dataTable, string where, params object[] values)
        {
            // The select command is replaced on every call, so each adapter runs only the latest
            // condition.
            Adapter.SelectCommand = SelectCommand(where, values);
            // Clearing first keeps rows loaded for another client out of the result. Without it,
            // rows whose primary key is already present are refreshed instead of added twice.
            if (ClearBeforeFill) dataTable.Clear();
            // Fill opens a closed connection itself and closes it again afterwards. It returns the
            // number of rows added or refreshed.
            return Adapter.Fill(dataTable);
        }

        /// <summary>A new table with the rows that match the condition.</summary>
        protected T GetDataBy<T>(string where, params object[] values) where T : DataTable, new()
        {
            // The table is always new, so ClearBeforeFill has no effect here. The returned table
            // belongs to no DataSet, so none of StandardwerteDataSet's relations apply to it.
            Adapter.SelectCommand = SelectCommand(where, values);
            T dataTable = new T();
            Adapter.Fill(dataTable);
            return dataTable;
        }

        /// <summary>Writes the added, changed and deleted rows of the table.</summary>
        protected int UpdateTable(DataTable dataTable)
        {
            // Rows are written according to their RowState, and Unchanged rows are skipped.
            // Outside UpdateAll, AcceptChangesDuringUpdate is true, so each written row is
            // accepted right away. The return value is the number of rows written.
            return Adapter.Update(dataTable);
        }

        public virtual int Update(DataRow[] dataRows)
        {
            // TableAdapterManager calls this with the rows of one state at a time.
            return Adapter.Update(dataRows);
        }
    }
}

namespace Torderel.Privomex.SfnVorerfassung.StandardwerteDataSetTableAdapters
{
    public partial class MandantTableAdapter : SfnTableAdapter
    {
        /// <summary>
        /// Clients come back sorted by BeraterNr, then MandantenNr.
        /// </summary>
        public MandantTableAdapter() : base("Mandant", MandantColumns, "BeraterNr, MandantenNr") { }
        public virtual int Fill(StandardwerteDataSet.MandantDataTable dataTable) { return FillBy(dataTable, null); }
        /// <summary>
        /// MandantenID is the key, so this fills at most one row.
        /// </summary>
        public virtual int FillByMandantenID(StandardwerteDataSet.MandantDataTable dataTable, Guid MandantenID) { return FillBy(dataTable, "MandantenID = ?", MandantenID); }
        public virtual StandardwerteDataSet.MandantDataTable GetDataByMandantenID(Guid MandantenID) { return GetDataBy<StandardwerteDataSet.MandantDataTable>("MandantenID = ?", MandantenID); }
        public virtual int Update(StandardwerteDataSet.MandantDataTable dataTable) { return UpdateTable(dataTable); }
    }

    public partial class KonfigurationsgruppenTableAdapter : SfnTableAdapter
    {
        /// <summary>
        /// There is no ORDER BY, so the database decides the row order. The same holds for
        /// Feiertagart and Version.
        /// </summary>
        public KonfigurationsgruppenTableAdapter() : base("Konfigurationsgruppen", "KonfigurationsgruppenID, Bezeichnung, FK_MandantenID", null) { }
        public virtual int Fill(StandardwerteDataSet.KonfigurationsgruppenDataTable dataTable) { return FillBy(dataTable, null); }
        public virtual int FillByMandantenID(StandardwerteDataSet.KonfigurationsgruppenDataTable dataTable, Guid MandantenID) { return FillBy(dataTable, "FK_MandantenID = ?", MandantenID); }
        public virtual int Update(StandardwerteDataSet.KonfigurationsgruppenDataTable dataTable) { return UpdateTable(dataTable); }
    }

    public partial class MitarbeiterTableAdapter : SfnTableAdapter
    {
        public MitarbeiterTableAdapter() : base("Mitarbeiter", MitarbeiterColumns, "PersNr") { }
        public virtual int Fill(StandardwerteDataSet.MitarbeiterDataTable dataTable) { return FillBy(dataTable, null); }
        /// <summary>
        /// Despite the method name, the filter runs on the column FK_MandantenID.
        /// </summary>
        public virtual int FillByMandantID(StandardwerteDataSet.MitarbeiterDataTable dataTable, Guid MandantenID) { return FillBy(dataTable, "FK_MandantenID = ?", MandantenID); }
        public virtual int Update(StandardwerteDataSet.MitarbeiterDataTable dataTable) { return UpdateTable(dataTable); }
    }

    public partial class AusfallschluesselTableAdapter : SfnTableAdapter
    {
        public AusfallschluesselTableAdapter() : base("Ausfallschluessel", AusfallschluesselColumns, "Kennung") { }
        public virtual int Fill(StandardwerteDataSet.AusfallschluesselDataTable dataTable) { return FillBy(dataTable, null); }
        public virtual int FillByMandantenID(StandardwerteDataSet.AusfallschluesselDataTable dataTable, Guid MandantenID) { return FillBy(dataTable, "FK_MandantenID = ?", MandantenID); }
        public virtual int Update(StandardwerteDataSet.AusfallschluesselDataTable dataTable) { return UpdateTable(dataTable); }
    }

    public partial class StandardArbeitszeitTableAdapter : SfnTableAdapter
    {
        public StandardArbeitszeitTableAdapter() : base("StandardArbeitszeit", StandardArbeitszeitColumns, "Von") { }
        public virtual int Fill(StandardwerteDataSet.StandardArbeitszeitDataTable dataTable) { return FillBy(dataTable, null); }
        public virtual int FillByMandantenID(StandardwerteDataSet.StandardArbeitszeitDataTable dataTable, Guid MandantenID) { return FillBy(dataTable, "FK_MandantenID = ?", MandantenID); }
        public virtual int Update(StandardwerteDataSet.StandardArbeitszeitDataTable dataTable) { return UpdateTable(dataTable); }
    }

    public partial class StandardPauseTableAdapter : SfnTableAdapter
    {
        public StandardPauseTableAdapter() : base("StandardPause", StandardPauseColumns, "Von") { }
        public virtual int Fill(StandardwerteDataSet.StandardPauseDataTable dataTable) { return FillBy(dataTable, null); }
        /// <summary>
        /// Breaks are loaded through the subquery over their models' client.
        /// </summary>
        public virtual int FillByMandantenID(StandardwerteDataSet.StandardPauseDataTable dataTable, Guid MandantenID) { return FillBy(dataTable, StandardPauseByMandant, MandantenID); }
        public virtual int Update(StandardwerteDataSet.StandardPauseDataTable dataTable) { return UpdateTable(dataTable); }
    }

    public partial class FeiertagartTableAdapter : SfnTableAdapter
    {
        public FeiertagartTableAdapter() : base("Feiertagart", "FeiertagartID, Bezeichnung, FK_MandantID, FK_KonfigurationsgruppenID", null) { }
        public virtual int Fill(StandardwerteDataSet.FeiertagartDataTable dataTable) { return FillBy(dataTable, null); }
        /// <summary>
        /// The filter runs on FK_MandantID, the client column name of the Feiertagart table.
        /// </summary>
        public virtual int FillByMandantID(StandardwerteDataSet.FeiertagartDataTable dataTable, Guid MandantID) { return FillBy(dataTable, "FK_MandantID = ?", MandantID); }
        public virtual int Update(StandardwerteDataSet.FeiertagartDataTable dataTable) { return UpdateTable(dataTable); }
    }

    public partial class FeiertagTableAdapter : SfnTableAdapter
    {
        /// <summary>
        /// Holidays have no client column either, so they are chosen through their holiday types'
        /// client.
        /// </summary>
        private const string ByMandant = "FK_FeiertagartID IN (SELECT FeiertagartID FROM Feiertagart WHERE FK_MandantID = ?)";
        public FeiertagTableAdapter() : base("Feiertag", "FeiertagID, Datum, Bezeichnung, FK_FeiertagartID", "Datum") { }
        public virtual int Fill(StandardwerteDataSet.FeiertagDataTable dataTable) { return FillBy(dataTable, null); }
        public virtual int FillByMandantenID(StandardwerteDataSet.FeiertagDataTable dataTable, Guid MandantenID) { return FillBy(dataTable, ByMandant, MandantenID); }
        public virtual StandardwerteDataSet.FeiertagDataTable GetDataByMandantenID(Guid MandantenID) { return GetDataBy<StandardwerteDataSet.FeiertagDataTable>(ByMandant, MandantenID); }
        public virtual int Update(StandardwerteDataSet.FeiertagDataTable dataTable) { return UpdateTable(dataTable); }
    }

    public partial class VersionTableAdapter : SfnTableAdapter
    {
        /// <summary>
        /// The single column is also the key, so an UPDATE both sets it and finds the row by it.
        /// </summary>
        public VersionTableAdapter() : base("Version", "DbVersionTool", null) { }
        public virtual int Fill(StandardwerteDataSet.VersionDataTable dataTable) { return FillBy(dataTable, null); }
        public virtual int Update(StandardwerteDataSet.VersionDataTable dataTable) { return UpdateTable(dataTable); }
    }

    /// <summary>
    /// Saves all tables of a StandardwerteDataSet in one transaction: inserts and updates parents first,
    /// deletes children first. After a failure everything is rolled back and, with
    /// BackupDataSetBeforeUpdate, the DataSet is restored to its state before the call.
    /// </summary>
    public partial class TableAdapterManager : Component
    {
        /// <summary>
        /// The option only swaps the insert and update passes. Deletes run last in both orders.
        /// </summary>
        public enum UpdateOrderOption
        {
            InsertUpdateDelete = 0,
            UpdateInsertDelete = 1,
        }

        /// <summary>
        /// When left unset, this is InsertUpdateDelete, the enum value 0.
        /// </summary>
        public UpdateOrderOption UpdateOrder { get; set; }
        /// <summary>
        /// When left unset, this is false, so without opting in a failed save leaves the DataSet as
        /// the failed passes left it.
        /// </summary>
        public bool BackupDataSetBeforeUpdate { get; set; }
        /// <summary>
        /// An adapter left null here makes UpdateAll skip its table entirely, so changes in that
        /// table are neither written nor accepted.
        /// </summary>
        public MandantTableAdapter MandantTableAdapter { get; set; }
        public KonfigurationsgruppenTableAdapter KonfigurationsgruppenTableAdapter { get; set; }
        public MitarbeiterTableAdapter MitarbeiterTableAdapter { get; set; }
        public AusfallschluesselTableAdapter AusfallschluesselTableAdapter { get; set; }
        public StandardArbeitszeitTableAdapter StandardArbeitszeitTableAdapter { get; set; }
        public StandardPauseTableAdapter StandardPauseTableAdapter { get; set; }
        public FeiertagartTableAdapter FeiertagartTableAdapter { get; set; }
        public FeiertagTableAdapter FeiertagTableAdapter { get; set; }
        public VersionTableAdapter VersionTableAdapter { get; set; }

        public virtual int UpdateAll(StandardwerteDataSet dataSet)
        {
            if (dataSet == null) throw new ArgumentNullException("dataSet");
            // With nothing to save, no connection is opened and the result is 0.
            if (!dataSet.HasChanges()) return 0;

            // Parents before children.
            List<KeyValuePair<SfnTableAdapter, DataTable>> steps = new[]
            {
                new KeyValuePair<SfnTableAdapter, DataTable>(MandantTableAdapter, dataSet.Mandant),
                new KeyValuePair<SfnTableAdapter, DataTable>(KonfigurationsgruppenTableAdapter, dataSet.Konfigurationsgruppen),
                new KeyValuePair<SfnTableAdapter, DataTable>(MitarbeiterTableAdapter, dataSet.Mitarbeiter),
                new KeyValuePair<SfnTableAdapter, DataTable>(AusfallschluesselTableAdapter, dataSet.Ausfallschluessel),
                new KeyValuePair<SfnTableAdapter, DataTable>(StandardArbeitszeitTableAdapter, dataSet.StandardArbeitszeit),
                new KeyValuePair<SfnTableAdapter, DataTable>(StandardPauseTableAdapter, dataSet.StandardPause),
                new KeyValuePair<SfnTableAdapter, DataTable>(FeiertagartTableAdapter, dataSet.Feiertagart),
                new KeyValuePair<SfnTableAdapter, DataTable>(FeiertagTableAdapter, dataSet.Feiertag),
                new KeyValuePair<SfnTableAdapter, DataTable>(VersionTableAdapter, dataSet.Version),
            }.Where(s => s.Key != null).ToList();
            // This is reached only when all nine adapter properties are null.
            if (steps.Count == 0)
                throw new ArgumentException("TableAdapterManager contains no connection information. Set each TableAdapterManager TableAdapter property to a valid TableAdapter instance.");

            // The first adapter that is set supplies the one connection used by every table. Each
            // adapter's own connection is remembered by its position so that finally can put it
            // back.
            OleDbConnection workConnection = steps[0].Key.Connection;
            List<OleDbConnection> revertConnections = steps.Select(s => s.Key.Connection).ToList();
            bool workConnOpened = false;
            // The connection is opened only when it is not already open, and workConnOpened makes
            // finally close only a connection opened here.
            if (workConnection.State != ConnectionState.Open)
            {
                workConnection.Open();
                workConnOpened = true;
            }
            // One transaction covers all tables, so either every pass is committed or none is.
            OleDbTransaction workTransaction = workConnection.BeginTransaction();
            DataSet backupDataSet = null;
            if (BackupDataSetBeforeUpdate)
            {
                // Merge copies the schema and the rows together with their states, so a restore
                // brings back the pending Added, Modified and Deleted rows for a retry.
                backupDataSet = new DataSet();
                backupDataSet.Merge(dataSet);
            }
            List<DataRow> writtenRows = new List<DataRow>();
            int result = 0;
            try
            {
                foreach (KeyValuePair<SfnTableAdapter, DataTable> step in steps)
                {
                    step.Key.Connection = workConnection;
                    step.Key.Transaction = workTransaction;
                    // Written rows keep their RowState until after the commit. This keeps later
                    // passes from seeing rows as already saved, and keeps a rollback from leaving
                    // the DataSet marked as clean.
                    step.Key.Adapter.AcceptChangesDuringUpdate = false;
                }
                if (UpdateOrder == UpdateOrderOption.UpdateInsertDelete)
                {
                    // Because no row is accepted during the passes, an Added row never shows up as
                    // ModifiedCurrent, so no row is written twice.
                    result += UpdateRows(steps, DataViewRowState.ModifiedCurrent, writtenRows);
                    result += UpdateRows(steps, DataViewRowState.Added, writtenRows);
                }
                else
                {
                    result += UpdateRows(steps, DataViewRowState.Added, writtenRows);
                    result += UpdateRows(steps, DataViewRowState.ModifiedCurrent, writtenRows);
                }
                // Deletes run in reverse, from Version back to Mandant, so children go before
                // parents. The breaks that the cascade deleted along with a model are removed
                // before that model. Enumerable.Reverse leaves steps in its original order, and
                // finally relies on that order to pair each step with revertConnections.
                result += UpdateRows(Enumerable.Reverse(steps), DataViewRowState.Deleted, writtenRows);
                workTransaction.Commit();
                // Accepting turns added and changed rows into Unchanged rows and removes deleted
                // rows. Example: 2 new employees, 1 changed client and 1 deleted model with 2
                // breaks give 6 written rows and a result of 6 when each write affects one row.
                foreach (DataRow row in writtenRows)
                    row.AcceptChanges();
            }
            catch
            {
                // The rollback undoes every pass already written. The DataSet itself is only
                // restored when a backup was made.
                workTransaction.Rollback();
                if (backupDataSet != null)
                {
                    // Clear followed by Merge replaces the partly processed DataSet with the copy
                    // taken before the passes, pending states included.
                    dataSet.Clear();
                    dataSet.Merge(backupDataSet);
                }
                // The bare throw rethrows the original exception with its stack trace.
                throw;
            }
            finally
            {
                // Every adapter gets back its own connection, no transaction and
                // AcceptChangesDuringUpdate true. This happens after success and after failure
                // alike.
                for (int i = 0; i < steps.Count; i++)
                {
                    steps[i].Key.Connection = revertConnections[i];
                    steps[i].Key.Transaction = null;
                    steps[i].Key.Adapter.AcceptChangesDuringUpdate = true;
                }
                // The connection is closed only if this call opened it.
                if (workConnOpened) workConnection.Close();
            }
            return result;
        }

        private static int UpdateRows(IEnumerable<KeyValuePair<SfnTableAdapter, DataTable>> steps, DataViewRowState state, List<DataRow> writtenRows)
        {
            int result = 0;
            foreach (KeyValuePair<SfnTableAdapter, DataTable> step in steps)
            {
                // With no filter and no sort, Select returns every row in the given state. For
                // Deleted, those are the rows marked Deleted.
                DataRow[] rows = step.Value.Select(null, null, state);
                // Tables without rows in this state are skipped, and their adapter is not called.
                if (rows.Length > 0)
                {
                    // The count adds up the rows each adapter reports as written.
                    result += step.Key.Update(rows);
                    // The rows are kept so they can be accepted only after the commit.
                    writtenRows.AddRange(rows);
                }
            }
            return result;
        }
    }
}
