/*
 * Hosts a Chromium browser that fills this user control and renders HTML strings passed to
 * ShowHtml. InitializeComponent wires the Load event, and the Load handler creates the browser and
 * adds it as a child control.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

/// <summary>
/// 内嵌浏览器控件
/// </summary>
public sealed class BrowserPanel : UserControl
{
    private IContainer _container;
    public Chromium.WebBrowser.ChromiumWebBrowser browser;

    public BrowserPanel()
    {
        this.InitializeComponent();
        // The panel starts hidden, so a caller has to set Visible to show it.
        this.Visible = false;
    }

    public void ShowHtml(string pageHtml)
    {
        browser.LoadString(pageHtml);
    }

    private void FullWebBrowser_Load(object sender, EventArgs e)
    {
        // The browser is built only when Load fires, so the browser field stays null and ShowHtml
        // cannot be used until the control has loaded.
        browser = new Chromium.WebBrowser.ChromiumWebBrowser()
        {
            Dock = System.Windows.Forms.DockStyle.Fill
        };
        this.Controls.Add(this.browser);
       
    }

    /// <summary>
    /// 销毁
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && _container != null) _container.Dispose();
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.SuspendLayout();
        // 
        // FullWebBrowser
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Name = "FullWebBrowser";
        this.Size = new System.Drawing.Size(935, 641);
        this.Load += new System.EventHandler(this.FullWebBrowser_Load);
        this.ResumeLayout(false);
      
    }
    
}
