using System.Collections.Generic;
using System.IO;
using System.Linq;
using CommonModel.ChatUser;
using DevExpress.XtraTreeList.Nodes;

partial class ChatMemberForm
{
    /// <summary>
    /// Adds a top-level node with a child node for each member: its text is RemarkName, else
    /// NickName, and its Tag the member.
    /// </summary>
    private void ShowMemberNodes(string caption, List<WeChatMember> members)
    {
        TreeListNode parent = tlChatRoom.AppendNode(new object[] { caption }, null);
        foreach (WeChatMember member in members)
        {
            string name = CommonCore.Common.Extensions.IsNullOrEmpty(member.RemarkName) ? member.NickName : member.RemarkName;
            tlChatRoom.AppendNode(new object[] { name }, parent).Tag = member;
        }
    }

    /// <summary>
    /// Replaces the loading text with the newest LastTime among the loaded members.
    /// </summary>
    private void ShowEndMemberTime(List<WeChatMember> members)
    {
        lblEndMemberTime.Text = members.Count == 0
            ? "暂无成员"
            : "成员最后时间：" + members.Max(m => m.LastTime).ToString("yyyy-MM-dd HH:mm:ss");
    }

    private sealed partial class TimeMemberContext
    {
        /// <summary>
        /// Shows the members under one node for the user, and the user's avatar when it is cached.
        /// </summary>
        public void ShowMembers()
        {
            long uin = Owner.UserUin;
            Owner.ShowMemberNodes(uin.ToString(), Members);
            Owner.ShowEndMemberTime(Members);
            string avatar = string.Format("FileCache/HeadImg/{0}/{1}.jpg", uin, uin);
            if (File.Exists(avatar))
            {
                Owner.picAvatar.Load(avatar);
            }
        }
    }

    private sealed partial class UserMemberContext
    {
        /// <summary>
        /// Shows the user with its members, and keeps the members for ShowUsers.
        /// </summary>
        public void ShowUserMembers()
        {
            UserContext.ListContext.Owner.ShowMemberNodes(UserContext.User.NickName, Members);
            UserContext.ListContext.Members.AddRange(Members);
        }
    }

    private sealed partial class UserListContext
    {
        /// <summary>
        /// The members of every user shown.
        /// </summary>
        public List<WeChatMember> Members = new List<WeChatMember>();

        public void ShowUsers()
        {
            Owner.ShowEndMemberTime(Members);
        }
    }
}
