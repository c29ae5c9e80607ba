/*
 * Typed DataSet in the shape the Visual Studio designer generates, for in-memory helper tables.
 * LoeschProtokoll lists what a master-data import is about to delete (what it is and its name or
 * date); frmImportDatenLoeschungUebersicht shows it before the import is saved.
 */
using System;
using System.ComponentModel;
using System.Data;

namespace Torderel.Privomex.SfnVorerfassung
{
	[DesignerCategory("code")]
	[ToolboxItem(true)]
	public partial class HelperDataSet : DataSet
	{
		/// <summary>
		/// This field holds the same table instance that the constructor adds to Tables. The
		/// LoeschProtokoll property returns it directly, without a lookup by name.
		/// </summary>
		private LoeschProtokollDataTable tableLoeschProtokoll;

		/// <summary>
		/// Unlike ErfassungszeitraumDataSet, this set calls neither BeginInit nor EndInit and sets
		/// no Namespace.
		/// </summary>
		public HelperDataSet()
		{
			this.DataSetName = "HelperDataSet";
			this.tableLoeschProtokoll = new LoeschProtokollDataTable();
			this.Tables.Add(this.tableLoeschProtokoll);
		}

		/// <summary>
		/// Browsable(false) hides the table in the designer's property grid. Content visibility
		/// makes the designer serialize the table's contents rather than the reference.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public LoeschProtokollDataTable LoeschProtokoll
		{
			get { return this.tableLoeschProtokoll; }
		}

		public partial class LoeschProtokollDataTable : DataTable
		{
			/// <summary>
			/// The row accessors read through these cached columns instead of looking them up by
			/// name.
			/// </summary>
			private DataColumn columnArt;
			private DataColumn columnBezeichnung;

			/// <summary>
			/// There is no key or constraint, so the same Art and Bezeichnung pair may appear in
			/// several rows.
			/// </summary>
			public LoeschProtokollDataTable()
			{
				this.TableName = "LoeschProtokoll";
				this.columnArt = new DataColumn("Art", typeof(string));
				this.Columns.Add(this.columnArt);
				this.columnBezeichnung = new DataColumn("Bezeichnung", typeof(string));
				this.Columns.Add(this.columnBezeichnung);
			}

			public DataColumn ArtColumn
			{
				get { return this.columnArt; }
			}

			public DataColumn BezeichnungColumn
			{
				get { return this.columnBezeichnung; }
			}

			/// <summary>
			/// The indexer casts Rows[index], so an index outside 0 to Rows.Count - 1 throws
			/// IndexOutOfRangeException.
			/// </summary>
			public LoeschProtokollRow this[int index]
			{
				get { return (LoeschProtokollRow)this.Rows[index]; }
			}

			public LoeschProtokollRow AddLoeschProtokollRow(string Art, string Bezeichnung)
			{
				LoeschProtokollRow rowLoeschProtokollRow = (LoeschProtokollRow)this.NewRow();
				// The ItemArray values follow the column order: Art first, then Bezeichnung.
				rowLoeschProtokollRow.ItemArray = new object[] { Art, Bezeichnung };
				this.Rows.Add(rowLoeschProtokollRow);
				return rowLoeschProtokollRow;
			}

			/// <summary>
			/// This override lets Clone and Copy return a LoeschProtokollDataTable instead of a
			/// plain DataTable.
			/// </summary>
			protected override DataTable CreateInstance()
			{
				return new LoeschProtokollDataTable();
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new LoeschProtokollRow(builder);
			}

			protected override Type GetRowType()
			{
				return typeof(LoeschProtokollRow);
			}
		}

		public partial class LoeschProtokollRow : DataRow
		{
			private LoeschProtokollDataTable tableLoeschProtokoll;

			internal LoeschProtokollRow(DataRowBuilder rb) : base(rb)
			{
				// The row caches its table once so the properties can reach ArtColumn and
				// BezeichnungColumn.
				this.tableLoeschProtokoll = (LoeschProtokollDataTable)this.Table;
			}

			public string Art
			{
				// The (string) cast throws InvalidCastException when the cell holds DBNull.
				get { return (string)this[this.tableLoeschProtokoll.ArtColumn]; }
				set { this[this.tableLoeschProtokoll.ArtColumn] = value; }
			}

			public string Bezeichnung
			{
				get { return (string)this[this.tableLoeschProtokoll.BezeichnungColumn]; }
				set { this[this.tableLoeschProtokoll.BezeichnungColumn] = value; }
			}
		}
	}
}
