// Stand-in for the CAD program's drawing database: the layer table and the entities of one
// document, kept in memory and read from an ASCII DXF file. It is not the maker's API; the
// bridge (Quatania.CADInterfaceMgd) works on it. Plain stand-in of a host, see README.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Quatania.GenericDatoMgd;

namespace CadStubs
{
    public class Layer
    {
        public string Name;
        public int R = 255, G = 255, B = 255;
        /// <summary>10208: 1 when the layer is off. 10209: 1 when it is frozen.</summary>
        public int Off, Frozen;
    }

    public class Attribute
    {
        public string Tag = "", Value = "";
        public double Height = 1.0;
        public Point3DMgd Position = new Point3DMgd();
        public int[] Rgb;
    }

    public class Entity
    {
        public const int POINT = 10032, LINE = 10021, POLYLINE = 10023, TEXT = 10034, INSERT = 10004, FACE = 10016;
        static readonly Dictionary<string, int> types = new Dictionary<string, int>
        {
            { "POINT", POINT }, { "LINE", LINE }, { "LWPOLYLINE", POLYLINE }, { "TEXT", TEXT }, { "INSERT", INSERT }, { "3DFACE", FACE }
        };

        public string Handle;
        public string Type;
        /// <summary>Group codes: 8 layer, 2 block name, 10-13 points, 30 polyline elevation, 40 height,
        /// 41 scale, 50 angle (radians), 62 colour index, 10201-10203 RGB, 10500 text.</summary>
        public readonly Dictionary<int, object> Codes = new Dictionary<int, object>();
        public readonly List<Point3DMgd> Vertexes = new List<Point3DMgd>();
        public readonly List<Attribute> Attributes = new List<Attribute>();
        /// <summary>Application name to its values, in order.</summary>
        public readonly Dictionary<string, List<object>> XData = new Dictionary<string, List<object>>(StringComparer.OrdinalIgnoreCase);
        public bool Erased;
        internal Drawing Owner;
        internal object Id;

        public Entity(string type, string layer)
        {
            Type = type;
            Codes[8] = layer;
        }

        /// <summary>The bridge's handle of this entity.</summary>
        public Quatania.CADInterfaceMgd.IEntityIDMgd ID
        {
            get { return Quatania.CADInterfaceMgd.EntityID.Of(this); }
        }

        public string Layer
        {
            get { return (string)Codes[8]; }
            set { Codes[8] = value; }
        }

        public int GraphicalType
        {
            get { int t; return types.TryGetValue(Type, out t) ? t : 0; }
        }

        public static string TypeOf(int graphicalType)
        {
            return types.First(p => p.Value == graphicalType).Key;
        }

        public string Describe()
        {
            string s = Handle + " " + Type;
            foreach (var c in Codes.OrderBy(p => p.Key == 8 ? -1 : p.Key))
            {
                s += " " + c.Key + "=" + Format(c.Value);
            }
            if (Vertexes.Count > 0)
            {
                s += " vertexes=" + string.Join(";", Vertexes.Select(Format));
            }
            foreach (Attribute a in Attributes)
            {
                s += " " + a.Tag + "=\"" + a.Value + "\"@" + Format(a.Position) + "h" + Format(a.Height);
                if (a.Rgb != null)
                {
                    s += " rgb=" + string.Join(",", a.Rgb);
                }
            }
            foreach (var x in XData)
            {
                s += " xdata " + x.Key + "=" + string.Join(",", x.Value.Select(Format));
            }
            return s;
        }

        public static string Format(object v)
        {
            Point3DMgd p = v as Point3DMgd;
            if (p != null)
            {
                return Format(p.x) + "," + Format(p.y) + "," + Format(p.z);
            }
            return Convert.ToString(v is double ? Math.Round((double)v, 4) : v, CultureInfo.InvariantCulture);
        }
    }

    public class Drawing
    {
        /// <summary>True once the document of the drawing is closed.</summary>
        public bool Closed;
        public readonly List<Layer> Layers = new List<Layer>();
        public readonly List<Entity> Entities = new List<Entity>();
        /// <summary>Raised for every entity added to the drawing after it was loaded.</summary>
        public event Action<Entity> EntityAdded;
        int nextHandle = 0x100;

        public Drawing()
        {
            GetOrAddLayer("0");
        }

        public IEnumerable<Entity> Live
        {
            get { return Entities.Where(e => !e.Erased).ToList(); }
        }

