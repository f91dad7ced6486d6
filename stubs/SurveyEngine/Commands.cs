// Stand-in for the maker's survey engine (namespace Quatania.cdrilievo): the engine commands the
// survey palette calls. It holds one survey at a time, calculates it, draws it in the active
// drawing and reads it back. Plain stand-in of an engine, see README.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CadStubs;
using CDTOPOGRAFIA_MGD;
using Quatania.CADFactoryMgd;
using Quatania.CDFoundationMix;
using Quatania.CDFoundationMix.Group;
using Quatania.GenericDatoMgd;
using Quatania.ProjectManager;

namespace Quatania.cdrilievo
{
    public class cdrilievoCommand
    {
        const string XDATA = "CD-CIVIL_DESIGN-TOPO";
        static Rilievo ril;
        /// <summary>The messages of the last calculation or update (0) and addition (1).</summary>
        static readonly string[] messaggi = { "", "" };

        public static bool FromCdPalette { get; set; }
        public static bool CDRilievoCallFromCdPalette { get; set; }

        public void CdSurveyInit()
        {
            ril = null;
            messaggi[0] = messaggi[1] = "";
        }

        /// <summary>Reads a survey file (every format alike); an empty path asks for it. Null when
        /// cancelled or unreadable.</summary>
        public Rilievo CdSurveyImport(int formato, string path)
        {
            path = string.IsNullOrEmpty(path) ? ChiediFile("Rilievo (*.ril;*.lll;*.txt)|*.ril;*.lll;*.txt") : path;
            if (path == null) return null;
            try
            {
                ril = Rilievo.Leggi(path);
                CommandLine.Write("Survey " + ril.Nome + " read from " + ril.fileName);
                return ril;
            }
            catch (Exception ex)
            {
                CommandLine.Write("The survey file " + path + " does not read: " + ex.Message);
                return null;
            }
        }

        public void CdSurveySlavaRilievo()
        {
            if (ril == null) return;
            ril.Scrivi(ril.fileName);
            CommandLine.Write("Survey " + ril.Nome + " saved to " + ril.fileName);
        }

        public void CdSurveyDispose(bool saveChanges)
        {
            if (saveChanges) CdSurveySlavaRilievo();
            CdSurveyInit();
        }

        static string ChiediFile(string filtro)
        {
            using (OpenFileDialog ofd = new OpenFileDialog { Filter = filtro + "|Tutti i file (*.*)|*.*", RestoreDirectory = true, InitialDirectory = CDProjectManager.Utils().GetCDPath() })
            {
                return ofd.ShowDialog() == DialogResult.OK ? ofd.FileName : null;
            }
        }

        public string CdSurveyGetMessaggi(int where)
        {
            return where == 0 || where == 1 ? messaggi[where] : "";
        }

        static void Messaggi(int where, List<string> m)
        {
            messaggi[where] = string.Join(Environment.NewLine, m);
            m.ForEach(CommandLine.Write);
        }

        static void NonDisponibile(string parte)
        {
            CommandLine.Write(parte + ": this part of the survey engine is not available here (stand-in).");
        }

        public void CdSurveyStrumenti() { NonDisponibile("Instruments"); }
        public void CdSurveyCodici() { NonDisponibile("Codes"); }
        public void CdSurveyGoogleEarth() { NonDisponibile("Google Earth export"); }
        public void CdSurveyAssociaCNS() { NonDisponibile("CNS"); }
        public void CdSurveyRinominaCatastale() { NonDisponibile("Cadastral rename"); }

