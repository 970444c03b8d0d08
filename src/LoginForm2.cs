/*
 * A DevExpress ribbon form that collects login details on one tab page and account fields on a
 * second tab page, then hands every action to an AppState controller. The controller is created on
 * Load with a reference to the form, so it can work with the public edit fields and the status
 * label, and it then restores any remembered login. The login button, Enter in either login field,
 * and the close button all call into that controller.
 */
using DevExpress.LookAndFeel;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Windows.Forms;

public sealed class LoginForm2 : RibbonForm
{
	/// <summary>
	/// Assigned only in OnFormLoad, so it stays null until the form's Load event has fired.
	/// </summary>
	public AppState Controller;

	private IContainer components;

	private DefaultLookAndFeel defaultLookAndFeel;

	private BarDockControl barDockControlTop;

	private BarDockControl barDockControlBottom;

	private BarDockControl barDockControlLeft;

	private BarDockControl barDockControlRight;

	private RibbonControl ribbonControl;

	private RibbonPage ribbonPage;

	private LabelControl userNameLabel;

	private LabelControl passwordLabel;

	private PictureBox logoPicture;

	private LabelControl newUserNameLabel;

	private LabelControl emailLabel;

	private LabelControl confirmPasswordLabel;

	private LabelControl titleLabel;

	private LabelControl oldPasswordLabel;

	private TabPane tabPane;

	private TabNavigationPage loginPage;

	private TabNavigationPage accountPage;

	private TabFormDefaultManager tabFormDefaultManager;

	private RibbonStatusBar ribbonStatusBar;

	public TextEdit passwordEdit;

	public TextEdit userNameEdit;

	public SimpleButton cancelButton;

	public SimpleButton loginButton;

	public BarStaticItem statusLabel;

	public CheckEdit rememberCheck;

	public SimpleButton closeButton;

	public TextEdit newUserNameEdit;

	public TextEdit confirmPasswordEdit;

	public TextEdit emailEdit;

	public TextEdit oldPasswordEdit;

	public LoginForm2()
	{
		this.InitializeComponent();
	}

	private void OnSelectedPageChanged(object sender, EventArgs e)
	{
		// Index 0 is loginPage, the first page added to the tab pane, so any other index means
		// accountPage and focus goes to its new-user-name field.
		if (this.tabPane.SelectedPageIndex == 0)
		{
			this.userNameEdit.Focus();
			return;
		}
		this.newUserNameEdit.Focus();
	}

	private void OnFormLoad(object sender, EventArgs e)
	{
		this.Controller = new AppState(this);
		this.Controller.LoadRememberedLogin();
	}

	private void OnLoginClick(object sender, EventArgs e)
	{
		this.Controller.Login();
	}

	private void OnCloseClick(object sender, EventArgs e)
	{
		this.Controller.Close();
	}

	private void OnEditKeyUp(object sender, KeyEventArgs e)
	{
		// Handles KeyUp for both userNameEdit and passwordEdit, so releasing Enter in either field
		// submits the same way as the login button.
		if (e.KeyCode == Keys.Return)
		{
			this.Controller.Login();
		}
	}

