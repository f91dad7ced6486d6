// Stand-in for the maker's survey engine (namespace Quatania.cdrilievo): a survey, with its data
// dictionaries and tables, read from and written to the stand-in's own plain text survey file
// (one element a line, its kind then code=value pairs; the README describes it). Plain stand-in
// of an engine, see README.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using CDTOPOGRAFIA_MGD;
using Quatania.CDFoundationMix;
using Quatania.CDFoundationMix.Group;

namespace Quatania.cdrilievo
{
    public class Rilievo
    {
        public string fileName { get; internal set; }
        public ITO_Rilievo rilievo { get; private set; }
        public CDDati datiPregeo { get; private set; }
        public CDDati datiAmbGeo { get; private set; }
        public CDDati datiDisegno { get; private set; }
        public CDDati impGen { get; private set; }
        public readonly IGroup tableStazioni = new Gruppo(), tableStazioniGPS = new Gruppo(), tableAllineamenti = new Gruppo(),
            tablePoligonali = new Gruppo(), tableLinee = new Gruppo(), tableContorni = new Gruppo(), tablePuntiNoti = new Gruppo(),
            tablePunti = new Gruppo();
        public ITO_Stazione stazioneCorrente { get; set; }
        public ITO_StazioneGps stazioneGPSCorrente { get; set; }

        /// <summary>The table of each kind of line of the survey file.</summary>
        readonly Dictionary<string, IGroup> tabelle;

        internal Rilievo(string file)
        {
            fileName = file;
            rilievo = new ITO_Rilievo(this);
            rilievo[26036] = Path.GetFileNameWithoutExtension(file);
            datiPregeo = new CDDati("PREGEO");
            foreach (int c in Codici.Pulsanti) datiPregeo[c] = c == 25108 ? (object)0.0 : "";
            // The Gauss-Boaga button of the Pregeo data shows the known points.
            datiPregeo[26019] = tablePuntiNoti;
            datiAmbGeo = new CDDati("AMBIENTE");
            datiAmbGeo[26301] = 20.0;
            datiAmbGeo[26302] = 1013.25;
            datiAmbGeo[26303] = 0.13;
            datiDisegno = new CDDati("DISEGNO");
            datiDisegno[26311] = 1.0;
            impGen = new CDDati("IMPOSTAZIONI");
            impGen[26237] = true;
            tabelle = new Dictionary<string, IGroup>
            {
                { "STAZIONE", tableStazioni }, { "STAZIONE_GPS", tableStazioniGPS }, { "ALLINEAMENTO", tableAllineamenti },
                { "POLIGONALE", tablePoligonali }, { "LINEA", tableLinee }, { "CONTORNO", tableContorni },
                { "PUNTO_NOTO", tablePuntiNoti }, { "PUNTO", tablePunti }
            };
        }

        /// <summary>True once the survey was calculated (26037 of the survey, kept in the file).</summary>
        public bool isElaborato()
        {
            return rilievo.Reale(26037) != 0;
        }

        internal string Nome
        {
            get { return rilievo.Nome; }
        }

        /// <summary>Reads a survey file; a line that does not read stops it with a FormatException.</summary>
        internal static Rilievo Leggi(string file)
        {
            Rilievo r = new Rilievo(Path.GetFullPath(file));
            var contenitori = new Dictionary<string, CDDati>();
            string[] righe = File.ReadAllLines(file);
            for (int n = 0; n < righe.Length; n++)
            {
                string riga = righe[n].Trim();
                if (riga == "" || riga.StartsWith("#")) continue;
                int sp = riga.IndexOfAny(new[] { ' ', '\t' });
                string tipo = (sp < 0 ? riga : riga.Substring(0, sp)).ToUpperInvariant();
                CDDati el = r.Elemento(tipo, contenitori);
                if (el == null)
                {
                    throw new FormatException("line " + (n + 1) + ": no element of kind " + tipo + " can be here");
                }
                foreach (var cv in Coppie(sp < 0 ? "" : riga.Substring(sp)))
                {
                    object v = Codici.Parse(cv.Key, cv.Value);
                    if (v == null)
                    {
                        throw new FormatException("line " + (n + 1) + ": " + cv.Key + "=" + cv.Value + " does not read");
                    }
                    el[cv.Key] = v;
                }
            }
            return r;
        }

