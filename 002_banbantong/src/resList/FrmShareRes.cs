/*
 * Lets the user pick one of their classes and share resInfo with it. The constructor fills the
 * class list from LoginInfo.classList. 分享 sends resInfo.fileKey, the chosen class id and the user
 * account as a GET query, and closes the dialog with OK only when the reply's code is "200".
 * resInfo must be set before 分享 is clicked; any refusal leaves the dialog open with the reply's
 * msg shown.
 */
using System;
using System.Drawing;
using System.Web;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

namespace banbantong.resList
{
    /// <summary>
    /// Shares resInfo with one of the teacher's classes (LoginInfo.classList) through the
    /// recommend service; OK once the service accepts it.
    /// </summary>
    public class FrmShareRes : Form
    {
        /// <summary>
        /// Read only in btnOk_Click, for its fileKey.
        /// </summary>
        public ResInfo resInfo;
        private readonly ComboBox cmbClass = new ComboBox();
        private readonly Label lblMsg = new Label();

        public FrmShareRes()
        {
            Label lblClass = new Label { Text = "分享到班级：", Location = new Point(12, 18), AutoSize = true };
            cmbClass.SetBounds(100, 14, 220, 24);
            cmbClass.DropDownStyle = ComboBoxStyle.DropDownList;
            lblMsg.SetBounds(12, 50, 310, 40);
            Button btnOk = new Button { Text = "分享", Location = new Point(160, 96), Size = new Size(75, 28) };
            Button btnCancel = new Button { Text = "取消", Location = new Point(245, 96), Size = new Size(75, 28), DialogResult = DialogResult.Cancel };
            btnOk.Click += new EventHandler(this.btnOk_Click);
            Controls.AddRange(new Control[] { lblClass, cmbClass, lblMsg, btnOk, btnCancel });
            // Esc and 取消 close the dialog with Cancel. 分享 has no DialogResult, so the dialog stays
            // open until the service accepts.
            CancelButton = btnCancel;
            ClientSize = new Size(334, 136);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = MinimizeBox = false;
            Name = "FrmShareRes";
            Text = "分享资源";
            if (LoginInfo.classList != null)
            {
                foreach (JToken item in LoginInfo.classList)
                {
                    // Each entry is reparsed as a JObject. Its text is GradeName followed by
                    // ClassName (for example "G3" and "C2" give "G3C2"), and its Value is the
                    // ClassId as a string, which btnOk_Click sends.
                    JObject cInfo = JObject.Parse(item.ToString());
                    cmbClass.Items.Add(new DevComponents.Editors.ComboItem { Text = cInfo["GradeName"] + "" + cInfo["ClassName"], Value = cInfo["ClassId"].ToString() });
                }
            }
            if (cmbClass.Items.Count > 0)
            {
                cmbClass.SelectedIndex = 0;
            }
            else
            {
                // With no classes nothing is selected, so 分享 returns at once and only 取消 leaves.
                lblMsg.Text = "该用户还没有班级，请先绑定班级！";
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            DevComponents.Editors.ComboItem item = cmbClass.SelectedItem as DevComponents.Editors.ComboItem;
            if (item == null)
            {
                return;
            }
            // Every value is URL-encoded so that spaces or & in the key or account cannot split
            // the query.
            string query = "resId=" + HttpUtility.UrlEncode(resInfo.fileKey) + "&classId=" + HttpUtility.UrlEncode((string)item.Value)
                + "&userAccount=" + HttpUtility.UrlEncode(LoginInfo.userInfo["userAccount"].ToString());
            string ret = new ServerHelper().Submit_Data_Get(ServerConfig.SERVER_SHARE_RES_2 + "?" + query);
            // The helper's "01" reply is taken as a failed connection, and the dialog stays open
            // for a retry.
            if (ret == "01")
            {
                lblMsg.Text = "网络连接不畅，请稍后再试";
                return;
            }
            JObject reply = JObject.Parse(ret);
            if (reply["code"].ToString() == "200")
            {
                // Setting DialogResult ends ShowDialog with OK; any other code shows the server's
                // msg and keeps the dialog up.
                DialogResult = DialogResult.OK;
            }
            else
            {
                lblMsg.Text = reply["msg"].ToString();
            }
        }
    }
}
