// Stand-in for the maker's wait window (WaitWnd): a small borderless window showing the message
// while a long job runs. Small working replacement, see README.
using System.Drawing;
using System.Windows.Forms;

namespace WaitWnd
{
    public enum GIF_TYPE
    {
        GIF_COMPASS,
        type_3
    }

    public class WaitWndFun : Form
    {
        public WaitWndFun(string msg) : this(msg, GIF_TYPE.type_3, SystemColors.Control, SystemColors.ControlText)
        {
        }

        public WaitWndFun(string msg, GIF_TYPE gif, Color back, Color fore)
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            Size = new Size(260, 60);
            BackColor = back;
            Controls.Add(new Label { Text = msg, ForeColor = fore, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
        }
    }
}