        /// <summary>The element a line of this kind fills: a dictionary, a new element of a table,
        /// or a new child of the last element above that can hold it.</summary>
        CDDati Elemento(string tipo, Dictionary<string, CDDati> contenitori)
        {
            switch (tipo)
            {
                case "RILIEVO": return rilievo;
                case "PREGEO": return datiPregeo;
                case "AMBIENTE": return datiAmbGeo;
                case "DISEGNO": return datiDisegno;
                case "IMPOSTAZIONI": return impGen;
            }
            CDDati el = Nuovo(tipo);
            if (el == null) return null;
            IGroup tabella;
            CDDati contenitore;
            if (tabelle.TryGetValue(tipo, out tabella))
            {
                tabella.addNew(el);
            }
            else if (contenitori.TryGetValue(tipo, out contenitore))
            {
                contenitore.figli.addNew(el);
            }
            else
            {
                return null;
            }
            if (el.TipoFigli != null) contenitori[el.TipoFigli] = el;
            return el;
        }

        static CDDati Nuovo(string tipo)
        {
            switch (tipo)
            {
                case "STAZIONE": return new ITO_Stazione();
                case "LETTURA": return new ITO_Lettura();
                case "STAZIONE_GPS": return new ITO_StazioneGps();
                case "LETTURA_GPS": return new ITO_LetturaGps();
                case "ALLINEAMENTO": return new ITO_Allineamento();
                case "SQUADRO": return new ITO_Squadro();
                case "POLIGONALE": return new ITO_Poligonale();
                case "LINEA": return new ITO_Linea();
                case "CONTORNO": return new ITO_Contorno();
                case "VERTICE": return new ITO_Identificativo_Vertice();
                case "PUNTO_NOTO": return new ITO_Punto_Noto();
                case "PUNTO": return new ITO_Punto();
                default: return null;
            }
        }

        /// <summary>The code=value pairs of a line; a value with spaces is between double quotes,
        /// with \" and \\ inside.</summary>
        internal static List<KeyValuePair<int, string>> Coppie(string s)
        {
            var res = new List<KeyValuePair<int, string>>();
            int i = 0;
            while (true)
            {
                while (i < s.Length && char.IsWhiteSpace(s[i])) i++;
                if (i >= s.Length) return res;
                int uguale = s.IndexOf('=', i);
                int code;
                if (uguale < 0 || !int.TryParse(s.Substring(i, uguale - i), out code))
                {
                    throw new FormatException("'" + s.Substring(i) + "' is not a code=value pair");
                }
                i = uguale + 1;
                StringBuilder v = new StringBuilder();
                if (i < s.Length && s[i] == '"')
                {
                    for (i++; i < s.Length && s[i] != '"'; i++)
                    {
                        if (s[i] == '\\' && i + 1 < s.Length) i++;
                        v.Append(s[i]);
                    }
                    i++;
                }
                else
                {
                    for (; i < s.Length && !char.IsWhiteSpace(s[i]); i++) v.Append(s[i]);
                }
                res.Add(new KeyValuePair<int, string>(code, v.ToString()));
            }
        }

        internal void Scrivi(string file)
        {
            var righe = new List<string> { "# Survey file (survey engine stand-in): one element a line, its kind then code=value pairs" };
            foreach (CDDati d in new[] { rilievo, datiPregeo, datiAmbGeo, datiDisegno, impGen }) righe.Add(Riga(d));
            foreach (IGroup t in tabelle.Values)
            {
                foreach (CDDati el in t.Di<CDDati>())
                {
                    righe.Add(Riga(el));
                    if (el.figli != null) righe.AddRange(el.figli.Di<CDDati>().Select(Riga));
                }
            }
            File.WriteAllLines(file, righe);
        }

        internal static string Riga(CDDati d)
        {
            StringBuilder s = new StringBuilder(d.Tipo);
            foreach (var v in d.valori.Where(x => Codici.Tipo(x.Key) != 'O' && x.Value != null))
            {
                string t = Codici.FormatoFile(v.Value);
                if (t.Any(c => char.IsWhiteSpace(c) || c == '"' || c == '\\'))
                {
                    t = "\"" + t.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
                }
                s.Append(' ').Append(v.Key).Append('=').Append(t);
            }
            return s.ToString();
        }
    }
}
