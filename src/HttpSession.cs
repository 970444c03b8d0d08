/*
 * Wraps HttpWebRequest calls that share one cookie container, user agent and referer across GET,
 * ranged GET, raw POST, form POST and multipart upload. Before most requests, CopyCookies rebuilds
 * the cookie container: it reads CookieContainer's private fields through reflection, rewrites
 * each cookie's domain and extends one named cookie's expiry. PostForm and UploadMultipart reuse
 * the existing container. A multipart upload is built in steps: AddField, AddFilePart or AddFile
 * append parts to an in-memory buffer, then UploadMultipart writes the closing boundary, sends the
 * buffer and discards it. The byte-returning methods rethrow errors, while the string-returning
 * request methods return null or an empty string.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Reflection;

/// <summary>
/// 与指定URI交互的HTTP请求
/// </summary>
public sealed class HttpSession
{
    /// <summary>
    /// HTTP客户端的默认用户代理值
    /// </summary>
    public string userAgent = "Opera/9.80 (Windows NT 6.1; U; zh-cn) Presto/2.6.30 Version/10.60";

    /// <summary>
    /// 当前会话的Cookie
    /// </summary>
    public CookieContainer Cookies;

    /// <summary>
    /// Holds the multipart body being assembled. It is null until the first part is added, and null
    /// again after UploadMultipart has sent it.
    /// </summary>
    private MemoryStream  Stream;
    /// <summary>
    /// Writes into Stream. AddFilePart and AddFile test it for null to decide whether to start a
    /// new body.
    /// </summary>
    private BinaryWriter Writer;
    private string referer = "https://wx2.qq.com";
    /// <summary>
    /// Every part starts with "--" plus this value, and UploadMultipart ends the body with "--"
    /// plus this value plus "--". The same value goes into the request's Content-Type header.
    /// </summary>
    private string Boundary = "----WebKitFormBoundaryWLNZbV9ErELzotSL";
    /// <summary>
    /// Encodes the part headers and the text values passed to AddField.
    /// </summary>
    private Encoding encodout = Encoding.UTF8;
    /// <summary>
    /// One of these is picked at random per session.
    /// </summary>
    private static string[] userAgents = new string[]{ 
    "Opera/9.52 (X11; Linux i686; U; ja)", 
    "Opera/9.80 (Windows NT 6.1; U; zh-cn) Presto/2.6.30 Version/10.60",              
    "Opera/11.18 (X11; Linux x86_64; U; zh-cn) Presto/2.7.58 Version/11.18",
    "Mozilla/5.0 (Windows NT 6.1; WOW64; rv:40.0) Gecko/20100101 Firefox/40.0",
    "Mozilla/5.0 (Windows NT 6.1; WOW64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/45.0.2454.101 Safari/537.36",
    "Mozilla/5.0 (Windows NT 6.1; WOW64; Trident/7.0; rv:11.0) like Gecko",
    "Mozilla/5.0 (Macintosh; Intel Mac OS X 10_10_5) AppleWebKit/600.8.9 (KHTML, like Gecko) Version/8.0.8 Safari/600.8.9"};        

    /// <summary>
    /// Raises the process-wide connection limit for every ServicePoint created afterwards, not only
    /// for this session. It then picks a user agent that replaces the field's default value.
    /// </summary>
    public HttpSession()
    {
        ServicePointManager.DefaultConnectionLimit =500;
        // Random is seeded from the clock, so sessions created in quick succession may get the same
        // agent.
        this.userAgent = userAgents[new Random().Next(0, userAgents.Length)];

    }
    #region 获取版本

    public static int RequestCount = 0;
    /// <summary>
    /// 仅在远程服务器的SSL证书没有错误时返回true
    /// </summary>

    private static bool 加密回调(object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
    {
        // Any SslPolicyErrors flag, such as a name mismatch or an untrusted chain, makes this
        // return false.
        return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
    }
    #endregion

    #region HttpGetBuffer

    /// <summary>
    /// 获取一个Http响应
    /// </summary>
    /// <param name="url">Url</param>
    /// <returns>字节值</returns>
    public Byte[] DownloadBytes(String url)
    {
        try
        {                             
            System.Net.HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
            req.Method = "GET";
            req.KeepAlive = true;
            // Sets a 180000 ms (three minute) timeout, which is longer than the 60 second limit
            // the other requests use.
            req.Timeout = 180000;
            // Turns off the Expect: 100-continue header on this host's service point, which later
            // requests to the same host share.
            req.ServicePoint.Expect100Continue = false;
            req.UserAgent = this.userAgent;
            req.Referer = this.referer;
            req.Accept = "*/*";
            // The first request creates the container. Each later request replaces it with a copy
            // from CopyCookies, so this.Cookies refers to a new object after every call, and
            // cookies set by the response land in that new container.
            if (this.Cookies == null)
            {
                this.Cookies = new CookieContainer();
            }
            else
            {
                this.Cookies = CopyCookies(Cookies);
            }
            req.CookieContainer = this.Cookies;

            System.Net.HttpWebResponse res = (HttpWebResponse)req.GetResponse();

            int ContentLength;
            Stream CStream = res.GetResponseStream();
            ContentLength = (int)res.ContentLength;
            if (ContentLength < 0)
            {
                return ReadToEnd(CStream, res);
            }
            int StartPosition =0;
            Int32 ReadSize;
            Byte[] Result = new Byte[ContentLength];
            // Read may return fewer bytes than asked, so the loop moves StartPosition forward and
            // shrinks ContentLength until the array is full. For example, 1000 bytes might arrive
            // as 600 and then 400. If the stream ends early, the rest of Result stays zero.
            while (ContentLength >0)
            {
                ReadSize = CStream.Read(Result, StartPosition, ContentLength);
                if (ReadSize == 0)
                {
                    break;
                }
                ContentLength -= ReadSize;
                StartPosition += ReadSize;
            }
            CStream.Close();
            res.Close();
            return Result;
        }
        catch (Exception Ex)
        {
            // Network failures and HTTP error statuses reach the caller, because GetResponse
            // throws WebException for a status that is not a success.
            throw Ex;
        }
    }
    /// <summary>
    /// 获取一个Http响应
    /// </summary>
    /// <param name="url">URL</param>
    /// <returns>字节值</returns>
    public Byte[] DownloadRange(String url, int lastByte)
    {
        try
        {
            System.Net.HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
            req.Method = "GET";
            req.KeepAlive = true;
            // This request uses a 60 second timeout.
            req.Timeout = 60000;
            req.UserAgent = this.userAgent;
            req.Referer = this.referer;
            req.Accept = "*/*";
            // Asks for bytes 0 through lastByte inclusive. For example, lastByte = 99 requests 100
            // bytes. A server that ignores ranges sends the whole body.
            req.AddRange(0, lastByte);
            if (this.Cookies == null)
            {
                this.Cookies = new CookieContainer();
            }
            else
            {
                this.Cookies = CopyCookies(Cookies);
            }
            req.CookieContainer = this.Cookies;

            System.Net.HttpWebResponse res = (HttpWebResponse)req.GetResponse();

            int ContentLength ;
            Stream CStream = res.GetResponseStream();
            // When the server honours the range it replies 206, and ContentLength is the size of
            // the range, not of the whole resource.
            ContentLength = (int)res.ContentLength;
            if (ContentLength < 0)
            {
                return ReadToEnd(CStream, res);
            }
            int StartPosition = 0;
            Int32 ReadSize;
            Byte[] Result = new Byte[ContentLength];
            while (ContentLength > 0)
            {
                ReadSize = CStream.Read(Result, StartPosition, ContentLength);
                if (ReadSize == 0)
                {
                    break;
                }
                ContentLength -= ReadSize;
                StartPosition += ReadSize;
            }
            CStream.Close();
            res.Close();
            return Result;
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }


    /// <summary>
    /// 获取一个Http响应
    /// </summary>
    /// <param name="url">URL</param>
    /// <param name="postDataStr">提交的数据</param>
    /// <returns>字节值</returns>
    public Byte[] PostBytes(String url, String postDataStr)
    {
        try
        {
            int ContentLength ;
            // The body is the UTF-8 bytes of the string as given, and no Content-Type is set, so
            // the caller supplies text already in the form the server expects.
            byte[] bPost = System.Text.Encoding.UTF8.GetBytes(postDataStr);
            System.Net.HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
            req.Method = "POST";
            // This value must equal the number of bytes written to the request stream below.
            req.ContentLength = bPost.Length;
            req.KeepAlive = true;
            req.UserAgent = this.userAgent;
            req.Referer = this.referer;
            req.Timeout = 60000;
            if (this.Cookies == null)
            {
                this.Cookies = new CookieContainer();
            }
            else
            {
                this.Cookies = CopyCookies(Cookies);
            }
            req.CookieContainer = this.Cookies;
            // Headers and the cookie container have to be set before GetRequestStream, because
            // HttpWebRequest throws if they are changed afterwards.
            Stream stPost = req.GetRequestStream();
            stPost.Write(bPost, 0, bPost.Length);
            stPost.Close();

            System.Net.HttpWebResponse res = (HttpWebResponse)req.GetResponse();

            Stream CStream = res.GetResponseStream();
            ContentLength = (int)res.ContentLength;
            if (ContentLength < 0)
            {
                return ReadToEnd(CStream, res);
            }
            int StartPosition = 0;
            Int32 ReadSize ;
            Byte[] Result = new Byte[ContentLength];
            while (ContentLength >0)
            {
                ReadSize = CStream.Read(Result, StartPosition, ContentLength);
                if (ReadSize == 0)
                {
                    break;
                }
                ContentLength -= ReadSize;
                StartPosition += ReadSize;
            }
            CStream.Close();
            res.Close();
            return Result;
        }
        catch( Exception ex)
        {
            throw ex;
        }
    }

    /// <summary>
    /// Reads a body that has no Content-Length header (-1) to the end of its stream, then closes
    /// the response.
    /// </summary>
    private static Byte[] ReadToEnd(Stream CStream, HttpWebResponse res)
    {
        // The MemoryStream grows as needed, so a body of any length, including zero, is returned
        // whole.
        MemoryStream content = new MemoryStream();
        CStream.CopyTo(content);
        CStream.Close();
        res.Close();
        return content.ToArray();
    }
    #endregion

    #region HttpPost

    /// <summary>
    /// HttPost 一个Http请求
    /// </summary>
    /// <param name="url">URL</param>
    /// <param name="Params">参数</param>
    /// <returns>返回值</returns>
    public String PostForm(String url, Dictionary<String, String> Params)
    {
        try
        {
            HttpWebRequest req;
            // When there are no parameters, postData stays null and no body is written at all.
            string postData = null;
            if ((Params != null) && Params.Count > 0)
            {
                #region 组织POST参数
                foreach (KeyValuePair<string, string> p in Params)
                {
                    // Only values are URL-encoded, and keys are appended as they are, in
                    // enumeration order. For example, {a: "x y", b: "1"} builds "a=x+y&b=1&", and
                    // the TrimEnd below removes the final '&'.
                    postData += p.Key + "=" + System.Web.HttpUtility.UrlEncode( p.Value) + "&";
                }
                postData = postData.TrimEnd(new char[] { '&' });
                #endregion
            }
            Encoding encode = System.Text.Encoding.UTF8; //指定编码         
            req = (HttpWebRequest)WebRequest.Create(url);
            req.Method = "POST";
            req.ContentType = "application/x-www-form-urlencoded";
            req.KeepAlive = true;
            req.UserAgent = this.userAgent;
            req.Timeout = 60000;
            // Redirect responses are not followed, so Result holds the redirect response's own
            // body.
            req.AllowAutoRedirect = false;
            req.Referer = this.referer;               
            if (postData != null)
            {
                //Prepare and Write the data to it...
                byte[] bPost = encode.GetBytes(postData);
                Stream stPost = req.GetRequestStream(); //Get Stream
                stPost.Write(bPost, 0, bPost.Length);
                stPost.Close(); // Close Stream
            }
            // Unlike the byte methods, this keeps the existing container rather than replacing it
            // with a copy.
            if (this.Cookies == null)
            {
                this.Cookies = new CookieContainer();
            }
            req.CookieContainer = this.Cookies;
            String Result = String.Empty;
            //Let's get the response...
            using (WebResponse wr = req.GetResponse())
            {
                using (StreamReader sr = new StreamReader(wr.GetResponseStream(), encode))
                {
                    Result = sr.ReadToEnd();
                }
            }
            return Result;
        }
        catch
        {
            // Any failure, including an HTTP error status, returns null instead of throwing.
            return null;
        }

    }
    #endregion

    #region  HttpUploadFile
    /// <summary>
    /// 增加上传文件项.
    /// </summary>
    /// <param name="name">名称</param>
    /// <param name="value">值</param>
    public void AddFilePart(String name, byte[] value)
    {
        if (this.Writer == null)
        {
            this.Stream = new MemoryStream();
            this.Writer = new BinaryWriter(this.Stream);
        }
        // A part named "data" discards everything added so far and starts a new body, so parts
        // added before it are never sent.
        if (name == "data")
        {
            this.Stream = new MemoryStream();
            this.Writer = new BinaryWriter(this.Stream);
        }
        // Each part is the boundary line, a Content-Disposition header carrying the name, a blank
        // line, the raw bytes and a closing CRLF. No per-part Content-Type is written.
        this.Writer.Write(encodout.GetBytes("--" + Boundary + "\r\nContent-Disposition: form-data; name=\"" + name   + "\"\r\n\r\n"));
        this.Writer.Write(value);
        this.Writer.Write(encodout.GetBytes("\r\n"));
    }

    public void AddField(string name, string value)
    {
        // Encodes the text through encodout. A field named "data" resets the body, just as it does
        // in AddFilePart.
        this.AddFilePart(name, encodout.GetBytes(value));
    }

    public bool AddFile(string Id, string fileName)
    {
        if (this.Writer == null)
        {
            this.Stream = new MemoryStream();
            this.Writer = new BinaryWriter(this.Stream);
        }
        byte[] buffer;
        try
        {
            // Reads the whole file into memory. If opening or reading fails, the method returns
            // false and the body is left unchanged.
            FileStream stream = new FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
            buffer = new byte[stream.Length];
            stream.Read(buffer, 0, (int)stream.Length);
            stream.Close();
        }
        catch (Exception )
        {
            return false;
        }
        // The filename sent is only the final path component, so C:\tmp\a.jpg is sent as a.jpg.
        this.Writer.Write(encodout.GetBytes("--" + Boundary + "\r\nContent-Disposition: form-data; name=\"" +  Id + "\"; filename=\"" + new FileInfo(fileName).Name + "\"\r\n\r\n"));
        this.Writer.Write(buffer);
        this.Writer.Write(encodout.GetBytes("\r\n"));
        return true;
    }

    public string UploadMultipart(string url)
    {
        try
        {

            Encoding encoding = System.Text.Encoding.UTF8;
            HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(url);
            if (this.Cookies == null)
            {
                this.Cookies = new CookieContainer();
            }
            request.CookieContainer = this.Cookies;
            request.AllowAutoRedirect = true;
            request.Method = "POST";
            request.ContentType = "multipart/form-data; boundary=" +Boundary;
            request.UserAgent = this.userAgent;
            request.Timeout = 60000;
            request.Referer = this.referer;
            Stream requestStream = request.GetRequestStream();
            // Appends the closing boundary before the buffer is copied, so every part has to be
            // added before this call. If no part was added, Writer is null and the catch returns
            // String.Empty.
            this.Writer.Write(encoding.GetBytes("--" +Boundary + "--\r\n"));
            // WriteTo copies the entire buffer, whatever its current Position is.
            this.Stream.WriteTo(requestStream);
            this.Stream.Close();
            // Clears the buffer and the writer, so the next AddField or AddFile starts a new body.
            this.Stream = null;
            this.Writer.Close();
            this.Writer = null;
            requestStream.Close();
            String Result = String.Empty;
            using (WebResponse Resp = request.GetResponse())
            {
                using (StreamReader Reader = new StreamReader(Resp.GetResponseStream(), encoding))
                {
                    Result = Reader.ReadToEnd();
                }
            }
            return Result;
        }
        catch 
        {
            return String.Empty;
        }
    }
    #endregion


    public String PostText(String url, String postDataStr)
    {
        try
        {
            // Works like PostBytes, but sets a form Content-Type, follows redirects and returns
            // decoded text. Any failure returns String.Empty.
            Encoding encoding = System.Text.Encoding.UTF8;
            Byte[] postData = encoding.GetBytes(postDataStr);

            HttpWebRequest request = (HttpWebRequest)HttpWebRequest.Create(url);
            if (this.Cookies == null)
            {
                this.Cookies = new CookieContainer();
            }
            else
            {
                this.Cookies = CopyCookies(Cookies);
            }
            request.CookieContainer = this.Cookies;
            request.AllowAutoRedirect = true;
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";
            request.ContentLength = postData.Length;
            request.UserAgent = this.userAgent;
            request.Timeout = 60000;
            request.Referer = this.referer;
            Stream outstream = request.GetRequestStream();
            outstream.Write(postData, 0, postData.Length);
            outstream.Close();

            String Result = String.Empty;
            using (WebResponse Resp = request.GetResponse())
            {
                using (StreamReader Reader = new StreamReader(Resp.GetResponseStream(), encoding))
                {
                    Result = Reader.ReadToEnd();
                }
            }
            return Result;
        }
        catch
        {
            return String.Empty;
        }
    }
    /// <summary>
    /// 按名称获取Cookie。
    /// </summary>
    /// <param name="name">名称</param>
    /// <returns>Cookie信息</returns>
    public Cookie GetCookie(String name)
    {
        try {
            // Searches every cookie in the container across all domains and returns the first one
            // whose name matches exactly, with case counted. Which cookie counts as first depends
            // on the order of the container's internal tables.
            List<Cookie> cs = GetAllCookies(this.Cookies);
           foreach (Cookie c in cs){
                if (c.Name == name)
                {
                    return c;
                }
            }
            // When no cookie matches, LogCookies runs before null is returned. If Cookies is null,
            // GetAllCookies throws and the catch also leads to null.
            LogCookies();
        }catch (Exception)
        {
           
        }
        return null;
    }
    public void LogCookies()
    {
        //取得当前会话的所有 Cookie
        List<Cookie> cs = GetAllCookies( this.Cookies );
        String Result = String.Empty;

        if (cs != null)
        {
            foreach (Cookie c in cs)
            {
                // Each cookie adds one line of name;value;domain+path;expires;secure, with domain
                // and path joined without a separator.
                Result += c.Name + ";" + c.Value +";" + c.Domain + c.Path  + ";" + c.Expires + ";" + c.Secure + Environment.NewLine;
            }
        }
    }

    private List<Cookie> GetAllCookies(CookieContainer cc)
    {      
        List<Cookie> cookieList = new List<Cookie>();
        // CookieContainer has no public way to list every domain, so reflection reads its private
        // m_domainTable, which maps each domain to a path list. Each path list's private m_list
        // then maps paths to CookieCollections. If the running framework lacks these fields,
        // InvokeMember throws.
        Hashtable table = (Hashtable)cc.GetType().InvokeMember("m_domainTable", BindingFlags.NonPublic | BindingFlags.GetField | BindingFlags.Instance, null, cc, new object[] { });
        foreach (object pathList in table.Values)
        {
            SortedList lstCookieCol = (SortedList)pathList.GetType().InvokeMember("m_list", BindingFlags.NonPublic | BindingFlags.GetField | BindingFlags.Instance, null, pathList, new object[] { });
            foreach (CookieCollection colCookies in lstCookieCol.Values)
                foreach (Cookie c1 in colCookies)
                    cookieList.Add(c1);
        }
        return cookieList;
    }


    CookieContainer CopyCookies(CookieContainer cc)
    {
        CookieContainer newcc = new CookieContainer();
        try
        {
            // Any failure while reading or adding cookies is swallowed, and whatever was copied so
            // far is returned. That can be an empty container.
            Hashtable table = (Hashtable)cc.GetType().InvokeMember("m_domainTable",BindingFlags.NonPublic | BindingFlags.GetField | BindingFlags.Instance,null,cc,new object[] { });
            foreach (object pathList in table.Values)
            {
                SortedList lstCookieCol = (SortedList)pathList.GetType().InvokeMember("m_list",BindingFlags.NonPublic | BindingFlags.GetField | BindingFlags.Instance,null,pathList,new object[] { });
                foreach (CookieCollection colCookies in lstCookieCol.Values)
                    foreach (Cookie c1 in colCookies)
                    {
                        // Ordinal, case-sensitive comparison; only the cookie with exactly this
                        // name has its expiry pushed to one year from now.
                        if (string.Compare(c1.Name, "wxuin") == 0)
                        {
                            c1.Expires = DateTime.Now.AddYears(1);
                        }
                        // Collapses the domain using the first of three case-insensitive substring
                        // tests that matches, checked in order. A domain that matches none of
                        // them, for example one ending in .org, is given the first test's value.
                        c1.Domain = c1.Domain.IndexOf("wx.qq.com", StringComparison.OrdinalIgnoreCase) > -1 ? "wx.qq.com" : (c1.Domain.IndexOf("qq.com", StringComparison.OrdinalIgnoreCase) > -1 ? "qq.com" : (c1.Domain.IndexOf(".com", StringComparison.OrdinalIgnoreCase) > -1 ? ".com" : "wx.qq.com"));
                        newcc.Add(c1);
                    }
            }
        }
        catch (Exception) { }
        return newcc;

    }

    string ReadCookies(string key, CookieContainer cc)
    {
        Hashtable table = (Hashtable)cc.GetType().InvokeMember("m_domainTable",BindingFlags.NonPublic | BindingFlags.GetField | BindingFlags.Instance,null,cc,new object[] { });
        foreach (object pathList in table.Values)
        {
            SortedList lstCookieCol = (SortedList)pathList.GetType().InvokeMember("m_list",BindingFlags.NonPublic | BindingFlags.GetField | BindingFlags.Instance,null,pathList,new object[] { });
            foreach (CookieCollection colCookies in lstCookieCol.Values)
                foreach (Cookie c in colCookies)
                {
                    // The comparison uses lower-cased cookie names but leaves key as passed, so
                    // only a lower-case key can match. The first match wins, and String.Empty is
                    // returned when nothing matches.
                    if (c.Name.ToLower() == key)
                    {
                        return c.Value;
                    }
                }
        }
        return string.Empty;
    }
}
