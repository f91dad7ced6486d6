// Stand-in for the maker's CAD bridge (namespace Quatania.CADInterfaceMgd): the handles of
// entities and layers of the active drawing. Small working replacement, see README.
using System;
using System.Collections.Generic;
using System.Linq;
using CadStubs;
using Quatania.GenericDatoMgd;

namespace Quatania.CADInterfaceMgd
{
    internal class EntityID : IEntityIDMgd
    {
        protected readonly Entity e;

        protected EntityID(Entity entity)
        {
            e = entity;
        }

        /// <summary>The one handle of an entity, so that handles compare by reference.</summary>
        public static EntityID Of(Entity entity)
        {
            if (entity.Id == null)
            {
                entity.Id = entity.Type == "INSERT" ? new BlockRefID(entity)
                    : entity.Type == "LWPOLYLINE" ? new PolylineID(entity) : new EntityID(entity);
            }
            return (EntityID)entity.Id;
        }

        public Entity Entity { get { return e; } }

        /// <summary>An erased entity keeps a valid handle (it can be restored) until its drawing is closed.</summary>
        public bool IsValid() { return !e.Owner.Closed; }

        public int GetGraphicalType() { return e.GraphicalType; }

        public int GetLayer(ref string layer)
        {
            layer = e.Layer;
            return 1;
        }

        public int GetXData(string appName, CADDatoArrayMgd dati)
        {
            List<object> values;
            if (!e.XData.TryGetValue(appName, out values))
            {
                return 0;
            }
            foreach (object v in values)
            {
                dati.AddValore(v is string ? 1000 : v is int ? 1070 : 1040, v);
            }
            return values.Count;
        }

        public int GetDato(CADDatoArrayMgd dati)
        {
            foreach (CADDatoArrayMgd.CADDato d in dati)
            {
                d.Valore = Valore(d.Codice);
            }
            return 1;
        }

        object Valore(int codice)
        {
            object v;
            if (codice >= 10201 && codice <= 10203 && !e.Codes.ContainsKey(codice))
            {
                Layer l = CADFactoryMgd.CADFactory.Drawing.FindLayer(e.Layer);
                int[] rgb = e.Codes.ContainsKey(62) ? Drawing.AciRgb((int)e.Codes[62]) : new[] { l.R, l.G, l.B };
                return rgb[codice - 10201];
            }
            if (codice == 10 && e.Vertexes.Count > 0)
            {
                return e.Vertexes[0];
            }
            return e.Codes.TryGetValue(codice, out v) ? v : null;
        }

        public int SetDato(CADDatoArrayMgd dati)
        {
            foreach (CADDatoArrayMgd.CADDato d in dati)
            {
                if (d.Codice == 8)
                {
                    CADFactoryMgd.CADFactory.Drawing.GetOrAddLayer(d.GetStringa());
                }
                e.Codes[d.Codice] = d.Valore;
            }
            return 1;
        }
    }

    internal class BlockRefID : EntityID, IBlockRefIDMgd
    {
        public BlockRefID(Entity entity) : base(entity)
        {
        }

        CadStubs.Attribute Find(string tag)
        {
            return e.Attributes.FirstOrDefault(a => string.Equals(a.Tag, tag, StringComparison.OrdinalIgnoreCase));
        }

        public int GetAttribute(string tag, CADDatoArrayMgd dati)
        {
            CadStubs.Attribute a = Find(tag);
            if (a == null)
            {
                return 0;
            }
            if (dati.GetCount() == 0)
            {
                dati.Add(1);
            }
            dati[0].Valore = a.Value;
            return 1;
        }

        public int GetAttributes(CADDatoArrayMgd dati)
        {
            dati.Clear();
            foreach (CadStubs.Attribute a in e.Attributes)
            {
                dati.AddValore(2, a.Tag);
                dati.AddValore(40, a.Height);
                dati.AddValore(10, a.Position);
            }
            return e.Attributes.Count;
        }

