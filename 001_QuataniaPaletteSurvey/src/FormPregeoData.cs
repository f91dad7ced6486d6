/*
 * Shows a survey's Pregeo data as an editable dictionary beside a read-only preview of the DAT
 * text, and can export that text to a chosen file. Load builds the dictionary control and
 * subscribes to DatoChanged on the survey's datiPregeo, so each edit calls UpdateDAT. UpdateDAT
 * calls ConvToPregeoInternal with an empty name and then shows whatever tempDAT.txt holds under
 * the CD path. Dictionary button clicks compute values, pick files or edit companion text files
 * kept in the survey file's folder.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using Quatania.cdrilievo;
using Quatania.ProjectManager;
using Quatania.GenericForms;
using Quatania.GenericDatoMgd;

namespace Quatania.PaletteSurvey
{
    public class FormPregeoData : Form
    {
        private Rilievo rilievo_corrente;
        private CDDictionaryControl dictionaryPregeo;
        /// <summary>
        /// Screen point the form is placed at during Load.
        /// </summary>
        private System.Drawing.Point pos;
        public FormPregeoData(Rilievo _ril, System.Drawing.Point _pos)
        {
            InitializeComponent();

            rilievo_corrente = _ril;
            pos = _pos;
            // Controls and handlers are wired in Load rather than here, so the dictionary control
            // is built only when the form is about to be shown.
            this.Load += new EventHandler(FormPregeoData_Load);
        }
		#region Private
        // ***************************************************** METODI PRIVATI ****************************************************

        private void FormPregeoData_Load(object sender, EventArgs e)
        {
            tsb_close.Click += new EventHandler(Tsb_close_Click);
            tsb_salvaDAT.Click += new EventHandler(Tsb_salvaDAT_Click);
            this.KeyDown += new KeyEventHandler(FormPregeoData_KeyDown);

            dictionaryPregeo = new CDDictionaryControl();
            dictionaryPregeo.Dock = DockStyle.Fill;
            dictionaryPregeo.CDButtonClick += new DatiDictionaryEventHandler(DictionaryPregeo_CDButtonClick);
            dictionaryPregeo.setDictionaryData(rilievo_corrente.datiPregeo, 7006);
            sc2.Panel1.Controls.Add(dictionaryPregeo);
            rilievo_corrente.datiPregeo.DatoChanged += new CDFoundationMix.DatoEventHandler(DatiPregeo_DatoChanged);
            // datiPregeo belongs to the survey and outlives this form, so the handler must be
            // removed on close; otherwise later edits would call UpdateDAT on a closed form.
            FormClosed += delegate { rilievo_corrente.datiPregeo.DatoChanged -= DatiPregeo_DatoChanged; };


            rilievo_corrente.rilievo.ConvToPregeoInternal("");
            UpdateDAT();

            // Manual start position makes the stored point the form's location instead of one
            // chosen by the system.
            StartPosition = FormStartPosition.Manual;
            Location = pos;
            
        }

        private void Tsb_salvaDAT_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.RestoreDirectory = true;
            sfd.Filter = "File DAT (*.dat)|*.dat";
            // Cancelling the dialog exports nothing and shows no message.
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                rilievo_corrente.rilievo.ConvToPregeoInternal(sfd.FileName);
                System.Windows.Forms.MessageBox.Show(this, "File DAT salvato!", "CIVIL Design");
            }
        }

        private void FormPregeoData_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) Close();
        }
        private void Tsb_close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void DatiPregeo_DatoChanged(object sender, CDFoundationMix.DatoEventArgs e)
        {
            UpdateDAT();
        }
        private void DictionaryPregeo_CDButtonClick(object sender, DatiDictionaryEventArgs e)
        {
            // All four helpers are created for every click and disposed at the end, whichever case
            // runs.
            FormRelazione FormRel = new FormRelazione();
            OpenFileDialog ofd = new OpenFileDialog();
            CDGridControl cdGrid = new CDGridControl();
            DatoMgd dato = new DatoMgd();
            switch (e.Dato.tipo)
            {
                // The calculation writes into datiPregeo, so the result is read back through the
                // scratch dato and copied onto the clicked entry.
                case 25108://quota media
                    rilievo_corrente.rilievo.C_CalcolaQuotaMedia();
                    rilievo_corrente.datiPregeo.getDato(25108, dato);
                    e.Dato.reale = dato.reale;
                    break;
                case 25111://reticolo
                    rilievo_corrente.rilievo.C_CalcolaEstMedia();
                    rilievo_corrente.datiPregeo.getDato(25111, dato);
                    e.Dato.stringa = dato.stringa;
                    break;
                case 25128:
                case 26236:
                    {
                        // 26236 accepts .dis or .emp files and 25128 only .emp; a cancelled dialog
                        // leaves the stored path unchanged.
                        if (e.Dato.tipo == 26236)
                            ofd.Filter = "Dis (*.dis)|*.dis|Emp (*.emp)|*.emp";
                        else
                            ofd.Filter = "Emp (*.emp)|*.emp";
                        ofd.RestoreDirectory = true;
                        if (ofd.ShowDialog() != DialogResult.OK)
                            break;
                        e.Dato.stringa = ofd.FileName;
                        break;
                    }
                case 26239:
                case 26240:
                case 26241:
                case 26242:
                    {
                        // The stored string is a file name relative to the survey's folder. If it
                        // is empty the dialog opens blank, and on OK a name is made from the
                        // survey file, e.g. survey C:\job\lotto.xyz gives lotto.rel in C:\job.
                        if (e.Dato.tipo == 26239)
                        {
                            if (e.Dato.stringa != "")
                                FormRel.setData(Path.GetDirectoryName(rilievo_corrente.fileName) + "\\" + e.Dato.stringa);

                            if (FormRel.ShowDialog() == DialogResult.OK)
                            {
                                if (e.Dato.stringa == "")
                                    e.Dato.stringa = Path.GetFileNameWithoutExtension(rilievo_corrente.fileName) + ".rel";
                                writeFileRel(Path.GetDirectoryName(rilievo_corrente.fileName) + "\\" + e.Dato.stringa, FormRel.TextRelazione);
                            }
                        }
                        else
                        {
                            string ext = "";
                            switch (e.Dato.tipo)
                            {
                                case 26240:
                                    ext = ".cen";
                                    FormRel.Title = "Dati censuari";
                                    break;
                                case 26241:
                                    ext = ".lle";
                                    FormRel.Title = "Dati rilievo adattati all'estratto";
                                    break;
                                case 26242:
                                    ext = ".llg";
                                    FormRel.Title = "Dati proposta di aggiornamento";
                                    break;
                            }
                            // Same pattern as the .rel case, but lines are written unwrapped,
                            // exactly as typed.
                            if (e.Dato.stringa != "")
                                FormRel.setData(Path.GetDirectoryName(rilievo_corrente.fileName) + "\\" + e.Dato.stringa);

                            if (FormRel.ShowDialog() == DialogResult.OK)
                            {
                                if (e.Dato.stringa == "")
                                    e.Dato.stringa = Path.GetFileNameWithoutExtension(rilievo_corrente.fileName) + ext;

                                StreamWriter sw = new StreamWriter(Path.GetDirectoryName(rilievo_corrente.fileName) + "\\" + e.Dato.stringa);
                                char[] separator = { '\r', '\n' };
                                // CRLF is first turned into LF so it does not split twice, then a
                                // lone CR or LF each ends a line; text ending in a newline
                                // produces a final empty line.
                                string[] rows = FormRel.TextRelazione.Replace("\r\n", "\n").Split(separator);

                                foreach (string line in rows)
                                {
                                    sw.WriteLine(line);
                                }
                                sw.Close();
                            }
                        }
                        break;
                    }
                case 25113://coordinate in gauss boaga
                    {
                        // The button on 25113 shows the table stored under 26019; if that entry
                        // holds no IDatiTable, nothing is shown.
                        rilievo_corrente.datiPregeo.getDato(26019, dato);
                        if (dato.cdObj != null && dato.cdObj is IDatiTable)
                        {
                            IDatiTable datiTable = (IDatiTable)dato.cdObj;
                            cdGrid.setDatiTable(datiTable, 7006);
                            cdGrid.Dock = DockStyle.Fill;
                            cdGrid.Visible = true;
                            FormRel.addCDGridControl(cdGrid);
                            FormRel.ShowDialog();
                        }
                        break;
                    }
            }
            FormRel.Dispose();
            ofd.Dispose();
            cdGrid.Dispose();
        }
        /// <summary>
        /// Rewrites each row of text as lines of at most 70 characters, breaking only at spaces.
        /// count tracks tempWord's length. E.g. with tempWord at 65 characters, a 6-letter word
        /// gives 65+6+1=72 &gt; 70, so tempWord is flushed and the word starts a new line; a
        /// 4-letter word gives exactly 70 and is appended.
        /// </summary>
        private void writeFileRel(string fileName, string text)
        {
            ArrayList arrayRow = new ArrayList();

            char[] separator = { '\r', '\n' };
            string[] rows = text.Replace("\r\n", "\n").Split(separator);

            foreach (string row in rows)
            {
                string[] words = row.Split(' ');
                int count = 0;
                string tempWord = "";
                foreach (string word in words)
                {
                    // The non-empty check keeps a first word longer than 70 characters from
                    // flushing an empty line; such a word is kept whole on its own line.
                    if (tempWord != "" && count + word.Length + 1 > 70)
                    {
                        arrayRow.Add(tempWord);
                        tempWord = word;
                        count = word.Length;
                    }
                    else
                    {
                        if (tempWord == "")
                        {
                            tempWord = word;
                            count = word.Length;
                        }
                        else
                        {
                            // Consecutive spaces split into empty words, and each one is appended
                            // here as an extra space.
                            tempWord = tempWord + " " + word;
                            count = count + word.Length + 1;
                        }
                    }
                }
                // Flushes the row's last partial line; a blank row adds an empty line, so
                // paragraph breaks are kept.
                arrayRow.Add(tempWord);
            }

            StreamWriter sw = new StreamWriter(fileName);

            foreach (string line in arrayRow)
            {
                sw.WriteLine(line);
            }

            sw.Close();

        }

        private void UpdateDAT()
        {
            // Only reads the temp file; if it does not exist after the conversion, the preview
            // stays empty.
            string fileNameTemp = CDProjectManager.Utils().GetCDPath() + @"Surveys\tempDAT.txt";
            rilievo_corrente.rilievo.ConvToPregeoInternal("");
            rtb_dat.Text = "";
            if (System.IO.File.Exists(fileNameTemp))
                rtb_dat.Text = System.IO.File.ReadAllText(fileNameTemp);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// sc1 stacks a toolbar fixed at 30 pixels above sc2. sc2's left panel receives the
        /// dictionary control in Load, and its right panel holds the DAT preview. KeyPreview lets
        /// Escape reach the form's KeyDown from any child control.
        /// </summary>
        private void InitializeComponent()
        {
            this.sc1 = new System.Windows.Forms.SplitContainer();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsb_close = new System.Windows.Forms.ToolStripButton();
            this.tsb_salvaDAT = new System.Windows.Forms.ToolStripButton();
            this.sc2 = new System.Windows.Forms.SplitContainer();
            this.rtb_dat = new System.Windows.Forms.RichTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.sc1)).BeginInit();
            this.sc1.Panel1.SuspendLayout();
            this.sc1.Panel2.SuspendLayout();
            this.sc1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sc2)).BeginInit();
            this.sc2.Panel2.SuspendLayout();
            this.sc2.SuspendLayout();
            this.SuspendLayout();
            // 
            // sc1
            // 
            this.sc1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sc1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.sc1.Location = new System.Drawing.Point(0, 0);
            this.sc1.Name = "sc1";
            this.sc1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // sc1.Panel1
            // 
            this.sc1.Panel1.Controls.Add(this.toolStrip1);
            // 
            // sc1.Panel2
            // 
            this.sc1.Panel2.Controls.Add(this.sc2);
            this.sc1.Size = new System.Drawing.Size(900, 450);
            this.sc1.SplitterDistance = 30;
            this.sc1.TabIndex = 0;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsb_close,
            this.tsb_salvaDAT});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(900, 30);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsb_close
            // 
            this.tsb_close.Image = global::Quatania.PaletteSurvey.Properties.Resources.close;
            this.tsb_close.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsb_close.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_close.Name = "tsb_close";
            this.tsb_close.Size = new System.Drawing.Size(62, 27);
            this.tsb_close.Text = "Chiudi";
            // 
            // tsb_salvaDAT
            // 
            this.tsb_salvaDAT.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsb_salvaDAT.Image = global::Quatania.PaletteSurvey.Properties.Resources.salva;
            this.tsb_salvaDAT.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_salvaDAT.Name = "tsb_salvaDAT";
            this.tsb_salvaDAT.Size = new System.Drawing.Size(145, 27);
            this.tsb_salvaDAT.Text = "Esporta DAT Pregeo 10";
            // 
            // sc2
            // 
            this.sc2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sc2.Location = new System.Drawing.Point(0, 0);
            this.sc2.Name = "sc2";
            // 
            // sc2.Panel2
            // 
            this.sc2.Panel2.Controls.Add(this.rtb_dat);
            this.sc2.Size = new System.Drawing.Size(900, 416);
            this.sc2.SplitterDistance = 400;
            this.sc2.TabIndex = 1;
            // 
            // rtb_dat
            // 
            this.rtb_dat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtb_dat.Location = new System.Drawing.Point(0, 0);
            this.rtb_dat.Name = "rtb_dat";
            this.rtb_dat.ReadOnly = true;
            this.rtb_dat.Size = new System.Drawing.Size(496, 416);
            this.rtb_dat.TabIndex = 0;
            this.rtb_dat.Text = "";
            // 
            // FormPregeoData
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(900, 450);
            this.Controls.Add(this.sc1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormPregeoData";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Pregeo";
            this.sc1.Panel1.ResumeLayout(false);
            this.sc1.Panel1.PerformLayout();
            this.sc1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sc1)).EndInit();
            this.sc1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.sc2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sc2)).EndInit();
            this.sc2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region Components
        private System.ComponentModel.IContainer components = null;
        private SplitContainer sc1;
        private ToolStrip toolStrip1;
        private ToolStripButton tsb_close;
        private ToolStripButton tsb_salvaDAT;
        private RichTextBox rtb_dat;
        private SplitContainer sc2;
        #endregion
    }
}
