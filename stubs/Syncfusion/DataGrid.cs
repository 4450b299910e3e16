// Stand-in for the Syncfusion WinForms library: SfDataGrid, built on a DataGridView in virtual
// mode, with the members the program's callers use. The grid keeps its own DataView over the bound
// table for sorting and filtering, its own list of shown lines (records and group captions) and
// its own selection; the DataGridView only shows them.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Syncfusion.Data;
using Syncfusion.WinForms.DataGrid.Enums;
using Syncfusion.WinForms.DataGrid.Events;

namespace Syncfusion.WinForms.DataGrid
{
    public class SfDataGrid : Control, ISupportInitialize
    {
        private const string LayoutHeader = "SfDataGrid-Layout 1";
        private static readonly string[] FilterOperators = { ">=", "<=", "<>", "=", ">", "<" };
        private static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;

        private readonly GridView view;
        private readonly List<KeyValuePair<string, bool>> sorts = new List<KeyValuePair<string, bool>>();
        private readonly Dictionary<string, string> filters = new Dictionary<string, string>();
        private readonly Dictionary<string, bool> expanded = new Dictionary<string, bool>();
        private readonly Dictionary<DataRow, RecordEntry> recordOf = new Dictionary<DataRow, RecordEntry>();
        private readonly HashSet<DataRow> selected = new HashSet<DataRow>();
        private DataRow current;
        private object dataSource;
        private DataView dataView;
        private bool expandDefault;
        private bool showGroupDropArea;
        private AutoSizeColumnsMode autoSizeColumnsMode;
        private int suppress;       // > 0 while the grid itself changes the table's rows or selection
        private bool batch;         // no refresh while columns or a layout are applied
        private bool pushing;       // an edited value is being written to the row
        private List<string[]> layoutColumns = new List<string[]>();  // the last layout's column entries, while a column is not held
        private readonly ToolTip cellToolTip = new ToolTip();  // the cells' tooltips (Mono's DataGridView shows none)

        public SfDataGrid()
        {
            view = new GridView(this);
            Columns = new Columns(this);
            GroupColumnDescriptions = new GroupColumnDescriptions();
            GroupColumnDescriptions.CollectionChanged += (s, e) => ResetExpansion(view.AutoExpandGroups);
            CurrentCell = new CurrentCellManager(this);
            TableControl = new TableControl(this);
            TableControl.CellValueNeeded += TableCellValueNeeded;
            TableControl.CellValuePushed += TableCellValuePushed;
            TableControl.CellBeginEdit += TableCellBeginEdit;
            // A typed text the column's type cannot take is refused: the cell keeps its value and leaves edit mode.
            TableControl.DataError += (s, e) => { if ((e.Context & DataGridViewDataErrorContexts.Commit) != 0) TableControl.CancelEdit(); };
            TableControl.CellFormatting += TableCellFormatting;
            TableControl.CellPainting += TableCellPainting;
            TableControl.RowPostPaint += TableRowPostPaint;
            TableControl.CellMouseClick += TableCellMouseClick;
            TableControl.CellMouseDoubleClick += TableCellMouseDoubleClick;
            TableControl.ColumnHeaderMouseClick += TableColumnHeaderMouseClick;
            TableControl.CellToolTipTextNeeded += TableCellToolTipTextNeeded;
            TableControl.CellMouseEnter += TableCellMouseEnter;
            TableControl.CellMouseLeave += (s, e) => cellToolTip.SetToolTip(TableControl, "");
            TableControl.ColumnWidthChanged += (s, e) => { if (TableControl.UserInput > 0) ColumnResizing?.Invoke(this, new ColumnResizingEventArgs()); };
            TableControl.CurrentCellChanged += (s, e) => { if (suppress == 0 && TableControl.CurrentCell != null) CurrentCellActivated?.Invoke(this, new CurrentCellActivatedEventArgs()); };
            // Selection changes the table makes on its own (not from the user) are undone.
            TableControl.SelectionChanged += (s, e) => { if (suppress == 0 && TableControl.UserInput == 0) MirrorSelection(); };
            Controls.Add(TableControl);
            Controls.Add(GroupPanel);
            GroupPanel.ShowGroups(this);
        }

        public event EventHandler<AutoGeneratingColumnArgs> AutoGeneratingColumn;
        public event CellClickEventHandler CellClick;
        public event CellClickEventHandler CellDoubleClick;
        public event EventHandler<ColumnResizingEventArgs> ColumnResizing;
        public event CellCutCopyPasteEventHandler CopyCellContent;
        public event EventHandler<CutCopyPasteEventArgs> CopyContent;
        public event EventHandler<CurrentCellActivatedEventArgs> CurrentCellActivated;
        public event EventHandler<DataSourceChangedEventArgs> DataSourceChanged;
        public event DrawCellEventHandler DrawCell;
        public event EventHandler<FilterChangedEventArgs> FilterChanged;
        public event FilterPopupShowingEventHandler FilterPopupShowing;
        public event QueryImageCellStyleEventHandler QueryImageCellStyle;
        public event SelectionChangedEventHandler SelectionChanged;
        public event EventHandler<ToolTipOpeningEventArgs> ToolTipOpening;

        public TableControl TableControl { get; }
        public GroupPanel GroupPanel { get; } = new GroupPanel();
        public Columns Columns { get; }
        public GroupColumnDescriptions GroupColumnDescriptions { get; }
        public CurrentCellManager CurrentCell { get; }
        public DataGridStyle Style { get; } = new DataGridStyle();
        public ICollectionViewAdv View => view;

