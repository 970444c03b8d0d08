using System.Linq;
using System.Windows.Forms;
using Xunit;

public class StartTests
{
    [Fact]
    public void StartOpensTheSignInWindowWithItsControllerAndCancelEndsIt()
    {
        LoginForm2 shown = null;
        AppState controller = null;
        System.EventHandler idle = null;
        idle = delegate
        {
            shown = Application.OpenForms.OfType<LoginForm2>().FirstOrDefault();
            if (shown != null && shown.Visible)
            {
                Application.Idle -= idle;
                controller = shown.Controller;
                shown.cancelButton.PerformClick();
            }
        };
        Application.Idle += idle;

        Program.Main();

        Assert.NotNull(controller);
        Assert.True(shown.IsDisposed);
    }
}
