// Stand-in for the Syncfusion WinForms library: the record and view types of the data grid, with
// the types and members the program's callers use, written as plain C#.
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Syncfusion.Data
{
    /// <summary>One line of a grid view: a record or a group caption.</summary>
    public abstract class NodeEntry
    {
        public abstract bool IsRecords { get; }
    }

    /// <summary>A record; Data is the bound row object (a DataRowView).</summary>
    public class RecordEntry : NodeEntry
    {
        internal RecordEntry(object data)
        {
            Data = data;
        }

        public object Data { get; }

        public override bool IsRecords
        {
            get { return true; }
        }
    }

    /// <summary>The records of a view, in view order (after sorting and filtering).</summary>
    public class RecordsList : List<RecordEntry>
    {
        public object GetItemAt(int index)
        {
            return this[index].Data;
        }
    }

    /// <summary>
    /// A group of records with the same value in a grouping column. Its DisplayElements are the
    /// lines shown below its caption: child captions, and the records or child lines of the
    /// expanded ones.
    /// </summary>
    public class Group : NodeEntry
    {
        internal Group(string column, object key, int level, string path)
        {
            Column = column;
            Key = key;
            Level = level;
            Path = path;
        }

        internal string Column { get; }
        internal object Key { get; }
        internal int Level { get; }
        internal string Path { get; }
        internal int RecordCount { get; set; }
        internal bool IsExpanded { get; set; }

        public GroupDisplayElements DisplayElements { get; } = new GroupDisplayElements();

        public override bool IsRecords
        {
            get { return false; }
        }
    }

    public class GroupDisplayElements : List<NodeEntry> { }

    /// <summary>The row view of a data grid over its bound source.</summary>
    public interface ICollectionViewAdv
    {
        bool AutoExpandGroups { get; set; }
        RecordsList Records { get; }
        Group TopLevelGroup { get; }
        IPropertyAccessProvider GetPropertyAccessProvider();
        RecordEntry GetRecordAt(int recordIndex);
        ObservableCollection<object> GetSelectedRecords();
    }

    /// <summary>Reads and writes a value of a row object by the column's mapping name.</summary>
    public interface IPropertyAccessProvider
    {
        object GetValue(object record, string propertyName);
        void SetValue(object record, string propertyName, object value);
    }
}
