/*
 * Runs a console host that builds a user table from command-line arguments and drives a
 * ConsoleTool through its interface. The tool gets its tables by raising events that the host
 * answers by calling back into the tool's setters. Its sends come back as events carrying UTF-8
 * bytes, which the host prints.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;

namespace PriteTix;

/// <summary>
/// 写到控制台的工具
/// </summary>
public class ConsoleTool : SelnoRex_Tools_Interface
{
    public event OnSendEventArgsHandler OnSendDate;
    public event OnGetUserListHandler OnGetUserList;
    public event OnGetWorkGroupHandler OnGetWorkGroup;
    DataTable userlist, workgroup;

    public bool _IsOnline { get; set; }
    public string _ID => "ConsoleTool";
    public string _Text => "Console tool";
    public Image _Icon { get; } = new Bitmap(16, 16);
    public string _UserNo { get; set; }
    public string _UserId { get; set; }
    public string _UserPassWord { get; set; }
    public string _SelectedUserId { get; set; }

    /// <summary>
    /// SendToAll is true when no user is selected (null or empty), yet ToUserID still carries that
    /// value. A null argument throws at ToString before any event is raised.
    /// </summary>
    public void _SendEventArgs(object oj) => OnSendDate?.Invoke(this, new CysabexEventArgs { ToUserID = _SelectedUserId,
        SendBytes = Encoding.UTF8.GetBytes(oj.ToString()), SendToAll = string.IsNullOrEmpty(_SelectedUserId) });
    public void _SetUserList(DataTable userlist_dt) => userlist = userlist_dt;
    public void _SetWorkGroup(DataTable workgroup_dt) => workgroup = workgroup_dt;
    public void _Show()
    {
        // The handlers must supply both tables here; if either is still null, reading its Rows
        // below throws.
        OnGetUserList?.Invoke(this, EventArgs.Empty);
        OnGetWorkGroup?.Invoke(this, EventArgs.Empty);
        Console.WriteLine(_Text + ": " + _UserNo + (_IsOnline ? " online" : " offline"));
        foreach (var dt in new[] { userlist, workgroup })
            foreach (DataRow row in dt.Rows)
                Console.WriteLine(dt.TableName + ": " + string.Join(" ", row.ItemArray));
    }
    public void _UserOnline(string userid, string user_online_type, string userip) =>
        Console.WriteLine($"{userid} online ({user_online_type}, {userip})");
    public void _UserOutLine(string userid) => Console.WriteLine(userid + " offline");
}

/// <summary>
/// 主机
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        var users = new DataTable("user") { Columns = { "userid", "workgroup" } };
        // Arguments after the first three are split on '@', so "bob@sales" becomes a row with
        // userid bob and workgroup sales.
        foreach (var a in args.Skip(3)) users.Rows.Add(a.Split('@'));
        var ids = users.Rows.Cast<DataRow>().Select(r => (string)r[0]).ToList();
        SelnoRex_Tools_Interface tool = new ConsoleTool();
        tool.OnGetUserList += (s, e) => tool._SetUserList(users);
        // The distinct flag keeps one row per work group, so bob@sales and ann@sales yield a
        // single sales row.
        tool.OnGetWorkGroup += (s, e) => tool._SetWorkGroup(users.DefaultView.ToTable("workgroup", true, "workgroup"));
        tool.OnSendDate += (s, e) =>
            Console.WriteLine($"to {(e.SendToAll ? "all" : e.ToUserID)}: {Encoding.UTF8.GetString(e.SendBytes)}");

        tool._UserId = tool._UserNo = args[0];
        tool._UserPassWord = args[1];
        tool._IsOnline = true;
        tool._Show();
        // Each user is announced online and sent args[2] individually; clearing the selection
        // afterwards makes the last send a broadcast.
        foreach (var id in ids)
        {
            tool._UserOnline(id, "PC", "127.0.0.1");
            tool._SelectedUserId = id;
            tool._SendEventArgs(args[2]);
        }
        tool._SelectedUserId = null;
        tool._SendEventArgs(args[2]);
        ids.ForEach(tool._UserOutLine);
    }
}
