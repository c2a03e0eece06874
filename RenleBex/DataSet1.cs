/*
 * Defines the typed tables the program's data set holds: scan templates, cleared page areas, and
 * two tables that get only a name here. Each typed table overrides GetRowType and
 * NewRowFromBuilder so that NewRow and loaded rows come back as its own row class. Each row class
 * caches its table to read cells through the table's column properties. The scan-template table
 * pairs each column with a default by position, and its rows fall back to those defaults when a
 * cell is unset. Both typed tables can be walked with foreach over their rows.
 */
using System;
using System.Collections;
using System.Data;

namespace RenleBex
{
    /// <summary>
    /// Typed tables of the program: the scan templates, the areas cleared on each page, and the
    /// document templates.
    /// </summary>
    public partial class DataSet1 : DataSet
    {
        public partial class TaramaSablonuDataTable : DataTable, IEnumerable
        {
            public TaramaSablonuDataTable() : base("TaramaSablonu")
            {
                // Column order matters: the defaults array below and the ItemArray in
                // AddTaramaSablonuRow are both matched to columns by index, so a new column must
                // be added at the same position in all three places.
                IDColumn = Columns.Add("ID", typeof(int));
                SablonColumn = Columns.Add("Sablon", typeof(string));
                ResolutionColumn = Columns.Add("Resolution", typeof(int));
                TaramaModuColumn = Columns.Add("TaramaModu", typeof(int));
                TaramaModuTextColumn = Columns.Add("TaramaModuText", typeof(string));
                SaveOrginalColumn = Columns.Add("SaveOrginal", typeof(bool));
                DoOCRColumn = Columns.Add("DoOCR", typeof(bool));
                EvrakSablonIDColumn = Columns.Add("EvrakSablonID", typeof(int));
                EvrakSablonTextColumn = Columns.Add("EvrakSablonText", typeof(string));
                // A value left unset in the grid or the XML takes the default template's.
                object[] varsayilan = { 0, "", 300, 0, "Siyah-Beyaz", false, true, 0, "Default" };
                // Defaults are assigned by position, so the array must have exactly Columns.Count
                // (nine) entries. Index 2 is Resolution and gets 300, and index 6 is DoOCR and
                // gets true. A column added without a matching entry makes this loop throw
                // IndexOutOfRangeException.
                for (int i = 0; i < Columns.Count; i++)
                    Columns[i].DefaultValue = varsayilan[i];
            }

            public DataColumn IDColumn { get; private set; }
            public DataColumn SablonColumn { get; private set; }
            public DataColumn ResolutionColumn { get; private set; }
            public DataColumn TaramaModuColumn { get; private set; }
            public DataColumn TaramaModuTextColumn { get; private set; }
            public DataColumn SaveOrginalColumn { get; private set; }
            public DataColumn DoOCRColumn { get; private set; }
            public DataColumn EvrakSablonIDColumn { get; private set; }
            public DataColumn EvrakSablonTextColumn { get; private set; }

            /// <summary>
            /// Gives the same number as Rows.Count, letting callers count templates without going
            /// through Rows.
            /// </summary>
            public int Count
            {
                get { return Rows.Count; }
            }

            public TaramaSablonuRow AddTaramaSablonuRow(int ID, string Sablon, int Resolution, int TaramaModu, string TaramaModuText, bool SaveOrginal, bool DoOCR, int EvrakSablonID, string EvrakSablonText)
            {
                // The cast holds because NewRowFromBuilder below builds every new row as a
                // TaramaSablonuRow.
                TaramaSablonuRow row = (TaramaSablonuRow)NewRow();
                // Values go in the column order set by the constructor, and the row is only added
                // to the table after they are all set.
                row.ItemArray = new object[] { ID, Sablon, Resolution, TaramaModu, TaramaModuText, SaveOrginal, DoOCR, EvrakSablonID, EvrakSablonText };
                Rows.Add(row);
                return row;
            }

            /// <summary>
            /// Yields the rows as DataRow objects, which are TaramaSablonuRow instances, so a
            /// foreach can declare that type directly.
            /// </summary>
            public IEnumerator GetEnumerator()
            {
                return Rows.GetEnumerator();
            }

            protected override Type GetRowType()
            {
                return typeof(TaramaSablonuRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new TaramaSablonuRow(builder);
            }
        }

        public partial class TaramaSablonuRow : DataRow
        {
            private TaramaSablonuDataTable tableTaramaSablonu;

