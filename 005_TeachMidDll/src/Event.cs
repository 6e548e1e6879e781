namespace TeachMidDll
{
    /// <summary>
    /// 接收数据基类
    /// </summary>
    /// <param name="sender">类</param>
    /// <param name="e">自定义事件参数</param>
    public delegate void ReceiveEventHandler(object sender, ReceiveEventArgs e);
    /// <summary>
    /// 发送数据到每个pc机 基类
    /// </summary>
    /// <param name="sender">类</param>
    /// <param name="e">自定义事件参数</param>
    public delegate void SendToComEventHandler(object sender, SendToComEventArgs e);

    /// <summary>
    /// 接收数据到串口、
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void ReceiveFromComEventHandler(object sender, ReceiveFromComEventArgs e);

}
