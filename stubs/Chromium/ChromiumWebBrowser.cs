// Stand-in for Chromium.WebBrowser's ChromiumWebBrowser, an embedded browser (a renderer, not rebuilt
// here): a plain control that keeps the HTML given to LoadString and shows it as text.
using System.Windows.Forms;

namespace Chromium.WebBrowser
{
    public class ChromiumWebBrowser : TextBox
    {
        public ChromiumWebBrowser()
        {
            Multiline = true;
            ReadOnly = true;
            ScrollBars = ScrollBars.Both;
        }

        /// <summary>
        /// Shows the page; Text holds its HTML.
        /// </summary>
        public void LoadString(string html)
        {
            Text = html;
        }
    }
}
