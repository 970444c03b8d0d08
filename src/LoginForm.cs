/*
 * Shows a fixed-layout dialog with a single-line text box and a multi-line memo. Callers read and
 * fill the two fields through the getter and setter pairs, and the OK and Cancel buttons close the
 * form with DialogResult.OK or DialogResult.Cancel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;

/// <summary>
/// 回复消息
/// </summary>
public sealed class LoginForm : RibbonForm
{
    private IContainer _container;
    private RibbonControl 全功能;
    private RibbonStatusBar 状态栏;
    private LabelControl labelControl1;
    private SimpleButton 确定;
    private SimpleButton 取消;
    private TextEdit 参数正文;
    private LabelControl labelControl2;
    private MemoEdit 参数;

    /// <summary>
    /// constructor
    /// </summary>
    public LoginForm()
    {
        this.InitializeComponent();
    }
    /// <summary>
    /// 获取
    /// </summary>
    /// <returns></returns>
    public string GetInputText()
    {
        return this.参数正文.Text;
    }

    /// <summary>
    /// 设置
    /// </summary>
    public void SetInputText(string value)
    {
        this.参数正文.Text = value;
    }

    /// <summary>
    /// 获取
    /// </summary>
    /// <returns></returns>
    public string GetMemoText()
    {
        return this.参数.Text;
    }

    /// <summary>
    /// 设置
    /// </summary>
    public void SetMemoText(string value)
    {
        this.参数.Text = value;
    }

    private void OnTextChanged(object sender, EventArgs e)
    {
        // Runs on every edit of either field. Trim makes a field holding only spaces count as
        // empty, so "  " keeps OK disabled.
        this.确定.Enabled = this.参数正文.Text.Trim().Length > 0 && this.参数.Text.Trim().Length > 0;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && _container != null) _container.Dispose();
        base.Dispose(disposing);
    }

    /// <summary>
    /// OK starts disabled, and both editors call OnTextChanged on EditValueChanged. The Cancel
    /// button is also the form's CancelButton, so pressing Esc closes the form with Cancel.
    /// </summary>
    private void InitializeComponent()
    {
        this.全功能 = new DevExpress.XtraBars.Ribbon.RibbonControl();
        this.状态栏 = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
        this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
        this.确定 = new DevExpress.XtraEditors.SimpleButton();
        this.取消 = new DevExpress.XtraEditors.SimpleButton();
        this.参数正文 = new DevExpress.XtraEditors.TextEdit();
        this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
        this.参数 = new DevExpress.XtraEditors.MemoEdit();
        ((System.ComponentModel.ISupportInitialize)(this.全功能)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.参数正文.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.参数.Properties)).BeginInit();
        this.SuspendLayout();
        // 
        // 全功能
        // 
        this.全功能.ExpandCollapseItem.Id = 0;
        this.全功能.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
        this.全功能.ExpandCollapseItem});
        this.全功能.Location = new System.Drawing.Point(0, 0);
        this.全功能.MaxItemId = 1;
        this.全功能.Name = "全功能";
        this.全功能.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
        this.全功能.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
        this.全功能.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
        this.全功能.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
        this.全功能.ShowToolbarCustomizeItem = false;
        this.全功能.Size = new System.Drawing.Size(417, 32);
        this.全功能.StatusBar = this.状态栏;
        this.全功能.Toolbar.ShowCustomizeItem = false;
        // 
        // 状态栏
        // 
        this.状态栏.Location = new System.Drawing.Point(0, 270);
        this.状态栏.Name = "Ribbon";
        this.状态栏.Ribbon = this.全功能;
        this.状态栏.Size = new System.Drawing.Size(417, 21);
        // 
        // labelControl1
        // 
        this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.labelControl1.Location = new System.Drawing.Point(26, 59);
        this.labelControl1.Name = "labelControl1";
        this.labelControl1.Size = new System.Drawing.Size(54, 12);
        this.labelControl1.TabIndex = 2;
        this.labelControl1.Text = "回复标识：";
        // 
        // 确定
        // 
        this.确定.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
        this.确定.Appearance.Options.UseFont = true;
        this.确定.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.确定.Enabled = false;
        this.确定.Location = new System.Drawing.Point(137, 232);
        this.确定.Name = "确定";
        this.确定.Size = new System.Drawing.Size(70, 24);
        this.确定.TabIndex = 3;
        this.确定.Text = "确定(&O)";
        // 
        // 取消
        // 
        this.取消.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
        this.取消.Appearance.Options.UseFont = true;
        this.取消.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.取消.Location = new System.Drawing.Point(213, 232);
        this.取消.Name = "取消";
        this.取消.Size = new System.Drawing.Size(70, 24);
        this.取消.TabIndex = 4;
        this.取消.Text = "取消(&C)";
        // 
        // 参数正文
        // 
        this.参数正文.Location = new System.Drawing.Point(87, 57);
        this.参数正文.Name = "参数正文";
        this.参数正文.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.参数正文.Properties.Appearance.Options.UseFont = true;
        this.参数正文.Size = new System.Drawing.Size(294, 18);
        this.参数正文.TabIndex = 1;
        this.参数正文.EditValueChanged += new System.EventHandler(this.OnTextChanged);
        // 
        // labelControl2
        // 
        this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.labelControl2.Location = new System.Drawing.Point(26, 83);
        this.labelControl2.Name = "labelControl2";
        this.labelControl2.Size = new System.Drawing.Size(54, 12);
        this.labelControl2.TabIndex = 2;
        this.labelControl2.Text = "附带参数：";
        // 
        // 参数
        // 
        this.参数.Location = new System.Drawing.Point(87, 82);
        this.参数.MenuManager = this.全功能;
        this.参数.Name = "参数";
        this.参数.Size = new System.Drawing.Size(294, 139);
        this.参数.TabIndex = 2;
        this.参数.EditValueChanged += new System.EventHandler(this.OnTextChanged);
        // 
        // 回复消息
        // 
        this.AllowFormGlass = DevExpress.Utils.DefaultBoolean.False;
        this.Appearance.Options.UseFont = true;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.取消;
        this.ClientSize = new System.Drawing.Size(417, 291);
        this.Controls.Add(this.参数);
        this.Controls.Add(this.参数正文);
        this.Controls.Add(this.取消);
        this.Controls.Add(this.labelControl2);
        this.Controls.Add(this.确定);
        this.Controls.Add(this.labelControl1);
        this.Controls.Add(this.状态栏);
        this.Controls.Add(this.全功能);
        this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.FormBorderEffect = DevExpress.XtraEditors.FormBorderEffect.None;
        this.MaximizeBox = false;
        this.Name = "回复消息";
        this.Ribbon = this.全功能;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.StatusBar = this.状态栏;
        this.Text = "回复消息标识";
        ((System.ComponentModel.ISupportInitialize)(this.全功能)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.参数正文.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.参数.Properties)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

    }
}
