using System.Drawing;

namespace banbantong.Properties
{
    /// <summary>
    /// The client's images. The picture files are not part of the sources: each is a blank
    /// (transparent) placeholder of the size the screens lay it out at.
    /// </summary>
    internal class Resources
    {
        private static Bitmap Blank(int width, int height)
        {
            return new Bitmap(width, height);
        }

        internal static Bitmap Clean_Master { get { return Blank(32, 32); } }
        internal static Bitmap Login_二维码normal { get { return Blank(180, 180); } }
        internal static Bitmap _0ff41bd5ad6eddc401d8071638dbb6fd5266331b1 { get { return Blank(32, 32); } }
        internal static Bitmap _1_1 { get { return Blank(32, 32); } }
        internal static Bitmap bc_54f { get { return Blank(32, 32); } }
        internal static Bitmap bjzy_2 { get { return Blank(120, 40); } }
        internal static Bitmap btn_normal { get { return Blank(120, 36); } }
        internal static Bitmap chart { get { return Blank(32, 32); } }
        internal static Bitmap close_normal { get { return Blank(32, 32); } }
        internal static Bitmap icon_book { get { return Blank(32, 32); } }
        internal static Bitmap jczy_2 { get { return Blank(120, 40); } }
        internal static Bitmap keyboard { get { return Blank(32, 32); } }
        internal static Bitmap level2_pressed { get { return Blank(32, 32); } }
        internal static Bitmap login_bg_1 { get { return Blank(1366, 768); } }
        internal static Bitmap login_bg_33 { get { return Blank(1366, 768); } }
        internal static Bitmap login_bg_new_4 { get { return Blank(1366, 768); } }
        internal static Bitmap loginlogo { get { return Blank(400, 80); } }
        internal static Bitmap pdf { get { return Blank(32, 32); } }
        internal static Bitmap qyzy_2 { get { return Blank(120, 40); } }
        internal static Bitmap tool_open { get { return Blank(32, 32); } }
        internal static Bitmap wdzy_1 { get { return Blank(120, 40); } }
        internal static Bitmap xbzy_2 { get { return Blank(120, 40); } }
        internal static Bitmap 书选中 { get { return Blank(32, 32); } }
        internal static Bitmap 停止录制 { get { return Blank(32, 32); } }
        internal static Bitmap 光效 { get { return Blank(56, 28); } }
        internal static Bitmap 关闭 { get { return Blank(32, 32); } }
        internal static Bitmap 关闭浏览 { get { return Blank(32, 32); } }
        internal static Bitmap 分割线 { get { return Blank(2, 30); } }
        internal static Bitmap 列表 { get { return Blank(32, 32); } }
        internal static Bitmap 删除21 { get { return Blank(32, 32); } }
        internal static Bitmap 删除_normal { get { return Blank(32, 32); } }
        internal static Bitmap 刷新 { get { return Blank(32, 32); } }
        internal static Bitmap 刷新选中 { get { return Blank(32, 32); } }
        internal static Bitmap 前进 { get { return Blank(32, 32); } }
        internal static Bitmap 加入校本1 { get { return Blank(32, 32); } }
        internal static Bitmap 历史_normal { get { return Blank(32, 32); } }
        internal static Bitmap 历史_pressed { get { return Blank(32, 32); } }
        internal static Bitmap 后退 { get { return Blank(32, 32); } }
        internal static Bitmap 后退选中 { get { return Blank(32, 32); } }
        internal static Bitmap 图标大图 { get { return Blank(32, 32); } }
        internal static Bitmap 屏幕 { get { return Blank(32, 32); } }
        internal static Bitmap 屏幕2 { get { return Blank(32, 32); } }
        internal static Bitmap 微课录制 { get { return Blank(32, 32); } }
        internal static Bitmap 打开111 { get { return Blank(32, 32); } }
        internal static Bitmap 收回 { get { return Blank(32, 32); } }
        internal static Bitmap 放出 { get { return Blank(32, 32); } }
        internal static Bitmap 放大 { get { return Blank(32, 32); } }
        internal static Bitmap 最小化 { get { return Blank(32, 32); } }
        internal static Bitmap 板擦 { get { return Blank(32, 32); } }
        internal static Bitmap 板擦选中 { get { return Blank(32, 32); } }
        internal static Bitmap 添加1 { get { return Blank(32, 32); } }
        internal static Bitmap 登录按钮_normal { get { return Blank(300, 46); } }
        internal static Bitmap 登录按钮_pressed { get { return Blank(300, 46); } }
        internal static Bitmap 红色 { get { return Blank(32, 32); } }
        internal static Bitmap 红色选中 { get { return Blank(32, 32); } }
        internal static Bitmap 缩小 { get { return Blank(32, 32); } }
        internal static Bitmap 蓝色 { get { return Blank(32, 32); } }
        internal static Bitmap 蓝色选中 { get { return Blank(32, 32); } }
        internal static Bitmap 设置未选中 { get { return Blank(32, 32); } }
        internal static Bitmap 设置选中 { get { return Blank(32, 32); } }
        internal static Bitmap 课堂测验 { get { return Blank(32, 32); } }
        internal static Bitmap 资源 { get { return Blank(32, 32); } }
        internal static Bitmap 资源选中 { get { return Blank(32, 32); } }
        internal static Bitmap 退出_normal { get { return Blank(32, 32); } }
        internal static Bitmap 退出_pressed { get { return Blank(32, 32); } }
        internal static Bitmap 选中关闭 { get { return Blank(32, 32); } }
        internal static Bitmap 选中关闭浏览 { get { return Blank(32, 32); } }
        internal static Bitmap 选中列表 { get { return Blank(32, 32); } }
        internal static Bitmap 选中前进 { get { return Blank(32, 32); } }
        internal static Bitmap 选中大图标 { get { return Blank(32, 32); } }
        internal static Bitmap 选中放大 { get { return Blank(32, 32); } }
        internal static Bitmap 选中最小化 { get { return Blank(32, 32); } }
        internal static Bitmap 选中缩小 { get { return Blank(32, 32); } }
        internal static Bitmap 选中课堂 { get { return Blank(32, 32); } }
        internal static Bitmap 选中黑色 { get { return Blank(32, 32); } }
        internal static Bitmap 黑板 { get { return Blank(32, 32); } }
        internal static Bitmap 黑板选中 { get { return Blank(32, 32); } }
        internal static Bitmap 黑色 { get { return Blank(32, 32); } }
    }
}
