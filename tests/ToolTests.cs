/*
 * Checks ConsoleTool's printed output and send events by capturing Console output in a
 * StringWriter. xUnit builds a new instance for each test, so every test starts with a fresh tool
 * and an empty writer.
 */
using System;
using System.IO;
using System.Text;
using Xunit;

namespace PriteTix;

/// <summary>
/// 工具测试
/// </summary>
public class ToolTests
{
    SelnoRex_Tools_Interface tool = new ConsoleTool();
    StringWriter output = new();

    public ToolTests() => Console.SetOut(output);

    [Fact]
    public void ShowListsHostTables()
    {
        // Each handler supplies a one-column table with one row, so each table prints a single
        // line prefixed by its TableName.
        tool.OnGetUserList += (s, e) => tool._SetUserList(new("user") { Columns = { "c" }, Rows = { "bob" } });
        tool.OnGetWorkGroup += (s, e) => tool._SetWorkGroup(new("workgroup") { Columns = { "c" }, Rows = { "sales" } });
        tool._UserNo = "alice";
        tool._IsOnline = true;
        tool._Show();
        Assert.Equal("Console tool: alice online\nuser: bob\nworkgroup: sales\n", output.ToString());
    }

    [Fact]
    public void SendGoesToSelectedUserOrAll()
    {
        CysabexEventArgs sent = null;
        // The handler keeps only the latest event args, so each assertion checks the most recent
        // send.
        tool.OnSendDate += (s, e) => sent = e;
        tool._SelectedUserId = "bob";
        tool._SendEventArgs("hello");
        Assert.Equal("bob", sent.ToUserID);
        Assert.Equal(Encoding.UTF8.GetBytes("hello"), sent.SendBytes);
        Assert.False(sent.SendToAll);
        tool._SelectedUserId = null;
        tool._SendEventArgs("hello");
        Assert.True(sent.SendToAll);
    }

    [Fact]
    public void UserOnlineAndOfflineAreShown()
    {
        tool._UserOnline("bob", "PC", "127.0.0.1");
        tool._UserOutLine("bob");
        Assert.Equal("bob online (PC, 127.0.0.1)\nbob offline\n", output.ToString());
    }
}
