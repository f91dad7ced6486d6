using System.Windows.Forms;

namespace Quatania.PaletteSurvey
{
    public partial class FormCalcDrawWizard : Form
    {
        private System.ComponentModel.IContainer components;
        private Label l_info;
        private Button b_calc_draw;
        private Button b_draw;
        private Button b_avanzato;
        private Button b_cancel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.l_info = new System.Windows.Forms.Label();
            this.b_calc_draw = new System.Windows.Forms.Button();
            this.b_draw = new System.Windows.Forms.Button();
            this.b_avanzato = new System.Windows.Forms.Button();
            this.b_cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // l_info
            // 
            this.l_info.Location = new System.Drawing.Point(8, 8);
            this.l_info.Name = "l_info";
            this.l_info.Size = new System.Drawing.Size(264, 36);
            this.l_info.TabIndex = 0;
            // 
            // b_calc_draw
            // 
            this.b_calc_draw.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.b_calc_draw.Location = new System.Drawing.Point(8, 50);
            this.b_calc_draw.Name = "b_calc_draw";
            this.b_calc_draw.Size = new System.Drawing.Size(264, 26);
            this.b_calc_draw.TabIndex = 1;
            this.b_calc_draw.Text = "Calcola e disegna";
            this.b_calc_draw.UseVisualStyleBackColor = true;
            // 
            // b_draw
            // 
            this.b_draw.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.b_draw.Location = new System.Drawing.Point(8, 80);
            this.b_draw.Name = "b_draw";
            this.b_draw.Size = new System.Drawing.Size(264, 26);
            this.b_draw.TabIndex = 2;
            this.b_draw.Text = "Disegna";
            this.b_draw.UseVisualStyleBackColor = true;
            // 
            // b_avanzato
            // 
            this.b_avanzato.DialogResult = System.Windows.Forms.DialogResult.Retry;
            this.b_avanzato.Location = new System.Drawing.Point(8, 110);
            this.b_avanzato.Name = "b_avanzato";
            this.b_avanzato.Size = new System.Drawing.Size(264, 26);
            this.b_avanzato.TabIndex = 3;
            this.b_avanzato.Text = "Calcolo avanzato";
            this.b_avanzato.UseVisualStyleBackColor = true;
            // 
            // b_cancel
            // 
            this.b_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_cancel.Location = new System.Drawing.Point(8, 140);
            this.b_cancel.Name = "b_cancel";
            this.b_cancel.Size = new System.Drawing.Size(264, 26);
            this.b_cancel.TabIndex = 4;
            this.b_cancel.Text = "Annulla";
            this.b_cancel.UseVisualStyleBackColor = true;
            // 
            // FormCalcDrawWizard
            // 
            this.CancelButton = this.b_cancel;
            this.ClientSize = new System.Drawing.Size(280, 174);
            this.Controls.Add(this.l_info);
            this.Controls.Add(this.b_calc_draw);
            this.Controls.Add(this.b_draw);
            this.Controls.Add(this.b_avanzato);
            this.Controls.Add(this.b_cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCalcDrawWizard";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Calcolo e disegno";
            this.ResumeLayout(false);
        }
    }
}
