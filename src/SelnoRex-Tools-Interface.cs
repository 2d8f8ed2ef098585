using System;
using System.Data;

namespace PriteTix
{
    /// <summary>
    /// 通讯事件参数
    /// </summary>
    public class CysabexEventArgs
    {
        /// <summary>
        /// 接收的的用户名称
        /// </summary>
        public string ToUserID;
        /// <summary>
        /// 发送的字节集
        /// </summary>
        public byte[] SendBytes;
        /// <summary>
        /// 发送时是否向所有用户发送
        /// </summary>
        public bool SendToAll = false;


    }
    /// <summary>
    /// 取得用户列表的事件
    /// </summary>
    public delegate void OnGetUserListHandler(object sender, EventArgs e);
    /// <summary>
    /// 取得工作组的事件
    /// </summary>
    public delegate void OnGetWorkGroupHandler(object sender, EventArgs e);
    /// <summary>
    /// 发送SisenEventArgs的事件
    /// </summary>
    public delegate void OnSendEventArgsHandler(object sender, CysabexEventArgs e);
    /// <summary>
    /// 即时通讯格式
    /// </summary>
    public interface SelnoRex_Tools_Interface
    {
        /// <summary>
        /// 事件触发-发送消息
        /// </summary>
        event OnSendEventArgsHandler OnSendDate;
        /// <summary>
        /// 事件触发-获取用户列表
        /// </summary>
        event OnGetUserListHandler OnGetUserList;
        /// <summary>
        /// 获取工作组
        /// </summary>
        event OnGetWorkGroupHandler OnGetWorkGroup;

        /// <summary>
        /// 登录状态
        /// </summary>
        bool _IsOnline { get; set; }
        /// <summary>
        /// 工具标识
        /// </summary>
        string _ID { get; }
        /// <summary>
        /// 工具的描述
        /// </summary>
        string _Text { get; }
        /// <summary>
        /// 工具的图标
        /// </summary>
        System.Drawing.Image _Icon { get; }
        /// <summary>
        /// 用户名
        /// </summary>
        string _UserNo { get; set; }
        /// <summary>
        /// 账号
        /// </summary>
        string _UserId { get; set; }
        /// <summary>
        /// 密码
        /// </summary>
        string _UserPassWord { get; set; }
        /// <summary>
        /// 当前选中的用户
        /// </summary>
        string _SelectedUserId { get; set; }

        /// <summary>
        /// 发送一段消息
        /// </summary>
        void _SendEventArgs(object oj);
        /// <summary>
        /// 将用户列表加载到列表中
        /// </summary>
        void _SetUserList(DataTable userlist_dt);
        /// <summary>
        /// 将工作组加载到列表中
        /// </summary>
        void _SetWorkGroup(DataTable workgroup_dt);
        /// <summary>
        /// 向客户端显示
        /// </summary>
        void _Show();
        /// <summary>
        /// 用户上线提示
        /// </summary>
        void _UserOnline(string userid, string user_online_type, string userip);
        /// <summary>
        /// 用户下线提示
        /// </summary>
        void _UserOutLine(string userid);

    }
}
