using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
#if nanoCAD
using HostMgd.EditorInput;
using HostMgd.ApplicationServices;
using Teigha.DatabaseServices;
using Teigha.Runtime;
#else
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
#endif
using Microsoft.Win32;
using Quatania;
using Quatania.CDFoundationMix;
using Quatania.GenericForms;
using Quatania.CADInterfaceMgd;
using Quatania.CADFactoryMgd;
using Quatania.GenericDatoMgd;

namespace Quatania.PaletteSurvey
{
    public class FormSettingsIso : Form
    {
        private ToolTip tt = new ToolTip();
        private Settings set;
        private TranslationManager diz;

        public FormSettingsIso(TranslationManager _diz, Settings _set)
        {
            InitializeComponent();
            
            set = _set;
            diz = _diz;

            tt.AutoPopDelay = 2000;

            tb_ht.Text = string.Format("{0:0.0}", set.Iso_ht_quote);
            tb_passo.Text = string.Format("{0:0}", set.Iso_PassoCurvePrincipali);
            tb_step.Text = string.Format("{0:0}", set.Iso_interpolazione);
            tb_tens.Text = string.Format("{0:0.0}", set.Iso_tensione);
            ck_arrotonda.Checked = set.Iso_arrotonda;
            tb_step.Enabled = set.Iso_arrotonda;
            tb_tens.Enabled = set.Iso_arrotonda;
            ck_quote.Checked = set.Iso_disegnaQuote;
            tb_ht.Enabled = set.Iso_disegnaQuote;
            if (set.IsPrincipali)
            {
                rb_princ.Checked = true;
                rb_grad.Checked = false;
            }
            else
            {
                rb_princ.Checked = false;
                rb_grad.Checked = true;
            }
            if (set.Is16)
            {
                ck_16.Checked = true;
                ck_256.Checked = false;
            }
            else
            {
                ck_16.Checked = false;
                ck_256.Checked = true;
            }
            KeyDown += new KeyEventHandler(FormSettingsIso_KeyDown);
            FormClosing += new FormClosingEventHandler(FormSettingsIso_FormClosing);
            tb_passo.Validating += new CancelEventHandler(Tb_Validating);
            tb_ht.Validating += new CancelEventHandler(Tb_Validating);
            tb_step.Validating += new CancelEventHandler(Tb_Validating);
            tb_tens.Validating += new CancelEventHandler(Tb_Validating);
            ck_arrotonda.CheckedChanged += new EventHandler(Ck_arrotonda_CheckedChanged);
            ck_quote.CheckedChanged += new EventHandler(Ck_quote_CheckedChanged);
            rb_princ.CheckedChanged += new EventHandler(Rb_princ_CheckedChanged);
            rb_grad.CheckedChanged += new EventHandler(Rb_grad_CheckedChanged);
            ck_16.CheckedChanged += new EventHandler(ck_16_CheckedChanged);
            ck_256.CheckedChanged += new EventHandler(ck_256_CheckedChanged);
            TranslateForm.Translate(this.Controls, diz);
        }
        #region Private
        // ******************************************* METODI PRIVATI **************************************************

        private void ck_256_CheckedChanged(object sender, EventArgs e)
        {
            rb_princ.Checked = false;
            rb_grad.Checked = true;
            if (ck_256.Checked) ck_16.Checked = false;
            else ck_16.Checked = true;
        }

        private void ck_16_CheckedChanged(object sender, EventArgs e)
        {
            rb_princ.Checked = false;
            rb_grad.Checked = true;
            if (ck_16.Checked) ck_256.Checked = false;
            else ck_256.Checked = true;
        }

        private void Rb_grad_CheckedChanged(object sender, EventArgs e)
        {
            if (rb_grad.Checked) rb_princ.Checked = false;
            else rb_princ.Checked = true;
        }

        private void Rb_princ_CheckedChanged(object sender, EventArgs e)
        {
            if (rb_princ.Checked) rb_grad.Checked = false;
            else rb_grad.Checked = true;
        }

