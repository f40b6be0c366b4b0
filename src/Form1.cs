/*
 * Searches a torrent index site by keyword and lists the results in a docked WinForms window.
 * Search_Click, and the identical btnSeach_Click, fetch two result pages through Gethtml.
 * ShowSeachResults then pulls fields out of the HTML with one regular expression and appends a row
 * to listView1 for each match, using StringReplace to clean the values. After that, a tab named
 * after the query is added to bar1 and the document bars are made visible. The Play, Copy and
 * Download buttons and a double click all act on the second column of the selected row, which
 * holds the magnet link. Selecting a row also stores that text in a shared static value.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace 磁力搜索
{
	/// <summary>
	/// kk万能搜索.
	/// </summary>
	public class Form1 : Form
	{
        private DockContainerItem dockContainerItem1;
        private DockContainerItem dockContainerItem2;
        private DockContainerItem dockContainerItem4;
        private DockContainerItem dockContainerItem3;
        private PanelDockContainer panelDockContainer1;
        private ListView listView1;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader7;
        private ColumnHeader columnHeader8;
        private DockContainerItem dockContainerItem5;
        private PanelDockContainer panelDockContainer3;
        private DockContainerItem dockContainerItem6;
        private DockContainerItem dockContainerItem8;
        private DockContainerItem dockContainerItem9;
        private DockContainerItem dockContainerItem10;
        private DockContainerItem dockContainerItem11;
        private DockContainerItem dockContainerItem7;
        private DockContainerItem dockContainerItem12;
        private DotNetBarManager dotNetBarManager1;
        private DockSite dockSite4;
        private DockSite dockSite9;
        private Bar bar1;
        private PanelDockContainer panelDockContainer2;
        private DockContainerItem dockContainerItem13;
        private DockSite dockSite1;
        private DockSite dockSite2;
        private DockSite dockSite3;
        private Bar bar2;
        private PanelDockContainer panelDockContainer4;
        private DockContainerItem dockContainerItem14;
        private DockSite dockSite5;
        private DockSite dockSite6;
        private DockSite dockSite7;
        private DockSite dockSite8;
        private TextBoxX textSeach;
        private ButtonX Down;
        private ButtonX Copy;
        private ButtonX Play;
        private ButtonX Search;
        private ListView listView2;
        private ColumnHeader columnHeader9;
        private ColumnHeader columnHeader10;
        private ColumnHeader columnHeader11;
        private ColumnHeader columnHeader12;
        private ColumnHeader columnHeader13;
        private ColumnHeader columnHeader14;
        /// <summary>
        /// Owns the components registered with it, such as dotNetBarManager1; Dispose releases
        /// them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Sort direction flag for listView1_ColumnClick; it flips on every call and starts false,
        /// so the first call sorts descending.
        /// </summary>
        bool isclick = false;
		public Form1()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, not when called from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The top dock site holds bar2, whose panel carries the query box and
        /// four buttons. The fill dock site holds bar1, with a "今日推荐" tab wrapping listView1 and a
        /// second tab wrapping listView2. The other dock sites are zero-sized and only registered
        /// with dotNetBarManager1. Layout is suspended on the containers first and resumed at the
        /// end, so no control is laid out mid-setup.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.dockContainerItem7 = new DockContainerItem();
            this.dockContainerItem4 = new DockContainerItem();
            this.dockContainerItem1 = new DockContainerItem();
            this.dockContainerItem2 = new DockContainerItem();
            this.dockContainerItem3 = new DockContainerItem();
            this.panelDockContainer1 = new PanelDockContainer();
            this.listView1 = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.columnHeader4 = new ColumnHeader();
            this.columnHeader5 = new ColumnHeader();
            this.columnHeader6 = new ColumnHeader();
            this.columnHeader7 = new ColumnHeader();
            this.columnHeader8 = new ColumnHeader();
            this.dockContainerItem5 = new DockContainerItem();
            this.panelDockContainer3 = new PanelDockContainer();
            this.dockContainerItem6 = new DockContainerItem();
            this.dockContainerItem8 = new DockContainerItem();
            this.dockContainerItem9 = new DockContainerItem();
            this.dockContainerItem10 = new DockContainerItem();
            this.dockContainerItem11 = new DockContainerItem();
            this.dockContainerItem12 = new DockContainerItem();
            this.dotNetBarManager1 = new DotNetBarManager(this.components);
            this.dockSite4 = new DockSite();
            this.dockSite9 = new DockSite();
            this.bar1 = new Bar();
            this.panelDockContainer2 = new PanelDockContainer();
            this.listView2 = new ListView();
            this.columnHeader9 = new ColumnHeader();
            this.columnHeader10 = new ColumnHeader();
            this.columnHeader11 = new ColumnHeader();
            this.columnHeader12 = new ColumnHeader();
            this.columnHeader13 = new ColumnHeader();
            this.columnHeader14 = new ColumnHeader();
            this.dockContainerItem13 = new DockContainerItem();
            this.dockSite1 = new DockSite();
            this.dockSite2 = new DockSite();
            this.dockSite8 = new DockSite();
            this.dockSite5 = new DockSite();
            this.dockSite6 = new DockSite();
            this.dockSite7 = new DockSite();
            this.dockSite3 = new DockSite();
            this.bar2 = new Bar();
            this.panelDockContainer4 = new PanelDockContainer();
            this.textSeach = new TextBoxX();
            this.Down = new ButtonX();
            this.Copy = new ButtonX();
            this.Play = new ButtonX();
            this.Search = new ButtonX();
            this.dockContainerItem14 = new DockContainerItem();
            this.panelDockContainer1.SuspendLayout();
            this.dockSite9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
            this.bar1.SuspendLayout();
            this.panelDockContainer2.SuspendLayout();
            this.dockSite3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bar2)).BeginInit();
            this.bar2.SuspendLayout();
            this.panelDockContainer4.SuspendLayout();
            this.SuspendLayout();
            // 
            // dockContainerItem7
            // 
            this.dockContainerItem7.Name = "dockContainerItem7";
            this.dockContainerItem7.Text = "dockContainerItem7";
            // 
            // dockContainerItem4
            // 
            this.dockContainerItem4.Name = "dockContainerItem4";
            this.dockContainerItem4.Text = "dockContainerItem4";
            // 
            // dockContainerItem1
            // 
            this.dockContainerItem1.Name = "dockContainerItem1";
            this.dockContainerItem1.Text = "dockContainerItem1";
            // 
            // dockContainerItem2
            // 
            this.dockContainerItem2.Name = "dockContainerItem2";
            this.dockContainerItem2.Text = "dockContainerItem2";
            // 
            // dockContainerItem3
            // 
            this.dockContainerItem3.Control = this.panelDockContainer1;
            this.dockContainerItem3.Name = "dockContainerItem3";
            this.dockContainerItem3.Text = "今日推荐";
            // 
            // panelDockContainer1
            // 
            this.panelDockContainer1.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            this.panelDockContainer1.Controls.Add(this.listView1);
            this.panelDockContainer1.Location = new Point(3, 28);
            this.panelDockContainer1.Name = "panelDockContainer1";
            this.panelDockContainer1.Size = new Size(921, 468);
            this.panelDockContainer1.Style.Alignment = StringAlignment.Center;
            this.panelDockContainer1.Style.BackColor1.ColorSchemePart = eColorSchemePart.BarBackground;
            this.panelDockContainer1.Style.ForeColor.ColorSchemePart = eColorSchemePart.ItemText;
            this.panelDockContainer1.Style.GradientAngle = 90;
            this.panelDockContainer1.TabIndex = 0;
            // 
            // listView1
            // 
            this.listView1.Activation = ItemActivation.OneClick;
            this.listView1.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8});
            this.listView1.Dock = DockStyle.Fill;
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.HoverSelection = true;
            this.listView1.Location = new Point(0, 0);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.Size = new Size(921, 468);
            this.listView1.TabIndex = 1;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = View.Details;
            this.listView1.SelectedIndexChanged += new EventHandler(this.listView1_SelectedIndexChanged);
            this.listView1.MouseDoubleClick += new MouseEventHandler(this.listView1_MouseDoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Tag = "";
            this.columnHeader1.Text = "名称";
            this.columnHeader1.Width = 175;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "磁力链接";
            this.columnHeader2.Width = 204;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "云帆下载";
            this.columnHeader3.Width = 188;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "大小";
            this.columnHeader4.Width = 48;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "文件数量";
            this.columnHeader5.Width = 64;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "下载人数";
            this.columnHeader6.Width = 65;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "发布时间";
            this.columnHeader7.Width = 69;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "发现时间";
            this.columnHeader8.Width = 72;
            // 
            // dockContainerItem5
            // 
            this.dockContainerItem5.Name = "dockContainerItem5";
            this.dockContainerItem5.Text = "dockContainerItem5";
            this.dockContainerItem5.Visible = false;
            // 
            // panelDockContainer3
            // 
            this.panelDockContainer3.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            this.panelDockContainer3.Location = new Point(3, 28);
            this.panelDockContainer3.Name = "panelDockContainer3";
            this.panelDockContainer3.Size = new Size(921, 370);
            this.panelDockContainer3.Style.Alignment = StringAlignment.Center;
            this.panelDockContainer3.Style.BackColor1.ColorSchemePart = eColorSchemePart.BarBackground;
            this.panelDockContainer3.Style.ForeColor.ColorSchemePart = eColorSchemePart.ItemText;
            this.panelDockContainer3.Style.GradientAngle = 90;
            this.panelDockContainer3.TabIndex = 2;
            // 
            // dockContainerItem6
            // 
            this.dockContainerItem6.Name = "dockContainerItem6";
            this.dockContainerItem6.Text = "dockContainerItem6";
            // 
            // dockContainerItem8
            // 
            this.dockContainerItem8.Name = "dockContainerItem8";
            this.dockContainerItem8.Text = "dockContainerItem8";
            // 
            // dockContainerItem9
            // 
            this.dockContainerItem9.Name = "dockContainerItem9";
            this.dockContainerItem9.Text = "dockContainerItem9";
            // 
            // dockContainerItem10
            // 
            this.dockContainerItem10.Name = "dockContainerItem10";
            this.dockContainerItem10.Text = "dockContainerItem10";
            // 
            // dockContainerItem11
            // 
            this.dockContainerItem11.Name = "dockContainerItem11";
            this.dockContainerItem11.Text = "dockContainerItem11";
            // 
            // dockContainerItem12
            // 
            this.dockContainerItem12.Name = "dockContainerItem12";
            this.dockContainerItem12.Text = "dockContainerItem12";
            // 
            // dotNetBarManager1
            // 
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(eShortcut.F1);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(eShortcut.CtrlC);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(eShortcut.CtrlA);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(eShortcut.CtrlV);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(eShortcut.CtrlX);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(eShortcut.CtrlZ);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(eShortcut.CtrlY);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(eShortcut.Del);
            this.dotNetBarManager1.AutoDispatchShortcuts.Add(eShortcut.Ins);
            this.dotNetBarManager1.BottomDockSite = this.dockSite4;
            this.dotNetBarManager1.EnableFullSizeDock = false;
            this.dotNetBarManager1.FillDockSite = this.dockSite9;
            this.dotNetBarManager1.LeftDockSite = this.dockSite1;
            this.dotNetBarManager1.ParentForm = this;
            this.dotNetBarManager1.RightDockSite = this.dockSite2;
            this.dotNetBarManager1.Style = eDotNetBarStyle.VS2005;
            this.dotNetBarManager1.ToolbarBottomDockSite = this.dockSite8;
            this.dotNetBarManager1.ToolbarLeftDockSite = this.dockSite5;
            this.dotNetBarManager1.ToolbarRightDockSite = this.dockSite6;
            this.dotNetBarManager1.ToolbarTopDockSite = this.dockSite7;
            this.dotNetBarManager1.TopDockSite = this.dockSite3;
            // 
            // dockSite4
            // 
            this.dockSite4.AccessibleRole = AccessibleRole.Window;
            this.dockSite4.Dock = DockStyle.Bottom;
            this.dockSite4.DocumentDockContainer = new DocumentDockContainer();
            this.dockSite4.Location = new Point(0, 484);
            this.dockSite4.Name = "dockSite4";
            this.dockSite4.Size = new Size(927, 0);
            this.dockSite4.TabIndex = 3;
            this.dockSite4.TabStop = false;
            // 
            // dockSite9
            // 
            this.dockSite9.AccessibleRole = AccessibleRole.Window;
            this.dockSite9.Controls.Add(this.bar1);
            this.dockSite9.Dock = DockStyle.Fill;
            this.dockSite9.DocumentDockContainer = new DocumentDockContainer(new DocumentBaseContainer[] {
            ((DocumentBaseContainer)(new DocumentBarContainer(this.bar1, 927, 394)))}, eOrientation.Horizontal);
            this.dockSite9.Location = new Point(0, 90);
            this.dockSite9.Name = "dockSite9";
            this.dockSite9.Size = new Size(927, 394);
            this.dockSite9.TabIndex = 8;
            this.dockSite9.TabStop = false;
            // 
            // bar1
            // 
            this.bar1.AccessibleDescription = "DotNetBar Bar (bar1)";
            this.bar1.AccessibleName = "DotNetBar Bar";
            this.bar1.AccessibleRole = AccessibleRole.ToolBar;
            this.bar1.AlwaysDisplayDockTab = true;
            this.bar1.CanCustomize = false;
            this.bar1.CanDockBottom = false;
            this.bar1.CanDockDocument = true;
            this.bar1.CanDockLeft = false;
            this.bar1.CanDockRight = false;
            this.bar1.CanDockTop = false;
            this.bar1.CanHide = true;
            this.bar1.CanUndock = false;
            this.bar1.Controls.Add(this.panelDockContainer1);
            this.bar1.Controls.Add(this.panelDockContainer2);
            this.bar1.DockTabAlignment = eTabStripAlignment.Top;
            this.bar1.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.bar1.Items.AddRange(new BaseItem[] {
            this.dockContainerItem3,
            this.dockContainerItem13});
            this.bar1.LayoutType = eLayoutType.DockContainer;
            this.bar1.Location = new Point(0, 0);
            this.bar1.Name = "bar1";
            this.bar1.SelectedDockTab = 0;
            this.bar1.Size = new Size(927, 394);
            this.bar1.Stretch = true;
            this.bar1.Style = eDotNetBarStyle.VS2005;
            this.bar1.TabIndex = 0;
            this.bar1.TabNavigation = true;
            this.bar1.TabStop = false;
            // 
            // panelDockContainer2
            // 
            this.panelDockContainer2.Controls.Add(this.listView2);
            this.panelDockContainer2.Location = new Point(3, 28);
            this.panelDockContainer2.Name = "panelDockContainer2";
            this.panelDockContainer2.Size = new Size(921, 363);
            this.panelDockContainer2.Style.Alignment = StringAlignment.Center;
            this.panelDockContainer2.Style.BackColor1.ColorSchemePart = eColorSchemePart.BarBackground;
            this.panelDockContainer2.Style.BorderColor.ColorSchemePart = eColorSchemePart.BarDockedBorder;
            this.panelDockContainer2.Style.ForeColor.ColorSchemePart = eColorSchemePart.ItemText;
            this.panelDockContainer2.Style.GradientAngle = 90;
            this.panelDockContainer2.TabIndex = 0;
            // 
            // listView2
            // 
            this.listView2.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader9,
            this.columnHeader10,
            this.columnHeader11,
            this.columnHeader12,
            this.columnHeader13,
            this.columnHeader14});
            this.listView2.Dock = DockStyle.Fill;
            this.listView2.Location = new Point(0, 0);
            this.listView2.Name = "listView2";
            this.listView2.Size = new Size(921, 363);
            this.listView2.TabIndex = 0;
            this.listView2.UseCompatibleStateImageBehavior = false;
            this.listView2.SelectedIndexChanged += new EventHandler(this.listView2_SelectedIndexChanged);
            // 
            // dockContainerItem13
            // 
            this.dockContainerItem13.Control = this.panelDockContainer2;
            this.dockContainerItem13.Name = "dockContainerItem13";
            this.dockContainerItem13.Text = "dockContainerItem13";
            // 
            // dockSite1
            // 
            this.dockSite1.AccessibleRole = AccessibleRole.Window;
            this.dockSite1.Dock = DockStyle.Left;
            this.dockSite1.DocumentDockContainer = new DocumentDockContainer();
            this.dockSite1.Location = new Point(0, 90);
            this.dockSite1.Name = "dockSite1";
            this.dockSite1.Size = new Size(0, 394);
            this.dockSite1.TabIndex = 0;
            this.dockSite1.TabStop = false;
            // 
            // dockSite2
            // 
            this.dockSite2.AccessibleRole = AccessibleRole.Window;
            this.dockSite2.Dock = DockStyle.Right;
            this.dockSite2.DocumentDockContainer = new DocumentDockContainer();
            this.dockSite2.Location = new Point(927, 90);
            this.dockSite2.Name = "dockSite2";
            this.dockSite2.Size = new Size(0, 394);
            this.dockSite2.TabIndex = 1;
            this.dockSite2.TabStop = false;
            // 
            // dockSite8
            // 
            this.dockSite8.AccessibleRole = AccessibleRole.Window;
            this.dockSite8.Dock = DockStyle.Bottom;
            this.dockSite8.Location = new Point(0, 484);
            this.dockSite8.Name = "dockSite8";
            this.dockSite8.Size = new Size(927, 0);
            this.dockSite8.TabIndex = 7;
            this.dockSite8.TabStop = false;
            // 
            // dockSite5
            // 
            this.dockSite5.AccessibleRole = AccessibleRole.Window;
            this.dockSite5.Dock = DockStyle.Left;
            this.dockSite5.Location = new Point(0, 0);
            this.dockSite5.Name = "dockSite5";
            this.dockSite5.Size = new Size(0, 484);
            this.dockSite5.TabIndex = 4;
            this.dockSite5.TabStop = false;
            // 
            // dockSite6
            // 
            this.dockSite6.AccessibleRole = AccessibleRole.Window;
            this.dockSite6.Dock = DockStyle.Right;
            this.dockSite6.Location = new Point(927, 0);
            this.dockSite6.Name = "dockSite6";
            this.dockSite6.Size = new Size(0, 484);
            this.dockSite6.TabIndex = 5;
            this.dockSite6.TabStop = false;
            // 
            // dockSite7
            // 
            this.dockSite7.AccessibleRole = AccessibleRole.Window;
            this.dockSite7.Dock = DockStyle.Top;
            this.dockSite7.Location = new Point(0, 0);
            this.dockSite7.Name = "dockSite7";
            this.dockSite7.Size = new Size(927, 0);
            this.dockSite7.TabIndex = 6;
            this.dockSite7.TabStop = false;
            // 
            // dockSite3
            // 
            this.dockSite3.AccessibleRole = AccessibleRole.Window;
            this.dockSite3.Controls.Add(this.bar2);
            this.dockSite3.Dock = DockStyle.Top;
            this.dockSite3.DocumentDockContainer = new DocumentDockContainer(new DocumentBaseContainer[] {
            ((DocumentBaseContainer)(new DocumentBarContainer(this.bar2, 927, 87)))}, eOrientation.Vertical);
            this.dockSite3.Location = new Point(0, 0);
            this.dockSite3.Name = "dockSite3";
            this.dockSite3.Size = new Size(927, 90);
            this.dockSite3.TabIndex = 2;
            this.dockSite3.TabStop = false;
            // 
            // bar2
            // 
            this.bar2.AccessibleDescription = "DotNetBar Bar (bar2)";
            this.bar2.AccessibleName = "DotNetBar Bar";
            this.bar2.AccessibleRole = AccessibleRole.ToolBar;
            this.bar2.AutoSyncBarCaption = true;
            this.bar2.CloseSingleTab = true;
            this.bar2.Controls.Add(this.panelDockContainer4);
            this.bar2.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.bar2.GrabHandleStyle = eGrabHandleStyle.Caption;
            this.bar2.Items.AddRange(new BaseItem[] {
            this.dockContainerItem14});
            this.bar2.LayoutType = eLayoutType.DockContainer;
            this.bar2.Location = new Point(0, 0);
            this.bar2.Name = "bar2";
            this.bar2.Size = new Size(927, 87);
            this.bar2.Stretch = true;
            this.bar2.Style = eDotNetBarStyle.VS2005;
            this.bar2.TabIndex = 0;
            this.bar2.TabStop = false;
            this.bar2.Text = "dockContainerItem14";
            // 
            // panelDockContainer4
            // 
            this.panelDockContainer4.Controls.Add(this.textSeach);
            this.panelDockContainer4.Controls.Add(this.Down);
            this.panelDockContainer4.Controls.Add(this.Copy);
            this.panelDockContainer4.Controls.Add(this.Play);
            this.panelDockContainer4.Controls.Add(this.Search);
            this.panelDockContainer4.Location = new Point(3, 23);
            this.panelDockContainer4.Name = "panelDockContainer4";
            this.panelDockContainer4.Size = new Size(921, 61);
            this.panelDockContainer4.Style.Alignment = StringAlignment.Center;
            this.panelDockContainer4.Style.BackColor1.ColorSchemePart = eColorSchemePart.BarBackground;
            this.panelDockContainer4.Style.BorderColor.ColorSchemePart = eColorSchemePart.BarDockedBorder;
            this.panelDockContainer4.Style.ForeColor.ColorSchemePart = eColorSchemePart.ItemText;
            this.panelDockContainer4.Style.GradientAngle = 90;
            this.panelDockContainer4.TabIndex = 0;
            // 
            // textSeach
            // 
            this.textSeach.Border.Class = "TextBoxBorder";
            this.textSeach.Border.CornerType = eCornerType.Square;
            this.textSeach.Location = new Point(25, 11);
            this.textSeach.Name = "textSeach";
            this.textSeach.Size = new Size(279, 21);
            this.textSeach.TabIndex = 4;
            // 
            // Down
            // 
            this.Down.AccessibleRole = AccessibleRole.PushButton;
            this.Down.ColorTable = eButtonColor.OrangeWithBackground;
            this.Down.Location = new Point(762, 8);
            this.Down.Name = "Down";
            this.Down.Size = new Size(113, 34);
            this.Down.Style = eDotNetBarStyle.Metro;
            this.Down.TabIndex = 3;
            this.Down.Text = "下载";
            this.Down.Click += new EventHandler(this.Down_Click);
            // 
            // Copy
            // 
            this.Copy.AccessibleRole = AccessibleRole.PushButton;
            this.Copy.ColorTable = eButtonColor.OrangeWithBackground;
            this.Copy.Location = new Point(632, 10);
            this.Copy.Name = "Copy";
            this.Copy.Size = new Size(105, 33);
            this.Copy.Style = eDotNetBarStyle.Metro;
            this.Copy.TabIndex = 2;
            this.Copy.Text = "复制";
            this.Copy.Click += new EventHandler(this.copy_Click);
            // 
            // Play
            // 
            this.Play.AccessibleRole = AccessibleRole.PushButton;
            this.Play.ColorTable = eButtonColor.OrangeWithBackground;
            this.Play.Location = new Point(487, 12);
            this.Play.Name = "Play";
            this.Play.Size = new Size(118, 31);
            this.Play.Style = eDotNetBarStyle.Metro;
            this.Play.TabIndex = 1;
            this.Play.Text = "播放";
            this.Play.Click += new EventHandler(this.Play_Click);
            // 
            // Search
            // 
            this.Search.AccessibleRole = AccessibleRole.PushButton;
            this.Search.ColorTable = eButtonColor.OrangeWithBackground;
            this.Search.Location = new Point(348, 11);
            this.Search.Name = "Search";
            this.Search.Size = new Size(121, 33);
            this.Search.Style = eDotNetBarStyle.Metro;
            this.Search.TabIndex = 0;
            this.Search.Text = "搜索";
            this.Search.Click += new EventHandler(this.Search_Click);
            // 
            // dockContainerItem14
            // 
            this.dockContainerItem14.Control = this.panelDockContainer4;
            this.dockContainerItem14.Name = "dockContainerItem14";
            this.dockContainerItem14.Text = "dockContainerItem14";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(927, 484);
            this.Controls.Add(this.dockSite9);
            this.Controls.Add(this.dockSite2);
            this.Controls.Add(this.dockSite1);
            this.Controls.Add(this.dockSite3);
            this.Controls.Add(this.dockSite4);
            this.Controls.Add(this.dockSite5);
            this.Controls.Add(this.dockSite6);
            this.Controls.Add(this.dockSite7);
            this.Controls.Add(this.dockSite8);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form1";
            this.Text = "磁力搜索";
            this.Load += new EventHandler(this.Form1_Load);
            this.panelDockContainer1.ResumeLayout(false);
            this.dockSite9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
            this.bar1.ResumeLayout(false);
            this.panelDockContainer2.ResumeLayout(false);
            this.dockSite3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bar2)).EndInit();
            this.bar2.ResumeLayout(false);
            this.panelDockContainer4.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public void ShowSeachResults(string html, string zz, ListView List)
        {
            // The pattern is compiled anew on every call. If there is no match, nothing is added
            // and any existing rows are kept.
            System.Text.RegularExpressions.Regex zza = new System.Text.RegularExpressions.Regex(zz);
            if (zza.IsMatch(html))
            {
                foreach (System.Text.RegularExpressions.Match m in zza.Matches(html))
                {
                    List.BeginUpdate();//数据更新，UI暂时挂起，直到EndUpdate绘制控件，可以有效避免闪烁并大大提高加载速度 
                    ListViewItem lvi = new ListViewItem();
                    // Rows are built from the even-numbered groups 2 to 19, in column order: name,
                    // link, download link, size, file count, downloads, published, found. The
                    // odd-numbered groups only skip markup between them.
                    lvi.Text = m.Groups[2].Value;
                    lvi.SubItems.Add(m.Groups[4].Value);
                    lvi.SubItems.Add(m.Groups[6].Value);
                    // Group 9 is the size value. &nbsp; becomes a space and the text is
                    // uppercased, e.g. "1.2&nbsp;gb" becomes "1.2 GB".
                    lvi.SubItems.Add(StringReplace(m.Groups[9].Value, "&nbsp;", " ").ToUpper());
                    lvi.SubItems.Add(m.Groups[11].Value);
                    lvi.SubItems.Add(m.Groups[13].Value);
                    // Relative dates: "3&nbsp;days&nbsp;ago" becomes "3天以前". Other wordings pass
                    // through unchanged.
                    lvi.SubItems.Add(StringReplace(m.Groups[15].Value, "&nbsp;days&nbsp;ago", "天以前"));
                    lvi.SubItems.Add(StringReplace(m.Groups[17].Value, "&nbsp;days&nbsp;ago", "天以前"));
                    lvi.SubItems.Add(m.Groups[19].Value);
                    List.Items.Add(lvi);
                    List.EndUpdate();//结束数据处理，UI界面一次性绘制。 
                    m.NextMatch();
                }
            }
        }
        /// <summary>
        /// Adds only the name (group 2) and the link (group 4) as two cells per match.
        /// </summary>
        public void ShowSeachResults0(string html, string zz, DataGridView List)
        {
            System.Text.RegularExpressions.Regex zza = new System.Text.RegularExpressions.Regex(zz);
            if (zza.IsMatch(html))
            {
                foreach (System.Text.RegularExpressions.Match m in zza.Matches(html))
                {
                    List.Rows.Add(m.Groups[2].Value, m.Groups[4].Value);
                }
            }
        }
        private void btnSeach_Click(object sender, EventArgs e)
        {
            // Pages 0 and 1 are requested one after the other on the UI thread. Rows from both
            // pages are appended to listView1 without clearing earlier results.
            for (int i = 0; i < 2; i++)
            {
                // The query is percent-encoded before it goes into the URL. For example, "a b"
                // gives "...search?q=a%20b&p=0" for the first page.
                string a = Uri.EscapeDataString(textSeach.Text);
                string html = Gethtml("http://btdigg.org/search?q=" + a + "&p=" + i + "");
                string zz = "<td class=\"torrent_name\"><a href=\"([\\s\\S]*?)\">([\\s\\S]*?)</a></td></tr></table><table class=\"torrent_name_tbl\"><tr><td class=\"ttth\">([\\s\\S]*?)href=\"([\\s\\S]*?)\"([\\s\\S]*?)<td class=\"ttth\"><a href=\"([\\s\\S]*?)\" target=\"_blank\" ([\\s\\S]*?)<span class=\"attr_name\">([\\s\\S]*?)</span><span class=\"attr_val\">([\\s\\S]*?)</span></td><td><span class=\"attr_name\">([\\s\\S]*?)</span><span class=\"attr_val\">([\\s\\S]*?)</span></td><td><span class=\"attr_name\">([\\s\\S]*?)</span><span class=\"attr_val\">([\\s\\S]*?)</span></td><td><span class=\"attr_name\">([\\s\\S]*?)</span><span class=\"attr_val\">([\\s\\S]*?)</span></td><td><span class=\"attr_name\">([\\s\\S]*?)</span><span class=\"attr_val\">([\\s\\S]*?)</span>";
                ShowSeachResults(html, zz, this.listView1);
            }       
             // The new tab holds only a label that repeats the query text; the results themselves
             // stay in listView1.
             DockContainerItem di = new DockContainerItem();
        di.Text = textSeach.Text;
        Label l = new Label();
        l.Text = di.Text;   
         PanelDockContainer pdc = new PanelDockContainer();

            l.Dock = DockStyle.Fill;
            pdc.Controls.Add(l);
            di.Control = pdc;

            bar1.Items.Add(di);
            // Showing a hidden bar lays it out; a bar that is already visible needs RecalcLayout
            // to pick up the new tab.
            if (bar1.Visible == false)
            {
                bar1.Visible = true;
            }
            else
            {
                bar1.RecalcLayout(); //为了刷新菜单布局
            }

            try
            {
                // Every item on document-docked bars is made visible, and so is every hidden bar,
                // so closed tabs reappear after a search.
                foreach (Bar b in dotNetBarManager1.Bars)
                {
                    if (b.DockSide == eDockSide.Document)
                    {
                        foreach (DockContainerItem item1 in b.Items)
                        {
                            item1.Visible = true;
                        }
                    }
                    if (b.Visible == false)
                    {
                        b.Visible = true;
                    }
                }
            }
            finally
            {
                // Runs even if showing a bar throws, so the manager's layout is never left
                // suspended by this handler.
                dotNetBarManager1.SuspendLayout = false;
            }
        }

        public void addControl(string Control)
        {
        }

        /// <summary>
        /// Sends a GET request to Url through HttpHelper and returns the body text of the response.
        /// </summary>
        public string Gethtml(string Url)
        {
            DotNet.Utilities.HttpHelper http = new DotNet.Utilities.HttpHelper();
            DotNet.Utilities.HttpItem item = new DotNet.Utilities.HttpItem()
            {
                URL = Url,//URL     必需项    
                Method = "Get",//URL     可选项 默认为Get   
                ContentType = "application/x-www-form-urlencoded",//返回类型    可选项有默认值         
            };
            //得到HTML代码
            DotNet.Utilities.HttpResult result = http.GetHtml(item);
            return result.Html;
        }

        private void listView1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // MultiSelect is off, so this is one row or none; column 1 holds the magnet link.
            if (this.listView1.SelectedItems.Count == 1)
            {
                Clipboard.SetText(this.listView1.SelectedItems[0].SubItems[1].Text);
            }
        }

        /// <summary>
        /// Replaces every occurrence of toRep with strRep, scanning from offset max. For example,
        /// "3&amp;nbsp;days&amp;nbsp;ago" with the 19-character "&amp;nbsp;days&amp;nbsp;ago": a
        /// match at index 1 appends "3天以前" and max becomes 20. The next scan of the empty remainder
        /// finds nothing, so the result is "3天以前".
        /// </summary>
        public static string StringReplace(string str, string toRep, string strRep)
        {
            System.Text.StringBuilder s = new System.Text.StringBuilder();
            int max = 0, index = 0;
            while (true)
            {
                string strTemp = str.Substring(max);
                index = strTemp.IndexOf(toRep);
                if (index == -1)
                {
                    s.Append(strTemp);
                    break;
                }
                else
                {
                    s.Append(strTemp.Substring(0, index)).Append(strRep);
                    // Moves past the replaced text, so the output of a replacement is never
                    // searched again.
                    max += index + toRep.Length;
                }
            }
            return s.ToString();
        }

        private void  listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
         
            // FocusedItem can be null while the selection is being cleared.
            if (this.listView1.FocusedItem != null)
            {
                DotNet.Utilities.SharedValues.MagnetLink = this.listView1.FocusedItem.SubItems[1].Text;
            }
        }

        private void listView1_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (isclick)
            {
                this.listView1.Sorting = SortOrder.Ascending;
            }
            else
            {
                this.listView1.Sorting = SortOrder.Descending;
            }
            isclick = !isclick;
        }
        /// <summary>
        /// Same as ShowSeachResults but for a pattern whose groups are laid out differently: name
        /// from group 1, link from 2 and group 3 as the third column. The size is not uppercased
        /// here.
        /// </summary>
        public void ShowSeachResults1(string html, string zz, ListView List)
        {
            System.Text.RegularExpressions.Regex zza = new System.Text.RegularExpressions.Regex(zz);
            if (zza.IsMatch(html))
            {
                foreach (System.Text.RegularExpressions.Match m in zza.Matches(html))
                {
                    List.BeginUpdate();//数据更新，UI暂时挂起，直到EndUpdate绘制控件，可以有效避免闪烁并大大提高加载速度 
                    ListViewItem lvi = new ListViewItem();
                    lvi.Text = m.Groups[1].Value;
                    lvi.SubItems.Add(m.Groups[2].Value);
                    lvi.SubItems.Add(m.Groups[3].Value);
                    lvi.SubItems.Add(StringReplace(m.Groups[9].Value, "&nbsp;", " "));
                    lvi.SubItems.Add(m.Groups[11].Value);
                    lvi.SubItems.Add(m.Groups[13].Value);
                    lvi.SubItems.Add(StringReplace(m.Groups[15].Value, "&nbsp;days&nbsp;ago", "天以前"));
                    lvi.SubItems.Add(StringReplace(m.Groups[17].Value, "&nbsp;days&nbsp;ago", "天以前"));
                    lvi.SubItems.Add(m.Groups[19].Value);
                    List.Items.Add(lvi);
                    List.EndUpdate();//结束数据处理，UI界面一次性绘制。 
                    m.NextMatch();
                }
            }
        }

       

        private void Form1_Load(object sender, EventArgs e)
        {
           // Column sorting uses ListViewColumnSorter, and column clicks go to the shared
           // ListViewHelper handler rather than to listView1_ColumnClick.
           this.listView1.ListViewItemSorter = new ListViewColumnSorter();
           listView1.ColumnClick += new ColumnClickEventHandler(ListViewHelper.ListView_ColumnClick);
           
        }

        private void Play_Click(object sender, EventArgs e)
        {
			// With no row selected the click does nothing.
			if (this.listView1.SelectedItems.Count == 0) return;
			Play play = new Play();
			play.cili = listView1.SelectedItems[0].SubItems[1].Text;
			// Opens the player modally with the selected row's magnet link; the main form is
			// blocked until it closes.
			play.ShowDialog();
        }

        private void Down_Click(object sender, EventArgs e)
        {
            if (this.listView1.SelectedItems.Count == 0) return;
            string link = this.listView1.SelectedItems[0].SubItems[1].Text;
            // Only a link starting with "magnet:" (in any letter case) is handed to the shell,
            // which opens it with whatever program is registered for that scheme.
            if (link.StartsWith("magnet:", StringComparison.OrdinalIgnoreCase))
            {
                System.Diagnostics.Process.Start(link);
            }
        }

        private void Search_Click(object sender, EventArgs e)
        {
            // Same flow as btnSeach_Click: two pages are fetched and parsed into listView1, then a
            // tab is added for the query.
            for (int i = 0; i < 2; i++)
            {
                string a = Uri.EscapeDataString(textSeach.Text);
                string html = Gethtml("http://btdigg.org/search?q=" + a + "&p=" + i + "");
                string zz = "<td class=\"torrent_name\"><a href=\"([\\s\\S]*?)\">([\\s\\S]*?)</a></td></tr></table><table class=\"torrent_name_tbl\"><tr><td class=\"ttth\">([\\s\\S]*?)href=\"([\\s\\S]*?)\"([\\s\\S]*?)<td class=\"ttth\"><a href=\"([\\s\\S]*?)\" target=\"_blank\" ([\\s\\S]*?)<span class=\"attr_name\">([\\s\\S]*?)</span><span class=\"attr_val\">([\\s\\S]*?)</span></td><td><span class=\"attr_name\">([\\s\\S]*?)</span><span class=\"attr_val\">([\\s\\S]*?)</span></td><td><span class=\"attr_name\">([\\s\\S]*?)</span><span class=\"attr_val\">([\\s\\S]*?)</span></td><td><span class=\"attr_name\">([\\s\\S]*?)</span><span class=\"attr_val\">([\\s\\S]*?)</span></td><td><span class=\"attr_name\">([\\s\\S]*?)</span><span class=\"attr_val\">([\\s\\S]*?)</span>";
                ShowSeachResults(html, zz, this.listView1);
            }
             DockContainerItem di = new DockContainerItem();
        di.Text = textSeach.Text;
        Label l = new Label();
        l.Text = di.Text;   
         PanelDockContainer pdc = new PanelDockContainer();

            l.Dock = DockStyle.Fill;
            pdc.Controls.Add(l);
            di.Control = pdc;
            bar1.Items.Add(di);
            if (bar1.Visible == false)
            {
                bar1.Visible = true;
            }
            else
            {
                bar1.RecalcLayout(); //为了刷新菜单布局
            }

            try
            {
                foreach (Bar b in dotNetBarManager1.Bars)
                {
                    if (b.DockSide == eDockSide.Document)
                    {
                        //因为该Bar对象可能有多个条目，该值遍历每个条目，并让每个条目都显示出来
                        foreach (DockContainerItem item1 in b.Items)
                        {
                            item1.Visible = true;
                        }

                    }
                    if (b.Visible == false)
                    {
                        b.Visible = true;
                    }


                }
            }
            finally
            {
                dotNetBarManager1.SuspendLayout = false;
            }
        }

        private void copy_Click(object sender, EventArgs e)
        {
            // Only a single selected row is copied, and only its link column.
            if (this.listView1.SelectedItems.Count == 1)
            {
                Clipboard.SetText(this.listView1.SelectedItems[0].SubItems[1].Text);
            }
        }

        private void Search_Click_1(object sender, EventArgs e)
        {

        }

        private void listView2_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void Down_Click_1(object sender, EventArgs e)
        {

        }
    }

  
}
