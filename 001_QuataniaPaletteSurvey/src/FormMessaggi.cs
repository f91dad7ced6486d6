/*
 * Shows the given message text in a read-only box with an OK button.
 */
using System.Windows.Forms;

namespace Quatania.PaletteSurvey
{
    public partial class FormMessaggi : Form
    {
        public FormMessaggi(string messaggi)
        {
            InitializeComponent();
            tb_info.AppendText(messaggi);
        }
    }
}