	protected override void Dispose(bool disposing)
	{
		// components owns the look-and-feel component created with it in InitializeComponent, so
		// disposing it releases that component too.
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		this.components = new Container();
		ComponentResourceManager resources = new ComponentResourceManager(typeof(LoginForm2));
		this.defaultLookAndFeel = new DefaultLookAndFeel(this.components);
		this.tabFormDefaultManager = new TabFormDefaultManager();
		this.barDockControlTop = new BarDockControl();
		this.barDockControlBottom = new BarDockControl();
		this.barDockControlLeft = new BarDockControl();
		this.barDockControlRight = new BarDockControl();
		this.ribbonStatusBar = new RibbonStatusBar();
		this.statusLabel = new BarStaticItem();
		this.ribbonControl = new RibbonControl();
		this.ribbonPage = new RibbonPage();
		this.userNameLabel = new LabelControl();
		this.passwordLabel = new LabelControl();
		this.userNameEdit = new TextEdit();
		this.passwordEdit = new TextEdit();
		this.tabPane = new TabPane();
		this.loginPage = new TabNavigationPage();
		this.rememberCheck = new CheckEdit();
		this.cancelButton = new SimpleButton();
		this.loginButton = new SimpleButton();
		this.accountPage = new TabNavigationPage();
		this.oldPasswordEdit = new TextEdit();
		this.oldPasswordLabel = new LabelControl();
		this.closeButton = new SimpleButton();
		this.newUserNameEdit = new TextEdit();
		this.confirmPasswordEdit = new TextEdit();
		this.newUserNameLabel = new LabelControl();
		this.emailEdit = new TextEdit();
		this.emailLabel = new LabelControl();
		this.confirmPasswordLabel = new LabelControl();
		this.logoPicture = new PictureBox();
		this.titleLabel = new LabelControl();
		((ISupportInitialize)this.tabFormDefaultManager).BeginInit();
		((ISupportInitialize)this.ribbonControl).BeginInit();
		((ISupportInitialize)this.userNameEdit.Properties).BeginInit();
		((ISupportInitialize)this.passwordEdit.Properties).BeginInit();
		((ISupportInitialize)this.tabPane).BeginInit();
		this.tabPane.SuspendLayout();
		this.loginPage.SuspendLayout();
		((ISupportInitialize)this.rememberCheck.Properties).BeginInit();
		this.accountPage.SuspendLayout();
		((ISupportInitialize)this.oldPasswordEdit.Properties).BeginInit();
		((ISupportInitialize)this.newUserNameEdit.Properties).BeginInit();
		((ISupportInitialize)this.confirmPasswordEdit.Properties).BeginInit();
		((ISupportInitialize)this.emailEdit.Properties).BeginInit();
		((ISupportInitialize)this.logoPicture).BeginInit();
		base.SuspendLayout();
		this.defaultLookAndFeel.LookAndFeel.SkinName = StringDecoder.Decode(2057995560);
		this.tabFormDefaultManager.DockControls.Add(this.barDockControlTop);
		this.tabFormDefaultManager.DockControls.Add(this.barDockControlBottom);
		this.tabFormDefaultManager.DockControls.Add(this.barDockControlLeft);
		this.tabFormDefaultManager.DockControls.Add(this.barDockControlRight);
		this.tabFormDefaultManager.Form = this;
		this.tabFormDefaultManager.MaxItemId = 0;
		this.barDockControlTop.CausesValidation = false;
		this.barDockControlTop.Dock = DockStyle.Top;
		this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
		this.barDockControlTop.Size = new System.Drawing.Size(587, 0);
		this.barDockControlBottom.CausesValidation = false;
		this.barDockControlBottom.Dock = DockStyle.Bottom;
		this.barDockControlBottom.Location = new System.Drawing.Point(0, 337);
		this.barDockControlBottom.Size = new System.Drawing.Size(587, 0);
		this.barDockControlLeft.CausesValidation = false;
		this.barDockControlLeft.Dock = DockStyle.Left;
		this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
		this.barDockControlLeft.Size = new System.Drawing.Size(0, 337);
		this.barDockControlRight.CausesValidation = false;
		this.barDockControlRight.Dock = DockStyle.Right;
		this.barDockControlRight.Location = new System.Drawing.Point(587, 0);
		this.barDockControlRight.Size = new System.Drawing.Size(0, 337);
		this.ribbonStatusBar.ItemLinks.Add(this.statusLabel);
		this.ribbonStatusBar.Location = new System.Drawing.Point(0, 316);
		this.ribbonStatusBar.Name = StringDecoder.Decode(2057995527);
		this.ribbonStatusBar.Ribbon = this.ribbonControl;
		this.ribbonStatusBar.Size = new System.Drawing.Size(587, 21);
		this.statusLabel.Caption = StringDecoder.Decode(2057995518);
		this.statusLabel.Id = 1;
		this.statusLabel.Name = StringDecoder.Decode(2057995477);
		this.statusLabel.TextAlignment = System.Drawing.StringAlignment.Near;
		this.ribbonControl.ExpandCollapseItem.Id = 0;
		this.ribbonControl.Items.AddRange(new BarItem[]
		{
			this.ribbonControl.ExpandCollapseItem,
			this.statusLabel
		});
		this.ribbonControl.Location = new System.Drawing.Point(0, 0);
		this.ribbonControl.MaxItemId = 2;
		this.ribbonControl.Name = StringDecoder.Decode(2057995460);
		this.ribbonControl.Pages.AddRange(new RibbonPage[]
		{
			this.ribbonPage
		});
		this.ribbonControl.RibbonStyle = RibbonControlStyle.TabletOffice;
		this.ribbonControl.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
		this.ribbonControl.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
		this.ribbonControl.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
		this.ribbonControl.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
		this.ribbonControl.ShowPageHeadersMode = ShowPageHeadersMode.Show;
		this.ribbonControl.ShowQatLocationSelector = false;
		this.ribbonControl.ShowToolbarCustomizeItem = false;
		this.ribbonControl.Size = new System.Drawing.Size(587, 114);
		this.ribbonControl.StatusBar = this.ribbonStatusBar;
		this.ribbonControl.Toolbar.ShowCustomizeItem = false;
		this.ribbonPage.Name = StringDecoder.Decode(2057995449);
		this.ribbonPage.Text = StringDecoder.Decode(2057995449);
		this.userNameLabel.Location = new System.Drawing.Point(77, 44);
		this.userNameLabel.Name = StringDecoder.Decode(2057995996);
		this.userNameLabel.Size = new System.Drawing.Size(52, 14);
		this.userNameLabel.TabIndex = 6;
		this.userNameLabel.Text = StringDecoder.Decode(2057995439);
		this.passwordLabel.Location = new System.Drawing.Point(77, 73);
		this.passwordLabel.Name = StringDecoder.Decode(2057995420);
		this.passwordLabel.Size = new System.Drawing.Size(52, 14);
		this.passwordLabel.TabIndex = 6;
		this.passwordLabel.Text = StringDecoder.Decode(2057995376);
		this.userNameEdit.Location = new System.Drawing.Point(139, 41);
		this.userNameEdit.Name = StringDecoder.Decode(2057995361);
		this.userNameEdit.Size = new System.Drawing.Size(343, 20);
		this.userNameEdit.TabIndex = 1;
		this.userNameEdit.KeyUp += new KeyEventHandler(this.OnEditKeyUp);
		this.passwordEdit.Location = new System.Drawing.Point(139, 70);
		this.passwordEdit.Name = StringDecoder.Decode(2057995344);
		this.passwordEdit.Properties.PasswordChar = '*';
		this.passwordEdit.Size = new System.Drawing.Size(343, 20);
		this.passwordEdit.TabIndex = 2;
		this.passwordEdit.KeyUp += new KeyEventHandler(this.OnEditKeyUp);
		this.tabPane.Controls.Add(this.loginPage);
		this.tabPane.Controls.Add(this.accountPage);
		this.tabPane.Dock = DockStyle.Fill;
		this.tabPane.Location = new System.Drawing.Point(0, 114);
		this.tabPane.Name = StringDecoder.Decode(2057995331);
		this.tabPane.Pages.AddRange(new NavigationPageBase[]
		{
			this.loginPage,
			this.accountPage
		});
		this.tabPane.RegularSize = new System.Drawing.Size(587, 202);
		this.tabPane.SelectedPage = this.loginPage;
		this.tabPane.Size = new System.Drawing.Size(587, 202);
		this.tabPane.TabIndex = 8;
		this.tabPane.Text = StringDecoder.Decode(2057995331);
		this.tabPane.SelectedPageIndexChanged += new EventHandler(this.OnSelectedPageChanged);
		this.loginPage.BackgroundPadding = new Padding(0);
		this.loginPage.Caption = StringDecoder.Decode(2057995314);
		this.loginPage.Controls.Add(this.rememberCheck);
		this.loginPage.Controls.Add(this.cancelButton);
		this.loginPage.Controls.Add(this.loginButton);
		this.loginPage.Controls.Add(this.passwordEdit);
		this.loginPage.Controls.Add(this.userNameEdit);
		this.loginPage.Controls.Add(this.userNameLabel);
		this.loginPage.Controls.Add(this.passwordLabel);
		this.loginPage.ItemShowMode = ItemShowMode.ImageAndText;
		this.loginPage.Name = StringDecoder.Decode(2057995325);
		this.loginPage.Properties.ShowMode = ItemShowMode.ImageAndText;
		this.loginPage.Size = new System.Drawing.Size(585, 173);
		this.rememberCheck.Location = new System.Drawing.Point(139, 107);
		this.rememberCheck.MenuManager = this.tabFormDefaultManager;
		this.rememberCheck.Name = StringDecoder.Decode(2057995290);
		this.rememberCheck.Properties.Caption = StringDecoder.Decode(2057995275);
		this.rememberCheck.Size = new System.Drawing.Size(75, 19);
		this.rememberCheck.TabIndex = 3;
		this.cancelButton.DialogResult = DialogResult.Cancel;
		this.cancelButton.Image = (System.Drawing.Image)resources.GetObject(StringDecoder.Decode(2058001402));
		this.cancelButton.Location = new System.Drawing.Point(371, 104);
		this.cancelButton.Name = StringDecoder.Decode(2058001391);
		this.cancelButton.Padding = new Padding(13, 0, 15, 0);
		this.cancelButton.Size = new System.Drawing.Size(111, 25);
		this.cancelButton.TabIndex = 5;
		this.cancelButton.Text = StringDecoder.Decode(2058001374);
		this.loginButton.Image = (System.Drawing.Image)resources.GetObject(StringDecoder.Decode(2058001353));
		this.loginButton.Location = new System.Drawing.Point(253, 104);
		this.loginButton.Name = StringDecoder.Decode(2058001314);
		this.loginButton.Padding = new Padding(13, 0, 15, 0);
		this.loginButton.Size = new System.Drawing.Size(111, 25);
		this.loginButton.TabIndex = 4;
		this.loginButton.Text = StringDecoder.Decode(2058001325);
		this.loginButton.Click += new EventHandler(this.OnLoginClick);
		this.accountPage.BackgroundPadding = new Padding(0);
		this.accountPage.Caption = StringDecoder.Decode(2058001308);
		this.accountPage.Controls.Add(this.oldPasswordEdit);
		this.accountPage.Controls.Add(this.oldPasswordLabel);
		this.accountPage.Controls.Add(this.closeButton);
		this.accountPage.Controls.Add(this.newUserNameEdit);
		this.accountPage.Controls.Add(this.confirmPasswordEdit);
		this.accountPage.Controls.Add(this.newUserNameLabel);
		this.accountPage.Controls.Add(this.emailEdit);
		this.accountPage.Controls.Add(this.emailLabel);
		this.accountPage.Controls.Add(this.confirmPasswordLabel);
		this.accountPage.ItemShowMode = ItemShowMode.ImageAndText;
		this.accountPage.Name = StringDecoder.Decode(2058001295);
		this.accountPage.Properties.ShowMode = ItemShowMode.ImageAndText;
		this.accountPage.Size = new System.Drawing.Size(585, 173);
		this.oldPasswordEdit.Location = new System.Drawing.Point(139, 70);
		this.oldPasswordEdit.Name = StringDecoder.Decode(2058001252);
		this.oldPasswordEdit.Size = new System.Drawing.Size(138, 20);
		this.oldPasswordEdit.TabIndex = 2;
		this.oldPasswordLabel.Location = new System.Drawing.Point(77, 73);
		this.oldPasswordLabel.Name = StringDecoder.Decode(2058001240);
		this.oldPasswordLabel.Size = new System.Drawing.Size(52, 14);
		this.oldPasswordLabel.TabIndex = 12;
		this.oldPasswordLabel.Text = StringDecoder.Decode(2057995439);
		this.closeButton.Image = (System.Drawing.Image)resources.GetObject(StringDecoder.Decode(2058001228));
		this.closeButton.Location = new System.Drawing.Point(371, 104);
		this.closeButton.Name = StringDecoder.Decode(2058001185);
		this.closeButton.Padding = new Padding(13, 0, 15, 0);
		this.closeButton.Size = new System.Drawing.Size(111, 25);
		this.closeButton.TabIndex = 4;
		this.closeButton.Text = StringDecoder.Decode(2058001168);
		this.closeButton.Click += new EventHandler(this.OnCloseClick);
		this.newUserNameEdit.EditValue = string.Empty;
		this.newUserNameEdit.Location = new System.Drawing.Point(139, 41);
		this.newUserNameEdit.MenuManager = this.tabFormDefaultManager;
		this.newUserNameEdit.Name = StringDecoder.Decode(2058001155);
		this.newUserNameEdit.Size = new System.Drawing.Size(138, 20);
		this.newUserNameEdit.TabIndex = 0;
		this.confirmPasswordEdit.Location = new System.Drawing.Point(344, 70);
		this.confirmPasswordEdit.Name = StringDecoder.Decode(2058001165);
		this.confirmPasswordEdit.Properties.PasswordChar = '*';
		this.confirmPasswordEdit.Size = new System.Drawing.Size(138, 20);
		this.confirmPasswordEdit.TabIndex = 3;
		this.newUserNameLabel.Location = new System.Drawing.Point(77, 44);
		this.newUserNameLabel.Name = StringDecoder.Decode(2058001121);
		this.newUserNameLabel.Size = new System.Drawing.Size(52, 14);
		this.newUserNameLabel.TabIndex = 9;
		this.newUserNameLabel.Text = StringDecoder.Decode(2058001109);
		this.emailEdit.Location = new System.Drawing.Point(344, 41);
		this.emailEdit.Name = StringDecoder.Decode(2058001098);
		this.emailEdit.Size = new System.Drawing.Size(138, 20);
		this.emailEdit.TabIndex = 1;
		this.emailLabel.Location = new System.Drawing.Point(285, 44);
		this.emailLabel.Name = StringDecoder.Decode(2058001077);
		this.emailLabel.Size = new System.Drawing.Size(52, 14);
		this.emailLabel.TabIndex = 10;
		this.emailLabel.Text = StringDecoder.Decode(2058001065);
		this.confirmPasswordLabel.Location = new System.Drawing.Point(285, 73);
		this.confirmPasswordLabel.Name = StringDecoder.Decode(2058001054);
		this.confirmPasswordLabel.Size = new System.Drawing.Size(52, 14);
		this.confirmPasswordLabel.TabIndex = 11;
		this.confirmPasswordLabel.Text = StringDecoder.Decode(2057995376);
		this.logoPicture.Image = Resources2.main_moren2();
		this.logoPicture.Location = new System.Drawing.Point(18, 39);
		this.logoPicture.Name = StringDecoder.Decode(2058001010);
		this.logoPicture.Size = new System.Drawing.Size(50, 67);
		this.logoPicture.TabIndex = 8;
		this.logoPicture.TabStop = false;
		this.titleLabel.Appearance.Font = new System.Drawing.Font(StringDecoder.Decode(2057994358), 13f, System.Drawing.FontStyle.Bold);
		this.titleLabel.Location = new System.Drawing.Point(81, 61);
		this.titleLabel.Name = StringDecoder.Decode(2058000992);
		this.titleLabel.Size = new System.Drawing.Size(216, 25);
		this.titleLabel.TabIndex = 6;
		this.titleLabel.Text = StringDecoder.Decode(2058000980);
		base.AllowFormGlass = DevExpress.Utils.DefaultBoolean.False;
		this.AutoScaleDimensions = new System.Drawing.SizeF(7f, 14f);
		base.AutoScaleMode = AutoScaleMode.Font;
		base.ClientSize = new System.Drawing.Size(587, 337);
		base.Controls.Add(this.titleLabel);
		base.Controls.Add(this.logoPicture);
		base.Controls.Add(this.tabPane);
		base.Controls.Add(this.ribbonStatusBar);
		base.Controls.Add(this.ribbonControl);
		base.Controls.Add(this.barDockControlLeft);
		base.Controls.Add(this.barDockControlRight);
		base.Controls.Add(this.barDockControlBottom);
		base.Controls.Add(this.barDockControlTop);
		base.FormBorderEffect = FormBorderEffect.Default;
		base.FormBorderStyle = FormBorderStyle.FixedSingle;
		base.MaximizeBox = false;
		base.Name = StringDecoder.Decode(2058000951);
		this.Ribbon = this.ribbonControl;
		base.StartPosition = FormStartPosition.CenterScreen;
		this.StatusBar = this.ribbonStatusBar;
		this.Text = StringDecoder.Decode(2058000934);
		base.Load += new EventHandler(this.OnFormLoad);
		((ISupportInitialize)this.tabFormDefaultManager).EndInit();
		((ISupportInitialize)this.ribbonControl).EndInit();
		((ISupportInitialize)this.userNameEdit.Properties).EndInit();
		((ISupportInitialize)this.passwordEdit.Properties).EndInit();
		((ISupportInitialize)this.tabPane).EndInit();
		this.tabPane.ResumeLayout(false);
		this.loginPage.ResumeLayout(false);
		this.loginPage.PerformLayout();
		((ISupportInitialize)this.rememberCheck.Properties).EndInit();
		this.accountPage.ResumeLayout(false);
		this.accountPage.PerformLayout();
		((ISupportInitialize)this.oldPasswordEdit.Properties).EndInit();
		((ISupportInitialize)this.newUserNameEdit.Properties).EndInit();
		((ISupportInitialize)this.confirmPasswordEdit.Properties).EndInit();
		((ISupportInitialize)this.emailEdit.Properties).EndInit();
		((ISupportInitialize)this.logoPicture).EndInit();
		base.ResumeLayout(false);
		base.PerformLayout();
	}
}
