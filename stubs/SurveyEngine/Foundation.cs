// Stand-in for the maker's survey engine (namespaces Quatania.CDFoundationMix and
// Quatania.CDFoundationMix.Group): data kept by code, its change event, and ordered groups of
// elements. Plain stand-in of an engine, see README.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Quatania.CDFoundationMix.Group;
using Quatania.GenericDatoMgd;
using Quatania.GenericForms;

namespace Quatania.CDFoundationMix
{
    public delegate void DatoEventHandler(object sender, DatoEventArgs e);

    public class DatoEventArgs : EventArgs
    {
        internal DatoEventArgs()
        {
        }
    }

    public static class CDFoundationFactory
    {
        /// <summary>1700 is a new empty group; no other type is made here.</summary>
        public static object allocaICDObject(int typeCode)
        {
            return typeCode == 1700 ? new Gruppo() : null;
        }
    }

    /// <summary>
    /// The values of an element or a data dictionary, by code. Every element of the survey and
    /// every dictionary of a Rilievo is one of these.
    /// </summary>
    public class CDDati
    {
        internal readonly SortedDictionary<int, object> valori = new SortedDictionary<int, object>();
        /// <summary>The kind of its line in the survey file, and of its children's lines.</summary>
        internal readonly string Tipo, TipoFigli;
        /// <summary>The code of its name, 0 when it has none.</summary>
        internal readonly int CodiceNome;
        /// <summary>The child elements (readings, vertexes...) of the kinds that have them.</summary>
        internal readonly IGroup figli;

        public event DatoEventHandler DatoChanged;

        internal CDDati(string tipo = "DATI", int codiceNome = 0, string tipoFigli = null)
        {
            Tipo = tipo;
            CodiceNome = codiceNome;
            TipoFigli = tipoFigli;
            figli = tipoFigli != null ? new Gruppo() : null;
        }

        internal string Nome
        {
            get { return Testo(CodiceNome); }
        }

        /// <summary>Fills d with the value under code: stringa always, plus reale, intero, booleano,
        /// punto or cdObj as fits; an unknown code leaves d empty.</summary>
        public void getDato(int code, DatoMgd d)
        {
            object v;
            valori.TryGetValue(code, out v);
            Codici.Riempi(d, code, v);
        }

        /// <summary>Stores the value under d.tipo, taking the field that fits the code's type.</summary>
        public void setDato(DatoMgd d)
        {
            valori[d.tipo] = Codici.Valore(d);
            if (DatoChanged != null) DatoChanged(this, new DatoEventArgs());
        }

        public bool isPtrEqual(object other)
        {
            return ReferenceEquals(this, other);
        }

        internal object this[int code]
        {
            get { object v; return valori.TryGetValue(code, out v) ? v : null; }
            set { valori[code] = value; }
        }

        internal string Testo(int code)
        {
            DatoMgd d = new DatoMgd();
            getDato(code, d);
            return d.stringa;
        }

        internal double Reale(int code)
        {
            DatoMgd d = new DatoMgd();
            getDato(code, d);
            return d.reale;
        }

        internal void Copia(CDDati da)
        {
            foreach (var v in da.valori)
            {
                Point3DMgd p = v.Value as Point3DMgd;
                valori[v.Key] = p != null ? new Point3DMgd(p.x, p.y, p.z) : v.Value;
            }
        }
    }

    /// <summary>
    /// The codes the engine knows by type (R real, I integer, B yes/no, P point, O object, else
    /// text), and how their values are written and read.
    /// </summary>
    internal static class Codici
    {
        static readonly Dictionary<int, char> tipi = new Dictionary<int, char>();
        internal static readonly int[] Pulsanti = { 25108, 25111, 25113, 25128, 26236, 26239, 26240, 26241, 26242 };

        static Codici()
        {
            Tipi('R', 25002, 25007, 25008, 25009, 25022, 25023, 25024, 25025, 25073, 25074, 25075, 25108,
                25133, 25134, 25135, 25137, 25138, 25139, 25202, 25242, 25243, 25244, 25245, 25945, 26301, 26302, 26303, 26311);
            Tipi('I', 25136, 26037, 26158);
            Tipi('B', 26237);
            Tipi('P', 26014, 26015);
            Tipi('O', 26019);
        }

        static void Tipi(char t, params int[] codes)
        {
            foreach (int c in codes) tipi[c] = t;
        }

        internal static char Tipo(int code)
        {
            char t;
            return tipi.TryGetValue(code, out t) ? t : 'S';
        }

        internal static string Formato(object v)
        {
            if (v is double) return ((double)v).ToString("0.####", CultureInfo.InvariantCulture);
            if (v is bool) return (bool)v ? "1" : "0";
            Point3DMgd p = v as Point3DMgd;
            if (p != null) return Formato(p.x) + "," + Formato(p.y) + "," + Formato(p.z);
            return v is string || v is int ? Convert.ToString(v, CultureInfo.InvariantCulture) : "";
        }

