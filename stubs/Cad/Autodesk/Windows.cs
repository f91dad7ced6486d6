// Stand-in for the CAD program's palette window (Autodesk.AutoCAD.Windows): a real window that
// holds palettes as tabs. Plain stand-in of a host, see README. Only the types the plug-in
// names are declared here (no ColorDialog, no Image: the plug-in takes those from WinForms).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Autodesk.AutoCAD.Windows
{
    public enum StateEventIndex
    {
        Hide,
        Show
    }

    public class PaletteSetStateEventArgs : EventArgs
    {
        public StateEventIndex NewState { get; private set; }
    }

    public class PaletteSet
    {
        readonly Form window;
        protected readonly TabControl tabs = new TabControl { Dock = DockStyle.Fill };

        public PaletteSet(string name)
        {
            window = new Form { Text = name, Width = 320, Height = 800, ShowInTaskbar = false };
            window.Controls.Add(tabs);
            window.Disposed += (s, e) => Destroyed();
            // The user's close only hides the window, as a docked palette set does.
            window.FormClosing += (s, e) =>
            {
                if (e.CloseReason == CloseReason.UserClosing)
                {
                    e.Cancel = true;
                    window.Hide();
                }
            };
        }

        public bool Visible
        {
            get { return window.Visible; }
            set { window.Visible = value; }
        }

        public Size Size
        {
            get { return window.Size; }
        }

        /// <summary>Called once the window is destroyed.</summary>
        protected virtual void Destroyed()
        {
        }

        /// <summary>Adds a palette as a tab named name.</summary>
        public void Add(string name, Control palette)
        {
            TabPage page = new TabPage(name) { Name = name };
            palette.Dock = DockStyle.Fill;
            page.Controls.Add(palette);
            tabs.TabPages.Add(page);
        }
    }
}