        public int SetAttributes(CADDatoArrayMgd dati)
        {
            CADDatoArrayMgd tags = dati.GetArray(2), altezze = dati.GetArray(40), posizioni = dati.GetArray(10);
            for (int i = 0; i < tags.GetCount(); i++)
            {
                CadStubs.Attribute a = Find(tags[i].GetStringa());
                if (a != null)
                {
                    a.Height = altezze[i].GetDouble();
                    a.Position = posizioni[i].GetPunto();
                }
            }
            return tags.GetCount();
        }

        public int SetAttribute(string tag, CADDatoArrayMgd dati)
        {
            CadStubs.Attribute a = Find(tag);
            if (a == null)
            {
                return 0;
            }
            a.Rgb = new[] { dati.GetArray(10201)[0].GetIntero(), dati.GetArray(10202)[0].GetIntero(), dati.GetArray(10203)[0].GetIntero() };
            return 1;
        }

        /// <summary>The box around the insertion point and the attribute texts.</summary>
        public int GetGeomExtents(out Point3DMgd min, out Point3DMgd max)
        {
            Point3DMgd p = (Point3DMgd)e.Codes[10];
            min = new Point3DMgd(p.x, p.y, p.z);
            max = new Point3DMgd(p.x, p.y, p.z);
            foreach (CadStubs.Attribute a in e.Attributes)
            {
                min.x = Math.Min(min.x, a.Position.x);
                min.y = Math.Min(min.y, a.Position.y);
                max.x = Math.Max(max.x, a.Position.x + a.Height * Math.Max(1, a.Value.Length));
                max.y = Math.Max(max.y, a.Position.y + a.Height);
            }
            return 1;
        }
    }

    internal class PolylineID : EntityID, IPolylineIDMgd
    {
        public PolylineID(Entity entity) : base(entity)
        {
        }

        public int GetVertexes(CADDatoArrayMgd dati)
        {
            CADDatoArrayMgd vertici = new CADDatoArrayMgd();
            for (int i = 0; i < e.Vertexes.Count; i++)
            {
                vertici.Add(i, e.Vertexes[i]);
            }
            if (dati.GetCount() == 0)
            {
                dati.Add(10);
            }
            dati[0].Valore = vertici;
            return e.Vertexes.Count;
        }
    }

    internal class LayerID : ILayerIDMgd
    {
        readonly Layer l;

        public LayerID(Layer layer)
        {
            l = layer;
        }

        public int GetDato(CADDatoArrayMgd dati)
        {
            foreach (CADDatoArrayMgd.CADDato d in dati)
            {
                switch (d.Codice)
                {
                    case 2: d.Valore = l.Name; break;
                    case 10201: d.Valore = l.R; break;
                    case 10202: d.Valore = l.G; break;
                    case 10203: d.Valore = l.B; break;
                    case 10208: d.Valore = l.Off; break;
                    case 10209: d.Valore = l.Frozen; break;
                }
            }
            return 1;
        }

        /// <summary>Code 2 renames the layer, and the entities on it follow.</summary>
        public int SetDato(CADDatoArrayMgd dati)
        {
            Drawing dwg = CADFactoryMgd.CADFactory.Drawing;
            foreach (CADDatoArrayMgd.CADDato d in dati)
            {
                switch (d.Codice)
                {
                    case 2:
                        if (dwg.FindLayer(d.GetStringa()) != null)
                        {
                            return 0;
                        }
                        foreach (Entity e in dwg.Entities.Where(x => string.Equals(x.Layer, l.Name, StringComparison.OrdinalIgnoreCase)))
                        {
                            e.Layer = d.GetStringa();
                        }
                        l.Name = d.GetStringa();
                        break;
                    case 10201: l.R = d.GetIntero(); break;
                    case 10202: l.G = d.GetIntero(); break;
                    case 10203: l.B = d.GetIntero(); break;
                    case 10208: l.Off = d.GetIntero(); break;
                    case 10209: l.Frozen = d.GetIntero(); break;
                }
            }
            return 1;
        }
    }
}
