// Stand-in for the Syncfusion WinForms library: tab control and tree view, with the types and
// members the program's callers use, written as plain WinForms code.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>A plain TabControl; the theme settings are stored only.</summary>
    public class TabControlAdv : TabControl, ISupportInitialize
    {
        public Size BeforeTouchSize { get; set; }

        public TabControlAdvVisualStyle ThemeStyle { get; } = new TabControlAdvVisualStyle();

        public void BeginInit() { }

        public void EndInit() { }
    }

    public class TabPageAdv : TabPage
    {
        public Image Image { get; set; }
        public Size ImageSize { get; set; }
        public bool ShowCloseButton { get; set; }
        public bool ThemesEnabled { get; set; }
    }

    public class TabControlAdvVisualStyle
    {
        public PrimitiveButtonStyleInfo PrimitiveButtonStyle { get; } = new PrimitiveButtonStyleInfo();
    }

    public class PrimitiveButtonStyleInfo
    {
        public Image DisabledNextPageImage { get; set; }
    }

    /// <summary>A plain TreeView holding TreeNodeAdv nodes; the theme settings are stored only.</summary>
    public class TreeViewAdv : TreeView, ISupportInitialize
    {
        public TreeViewAdv()
        {
            Nodes = new TreeNodeAdvCollection(base.Nodes);
        }

        public new TreeNodeAdvCollection Nodes { get; }

        public new TreeNodeAdv SelectedNode
        {
            get { return base.SelectedNode as TreeNodeAdv; }
            set { base.SelectedNode = value; }
        }

        public new event TreeViewAdvMouseClickEventHandler NodeMouseClick;

        public StyleNamePairCollection BaseStylePairs { get; } = new StyleNamePairCollection();
        public ToolTipAdv HelpTextControl { get; } = new ToolTipAdv();
        public ToolTipAdv ToolTipControl { get; } = new ToolTipAdv();
        public TreeViewAdvVisualStyle ThemeStyle { get; } = new TreeViewAdvVisualStyle();
        public Color InactiveSelectedNodeForeColor { get; set; }
        public Color MetroColor { get; set; }
        public Color SelectedNodeForeColor { get; set; }

        public void BeginInit() { }

        public void EndInit() { }

        protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
        {
            // The clicked node is the selected one by the time the handlers run.
            if (e.Button == MouseButtons.Left)
            {
                base.SelectedNode = e.Node;
            }
            base.OnNodeMouseClick(e);
            NodeMouseClick?.Invoke(this, new TreeViewAdvMouseClickEventArgs(e));
        }
    }

    public class TreeNodeAdv : TreeNode
    {
        public object TagObject { get; set; }
    }

    /// <summary>The nodes of a TreeViewAdv, typed as TreeNodeAdv.</summary>
    public class TreeNodeAdvCollection
    {
        private readonly TreeNodeCollection nodes;

        internal TreeNodeAdvCollection(TreeNodeCollection nodes)
        {
            this.nodes = nodes;
        }

        public int Count
        {
            get { return nodes.Count; }
        }

        public TreeNodeAdv this[int index]
        {
            get { return (TreeNodeAdv)nodes[index]; }
        }

        public void Add(TreeNodeAdv node)
        {
            nodes.Add(node);
        }

        public void Clear()
        {
            nodes.Clear();
        }
    }

    public delegate void TreeViewAdvMouseClickEventHandler(object sender, TreeViewAdvMouseClickEventArgs e);

    public class TreeViewAdvMouseClickEventArgs : MouseEventArgs
    {
        internal TreeViewAdvMouseClickEventArgs(MouseEventArgs e)
            : base(e.Button, e.Clicks, e.X, e.Y, e.Delta)
        {
        }
    }

    public class TreeViewAdvVisualStyle
    {
        public TreeNodeAdvStyleInfo TreeNodeAdvStyle { get; } = new TreeNodeAdvStyleInfo();
    }

    public class TreeNodeAdvStyleInfo
    {
        public int CheckBoxTickThickness { get; set; }
        public Color CheckColor { get; set; }
        public bool EnsureDefaultOptionedChild { get; set; }
        public Color IntermediateCheckColor { get; set; }
        public Color OptionButtonColor { get; set; }
        public Color SelectedOptionButtonColor { get; set; }
        public Color TextColor { get; set; }
    }

    public class StyleNamePair
    {
        /// <summary>
        /// Both arguments are dropped, while the Syncfusion StyleNamePair keeps the name and the
        /// style.
        /// </summary>
        public StyleNamePair(string name, TreeNodeAdvStyleInfo style)
        {
        }
    }

    public class StyleNamePairCollection : Collection<StyleNamePair>
    {
        public void AddRange(StyleNamePair[] pairs)
        {
            foreach (StyleNamePair pair in pairs)
            {
                Add(pair);
            }
        }
    }

    /// <summary>The tree view's help and tooltip window; its settings are stored only.</summary>
    public class ToolTipAdv : Control
    {
        public string BaseThemeName { get; set; }
    }
}
