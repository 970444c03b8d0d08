// Stand-in for DevExpress (DevExpress.XtraBars, .XtraBars.Ribbon, .XtraBars.Navigation), a UI library
// that no registry here serves: only the types and members that src/ uses, built on Windows Forms.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace DevExpress.XtraBars
{
    public class BarItem
    {
        /// <summary>
        /// What a status bar shows of this item.
        /// </summary>
        internal readonly ToolStripStatusLabel Link = new ToolStripStatusLabel();

        public int Id { get; set; }

        public string Name { get; set; }

        public string Caption
        {
            get { return Link.Text; }
            set { Link.Text = value; }
        }
    }

    public sealed class BarStaticItem : BarItem
    {
        public StringAlignment TextAlignment { get; set; }
    }

    public sealed class BarItemLinkCollection
    {
        private readonly ToolStrip bar;

        internal BarItemLinkCollection(ToolStrip bar)
        {
            this.bar = bar;
        }

        public void Add(BarItem item)
        {
            bar.Items.Add(item.Link);
        }
    }

    public sealed class BarDockControl : Control
    {
    }

    public class BarManager : Component, ISupportInitialize
    {
        public BarManager()
        {
            DockControls = new List<BarDockControl>();
        }

        public BarManager(IContainer container) : this()
        {
            container.Add(this);
        }

        public List<BarDockControl> DockControls { get; private set; }

        public Form Form { get; set; }

        public int MaxItemId { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public sealed class TabFormDefaultManager : BarManager
    {
    }
}

namespace DevExpress.XtraBars.Ribbon
{
    public enum RibbonControlStyle { Default, TabletOffice }

    public enum ShowPageHeadersMode { Default, Show, Hide }

    public class RibbonForm : Form
    {
        public RibbonForm()
        {
            Appearance = new AppearanceObject(this);
        }

        public AppearanceObject Appearance { get; private set; }

        public RibbonControl Ribbon { get; set; }

        public RibbonStatusBar StatusBar { get; set; }

        public DefaultBoolean AllowFormGlass { get; set; }

        public FormBorderEffect FormBorderEffect { get; set; }
    }

    /// <summary>
    /// The band at the top of a form.
    /// </summary>
    public sealed class RibbonControl : Control, ISupportInitialize
    {
        public RibbonControl()
        {
            Dock = DockStyle.Top;
            ExpandCollapseItem = new BarItem();
            Items = new List<BarItem>();
            Pages = new List<RibbonPage>();
            Toolbar = new RibbonQuickAccessToolbar();
        }

        public BarItem ExpandCollapseItem { get; private set; }

        public List<BarItem> Items { get; private set; }

        public List<RibbonPage> Pages { get; private set; }

        public RibbonQuickAccessToolbar Toolbar { get; private set; }

        public RibbonStatusBar StatusBar { get; set; }

        public int MaxItemId { get; set; }

        public RibbonControlStyle RibbonStyle { get; set; }

        public DefaultBoolean ShowApplicationButton { get; set; }

        public DefaultBoolean ShowDisplayOptionsMenuButton { get; set; }

        public DefaultBoolean ShowExpandCollapseButton { get; set; }

        public DefaultBoolean ShowPageHeadersInFormCaption { get; set; }

        public ShowPageHeadersMode ShowPageHeadersMode { get; set; }

        public bool ShowQatLocationSelector { get; set; }

        public bool ShowToolbarCustomizeItem { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public sealed class RibbonQuickAccessToolbar
    {
        public bool ShowCustomizeItem { get; set; }
    }

    public sealed class RibbonPage
    {
        public string Name { get; set; }

        public string Text { get; set; }
    }

    /// <summary>
    /// A status strip that shows the caption of each item in ItemLinks.
    /// </summary>
    public sealed class RibbonStatusBar : StatusStrip
    {
        public RibbonStatusBar()
        {
            ItemLinks = new BarItemLinkCollection(this);
        }

        public BarItemLinkCollection ItemLinks { get; private set; }

        public RibbonControl Ribbon { get; set; }
    }
}

namespace DevExpress.XtraBars.Navigation
{
    public enum ItemShowMode { Default, Image, Text, ImageAndText }

    public class NavigationPageBase : TabPage
    {
        public NavigationPageBase()
        {
            Properties = new NavigationPageProperties();
        }

        public string Caption
        {
            get { return Text; }
            set { Text = value; }
        }

        public Padding BackgroundPadding { get; set; }

        public ItemShowMode ItemShowMode { get; set; }

        public NavigationPageProperties Properties { get; private set; }
    }

    public sealed class NavigationPageProperties
    {
        public ItemShowMode ShowMode { get; set; }
    }

    public sealed class TabNavigationPage : NavigationPageBase
    {
    }

    /// <summary>
    /// A tab control whose pages are NavigationPageBase pages.
    /// </summary>
    public sealed class TabPane : TabControl, ISupportInitialize
    {
        public TabPane()
        {
            Pages = new NavigationPageCollection(this);
        }

        public NavigationPageCollection Pages { get; private set; }

        public Size RegularSize { get; set; }

        public NavigationPageBase SelectedPage
        {
            get { return (NavigationPageBase)SelectedTab; }
            set { SelectedTab = value; }
        }

        public int SelectedPageIndex
        {
            get { return SelectedIndex; }
        }

        public event EventHandler SelectedPageIndexChanged;

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (SelectedPageIndexChanged != null)
            {
                SelectedPageIndexChanged(this, e);
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public sealed class NavigationPageCollection
    {
        private readonly TabControl owner;

        internal NavigationPageCollection(TabControl owner)
        {
            this.owner = owner;
        }

        /// <summary>
        /// Adds each page that the pane does not show yet.
        /// </summary>
        public void AddRange(NavigationPageBase[] pages)
        {
            foreach (NavigationPageBase page in pages)
            {
                if (!owner.TabPages.Contains(page))
                {
                    owner.TabPages.Add(page);
                }
            }
        }
    }
}
