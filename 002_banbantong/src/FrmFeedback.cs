/*
 * Shows a fixed feedback dialog. On submit, it checks that the opinion is not blank, posts it with
 * the contact, the computer's code and the account to the feedback service, and then closes on
 * success or shows the reason inline.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

namespace banbantong
{
    /// <summary>
    /// 意见反馈: sends the teacher's words and contact to the feedback service.
    /// </summary>
    public class FrmFeedback : Form
    {
        private readonly TextBox txtContent = new TextBox();
        private readonly TextBox txtContact = new TextBox();
        private readonly Label lblMsg = new Label();

        public FrmFeedback()
        {
            Controls.Add(new Label { Text = "意见：", Location = new Point(12, 12), AutoSize = true });
            txtContent.SetBounds(12, 32, 396, 150);
            txtContent.Multiline = true;
            Controls.Add(new Label { Text = "联系方式：", Location = new Point(12, 194), AutoSize = true });
            txtContact.SetBounds(90, 190, 318, 24);
            lblMsg.SetBounds(12, 222, 396, 22);
            Button btnOk = new Button { Text = "提交", Location = new Point(248, 250), Size = new Size(75, 28) };
            // Close carries DialogResult.Cancel, so clicking it or pressing Esc (CancelButton)
            // ends the modal dialog without sending.
            Button btnCancel = new Button { Text = "关闭", Location = new Point(333, 250), Size = new Size(75, 28), DialogResult = DialogResult.Cancel };
            btnOk.Click += new EventHandler(this.btnOk_Click);
            Controls.AddRange(new Control[] { txtContent, txtContact, lblMsg, btnOk, btnCancel });
            CancelButton = btnCancel;
            ClientSize = new Size(420, 290);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            Name = "FrmFeedback";
            Text = "意见反馈";
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // A blank or whitespace-only opinion is rejected before any request. The message label
            // says why, and the dialog stays open.
            if (txtContent.Text.Trim() == "")
            {
                lblMsg.Text = "请填写意见内容";
                return;
            }
            Json json = new Json();
            json.Add("StreamingNo", DateTime.Now.ToString("yyyyMMddhhmmss"));
            json.Add("TimeStamp", DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss"));
            Json param = new Json();
            param.Add("content", txtContent.Text.Trim());
            param.Add("contact", txtContact.Text.Trim());
            param.Add("equipmentCode", LoginInfo.equipmentCode);
            // The account may be null when no one has signed in; it is sent as "" instead.
            param.Add("userAccount", LoginInfo.UserId ?? "");
            json.Add("Params", param);
            // Unlike the login checks, this URL is built from the base address plus a relative
            // path.
            string ret = new ServerHelper().PostData(ServerConfig.SERVER_BASE_URL + ServerConfig.SERVER_FEEDBACK_URL, json);
            // "01" is taken as no connection. The text stays in the box so the teacher can retry.
            if (ret == "01")
            {
                lblMsg.Text = "网络连接不畅，请稍后再试";
            }
            else if ("0".Equals(JObject.Parse(ret)["Status"].ToString()))
            {
                // Setting DialogResult to OK closes the modal dialog after the thank-you box.
                MessageBox.Show("感谢您的反馈！");
                DialogResult = DialogResult.OK;
            }
            else
            {
                // Any other Status shows the server's ResMsg inline and leaves the form open for
                // another try.
                lblMsg.Text = JObject.Parse(ret)["ResMsg"].ToString();
            }
        }
    }
}
