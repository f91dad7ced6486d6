// Stand-in for the maker's survey engine (namespace CDTOPOGRAFIA_MGD): the elements of a survey,
// each keeping its data by code, and the survey itself with its Pregeo and GPS calls. Plain
// stand-in of an engine, see README.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Quatania.CDFoundationMix;
using Quatania.CDFoundationMix.Group;
using Quatania.cdrilievo;
using Quatania.GenericDatoMgd;
using Quatania.ProjectManager;

namespace CDTOPOGRAFIA_MGD
{
    public class ITO_Stazione : CDDati
    {
        internal ITO_Stazione() : base("STAZIONE", 25001, "LETTURA") { }

        public IGroup getLetture() { return figli; }

        /// <summary>Adds incremento (gon) to the horizontal angle of each reading, modulo 400.</summary>
        public void OrientaLetture(double incremento)
        {
            foreach (ITO_Lettura l in figli.Di<ITO_Lettura>())
            {
                double hz = (l.Reale(25023) + incremento) % 400.0;
                l[25023] = hz < 0 ? hz + 400.0 : hz;
            }
        }
    }

    public class ITO_Lettura : CDDati
    {
        internal ITO_Lettura() : base("LETTURA", 25020) { this[26158] = 1; }

        public ITO_Lettura getCopia()
        {
            ITO_Lettura c = new ITO_Lettura();
            c.Copia(this);
            return c;
        }
    }

    public class ITO_StazioneGps : CDDati
    {
        internal ITO_StazioneGps() : base("STAZIONE_GPS", 25201, "LETTURA_GPS") { }

        public IGroup getLettureGps() { return figli; }
    }

    public class ITO_LetturaGps : CDDati
    {
        internal ITO_LetturaGps() : base("LETTURA_GPS", 25240) { }
    }

    public class ITO_Allineamento : CDDati
    {
        internal ITO_Allineamento() : base("ALLINEAMENTO", 25050, "SQUADRO") { }

        public IGroup getSquadri() { return figli; }
    }

    public class ITO_Squadro : CDDati
    {
        internal ITO_Squadro() : base("SQUADRO", 25060) { }
    }

    public class ITO_Poligonale : CDDati
    {
        internal ITO_Poligonale() : base("POLIGONALE", 25090, "VERTICE") { }

        public IGroup getVertici_poligonale() { return figli; }
    }

    public class ITO_Linea : CDDati
    {
        internal ITO_Linea() : base("LINEA", 25840, "VERTICE") { }

        public IGroup getVertici_linea() { return figli; }
    }

    public class ITO_Contorno : CDDati
    {
        internal ITO_Contorno() : base("CONTORNO", 25940, "VERTICE") { }

        public IGroup getVertici_contorno() { return figli; }
    }

    /// <summary>A vertex of a traverse (name 25091), line (25843) or parcel (25943, line 26057).</summary>
    public class ITO_Identificativo_Vertice : CDDati
    {
        internal ITO_Identificativo_Vertice() : base("VERTICE") { }
    }

    /// <summary>A known point: name 25070, E/N/Z 25073-25075.</summary>
    public class ITO_Punto_Noto : CDDati
    {
        internal ITO_Punto_Noto() : base("PUNTO_NOTO", 25070) { }

        internal static ITO_Punto_Noto Crea(string nome, Point3DMgd p)
        {
            ITO_Punto_Noto n = new ITO_Punto_Noto();
            n[25070] = nome;
            n[25073] = p.x;
            n[25074] = p.y;
            n[25075] = p.z;
            return n;
        }
    }

    /// <summary>A coordinate point: name 25130, code 25131, notes 25132, X/Y/Z 25133-25135, sqm
    /// 25137-25139, 25136 = 1 when it was added from the drawing.</summary>
    public class ITO_Punto : CDDati
    {
        internal ITO_Punto() : base("PUNTO", 25130) { }

        internal static ITO_Punto Crea(string nome, double x, double y, double z, string codice = "", string note = "")
        {
            ITO_Punto p = new ITO_Punto();
            p[25130] = nome;
            p[25131] = codice;
            p[25132] = note;
            p[25133] = x;
            p[25134] = y;
            p[25135] = z;
            p[25137] = p[25138] = p[25139] = 0.0;
            return p;
        }

        internal Point3DMgd Posizione
        {
            get { return new Point3DMgd(Reale(25133), Reale(25134), Reale(25135)); }
        }
    }

    /// <summary>The survey itself: its name under 26036.</summary>
    public class ITO_Rilievo : CDDati
    {
        readonly Rilievo ril;

