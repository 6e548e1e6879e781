/*
 * Runs a borderless activation dialog that shows the device code and activation state, then asks
 * the user to pick a province, city, county and school before marking the program activated. Each
 * level is loaded from one server endpoint by posting a JSON request whose Params carry a type and
 * the parent's code. The reply's Result array fills the next combo box behind a placeholder item
 * whose Code is "none". Setting SelectedIndex = 0 after a fill raises the next combo's
 * SelectedIndexChanged, so a selection change cascades down to the lower levels. Activation writes
 * a flag to config.ini and to LoginInfo, and the title bar handlers let the user drag the window.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace banbantong
{
    public class FrmActivate : Form
    {
        /// <summary>
        /// Drag state shared by the title-bar handlers: m_LastPoint holds the form's Location and
        /// m_MousePoint the cursor's screen position, both captured at mouse-down.
        /// </summary>
        private Point m_MousePoint;
        private Point m_LastPoint;
        private Panel panel1;
        private Label lblUUID;
        private ComboBoxEx cmbCountry;
        private ComboBoxEx cmbCity;
        private ComboBoxEx cmbProvince;
        private ComboBoxEx cmbSchool;
        private Label lblActivateStatus;
        private Panel panelTitleBar;
        private PictureBox pictureBox1;
        private Label label2;
        private ButtonX btnOk;
        private ButtonX btnClose;
        private Label label3;
        private Label label1;
        private Label label4;
        private Label lblVersion;
        private ButtonX buttonX1;
        private IContainer components = null;

        public FrmActivate()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Scans UpdateConfig.xml in the program folder with a forward-only reader and returns "V"
        /// plus the version attribute of an UpdateFileList element. If several such elements exist,
        /// the last one wins. With none, the default "V1.0.0" is kept, and a missing attribute
        /// yields just "V". Errors opening or parsing the file reach the caller; FrmActivate_Load
        /// catches them.
        /// </summary>
        private static string getVersion
        {
            get
            {
                string str = "V1.0.0";
                System.Xml.XmlReader reader = System.Xml.XmlReader.Create(Application.StartupPath + @"\UpdateConfig.xml");
                while (reader.Read())
                {
                    switch (reader.NodeType)
                    {
                        case System.Xml.XmlNodeType.Attribute:
                            for (int i = 0; i < reader.AttributeCount; i++)
                            {
                                reader.MoveToAttribute(i);
                            }
                            break;

                        case System.Xml.XmlNodeType.Element:
                            for (int i = 0; i < reader.AttributeCount; i++)
                            {
                                Console.WriteLine(reader.Name);
                            }
                            if (reader.Name == "UpdateFileList")
                            {
                                str = "V" + reader.GetAttribute("version");
                            }
                            break;
                    }
                }
                reader.Close();
                return str;
            }
        }

        private void buttonX1_Click(object sender, EventArgs e)
        {
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Closes with DialogResult.OK whatever the activation outcome; pictureBox1_Click and
        /// button2_Click do the same, so OK alone does not tell the caller that activation
        /// happened.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            base.DialogResult = System.Windows.Forms.DialogResult.OK;
            base.Close();
        }

        /// <summary>
        /// Activation needs a real school: every school list starts with a placeholder whose Code
        /// is "none", and that entry is rejected with a prompt. Otherwise state=1 is written to the
        /// [upload] section of config.ini beside the executable. LoginInfo.activateStatus is also
        /// set to "1", so the rest of the program sees activation without rereading the file, and
        /// the form closes.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            DevComponents.Editors.ComboItem selectedItem = cmbSchool.SelectedItem as DevComponents.Editors.ComboItem;
            string str = selectedItem.Value.ToString();
            if (str.Equals("none"))
            {
                MessageBox.Show("请选择您所在的学校");
            }
            else
            {
                try
                {
                    INIHelper helper = new INIHelper(Application.StartupPath + @"\config.ini");
                    helper.IniWriteValue("upload", "state", "1");
                    LoginInfo.activateStatus = "1";
                    MessageBox.Show("激活成功");
                    base.Close();
                }
                catch (Exception exception)
                {
                    // A failure while writing is logged, message first and then stack trace, to a
                    // log named by today's date. The dialog stays open so the user can try again.
                    ErrorLog.LogText logText = new ErrorLog.LogText(DateTime.Now.ToString("yyyy-MM-dd"));
                    logText.LogWriter(exception.Message, true);
                    logText.LogWriter(exception.StackTrace, true);
                }
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
        }

        private void button2_Click(object sender, EventArgs e)
        {
            base.DialogResult = System.Windows.Forms.DialogResult.OK;
            base.Close();
        }

        private void button1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Province changed: posts type "area" with the province code as parentCode and refills
        /// cmbCity. A reply of "01" from PostData is treated as a network failure, and the city
        /// list is left cleared. On Status "0" the Result array gets a "none" placeholder at its
        /// front before being copied into ComboItems, so index 0 is the prompt. Setting
        /// SelectedIndex = 0 then fires comboBoxEx2_SelectedIndexChanged, which reloads counties
        /// and schools.
        /// </summary>
        private void comboBoxEx1_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.cmbCity.Items.Clear();
            DevComponents.Editors.ComboItem selectedItem = this.cmbProvince.SelectedItem as DevComponents.Editors.ComboItem;
            string text = this.cmbProvince.SelectedText;
            ServerHelper helper = new ServerHelper();
            Json data = new Json();
            // StreamingNo and TimeStamp both come from the current clock down to the second, so
            // two requests in the same second carry the same StreamingNo.
            data.Add("StreamingNo", DateTime.Now.ToString("yyyyMMddhhmmss"));
            data.Add("TimeStamp", DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss"));
            Json json = new Json();
            json.Add("type", "area");
            json.Add("parentCode", selectedItem.Value.ToString());
            data.Add("Params", json);
            string str2 = helper.PostData(ServerConfig.SERVER_BASE_URL + ServerConfig.SERVER_GET_SSX_URL, data);
            if (str2 == "01")
            {
                MessageBox.Show("网络连接不畅，请稍后再试");
            }
            else
            {
                this.cmbCity.ValueMember = "Code";
                this.cmbCity.DisplayMember = "Name";
                object obj2 = JsonConvert.DeserializeObject(str2);
                JObject obj3 = JObject.Parse(str2);
                // The list is filled only when Status, after trimming, equals "0".
                string str3 = obj3["Status"].ToString();
                if ("0".Equals(str3.Trim()))
                {
                    this.cmbCity.Items.Clear();
                    JArray array = (JArray)obj3["Result"];
                    JObject obj4 = new JObject(new object[] { new JProperty("Name", "--请选择市--"), new JProperty("Code", "none") });
                    array.Insert(0, obj4);
                    foreach (JObject obj5 in array)
                    {
                        DevComponents.Editors.ComboItem item = new DevComponents.Editors.ComboItem();
                        item.Text = obj5["Name"].ToString();
                        item.Value = obj5["Code"].ToString();
                        this.cmbCity.Items.Add(item);
                    }
                }
                this.cmbCity.SelectedIndex = 0;
            }
        }

        private void comboBoxEx1_SelectedValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// City changed: refills cmbCountry with type "county" under the city code. Order matters
        /// here. Setting cmbCountry.SelectedIndex = 0 runs comboBoxEx3_SelectedIndexChanged at
        /// once, and that handler loads schools for the placeholder county code "none". Only
        /// afterwards does loadSchool replace that list with schools under the city code. So after
        /// a city change the school list is keyed by city, not by county.
        /// </summary>
        private void comboBoxEx2_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.cmbCountry.Items.Clear();
            DevComponents.Editors.ComboItem selectedItem = this.cmbCity.SelectedItem as DevComponents.Editors.ComboItem;
            string text = this.cmbCity.SelectedText;
            ServerHelper helper = new ServerHelper();
            Json data = new Json();
            data.Add("StreamingNo", DateTime.Now.ToString("yyyyMMddhhmmss"));
            data.Add("TimeStamp", DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss"));
            Json json = new Json();
            json.Add("type", "county");
            json.Add("parentCode", selectedItem.Value.ToString());
            data.Add("Params", json);
            string str2 = helper.PostData(ServerConfig.SERVER_BASE_URL + ServerConfig.SERVER_GET_SSX_URL, data);
            if (str2 == "01")
            {
                MessageBox.Show("网络连接不畅，请稍后再试");
            }
            else
            {
                this.cmbCountry.ValueMember = "Code";
                this.cmbCountry.DisplayMember = "Name";
                object obj2 = JsonConvert.DeserializeObject(str2);
                JObject obj3 = JObject.Parse(str2);
                string str3 = obj3["Status"].ToString();
                if ("0".Equals(str3.Trim()))
                {
                    JArray array = (JArray)obj3["Result"];
                    JObject obj4 = new JObject(new object[] { new JProperty("Name", "--请选择县(区)--"), new JProperty("Code", "none") });
                    array.Insert(0, obj4);
                    foreach (JObject obj5 in array)
                    {
                        DevComponents.Editors.ComboItem item = new DevComponents.Editors.ComboItem();
                        item.Text = obj5["Name"].ToString();
                        item.Value = obj5["Code"].ToString();
                        this.cmbCountry.Items.Add(item);
                    }
                }
                this.cmbCountry.SelectedIndex = 0;
                this.loadSchool(selectedItem.Value.ToString());
            }
        }

        /// <summary>
        /// County changed: clears cmbSchool and loads type "school" under the selected county code,
        /// which is "none" while the placeholder is selected. It starts no further cascade, because
        /// cmbSchool has no SelectedIndexChanged handler.
        /// </summary>
        private void comboBoxEx3_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.cmbSchool.Items.Clear();
            DevComponents.Editors.ComboItem selectedItem = this.cmbCountry.SelectedItem as DevComponents.Editors.ComboItem;
            string text = this.cmbCountry.SelectedText;
            ServerHelper helper = new ServerHelper();
            Json data = new Json();
            data.Add("StreamingNo", DateTime.Now.ToString("yyyyMMddhhmmss"));
            data.Add("TimeStamp", DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss"));
            Json json = new Json();
            json.Add("type", "school");
            json.Add("parentCode", selectedItem.Value.ToString());
            data.Add("Params", json);
            string str2 = helper.PostData(ServerConfig.SERVER_BASE_URL + ServerConfig.SERVER_GET_SSX_URL, data);
            if (str2 == "01")
            {
                MessageBox.Show("网络连接不畅，请稍后再试");
            }
            else
            {
                this.cmbSchool.ValueMember = "Code";
                this.cmbSchool.DisplayMember = "Name";
                object obj2 = JsonConvert.DeserializeObject(str2);
                JObject obj3 = JObject.Parse(str2);
                string str3 = obj3["Status"].ToString();
                if ("0".Equals(str3.Trim()))
                {
                    JArray array = (JArray)obj3["Result"];
                    JObject obj4 = new JObject(new object[] { new JProperty("Name", "--请选择学校--"), new JProperty("Code", "none") });
                    array.Insert(0, obj4);
                    foreach (JObject obj5 in array)
                    {
                        DevComponents.Editors.ComboItem item = new DevComponents.Editors.ComboItem();
                        item.Text = obj5["Name"].ToString();
                        item.Value = obj5["Code"].ToString();
                        this.cmbSchool.Items.Add(item);
                    }
                }
                this.cmbSchool.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Fills the status labels, then seeds the cascade by requesting type "province" with an
        /// empty parentCode.
        /// </summary>
        private void FrmActivate_Load(object sender, EventArgs e)
        {
            // A null equipment code shows as an empty label rather than the designer text.
            this.lblUUID.Text = LoginInfo.equipmentCode != null ? LoginInfo.equipmentCode : "";
            AppActivate activate = new AppActivate();
            // Either the in-memory flag set by btnOK_Click or AppActivate.IsActivated counts as
            // activated.
            if (LoginInfo.activateStatus.Equals("1") || AppActivate.IsActivated)
            {
                this.lblActivateStatus.Text = "已激活";
            }
            else
            {
                this.lblActivateStatus.Text = "未激活";
            }
            // Any error from getVersion is swallowed, leaving the designer text "V1.0.0"; the
            // version labels start hidden anyway.
            try
            {
                this.lblVersion.Text = getVersion;
            }
            catch
            {
            }
            ServerHelper helper = new ServerHelper();
            Json data = new Json();
            data.Add("StreamingNo", DateTime.Now.ToString("yyyyMMddhhmmss"));
            data.Add("TimeStamp", DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss"));
            Json json = new Json();
            json.Add("type", "province");
            json.Add("parentCode", "");
            data.Add("Params", json);
            string str2 = helper.PostData(ServerConfig.SERVER_BASE_URL + ServerConfig.SERVER_GET_SSX_URL, data);
            if (str2 == "01")
            {
                MessageBox.Show("网络连接不畅，请稍后再试");
            }
            else
            {
                object obj2 = JsonConvert.DeserializeObject(str2);
                JObject obj3 = JObject.Parse(str2);
                string str3 = obj3["Status"].ToString();
                if ("0".Equals(str3.Trim()))
                {
                    JArray array = (JArray)obj3["Result"];
                    JObject obj4 = new JObject(new object[] { new JProperty("Name", "--请选择省--"), new JProperty("Code", "none") });
                    array.Insert(0, obj4);
                    foreach (JObject obj5 in array)
                    {
                        // Only results whose Name equals this one literal are kept. The inserted
                        // placeholder fails the test too, so cmbProvince holds only matching
                        // provinces and has no prompt row. SelectedIndex = 0 then selects that
                        // province directly and fires comboBoxEx1_SelectedIndexChanged. Opening
                        // the dialog therefore loads cities, counties and schools in turn.
                        if (obj5["Name"].ToString().Equals("甘肃省"))
                        {
                            DevComponents.Editors.ComboItem item = new DevComponents.Editors.ComboItem();
                            item.Text = obj5["Name"].ToString();
                            item.Value = obj5["Code"].ToString();
                            this.cmbProvince.Items.Add(item);
                        }
                    }
                }
                this.cmbProvince.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Builds the layout and wires the cascade: cmbProvince, cmbCity and cmbCountry each
        /// trigger the next loader, and cmbSchool has no handler. The form is borderless, so
        /// panelTitleBar's mouse handlers move it and pictureBox1 serves as the close button.
        /// buttonX1, label4 and lblVersion start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.buttonX1 = new ButtonX();
            this.label4 = new Label();
            this.lblVersion = new Label();
            this.label3 = new Label();
            this.label1 = new Label();
            this.btnClose = new ButtonX();
            this.btnOk = new ButtonX();
            this.lblActivateStatus = new Label();
            this.cmbSchool = new ComboBoxEx();
            this.cmbCountry = new ComboBoxEx();
            this.cmbCity = new ComboBoxEx();
            this.cmbProvince = new ComboBoxEx();
            this.lblUUID = new Label();
            this.panelTitleBar = new Panel();
            this.pictureBox1 = new PictureBox();
            this.label2 = new Label();
            this.panel1.SuspendLayout();
            this.panelTitleBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.pictureBox1).BeginInit();
            base.SuspendLayout();
            this.panel1.Controls.Add(this.buttonX1);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.lblVersion);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Controls.Add(this.lblActivateStatus);
            this.panel1.Controls.Add(this.cmbSchool);
            this.panel1.Controls.Add(this.cmbCountry);
            this.panel1.Controls.Add(this.cmbCity);
            this.panel1.Controls.Add(this.cmbProvince);
            this.panel1.Controls.Add(this.lblUUID);
            this.panel1.Location = new Point(0, 0x2a);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0x220, 0x10d);
            this.panel1.TabIndex = 0;
            this.buttonX1.AccessibleRole = AccessibleRole.PushButton;
            this.buttonX1.BackColor = Color.FromArgb(0x4f, 0xbb, 0xff);
            this.buttonX1.ColorTable = eButtonColor.Flat;
            this.buttonX1.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.buttonX1.HotTrackingStyle = eHotTrackingStyle.Color;
            this.buttonX1.Location = new Point(430, 0xd8);
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.Size = new Size(0x52, 30);
            this.buttonX1.TabIndex = 20;
            this.buttonX1.Text = "帮助";
            this.buttonX1.TextColor = Color.White;
            this.buttonX1.Visible = false;
            this.buttonX1.Click += new EventHandler(this.buttonX1_Click);
            this.label4.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label4.ForeColor = Color.FromArgb(0x66, 0x66, 0x66);
            this.label4.Location = new Point(0x26, 0xa7);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x4e, 0x17);
            this.label4.TabIndex = 0x13;
            this.label4.Text = "当前版本:";
            this.label4.Visible = false;
            this.lblVersion.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.lblVersion.ForeColor = Color.FromArgb(0x1f, 0xc4, 240);
            this.lblVersion.Location = new Point(0x7d, 0xa7);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new Size(0x199, 0x17);
            this.lblVersion.TabIndex = 0x12;
            this.lblVersion.Text = "V1.0.0";
            this.lblVersion.Visible = false;
            this.label3.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label3.ForeColor = Color.FromArgb(0x66, 0x66, 0x66);
            this.label3.Location = new Point(0x26, 100);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x4c, 0x17);
            this.label3.TabIndex = 0x11;
            this.label3.Text = "设备号:";
            this.label1.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label1.ForeColor = Color.FromArgb(0x66, 0x66, 0x66);
            this.label1.Location = new Point(0x26, 0x86);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x4e, 0x17);
            this.label1.TabIndex = 0x10;
            this.label1.Text = "激活状态:";
            this.btnClose.AccessibleRole = AccessibleRole.PushButton;
            this.btnClose.BackColor = Color.FromArgb(0x4f, 0xbb, 0xff);
            this.btnClose.ColorTable = eButtonColor.Flat;
            this.btnClose.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.btnClose.HotTrackingStyle = eHotTrackingStyle.Color;
            this.btnClose.Location = new Point(0x134, 0xd8);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(0x52, 30);
            this.btnClose.TabIndex = 15;
            this.btnClose.Text = "关闭";
            this.btnClose.TextColor = Color.White;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.btnOk.AccessibleRole = AccessibleRole.PushButton;
            this.btnOk.BackColor = Color.FromArgb(0x4f, 0xbb, 0xff);
            this.btnOk.ColorTable = eButtonColor.Flat;
            this.btnOk.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.btnOk.HotTrackingStyle = eHotTrackingStyle.Color;
            this.btnOk.Location = new Point(0x97, 0xd8);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(0x5e, 30);
            this.btnOk.TabIndex = 14;
            this.btnOk.Text = "激活";
            this.btnOk.TextColor = Color.White;
            this.btnOk.Click += new EventHandler(this.btnOK_Click);
            this.lblActivateStatus.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.lblActivateStatus.ForeColor = Color.FromArgb(0x1f, 0xc4, 240);
            this.lblActivateStatus.Location = new Point(0x7d, 0x86);
            this.lblActivateStatus.Name = "lblActivateStatus";
            this.lblActivateStatus.Size = new Size(0x199, 0x17);
            this.lblActivateStatus.TabIndex = 9;
            this.lblActivateStatus.Text = "软件状态:未激活";
            this.cmbSchool.DisplayMember = "Text";
            this.cmbSchool.DrawMode = DrawMode.OwnerDrawFixed;
            this.cmbSchool.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSchool.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.cmbSchool.ForeColor = Color.FromArgb(0x66, 0x66, 0x66);
            this.cmbSchool.FormattingEnabled = true;
            this.cmbSchool.ItemHeight = 0x17;
            this.cmbSchool.Location = new Point(0x29, 0x37);
            this.cmbSchool.Name = "cmbSchool";
            this.cmbSchool.Size = new Size(0x1cb, 0x1d);
            this.cmbSchool.Style = eDotNetBarStyle.StyleManagerControlled;
            this.cmbSchool.TabIndex = 8;
            this.cmbCountry.DisplayMember = "Text";
            this.cmbCountry.DrawMode = DrawMode.OwnerDrawFixed;
            this.cmbCountry.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbCountry.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.cmbCountry.ForeColor = Color.FromArgb(0x66, 0x66, 0x66);
            this.cmbCountry.FormattingEnabled = true;
            this.cmbCountry.ItemHeight = 0x17;
            this.cmbCountry.Location = new Point(0x162, 0x11);
            this.cmbCountry.Name = "cmbCountry";
            this.cmbCountry.Size = new Size(0x92, 0x1d);
            this.cmbCountry.Style = eDotNetBarStyle.StyleManagerControlled;
            this.cmbCountry.TabIndex = 7;
            this.cmbCountry.SelectedIndexChanged += new EventHandler(this.comboBoxEx3_SelectedIndexChanged);
            this.cmbCity.DisplayMember = "Text";
            this.cmbCity.DrawMode = DrawMode.OwnerDrawFixed;
            this.cmbCity.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbCity.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.cmbCity.ForeColor = Color.FromArgb(0x66, 0x66, 0x66);
            this.cmbCity.FormattingEnabled = true;
            this.cmbCity.ItemHeight = 0x17;
            this.cmbCity.Location = new Point(200, 0x11);
            this.cmbCity.Name = "cmbCity";
            this.cmbCity.Size = new Size(0x7c, 0x1d);
            this.cmbCity.Style = eDotNetBarStyle.StyleManagerControlled;
            this.cmbCity.TabIndex = 6;
            this.cmbCity.SelectedIndexChanged += new EventHandler(this.comboBoxEx2_SelectedIndexChanged);
            this.cmbProvince.DisplayMember = "Text";
            this.cmbProvince.DrawMode = DrawMode.OwnerDrawFixed;
            this.cmbProvince.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbProvince.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.cmbProvince.ForeColor = Color.FromArgb(0x66, 0x66, 0x66);
            this.cmbProvince.FormattingEnabled = true;
            this.cmbProvince.ItemHeight = 0x17;
            this.cmbProvince.Location = new Point(0x29, 0x11);
            this.cmbProvince.Name = "cmbProvince";
            this.cmbProvince.Size = new Size(0x7d, 0x1d);
            this.cmbProvince.Style = eDotNetBarStyle.StyleManagerControlled;
            this.cmbProvince.TabIndex = 5;
            this.cmbProvince.SelectedIndexChanged += new EventHandler(this.comboBoxEx1_SelectedIndexChanged);
            this.cmbProvince.SelectedValueChanged += new EventHandler(this.comboBoxEx1_SelectedValueChanged);
            this.lblUUID.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.lblUUID.ForeColor = Color.FromArgb(0x1f, 0xc4, 240);
            this.lblUUID.Location = new Point(0x7d, 100);
            this.lblUUID.Name = "lblUUID";
            this.lblUUID.Size = new Size(0x199, 0x17);
            this.lblUUID.TabIndex = 4;
            this.lblUUID.Text = "label1";
            this.panelTitleBar.BackColor = Color.FromArgb(0x4f, 0xbb, 0xff);
            this.panelTitleBar.Controls.Add(this.pictureBox1);
            this.panelTitleBar.Controls.Add(this.label2);
            this.panelTitleBar.Cursor = Cursors.SizeAll;
            this.panelTitleBar.Dock = DockStyle.Top;
            this.panelTitleBar.Location = new Point(0, 0);
            this.panelTitleBar.Name = "panelTitleBar";
            this.panelTitleBar.Size = new Size(0x220, 0x24);
            this.panelTitleBar.TabIndex = 11;
            this.panelTitleBar.MouseMove += new MouseEventHandler(this.panelTitleBar_MouseMove);
            this.panelTitleBar.MouseDown += new MouseEventHandler(this.panelTitleBar_MouseDown);
            this.pictureBox1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.pictureBox1.BackgroundImage = banbantong.Properties.Resources.close_normal;
            this.pictureBox1.BackgroundImageLayout = ImageLayout.Stretch;
            this.pictureBox1.Cursor = Cursors.Hand;
            this.pictureBox1.Location = new Point(0x1fc, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(0x1b, 0x1b);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new EventHandler(this.pictureBox1_Click);
            this.label2.Font = new Font("微软雅黑", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label2.ForeColor = Color.White;
            this.label2.Location = new Point(3, 6);
            this.label2.Name = "label2";
            this.label2.Size = new Size(100, 0x17);
            this.label2.TabIndex = 0;
            this.label2.Text = "系统激活";
            this.label2.TextAlign = ContentAlignment.MiddleLeft;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x220, 0x13c);
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.panelTitleBar);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Name = "FrmActivate";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "软件激活";
            base.Load += new EventHandler(this.FrmActivate_Load);
            this.panel1.ResumeLayout(false);
            this.panelTitleBar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.pictureBox1).EndInit();
            base.ResumeLayout(false);
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {

        }

        /// <summary>
        /// Sends the same request and does the same fill as comboBoxEx3_SelectedIndexChanged, but
        /// takes the parent code as an argument. comboBoxEx2_SelectedIndexChanged uses it to list
        /// schools under a city.
        /// </summary>
        private void loadSchool(string parentCode)
        {
            this.cmbSchool.Items.Clear();
            DevComponents.Editors.ComboItem selectedItem = this.cmbCountry.SelectedItem as DevComponents.Editors.ComboItem;
            string text = this.cmbCountry.SelectedText;
            ServerHelper helper = new ServerHelper();
            Json data = new Json();
            data.Add("StreamingNo", DateTime.Now.ToString("yyyyMMddhhmmss"));
            data.Add("TimeStamp", DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss"));
            Json json = new Json();
            json.Add("type", "school");
            json.Add("parentCode", parentCode);
            data.Add("Params", json);
            string str2 = helper.PostData(ServerConfig.SERVER_BASE_URL + ServerConfig.SERVER_GET_SSX_URL, data);
            if (str2 == "01")
            {
                MessageBox.Show("网络连接不畅，请稍后再试");
            }
            else
            {
                this.cmbSchool.ValueMember = "Code";
                this.cmbSchool.DisplayMember = "Name";
                object obj2 = JsonConvert.DeserializeObject(str2);
                JObject obj3 = JObject.Parse(str2);
                string str3 = obj3["Status"].ToString();
                if ("0".Equals(str3.Trim()))
                {
                    JArray array = (JArray)obj3["Result"];
                    JObject obj4 = new JObject(new object[] { new JProperty("Name", "--请选择学校--"), new JProperty("Code", "none") });
                    array.Insert(0, obj4);
                    foreach (JObject obj5 in array)
                    {
                        DevComponents.Editors.ComboItem item = new DevComponents.Editors.ComboItem();
                        item.Text = obj5["Name"].ToString();
                        item.Value = obj5["Code"].ToString();
                        this.cmbSchool.Items.Add(item);
                    }
                }
                this.cmbSchool.SelectedIndex = 0;
            }
        }

        private void panelContent_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Captures the start of a drag. Both points are read once here, so every move is measured
        /// from the press rather than from the previous move.
        /// </summary>
        private void panelTitleBar_MouseDown(object sender, MouseEventArgs e)
        {
            base.OnMouseDown(e);
            this.m_LastPoint = base.Location;
            this.m_MousePoint = base.PointToScreen(e.Location);
        }

        /// <summary>
        /// While the left button is held, moves the form by how far the cursor has travelled since
        /// mouse-down. Both cursor points go through the same PointToScreen call, so any offset
        /// cancels in the difference. Example: with the form at (100, 100), pressing at (150, 110)
        /// and moving to (170, 105) puts the form at (120, 95).
        /// </summary>
        private void panelTitleBar_MouseMove(object sender, MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (e.Button == MouseButtons.Left)
            {
                Point point = base.PointToScreen(e.Location);
                Point lastPoint = this.m_LastPoint;
                lastPoint.Offset(point.X - this.m_MousePoint.X, point.Y - this.m_MousePoint.Y);
                base.Location = lastPoint;
            }
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            base.DialogResult = System.Windows.Forms.DialogResult.OK;
            base.Close();
        }

        /// <summary>
        /// Releases designer components only when disposing explicitly. components is null unless
        /// something assigns it, hence the check before base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