        public Layer FindLayer(string name)
        {
            return Layers.FirstOrDefault(l => string.Equals(l.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        public Layer GetOrAddLayer(string name)
        {
            Layer l = FindLayer(name);
            if (l == null)
            {
                l = new Layer { Name = name };
                Layers.Add(l);
            }
            return l;
        }

        public Entity Find(string handle)
        {
            return Entities.FirstOrDefault(e => string.Equals(e.Handle, handle, StringComparison.OrdinalIgnoreCase));
        }

        public Entity Add(Entity e)
        {
            if (string.IsNullOrEmpty(e.Handle))
            {
                e.Handle = (nextHandle++).ToString("X");
            }
            GetOrAddLayer(e.Layer);
            e.Owner = this;
            Entities.Add(e);
            if (EntityAdded != null)
            {
                EntityAdded(e);
            }
            return e;
        }

        public List<string> Describe()
        {
            var lines = Layers.Select(l => string.Format("LAYER {0} rgb={1},{2},{3} off={4} frozen={5}", l.Name, l.R, l.G, l.B, l.Off, l.Frozen)).ToList();
            lines.AddRange(Live.Select(e => e.Describe()));
            return lines;
        }

        /// <summary>
        /// Reads an ASCII DXF file: the LAYER table (name, colour 62 or 420, off when the colour is
        /// negative, frozen flag 70) and the POINT, LINE, 3DFACE, LWPOLYLINE (elevation 38), TEXT
        /// and INSERT entities, with the ATTRIBs of an INSERT and the 1001 xdata of each.
        /// </summary>
        public static Drawing Load(string path)
        {
            var d = new Drawing();
            string[] lines = File.ReadAllLines(path);
            var pairs = new List<KeyValuePair<int, string>>();
            for (int i = 0; i + 1 < lines.Length; i += 2)
            {
                pairs.Add(new KeyValuePair<int, string>(int.Parse(lines[i].Trim()), lines[i + 1].Trim()));
            }
            string section = "";
            Entity lastInsert = null;
            for (int i = 0; i < pairs.Count; i++)
            {
                if (pairs[i].Key != 0)
                {
                    continue;
                }
                int end = i + 1;
                while (end < pairs.Count && pairs[end].Key != 0)
                {
                    end++;
                }
                var rec = pairs.GetRange(i + 1, end - i - 1);
                string kind = pairs[i].Value;
                if (kind == "SECTION")
                {
                    section = rec.Count > 0 ? rec[0].Value : "";
                }
                else if (section == "TABLES" && kind == "LAYER" && rec.Any(p => p.Key == 2))
                {
                    ReadLayer(d, rec);
                }
                else if (section == "ENTITIES" && kind == "ATTRIB" && lastInsert != null)
                {
                    // An attribute keeps only its tag, value, height and position. Its own layer,
                    // colour, rotation and alignment point in the DXF are not read.
                    lastInsert.Attributes.Add(new Attribute
                    {
                        Tag = Text(rec, 2, ""),
                        Value = Text(rec, 1, ""),
                        Height = Number(rec, 40, 1.0),
                        Position = Point(rec, 10)
                    });
                }
                else if (section == "ENTITIES" && kind != "SEQEND" && kind != "ENDSEC")
                {
                    Entity e = ReadEntity(kind, rec);
                    if (e != null)
                    {
                        d.Add(e);
                        lastInsert = kind == "INSERT" ? e : null;
                    }
                }
            }
            return d;
        }

        static void ReadLayer(Drawing d, List<KeyValuePair<int, string>> rec)
        {
            Layer l = d.GetOrAddLayer(Text(rec, 2, "0"));
            int aci = (int)Number(rec, 62, 7);
            int[] rgb = AciRgb(Math.Abs(aci));
            if (rec.Any(p => p.Key == 420))
            {
                int tc = (int)Number(rec, 420, 0);
                rgb = new[] { (tc >> 16) & 255, (tc >> 8) & 255, tc & 255 };
            }
            l.R = rgb[0];
            l.G = rgb[1];
            l.B = rgb[2];
            l.Off = aci < 0 ? 1 : 0;
            l.Frozen = ((int)Number(rec, 70, 0) & 1) != 0 ? 1 : 0;
        }

        static Entity ReadEntity(string kind, List<KeyValuePair<int, string>> rec)
        {
            if (!new[] { "POINT", "LINE", "3DFACE", "LWPOLYLINE", "TEXT", "INSERT" }.Contains(kind))
            {
                return null;
            }
            var e = new Entity(kind, Text(rec, 8, "0"));
            e.Handle = Text(rec, 5, null);
            int x = rec.FindIndex(p => p.Key == 1001);
            var main = x < 0 ? rec : rec.GetRange(0, x);
            if (kind == "LWPOLYLINE")
            {
                e.Codes[30] = Number(main, 38, Number(main, 30, 0));
                for (int i = 0; i < main.Count; i++)
                {
                    if (main[i].Key == 10)
                    {
                        // Only x (code 10) and the pair right after it, taken as y, are read for
                        // each vertex; z is the elevation. Bulges (42) and widths (40, 41) are
                        // dropped, so arc segments of a DXF polyline come in as straight ones,
                        // unlike AutoCAD.
                        e.Vertexes.Add(new Point3DMgd(Num(main[i].Value), Num(main[i + 1].Value), (double)e.Codes[30]));
                    }
                }
            }
            else
            {
                foreach (int c in new[] { 10, 11, 12, 13 })
                {
                    if (main.Any(p => p.Key == c))
                    {
                        e.Codes[c] = Point(main, c);
                    }
                }
            }
            if (kind == "TEXT")
            {
                // Only the height and the string are kept for a TEXT. The justification codes 72
                // and 73, which AutoCAD applies, are dropped.
                e.Codes[40] = Number(main, 40, 1.0);
                e.Codes[10500] = Text(main, 1, "");
            }
            if (kind == "INSERT")
            {
                e.Codes[2] = Text(main, 2, "");
                e.Codes[41] = new Point3DMgd(Number(main, 41, 1), Number(main, 42, 1), Number(main, 43, 1));
            }
            if (main.Any(p => p.Key == 50))
            {
                e.Codes[50] = Number(main, 50, 0) * Math.PI / 180.0;
            }
            if (main.Any(p => p.Key == 62))
            {
                e.Codes[62] = (int)Number(main, 62, 0);
            }
            string app = null;
            for (int i = x < 0 ? rec.Count : x; i < rec.Count; i++)
            {
                if (rec[i].Key == 1001)
                {
                    app = rec[i].Value;
                    e.XData[app] = new List<object>();
                }
                else if (rec[i].Key >= 1040 && rec[i].Key <= 1042)
                {
                    e.XData[app].Add(Num(rec[i].Value));
                }
                else if (rec[i].Key >= 1060 && rec[i].Key <= 1071)
                {
                    e.XData[app].Add(int.Parse(rec[i].Value, CultureInfo.InvariantCulture));
                }
                else
                {
                    // Every xdata value outside the real and integer ranges is stored as a string.
                    // This covers the control strings of 1002 and the 1010/1020/1030 point
                    // coordinates, which come in one by one as text. AutoCAD gives each point as a
                    // single typed value.
                    e.XData[app].Add(rec[i].Value);
                }
            }
            return e;
        }

        static string Text(List<KeyValuePair<int, string>> rec, int code, string def)
        {
            foreach (var p in rec)
            {
                if (p.Key == code) return p.Value;
            }
            return def;
        }

        static double Number(List<KeyValuePair<int, string>> rec, int code, double def)
        {
            string s = Text(rec, code, null);
            return s == null ? def : Num(s);
        }

        static double Num(string s)
        {
            return double.Parse(s, CultureInfo.InvariantCulture);
        }

        static Point3DMgd Point(List<KeyValuePair<int, string>> rec, int code)
        {
            return new Point3DMgd(Number(rec, code, 0), Number(rec, code + 10, 0), Number(rec, code + 20, 0));
        }

        /// <summary>The first nine colours of the CAD colour index; the others are taken as white.</summary>
        public static int[] AciRgb(int aci)
        {
            int[][] t =
            {
                new[] { 255, 0, 0 }, new[] { 255, 255, 0 }, new[] { 0, 255, 0 }, new[] { 0, 255, 255 }, new[] { 0, 0, 255 },
                new[] { 255, 0, 255 }, new[] { 255, 255, 255 }, new[] { 128, 128, 128 }, new[] { 192, 192, 192 }
            };
            // The index values 0 and 256 also give white here, while in AutoCAD and DXF they mean
            // the colour of the block and the colour of the layer. So an entity with code 62 set
            // to 256 is read as white by the bridge instead of taking its layer's colour.
            return aci >= 1 && aci <= 9 ? t[aci - 1] : t[6];
        }
    }
}
