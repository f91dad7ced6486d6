using System.Windows.Forms;

namespace Quatania.PaletteSurvey
{
    public partial class FormMessaggi : Form
    {
        private System.ComponentModel.IContainer components;
        private Button b_OK;
        private TextBox tb_info;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        void InitializeComponent()
        {
            this.b_OK = new System.Windows.Forms.Button();
            this.tb_info = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // b_OK
            // 
            this.b_OK.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.b_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.b_OK.Location = new System.Drawing.Point(142, 342);
            this.b_OK.Name = "b_OK";
            this.b_OK.Size = new System.Drawing.Size(71, 23);
            this.b_OK.TabIndex = 0;
            this.b_OK.Text = "OK";
            this.b_OK.UseVisualStyleBackColor = true;
            // 
            // tb_info
            // 
            this.tb_info.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_info.Location = new System.Drawing.Point(1, 0);
            this.tb_info.Multiline = true;
            this.tb_info.Name = "tb_info";
            this.tb_info.ReadOnly = true;
            this.tb_info.Size = new System.Drawing.Size(351, 336);
            this.tb_info.TabIndex = 1;
            // 
            // FormMessaggi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(354, 372);
            this.Controls.Add(this.tb_info);
            this.Controls.Add(this.b_OK);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMessaggi";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Informazioni";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
