using System;
using System.Windows.Forms;
using MongoDB.Bson;

internal static class Program
{
    /// <summary>
    /// Shows the sign-in window; after a sign-in, shows the message viewer for the signed-in account.
    /// </summary>
    [STAThread]
    public static void Main()
    {
        Application.EnableVisualStyles();
        ObjectId accountId;
        using (LoginForm2 login = new LoginForm2())
        {
            if (login.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            accountId = login.Controller.AccountId;
        }
        Application.Run(new ChatMemberForm { chatId = accountId });
    }
}
