// Stand-in for the Syncfusion WinForms library: forms, buttons, tooltips and the PDF namespaces,
// with the types and members the program's callers use, written as plain WinForms code.
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.WinForms.Controls
{
    /// <summary>A plain Form; the title bar, shadow and MDI settings are stored only.</summary>
    public class SfForm : Form
    {
        public FormVisualStyle Style { get; } = new FormVisualStyle();
    }

    public class FormVisualStyle
    {
        public TitleBarStyleInfo TitleBar { get; } = new TitleBarStyleInfo();
        public MdiChildStyleInfo MdiChild { get; } = new MdiChildStyleInfo();
        public byte ShadowOpacity { get; set; }
        public byte InactiveShadowOpacity { get; set; }
    }

    public class TitleBarStyleInfo
    {
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
    }

    public class MdiChildStyleInfo
    {
        public HorizontalAlignment IconHorizontalAlignment { get; set; }
        public System.Windows.Forms.VisualStyles.VerticalAlignment IconVerticalAlignment { get; set; }
    }

    /// <summary>A plain Button whose Style.Image is shown before the text.</summary>
    public class SfButton : Button
    {
        public SfButton()
        {
            Style = new ButtonVisualStyle(this);
        }

        public ButtonVisualStyle Style { get; }
    }

    public class ButtonVisualStyle
    {
        private readonly Button owner;

        internal ButtonVisualStyle(Button owner)
        {
            this.owner = owner;
        }

        public Image Image
        {
            get { return owner.Image; }
            set
            {
                owner.Image = value;
                owner.TextImageRelation = TextImageRelation.ImageBeforeText;
            }
        }
    }

    /// <summary>One entry of a grid tooltip.</summary>
    public class ToolTipItem
    {
        public string Text { get; set; } = "";
        public ToolTipItemStyle Style { get; } = new ToolTipItemStyle();
    }

    public class ToolTipItemStyle
    {
        public Font Font { get; set; } = Control.DefaultFont;
        public Color BackColor { get; set; }
        public ContentAlignment TextAlignment { get; set; }
    }

    public class ToolTipInfo
    {
        public ToolTipItemCollection Items { get; } = new ToolTipItemCollection();
    }

    public class ToolTipItemCollection : Collection<ToolTipItem> { }
}

namespace Syncfusion.WinForms.Core.Enums
{
    public enum PopupRelativeAlignment
    {
        Center,
        BelowRight
    }
}

namespace Syncfusion.Pdf
{
    /// <summary>Only declared by the program; carries no settings.</summary>
    public class PdfConfig { }
}

// Namespaces the program imports without using any of their types.
namespace Syncfusion.Pdf.Graphics { internal static class NamespaceMarker { } }
namespace Syncfusion.Pdf.Interactive { internal static class NamespaceMarker { } }
namespace Syncfusion.Pdf.Parsing { internal static class NamespaceMarker { } }
namespace Syncfusion.WinForms.DataGrid.Interfaces { internal static class NamespaceMarker { } }
