// Stand-in for DevExpress (DevExpress.XtraTreeList, .XtraTreeList.Columns, .XtraTreeList.Nodes), a UI
// library that no registry here serves: only the types and members that src/ uses, built on the
// Windows Forms TreeView.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public enum FilterMode { Default, Smart }

    public enum TreeListAnimationType { Default, NeverAnimate }

    public enum DrawFocusRectStyle { None, RowFocus }

    /// <summary>
    /// A tree whose nodes are TreeListNodes; the selected node is its Selection.
    /// </summary>
    public sealed class TreeList : TreeView, ISupportInitialize
    {
        public TreeList()
        {
            HideSelection = false;
            Columns = new List<TreeListColumn>();
            RepositoryItems = new List<RepositoryItem>();
            OptionsBehavior = new TreeListOptionsBehavior();
            OptionsCustomization = new TreeListOptionsCustomization();
            OptionsDragAndDrop = new TreeListOptionsDragAndDrop();
            OptionsFilter = new TreeListOptionsFilter();
            OptionsSelection = new TreeListOptionsSelection();
            OptionsView = new TreeListOptionsView();
        }

        public new BorderStyles BorderStyle
        {
            get { return base.BorderStyle == System.Windows.Forms.BorderStyle.None ? BorderStyles.NoBorder : BorderStyles.Default; }
            set { base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.Fixed3D; }
        }

        public List<TreeListColumn> Columns { get; private set; }

        public List<RepositoryItem> RepositoryItems { get; private set; }

        public new ImageCollection StateImageList { get; set; }

        public int RowHeight
        {
            get { return ItemHeight; }
            set { ItemHeight = value; }
        }

        public TreeListOptionsBehavior OptionsBehavior { get; private set; }

        public TreeListOptionsCustomization OptionsCustomization { get; private set; }

        public TreeListOptionsDragAndDrop OptionsDragAndDrop { get; private set; }

        public TreeListOptionsFilter OptionsFilter { get; private set; }

        public TreeListOptionsSelection OptionsSelection { get; private set; }

        public TreeListOptionsView OptionsView { get; private set; }

        public IEnumerable<TreeListNode> Selection
        {
            get
            {
                TreeListNode node = SelectedNode as TreeListNode;
                return node == null ? new TreeListNode[0] : new[] { node };
            }
        }

        /// <summary>
        /// Adds a node under parentNode, or at the top with no parent. nodeData holds the values of
        /// the node's cells; the first one is its text.
        /// </summary>
        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode)
        {
            object[] cells = nodeData as object[];
            TreeListNode node = new TreeListNode();
            node.Text = System.Convert.ToString(cells == null ? nodeData : cells[0]);
            if (parentNode == null)
            {
                Nodes.Add(node);
            }
            else
            {
                parentNode.Nodes.Add(node);
                parentNode.Expand();
            }
            return node;
        }

        /// <summary>
        /// A click: the node under the mouse was selected when the button went down. Mono's TreeView
        /// raises no MouseClick of its own.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            OnMouseClick(e);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public sealed class TreeListOptionsBehavior
    {
        public bool AutoChangeParent { get; set; }

        public bool AutoNodeHeight { get; set; }

        public bool CloseEditorOnLostFocus { get; set; }

        public bool Editable { get; set; }

        public bool KeepSelectedOnClick { get; set; }

        public bool ResizeNodes { get; set; }

        public bool ShowEditorOnMouseUp { get; set; }

        public bool SmartMouseHover { get; set; }
    }

    public sealed class TreeListOptionsCustomization
    {
        public bool AllowBandMoving { get; set; }

        public bool AllowBandResizing { get; set; }

        public bool AllowColumnMoving { get; set; }

        public bool AllowColumnResizing { get; set; }

        public bool AllowQuickHideColumns { get; set; }
    }

    public sealed class TreeListOptionsDragAndDrop
    {
        public bool CanCloneNodesOnDrop { get; set; }
    }

    public sealed class TreeListOptionsFilter
    {
        public FilterMode FilterMode { get; set; }
    }

    public sealed class TreeListOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; }

        public bool SelectNodesOnRightClick { get; set; }
    }

    public sealed class TreeListOptionsView
    {
        public TreeListAnimationType AnimationType { get; set; }

        public bool EnableAppearanceEvenRow { get; set; }

        public DrawFocusRectStyle FocusRectStyle { get; set; }

        public bool ShowHorzLines { get; set; }

        public bool ShowIndentAsRowStyle { get; set; }

        public bool ShowVertLines { get; set; }
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    public sealed class TreeListColumn
    {
        public string Caption { get; set; }

        public string FieldName { get; set; }

        public int MinWidth { get; set; }

        public string Name { get; set; }

        public bool Visible { get; set; }

        public int VisibleIndex { get; set; }

        public int Width { get; set; }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    /// <summary>
    /// A tree node; Level and Tag are the TreeNode's own.
    /// </summary>
    public sealed class TreeListNode : TreeNode
    {
        public TreeListNode ParentNode
        {
            get { return Parent as TreeListNode; }
        }

        /// <summary>
        /// The text of a cell; the node shows only its first one, the node's text.
        /// </summary>
        public string GetDisplayText(object columnID)
        {
            return Text;
        }
    }
}