        public bool AllowEditing { get; set; } = true;
        public bool AllowFiltering { get; set; }
        public bool AllowGrouping { get; set; } = true;
        /// <summary>
        /// FilterRowPosition is only stored: this stub never draws a filter row. In the library's
        /// grid, setting a row position shows a filter row at that place.
        /// </summary>
        public RowPosition FilterRowPosition { get; set; }
        public int PreviewRowHeight { get; set; }
        public int ColumnCount => Columns.Count;

        /// <summary>Shown lines plus the header row; 0 while there are no columns.</summary>
        public int RowCount => Columns.Count == 0 ? 0 : view.Display.Count + 1;

        public bool AllowResizingColumns
        {
            get { return TableControl.AllowUserToResizeColumns; }
            set { TableControl.AllowUserToResizeColumns = value; }
        }

        public bool ShowToolTip
        {
            get { return TableControl.ShowCellToolTips; }
            set { TableControl.ShowCellToolTips = value; }
        }

        public bool ShowGroupDropArea
        {
            get { return showGroupDropArea; }
            set { showGroupDropArea = GroupPanel.Visible = value; }
        }

        public int RowHeight
        {
            get { return TableControl.RowTemplate.Height; }
            set
            {
                TableControl.RowTemplate.Height = value;
                RefreshView(true);
            }
        }

        public AutoSizeColumnsMode AutoSizeColumnsMode
        {
            get { return autoSizeColumnsMode; }
            set
            {
                autoSizeColumnsMode = value;
                ApplyAutoSize(false);
            }
        }

