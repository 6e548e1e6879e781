using System.Drawing;
using System.Windows.Forms;

namespace banbantong
{
    /// <summary>
    /// The whiteboard: a small top-most window at the screen's left or right edge holding the
    /// left toolbar (BoardTools_2) or the right one (BoardTools_Right); the strokes are drawn on
    /// the viewer's picture box.
    /// </summary>
    public class BoardTools : Form
    {
        private readonly BoardTools_2 boardTools_2 = new BoardTools_2();
        private readonly BoardTools_Right boardTools_Right = new BoardTools_Right();

        public BoardTools(PageForms pageForms, PictureBox pictureBox, Panel panel)
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            ClientSize = boardTools_2.Size;
            Name = "BoardTools";
            boardTools_2.Dock = DockStyle.Fill;
            boardTools_Right.Dock = DockStyle.Fill;
            Controls.Add(boardTools_2);
            Controls.Add(boardTools_Right);
            boardTools_Right.Set_BoardTools(boardTools_2);
            boardTools_2.Set_Board(pageForms, boardTools_Right);
            BerthTop("L");
        }

        /// <summary>
        /// Whether a pen is drawing on the viewer.
        /// </summary>
        public bool drawMode
        {
            get { return boardTools_2.drawMode; }
        }

        /// <summary>
        /// Makes the viewer form the one drawn on; no pen is chosen until the teacher picks one.
        /// </summary>
        public void Set_BoardTool(string ext, ParentForm form)
        {
            boardTools_2.Set_BoardTools(false, form);
        }

        public void Begin()
        {
            boardTools_2.Begin();
        }

        public void WriteBoardActivate()
        {
            boardTools_2.WriteBoardActivate();
        }

        /// <summary>
        /// Moves the toolbar to the left ("L") or right ("R") edge of the screen.
        /// </summary>
        public void BerthTop(string place)
        {
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            boardTools_2.Visible = place != "R";
            boardTools_Right.Visible = place == "R";
            Location = new Point(place == "R" ? area.Right - Width : area.Left, area.Top + (area.Height - Height) / 2);
            Show();
        }
    }
}
