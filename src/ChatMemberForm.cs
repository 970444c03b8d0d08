using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Chromium.WebBrowser;
using CommonModel.ChatMsg;
using CommonModel.ChatUser;
using DevExpress.XtraTreeList.Nodes;
using System.Web;
using MongoDB.Bson;

public sealed partial class ChatMemberForm : DevExpress.XtraBars.Ribbon.RibbonForm
{
    public DateTime LastSyncTime;

    public long UserUin;

    public ChromiumWebBrowser browser;

    public bool useMemberTimeList;

    public ObjectId chatId;

    public ChatMemberForm()
	{
		InitializeComponent();
	}

    private void ChatMemberForm_Load(object sender, EventArgs e)
    {
        System.Threading.Tasks.Task.Factory.StartNew(LoadMembers);
        browser = new global::Chromium.WebBrowser.ChromiumWebBrowser
        {
            Dock = DockStyle.Fill
        };
        base.Controls.Add(browser);
        browser.BringToFront();
    }

    public void LoadMembers()
    {
        CommonCore.Common.Extensions.ActInvoke(this, ClearNodes);

        if (useMemberTimeList)
        {
            TimeMemberContext timeContext = new TimeMemberContext();
            timeContext.Owner = this;
            timeContext.Members = AppState2.BackupAuthServer.WeChatMemberListByTime(new CommonModel.ChatUser.WeChatMember
            {
                LastTime = LastSyncTime,
                Uin = UserUin
            });

            CommonCore.Common.Extensions.ActInvoke(this, timeContext.ShowMembers);
            return;
        }

        UserListContext listContext = new UserListContext();
        listContext.Owner = this;
        listContext.Users = AppState2.BackupAuthServer.WeChatUserList(chatId);
        listContext.Index = 0;

        foreach (CommonModel.ChatUser.WeChatUser user in listContext.Users)
        {
            UserItemContext userContext = new UserItemContext();
            userContext.ListContext = listContext;
            userContext.User = user;

            UserMemberContext memberContext = new UserMemberContext();
            memberContext.UserContext = userContext;
            memberContext.Members = AppState2.BackupAuthServer.WeChatMemberListByTime(new CommonModel.ChatUser.WeChatMember
            {
                LastTime = LastSyncTime,
                Uin = memberContext.UserContext.User.Uin
            });

            CommonCore.Common.Extensions.ActInvoke(this, memberContext.ShowUserMembers);
        }

        CommonCore.Common.Extensions.ActInvoke(this, listContext.ShowUsers);
    }

    private void tlChatRoom_MouseClick(object sender, MouseEventArgs e)
    {
        if (e.Button != MouseButtons.Left)
        {
            return;
        }

        TreeListNode node = tlChatRoom.Selection.FirstOrDefault();
        if (node == null)
        {
            return;
        }

        if (node.Level == 0)
        {
            return;
        }

        CommonModel.ChatUser.WeChatMember mem = (CommonModel.ChatUser.WeChatMember)node.Tag;

        if (mem == null)
        {
            return;
        }

        string ownAvatar = string.Format("FileCache/HeadImg/{0}/{1}.jpg", mem.Uin, mem.Uin);

        string memberAvatar = string.Format("FileCache/HeadImg/{0}/{1}.jpg", mem.Uin, mem._id);

        string ownName = node.ParentNode.GetDisplayText(0);

        string memberName = CommonCore.Common.Extensions.IsNullOrEmpty(mem.RemarkName) ? mem.NickName : mem.RemarkName;

        List<CommonModel.ChatMsg.ChatMsg> chatMessages = AppState2.BackupAuthServer.ChatMsgList(new List<string>
        {
            mem.Uin.ToString(),
            mem._id.ToString()
        });

        StringBuilder builder = new StringBuilder();
        foreach (CommonModel.ChatMsg.ChatMsg msg in chatMessages)
        {
            string content = TokenReplacer.ReplaceTokens(msg.Content);
            builder.AppendLine(msg.Send
                ? string.Format(Resources2.MessageTemplate(), "right", HttpUtility.HtmlEncode(ownName), ownAvatar, content)
                : string.Format(Resources2.MessageTemplate(), "left", HttpUtility.HtmlEncode(memberName), memberAvatar, content));
        }

        browser.LoadString(Resources2.ConversationTemplate().Replace("【Content】", builder.ToString()));
    }

    private void ClearNodes()
    {
        tlChatRoom.Nodes.Clear();
    }

    private sealed partial class TimeMemberContext
    {
        public List<CommonModel.ChatUser.WeChatMember> Members;

        public ChatMemberForm Owner;
    }

    private sealed class UserItemContext
    {
        public CommonModel.ChatUser.WeChatUser User;

        public UserListContext ListContext;
    }

    private sealed partial class UserMemberContext
    {
        public List<CommonModel.ChatUser.WeChatMember> Members;

        public UserItemContext UserContext;
    }

    private sealed partial class UserListContext
    {
        public int Index;

        public List<CommonModel.ChatUser.WeChatUser> Users;

        public ChatMemberForm Owner;
    }
}
