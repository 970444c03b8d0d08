using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using Xunit;

public class HttpTests
{
    private static readonly byte[] Digits = Encoding.ASCII.GetBytes("0123456789");

    private const string Boundary = "----WebKitFormBoundaryWLNZbV9ErELzotSL";

    /// <summary>
    /// GET: the digits, or the first ones for a range "bytes=0-N". POST: the content type, a bar and
    /// the body received, or at /sent-cookie the cookies received. /cookie also sets the cookie sid=abc.
    /// </summary>
    private static void Answer(HttpListenerContext context)
    {
        byte[] body = Digits;
        string range = context.Request.Headers["Range"];
        if (context.Request.HttpMethod == "POST")
        {
            body = Encoding.UTF8.GetBytes(context.Request.ContentType + "|" + new StreamReader(context.Request.InputStream).ReadToEnd());
        }
        else if (range != null)
        {
            body = new byte[int.Parse(range.Substring(range.IndexOf('-') + 1)) + 1];
            System.Array.Copy(Digits, body, body.Length);
            context.Response.StatusCode = 206;
        }
        if (context.Request.Url.AbsolutePath == "/sent-cookie")
        {
            body = Encoding.ASCII.GetBytes(context.Request.Headers["Cookie"] ?? "");
        }
        if (context.Request.Url.AbsolutePath == "/cookie")
        {
            context.Response.AppendHeader("Set-Cookie", "sid=abc; Path=/");
        }
        context.Response.ContentLength64 = body.Length;
        TestHttpServer.Write(context, body);
    }

    [Fact]
    public void SessionDownloadsAndPosts()
    {
        using (TestHttpServer http = new TestHttpServer(Answer))
        {
            HttpSession session = new HttpSession();

            Assert.Equal(Digits, session.DownloadBytes(http.Url));
            Assert.Equal("0123", Encoding.ASCII.GetString(session.DownloadRange(http.Url, 3)));
            Assert.EndsWith("|a=1", Encoding.UTF8.GetString(session.PostBytes(http.Url, "a=1")));
            Assert.Equal("application/x-www-form-urlencoded|x=1", session.PostText(http.Url, "x=1"));
            Dictionary<string, string> form = new Dictionary<string, string> { { "a", "x y" }, { "b", "1&2" } };
            Assert.Equal("application/x-www-form-urlencoded|a=x+y&b=1%262", session.PostForm(http.Url, form));
        }
    }

    [Fact]
    public void SessionUploadsMultipartBodies()
    {
        string file = Path.Combine(Path.GetTempPath(), "upload.txt");
        File.WriteAllText(file, "file text");
        using (TestHttpServer http = new TestHttpServer(Answer))
        {
            HttpSession session = new HttpSession();
            session.AddField("name", "value");
            Assert.True(session.AddFile("file", file));
            Assert.False(session.AddFile("missing", file + ".none"));

            Assert.Equal("multipart/form-data; boundary=" + Boundary + "|"
                + "--" + Boundary + "\r\nContent-Disposition: form-data; name=\"name\"\r\n\r\nvalue\r\n"
                + "--" + Boundary + "\r\nContent-Disposition: form-data; name=\"file\"; filename=\"upload.txt\"\r\n\r\nfile text\r\n"
                + "--" + Boundary + "--\r\n", session.UploadMultipart(http.Url));

            // A part named "data" starts a fresh body.
            session.AddField("dropped", "x");
            session.AddFilePart("data", Encoding.UTF8.GetBytes("kept"));
            string reply = session.UploadMultipart(http.Url);
            Assert.DoesNotContain("dropped", reply);
            Assert.EndsWith("name=\"data\"\r\n\r\nkept\r\n--" + Boundary + "--\r\n", reply);
        }
    }

    [Fact]
    public void SessionKeepsACookieThatAResponseSets()
    {
        using (TestHttpServer http = new TestHttpServer(Answer))
        {
            HttpSession session = new HttpSession();
            Assert.Null(session.GetCookie("sid"));

            session.DownloadBytes(http.Url + "cookie");

            Assert.Equal("abc", session.GetCookie("sid").Value);
            Assert.Null(session.GetCookie("SID"));

            // The session keeps cookies for a host under .com, so it is reached through the server as
            // a proxy. A POST sends them.
            IWebProxy direct = WebRequest.DefaultWebProxy;
            WebRequest.DefaultWebProxy = new WebProxy(http.Url);
            try
            {
                HttpSession proxied = new HttpSession();
                proxied.DownloadBytes("http://wx.qq.com/cookie");
                Assert.Equal("sid=abc", Encoding.ASCII.GetString(proxied.PostBytes("http://wx.qq.com/sent-cookie", "a=1")));
            }
            finally
            {
                WebRequest.DefaultWebProxy = direct;
            }
        }
    }

    [Fact]
    public void DownloadsReadTheBodyWithAndWithoutContentLength()
    {
        using (TestHttpServer http = new TestHttpServer(c =>
        {
            if (c.Request.Url.AbsolutePath == "/chunked")
            {
                c.Response.SendChunked = true;
            }
            else
            {
                c.Response.ContentLength64 = Digits.Length;
            }
            TestHttpServer.Write(c, Digits);
        }))
        {
            Assert.Equal(Digits, new HttpDownloader().DownloadBytes(http.Url + "sized"));
            Assert.Equal(Digits, new HttpDownloader().DownloadBytes(http.Url + "chunked"));
            HttpSession session = new HttpSession();
            Assert.Equal(Digits, session.DownloadBytes(http.Url + "chunked"));
            Assert.Equal(Digits, session.DownloadRange(http.Url + "chunked", 3));
            Assert.Equal(Digits, session.PostBytes(http.Url + "chunked", "a=1"));
        }
    }
}
