using System.Windows.Forms;
using Quatania.cdrilievo;
using Quatania.GenericDatoMgd;

namespace Quatania.PaletteSurvey
{
    /// <summary>
    /// What the calc-and-draw wizard asks the palette to do when it closes with OK.
    /// </summary>
    public enum CALC_DRAW_WIZARD_ACTION
    {
        NONE,
        CALC_AND_DRAW,
        DRAW
    }

    /// <summary>
    /// Asks what to do with the survey: calculate and draw, or draw only (both close with OK and
    /// set Action), open the advanced calculation (Retry), or nothing (Cancel). With ask, the
    /// survey has just been opened.
    /// </summary>
    public partial class FormCalcDrawWizard : Form
    {
        public CALC_DRAW_WIZARD_ACTION Action { get; private set; } = CALC_DRAW_WIZARD_ACTION.NONE;

        public FormCalcDrawWizard(TranslationManager diz, Rilievo ril, bool ask)
        {
            InitializeComponent();
            TranslateForm.Translate(Controls, diz);
            DatoMgd d = new DatoMgd();
            ril.rilievo.getDato(26036, d);
            l_info.Text = diz.TrMsg(ask ? "Rilievo caricato: " : "Rilievo: ") + d.stringa + "\n"
                + diz.TrMsg(ril.isElaborato() ? "ELABORATO" : "NON ELABORATO");
            b_calc_draw.Click += (s, e) => Action = CALC_DRAW_WIZARD_ACTION.CALC_AND_DRAW;
            b_draw.Click += (s, e) => Action = CALC_DRAW_WIZARD_ACTION.DRAW;
        }
    }
}