        private void FormSettingsIso_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) 
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }
        private void Ck_quote_CheckedChanged(object sender, EventArgs e)
        {
            tb_ht.Enabled = ck_quote.Checked;
        }

        private void Ck_arrotonda_CheckedChanged(object sender, EventArgs e)
        {
            tb_tens.Enabled = tb_step.Enabled = ck_arrotonda.Checked;
        }

        private void Tb_Validating(object sender, CancelEventArgs e)
        {
            int p = 0;
            double t = 0;

            if (sender == tb_passo)
            {
                if (!int.TryParse(tb_passo.Text, out p) || p < 0)
                {
                    e.Cancel = true;
                    tt.Show(diz.TrMsg("Valore non valido!"), tb_passo);
                }

            }
            else if (sender == tb_ht)
            {
                if (!double.TryParse(tb_ht.Text, out t) || t <= 0)
                {
                    e.Cancel = true;
                    tt.Show(diz.TrMsg("Valore non valido!"), tb_ht);
                }
            }
            else if (sender == tb_tens)
            {
                if (double.TryParse(tb_tens.Text, out t))
                {
                    if (t < 0 || t > 1)
                    {
                        e.Cancel = true;
                        tt.Show(diz.TrMsg("Valore fuori range!"), tb_tens);
                    }
                }
                else
                {
                    e.Cancel = true;
                    tt.Show(diz.TrMsg("Valore non valido!"), tb_tens);
                }
            }
            else if (sender == tb_step)
            {
                if (int.TryParse(tb_step.Text, out p))
                {
                    if (p < 2)
                    {
                        e.Cancel = true;
                        tt.Show(diz.TrMsg("Il valore deve essere maggiore o uguale a 2!"), tb_step);
                    }
                }
                else
                {
                    e.Cancel = true;
                    tt.Show(diz.TrMsg("Valore non valido!"), tb_step);
                }
            }
        }

        private void FormSettingsIso_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.OK)
            {
                set.Iso_arrotonda = ck_arrotonda.Checked;
                set.Iso_disegnaQuote = ck_quote.Checked;
                set.Iso_ht_quote = Convert.ToDouble(tb_ht.Text);
                set.Iso_interpolazione = Convert.ToInt32(tb_step.Text);
                set.Iso_PassoCurvePrincipali = Convert.ToInt32(tb_passo.Text);
                set.Iso_tensione = Convert.ToDouble(tb_tens.Text);
                if (rb_princ.Checked) set.IsPrincipali = true;
                else set.IsPrincipali = false;
                if (ck_16.Checked) set.Is16 = true;
                else set.Is16 = false;
            }
        }
        #endregion
        #region Components
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Panel panel1;
        private TextBox tb_passo;
        private CheckBox ck_quote;
        private Button b_ok;
        private TextBox tb_step;
        private TextBox tb_tens;
        private CheckBox ck_arrotonda;
        private Label label5;
        private Label label4;
        private Label label2;
        private Label label1;
        private TextBox tb_ht;
        private RadioButton rb_princ;
        private RadioButton rb_grad;
        private CheckBox ck_256;
        private CheckBox ck_16;
        #endregion

        #region Windows Form Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                tt.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.ck_256 = new System.Windows.Forms.CheckBox();
            this.ck_16 = new System.Windows.Forms.CheckBox();
            this.rb_grad = new System.Windows.Forms.RadioButton();
            this.rb_princ = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.b_ok = new System.Windows.Forms.Button();
            this.tb_step = new System.Windows.Forms.TextBox();
            this.tb_ht = new System.Windows.Forms.TextBox();
            this.tb_tens = new System.Windows.Forms.TextBox();
            this.tb_passo = new System.Windows.Forms.TextBox();
            this.ck_arrotonda = new System.Windows.Forms.CheckBox();
            this.ck_quote = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.ck_256);
            this.panel1.Controls.Add(this.ck_16);
            this.panel1.Controls.Add(this.rb_grad);
            this.panel1.Controls.Add(this.rb_princ);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.b_ok);
            this.panel1.Controls.Add(this.tb_step);
            this.panel1.Controls.Add(this.tb_ht);
            this.panel1.Controls.Add(this.tb_tens);
            this.panel1.Controls.Add(this.tb_passo);
            this.panel1.Controls.Add(this.ck_arrotonda);
            this.panel1.Controls.Add(this.ck_quote);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(224, 245);
            this.panel1.TabIndex = 0;
            // 
            // ck_256
            // 
            this.ck_256.AutoSize = true;
            this.ck_256.Location = new System.Drawing.Point(172, 54);
            this.ck_256.Name = "ck_256";
            this.ck_256.Size = new System.Drawing.Size(44, 17);
            this.ck_256.TabIndex = 8;
            this.ck_256.Text = "256";
            this.ck_256.UseVisualStyleBackColor = true;
            // 
            // ck_16
            // 
            this.ck_16.AutoSize = true;
            this.ck_16.Location = new System.Drawing.Point(173, 31);
            this.ck_16.Name = "ck_16";
            this.ck_16.Size = new System.Drawing.Size(38, 17);
            this.ck_16.TabIndex = 8;
            this.ck_16.Text = "16";
            this.ck_16.UseVisualStyleBackColor = true;
            // 
            // rb_grad
            // 
            this.rb_grad.AutoSize = true;
            this.rb_grad.Location = new System.Drawing.Point(7, 43);
            this.rb_grad.Name = "rb_grad";
            this.rb_grad.Size = new System.Drawing.Size(156, 17);
            this.rb_grad.TabIndex = 7;
            this.rb_grad.Text = "Curve a gradazione di colori";
            this.rb_grad.UseVisualStyleBackColor = true;
            // 
            // rb_princ
            // 
            this.rb_princ.AutoSize = true;
            this.rb_princ.Location = new System.Drawing.Point(7, 6);
            this.rb_princ.Name = "rb_princ";
            this.rb_princ.Size = new System.Drawing.Size(120, 17);
            this.rb_princ.TabIndex = 6;
            this.rb_princ.Text = "Curve principali ogni";
            this.rb_princ.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(27, 179);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(67, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Altezza testo";
            // 
            // b_ok
            // 
            this.b_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.b_ok.Location = new System.Drawing.Point(74, 209);
            this.b_ok.Name = "b_ok";
            this.b_ok.Size = new System.Drawing.Size(75, 23);
            this.b_ok.TabIndex = 4;
            this.b_ok.Text = "OK";
            this.b_ok.UseVisualStyleBackColor = true;
            // 
            // tb_step
            // 
            this.tb_step.Location = new System.Drawing.Point(136, 125);
            this.tb_step.Name = "tb_step";
            this.tb_step.Size = new System.Drawing.Size(74, 20);
            this.tb_step.TabIndex = 2;
            // 
            // tb_ht
            // 
            this.tb_ht.Location = new System.Drawing.Point(137, 176);
            this.tb_ht.Name = "tb_ht";
            this.tb_ht.Size = new System.Drawing.Size(74, 20);
            this.tb_ht.TabIndex = 3;
            // 
            // tb_tens
            // 
            this.tb_tens.Location = new System.Drawing.Point(136, 101);
            this.tb_tens.Name = "tb_tens";
            this.tb_tens.Size = new System.Drawing.Size(74, 20);
            this.tb_tens.TabIndex = 1;
            // 
            // tb_passo
            // 
            this.tb_passo.Location = new System.Drawing.Point(133, 5);
            this.tb_passo.Name = "tb_passo";
            this.tb_passo.Size = new System.Drawing.Size(42, 20);
            this.tb_passo.TabIndex = 0;
            // 
            // ck_arrotonda
            // 
            this.ck_arrotonda.AutoSize = true;
            this.ck_arrotonda.Location = new System.Drawing.Point(7, 80);
            this.ck_arrotonda.Name = "ck_arrotonda";
            this.ck_arrotonda.Size = new System.Drawing.Size(142, 17);
            this.ck_arrotonda.TabIndex = 2;
            this.ck_arrotonda.Text = "Arrotonda curve di livello";
            this.ck_arrotonda.UseVisualStyleBackColor = true;
            // 
            // ck_quote
            // 
            this.ck_quote.AutoSize = true;
            this.ck_quote.Location = new System.Drawing.Point(7, 154);
            this.ck_quote.Name = "ck_quote";
            this.ck_quote.Size = new System.Drawing.Size(95, 17);
            this.ck_quote.TabIndex = 2;
            this.ck_quote.Text = "Disegna quote";
            this.ck_quote.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(181, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(34, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "curve";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(22, 128);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(109, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Interpolazione [ >= 2 ]";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(22, 104);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(78, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Tensione [0, 1]";
            // 
            // FormSettingsIso
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(224, 245);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FormSettingsIso";
            this.Text = "FormSettings";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
