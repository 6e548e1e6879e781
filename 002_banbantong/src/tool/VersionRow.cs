using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using DevComponents.Editors;

namespace banbantong.tool
{
    /// <summary>
    /// One textbook version in the course dialog: a check box, the version's name, the volumes
    /// (册) of the checked version and the lesson reached. Only the user's own clicks raise the
    /// events; setting versionChecked in code raises none, so a handler that sets it and then
    /// runs its own logic does that work once.
    /// </summary>
    public class VersionRow : UserControl
    {
        public delegate void checkBoxCheckedEventHandler(object sender, EventArgs e);
        public delegate void VersionRowEventHandler(object sender, EventArgs e);
        public delegate void VersionEventHandler(object sender, EventArgs e);
        public delegate void ComboSelectedIndexChangeEventHandler(object sender, EventArgs e);

        public event checkBoxCheckedEventHandler VersionRowCheckedChanged;
        public event VersionRowEventHandler VersionRowClick;
        public event VersionEventHandler VersionClick;
        public event ComboSelectedIndexChangeEventHandler VersionRowComboSelectedIndexChangeClick;

        private readonly CheckBox checkBox = new CheckBox();
        private readonly Label lblVersion = new Label();
        private readonly ComboBoxEx comboVolume = new ComboBoxEx();
        private readonly Label lblProgress = new Label();

        public VersionRow()
        {
            checkBox.SetBounds(6, 6, 18, 20);
            checkBox.Click += (s, e) => { if (VersionRowCheckedChanged != null) VersionRowCheckedChanged(this, e); };
            lblVersion.SetBounds(28, 6, 200, 22);
            lblVersion.TextAlign = ContentAlignment.MiddleLeft;
            lblVersion.Cursor = Cursors.Hand;
            lblVersion.Click += (s, e) => { if (VersionClick != null) VersionClick(this, e); };
            comboVolume.SetBounds(232, 4, 160, 24);
            comboVolume.DropDownStyle = ComboBoxStyle.DropDownList;
            comboVolume.Visible = false;
            comboVolume.SelectedIndexChanged += (s, e) => { if (comboVolume.SelectedIndex >= 0 && VersionRowComboSelectedIndexChangeClick != null) VersionRowComboSelectedIndexChangeClick(this, e); };
            lblProgress.SetBounds(400, 6, 200, 22);
            lblProgress.TextAlign = ContentAlignment.MiddleLeft;
            Click += (s, e) => { if (VersionRowClick != null) VersionRowClick(this, e); };
            Controls.AddRange(new Control[] { checkBox, lblVersion, comboVolume, lblProgress });
            Size = new Size(620, 32);
        }

        public string versionName
        {
            get { return lblVersion.Text; }
            set { lblVersion.Text = value; }
        }

        public bool versionChecked
        {
            get { return checkBox.Checked; }
            set { checkBox.Checked = value; }
        }

        /// <summary>
        /// Shows the volume list, for the checked version.
        /// </summary>
        public bool volumeVisible
        {
            get { return comboVolume.Visible; }
            set { comboVolume.Visible = value; }
        }

        /// <summary>
        /// The lesson the teacher has reached in the chosen volume.
        /// </summary>
        public string progressName
        {
            get { return lblProgress.Text; }
            set { lblProgress.Text = value; }
        }

        /// <summary>
        /// The teacher's course entry this row stands for, "" when none.
        /// </summary>
        public string eduCourseListId { get; set; }

        public int comboSelectedIndex
        {
            get { return comboVolume.SelectedIndex; }
            set { comboVolume.SelectedIndex = value < comboVolume.Items.Count ? value : -1; }
        }

        public ComboItem SelectedItem
        {
            get { return comboVolume.SelectedItem as ComboItem; }
        }

        /// <summary>
        /// Selects the volume whose Value is this.
        /// </summary>
        public string SelectedValue
        {
            get { return SelectedItem == null ? null : (string)SelectedItem.Value; }
            set
            {
                foreach (ComboItem item in comboVolume.Items)
                {
                    if (Equals(item.Value, value))
                    {
                        comboVolume.SelectedItem = item;
                    }
                }
            }
        }

        public void ClearItems()
        {
            comboVolume.Items.Clear();
        }

        public void AddItem(ComboItem item)
        {
            comboVolume.Items.Add(item);
        }
    }
}