        /// <summary>
        /// Places each station (and GPS station) on the known point of the same name and computes its readings
        /// (angles in gon): E = Es + D sinV sinHz, N = Ns + D sinV cosHz, Z = Zs + hs + D cosV - hp.
        /// Refills tablePunti (keeping the points added from the drawing) and the parcel areas.
        /// 1 when done, 0 when a station has no known point.
        /// </summary>
        public int CdSurveyCalcolaRilievo()
        {
            if (ril == null) return 0;
            var m = new List<string>();
            var punti = new List<ITO_Punto>();
            foreach (ITO_Stazione s in ril.tableStazioni.Di<ITO_Stazione>())
            {
                ITO_Punto_Noto pn = ril.tablePuntiNoti.Di<ITO_Punto_Noto>().FirstOrDefault(n => n.Nome == s.Nome);
                if (pn == null)
                {
                    m.Add("Station " + s.Nome + ": no known point of the same name, it cannot be placed.");
                    continue;
                }
                double es = pn.Reale(25073), ns = pn.Reale(25074), zs = pn.Reale(25075), hs = s.Reale(25002);
                s[25007] = es;
                s[25008] = ns;
                s[25009] = zs;
                punti.Add(ITO_Punto.Crea(s.Nome, es, ns, zs, s.Testo(25003), s.Testo(25006)));
                foreach (ITO_Lettura l in s.getLetture().Di<ITO_Lettura>())
                {
                    double hz = l.Reale(25023) * Math.PI / 200, v = l.Reale(25024) * Math.PI / 200, d = l.Reale(25025);
                    punti.Add(ITO_Punto.Crea(l.Nome, es + d * Math.Sin(v) * Math.Sin(hz), ns + d * Math.Sin(v) * Math.Cos(hz),
                        zs + hs + d * Math.Cos(v) - l.Reale(25022), l.Testo(25021), l.Testo(25038)));
                }
            }
            // A GPS station is placed likewise when a known point has its name, and each of its
            // readings at the end of its baseline: E = Es + dE, N = Ns + dN, Z = Zs + hs + dZ - ha.
            foreach (ITO_StazioneGps g in ril.tableStazioniGPS.Di<ITO_StazioneGps>())
            {
                ITO_Punto_Noto pn = ril.tablePuntiNoti.Di<ITO_Punto_Noto>().FirstOrDefault(n => n.Nome == g.Nome);
                if (pn != null)
                {
                    double es = pn.Reale(25073), ns = pn.Reale(25074), zs = pn.Reale(25075);
                    punti.Add(ITO_Punto.Crea(g.Nome, es, ns, zs, g.Testo(25203), g.Testo(25206)));
                    foreach (ITO_LetturaGps l in g.getLettureGps().Di<ITO_LetturaGps>())
                    {
                        punti.Add(ITO_Punto.Crea(l.Nome, es + l.Reale(25243), ns + l.Reale(25244), zs + g.Reale(25202) + l.Reale(25245) - l.Reale(25242),
                            l.Testo(25241), l.Testo(25258)));
                    }
                }
            }
            if (m.Count > 0)
            {
                Messaggi(0, m);
                return 0;
            }
            // A name met twice keeps its first point.
            punti = punti.Concat(ril.tablePunti.Di<ITO_Punto>().Where(p => p.Reale(25136) != 0)).GroupBy(p => p.Nome).Select(g => g.First()).ToList();
            foreach (IGroupMember x in ril.tablePunti) ril.tablePunti.Remove(x);
            punti.ForEach(p => ril.tablePunti.addNew(p));
            foreach (ITO_Contorno c in ril.tableContorni.Di<ITO_Contorno>())
            {
                List<ITO_Punto> v = Vertici(c, punti);
                double a = 0;
                for (int i = 0; i < v.Count; i++)
                {
                    a += v[i].Reale(25133) * v[(i + 1) % v.Count].Reale(25134) - v[(i + 1) % v.Count].Reale(25133) * v[i].Reale(25134);
                }
                if (v.Count >= 3 && v.Count == c.figli.Di<CDDati>().Count) c[25945] = Math.Abs(a) / 2;
            }
            ril.rilievo[26037] = 1;
            m.Add("Survey " + ril.Nome + " calculated: " + punti.Count + " points.");
            Messaggi(0, m);
            return 1;
        }

