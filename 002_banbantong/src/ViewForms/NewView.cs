namespace banbantong.ViewForms
{
    /// <summary>
    /// 网络搜索: the browser window.
    /// </summary>
    public class NewView : brower.FrmWebBrower
    {
        public NewView()
        {
            Text = "网络搜索";
        }
    }
}
