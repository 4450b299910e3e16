// Stand-in for the Syncfusion WinForms library: the data grid's enums and event arguments, with
// the types and members the program's callers use, written as plain C#.
using System;
using System.ComponentModel;
using System.Drawing;
using Syncfusion.WinForms.Controls;
using Syncfusion.WinForms.Input;

namespace Syncfusion.WinForms.DataGrid.Enums
{
    public enum AutoSizeColumnsMode
    {
        None,
        AllCells,
        AllCellsWithLastColumnFill,
        LastColumnFill
    }

    public enum RowPosition
    {
        None,
        Top
    }
}

namespace Syncfusion.WinForms.DataGrid.Events
{
    public delegate void CellClickEventHandler(object sender, CellClickEventArgs e);
    public delegate void CellCutCopyPasteEventHandler(object sender, CellCutCopyPasteEventArgs e);
    public delegate void DrawCellEventHandler(object sender, DrawCellEventArgs e);
    public delegate void FilterPopupShowingEventHandler(object sender, FilterPopupShowingEventArgs e);
    public delegate void QueryImageCellStyleEventHandler(object sender, QueryImageCellStyleEventArgs e);
    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);

    /// <summary>Raised for each column the grid generates; Column may be replaced.</summary>
    public class AutoGeneratingColumnArgs : CancelEventArgs
    {
        public GridColumn Column { get; set; }
    }

    /// <summary>A click on a cell. DataRow.RowIndex counts the header as row 0.</summary>
    public class CellClickEventArgs : EventArgs
    {
        public DataRowBase DataRow { get; internal set; }
        public DataColumnBase DataColumn { get; internal set; }
    }

    /// <summary>Raised for each cell copied; Cancel leaves the cell out.</summary>
    public class CellCutCopyPasteEventArgs : CancelEventArgs { }

    public class ColumnResizingEventArgs : EventArgs { }

    public class CurrentCellActivatedEventArgs : EventArgs { }

    /// <summary>Raised on Ctrl+C; Cancel suppresses the grid's own copy.</summary>
    public class CutCopyPasteEventArgs : CancelEventArgs { }

    public class DataSourceChangedEventArgs : EventArgs { }

    /// <summary>
    /// Raised before a record cell is drawn. With Handled set the handler has drawn the cell;
    /// otherwise the grid draws DisplayText on Style.BackColor.
    /// </summary>
    public class DrawCellEventArgs : EventArgs
    {
        public Graphics Graphics { get; internal set; }
        public Rectangle Bounds { get; internal set; }
        public GridColumn Column { get; internal set; }
        public DataRowBase DataRow { get; internal set; }
        public int RowIndex { get; internal set; }
        public string DisplayText { get; set; }
        public CellStyleInfo Style { get; } = new CellStyleInfo();
        public bool Handled { get; set; }
    }

    public class FilterChangedEventArgs : EventArgs { }

    public class FilterPopupShowingEventArgs : CancelEventArgs
    {
        public GridColumn Column { get; internal set; }
        public DataGridFilterControl Control { get; } = new DataGridFilterControl();
    }

    public class DataGridFilterControl
    {
        public DatePickerPlaceholder DatePicker { get; } = new DatePickerPlaceholder();
    }

    /// <summary>Asks for the image of an unbound image cell; Record is the row object.</summary>
    public class QueryImageCellStyleEventArgs : EventArgs
    {
        public object Record { get; internal set; }
        public Image Image { get; set; }
    }

    public class SelectionChangedEventArgs : EventArgs { }

    /// <summary>
    /// Raised before a cell tooltip opens. ToolTipInfo starts with one item holding DisplayText;
    /// the texts of all items are shown.
    /// </summary>
    public class ToolTipOpeningEventArgs : CancelEventArgs
    {
        public GridColumn Column { get; internal set; }
        public string DisplayText { get; internal set; }
        public int RowIndex { get; internal set; }
        public ToolTipInfo ToolTipInfo { get; } = new ToolTipInfo();
    }
}
