using System.IO;
using System.Windows.Forms;
using MongoDB.Bson;
using Xunit;

public class SignInTests : IClassFixture<ServerFixture>, System.IDisposable
{
    public SignInTests()
    {
        AppState.RememberFile = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "login.dat");
    }

    public void Dispose()
    {
        File.Delete(AppState.RememberFile);
    }

    /// <summary>
    /// Shows the window and, unless userName is null, types the name and password.
    /// </summary>
    private static LoginForm2 Open(string userName, string password)
    {
        LoginForm2 form = new LoginForm2();
        form.Show();
        if (userName != null)
        {
            form.userNameEdit.Text = userName;
            form.passwordEdit.Text = password;
        }
        return form;
    }

    [Fact]
    public void GoodSignInClosesWithOkAndYieldsTheAccountId()
    {
        LoginForm2 form = Open("alice", "pw1");

        form.loginButton.PerformClick();

        Assert.Equal(DialogResult.OK, form.DialogResult);
        Assert.True(form.IsDisposed);
        Assert.Equal(ObjectId.Parse(ServerFixture.Account), form.Controller.AccountId);
    }

    [Fact]
    public void RefusedSignInsLeaveTheWindowOpenWithTheirMessage()
    {
        LoginForm2 form = Open(" ", "pw1");
        form.loginButton.PerformClick();
        Assert.Equal("请输入用户名", form.statusLabel.Caption);

        form.userNameEdit.Text = "alice";
        form.passwordEdit.Text = "";
        form.loginButton.PerformClick();
        Assert.Equal("请输入密码", form.statusLabel.Caption);

        // Enter in the password box takes the sign-in button's path.
        form.passwordEdit.Text = "wrong";
        Ui.Raise(form.passwordEdit, "OnKeyUp", new KeyEventArgs(Keys.Return));
        Assert.Equal("用户名或密码错误", form.statusLabel.Caption);

        BackupAuthClient server = AppState2.BackupAuthServer;
        AppState2.BackupAuthServer = new BackupAuthClient("http://127.0.0.1:" + Ui.FreePort() + "/");
        form.passwordEdit.Text = "pw1";
        form.loginButton.PerformClick();
        AppState2.BackupAuthServer = server;
        Assert.Equal("无法连接备份服务器", form.statusLabel.Caption);

        Assert.True(form.Visible);
        Assert.Equal(ObjectId.Empty, form.Controller.AccountId);
        form.Close();
    }

    [Fact]
    public void RememberedSignInIsFilledInByTheNextLoadUntilForgotten()
    {
        LoginForm2 first = Open("alice", "pw1");
        first.rememberCheck.Checked = true;
        first.loginButton.PerformClick();

        LoginForm2 next = Open(null, null);
        Assert.Equal("alice", next.userNameEdit.Text);
        Assert.Equal("pw1", next.passwordEdit.Text);
        Assert.True(next.rememberCheck.Checked);

        next.rememberCheck.Checked = false;
        next.loginButton.PerformClick();
        LoginForm2 last = Open(null, null);
        Assert.Equal("", last.userNameEdit.Text);
        Assert.False(last.rememberCheck.Checked);
        last.Close();
    }

    [Fact]
    public void CloseButtonClosesTheWindow()
    {
        LoginForm2 form = new LoginForm2();

        DialogResult result = Ui.ShowDialog(form, delegate
        {
            TabPage accountPage = (TabPage)form.closeButton.Parent;
            ((TabControl)accountPage.Parent).SelectedTab = accountPage;
            form.closeButton.PerformClick();
        });

        Assert.Equal(DialogResult.Cancel, result);
        Assert.False(form.Visible);
    }
}
