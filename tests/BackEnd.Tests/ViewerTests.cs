using System;
using System.Linq;
using System.Windows.Forms;
using CommonModel.ChatUser;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using MongoDB.Bson;
using Xunit;

public class ViewerTests : IClassFixture<ServerFixture>
{
    private const string Loading = "获取成员中...";

    /// <summary>
    /// Loading may finish after Show returns, so each test waits until the end-time label leaves
    /// its placeholder text before reading the tree.
    /// </summary>
    private static ChatMemberForm ShowLoaded(ChatMemberForm form)
    {
        form.Show();
        LabelControl label = Ui.Field<LabelControl>(form, "lblEndMemberTime");
        Ui.WaitFor(() => label.Text != Loading);
        return form;
    }

    private static TreeList Tree(ChatMemberForm form)
    {
        return Ui.Field<TreeList>(form, "tlChatRoom");
    }

    [Fact]
    public void UserListModeShowsEachUserWithItsMembers()
    {
        ChatMemberForm form = ShowLoaded(new ChatMemberForm { chatId = ObjectId.Parse(ServerFixture.Account) });

        TreeNodeCollection users = ((TreeView)Tree(form)).Nodes;
        Assert.Equal(new[] { "Shop", "Help", "Quiet" }, users.Cast<TreeNode>().Select(n => n.Text));
        Assert.Equal(new[] { "Annie", "Ben" }, users[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
        Assert.Equal(ObjectId.Parse(ServerFixture.Member), ((WeChatMember)users[0].Nodes[0].Tag)._id);
        Assert.Equal("Cid", users[1].Nodes[0].Text);
        Assert.Empty(users[2].Nodes);
        // The label shows the newest member time in local time, so the expected UTC instant is
        // converted the same way before formatting.
        Assert.Contains(new DateTime(2026, 5, 1, 10, 0, 0, DateTimeKind.Utc).ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss"),
            Ui.Field<LabelControl>(form, "lblEndMemberTime").Text);
        form.Close();

        // An account with no users must still finish loading and leave the tree empty.
        ChatMemberForm empty = ShowLoaded(new ChatMemberForm { chatId = ObjectId.Parse(ServerFixture.EmptyAccount) });
        Assert.Empty(((TreeView)Tree(empty)).Nodes);
        empty.Close();
    }

    [Fact]
    public void ClickOnAMemberShowsItsConversation()
    {
        ChatMemberForm form = ShowLoaded(new ChatMemberForm { chatId = ObjectId.Parse(ServerFixture.Account) });
        TreeList tree = Tree(form);
        // The click handler acts on the selected node, so the selection is set before the click is
        // raised.
        tree.SelectedNode = ((TreeView)tree).Nodes[0].Nodes[0];

        Ui.Raise(tree, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));

        string html = form.browser.Text;
        Assert.Contains("<div class=\"msg left\"><img src=\"FileCache/HeadImg/7/" + ServerFixture.Member + ".jpg\" /><div class=\"name\">Annie</div><div class=\"content\">hello there</div></div>", html);
        Assert.Contains("<div class=\"msg right\"><img src=\"FileCache/HeadImg/7/7.jpg\" /><div class=\"name\">Shop</div><div class=\"content\">关注公众号: 0</div></div>", html);
        // Messages must appear in send order.
        Assert.True(html.IndexOf("hello there") < html.IndexOf("关注公众号: 0"));
        // Messages meant for other members are left out, and the raw placeholder must not reach
        // the page.
        Assert.DoesNotContain("not for Ann", html);
        Assert.DoesNotContain("【Content】", html);
        form.Close();
    }

    [Fact]
    public void TimeModeShowsTheMembersSinceTheSyncTimeUnderTheUser()
    {
        // Time mode is driven by the user's uin and LastSyncTime; only members newer than that
        // time, here just Ben, appear under the user.
        ChatMemberForm form = ShowLoaded(new ChatMemberForm
        {
            useMemberTimeList = true,
            UserUin = 7,
            LastSyncTime = new DateTime(2026, 4, 1, 0, 0, 0, DateTimeKind.Utc).ToLocalTime()
        });

        TreeNodeCollection users = ((TreeView)Tree(form)).Nodes;
        Assert.Equal("7", users.Cast<TreeNode>().Single().Text);
        Assert.Equal(new[] { "Ben" }, users[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
        form.Close();
    }
}
