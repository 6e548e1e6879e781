/*
 * Exercises the resource viewer, its tabs, the resource chooser and the whiteboard pen through
 * live Windows Forms windows. The Resource helper writes a temporary file and wraps it in a
 * ResInfo whose key equals its display name. Each test signs in, opens forms and lets queued
 * window messages run through Ui.Pump or Ui.PumpUntil before asserting. Each test ends with
 * Ui.CloseAll, and handlers named by string are reached through Ui.Call.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Xunit;

namespace banbantong.Tests
{
    /// <summary>
    /// Tests in one xUnit collection run one after another, and the Backend taken by the
    /// constructor is that collection's shared fixture.
    /// </summary>
    [Collection("backend")]
    public class ViewerTests
    {
        private readonly Backend backend;

        public ViewerTests(Backend backend)
        {
            this.backend = backend;
        }

        private static ResInfo Resource(string name, string ext, string content)
        {
            // The "N" format gives 32 hex digits with no hyphens, so every call gets a fresh file
            // whatever the display name is.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + "." + ext);
            // A png gets a real 40 by 30 image filled with orange, so content is ignored; the
            // whiteboard test later looks for that orange.
            if (ext == "png")
            {
                using (Bitmap picture = new Bitmap(40, 30))
                {
                    using (Graphics g = Graphics.FromImage(picture))
                    {
                        g.Clear(Color.Orange);
                    }
                    picture.Save(path, System.Drawing.Imaging.ImageFormat.Png);
                }
            }
            else
            {
                File.WriteAllText(path, content);
            }
            return new ResInfo { fileName = name, fileExt = ext, localPath = path, fileKey = name };
        }

        [Fact]
        public void The_viewer_opens_one_tab_per_resource_with_its_viewer_and_a_closed_tab_leaves_the_other()
        {
            backend.SignIn();
            PageForms viewer = new PageForms(null);
            viewer.Show();
            viewer.openForm(Resource("课文插图", "png", null));
            viewer.openForm(Resource("识字课件", "txt", "日 月 水 火"));
            Ui.Pump();
            DevComponents.DotNetBar.TabControl tabs = viewer.tabControl1;
            // Tabs follow the order of opening: the png lands in PicViewForm and the txt in
            // FrmTxt_2.
            Assert.Equal(new[] { "PicViewForm", "FrmTxt_2" }, tabs.Tabs.Cast<TabItem>().Select(t => t.AttachedControl.Name));
            Assert.Equal("日 月 水 火", tabs.Tabs[1].AttachedControl.Controls.OfType<TextBox>().Single().Text);
            Assert.NotNull(tabs.Tabs[0].AttachedControl.Controls.OfType<PictureBox>().Single().Image);

            // Selecting the picture tab also sets the viewer's title to that resource's name.
            tabs.Tabs[0].PerformClick();
            Assert.Same(tabs.Tabs[0], tabs.SelectedTab);
            Assert.Equal("课文插图", viewer.Text);
            // 放大 sends Control and a wheel notch to the picture, which zooms it.
            Control picture = tabs.Tabs[0].AttachedControl;
            viewer.Magnify_Click(viewer, EventArgs.Empty);
            // The zoom shows up only after messages are processed, so the test waits until the
            // picture box is wider than its container's client area.
            Ui.PumpUntil(() => picture.Controls.OfType<PictureBox>().Single().Width > picture.ClientSize.Width);
            Assert.True(picture.Controls.OfType<PictureBox>().Single().Width > picture.ClientSize.Width);

            // Closing the text tab leaves only the picture tab.
            Ui.Call(viewer, "tabControl1_TabItemClose", tabs, new TabStripActionEventArgs(tabs.Tabs[1]));
            TabItem left = Assert.Single(tabs.Tabs.Cast<TabItem>());
            Assert.Equal("PicViewForm", left.AttachedControl.Name);

            // The button with the 前进 picture (btnPrePage) sends the text Page Down, the 后退 one Page Up.
            viewer.openForm(Resource("课文", "txt", string.Join("\r\n", Enumerable.Range(1, 300))));
            var keys = new System.Collections.Generic.List<Keys>();
            // The new text tab sits at index 1 because only the picture tab is left; the handler
            // records each key that reaches its text box.
            tabs.Tabs[1].AttachedControl.Controls.OfType<TextBox>().Single().KeyDown += (o, e) => keys.Add(e.KeyCode);
            // Each click waits for its key before the next one, so the recorded order matches the
            // order of the clicks.
            Ui.Call(viewer.buttonGroup1, "btnPrePage_Click", viewer, EventArgs.Empty);
            Ui.PumpUntil(() => keys.Count == 1);
            Ui.Call(viewer.buttonGroup1, "btnNexPage_Click", viewer, EventArgs.Empty);
            Ui.PumpUntil(() => keys.Count == 2);
            Assert.Equal(new[] { Keys.PageDown, Keys.PageUp }, keys.ToArray());

            // Without Office, a second spreadsheet reuses the spreadsheet tab and shows there.
            viewer.openForm(Resource("成绩表", "xls", "a"));
            viewer.openForm(Resource("座位表", "xls", "b"));
            Ui.Pump();
            // Single fails if the two spreadsheets opened two tabs.
            TabItem sheet = tabs.Tabs.Cast<TabItem>().Single(t => t.AttachedControl.Name == "FrmXpViewOffice_2");
            Assert.StartsWith("座位表", sheet.AttachedControl.Controls.OfType<Label>().Single().Text);
            Ui.CloseAll();
        }

        [Fact]
        public void The_resource_chooser_lists_the_lessons_teaching_resources_once_whatever_the_main_window_shows()
        {
            Ui.SignIn("teacher1", "123456");
            MainForm main = Ui.Open<MainForm>();
            Ui.Call(main, "labelMyRes_Click", main, EventArgs.Empty);
            Ui.PumpUntil(() => main.lessonList.Count > 0);
            string[] mine = main.lessonList.Select(r => (string)r["ResName"]).ToArray();
            PageForms viewer = new PageForms(main);
            viewer.Show();
            Ui.Call(viewer, "buttonX2_Click", viewer, EventArgs.Empty);
            string[] listed = Ui.Open<FrmSelect>().Controls[0].Controls.OfType<tool.LessonRow>().Select(r => r.lessonName).ToArray();
            // The first three rows come in this order, and 识字课件 is listed exactly once.
            Assert.Equal(new[] { "课件", "识字课件", "课文插图" }, listed.Take(3));
            Assert.Single(listed, n => n == "识字课件");
            Assert.Equal(mine, main.lessonList.Select(r => (string)r["ResName"]));
            Ui.CloseAll();
        }

        [Fact]
        public void A_reused_viewer_tab_carries_the_newly_opened_resource()
        {
            backend.SignIn();
            PageForms viewer = new PageForms(null);
            // An mp3 and a wav with empty content open in one shared viewer tab.
            ResInfo first = Resource("第一段", "mp3", ""), second = Resource("第二段", "wav", "");
            viewer.openForm(first);
            viewer.openForm(second);
            TabItem tab = Assert.Single(viewer.tabControl1.Tabs.Cast<TabItem>());
            Assert.Equal("第二段", tab.Text);
            // Assert.Same checks that the tab holds the second ResInfo object itself, not only its
            // name.
            Assert.Same(second, tab.Tag);
            Ui.CloseAll();
        }

        [Fact]
        public void The_whiteboard_draws_the_pens_stroke_on_the_viewers_picture_box()
        {
            backend.SignIn();
            PageForms viewer = new PageForms(null);
            viewer.Show();
            viewer.openForm(Resource("课文插图", "png", null));
            Ui.Pump();
            BoardTools_2 board = viewer.BoardToolsfrom.Controls.OfType<BoardTools_2>().Single();
            // The blue pen captures the viewer under the board as its background.
            board.buttonX2_Click(board, EventArgs.Empty);
            Bitmap captured = (Bitmap)viewer.BoardToolPictureBox.BackgroundImage;
            // The capture is as wide as the viewer and 40 pixels shorter.
            Assert.Equal(new Size(viewer.Width, viewer.Height - 40), captured.Size);
            // Index i walks every pixel, with x = i % width and y = i / width; for 40 by 30, i =
            // 85 is x 5, y 2.
            Assert.Contains(Enumerable.Range(0, captured.Width * captured.Height),
                i => captured.GetPixel(i % captured.Width, i / captured.Width).ToArgb() == Color.Orange.ToArgb());
            PictureBox box = viewer.BoardToolPictureBox;
            // The stroke runs flat along y = 50 from x = 20 to x = 120, so its midpoint (70, 50)
            // should be blue.
            board.drawPanel_MouseDown(box, new MouseEventArgs(MouseButtons.Left, 1, 20, 50, 0));
            board.drawPanel_MouseMove(box, new MouseEventArgs(MouseButtons.Left, 0, 120, 50, 0));
            board.drawPanel_MouseUp(box, new MouseEventArgs(MouseButtons.Left, 1, 120, 50, 0));
            Bitmap canvas = (Bitmap)typeof(BoardTools_2).GetField("canvas", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(board);
            Assert.Equal(Color.Blue.ToArgb(), canvas.GetPixel(70, 50).ToArgb());
            // A point 30 pixels below the stroke keeps alpha 0, so the pen painted only along its
            // path.
            Assert.Equal(0, canvas.GetPixel(70, 80).A);
            Ui.CloseAll();
        }
    }
}
