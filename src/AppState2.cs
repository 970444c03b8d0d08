using System.Collections.Generic;
using System.Configuration;
using System.Net;
using CommonModel.ChatUser;
using MongoDB.Bson;
using MongoDB.Bson.Serialization;

/// <summary>
/// The program's shared state.
/// </summary>
public static class AppState2
{
    /// <summary>
    /// The backup server's client, at the address that the program's settings give.
    /// </summary>
    public static BackupAuthClient BackupAuthServer = new BackupAuthClient(ConfigurationManager.AppSettings["BackupServer"]);
}

/// <summary>
/// Client of the backup server. Each call is one form POST to the server's address plus the call's
/// name, through HttpSession; the server answers in JSON.
/// </summary>
public sealed class BackupAuthClient
{
    private readonly HttpSession session = new HttpSession();

    private readonly string address;

    public BackupAuthClient(string address)
    {
        this.address = address;
    }

    /// <summary>
    /// Returns the account's id, or ObjectId.Empty when the server refuses the name or the password.
    /// </summary>
    public ObjectId SignIn(string userName, string password)
    {
        string reply = Call("SignIn", "name", userName, "password", password);
        return reply.Length == 0 ? ObjectId.Empty : ObjectId.Parse(reply);
    }

    public List<WeChatUser> WeChatUserList(ObjectId chatId)
    {
        return BsonSerializer.Deserialize<List<WeChatUser>>(Call("WeChatUserList", "chatId", chatId.ToString()));
    }

    /// <summary>
    /// The members of the given member's Uin whose LastTime is not before its LastTime.
    /// </summary>
    public List<WeChatMember> WeChatMemberListByTime(WeChatMember member)
    {
        return BsonSerializer.Deserialize<List<WeChatMember>>(Call("WeChatMemberListByTime", "member", member.ToJson()));
    }

    /// <summary>
    /// The messages between a user and a member: ids holds the user's Uin and the member's _id.
    /// </summary>
    public List<CommonModel.ChatMsg.ChatMsg> ChatMsgList(List<string> ids)
    {
        return BsonSerializer.Deserialize<List<CommonModel.ChatMsg.ChatMsg>>(Call("ChatMsgList", "ids", ids.ToJson()));
    }

    /// <summary>
    /// Posts the fields, given as name and value in turn. Throws WebException when the server does
    /// not answer (PostForm then gives null).
    /// </summary>
    private string Call(string name, params string[] fields)
    {
        Dictionary<string, string> form = new Dictionary<string, string>();
        for (int i = 0; i < fields.Length; i += 2)
        {
            form[fields[i]] = fields[i + 1];
        }
        string reply = session.PostForm(address + name, form);
        if (reply == null)
        {
            throw new WebException("备份服务器无应答：" + address + name);
        }
        return reply;
    }
}
