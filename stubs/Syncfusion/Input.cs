// Stand-in for the Syncfusion WinForms library: date input, with the types and members the
// program's callers use, written as plain WinForms code.
using System;
using System.Windows.Forms;

namespace Syncfusion.WinForms.Input
{
    /// <summary>A DateTimePicker showing the short date.</summary>
    public class SfDateTimeEdit : DateTimePicker
    {
        public SfDateTimeEdit()
        {
            Format = DateTimePickerFormat.Short;
        }

        public string ToolTipText { get; set; } = "";

        /// <summary>The date as shown, in the current culture's short date format.</summary>
        public string DateTimeText
        {
            get { return Value.ToShortDateString(); }
        }
    }

    /// <summary>The date picker of a grid filter popup; the setting is stored only.</summary>
    public class DatePickerPlaceholder
    {
        public DayOfWeek FirstDayOfWeek { get; set; }
    }
}

namespace Syncfusion.WinForms.Input.Enums
{
    public enum DateTimePattern
    {
        ShortDate,
        ShortDateShortTime
    }
}
