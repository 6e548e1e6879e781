/*
 * Lists every file on the removable drives that are ready, searching every folder. A double click
 * hands the selected path to BBTPublic.openFile. When no file is found, the list shows a single
 * disabled placeholder line.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace banbantong
{
    /// <summary>
    /// U盘资源: the files on the removable drives; a double click opens one.
    /// </summary>
    public class FrmUDisk : Form
    {
        /// <summary>
        /// Who opened it ("login" before signing in).
        /// </summary>
        public string parent = "";
        private readonly ListBox listFiles = new ListBox();

        public FrmUDisk()
        {
            listFiles.Dock = DockStyle.Fill;
            listFiles.Font = new Font("微软雅黑", 11F);
            listFiles.DoubleClick += (s, e) => { if (listFiles.SelectedItem != null) BBTPublic.openFile((string)listFiles.SelectedItem); };
            Controls.Add(listFiles);
            Button btnClose = new Button { Text = "关闭", Dock = DockStyle.Bottom, Height = 30, DialogResult = DialogResult.Cancel };
            Controls.Add(btnClose);
            CancelButton = btnClose;
            ClientSize = new Size(520, 420);
            StartPosition = FormStartPosition.CenterScreen;
            Name = "FrmUDisk";
            Text = "U盘资源";
            // The scan runs on Load, when the window is about to show, not when it is constructed.
            Load += new EventHandler(this.FrmUDisk_Load);
        }

        private void FrmUDisk_Load(object sender, EventArgs e)
        {
            foreach (DriveInfo drive in DriveInfo.GetDrives())
            {
                // A drive that is not ready, such as an empty card slot, is skipped.
                if (drive.DriveType == DriveType.Removable && drive.IsReady)
                {
                    try
                    {
                        // If any folder on a drive cannot be read, GetFiles throws, so that whole
                        // drive adds no files; the other drives are still scanned.
                        listFiles.Items.AddRange(Directory.GetFiles(drive.RootDirectory.FullName, "*", SearchOption.AllDirectories));
                    }
                    catch (UnauthorizedAccessException)
                    {
                    }
                }
            }
            if (listFiles.Items.Count == 0)
            {
                listFiles.Items.Add("未检测到U盘资源");
                // Disabled so that the placeholder text cannot be double-clicked into openFile.
                listFiles.Enabled = false;
            }
        }
    }
}