        /// <summary>The coordinate points of a parcel's vertexes that have one.</summary>
        static List<ITO_Punto> Vertici(ITO_Contorno c, List<ITO_Punto> punti)
        {
            return c.figli.Di<CDDati>().Select(x => punti.FirstOrDefault(p => p.Nome == x.Testo(25943))).Where(p => p != null).ToList();
        }

        static Drawing Dwg()
        {
            var doc = Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            return ril == null || doc == null ? null : doc.Drawing;
        }

        static string Layer(string suffisso)
        {
            return "CD-PX-" + ril.Nome + "-" + suffisso;
        }

        static bool Su(Entity e, string tipo, string suffisso, string blocco = null)
        {
            return e.Type == tipo && string.Equals(e.Layer, Layer(suffisso), StringComparison.OrdinalIgnoreCase)
                && (blocco == null || string.Equals(e.Codes.ContainsKey(2) ? e.Codes[2] as string : "", blocco, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>The xdata of a point of this survey: survey name, point name, 1 for a station.</summary>
        static List<object> Xdata(Entity e)
        {
            List<object> x;
            return e.Type == "POINT" && e.XData.TryGetValue(XDATA, out x) && x.Count > 2 && Convert.ToString(x[0]) == ril.Nome ? x : null;
        }

        /// <summary>
        /// Replaces what it drew before: each coordinate point as a POINT (with the survey's xdata)
        /// and an INSERT of CD-PX-PUNTO on layer CD-PX-name-PUNTO, each parcel as an INSERT of
        /// CDCONTORNO on CD-PX-name-CONT. With true it also reports what it drew.
        /// </summary>
        public void CdSurveyDisegnaRilievo(bool primo)
        {
            Drawing dwg = Dwg();
            if (dwg == null) return;
            foreach (Entity e in dwg.Live.Where(e => Xdata(e) != null && Su(e, "POINT", "PUNTO") || Su(e, "INSERT", "PUNTO", "CD-PX-PUNTO") || Su(e, "INSERT", "CONT", "CDCONTORNO")))
            {
                e.Erased = true;
            }
            foreach (string s in new[] { "PUNTO", "S", "N", "Q", "C", "D" }) dwg.GetOrAddLayer(Layer(s));
            double h = ril.datiDisegno.Reale(26311) > 0 ? ril.datiDisegno.Reale(26311) : 1.0;
            var stazioni = ril.tableStazioni.Di<CDDati>().Concat(ril.tableStazioniGPS.Di<CDDati>()).Select(s => s.Nome).ToList();
            List<ITO_Punto> punti = ril.tablePunti.Di<ITO_Punto>();
            foreach (ITO_Punto p in punti)
            {
                Point3DMgd q = p.Posizione;
                Entity pt = new Entity("POINT", Layer("PUNTO"));
                pt.Codes[10] = q;
                pt.XData[XDATA] = new List<object> { ril.Nome, p.Nome, stazioni.Contains(p.Nome) ? 1 : 0 };
                dwg.Add(pt);
                // Labels down the right of the point, as the palette lays them out.
                Blocco(dwg, "CD-PX-PUNTO", "PUNTO", q, h, "PUNTO0", "", 0.0, "PUNTO1", p.Nome, 0.7, "PUNTO4", p.Testo(25135), -0.5,
                    "PUNTO5", p.Testo(25131), -1.7, "PUNTO6", p.Testo(25132), -2.9);
            }
            int contorni = 0;
            foreach (ITO_Contorno c in ril.tableContorni.Di<ITO_Contorno>())
            {
                List<ITO_Punto> v = Vertici(c, punti);
                if (v.Count == 0) continue;
                Blocco(dwg, "CDCONTORNO", "CONT", new Point3DMgd(v.Average(p => p.Reale(25133)), v.Average(p => p.Reale(25134)), 0), h, "DESCRIZIONE", c.Testo(25940), 0.0);
                contorni++;
            }
            if (primo) CommandLine.Write("Survey " + ril.Nome + " drawn: " + punti.Count + " points, " + contorni + " parcels.");
        }

        /// <summary>An INSERT with its attributes, given as tag, value, offset (in text heights).</summary>
        static void Blocco(Drawing dwg, string nome, string layer, Point3DMgd q, double h, params object[] attributi)
        {
            Entity e = new Entity("INSERT", Layer(layer));
            e.Codes[10] = q;
            e.Codes[2] = nome;
            e.Codes[41] = new Point3DMgd(1, 1, 1);
            for (int i = 0; i < attributi.Length; i += 3)
            {
                double dy = (double)attributi[i + 2];
                e.Attributes.Add(new CadStubs.Attribute
                {
                    Tag = (string)attributi[i], Value = (string)attributi[i + 1], Height = h,
                    Position = new Point3DMgd(q.x + (i > 0 ? h : 0), q.y + dy * h, 0)
                });
            }
            dwg.Add(e);
        }

        /// <summary>
        /// Reads the position of each drawn point back into tablePunti; a POINT put on the survey's
        /// PUNTO layer without its xdata becomes a new point.
        /// </summary>
        public void CdSurveyAggiornaDaDisegno()
        {
            Drawing dwg = Dwg();
            if (dwg == null) return;
            var m = new List<string>();
            List<ITO_Punto> punti = ril.tablePunti.Di<ITO_Punto>();
            var visti = new List<ITO_Punto>();
            foreach (Entity e in dwg.Live.Where(x => x.Type == "POINT" && x.Codes.ContainsKey(10)))
            {
                Point3DMgd q = (Point3DMgd)e.Codes[10], o;
                List<object> x = Xdata(e);
                ITO_Punto p = x == null ? null : punti.FirstOrDefault(k => k.Nome == Convert.ToString(x[1]));
                if (p != null && Math.Abs((o = p.Posizione).x - q.x) + Math.Abs(o.y - q.y) + Math.Abs(o.z - q.z) > 1e-6)
                {
                    p[25133] = q.x;
                    p[25134] = q.y;
                    p[25135] = q.z;
                    m.Add("Point " + p.Nome + " moved to " + Codici.Formato(q) + ".");
                }
                else if (x == null && !e.XData.ContainsKey(XDATA) && Su(e, "POINT", "PUNTO"))
                {
                    m.Add(NuovoPunto(e, q));
                }
                visti.Add(p);
            }
            m.AddRange(punti.Except(visti).Select(p => "Point " + p.Nome + " is not in the drawing."));
            Messaggi(0, m);
        }

        /// <summary>A new coordinate point at q, with the first free name of P1, P2...; the entity
        /// (if any) gets the survey's xdata.</summary>
        static string NuovoPunto(Entity e, Point3DMgd q)
        {
            List<ITO_Punto> punti = ril.tablePunti.Di<ITO_Punto>();
            int n = 1;
            while (punti.Any(p => p.Nome == "P" + n)) n++;
            ITO_Punto pt = ITO_Punto.Crea("P" + n, q.x, q.y, q.z);
            pt[25136] = 1;
            ril.tablePunti.addNew(pt);
            if (e != null) e.XData[XDATA] = new List<object> { ril.Nome, pt.Nome, 0 };
            return "Point " + pt.Nome + " added at " + Codici.Formato(q) + ".";
        }

        /// <summary>The drawing's POINTs of no survey (no survey xdata).</summary>
        static List<Entity> PuntiEsterni(Drawing dwg)
        {
            return dwg.Live.Where(e => e.Type == "POINT" && e.Codes.ContainsKey(10) && !e.XData.ContainsKey(XDATA)).ToList();
        }

        /// <summary>
        /// True: takes the drawing's POINTs of no survey as coordinate points (erased, then drawn
        /// again as the survey's). False: asks one point and adds it.
        /// </summary>
        public void CdSurveyAddPuntiDis(bool select = true)
        {
            Drawing dwg = Dwg();
            if (dwg == null) return;
            var m = new List<string>();
            Point3DMgd q;
            if (!select && CADFactory.GetGeneralUtils().GetPoint(null, "Point to add:", out q) == 1) m.Add(NuovoPunto(null, q));
            foreach (Entity e in select ? PuntiEsterni(dwg) : new List<Entity>())
            {
                m.Add(NuovoPunto(e, (Point3DMgd)e.Codes[10]));
                e.Erased = true;
            }
            Messaggi(1, m);
            if (m.Count > 0) CdSurveyDisegnaRilievo(false);
        }

        /// <summary>The drawing's POINTs of no survey as known points named N1, N2... (one at the
        /// place of a known point is skipped).</summary>
        public void CdSurveyAddPNotiDis()
        {
            Drawing dwg = Dwg();
            if (dwg == null) return;
            var m = new List<string>();
            foreach (Entity e in PuntiEsterni(dwg))
            {
                List<ITO_Punto_Noto> noti = ril.tablePuntiNoti.Di<ITO_Punto_Noto>();
                Point3DMgd q = (Point3DMgd)e.Codes[10];
                if (noti.Any(p => Math.Abs(p.Reale(25073) - q.x) + Math.Abs(p.Reale(25074) - q.y) + Math.Abs(p.Reale(25075) - q.z) < 1e-6)) continue;
                int n = 1;
                while (noti.Any(p => p.Nome == "N" + n)) n++;
                ril.tablePuntiNoti.addNew(ITO_Punto_Noto.Crea("N" + n, q));
                m.Add("Known point N" + n + " added at " + Codici.Formato(q) + ".");
            }
            Messaggi(1, m);
        }

        /// <summary>Known points from a text file of "name x y z" lines; a known name is replaced.</summary>
        public void CdSurveyAddPnotiTAF()
        {
            string file = ril == null ? null : ChiediFile("TAF (*.taf;*.txt)|*.taf;*.txt");
            if (file == null) return;
            var m = new List<string>();
            foreach (string riga in File.ReadAllLines(file).Where(r => r.Trim() != ""))
            {
                string[] w = riga.Split(new[] { ' ', '\t', ';' }, StringSplitOptions.RemoveEmptyEntries);
                double[] c = new double[3];
                if (w.Length != 4 || !Enumerable.Range(0, 3).All(k => double.TryParse(w[k + 1], NumberStyles.Float, CultureInfo.InvariantCulture, out c[k])))
                {
                    m.Add("'" + riga + "' is not 'name x y z'.");
                    continue;
                }
                ITO_Punto_Noto pn = ril.tablePuntiNoti.Di<ITO_Punto_Noto>().FirstOrDefault(p => p.Nome == w[0]);
                ril.tablePuntiNoti.RimuoviContenuto(pn);
                ril.tablePuntiNoti.addNew(ITO_Punto_Noto.Crea(w[0], new Point3DMgd(c[0], c[1], c[2])));
                m.Add("Known point " + w[0] + (pn != null ? " updated." : " added."));
            }
            Messaggi(1, m);
        }

        public void CdSurveyOrdinaLibretto()
        {
            if (ril == null) return;
            foreach (ITO_Stazione s in ril.tableStazioni.Di<ITO_Stazione>())
            {
                s.figli.Ordina((a, b) => string.CompareOrdinal(((CDDati)a.getContenuto()).Nome, ((CDDati)b.getContenuto()).Nome));
            }
            CommandLine.Write("Field book sorted by point name.");
        }

        /// <summary>The plan distance between every pair of coordinate points, in a window.</summary>
        public void CdSurveyMutueDistanze()
        {
            if (ril == null) return;
            List<ITO_Punto> p = ril.tablePunti.Di<ITO_Punto>();
            var righe = new List<string>();
            for (int i = 0; i < p.Count; i++)
            {
                for (int j = i + 1; j < p.Count; j++)
                {
                    double dx = p[j].Reale(25133) - p[i].Reale(25133), dy = p[j].Reale(25134) - p[i].Reale(25134);
                    righe.Add(p[i].Nome + " - " + p[j].Nome + ": " + Codici.Formato(Math.Sqrt(dx * dx + dy * dy)));
                }
            }
            righe.ForEach(CommandLine.Write);
            Finestre.Testo("Distanze mutue", string.Join(Environment.NewLine, righe));
        }

        /// <summary>Writes the lines to the survey file's path with the suffix in place of its extension.</summary>
        static void Accanto(string suffisso, IEnumerable<string> righe, string cosa)
        {
            string f = Path.Combine(Path.GetDirectoryName(ril.fileName), Path.GetFileNameWithoutExtension(ril.fileName) + suffisso);
            File.WriteAllLines(f, righe);
            CommandLine.Write(cosa + " written to " + f);
        }

        static string Riga(CDDati e, string formato, params int[] codici)
        {
            return string.Format(formato, codici.Select(c => (object)e.Testo(c)).ToArray());
        }

        /// <summary>A text report (stations, readings, coordinates) beside the survey file.</summary>
        public void CdSurveyReportRilievo()
        {
            if (ril == null) return;
            var r = new List<string> { "Survey " + ril.Nome + (ril.isElaborato() ? " (calculated)" : " (not calculated)"), "", "Stations" };
            foreach (ITO_Stazione s in ril.tableStazioni.Di<ITO_Stazione>())
            {
                r.Add(Riga(s, "  {0}  hs {1}", 25001, 25002));
                r.AddRange(s.figli.Di<CDDati>().Select(l => Riga(l, "    {0}  Hz {1}  V {2}  D {3}  hp {4}", 25020, 25023, 25024, 25025, 25022)));
            }
            r.AddRange(new[] { "", "Coordinates" });
            r.AddRange(ril.tablePunti.Di<CDDati>().Select(p => Riga(p, "  {0}  {1}  {2}  {3}", 25130, 25133, 25134, 25135)));
            Accanto("_report.txt", r, "Report");
        }

        /// <summary>The coordinate points as name,x,y,z lines beside the survey file.</summary>
        public void CdSurveyEsportaRilievo()
        {
            if (ril != null) Accanto(".csv", ril.tablePunti.Di<CDDati>().Select(p => Riga(p, "{0},{1},{2},{3}", 25130, 25133, 25134, 25135)), "Points");
        }

        static string Archivio
        {
            get { return CDProjectManager.Utils().GetCDPath() + "ArchivioGPS.txt"; }
        }

        /// <summary>Adds the GPS reading to the archive, lines of the survey file in the data folder.</summary>
        public void CdSurveyAddToArcGPS(ITO_LetturaGps l)
        {
            if (l == null) return;
            File.AppendAllLines(Archivio, new[] { Rilievo.Riga(l) });
            CommandLine.Write("GPS point " + l.Nome + " added to the GPS archive.");
        }

        public void CdSurveyArchivioGPS()
        {
            Finestre.Testo("Archivio GPS", File.Exists(Archivio) ? File.ReadAllText(Archivio) : "The GPS archive is empty.");
        }

        /// <summary>A new GPS station from the reading: name, height, code and notes copied.</summary>
        public void CdSurveyCreaStazLett(IGroupMember member)
        {
            ITO_LetturaGps l = member == null ? null : member.getContenuto() as ITO_LetturaGps;
            if (ril == null || l == null) return;
            ITO_StazioneGps s = new ITO_StazioneGps();
            s[25201] = l.Testo(25240);
            s[25202] = l.Reale(25242);
            s[25203] = l.Testo(25241);
            s[25206] = l.Testo(25258);
            ril.tableStazioniGPS.addNew(s);
            CommandLine.Write("GPS station " + s.Nome + " created from the reading.");
        }
    }
}
