using System;
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;

namespace CommonModel.ChatUser
{
    /// <summary>
    /// A WeChat user of an account: the owner of a list of members.
    /// </summary>
    public sealed class WeChatUser
    {
        /// <summary>
        /// The id of the account that the user belongs to.
        /// </summary>
        public ObjectId ChatId;

        public long Uin;

        public string NickName;
    }

    /// <summary>
    /// A contact of a WeChat user.
    /// </summary>
    public sealed class WeChatMember
    {
        public ObjectId _id;

        /// <summary>
        /// The Uin of the user that the member belongs to.
        /// </summary>
        public long Uin;

        public string NickName;

        public string RemarkName;

        [BsonDateTimeOptions(Kind = DateTimeKind.Local)]
        public DateTime LastTime;
    }
}

namespace CommonModel.ChatMsg
{
    /// <summary>
    /// One message between a user (Uin) and one of its members (MemberId).
    /// </summary>
    public sealed class ChatMsg
    {
        public long Uin;

        public ObjectId MemberId;

        public string Content;

        /// <summary>
        /// True for a message that the user sent, false for one it received.
        /// </summary>
        public bool Send;
    }
}
