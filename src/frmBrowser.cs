/*
 * Mini browser window that shows a circle's web page or, when the circle has none, a search page
 * built from an HTML template. navigateCircle picks the target, runs it through a prefix blacklist
 * and navigates the embedded WebBrowser. When the user closes the window it is only hidden, so the
 * same instance serves later calls.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;

namespace reitaisai6map
{
    public partial class frmBrowser : Form
    {
        private string path_template = "find.template.html";
        private string path_find = "find.html";

        private string[] uri_blacklists = {
            "http://blocked-site.example/"
        };

        public frmBrowser()
        {
            InitializeComponent();
            AppDomain currentDomain = AppDomain.CurrentDomain;
            // Each instance adds a handler to the application domain's UnhandledException event;
            // the handler shows a message box and disposes the browser control.
            currentDomain.UnhandledException += new UnhandledExceptionEventHandler(domain_UnhandledException);
        }

        void domain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            MessageBox.Show("caught!");
            this.wbcMain.Dispose();
        }

        /// <summary>
        /// 危険なURLを避けるためにIEのバージョン依存のフィルタを噛ませます。
        /// </summary>
        private string URIFilter(string uri)
        {
            foreach (string s in this.uri_blacklists)
            {
                // Matching is by prefix, so any URL that begins with a listed entry is replaced.
                if (uri.StartsWith(s))
                {
                    return this.GetURLonBlack(uri);
                }
            }
            return uri;
        }

        private string GetURLonBlack(string uri)
        {
            string h = "<html><body>"
                + "このURLはIEの一部のバージョンでエラーとなるため表示できません。<br>"
                + String.Format("URL={0}", System.Web.HttpUtility.HtmlEncode(uri)) 
                + "</body></html>";
            // The URL is HTML-encoded inside the message, and then the whole HTML is
            // JavaScript-string-encoded to fit the double-quoted literal. Navigating to this
            // javascript: URL rewrites the current page's body and does not load the blocked
            // address.
            return String.Format("JavaScript:with(document.body)innerHTML=\"{0}\";", System.Web.HttpUtility.JavaScriptStringEncode(h));
        }

        public void navigateCircle(circle c)
        {
            string url = c.URI;
            if (url == String.Empty || url == "about:blank")
            {
                // url指定なしの時
                try
                {
                    // テンプレートファイルを開く
                    string html = "";
                    // The template is read from the executable's folder, but find.html is written
                    // relative to the current directory, which is also where the URL built below
                    // points.
                    using (System.IO.StreamReader sr = new System.IO.StreamReader(Application.StartupPath + @"\" + this.path_template, System.Text.Encoding.UTF8))
                    {
                        html = sr.ReadToEnd();
                    }

                    // 置換
                    string q = String.Format("&quot;{0}&quot; &quot;{1}&quot;", c.Name, c.PenName);
                    // The names go in raw, wrapped in &quot; entities, and the whole string is
                    // then URL-encoded for $SEARCH_QUERY$.
                    string sq = System.Web.HttpUtility.UrlEncode(q);
                    // Each name is HTML-encoded on its own, while the &quot; entities are kept so
                    // they render as quotes.
                    string hq = String.Format("&quot;{0}&quot; &quot;{1}&quot;",
                        System.Web.HttpUtility.HtmlEncode(c.Name),
                        System.Web.HttpUtility.HtmlEncode(c.PenName));
                    // Replace changes every occurrence of each placeholder. Example: Name "A&B"
                    // and PenName "C" give $CIRCLENAME$ "A&amp;B" and $QUERY$ "&quot;A&amp;B&quot;
                    // &quot;C&quot;".
                    html = html.Replace("$CIRCLENAME$", System.Web.HttpUtility.HtmlEncode(c.Name));
                    html = html.Replace("$PENNAME$", System.Web.HttpUtility.HtmlEncode(c.PenName));
                    html = html.Replace("$QUERY$", hq);
                    html = html.Replace("$SEARCH_QUERY$", sq);

                    // write find.html
                    using (System.IO.StreamWriter sw = new System.IO.StreamWriter(this.path_find, false, System.Text.Encoding.UTF8))
                    {
                        sw.Write(html);
                    }

                    // 遷移
                    url = String.Format("file:///{0}/{1}"
                            , Environment.CurrentDirectory.Replace(@"\", "/")
                            , this.path_find);
                }
                catch (Exception)
                {
                    // Any failure while reading, replacing or writing falls back to a blank page.
                    url = "about:blank";
                }
            }
            try
            {
                // Show runs before Navigate, so the window appears even if filtering or navigation
                // throws, and that exception is discarded.
                this.Show();
                this.wbcMain.Navigate(this.URIFilter(url));
            }
            catch (Exception)
            {
            }
        }

        private void frmBrowser_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a close by the user is cancelled and turned into Hide, which keeps the form and
            // its browser for reuse; closes for other reasons go ahead.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                this.Hide();
                e.Cancel = true;
            }
        }

        private void frmBrowser_Load(object sender, EventArgs e)
        {
            this.wbcMain.Navigate("about:blank");
        }

        private void frmBrowser_Enter(object sender, EventArgs e)
        {
            this.wbcMain.Focus();
        }

        private void wbcMain_NewWindow(object sender, CancelEventArgs e)
        {
        }
    }
}