            internal TaramaSablonuRow(DataRowBuilder rb) : base(rb)
            {
                // Table is this row's owning table, and the cast holds because only
                // TaramaSablonuDataTable.NewRowFromBuilder creates this row type.
                tableTaramaSablonu = (TaramaSablonuDataTable)Table;
            }

            // An unset value reads as the column's default: Mono's ReadXml leaves what the XML lacks unset.
            private object Deger(DataColumn column)
            {
                // Returns the stored value, or the column's default when the cell is DBNull. For
                // example, a row whose Resolution cell is unset reads as 300. The getters' casts
                // succeed because each default has its column's type.
                return IsNull(column) ? column.DefaultValue : this[column];
            }

            /// <summary>
            /// The typed properties are read-only; values are written through AddTaramaSablonuRow,
            /// ItemArray or the row indexer.
            /// </summary>
            public int ID
            {
                get { return (int)Deger(tableTaramaSablonu.IDColumn); }
            }
            public string Sablon
            {
                get { return (string)Deger(tableTaramaSablonu.SablonColumn); }
            }
            public int Resolution
            {
                get { return (int)Deger(tableTaramaSablonu.ResolutionColumn); }
            }
            public int TaramaModu
            {
                get { return (int)Deger(tableTaramaSablonu.TaramaModuColumn); }
            }
            public string TaramaModuText
            {
                get { return (string)Deger(tableTaramaSablonu.TaramaModuTextColumn); }
            }
            public bool SaveOrginal
            {
                get { return (bool)Deger(tableTaramaSablonu.SaveOrginalColumn); }
            }
            public bool DoOCR
            {
                get { return (bool)Deger(tableTaramaSablonu.DoOCRColumn); }
            }
        }

        public partial class silimListesiDataTable : DataTable, IEnumerable
        {
            public silimListesiDataTable() : base("silimListesi")
            {
                // These columns get no default values, so a cell stays DBNull until it is set.
                leftColumn = Columns.Add("left", typeof(int));
                widthColumn = Columns.Add("width", typeof(int));
                topColumn = Columns.Add("top", typeof(int));
                heightColumn = Columns.Add("height", typeof(int));
                RColumn = Columns.Add("R", typeof(int));
                GColumn = Columns.Add("G", typeof(int));
                BColumn = Columns.Add("B", typeof(int));
            }

            public DataColumn leftColumn { get; private set; }
            public DataColumn widthColumn { get; private set; }
            public DataColumn topColumn { get; private set; }
            public DataColumn heightColumn { get; private set; }
            public DataColumn RColumn { get; private set; }
            public DataColumn GColumn { get; private set; }
            public DataColumn BColumn { get; private set; }

            public int Count
            {
                get { return Rows.Count; }
            }

            public IEnumerator GetEnumerator()
            {
                return Rows.GetEnumerator();
            }

            protected override Type GetRowType()
            {
                return typeof(silimListesiRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new silimListesiRow(builder);
            }
        }

        public partial class silimListesiRow : DataRow
        {
            private silimListesiDataTable tablesilimListesi;

            internal silimListesiRow(DataRowBuilder rb) : base(rb)
            {
                // Caches the owning table, so the getters can reach its column properties.
                tablesilimListesi = (silimListesiDataTable)Table;
            }

            /// <summary>
            /// Unlike the scan-template rows, these getters have no default fallback: a DBNull cell
            /// cannot be cast to int and throws InvalidCastException when read.
            /// </summary>
            public int left
            {
                get { return (int)this[tablesilimListesi.leftColumn]; }
            }
            public int width
            {
                get { return (int)this[tablesilimListesi.widthColumn]; }
            }
            public int top
            {
                get { return (int)this[tablesilimListesi.topColumn]; }
            }
            public int height
            {
                get { return (int)this[tablesilimListesi.heightColumn]; }
            }
            public int R
            {
                get { return (int)this[tablesilimListesi.RColumn]; }
            }
            public int G
            {
                get { return (int)this[tablesilimListesi.GColumn]; }
            }
            public int B
            {
                get { return (int)this[tablesilimListesi.BColumn]; }
            }
        }

        public partial class SablonDataTable : DataTable
        {
            /// <summary>
            /// Only the table name is set here; no columns are added in this constructor.
            /// </summary>
            public SablonDataTable() : base("Sablon")
            {
            }
        }

        public partial class saoDataTable : DataTable
        {
            /// <summary>
            /// Only the table name is set here; no columns are added in this constructor.
            /// </summary>
            public saoDataTable() : base("sao")
            {
            }
        }
    }
}

namespace RenleBex.DataSet1TableAdapters
{
}
