// Stand-in for the backup server, the maker's server behind AppState2.BackupAuthServer that cannot be
// had: a small HTTP server on 127.0.0.1 that answers the client's calls from a JSON data file.
// Usage: BackupServer.exe PORT DATAFILE
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;
using CommonModel.ChatMsg;
using CommonModel.ChatUser;
using MongoDB.Bson;
using MongoDB.Bson.Serialization;

/// <summary>
/// Answers each call, a form POST to /NAME, from the data file's arrays: accounts (_id, Name,
/// Password), users (WeChatUser), members (WeChatMember) and messages (ChatMsg).
/// </summary>
public sealed class BackupServer
{
    private readonly HttpListener listener = new HttpListener();

    private readonly BsonDocument data;

    public BackupServer(int port, string dataFile)
    {
        data = BsonDocument.Parse(File.ReadAllText(dataFile));
        listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
    }

    public static void Main(string[] args)
    {
        new BackupServer(int.Parse(args[0]), args[1]).Start();
        Console.WriteLine("backup server on http://127.0.0.1:" + args[0] + "/");
        Thread.Sleep(Timeout.Infinite);
    }

    public void Start()
    {
        listener.Start();
        new Thread(Serve) { IsBackground = true }.Start();
    }

    public void Stop()
    {
        listener.Close();
    }

    private void Serve()
    {
        while (true)
        {
            HttpListenerContext context;
            try
            {
                context = listener.GetContext();
            }
            catch (Exception)
            {
                return;
            }
            NameValueCollection form;
            using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
            {
                form = HttpUtility.ParseQueryString(reader.ReadToEnd());
            }
            string reply = Answer(context.Request.Url.AbsolutePath.Trim('/'), form);
            if (reply == null)
            {
                context.Response.StatusCode = 404;
                reply = string.Empty;
            }
            byte[] body = Encoding.UTF8.GetBytes(reply);
            context.Response.ContentType = "application/json; charset=utf-8";
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }
    }

    /// <summary>
    /// The reply to one call, or null for an unknown call. A refused sign-in is an empty reply.
    /// </summary>
    private string Answer(string call, NameValueCollection form)
    {
        switch (call)
        {
            case "SignIn":
                BsonValue account = data["accounts"].AsBsonArray.FirstOrDefault(a => a["Name"].AsString == form["name"] && a["Password"].AsString == form["password"]);
                return account == null ? string.Empty : account["_id"].AsObjectId.ToString();
            case "WeChatUserList":
                return Select<WeChatUser>("users", u => u.ChatId.ToString() == form["chatId"]).ToJson();
            case "WeChatMemberListByTime":
                WeChatMember asked = BsonSerializer.Deserialize<WeChatMember>(form["member"]);
                return Select<WeChatMember>("members", m => m.Uin == asked.Uin && m.LastTime >= asked.LastTime).ToJson();
            case "ChatMsgList":
                List<string> ids = BsonSerializer.Deserialize<List<string>>(form["ids"]);
                return Select<ChatMsg>("messages", m => m.Uin.ToString() == ids[0] && m.MemberId.ToString() == ids[1]).ToJson();
            default:
                return null;
        }
    }

    private List<T> Select<T>(string name, Func<T, bool> match)
    {
        return data[name].AsBsonArray.Select(v => BsonSerializer.Deserialize<T>(v.AsBsonDocument)).Where(match).ToList();
    }
}
