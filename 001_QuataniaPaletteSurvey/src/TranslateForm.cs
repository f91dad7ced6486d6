using System.Windows.Forms;

namespace Quatania.PaletteSurvey
{
    /// <summary>
    /// Passes the texts of a window through the dictionary: the controls and their children, or
    /// the items of a tool strip or menu and their drop-down items. Text boxes hold values, not
    /// texts, and are left as they are.
    /// </summary>
    public static class TranslateForm
    {
        public static void Translate(Control.ControlCollection controls, TranslationManager diz)
        {
            foreach (Control c in controls)
            {
                if (!(c is TextBoxBase))
                {
                    c.Text = diz.TrMsg(c.Text);
                }
                Translate(c.Controls, diz);
            }
        }

        public static void Translate(ToolStrip strip, TranslationManager diz)
        {
            Translate(strip.Items, diz);
        }

        private static void Translate(ToolStripItemCollection items, TranslationManager diz)
        {
            foreach (ToolStripItem item in items)
            {
                if (!(item is ToolStripTextBox))
                {
                    item.Text = diz.TrMsg(item.Text);
                }
                item.ToolTipText = diz.TrMsg(item.ToolTipText);
                if (item is ToolStripDropDownItem)
                {
                    Translate(((ToolStripDropDownItem)item).DropDownItems, diz);
                }
            }
        }
    }
}
