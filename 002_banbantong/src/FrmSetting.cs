/*
 * Fills a class dropdown from LoginInfo.classList and preselects the entry whose ClassId equals
 * bbtConfig.classId. Unless the mode is "class", it also shows the appliance address and kind. OK
 * writes the choices into bbtConfig and returns DialogResult.OK; Cancel leaves bbtConfig as it
 * was.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using banbantong.Settings;
using DevComponents.Editors;
using Newtonsoft.Json.Linq;

namespace banbantong
{
    /// <summary>
    /// 设置: the class the quiz is held for (from LoginInfo.classList) and the recording
    /// appliance (address and kind). Opened with "class", only the class is asked for.
    /// </summary>
    public class FrmSetting : Form
    {
        private readonly ComboBox cmbClass = new ComboBox();
        private readonly TextBox txtVedioIp = new TextBox();
        private readonly ComboBox cmbVedioType = new ComboBox();

        public FrmSetting(string mode = "")
        {
            Controls.Add(new Label { Text = "班级：", Location = new Point(12, 18), AutoSize = true });
            cmbClass.SetBounds(110, 14, 220, 24);
            cmbClass.DropDownStyle = ComboBoxStyle.DropDownList;
            Controls.Add(cmbClass);
            if (LoginInfo.classList != null)
            {
                foreach (JToken item in LoginInfo.classList)
                {
                    // Each entry is parsed again from its text. Its display is GradeName followed
                    // by ClassName, and its value is ClassId.
                    JObject cInfo = JObject.Parse(item.ToString());
                    ComboItem classItem = new ComboItem { Text = cInfo["GradeName"] + "" + cInfo["ClassName"], Value = cInfo["ClassId"].ToString() };
                    cmbClass.Items.Add(classItem);
                    // If several entries share the saved id, the last one wins.
                    if (bbtConfig.classId == (string)classItem.Value)
                    {
                        cmbClass.SelectedItem = classItem;
                    }
                }
            }
            // y is the bottom of the last row of fields: 50 with only the class row, 122 with the
            // appliance rows. The buttons sit at y + 8, and the client height is y + 46, so 96 or
            // 168.
            int y = 50;
            if (mode != "class")
            {
                Controls.Add(new Label { Text = "录播设备地址：", Location = new Point(12, 54), AutoSize = true });
                txtVedioIp.SetBounds(110, 50, 220, 24);
                txtVedioIp.Text = bbtConfig.vedioIp;
                Controls.Add(new Label { Text = "录播设备类型：", Location = new Point(12, 90), AutoSize = true });
                cmbVedioType.SetBounds(110, 86, 220, 24);
                cmbVedioType.DropDownStyle = ComboBoxStyle.DropDownList;
                cmbVedioType.Items.AddRange(new object[] { new ComboItem { Text = "一体机", Value = "rss" }, new ComboItem { Text = "录播主机", Value = "" } });
                // Any saved kind other than "rss", including empty or null, selects 录播主机, whose
                // value is "".
                cmbVedioType.SelectedIndex = bbtConfig.vedioType == "rss" ? 0 : 1;
                Controls.Add(txtVedioIp);
                Controls.Add(cmbVedioType);
                y = 122;
            }
            Button btnOk = new Button { Text = "确定", Location = new Point(170, y + 8), Size = new Size(75, 28) };
            // Its DialogResult closes the dialog with Cancel, without a handler.
            Button btnCancel = new Button { Text = "取消", Location = new Point(255, y + 8), Size = new Size(75, 28), DialogResult = DialogResult.Cancel };
            btnOk.Click += new EventHandler(this.btnOk_Click);
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            CancelButton = btnCancel;
            ClientSize = new Size(344, y + 46);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            Name = "FrmSetting";
            Text = "设置";
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            ComboItem classItem = cmbClass.SelectedItem as ComboItem;
            // With nothing selected, because the list is empty or nothing matched, the earlier
            // classId and className stay.
            if (classItem != null)
            {
                bbtConfig.classId = (string)classItem.Value;
                bbtConfig.className = classItem.Text;
            }
            // A kind is selected only when the appliance rows were built, so in "class" mode the
            // appliance settings are left untouched.
            if (cmbVedioType.SelectedItem != null)
            {
                bbtConfig.vedioIp = txtVedioIp.Text.Trim();
                bbtConfig.vedioType = (string)((ComboItem)cmbVedioType.SelectedItem).Value;
            }
            // Setting DialogResult closes the modal dialog.
            DialogResult = DialogResult.OK;
        }
    }
}
