/*
 * A small borderless dialog for editing one string; it starts with the given value, and GetValue
 * returns the text box contents.
 */
using System.Windows.Forms;

namespace Quatania.PaletteSurvey
{
    public partial class FormEditValue : Form
    {
        public FormEditValue(string value, TranslationManager diz)
        {
            InitializeComponent();
            tb_value.Text = value;
            TranslateForm.Translate(Controls, diz);
            this.FormClosing += FormEditValue_FormClosing;
        }

        /// <summary>
        /// Closing is refused while the box is empty, so OK and Cancel alike stay blocked until
        /// text is entered.
        /// </summary>
        private void FormEditValue_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (tb_value.Text == "")
            {
                e.Cancel = true;
            }
        }

        public string GetValue()
        {
            return tb_value.Text;
        }
    }
}
