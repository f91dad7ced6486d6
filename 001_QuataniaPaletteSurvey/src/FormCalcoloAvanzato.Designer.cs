using System.Windows.Forms;

namespace Quatania.PaletteSurvey
{
    public partial class FormCalcoloAvanzato : Form
    {
        private System.ComponentModel.IContainer components;
        private Label l_info;
        private Button b_calcola;
        private Button b_wizard;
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
            this.b_calcola = new System.Windows.Forms.Button();
            this.b_wizard = new System.Windows.Forms.Button();
            this.b_cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // l_info
            // 
            this.l_info.Location = new System.Drawing.Point(8, 8);
            this.l_info.Name = "l_info";
            this.l_info.Size = new System.Drawing.Size(264, 20);
            this.l_info.TabIndex = 0;
            // 
            // b_calcola
            // 
            this.b_calcola.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.b_calcola.Location = new System.Drawing.Point(8, 34);
            this.b_calcola.Name = "b_calcola";
            this.b_calcola.Size = new System.Drawing.Size(264, 26);
            this.b_calcola.TabIndex = 1;
            this.b_calcola.Text = "Calcola";
            this.b_calcola.UseVisualStyleBackColor = true;
            // 
            // b_wizard
            // 
            this.b_wizard.DialogResult = System.Windows.Forms.DialogResult.Retry;
            this.b_wizard.Location = new System.Drawing.Point(8, 64);
            this.b_wizard.Name = "b_wizard";
            this.b_wizard.Size = new System.Drawing.Size(264, 26);
            this.b_wizard.TabIndex = 2;
            this.b_wizard.Text = "Procedura guidata";
            this.b_wizard.UseVisualStyleBackColor = true;
            // 
            // b_cancel
            // 
            this.b_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.b_cancel.Location = new System.Drawing.Point(8, 94);
            this.b_cancel.Name = "b_cancel";
            this.b_cancel.Size = new System.Drawing.Size(264, 26);
            this.b_cancel.TabIndex = 3;
            this.b_cancel.Text = "Annulla";
            this.b_cancel.UseVisualStyleBackColor = true;
            // 
            // FormCalcoloAvanzato
            // 
            this.CancelButton = this.b_cancel;
            this.ClientSize = new System.Drawing.Size(280, 128);
            this.Controls.Add(this.l_info);
            this.Controls.Add(this.b_calcola);
            this.Controls.Add(this.b_wizard);
            this.Controls.Add(this.b_cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCalcoloAvanzato";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Calcolo avanzato";
            this.ResumeLayout(false);
        }
    }
}
