using System.Drawing;
using System.Windows.Forms;
using Quatania.CADInterfaceMgd;
using Quatania.CADFactoryMgd;

namespace Quatania.PaletteSurvey
{
    public partial class FormColorIso : Form
    {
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
            this.b_c1 = new System.Windows.Forms.Button();
            this.l_qmin = new System.Windows.Forms.Label();
            this.l_qmax = new System.Windows.Forms.Label();
            this.b_c2 = new System.Windows.Forms.Button();
            this.b_ok = new System.Windows.Forms.Button();
            this.b_c3 = new System.Windows.Forms.Button();
            this.b_c4 = new System.Windows.Forms.Button();
            this.b_c5 = new System.Windows.Forms.Button();
            this.b_c6 = new System.Windows.Forms.Button();
            this.b_c7 = new System.Windows.Forms.Button();
            this.gb1 = new System.Windows.Forms.GroupBox();
            this.b_color_def = new System.Windows.Forms.Button();
            this.b_inverti = new System.Windows.Forms.Button();
            this.rb1 = new System.Windows.Forms.RadioButton();
            this.rb2 = new System.Windows.Forms.RadioButton();
            this.gb2 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.b_csec = new System.Windows.Forms.Button();
            this.b_cprinc = new System.Windows.Forms.Button();
            this.nud_ncurve = new System.Windows.Forms.NumericUpDown();
            this.gb1.SuspendLayout();
            this.gb2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_ncurve)).BeginInit();
            this.SuspendLayout();
            // 
            // b_c1
            // 
            this.b_c1.BackColor = System.Drawing.Color.DarkBlue;
            this.b_c1.Location = new System.Drawing.Point(12, 19);
            this.b_c1.Name = "b_c1";
            this.b_c1.Size = new System.Drawing.Size(27, 23);
            this.b_c1.TabIndex = 1;
            this.b_c1.UseVisualStyleBackColor = false;
            // 
            // l_qmin
            // 
            this.l_qmin.AutoSize = true;
            this.l_qmin.Location = new System.Drawing.Point(5, 9);
            this.l_qmin.Name = "l_qmin";
            this.l_qmin.Size = new System.Drawing.Size(29, 13);
            this.l_qmin.TabIndex = 0;
            this.l_qmin.Text = "qmin";
            // 
            // l_qmax
            // 
            this.l_qmax.AutoSize = true;
            this.l_qmax.Location = new System.Drawing.Point(149, 9);
            this.l_qmax.Name = "l_qmax";
            this.l_qmax.Size = new System.Drawing.Size(32, 13);
            this.l_qmax.TabIndex = 0;
            this.l_qmax.Text = "qmax";
            // 
            // b_c2
            // 
            this.b_c2.BackColor = System.Drawing.Color.Indigo;
            this.b_c2.Location = new System.Drawing.Point(45, 19);
            this.b_c2.Name = "b_c2";
            this.b_c2.Size = new System.Drawing.Size(27, 23);
            this.b_c2.TabIndex = 1;
            this.b_c2.UseVisualStyleBackColor = false;
            // 
            // b_ok
            // 
            this.b_ok.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.b_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.b_ok.Location = new System.Drawing.Point(7, 249);
            this.b_ok.Name = "b_ok";
            this.b_ok.Size = new System.Drawing.Size(266, 23);
            this.b_ok.TabIndex = 1;
            this.b_ok.Text = "Colora curve di livello";
            this.b_ok.UseVisualStyleBackColor = true;
            // 
            // b_c3
            // 
            this.b_c3.BackColor = System.Drawing.Color.Blue;
            this.b_c3.Location = new System.Drawing.Point(78, 19);
            this.b_c3.Name = "b_c3";
            this.b_c3.Size = new System.Drawing.Size(27, 23);
            this.b_c3.TabIndex = 1;
            this.b_c3.UseVisualStyleBackColor = false;
            // 
            // b_c4
            // 
            this.b_c4.BackColor = System.Drawing.Color.Green;
            this.b_c4.Location = new System.Drawing.Point(111, 19);
            this.b_c4.Name = "b_c4";
            this.b_c4.Size = new System.Drawing.Size(27, 23);
            this.b_c4.TabIndex = 1;
            this.b_c4.UseVisualStyleBackColor = false;
            // 
            // b_c5
            // 
            this.b_c5.BackColor = System.Drawing.Color.Yellow;
            this.b_c5.Location = new System.Drawing.Point(144, 19);
            this.b_c5.Name = "b_c5";
            this.b_c5.Size = new System.Drawing.Size(27, 23);
            this.b_c5.TabIndex = 1;
            this.b_c5.UseVisualStyleBackColor = false;
            // 
            // b_c6
            // 
            this.b_c6.BackColor = System.Drawing.Color.Orange;
            this.b_c6.Location = new System.Drawing.Point(175, 19);
            this.b_c6.Name = "b_c6";
            this.b_c6.Size = new System.Drawing.Size(27, 23);
            this.b_c6.TabIndex = 1;
            this.b_c6.UseVisualStyleBackColor = false;
            // 
            // b_c7
            // 
            this.b_c7.BackColor = System.Drawing.Color.Red;
            this.b_c7.Location = new System.Drawing.Point(208, 19);
            this.b_c7.Name = "b_c7";
            this.b_c7.Size = new System.Drawing.Size(27, 23);
            this.b_c7.TabIndex = 1;
            this.b_c7.UseVisualStyleBackColor = false;
            // 
            // gb1
            // 
            this.gb1.Controls.Add(this.b_c7);
            this.gb1.Controls.Add(this.b_c2);
            this.gb1.Controls.Add(this.b_c5);
            this.gb1.Controls.Add(this.b_c6);
            this.gb1.Controls.Add(this.b_inverti);
            this.gb1.Controls.Add(this.b_c3);
            this.gb1.Controls.Add(this.b_color_def);
            this.gb1.Controls.Add(this.b_c4);
            this.gb1.Controls.Add(this.b_c1);
            this.gb1.Location = new System.Drawing.Point(32, 36);
            this.gb1.Name = "gb1";
            this.gb1.Size = new System.Drawing.Size(241, 92);
            this.gb1.TabIndex = 3;
            this.gb1.TabStop = false;
            this.gb1.Text = "Scala dei colori";
            // 
            // b_color_def
            // 
            this.b_color_def.Location = new System.Drawing.Point(12, 57);
            this.b_color_def.Name = "b_color_def";
            this.b_color_def.Size = new System.Drawing.Size(142, 23);
            this.b_color_def.TabIndex = 1;
            this.b_color_def.Text = "Ripristina colori di default";
            this.b_color_def.UseVisualStyleBackColor = true;
            // 
            // b_inverti
            // 
            this.b_inverti.Location = new System.Drawing.Point(157, 57);
            this.b_inverti.Name = "b_inverti";
            this.b_inverti.Size = new System.Drawing.Size(78, 23);
            this.b_inverti.TabIndex = 1;
            this.b_inverti.Text = "Inverti scala";
            this.b_inverti.UseVisualStyleBackColor = true;
            // 
            // rb1
            // 
            this.rb1.AutoSize = true;
            this.rb1.Location = new System.Drawing.Point(8, 76);
            this.rb1.Name = "rb1";
            this.rb1.Size = new System.Drawing.Size(14, 13);
            this.rb1.TabIndex = 4;
            this.rb1.TabStop = true;
            this.rb1.UseVisualStyleBackColor = true;
            // 
            // rb2
            // 
            this.rb2.AutoSize = true;
            this.rb2.Location = new System.Drawing.Point(8, 180);
            this.rb2.Name = "rb2";
            this.rb2.Size = new System.Drawing.Size(14, 13);
            this.rb2.TabIndex = 4;
            this.rb2.TabStop = true;
            this.rb2.UseVisualStyleBackColor = true;
            // 
            // gb2
            // 
            this.gb2.Controls.Add(this.nud_ncurve);
            this.gb2.Controls.Add(this.label3);
            this.gb2.Controls.Add(this.label2);
            this.gb2.Controls.Add(this.label4);
            this.gb2.Controls.Add(this.label1);
            this.gb2.Controls.Add(this.b_csec);
            this.gb2.Controls.Add(this.b_cprinc);
            this.gb2.Location = new System.Drawing.Point(32, 134);
            this.gb2.Name = "gb2";
            this.gb2.Size = new System.Drawing.Size(241, 104);
            this.gb2.TabIndex = 5;
            this.gb2.TabStop = false;
            this.gb2.Text = "2 colori alternati";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 75);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(102, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Curve principali ogni";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 46);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(92, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Colore secondario";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(201, 75);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(34, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "curve";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(85, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Colore principale";
            // 
            // b_csec
            // 
            this.b_csec.BackColor = System.Drawing.Color.Lime;
            this.b_csec.Location = new System.Drawing.Point(120, 41);
            this.b_csec.Name = "b_csec";
            this.b_csec.Size = new System.Drawing.Size(115, 23);
            this.b_csec.TabIndex = 1;
            this.b_csec.UseVisualStyleBackColor = false;
            // 
            // b_cprinc
            // 
            this.b_cprinc.BackColor = System.Drawing.Color.Yellow;
            this.b_cprinc.Location = new System.Drawing.Point(120, 15);
            this.b_cprinc.Name = "b_cprinc";
            this.b_cprinc.Size = new System.Drawing.Size(115, 23);
            this.b_cprinc.TabIndex = 1;
            this.b_cprinc.UseVisualStyleBackColor = false;
            // 
            // nud_ncurve
            // 
            this.nud_ncurve.Location = new System.Drawing.Point(120, 73);
            this.nud_ncurve.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.nud_ncurve.Name = "nud_ncurve";
            this.nud_ncurve.Size = new System.Drawing.Size(72, 20);
            this.nud_ncurve.TabIndex = 2;
            this.nud_ncurve.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nud_ncurve.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // FormColorIso
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(283, 284);
            this.Controls.Add(this.gb2);
            this.Controls.Add(this.rb2);
            this.Controls.Add(this.rb1);
            this.Controls.Add(this.gb1);
            this.Controls.Add(this.b_ok);
            this.Controls.Add(this.l_qmax);
            this.Controls.Add(this.l_qmin);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormColorIso";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Colora curve di livello";
            this.gb1.ResumeLayout(false);
            this.gb2.ResumeLayout(false);
            this.gb2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_ncurve)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
