// Stand-in for the maker's CAD bridge (namespaces Quatania.CADFactoryMgd and
// Quatania.CADInterfaceMgd): the three utility services, working on the drawing of the active
// document. Small working replacement, see README.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using CadStubs;
using Quatania.CADInterfaceMgd;
using Quatania.GenericDatoMgd;

namespace Quatania.CADFactoryMgd
{
    public static class CADFactory
    {
        static readonly Utils utils = new Utils();

        public static IGeneralUtilsMgd GetGeneralUtils() { return utils; }
        public static IEntityUtilsMgd GetEntityUtils() { return utils; }
        public static ITableUtilsMgd GetTableUtils() { return utils; }

        internal static Drawing Drawing
        {
            get { return Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.Drawing; }
        }
    }

    internal class Utils : IGeneralUtilsMgd, IEntityUtilsMgd, ITableUtilsMgd
    {
        static Drawing Dwg { get { return CADFactory.Drawing; } }

        #region IGeneralUtilsMgd

        public int LockCurDoc(bool lockDoc) { return 1; }

        public int SendToExecute(string cmd)
        {
            Autodesk.AutoCAD.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument.SendStringToExecute(cmd, true, false, true);
            return 1;
        }

        public int UpdateDisplay() { return 1; }

        public int GrDraw(CADDatoArrayMgd vettore, int colore)
        {
            CommandLine.Write(string.Format("GrDraw {0} {1} colour {2}", Entity.Format(vettore[0].Valore), Entity.Format(vettore[1].Valore), colore));
            return 1;
        }

        /// <summary>Reads "x,y[,z]"; an empty or unreadable answer cancels (-1).</summary>
        public int GetPoint(Point3DMgd basePt, string prompt, out Point3DMgd pt)
        {
            pt = null;
            CommandLine.Write(prompt);
            string line = CommandLine.ReadLine();
            double[] v;
            try
            {
                v = (line ?? "").Split(',').Select(s => double.Parse(s.Trim(), CultureInfo.InvariantCulture)).ToArray();
            }
            catch (FormatException)
            {
                return -1;
            }
            if (v.Length < 2 || v.Length > 3)
            {
                return -1;
            }
            pt = new Point3DMgd(v[0], v[1], v.Length > 2 ? v[2] : 0.0);
            return 1;
        }

        public int Prompt(string msg)
        {
            CommandLine.Write(msg);
            return 1;
        }

        #endregion

        #region IEntityUtilsMgd

        /// <summary>
        /// Selects the entities that pass the filter (8 layer, 2 block name, 5020 entity type, other
        /// codes by value; the entries between -4 "&lt;or" and "or&gt;" pass when any of them does).
        /// Mode "_X" is the whole drawing; a null mode is the user's pick, which here takes every
        /// entity that passes.
        /// </summary>
        public int SSGetEntity(CADDatoArrayMgd res, string modo, Point3DMgd pt1, Point3DMgd pt2, CADDatoArrayMgd filtro, int opzioni = 0)
        {
            int n = 0;
            foreach (Entity e in Dwg.Live)
            {
                if (Passa(e, filtro))
                {
                    res.Add(n++, EntityID.Of(e));
                }
            }
            return n;
        }

        static bool Passa(Entity e, CADDatoArrayMgd filtro)
        {
            List<bool> or = null;
            foreach (CADDatoArrayMgd.CADDato d in filtro)
            {
                if (d.Codice == -4)
                {
                    if (d.GetStringa().ToLower() == "<or")
                    {
                        or = new List<bool>();
                    }
                    else if (!or.Contains(true))
                    {
                        return false;
                    }
                    else
                    {
                        or = null;
                    }
                    continue;
                }
                bool ok = string.Equals(Valore(e, d.Codice), d.GetStringa(), StringComparison.OrdinalIgnoreCase);
                if (or != null)
                {
                    or.Add(ok);
                }
                else if (!ok)
                {
                    return false;
                }
            }
            return true;
        }

        static string Valore(Entity e, int codice)
        {
            object v;
            if (codice == 5020 || codice == 0)
            {
                return e.Type;
            }
            return e.Codes.TryGetValue(codice, out v) ? Entity.Format(v) : null;
        }

        public int EraseEntity(IEntityIDMgd id)
        {
            ((EntityID)id).Entity.Erased = true;
            return 1;
        }

        public int DrawEntity(out IEntityIDMgd id, int graphicalType, CADDatoArrayMgd dati)
        {
            Entity e = new Entity(Entity.TypeOf(graphicalType), "0");
            foreach (CADDatoArrayMgd.CADDato d in dati)
            {
                e.Codes[d.Codice] = d.Codice == 8 ? d.GetStringa() : d.Valore;
            }
            id = EntityID.Of(Dwg.Add(e));
            return 1;
        }

        public int DrawPolyline(out IPolylineIDMgd id, int graphicalType, CADDatoArrayMgd dati, CADDatoArrayMgd extra)
        {
            Entity e = new Entity("LWPOLYLINE", "0");
            foreach (CADDatoArrayMgd.CADDato d in dati)
            {
                if (d.Codice == 10)
                {
                    foreach (CADDatoArrayMgd.CADDato v in d.GetArray())
                    {
                        e.Vertexes.Add(v.GetPunto());
                    }
                }
                else
                {
                    e.Codes[d.Codice] = d.Valore;
                }
            }
            e.Codes[30] = e.Vertexes.Count > 0 ? e.Vertexes[0].z : 0.0;
            id = (IPolylineIDMgd)EntityID.Of(Dwg.Add(e));
            return 1;
        }

        #endregion

        #region ITableUtilsMgd

        /// <summary>Table 10051 is the layer table; the names found are added under code 2.</summary>
        public int FindTableRecordsByNamePrefix(CADDatoArrayMgd res, int tableType, string prefix)
        {
            return tableType == 10051 ? FindLayerNamesByNamePrefix(prefix, res, null) : 0;
        }

        public int FindLayerNamesByNamePrefix(string prefix, CADDatoArrayMgd res, Database db)
        {
            int n = 0;
            foreach (Layer l in Dwg.Layers.Where(x => x.Name.StartsWith(prefix, StringComparison.OrdinalIgnoreCase)))
            {
                res.Add(2, l.Name);
                n++;
            }
            return n;
        }

        public int FindLayerByName(out ILayerIDMgd layer, string name, Database db = null)
        {
            Layer l = Dwg.FindLayer(name);
            layer = l == null ? null : new LayerID(l);
            return l == null ? 0 : 1;
        }

        public int AddLayer(out ILayerIDMgd layer, string name, CADDatoArrayMgd dati = null, Database db = null)
        {
            layer = new LayerID(Dwg.GetOrAddLayer(name));
            if (dati != null)
            {
                layer.SetDato(dati);
            }
            return 1;
        }

        #endregion
    }
}
