// Stand-in for the maker's survey engine (namespace Quatania.cdrilievo): the dialogs the survey
// palette opens, in their plainest working form. Plain stand-in of an engine, see README.
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using CDTOPOGRAFIA_MGD;
using Quatania.CDFoundationMix;
using Quatania.CDFoundationMix.Group;
using Quatania.GenericDatoMgd;

namespace Quatania.cdrilievo
{
    /// <summary>The codes and values of an element or dictionary, each value in a text box named
    /// by its code; an edit is stored at once. "Chiudi" closes with Cancel.</summary>
    public class FormSurveyElementData : Form
    {
        readonly FlowLayoutPanel pulsanti;

        public FormSurveyElementData(CDDati elemento, Point location, bool solaLettura = false, string titolo = "")
        {
            Finestre.Imposta(this, titolo != "" ? titolo : elemento.Tipo + " " + elemento.Nome, new Size(350, 400));
            StartPosition = FormStartPosition.Manual;
            Location = location;
            Controls.Add(Finestre.Valori(elemento, solaLettura, () => Changed = true));
            pulsanti = Finestre.Pulsanti(this, new Button { Name = "chiudi", Text = "Chiudi", DialogResult = DialogResult.Cancel });
        }

        public Rilievo rilievo { get; set; }

        public bool Changed { get; private set; }

        public Size WinSize
        {
            set { Size = value; }
        }

        /// <summary>Adds a button that closes the dialog with OK.</summary>
        public void Enable_Button1(string text, Image img)
        {
            pulsanti.Controls.Add(new Button
            {
                Name = "button1",
                Text = text,
                Image = img,
                TextImageRelation = TextImageRelation.ImageBeforeText,
                AutoSize = true,
                DialogResult = DialogResult.OK
            });
        }
    }

    /// <summary>Asks the increment (gon) to add to the horizontal angles of a station's readings.</summary>
    public class OrientaLetture : Form
    {
        readonly Label stazione = new Label { AutoSize = true };
        readonly TextBox incremento = new TextBox { Name = "incremento", Text = "0", Width = 120 };

        public OrientaLetture()
        {
            Finestre.Imposta(this, "Orienta letture", new Size(300, 140));
            FlowLayoutPanel p = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
            p.Controls.Add(stazione);
            p.Controls.Add(new Label { Text = "Incremento (gon)", AutoSize = true });
            p.Controls.Add(incremento);
            Controls.Add(p);
            Finestre.Pulsanti(this, Finestre.Ok(), Finestre.Annulla());
        }

        public void setData(ITO_Stazione s)
        {
            stazione.Text = "Stazione " + s.Nome;
        }

        public double Incremento
        {
            get
            {
                double v;
                return double.TryParse(incremento.Text.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out v) ? v : 0;
            }
        }
    }

    /// <summary>The stations other than the current one, as radio buttons named by the station.</summary>
    public class FormElencoStazioni : Form
    {
        readonly FlowLayoutPanel elenco = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, AutoScroll = true };

        public FormElencoStazioni()
        {
            Finestre.Imposta(this, "Sposta letture nella stazione", new Size(300, 300));
            Controls.Add(elenco);
            Finestre.Pulsanti(this, Finestre.Ok(), Finestre.Annulla());
        }

        public void setStazioni(IGroup stazioni, ITO_Stazione corrente)
        {
            elenco.Controls.Clear();
            foreach (ITO_Stazione s in stazioni.Di<ITO_Stazione>().Where(x => x != corrente))
            {
                elenco.Controls.Add(new RadioButton { Name = s.Nome, Text = s.Nome, Tag = s, AutoSize = true, Checked = elenco.Controls.Count == 0 });
            }
        }

        public ITO_Stazione StazioneSelezionata
        {
            get
            {
                RadioButton r = elenco.Controls.OfType<RadioButton>().FirstOrDefault(x => x.Checked);
                return r == null ? null : (ITO_Stazione)r.Tag;
            }
        }
    }

    /// <summary>The small pieces the stand-in's dialogs are made of.</summary>
    internal static class Finestre
    {
        internal static void Imposta(Form f, string titolo, Size size)
        {
            f.Text = titolo;
            f.Size = size;
            f.StartPosition = FormStartPosition.CenterScreen;
            f.ShowInTaskbar = false;
            f.MinimizeBox = false;
            f.MaximizeBox = false;
        }

        /// <summary>
        /// The codes of dati with their values in text boxes named by code; an edit that reads is
        /// stored at once, then modificato runs. terza, when given, makes a third column.
        /// </summary>
        internal static TableLayoutPanel Valori(CDDati dati, bool solaLettura, Action modificato, Func<int, TextBox, Control> terza = null)
        {
            TableLayoutPanel t = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = terza == null ? 2 : 3, AutoScroll = true };
            t.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            t.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            foreach (int c in dati.valori.Keys.Where(x => Codici.Tipo(x) != 'O').ToList())
            {
                int code = c;
                TextBox tb = new TextBox { Name = code.ToString(), Text = dati.Testo(code), ReadOnly = solaLettura, Dock = DockStyle.Fill };
                tb.TextChanged += (s, e) =>
                {
                    DatoMgd d = solaLettura ? null : Codici.Dato(code, tb.Text);
                    if (d == null) return;
                    dati.setDato(d);
                    if (modificato != null) modificato();
                };
                t.Controls.Add(new Label { Text = code.ToString(), AutoSize = true, Margin = new Padding(3, 6, 3, 0) });
                t.Controls.Add(tb);
                if (terza != null) t.Controls.Add(terza(code, tb));
            }
            return t;
        }

        internal static Button Ok()
        {
            return new Button { Name = "ok", Text = "OK", DialogResult = DialogResult.OK };
        }

        internal static Button Annulla()
        {
            return new Button { Name = "annulla", Text = "Annulla", DialogResult = DialogResult.Cancel };
        }

        /// <summary>The bottom row of buttons, added after the form's other controls.</summary>
        internal static FlowLayoutPanel Pulsanti(Form f, params Button[] b)
        {
            FlowLayoutPanel p = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            p.Controls.AddRange(b);
            f.Controls.Add(p);
            f.AcceptButton = b.FirstOrDefault(x => x.DialogResult == DialogResult.OK);
            f.CancelButton = b.FirstOrDefault(x => x.DialogResult == DialogResult.Cancel);
            return p;
        }

        /// <summary>A text in a read-only window with a "Chiudi" button.</summary>
        internal static void Testo(string titolo, string testo)
        {
            using (Form f = new Form())
            {
                Imposta(f, titolo, new Size(400, 400));
                f.Controls.Add(new TextBox { Name = "testo", Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, Text = testo });
                Pulsanti(f, new Button { Name = "chiudi", Text = "Chiudi", DialogResult = DialogResult.OK });
                f.ShowDialog();
            }
        }
    }
}
