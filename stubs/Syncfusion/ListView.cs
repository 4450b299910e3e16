// Stand-in for the Syncfusion WinForms library: the data-bound combo box, with the types and
// members the program's callers use, written as plain WinForms code.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Syncfusion.WinForms.Core.Enums;

namespace Syncfusion.WinForms.ListView
{
    /// <summary>
    /// A ComboBox with its own binding context, so several boxes bound to one table keep their
    /// own selection. SelectedValue is matched by string form: "5" selects the item whose value
    /// is the int 5, and the other way round.
    /// </summary>
    public class SfComboBox : ComboBox, ISupportInitialize
    {
        public SfComboBox()
        {
            BindingContext = new BindingContext();
        }

        /// <summary>Stored only; the list is chosen from the drop-down.</summary>
        public new AutoCompleteMode AutoCompleteMode { get; set; }

        public PopupRelativeAlignment DropDownPosition { get; set; }

        public ComboBoxVisualStyle Style { get; } = new ComboBoxVisualStyle();

        public new object SelectedValue
        {
            get { return SelectedIndex < 0 ? null : FilterItemOnProperty(Items[SelectedIndex], ValueMember); }
            set
            {
                string wanted = Convert.ToString(value, CultureInfo.InvariantCulture);
                int found = -1;
                for (int i = 0; i < Items.Count && found < 0; i++)
                {
                    object itemValue = FilterItemOnProperty(Items[i], ValueMember);
                    if (Convert.ToString(itemValue, CultureInfo.InvariantCulture) == wanted)
                    {
                        found = i;
                    }
                }
                SelectedIndex = found;
                if (found < 0)
                {
                    // A bound box goes back to its first item after the first -1; the second one holds.
                    SelectedIndex = -1;
                }
            }
        }

        public void BeginInit() { }

        public void EndInit() { }
    }

    public class ComboBoxVisualStyle
    {
        public DropDownStyleInfo DropDownStyle { get; } = new DropDownStyleInfo();
        public TokenStyleInfo TokenStyle { get; } = new TokenStyleInfo();
    }

    public class DropDownStyleInfo
    {
        public Color BorderColor { get; set; }
    }

    public class TokenStyleInfo
    {
        public Color CloseButtonBackColor { get; set; }
    }
}
