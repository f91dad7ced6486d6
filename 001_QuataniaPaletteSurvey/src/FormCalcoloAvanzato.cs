using System.Windows.Forms;
using Quatania.cdrilievo;
using Quatania.GenericDatoMgd;

namespace Quatania.PaletteSurvey
{
    /// <summary>
    /// The advanced calculation: calculate (OK), back to the calc-and-draw wizard (Retry), or
    /// nothing (Cancel).
    /// </summary>
    public partial class FormCalcoloAvanzato : Form
    {
        public FormCalcoloAvanzato(Rilievo ril, TranslationManager diz)
        {
            InitializeComponent();
            TranslateForm.Translate(Controls, diz);
            DatoMgd d = new DatoMgd();
            ril.rilievo.getDato(26036, d);
            l_info.Text = diz.TrMsg("Rilievo: ") + d.stringa;
        }
    }
}
