using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Xunit;

public class DialogTests
{
    [Fact]
    public void ReplyTagDialogEnablesOkOnlyWithBothTextsAndClosesWithEachButton()
    {
        LoginForm form = new LoginForm();
        SimpleButton ok = Ui.Field<SimpleButton>(form, "确定");
        DialogResult result = Ui.ShowDialog(form, delegate
        {
            form.SetInputText("tag");
            Assert.False(ok.Enabled);
            form.SetMemoText("  ");
            Assert.False(ok.Enabled);
            form.SetMemoText("param");
            Assert.True(ok.Enabled);
            form.SetInputText(" ");
            Assert.False(ok.Enabled);
            form.SetInputText("tag");
            ok.PerformClick();
        });
        Assert.Equal(DialogResult.OK, result);
        Assert.Equal("tag", form.GetInputText());
        Assert.Equal("param", form.GetMemoText());

        LoginForm other = new LoginForm();
        Assert.Equal(DialogResult.Cancel, Ui.ShowDialog(other, () => Ui.Field<SimpleButton>(other, "取消").PerformClick()));
    }

    [Fact]
    public void InputDialogKeepsItsInputsAndClosesWithEachButton()
    {
        InputDialog dialog = new InputDialog();
        DialogResult result = Ui.ShowDialog(dialog, delegate
        {
            dialog.SetSqlCatalog("catalog");
            dialog.SetSqlUser("user");
            dialog.SetSqlPassword("secret");
            Ui.Field<SimpleButton>(dialog, "okButton").PerformClick();
        });
        Assert.Equal(DialogResult.OK, result);
        Assert.Equal(new[] { "catalog", "user", "secret" }, new[] { dialog.GetSqlCatalog(), dialog.GetSqlUser(), dialog.GetSqlPassword() });

        InputDialog other = new InputDialog();
        Assert.Equal(DialogResult.Cancel, Ui.ShowDialog(other, () => Ui.Field<SimpleButton>(other, "cancelButton").PerformClick()));
    }

    [Fact]
    public void DownloadFormSavesTheFileWhileTheProgressAdvancesThenShowsTheLink()
    {
        byte[] content = Enumerable.Range(0, 5000).Select(i => (byte)i).ToArray();
        using (TestHttpServer http = new TestHttpServer(c =>
        {
            c.Response.SendChunked = c.Request.Url.AbsolutePath == "/chunked.bin";
            if (!c.Response.SendChunked)
            {
                c.Response.ContentLength64 = content.Length;
            }
            TestHttpServer.Write(c, content);
        }))
        {
            string target = Path.GetTempFileName();
            DownloadForm form = new DownloadForm { DownloadUrl = http.Url + "file.bin", TargetPath = target };
            form.Show();
            LinkLabel link = Ui.Field<LinkLabel>(form, "openFileLink");
            Ui.WaitFor(() => link.Visible);

            Assert.Equal(content, File.ReadAllBytes(target));
            ProgressBar bar = Ui.Field<ProgressBar>(form, "progressBar");
            Assert.Equal(content.Length, bar.Maximum);
            Assert.Equal(content.Length, bar.Value);
            Assert.Equal("文件当前下载进度：100%", Ui.Field<LabelControl>(form, "progressLabel").Text);
            form.Close();

            // With no length the download still completes.
            string chunkedTarget = Path.GetTempFileName();
            DownloadForm chunked = new DownloadForm { DownloadUrl = http.Url + "chunked.bin", TargetPath = chunkedTarget };
            chunked.Show();
            LinkLabel chunkedLink = Ui.Field<LinkLabel>(chunked, "openFileLink");
            Ui.WaitFor(() => chunkedLink.Visible);
            Assert.Equal(content, File.ReadAllBytes(chunkedTarget));
            chunked.Close();
        }
    }

    [Fact]
    public void BrowserPanelShowsHtmlOnceShown()
    {
        Form host = new Form();
        BrowserPanel panel = new BrowserPanel();
        host.Controls.Add(panel);
        host.Show();
        panel.Visible = true;

        panel.ShowHtml("<p>hello</p>");

        Assert.Equal("<p>hello</p>", panel.browser.Text);
        host.Close();
    }
}
