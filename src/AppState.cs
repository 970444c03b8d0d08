using System;
using System.IO;
using System.Net;
using System.Windows.Forms;
using MongoDB.Bson;

/// <summary>
/// LoginForm2's controller: fills in a remembered sign-in, signs in through the backup server and
/// closes the window.
/// </summary>
public sealed class AppState
{
    /// <summary>
    /// The remembered sign-in: the user name on the first line, the password on the second.
    /// </summary>
    public static string RememberFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "BackEnd", "login.dat");

    private readonly LoginForm2 form;

    /// <summary>
    /// The signed-in account's id, set by a sign-in that succeeds.
    /// </summary>
    public ObjectId AccountId;

    public AppState(LoginForm2 form)
    {
        this.form = form;
    }

    /// <summary>
    /// On Load: fills in the remembered sign-in, if there is one.
    /// </summary>
    public void LoadRememberedLogin()
    {
        if (!File.Exists(RememberFile))
        {
            return;
        }
        string[] lines = File.ReadAllLines(RememberFile);
        form.userNameEdit.Text = lines[0];
        form.passwordEdit.Text = lines[1];
        form.rememberCheck.Checked = true;
    }

    /// <summary>
    /// Signs in with the window's name and password. A sign-in that succeeds is remembered or
    /// forgotten as rememberCheck says, and closes the window with DialogResult.OK; any other outcome
    /// is told in the status bar.
    /// </summary>
    public void Login()
    {
        string userName = form.userNameEdit.Text.Trim();
        string password = form.passwordEdit.Text;
        if (userName.Length == 0)
        {
            form.statusLabel.Caption = "请输入用户名";
            return;
        }
        if (password.Trim().Length == 0)
        {
            form.statusLabel.Caption = "请输入密码";
            return;
        }
        try
        {
            AccountId = AppState2.BackupAuthServer.SignIn(userName, password);
        }
        catch (WebException)
        {
            form.statusLabel.Caption = "无法连接备份服务器";
            return;
        }
        if (AccountId == ObjectId.Empty)
        {
            form.statusLabel.Caption = "用户名或密码错误";
            return;
        }
        if (form.rememberCheck.Checked)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(RememberFile));
            File.WriteAllLines(RememberFile, new string[] { userName, password });
        }
        else
        {
            File.Delete(RememberFile);
        }
        form.DialogResult = DialogResult.OK;
        form.Close();
    }

    /// <summary>
    /// The account page's close button: closes the window, and so ends the program.
    /// </summary>
    public void Close()
    {
        form.Close();
    }
}
