// Stand-in for the maker's survey engine forms (namespace Quatania.GenericForms): a grid of the
// members of a table, a dictionary editor, a list window and a report editor, in their plainest
// working form. Plain stand-in of an engine, see README.
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Quatania.CDFoundationMix;
using Quatania.CDFoundationMix.Group;
using Quatania.cdrilievo;
using Quatania.GenericDatoMgd;

namespace Quatania.GenericForms
{
    /// <summary>A table of records; enumerating it gives its records.</summary>
    public interface IDatiTable : IEnumerable
    {
    }

    public delegate void DatiDictionaryEventHandler(object sender, DatiDictionaryEventArgs e);

    public class DatiDictionaryEventArgs : EventArgs
    {
        internal DatiDictionaryEventArgs(DatoMgd d)
        {
            Dato = d;
        }

        public DatoMgd Dato { get; private set; }
    }

    /// <summary>
    /// One row per member of a table: a radio button named by the element's name, then its values
    /// under a header of code names. The first row starts selected.
    /// </summary>
    public class CDGridControl : UserControl
    {
        readonly TableLayoutPanel tabella = new TableLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };

        public CDGridControl()
        {
            Controls.Add(tabella);
        }

        public void setDatiTable(IDatiTable table, int code)
        {
            tabella.Controls.Clear();
            var righe = table.Cast<object>().Select(o => new { o, d = (o is IGroupMember ? ((IGroupMember)o).getContenuto() : o) as CDDati })
                .Where(r => r.d != null).ToList();
            var codici = righe.SelectMany(r => r.d.valori.Keys.Where(k => k != r.d.CodiceNome && Codici.Tipo(k) != 'O')).Distinct().OrderBy(k => k).ToList();
            tabella.ColumnCount = codici.Count + 1;
            tabella.Controls.Add(new Label { AutoSize = true });
            codici.ForEach(k => tabella.Controls.Add(new Label { Text = k.ToString(), AutoSize = true }));
            foreach (var r in righe)
            {
                tabella.Controls.Add(new RadioButton { Name = r.d.Nome, Text = r.d.Nome, Tag = r.o, AutoSize = true, Checked = r == righe[0] });
                codici.ForEach(k => tabella.Controls.Add(new Label { Text = r.d.Testo(k), AutoSize = true }));
            }
        }

        /// <summary>The record of the selected row (an IGroupMember for a group), null when none.</summary>
        public object CurrentRecord
        {
            get
            {
                RadioButton r = tabella.Controls.OfType<RadioButton>().FirstOrDefault(x => x.Checked);
                return r == null ? null : r.Tag;
            }
        }
    }

    /// <summary>A window holding a grid, with OK and Annulla.</summary>
    public class elencoPunti : Form
    {
        public elencoPunti()
        {
            Finestre.Imposta(this, "Elenco", new Size(450, 350));
            Finestre.Pulsanti(this, Finestre.Ok(), Finestre.Annulla());
        }

        public string Caption
        {
            set { Text = value; }
        }

        public void addGridControl(CDGridControl grid)
        {
            grid.Dock = DockStyle.Fill;
            Controls.Add(grid);
            grid.BringToFront();
        }
    }

    /// <summary>
    /// The codes of a dictionary with their values in text boxes named by code; an edit is stored
    /// at once (raising DatoChanged). A code with a button ("b" + code) raises CDButtonClick with
    /// its DatoMgd and stores back what the handler set.
    /// </summary>
    public class CDDictionaryControl : UserControl
    {
        public event DatiDictionaryEventHandler CDButtonClick;

        public void setDictionaryData(CDDati dati, int code)
        {
            Controls.Clear();
            Controls.Add(Finestre.Valori(dati, false, null, (c, tb) =>
            {
                if (!Codici.Pulsanti.Contains(c)) return new Label { Width = 0 };
                Button b = new Button { Name = "b" + c, Text = "...", Width = 30 };
                b.Click += (s, e) =>
                {
                    DatoMgd d = new DatoMgd();
                    dati.getDato(c, d);
                    if (CDButtonClick != null) CDButtonClick(this, new DatiDictionaryEventArgs(d));
                    dati.setDato(d);
                    tb.Text = dati.Testo(c);
                };
                return b;
            }));
        }
    }

    /// <summary>A text editor for a report file (text box "testo"), or a grid in its place.</summary>
    public class FormRelazione : Form
    {
        readonly TextBox testo = new TextBox { Name = "testo", Multiline = true, AcceptsReturn = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill };

        public FormRelazione()
        {
            Finestre.Imposta(this, "Relazione", new Size(500, 400));
            Controls.Add(testo);
            Finestre.Pulsanti(this, Finestre.Ok(), Finestre.Annulla());
            AcceptButton = null;
        }

        public void setData(string fileName)
        {
            if (File.Exists(fileName)) testo.Text = File.ReadAllText(fileName);
        }

        public string TextRelazione
        {
            get { return testo.Text; }
        }

        public string Title
        {
            set { Text = value; }
        }

        public void addCDGridControl(CDGridControl grid)
        {
            Controls.Remove(testo);
            grid.Dock = DockStyle.Fill;
            Controls.Add(grid);
            grid.BringToFront();
        }
    }
}