        internal ITO_Rilievo(Rilievo r) : base("RILIEVO", 26036) { ril = r; }

        /// <summary>
        /// Writes the survey as DAT text, one record a line, fields between bars; an empty path
        /// writes the preview file Surveys\tempDAT.txt in the data folder.
        /// </summary>
        public void ConvToPregeoInternal(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                string cd = CDProjectManager.Utils().GetCDPath();
                Directory.CreateDirectory(cd + "Surveys");
                path = cd + @"Surveys\tempDAT.txt";
            }
            var righe = new List<string> { Record(0, Nome, Path.GetFileName(ril.fileName)) };
            foreach (var v in ril.datiPregeo.valori.Where(x => Codici.Tipo(x.Key) != 'O'))
            {
                righe.Add(Record(9, v.Key, Codici.Formato(v.Value)));
            }
            foreach (ITO_Stazione s in ril.tableStazioni.Di<ITO_Stazione>())
            {
                righe.Add(Record(1, s, 25001, 25002, 25003, 25006));
                righe.AddRange(s.figli.Di<ITO_Lettura>().Select(l => Record(2, l, 25020, 25023, 25024, 25025, 25022, 25021, 25038)));
            }
            foreach (ITO_StazioneGps s in ril.tableStazioniGPS.Di<ITO_StazioneGps>())
            {
                righe.Add(Record(3, s, 25201, 25202, 25203, 25206));
                righe.AddRange(s.figli.Di<ITO_LetturaGps>().Select(l => Record(4, l, 25240, 25242, 25241, 25258)));
            }
            righe.AddRange(ril.tablePuntiNoti.Di<ITO_Punto_Noto>().Select(n => Record(5, n, 25070, 25073, 25074, 25075, 25072)));
            foreach (ITO_Contorno c in ril.tableContorni.Di<ITO_Contorno>())
            {
                var campi = new List<object> { c.Testo(25940), c.Testo(25941), c.Testo(25942), c.Testo(25945) };
                campi.AddRange(c.figli.Di<ITO_Identificativo_Vertice>().Select(v => v.Testo(25943)));
                righe.Add(Record(6, campi.ToArray()));
            }
            righe.AddRange(ril.tablePunti.Di<ITO_Punto>().Select(p => Record(8, p, 25130, 25133, 25134, 25135)));
            File.WriteAllLines(path, righe);
        }

        static string Record(int tipo, params object[] campi)
        {
            return tipo + "|" + string.Concat(campi.Select(c => c + "|"));
        }

        static string Record(int tipo, CDDati e, params int[] codici)
        {
            return Record(tipo, codici.Select(c => (object)e.Testo(c)).ToArray());
        }

        /// <summary>Stores the mean Z of the coordinate points under 25108 of datiPregeo.</summary>
        public void C_CalcolaQuotaMedia()
        {
            List<ITO_Punto> punti = ril.tablePunti.Di<ITO_Punto>();
            if (punti.Count > 0)
            {
                ril.datiPregeo.setDato(new DatoMgd(25108) { reale = punti.Average(p => p.Reale(25135)) });
            }
        }

        /// <summary>Stores the mean E and N of the coordinate points under 25111, as "E,N".</summary>
        public void C_CalcolaEstMedia()
        {
            List<ITO_Punto> punti = ril.tablePunti.Di<ITO_Punto>();
            if (punti.Count > 0)
            {
                string en = Codici.Formato(punti.Average(p => p.Reale(25133))) + "," + Codici.Formato(punti.Average(p => p.Reale(25134)));
                ril.datiPregeo.setDato(new DatoMgd(25111) { stringa = en });
            }
        }

        /// <summary>Swaps the names of the GPS station and of its reading.</summary>
        public void GPS_ScambiaVerticeStazione(ITO_StazioneGps staz, ITO_LetturaGps lett)
        {
            if (staz == null || lett == null) return;
            object nome = staz[25201];
            staz[25201] = lett[25240] ?? "";
            lett[25240] = nome ?? "";
        }

        /// <summary>Moves the readings from one GPS station to the other.</summary>
        public void GPS_SpostaBaseline(ITO_StazioneGps da, IGroup letture, ITO_StazioneGps a)
        {
            if (da == null || a == null || letture == null) return;
            foreach (ITO_LetturaGps l in letture.Di<ITO_LetturaGps>())
            {
                da.figli.RimuoviContenuto(l);
                a.figli.addNew(l);
            }
        }
    }
}
