using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace banbantong
{
    /// <summary>
    /// 常用软件: the programs and shortcuts in the soft folder beside the client; a double click
    /// starts one.
    /// </summary>
    public class FrmSoft : Form
    {
        public FrmSoft()
        {
            ListBox listSoft = new ListBox { Dock = DockStyle.Fill, Font = new Font("微软雅黑", 11F) };
            string folder = Application.StartupPath + "\\soft";
            if (Directory.Exists(folder))
            {
                listSoft.Items.AddRange(Directory.GetFiles(folder));
            }
            listSoft.DoubleClick += (s, e) => { if (listSoft.SelectedItem != null) BBTPublic.openFile((string)listSoft.SelectedItem); };
            Controls.Add(listSoft);
            ClientSize = new Size(420, 360);
            StartPosition = FormStartPosition.CenterScreen;
            Name = "FrmSoft";
            Text = "常用软件";
        }
    }
}