        /// <summary>The value written in the survey file: numbers in full.</summary>
        internal static string FormatoFile(object v)
        {
            Point3DMgd p = v as Point3DMgd;
            if (p != null) return FormatoFile(p.x) + "," + FormatoFile(p.y) + "," + FormatoFile(p.z);
            return v is double ? ((double)v).ToString("R", CultureInfo.InvariantCulture) : Formato(v);
        }

        static bool Numero(string s, out double v)
        {
            return double.TryParse(s.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out v);
        }

        /// <summary>The value of a text for the code's type; null when it does not read as one.</summary>
        internal static object Parse(int code, string s)
        {
            double v;
            switch (Tipo(code))
            {
                case 'R':
                    return Numero(s.Contains('.') ? s : s.Replace(',', '.'), out v) ? (object)v : null;
                case 'I':
                    return Numero(s, out v) ? (object)(int)v : null;
                case 'B':
                    s = s.Trim().ToLowerInvariant();
                    return s == "1" || s == "true" || s == "si" ? true : s == "0" || s == "false" || s == "no" || s == "" ? (object)false : null;
                case 'P':
                    double[] c = s.Split(',').Select(x => Numero(x, out v) ? v : double.NaN).ToArray();
                    return c.Length == 3 && !c.Any(double.IsNaN) ? new Point3DMgd(c[0], c[1], c[2]) : null;
                case 'O':
                    return null;
                default:
                    return s;
            }
        }

        /// <summary>A DatoMgd for the text typed in a dialog; null when it does not read.</summary>
        internal static DatoMgd Dato(int code, string s)
        {
            object v = Parse(code, s);
            if (v == null) return null;
            DatoMgd d = new DatoMgd();
            Riempi(d, code, v);
            return d;
        }

        internal static void Riempi(DatoMgd d, int code, object v)
        {
            d.tipo = code;
            d.stringa = Formato(v);
            d.punto = v is Point3DMgd ? new Point3DMgd(((Point3DMgd)v).x, ((Point3DMgd)v).y, ((Point3DMgd)v).z) : null;
            d.cdObj = v is string || v is ValueType || v is Point3DMgd ? null : v;
            double r = v is bool ? ((bool)v ? 1 : 0) : v is double || v is int ? Convert.ToDouble(v) : 0;
            if (v is string) Numero((string)v, out r);
            d.reale = r;
            d.intero = (int)Math.Round(r);
            d.booleano = r != 0 || (v is string && ((string)v).ToLowerInvariant() == "true");
        }

        internal static object Valore(DatoMgd d)
        {
            switch (Tipo(d.tipo))
            {
                case 'R': return d.reale;
                case 'I': return d.intero;
                case 'B': return d.booleano;
                case 'P': return d.punto == null ? null : new Point3DMgd(d.punto.x, d.punto.y, d.punto.z);
                case 'O': return d.cdObj;
                default: return d.stringa ?? "";
            }
        }
    }
}

namespace Quatania.CDFoundationMix.Group
{
    public interface IGroupMember
    {
        object getContenuto();
    }

    /// <summary>An ordered group of elements; enumerating it gives its IGroupMembers.</summary>
    public interface IGroup : IDatiTable
    {
        IGroupMember addNew(object item);
        void Remove(IGroupMember m);
    }

    internal class Membro : IGroupMember
    {
        readonly object contenuto;

        internal Membro(object c)
        {
            contenuto = c;
        }

        public object getContenuto()
        {
            return contenuto;
        }
    }

    internal class Gruppo : IGroup
    {
        internal readonly List<IGroupMember> membri = new List<IGroupMember>();

        public IGroupMember addNew(object item)
        {
            Membro m = new Membro(item);
            membri.Add(m);
            return m;
        }

        public void Remove(IGroupMember m)
        {
            membri.Remove(m);
        }

        /// <summary>Enumerates a copy, so removing while enumerating is safe.</summary>
        public IEnumerator GetEnumerator()
        {
            return membri.ToList().GetEnumerator();
        }
    }

    internal static class Gruppi
    {
        /// <summary>The contents of the group that are of type T, in order.</summary>
        internal static List<T> Di<T>(this IGroup g) where T : class
        {
            return g.Cast<IGroupMember>().Select(m => m.getContenuto() as T).Where(x => x != null).ToList();
        }

        internal static void RimuoviContenuto(this IGroup g, object c)
        {
            IGroupMember m = g.Cast<IGroupMember>().FirstOrDefault(x => ReferenceEquals(x.getContenuto(), c));
            if (m != null) g.Remove(m);
        }

        internal static void Ordina(this IGroup g, Comparison<IGroupMember> confronto)
        {
            ((Gruppo)g).membri.Sort(confronto);
        }
    }
}