        /// <summary>A DataTable or DataView; columns are generated for the table's columns.</summary>
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                if (ReferenceEquals(value, dataSource))
                {
                    // The same source again: columns follow the table's columns, the rest stays.
                    GenerateColumns(dataView?.Table, true);
                    RefreshView(true);
                    return;
                }
                DataTable table = value as DataTable ?? (value as DataView)?.Table;
                // Any source other than a DataTable or a DataView throws here. The library's
                // SfDataGrid also binds IEnumerable collections such as List<T> or
                // ObservableCollection<T> and generates columns from their item properties.
                if (value != null && table == null)
                {
                    throw new ArgumentException("Nur DataTable und DataView werden unterstützt.");
                }
                // The grid's view reports row changes; the source's view a new RowFilter or Sort.
                if (dataView != null)
                {
                    dataView.ListChanged -= SourceListChanged;
                    SourceView.ListChanged -= SourceViewChanged;
                }
                dataSource = value;
                dataView = table == null ? null : new DataView(table);
                if (dataView != null)
                {
                    dataView.ListChanged += SourceListChanged;
                    SourceView.ListChanged += SourceViewChanged;
                }
                expanded.Clear();
                expandDefault = view.AutoExpandGroups;
                GenerateColumns(table, false);
                RefreshView(false);
                ApplyAutoSize(false);
                if (layoutColumns.Count > 0)
                {
                    batch = true;
                    ApplyColumnLayout(layoutColumns);
                    layoutColumns.Clear();
                    batch = false;
                    RefreshView(true);
                    ApplyAutoSize(true);
                }
                DataSourceChanged?.Invoke(this, new DataSourceChangedEventArgs());
            }
        }

        /// <summary>The row object of the current record, or null.</summary>
        public object CurrentItem => current == null ? null : recordOf[current].Data;

        /// <summary>The first selected row object (in view order), or null.</summary>
        public object SelectedItem
        {
            get { return SelectedRecords().FirstOrDefault(); }
            set
            {
                DataRow row = RowOf(value);
                Select(row == null ? new DataRow[0] : new[] { row }, row, true);
            }
        }

        /// <summary>Index of SelectedItem in View.Records; -1 when nothing is selected.</summary>
        public int SelectedIndex
        {
            get
            {
                object item = SelectedItem;
                return view.Records.FindIndex(r => r.Data == item && item != null);
            }
            set
            {
                DataRow row = value >= 0 && value < view.Records.Count ? RowOf(view.Records[value]) : null;
                Select(row == null ? new DataRow[0] : new[] { row }, row, true);
            }
        }

        public void BeginInit() { }

        public void EndInit() { }

        public void ClearSelection()
        {
            Select(new DataRow[0], null, true);
        }

        public void ClearSorting()
        {
            sorts.Clear();
            RefreshView(true);
        }

        public void ClearFilters()
        {
            filters.Clear();
            RefreshView(true);
        }

        public void ClearGrouping()
        {
            GroupColumnDescriptions.Clear();
        }

        public void ExpandAllGroup()
        {
            ResetExpansion(true);
        }

        public void CollapseAllGroup()
        {
            ResetExpansion(false);
        }

        /// <summary>
        /// Writes the layout (column order, widths, visibility, captions, sorting, grouping and
        /// filters) as UTF-8 text, one tab-separated entry a line.
        /// </summary>
        public void Serialize(Stream stream)
        {
            // The layout is written in this stub's own tab-separated text format. The library's
            // Serialize writes XML through DataContractSerializer, so neither grid can read a file
            // the other wrote.
            StringBuilder text = new StringBuilder(LayoutHeader + "\n");
            foreach (GridColumn column in Columns)
            {
                text.Append("column\t" + Escape(column.MappingName) + "\t" + column.Width.ToString("R", Invariant) + "\t"
                    + (column.Visible ? "1" : "0") + "\t" + Escape(column.HeaderText) + "\n");
            }
            foreach (string[] part in layoutColumns.Where(p => Columns[p[1]] == null))
            {
                text.Append(string.Join("\t", part.Select(Escape)) + "\n");
            }
            foreach (KeyValuePair<string, bool> sort in sorts)
            {
                text.Append("sort\t" + Escape(sort.Key) + "\t" + (sort.Value ? "desc" : "asc") + "\n");
            }
            foreach (string group in GroupColumnDescriptions)
            {
                text.Append("group\t" + Escape(group) + "\n");
            }
            foreach (KeyValuePair<string, string> filter in filters)
            {
                text.Append("filter\t" + Escape(filter.Key) + "\t" + Escape(filter.Value) + "\n");
            }
            byte[] bytes = new UTF8Encoding(false).GetBytes(text.ToString());
            stream.Write(bytes, 0, bytes.Length);
        }

        /// <summary>Restores a layout written by Serialize; other data throws FormatException.</summary>
        public void Deserialize(Stream stream)
        {
            // Only the text format that Serialize writes here is accepted. XML layouts from the
            // library's grid fail the header check and throw FormatException.
            string[] lines = new StreamReader(stream, Encoding.UTF8).ReadToEnd().Replace("\r", "").Split('\n');
            if (lines[0] != LayoutHeader)
            {
                throw new FormatException("Unbekanntes Format der Ansicht.");
            }
            List<string[]> columns = new List<string[]>();
            List<KeyValuePair<string, bool>> newSorts = new List<KeyValuePair<string, bool>>();
            List<string> groups = new List<string>();
            Dictionary<string, string> newFilters = new Dictionary<string, string>();
            foreach (string line in lines.Skip(1).Where(l => l != ""))
            {
                string[] part = line.Split('\t').Select(Unescape).ToArray();
                switch (part[0] + "/" + part.Length)
                {
                    case "column/5":
                        double.Parse(part[2], Invariant);
                        columns.Add(part);
                        break;
                    case "sort/3" when part[2] == "asc" || part[2] == "desc":
                        newSorts.Add(new KeyValuePair<string, bool>(part[1], part[2] == "desc"));
                        break;
                    case "group/2":
                        groups.Add(part[1]);
                        break;
                    case "filter/3":
                        if (dataView != null && dataView.Table.Columns.Contains(part[1]))
                        {
                            FilterExpression(dataView.Table.Columns[part[1]], part[2]);
                        }
                        newFilters[part[1]] = part[2];
                        break;
                    default:
                        throw new FormatException("Ungültige Zeile in der Ansicht: " + line);
                }
            }
            batch = true;
            try
            {
                ApplyColumnLayout(columns);
                sorts.Clear();
                sorts.AddRange(newSorts);
                GroupColumnDescriptions.Clear();
                groups.ForEach(GroupColumnDescriptions.Add);
                filters.Clear();
                foreach (KeyValuePair<string, string> filter in newFilters)
                {
                    filters.Add(filter.Key, filter.Value);
                }
                expanded.Clear();
                expandDefault = view.AutoExpandGroups;
            }
            finally
            {
                batch = false;
            }
            RefreshView(true);
            ApplyAutoSize(true);
        }

        /// <summary>
        /// Gives the held columns their places, widths, visibility and captions from a layout's column
        /// entries. The entries stay for the columns the grid does not hold yet (a layout applied
        /// before the data): the next data source gets them, and Serialize writes them.
        /// </summary>
        private void ApplyColumnLayout(List<string[]> columns)
        {
            List<GridColumn> order = columns.Select(p => Columns[p[1]]).Where(c => c != null).Distinct().ToList();
            order.AddRange(Columns.Where(c => !order.Contains(c)).ToList());
            Columns.Reorder(order);
            foreach (string[] part in columns.Where(p => Columns[p[1]] != null))
            {
                GridColumn column = Columns[part[1]];
                column.Width = double.Parse(part[2], Invariant);
                column.Visible = part[3] == "1";
                column.HeaderText = part[4];
            }
            layoutColumns = columns.Any(p => Columns[p[1]] == null) ? columns : new List<string[]>();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                ClearTableRows();
                cellToolTip.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void OnContextMenuStripChanged(EventArgs e)
        {
            base.OnContextMenuStripChanged(e);
            TableControl.ContextMenuStrip = ContextMenuStrip;
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            TableControl.BackgroundColor = BackColor;
        }

        internal void RaiseKeyDown(KeyEventArgs e) => OnKeyDown(e);

        internal void RaiseKeyUp(KeyEventArgs e) => OnKeyUp(e);

        internal void RaiseClick(EventArgs e) => OnClick(e);

        internal void RaiseDoubleClick(EventArgs e) => OnDoubleClick(e);

        internal List<NodeEntry> Display => view.Display;

        /// <summary>
        /// Empties the table before its columns go: the DataGridView of the runtime used here fails
        /// when columns are removed while rows are selected. The next refresh fills it again.
        /// </summary>
        internal void ClearTableRows()
        {
            suppress++;
            try
            {
                TableControl.ClearSelection();
                TableControl.RowCount = 0;
            }
            finally
            {
                suppress--;
            }
        }

        internal static DataRow RowOf(object item)
        {
            if (item is RecordEntry entry)
            {
                item = entry.Data;
            }
            return item is DataRowView rowView ? rowView.Row : item as DataRow;
        }

        internal ObservableCollection<object> SelectedRecords()
        {
            return new ObservableCollection<object>(view.Records.Where(r => selected.Contains(RowOf(r))).Select(r => r.Data));
        }

        /// <summary>Shown line of the current record plus the header row, or -1.</summary>
        internal int CurrentRowIndex()
        {
            int line = current == null ? -1 : view.Display.IndexOf(recordOf[current]);
            return line < 0 ? -1 : line + 1;
        }

        internal void ResetExpansion(bool expand)
        {
            expanded.Clear();
            expandDefault = expand;
            RefreshView(true);
        }

        /// <summary>Re-reads the rows: filter, sort, groups, then the table and the selection.</summary>
        internal void RefreshView(bool keepSelection)
        {
            if (batch)
            {
                return;
            }
            HashSet<DataRow> before = new HashSet<DataRow>(selected);
            if (!keepSelection)
            {
                selected.Clear();
                current = null;
            }
            suppress++;
            try
            {
                RecordsList records = new RecordsList();
                Group top = null;
                recordOf.Clear();
                if (dataView != null)
                {
                    DataTable table = dataView.Table;
                    dataView.RowFilter = BuildFilter(table);
                    dataView.Sort = BuildSort(table);
                    foreach (DataRowView rowView in dataView)
                    {
                        RecordEntry entry = new RecordEntry(rowView);
                        records.Add(entry);
                        recordOf[rowView.Row] = entry;
                    }
                    List<string> groupColumns = GroupColumnDescriptions.Where(table.Columns.Contains).ToList();
                    if (groupColumns.Count > 0)
                    {
                        top = new Group(null, null, 0, "");
                        FillGroup(top, records, groupColumns);
                    }
                }
                view.Records = records;
                view.TopLevelGroup = top;
                view.Display = top != null ? top.DisplayElements : records.Cast<NodeEntry>().ToList();
                selected.RemoveWhere(r => !recordOf.ContainsKey(r));
                if (current != null && !recordOf.ContainsKey(current))
                {
                    current = null;
                }
                TableControl.CancelEdit();
                TableControl.RowCount = 0;
                if (TableControl.Columns.Count > 0)
                {
                    TableControl.RowCount = view.Display.Count;
                }
                foreach (GridColumn column in Columns.Where(c => c.Col.SortMode != DataGridViewColumnSortMode.NotSortable))
                {
                    int sort = sorts.FindIndex(s => s.Key == column.MappingName);
                    column.Col.HeaderCell.SortGlyphDirection = sort < 0 ? SortOrder.None : sorts[sort].Value ? SortOrder.Descending : SortOrder.Ascending;
                }
            }
            finally
            {
                suppress--;
            }
            MirrorSelection();
            GroupPanel.ShowGroups(this);
            if (!before.SetEquals(selected))
            {
                SelectionChanged?.Invoke(this, new SelectionChangedEventArgs());
            }
        }

        /// <summary>Takes over the selection the user made in the table.</summary>
        internal void SyncFromTable()
        {
            if (suppress > 0)
            {
                return;
            }
            List<DataRow> rows = new List<DataRow>();
            foreach (DataGridViewRow row in TableControl.SelectedRows)
            {
                if (row.Index < view.Display.Count && view.Display[row.Index] is RecordEntry entry)
                {
                    rows.Add(RowOf(entry));
                }
            }
            DataGridViewCell cell = TableControl.CurrentCell;
            bool onRecord = cell != null && cell.RowIndex < view.Display.Count && view.Display[cell.RowIndex] is RecordEntry;
            Select(rows, onRecord ? RowOf(view.Display[cell.RowIndex]) : null, false);
        }

        /// <summary>A right click selects the record under the mouse (unless it is selected already).</summary>
        internal void TableRightClick(int rowIndex)
        {
            if (rowIndex >= 0 && rowIndex < view.Display.Count && view.Display[rowIndex] is RecordEntry entry && !selected.Contains(RowOf(entry)))
            {
                Select(new[] { RowOf(entry) }, RowOf(entry), true);
            }
        }

        /// <summary>Ctrl+C: CopyContent may cancel; otherwise the selected rows' cells are copied.</summary>
        internal void Copy()
        {
            CutCopyPasteEventArgs args = new CutCopyPasteEventArgs();
            CopyContent?.Invoke(this, args);
            if (args.Cancel)
            {
                return;
            }
            List<string> lines = new List<string>();
            foreach (object item in SelectedRecords())
            {
                List<string> cells = new List<string>();
                foreach (GridColumn column in Columns.Where(c => c.Visible && !(c is GridImageColumn)))
                {
                    CellCutCopyPasteEventArgs cellArgs = new CellCutCopyPasteEventArgs();
                    CopyCellContent?.Invoke(this, cellArgs);
                    DataRow row = RowOf(item);
                    if (!cellArgs.Cancel && row.Table.Columns.Contains(column.MappingName))
                    {
                        cells.Add(Convert.ToString(row[column.MappingName]));
                    }
                }
                lines.Add(string.Join("\t", cells));
            }
            try
            {
                if (lines.Count > 0)
                {
                    Clipboard.SetText(string.Join(Environment.NewLine, lines));
                }
            }
            catch (ExternalException)
            {
            }
        }

        /// <summary>Sets the selection and the current record, raising SelectionChanged on a change.</summary>
        private void Select(IEnumerable<DataRow> rows, DataRow newCurrent, bool show)
        {
            HashSet<DataRow> before = new HashSet<DataRow>(selected);
            selected.Clear();
            selected.UnionWith(rows.Where(r => r != null && recordOf.ContainsKey(r)));
            current = newCurrent != null && recordOf.ContainsKey(newCurrent) ? newCurrent : null;
            if (show)
            {
                MirrorSelection();
            }
            if (!before.SetEquals(selected))
            {
                SelectionChanged?.Invoke(this, new SelectionChangedEventArgs());
            }
        }

        /// <summary>Shows the grid's selection and current record in the table.</summary>
        private void MirrorSelection()
        {
            suppress++;
            try
            {
                int line = CurrentRowIndex() - 1;
                DataGridViewColumn first = TableControl.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Visible);
                if (line >= 0 && first != null && line < TableControl.RowCount)
                {
                    try
                    {
                        TableControl.CurrentCell = TableControl.Rows[line].Cells[first.Index];
                    }
                    catch (InvalidOperationException)
                    {
                    }
                }
                TableControl.ClearSelection();
                for (int i = 0; i < view.Display.Count && i < TableControl.RowCount; i++)
                {
                    if (view.Display[i] is RecordEntry entry && selected.Contains(RowOf(entry)))
                    {
                        TableControl.Rows[i].Selected = true;
                    }
                }
            }
            finally
            {
                suppress--;
            }
        }

        /// <summary>
        /// Generates a column for each table column, raising AutoGeneratingColumn. Generated columns
        /// of an earlier source are replaced, unless the source is the same (keep) and still has them.
        /// </summary>
        private void GenerateColumns(DataTable table, bool keep)
        {
            batch = true;
            try
            {
                for (int i = Columns.Count - 1; i >= 0; i--)
                {
                    if (Columns[i].AutoGenerated && (!keep || table == null || !table.Columns.Contains(Columns[i].MappingName)))
                    {
                        Columns.RemoveAt(i);
                    }
                }
                int position = 0;
                foreach (DataColumn dataColumn in table?.Columns.Cast<DataColumn>() ?? new DataColumn[0])
                {
                    GridColumn existing = Columns[dataColumn.ColumnName];
                    if (existing != null)
                    {
                        position = Columns.IndexOf(existing) + 1;
                        continue;
                    }
                    GridColumn column = dataColumn.DataType == typeof(DateTime) ? new GridDateTimeColumn() : new GridColumn();
                    column.MappingName = dataColumn.ColumnName;
                    AutoGeneratingColumnArgs args = new AutoGeneratingColumnArgs { Column = column };
                    AutoGeneratingColumn?.Invoke(this, args);
                    if (!args.Cancel && args.Column != null)
                    {
                        args.Column.AutoGenerated = true;
                        Columns.Insert(position++, args.Column);
                    }
                }
            }
            finally
            {
                batch = false;
            }
        }

        /// <summary>Sizes the columns to their contents (once) and lets the last column fill the rest.</summary>
        private void ApplyAutoSize(bool fillOnly)
        {
            foreach (DataGridViewColumn column in TableControl.Columns)
            {
                column.AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
            }
            AutoSizeColumnsMode mode = autoSizeColumnsMode;
            if (!fillOnly && (mode == AutoSizeColumnsMode.AllCells || mode == AutoSizeColumnsMode.AllCellsWithLastColumnFill))
            {
                TableControl.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
            }
            DataGridViewColumn last = TableControl.Columns.Cast<DataGridViewColumn>().LastOrDefault(c => c.Visible);
            if (last != null && (mode == AutoSizeColumnsMode.AllCellsWithLastColumnFill || mode == AutoSizeColumnsMode.LastColumnFill))
            {
                last.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }
        }

        private void FillGroup(Group parent, List<RecordEntry> records, List<string> groupColumns)
        {
            string column = groupColumns[parent.Level];
            for (int i = 0; i < records.Count;)
            {
                object key = ((DataRowView)records[i].Data)[column];
                List<RecordEntry> members = new List<RecordEntry>();
                for (; i < records.Count && Equals(((DataRowView)records[i].Data)[column], key); i++)
                {
                    members.Add(records[i]);
                }
                string path = parent.Path + "\u001f" + Convert.ToString(key, Invariant);
                Group group = new Group(column, key, parent.Level + 1, path) { RecordCount = members.Count };
                group.IsExpanded = expanded.TryGetValue(path, out bool open) ? open : expandDefault;
                if (group.Level < groupColumns.Count)
                {
                    FillGroup(group, members, groupColumns);
                }
                else
                {
                    group.DisplayElements.AddRange(members);
                }
                parent.DisplayElements.Add(group);
                if (group.IsExpanded)
                {
                    parent.DisplayElements.AddRange(group.DisplayElements);
                }
            }
        }

        private DataView SourceView => dataSource as DataView ?? (dataSource as DataTable)?.DefaultView;

        private string BuildSort(DataTable table)
        {
            List<string> parts = new List<string>();
            foreach (string group in GroupColumnDescriptions.Where(table.Columns.Contains))
            {
                bool descending = sorts.Any(s => s.Key == group && s.Value);
                parts.Add(Bracket(group) + (descending ? " DESC" : " ASC"));
            }
            foreach (KeyValuePair<string, bool> sort in sorts.Where(s => table.Columns.Contains(s.Key) && !GroupColumnDescriptions.Contains(s.Key)))
            {
                parts.Add(Bracket(sort.Key) + (sort.Value ? " DESC" : " ASC"));
            }
            return parts.Count > 0 ? string.Join(", ", parts) : SourceView?.Sort ?? "";
        }

        /// <summary>The source's own RowFilter and the grid's column filters, joined with AND.</summary>
        private string BuildFilter(DataTable table)
        {
            List<string> parts = new List<string>();
            string sourceFilter = SourceView?.RowFilter;
            if (!string.IsNullOrEmpty(sourceFilter))
            {
                parts.Add("(" + sourceFilter + ")");
            }
            foreach (KeyValuePair<string, string> filter in filters.Where(f => table.Columns.Contains(f.Key)))
            {
                parts.Add(FilterExpression(table.Columns[filter.Key], filter.Value));
            }
            return string.Join(" AND ", parts);
        }

        /// <summary>
        /// A column filter: "text" keeps values containing the text; "&gt;=value" (also &lt;=, &lt;&gt;,
        /// =, &gt;, &lt;) compares with a value of the column's type. Values that do not fit throw.
        /// </summary>
        private static string FilterExpression(DataColumn column, string text)
        {
            string name = Bracket(column.ColumnName);
            string op = FilterOperators.FirstOrDefault(text.StartsWith);
            if (op == null)
            {
                StringBuilder like = new StringBuilder();
                foreach (char c in text)
                {
                    like.Append("*%[]".IndexOf(c) >= 0 ? "[" + c + "]" : c == '\'' ? "''" : c.ToString());
                }
                return "Convert(" + name + ", 'System.String') LIKE '%" + like + "%'";
            }
            string value = text.Substring(op.Length).Trim();
            TypeCode type = Type.GetTypeCode(column.DataType);
            string literal;
            if (type == TypeCode.DateTime)
            {
                DateTime date;
                if (!DateTime.TryParse(value, CultureInfo.CurrentCulture, DateTimeStyles.None, out date) && !DateTime.TryParse(value, Invariant, DateTimeStyles.None, out date))
                {
                    throw new FormatException("Kein Datum: " + value);
                }
                literal = "#" + date.ToString("MM/dd/yyyy HH:mm:ss", Invariant) + "#";
            }
            else if (type >= TypeCode.SByte && type <= TypeCode.Decimal)
            {
                decimal number;
                if (!decimal.TryParse(value, NumberStyles.Number, CultureInfo.CurrentCulture, out number) && !decimal.TryParse(value, NumberStyles.Number, Invariant, out number))
                {
                    throw new FormatException("Keine Zahl: " + value);
                }
                literal = number.ToString(Invariant);
            }
            else if (type == TypeCode.Boolean)
            {
                literal = bool.Parse(value) ? "true" : "false";
            }
            else
            {
                literal = "'" + value.Replace("'", "''") + "'";
            }
            return name + " " + op + " " + literal;
        }

        private static string Bracket(string name) => "[" + name.Replace("]", "\\]") + "]";

        private static string Escape(string text)
        {
            return text.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
        }

        private static string Unescape(string text)
        {
            return System.Text.RegularExpressions.Regex.Replace(text, @"\\(.)", m => m.Value == "\\t" ? "\t" : m.Value == "\\n" ? "\n" : m.Value == "\\r" ? "\r" : m.Groups[1].Value);
        }

        /// <summary>Sets (or with an empty text removes) a column filter from the header menu.</summary>
        private void SetFilter(string column, string text)
        {
            text = text.Trim();
            try
            {
                if (text != "" && dataView != null && dataView.Table.Columns.Contains(column))
                {
                    FilterExpression(dataView.Table.Columns[column], text);
                }
            }
            catch (FormatException)
            {
                // A value that does not fit the column leaves the filters as they were.
                return;
            }
            if (text == "")
            {
                filters.Remove(column);
            }
            else
            {
                filters[column] = text;
            }
            RefreshView(true);
            FilterChanged?.Invoke(this, new FilterChangedEventArgs());
        }

        /// <summary>
        /// The menu of a column header: with AllowFiltering a filter text box (Enter applies) and
        /// "Filter löschen"; with the group drop area shown, "Nach dieser Spalte gruppieren".
        /// </summary>
        private void ShowHeaderMenu(GridColumn column, int columnIndex)
        {
            ContextMenuStrip menu = new ContextMenuStrip();
            FilterPopupShowingEventArgs args = new FilterPopupShowingEventArgs { Column = column };
            if (AllowFiltering)
            {
                FilterPopupShowing?.Invoke(this, args);
            }
            if (AllowFiltering && !args.Cancel)
            {
                string text;
                filters.TryGetValue(column.MappingName, out text);
                ToolStripTextBox box = new ToolStripTextBox { Text = text ?? "", ToolTipText = "Text, oder z.B. >=01.01.2024" };
                box.KeyDown += (s, e) =>
                {
                    if (e.KeyCode == Keys.Enter)
                    {
                        menu.Close();
                        SetFilter(column.MappingName, box.Text);
                    }
                };
                menu.Items.Add(box);
                menu.Items.Add("Filter löschen", null, (s, e) => SetFilter(column.MappingName, ""));
            }
            if (AllowGrouping && showGroupDropArea && !GroupColumnDescriptions.Contains(column.MappingName))
            {
                // This stub groups by column through a menu item. In the library's grid, a column
                // is grouped by dragging its header into the group drop area.
                menu.Items.Add("Nach dieser Spalte gruppieren", null, (s, e) => GroupColumnDescriptions.Add(column.MappingName));
            }
            menu.Closed += (s, e) => TableControl.BeginInvoke((Action)menu.Dispose);
            if (menu.Items.Count > 0)
            {
                Rectangle header = TableControl.GetCellDisplayRectangle(columnIndex, -1, false);
                menu.Show(TableControl, new Point(header.Left, header.Bottom));
            }
        }

        private void SourceListChanged(object sender, ListChangedEventArgs e)
        {
            if (suppress > 0)
            {
                return;
            }
            if (e.ListChangedType == ListChangedType.ItemChanged || pushing)
            {
                TableControl.Invalidate();
            }
            else
            {
                RefreshView(true);
            }
        }

        private void SourceViewChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.Reset)
            {
                SourceListChanged(sender, e);
            }
        }

        private CellClickEventArgs ClickArgs(int rowIndex, int columnIndex)
        {
            NodeEntry node = view.Display[rowIndex];
            object rowData = node is RecordEntry entry ? entry.Data : node;
            return new CellClickEventArgs { DataRow = new DataRowBase(rowData, rowIndex + 1), DataColumn = new DataColumnBase(columnIndex, Columns[columnIndex]) };
        }

        private void TableCellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.RowIndex >= view.Display.Count)
            {
                return;
            }
            NodeEntry node = view.Display[e.RowIndex];
            CellClick?.Invoke(this, ClickArgs(e.RowIndex, e.ColumnIndex));
            if (node is Group group && e.Button == MouseButtons.Left)
            {
                expanded[group.Path] = !group.IsExpanded;
                RefreshView(true);
            }
        }

        private void TableCellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && e.RowIndex < view.Display.Count && e.Button == MouseButtons.Left)
            {
                CellDoubleClick?.Invoke(this, ClickArgs(e.RowIndex, e.ColumnIndex));
            }
        }

        /// <summary>Left click sorts (ascending, then descending); right click opens the header menu.</summary>
        private void TableColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex < 0 || e.ColumnIndex >= Columns.Count)
            {
                return;
            }
            GridColumn column = Columns[e.ColumnIndex];
            // A right click opens a context menu with a plain filter text box. The library's grid
            // opens its Excel-like filter popup from a filter icon in the column header instead.
            if (e.Button == MouseButtons.Right)
            {
                ShowHeaderMenu(column, e.ColumnIndex);
            }
            else if (e.Button == MouseButtons.Left && column.Col.SortMode != DataGridViewColumnSortMode.NotSortable)
            {
                // Only one sort column is kept, and each click flips it between ascending and
                // descending. The library's grid adds further sort columns when the header is
                // clicked with Ctrl held.
                bool descending = sorts.Any(s => s.Key == column.MappingName && !s.Value);
                sorts.Clear();
                sorts.Add(new KeyValuePair<string, bool>(column.MappingName, descending));
                RefreshView(true);
            }
        }

        private void TableCellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (e.RowIndex >= view.Display.Count || e.ColumnIndex >= Columns.Count || !(view.Display[e.RowIndex] is RecordEntry entry))
            {
                return;
            }
            GridColumn column = Columns[e.ColumnIndex];
            DataRowView rowView = (DataRowView)entry.Data;
            try
            {
                if (column is GridImageColumn)
                {
                    QueryImageCellStyleEventArgs args = new QueryImageCellStyleEventArgs { Record = rowView };
                    QueryImageCellStyle?.Invoke(this, args);
                    e.Value = args.Image;
                }
                else if (rowView.Row.Table.Columns.Contains(column.MappingName))
                {
                    e.Value = rowView[column.MappingName];
                }
            }
            catch (DataException)
            {
                // The row left the table; the next refresh drops it.
            }
        }

        private void TableCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.ColumnIndex < 0 || e.ColumnIndex >= Columns.Count)
            {
                return;
            }
            GridColumn column = Columns[e.ColumnIndex];
            HorizontalAlignment alignment = column.CellStyle.HorizontalAlignment;
            e.CellStyle.Format = column.Format;
            e.CellStyle.Alignment = alignment == HorizontalAlignment.Center ? DataGridViewContentAlignment.MiddleCenter
                : alignment == HorizontalAlignment.Right ? DataGridViewContentAlignment.MiddleRight : DataGridViewContentAlignment.MiddleLeft;
            if (!column.CellStyle.BackColor.IsEmpty)
            {
                e.CellStyle.BackColor = column.CellStyle.BackColor;
            }
        }

        private void TableCellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            GridColumn column = Columns[e.ColumnIndex];
            e.Cancel = !AllowEditing || !column.AllowEditing || column is GridImageColumn || !(view.Display[e.RowIndex] is RecordEntry entry)
                || !RowOf(entry).Table.Columns.Contains(column.MappingName);
        }

        private void TableCellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            if (!(view.Display[e.RowIndex] is RecordEntry entry))
            {
                return;
            }
            pushing = true;
            try
            {
                RowOf(entry)[Columns[e.ColumnIndex].MappingName] = e.Value ?? DBNull.Value;
            }
            catch (Exception ex) when (ex is ArgumentException || ex is FormatException || ex is InvalidCastException)
            {
            }
            finally
            {
                pushing = false;
            }
        }

        private void TableCellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
        {
            string text = ToolTipText(e.RowIndex, e.ColumnIndex);
            if (text != null)
            {
                e.ToolTipText = text;
            }
        }

        /// <summary>Mono's DataGridView neither asks CellToolTipTextNeeded nor shows cell tooltips, so the cell's tooltip is the table's.</summary>
        private void TableCellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            cellToolTip.SetToolTip(TableControl, TableControl.ShowCellToolTips ? ToolTipText(e.RowIndex, e.ColumnIndex) ?? "" : "");
        }

        private string ToolTipText(int rowIndex, int columnIndex)
        {
            if (rowIndex < 0 || columnIndex < 0 || rowIndex >= view.Display.Count || !(view.Display[rowIndex] is RecordEntry)
                || Columns[columnIndex] is GridImageColumn)
            {
                return null;
            }
            string text = Convert.ToString(TableControl.Rows[rowIndex].Cells[columnIndex].FormattedValue);
            ToolTipOpeningEventArgs args = new ToolTipOpeningEventArgs { Column = Columns[columnIndex], DisplayText = text, RowIndex = rowIndex + 1 };
            args.ToolTipInfo.Items.Add(new Controls.ToolTipItem { Text = text });
            ToolTipOpening?.Invoke(this, args);
            IEnumerable<string> texts = args.ToolTipInfo.Items.Select(i => i.Text).Where(t => !string.IsNullOrEmpty(t));
            return args.Cancel ? "" : string.Join(Environment.NewLine + Environment.NewLine, texts);
        }

        /// <summary>
        /// Group captions get a plain background (their text is drawn over the whole row after
        /// the cells). Record cells go through DrawCell when it has handlers; text cells are
        /// drawn here in any case, since the runtime's cells leave text out of low rows and
        /// take "&amp;" for a mnemonic.
        /// </summary>
        private void TableCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.RowIndex >= view.Display.Count)
            {
                return;
            }
            NodeEntry node = view.Display[e.RowIndex];
            Rectangle bounds = e.CellBounds;
            Graphics graphics = e.Graphics;
            if (!(node is RecordEntry entry))
            {
                graphics.FillRectangle(SystemBrushes.ControlLight, bounds);
                e.Handled = true;
                return;
            }
            GridColumn column = Columns[e.ColumnIndex];
            if (DrawCell == null && column is GridImageColumn)
            {
                return;
            }
            bool isSelected = (e.State & DataGridViewElementStates.Selected) != 0;
            Color back = isSelected ? e.CellStyle.SelectionBackColor : e.CellStyle.BackColor;
            using (SolidBrush brush = new SolidBrush(back))
            {
                graphics.FillRectangle(brush, bounds);
            }
            string text = e.Value is Image ? "" : Convert.ToString(e.FormattedValue);
            DrawCellEventArgs args = new DrawCellEventArgs { Graphics = graphics, Bounds = bounds, Column = column, DataRow = new DataRowBase(entry.Data, e.RowIndex + 1), RowIndex = e.RowIndex + 1, DisplayText = text };
            args.Style.BackColor = back;
            DrawCell?.Invoke(this, args);
            e.Handled = true;
            if (args.Handled)
            {
                return;
            }
            if (args.Style.BackColor != back)
            {
                using (SolidBrush brush = new SolidBrush(args.Style.BackColor))
                {
                    graphics.FillRectangle(brush, bounds);
                }
            }
            if (e.Value is Image image)
            {
                graphics.DrawImage(image, bounds.X + (bounds.Width - image.Width) / 2, bounds.Y + (bounds.Height - image.Height) / 2);
            }
            else
            {
                HorizontalAlignment alignment = column.CellStyle.HorizontalAlignment;
                TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix
                    | (alignment == HorizontalAlignment.Center ? TextFormatFlags.HorizontalCenter : alignment == HorizontalAlignment.Right ? TextFormatFlags.Right : TextFormatFlags.Left);
                Color fore = isSelected ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor;
                TextRenderer.DrawText(graphics, args.DisplayText, e.CellStyle.Font, Rectangle.Inflate(bounds, -3, 0), fore, flags);
            }
            using (Pen pen = new Pen(TableControl.GridColor))
            {
                graphics.DrawLine(pen, bounds.Right - 1, bounds.Top, bounds.Right - 1, bounds.Bottom - 1);
                graphics.DrawLine(pen, bounds.Left, bounds.Bottom - 1, bounds.Right - 1, bounds.Bottom - 1);
            }
        }

        /// <summary>Group caption: "+"/"-", the column caption, the value and the number of records.</summary>
        private void TableRowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            if (e.RowIndex >= view.Display.Count || !(view.Display[e.RowIndex] is Group group))
            {
                return;
            }
            GridColumn column = Columns[group.Column];
            string key = group.Key is IFormattable value && !string.IsNullOrEmpty(column?.Format)
                ? value.ToString(column.Format, CultureInfo.CurrentCulture)
                : Convert.ToString(group.Key);
            string caption = (group.IsExpanded ? "- " : "+ ") + (column?.HeaderText ?? group.Column) + ": " + key + " - " + group.RecordCount + " Einträge";
            Rectangle bounds = new Rectangle(e.RowBounds.X + 4 + 16 * (group.Level - 1), e.RowBounds.Y, Math.Max(0, TableControl.ClientSize.Width - 8), e.RowBounds.Height);
            using (Font bold = new Font(TableControl.Font, FontStyle.Bold))
            {
                TextRenderer.DrawText(e.Graphics, caption, bold, bounds, SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.NoPrefix);
            }
        }
    }
}
