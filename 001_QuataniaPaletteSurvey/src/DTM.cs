/*
 * Builds and maintains a terrain model's drawing content through the CAD wrapper's factory
 * utilities. It colours, toggles and lists layers by suffix, erases 3D faces, and selects, labels
 * and deletes contour polylines with their elevation texts. It also generates contours from an
 * external calculation and imports the resulting shapefile. UtilityDTM holds the static entry
 * points, and many of them wrap their CAD edits between LockCurDoc(true) and LockCurDoc(false). A
 * contour layer family is a base name plus base+"A", base+"-ELEV" and base+"A-ELEV". ContornoDTM
 * loads selected 3D faces into TriangManager, which finds the edges used by only one face and
 * chains them into boundary polylines.
 */
namespace Quatania.PaletteSurvey
{
    using Quatania.CADInterfaceMgd;
    using Quatania.GenericDatoMgd;

    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// Stateless entry points that work on whichever document is current; each call fetches its
    /// utility objects fresh from CADFactoryMgd.CADFactory.
    /// </summary>
    public static class UtilityDTM
    {
        public static double ZMIN = -99999.999;
        /// <summary>
        /// Creates the layer with the given RGB colour, or recolours it if a layer of that name
        /// already exists, so repeated calls never fail on an existing name.
        /// </summary>
        public static void AddLayer(string layer, Color color)
        {
            CADFactoryMgd.CADFactory.GetGeneralUtils().LockCurDoc(true);
            ITableUtilsMgd tableUtilsMgd = CADFactoryMgd.CADFactory.GetTableUtils();
            // Colour is passed as three channel codes (10201 red, 10202 green, 10203 blue), the
            // same codes GetLayerColor reads back; the order they are added in does not matter
            // because each value is keyed by its code.
            CADDatoArrayMgd caddatos = new CADDatoArrayMgd();
            caddatos.Add(10203, color.B);
            caddatos.Add(10202, color.G);
            caddatos.Add(10201, color.R);
            ILayerIDMgd layerid = null;
            // A positive result means the layer was found and layerid is usable; zero or less
            // sends control to creation, which also fills layerid.
            if (tableUtilsMgd.FindLayerByName(out layerid, layer, null) > 0)
            {
                layerid.SetDato(caddatos);
            }
            else
            {
                tableUtilsMgd.AddLayer(out layerid, layer, caddatos, null);
            }
            CADFactoryMgd.CADFactory.GetGeneralUtils().LockCurDoc(false);
        }
        /// <summary>
        /// Unlike AddLayer, a missing layer is left absent: the call only locks and unlocks the
        /// document and changes nothing.
        /// </summary>
        public static void ChangeDTMLayerColor(string layer, Color color)
        {
            ITableUtilsMgd tableUtilsMgd = CADFactoryMgd.CADFactory.GetTableUtils();
            IGeneralUtilsMgd generalUtilsMgd = CADFactoryMgd.CADFactory.GetGeneralUtils();
            generalUtilsMgd.LockCurDoc(true);
            ILayerIDMgd layerid = null;
            if (tableUtilsMgd.FindLayerByName(out layerid, layer, null) > 0)
            {
                CADDatoArrayMgd caddatos = new CADDatoArrayMgd();
                caddatos.Add(10203, color.B);
                caddatos.Add(10202, color.G);
                caddatos.Add(10201, color.R);
                layerid.SetDato(caddatos);
            }
            generalUtilsMgd.LockCurDoc(false);
        }
        /// <summary>
        /// Erases every 3DFACE on the given layer; other entity types on that layer stay.
        /// </summary>
        public static void EraseDTM(string layer)
        {
            IGeneralUtilsMgd generalUtilsMgd = CADFactoryMgd.CADFactory.GetGeneralUtils();
            IEntityUtilsMgd entityUtilsMgd = CADFactoryMgd.CADFactory.GetEntityUtils();
            generalUtilsMgd.LockCurDoc(true);
            CADDatoArrayMgd filtro = new CADDatoArrayMgd();
            // Code 8 restricts the selection to the layer name and code 5020 to the entity type,
            // so both must hold for an entity to be picked.
            filtro.Add(8, layer);
            filtro.Add(5020, "3DFACE");
            CADDatoArrayMgd res = new CADDatoArrayMgd();
            int cnt = entityUtilsMgd.SSGetEntity(res, "_X", null, null, filtro, 10000);
            // With no match the document is still unlocked below, because the unlock sits outside
            // this branch.
            if (cnt > 0)
            {
                foreach (CADDatoArrayMgd.CADDato dato in res)
                {
                    entityUtilsMgd.EraseEntity(dato.GetEntityID());
                }
            }
            generalUtilsMgd.LockCurDoc(false);
        }

        /// <summary>
        /// Appends, without clearing the list first, the base name of each layer whose name ends
        /// with "-DTM" in any letter case; for example "Site-dtm" yields "Site".
        /// </summary>
        public static void LoadElencoDTM(ref List<string> list)
        {
            ITableUtilsMgd tableUtilsMgd = CADFactoryMgd.CADFactory.GetTableUtils();
            CADDatoArrayMgd res = new CADDatoArrayMgd();
            // An empty prefix asks for every layer name in the table, and the suffix test below
            // does the filtering.
            int cnt = tableUtilsMgd.FindLayerNamesByNamePrefix("", res, null);
            if (cnt > 0)
            {
                for (int i = 0; i < res.GetCount(); i++)
                {
                    string layer = res[i].GetStringa();
                    if (layer.ToUpper().EndsWith("-DTM"))
                    {
                        // Dropping the last four characters removes exactly the "-DTM" suffix,
                        // since the test above guarantees it is there.
                        string BaseLayer = layer.Substring(0, layer.Length - 4);
                        list.Add(BaseLayer);
                    }
                }
            }
        }
        /// <summary>
        /// Same scan as LoadElencoDTM but for the "-ISO" suffix; "Hill-ISO" adds "Hill" and
        /// "HILL-iso" adds "HILL".
        /// </summary>
        public static void LoadElencoISO(ref List<string> list)
        {
            ITableUtilsMgd tableUtilsMgd = CADFactoryMgd.CADFactory.GetTableUtils();
            CADDatoArrayMgd res = new CADDatoArrayMgd();
            int cnt = tableUtilsMgd.FindLayerNamesByNamePrefix("", res, null);
            if (cnt > 0)
            {
                for (int i = 0; i < res.GetCount(); i++)
                {
                    string layer = res[i].GetStringa();
                    if (layer.ToUpper().EndsWith("-ISO"))
                    {
                        string BaseLayer = layer.Substring(0, layer.Length - 4);
                        list.Add(BaseLayer);
                    }
                }
            }
        }

        /// <summary>
        /// Collects the contour polylines of a layer family into res and reports the lowest and
        /// highest of their first data values, which QuotaIsoipse later writes as label text.
        /// </summary>
        public static void SelectIsoipse(string layer, ref CADDatoArrayMgd res, out double qmin, out double qmax)
        {
            // Both outputs start at 0 so they are defined even when the selection finds nothing.
            qmin = 0;
            qmax = 0;
            
            var lay = layer;
            var layA = layer + "A";
            var qot = layer + "-ELEV";
            var qotA = layA + "-ELEV";

            IEntityUtilsMgd entityUtilsMgd = CADFactoryMgd.CADFactory.GetEntityUtils();
            CADDatoArrayMgd filtro = new CADDatoArrayMgd();

            // The -4 markers open and close an OR group, so an entity matches if it sits on any
            // one of the four family layers rather than all of them.
            filtro.Add(-4, "<or");
            filtro.Add(8, lay);
            filtro.Add(8, layA);
            filtro.Add(8, qot);
            filtro.Add(8, qotA);
            filtro.Add(-4, "or>");

            CADDatoArrayMgd resAll = new CADDatoArrayMgd();
            int cnt = entityUtilsMgd.SSGetEntity(resAll, "_X", null, null, filtro, 10001);

            if(cnt > 0)
            {
                var allQ = new List<double>();
                // j numbers only the accepted polylines, so res is keyed 0,1,2... in selection
                // order with no gaps left by texts or other entities.
                int j = 0;
                foreach (object obj in resAll)
                {
                    var id = ((CADDatoArrayMgd.CADDato)obj).GetEntityID();
                    if(id.GetGraphicalType() == (int)GraphicalTypeMgd.Polyline)
                    {
                        res.Add(j, id);

                        var dati = new CADDatoArrayMgd(30);
                        id.GetDato(dati);
                        
                        // The first value read back from each polyline is the one collected; with
                        // values 100, 105 and 110 the result is qmin 100 and qmax 110.
                        allQ.Add(dati[0].GetDouble());
                        j++;
                    }
                }
                // Both stay 0 when the selection finds entities but none of them is a polyline.
                if (allQ.Count > 0)
                {
                    qmin = allQ.Min();
                    qmax = allQ.Max();
                }
            }
        }

        /// <summary>
        /// Removes a contour family: polylines are erased only from the base and "A" layers, texts
        /// only from the two "-ELEV" layers, and any other pairing or entity type is kept.
        /// </summary>
        public static void DeleteIsoipse(string layer)
        {
            var lay = layer;
            var layA = layer + "A";
            var qot = layer + "-ELEV";
            var qotA = layA + "-ELEV";

            IEntityUtilsMgd entityUtilsMgd = CADFactoryMgd.CADFactory.GetEntityUtils();
            CADDatoArrayMgd filtro = new CADDatoArrayMgd();

            filtro.Add(-4, "<or");
            filtro.Add(8, lay);
            filtro.Add(8, layA);
            filtro.Add(8, qot);
            filtro.Add(8, qotA);
            filtro.Add(-4, "or>");

            CADDatoArrayMgd res = new CADDatoArrayMgd();
            int cnt = entityUtilsMgd.SSGetEntity(res, "_X", null, null, filtro, 10000);

            if (cnt > 0)
            {
                foreach (CADDatoArrayMgd.CADDato dato in res)
                {
                    var id = dato.GetEntityID();
                    if(id.GetGraphicalType() == (int) GraphicalTypeMgd.Polyline)
                    {
                        var layerd = "";
                        id.GetLayer(ref layerd);
                        // The layer is checked again per entity because the OR selection returns
                        // all four layers together, and the type decides which pair of names is
                        // allowed.
                        if(layerd == lay || layerd == layA)
                        {
                            entityUtilsMgd.EraseEntity(id);
                        }
                    }
                    else if (id.GetGraphicalType() == (int)GraphicalTypeMgd.Text)
                    {
                        var layerd = "";
                        id.GetLayer(ref layerd);
                        if (layerd == qot || layerd == qotA)
                        {
                            entityUtilsMgd.EraseEntity(id);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Returns whether the layer is visible, judged by the flags at codes 10209 and 10208 both
        /// being 0, and optionally changes them afterwards.
        /// </summary>
        public static bool IsLayerOn(string layer, int setOn = -1)
        {
            // A missing layer returns false without touching anything, after first unlocking the
            // document so it is not left locked.
            bool isOn = true;
            CADFactoryMgd.CADFactory.GetGeneralUtils().LockCurDoc(true);
            ITableUtilsMgd tableUtilsMgd = CADFactoryMgd.CADFactory.GetTableUtils();
            CADDatoArrayMgd caddatos = new CADDatoArrayMgd();
            ILayerIDMgd layerid = null;
            if (tableUtilsMgd.FindLayerByName(out layerid, layer, null) <= 0)
            {
                CADFactoryMgd.CADFactory.GetGeneralUtils().LockCurDoc(false);
                return false;
            }
            else
            {
                caddatos.Add(10209);
                caddatos.Add(10208);
                layerid.GetDato(caddatos);
                // The layer counts as on only when both flags are zero; a nonzero value in either
                // one reports it as off.
                if (caddatos[0].GetIntero() == 0 && caddatos[1].GetIntero() == 0)
                {
                    isOn = true;
                }
                else
                {
                    isOn = false;
                }
                // setOn -1 (the default) only queries; 0 writes 1 to both flags to turn the layer
                // off, and any positive value writes 0 to turn it on. The return value is the
                // state before this change, so IsLayerOn("X", 0) on a visible layer returns true
                // and then hides it.
                if(setOn > -1)
                {
                    int valOff = 0;
                    if( setOn == 0)
                    {
                        valOff = 1;
                    }
                    caddatos[0].Set (valOff);
                    caddatos[1].Set(valOff);
                    layerid.SetDato(caddatos);
                }
            }
            CADFactoryMgd.CADFactory.GetGeneralUtils().LockCurDoc(false);
            return isOn;
        }
        /// <summary>
        /// Reads the layer's RGB from the same channel codes AddLayer writes. Returns
        /// Color.Transparent when the layer is missing.
        /// </summary>
        public static Color GetLayerColor(string layer)
        {
            Color col = Color.Transparent;

            CADFactoryMgd.CADFactory.GetGeneralUtils().LockCurDoc(true);
            ITableUtilsMgd tableUtilsMgd = CADFactoryMgd.CADFactory.GetTableUtils();
            CADDatoArrayMgd caddatos = new CADDatoArrayMgd();
            ILayerIDMgd layerid = null;
            if (tableUtilsMgd.FindLayerByName(out layerid, layer, null) <= 0)
            {
                CADFactoryMgd.CADFactory.GetGeneralUtils().LockCurDoc(false);
                return col;
            }
            else
            {
                caddatos.Add(10201);
                caddatos.Add(10202);
                caddatos.Add(10203);
                layerid.GetDato(caddatos);
                int r = caddatos[0].GetIntero();
                int g = caddatos[1].GetIntero();
                int b = caddatos[2].GetIntero();
                // FromArgb with three components gives an opaque colour; a component outside 0 to
                // 255 makes it throw, and the document would then stay locked.
                col = Color.FromArgb(r,g,b);
            }
            CADFactoryMgd.CADFactory.GetGeneralUtils().LockCurDoc(false);
            return col;
        }

        /// <summary>
        /// Rewrites the elevation labels on a layer: every existing text there is erased, then one
        /// rotated text is placed near the middle of each polyline in ids, so repeated calls
        /// replace labels rather than stack them.
        /// </summary>
        public static void QuotaIsoipse(CADDatoArrayMgd ids, string layer, double ht)
        {
            IEntityUtilsMgd entityUtilsMgd = CADFactoryMgd.CADFactory.GetEntityUtils();
            CADFactoryMgd.CADFactory.GetGeneralUtils().LockCurDoc(true);

            var filtro = new CADDatoArrayMgd();
            filtro.Add(8, layer);
            CADDatoArrayMgd res = new CADDatoArrayMgd();
            // The count is not needed because iterating an empty result simply does nothing.
            int cnt = entityUtilsMgd.SSGetEntity(res, "_X", null, null, filtro, 10000);
            foreach(var obj in res)
            {
                var id = ((CADDatoArrayMgd.CADDato)obj).GetEntityID();
                if (id.GetGraphicalType() == (int)GraphicalTypeMgd.Text)
                {
                    entityUtilsMgd.EraseEntity(id);
                }
            }

            // CREA LAYER ESITO
            ILayerIDMgd layerid =null;
            // Called after the erase so the labels have a layer to go on.
            CADFactoryMgd.CADFactory.GetTableUtils().AddLayer(out layerid, layer, new CADDatoArrayMgd());

            foreach (var obj in ids)
            {
                // Each entry of ids is cast to a polyline, so ids is expected to hold only
                // polylines, as SelectIsoipse produces.
                var id = (IPolylineIDMgd)((CADDatoArrayMgd.CADDato)obj).GetEntityID();
                CADDatoArrayMgd verties = new CADDatoArrayMgd(10);
                id.GetVertexes(verties);
                if(verties.GetCount() == 0)
                {
                    // A polyline with no vertices gets no label; the later ones still do.
                    continue;
                }
                var vers = verties[0].GetArray();
                var nVers = vers.GetCount();
                // At least three vertices are required so that h4+1 stays in range: with 3
                // vertices h4 is 1 and vertices 1 and 2 are used, and with 4 vertices h4 is 2 and
                // vertices 2 and 3 are used. Two-vertex polylines get no label.
                if (nVers > 2)
                {
                    int r;
                    // Only the quotient is used; the remainder just completes the DivRem call.
                    int h4 = Math.DivRem(nVers, 2, out r);

                    var v1 = vers[h4].GetPunto();
                    var v2 = vers[h4 + 1].GetPunto();

                    // The angle of the middle segment is normalised to 0 to 2π, and directions
                    // pointing leftward are turned by π so the text never reads upside down. A
                    // westward segment at π becomes 0, and one at 100° becomes -80°.
                    double ang = Math.Atan2(v2.y - v1.y, v2.x - v1.x);
                    if (ang < 0) ang += 2 * Math.PI;
                    if (ang > Math.PI / 2 && ang < 3 * Math.PI / 2)
                        ang -= Math.PI;

                    var quotaa = new CADDatoArrayMgd(30);
                    id.GetDato(quotaa);

                    CADDatoArrayMgd dati = new CADDatoArrayMgd();
                    dati.Add(10, vers[h4].GetPunto());
                    dati.Add(50, ang);
                    dati.Add(40, ht);
                    // The label is the polyline's first data value formatted with the current
                    // culture, so the decimal separator follows the user's settings.
                    dati.Add(10500, quotaa[0].GetDouble().ToString());
                    dati.Add(10216, 5);
                    dati.Add(10213, 1);
                    dati.Add(8, layer);

                    IEntityIDMgd entity = null;
                    entityUtilsMgd.DrawEntity(out entity, (int)GraphicalTypeMgd.Text, dati);
                }
            }
            CADFactoryMgd.CADFactory.GetGeneralUtils().LockCurDoc(false);
        }

        /// <summary>
        /// Runs the external contour calculation on the project folder and imports its shapefile
        /// output onto layer lay.
        /// </summary>
        public static void CreaIsoFromDem(double eq, double tensione, int interpolazione, string lay, TranslationManager diz)
        {
            // The en-US culture makes the numeric settings use a dot as decimal separator whatever
            // the UI culture is, so an interval of 2.5 is passed as "2.5" and never "2,5".
            var ci = new System.Globalization.CultureInfo("en-US");

            WBTManager.WBT.Wm.ISO_interval = eq.ToString(ci);
            WBTManager.WBT.Wm.ISO_smooth = tensione.ToString(ci);
            WBTManager.WBT.Wm.ISO_tolerance = interpolazione.ToString(ci);
            string path = Quatania.ProjectManager.CDProjectManager.Utils().GetCDPath();
            WBTManager.WBT.Wm.SetMainFolder(path);
            WBTManager.WBT.Run(WBTManager.WBT_CALC.ISOIPSE);
            // Only a result of 1 leads on to the import or the message; any other result returns
            // silently from here.
            if (WBTManager.WBT.Result == 1)
            {
                if (System.IO.File.Exists(WBTManager.WBT.Wm.ISO_out) == true)
                {
                    geimp.Program.SilentImportSHP(WBTManager.WBT.Wm.ISO_out, lay);
                }
                else
                {
                    // The calculation reported success but produced no output file, so the user
                    // sees a translated error instead of an import.
                    MessageBox.Show(null, diz.TrMsg("Impossibile disegnare le curve di livello!"), "CIVIL Design");
                }
            }
        }

        /// <summary>
        /// Asks the user to pick 3D faces, derives the outer edges of the surface they form and
        /// draws them on a new layer named after the first face's layer.
        /// </summary>
        public static void ContornoDTM(TranslationManager diz)
        {
            var TM = new TriangManager();

            IEntityUtilsMgd entityUtilsMgd = CADFactoryMgd.CADFactory.GetEntityUtils();
            IGeneralUtilsMgd generalUtilsMgd = CADFactoryMgd.CADFactory.GetGeneralUtils();

            CADDatoArrayMgd filtro = new CADDatoArrayMgd();
            filtro.Add(5020, "3DFACE");

            CADDatoArrayMgd res = new CADDatoArrayMgd();

            generalUtilsMgd.Prompt(diz.TrMsg("\nSelezionare le 3D Facce..."));

            // Unlike the other searches, no selection mode is passed, and the prompt above is
            // shown first so the user makes this selection.
            int cnt = entityUtilsMgd.SSGetEntity(res, null, null, null, filtro, 10000);

            string layer = "";

            if (cnt > 0)
            {
                bool first = true;
                foreach (var obj in res)
                {
                    var id = ((CADDatoArrayMgd.CADDato)obj).GetEntityID();
                    if (first)
                    {
                        // Only the first face's layer names the output layers, so faces picked
                        // from several layers all end up bounded on one "_Bound..." layer.
                        id.GetLayer(ref layer);
                        first = false;
                    }
                    CADDatoArrayMgd da = new CADDatoArrayMgd();
                    // Codes 10 to 13 are the four corners of a 3D face; Triang treats a face whose
                    // fourth corner repeats the first or third as a triangle.
                    da.Add(10);
                    da.Add(11);
                    da.Add(12);
                    da.Add(13);
                    id.GetDato(da);
                    var tri = new Triang(da[0].GetPunto(), da[1].GetPunto(), da[2].GetPunto(), da[3].GetPunto());
                    TM.Faces.Add(tri);
                }

                // CALCOLA CONTORNO
                WaitWnd.WaitWndFun ww = new WaitWnd.WaitWndFun(diz.TrMsg("Calcolo contorni DTM..."));
                var ier = 0;

                // The wait window is closed on both paths, and any exception from CalculateBorder
                // turns into ier 0, which selects the line fallback below.
                try
                {
                    ww.Show();
                    ier = TM.CalculateBorder(false);
                    ww.Close();

                }
                catch
                {
                    ww.Close();
                    MessageBox.Show(null, diz.TrMsg("Errore nella costruzione delle polilinee di contorno!\n\nVerranno disegnate delle linee."), "CIVIL Design", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ier = 0;
                }

                // CalculateBorder returns 1 whenever it finishes, so the polyline branch runs
                // unless it threw.
                if (ier > 0)
                {

                    // CREA LAYER
                    generalUtilsMgd.LockCurDoc(true);
                    ITableUtilsMgd tableUtilsMgd = CADFactoryMgd.CADFactory.GetTableUtils();
                    string layerds = layer + "_BoundPoly";

                    ILayerIDMgd layerid = null;
                    tableUtilsMgd.AddLayer(out layerid, layerds, null);

                    foreach (var l in TM.Borders)
                    {
                        int nn = 0;
                        CADDatoArrayMgd polyVx = new CADDatoArrayMgd();
                        // Vertices are keyed 0,1,2... in the chained order, which gives the
                        // polyline its drawing sequence.
                        l.ForEach(t => polyVx.Add(nn++, t));
                        CADDatoArrayMgd dati = new CADDatoArrayMgd();
                        dati.Add(10, polyVx);
                        dati.Add(8, layerds);       // Layer
                        dati.Add(62, 1);            // Colore Rosso

                        IPolylineIDMgd id = null;
                        entityUtilsMgd.DrawPolyline(out id, 10023, dati, null);
                    }
                    generalUtilsMgd.LockCurDoc(false);
                }
                else
                {
                    // CREA LAYER
                    CADFactoryMgd.CADFactory.GetGeneralUtils().LockCurDoc(true);
                    ITableUtilsMgd tableUtilsMgd = CADFactoryMgd.CADFactory.GetTableUtils();
                    string layerds = layer + "_BoundLines";

                    ILayerIDMgd layerid = null;
                    tableUtilsMgd.AddLayer(out layerid, layerds, null);

                    // On this fallback path each remaining border edge becomes its own two-point
                    // line. If chaining failed part way, edges already moved into a border chain
                    // are no longer in this list.
                    foreach (var l in TM.GetBorderEdges())
                    {
                        CADDatoArrayMgd dati = new CADDatoArrayMgd();
                        dati.Add(10, l.P1);        // p1
                        dati.Add(11, l.P2);        // p2
                        dati.Add(8, layerds);       // Layer
                        dati.Add(62, 1);            // Colore Rosso

                        IEntityIDMgd id = null;
                        entityUtilsMgd.DrawEntity(out id, (int)GraphicalTypeMgd.Line, dati);
                    }
                    CADFactoryMgd.CADFactory.GetGeneralUtils().LockCurDoc(false);
                }
            }
        }
    }
    /// <summary>
    /// Holds the faces of a surface and finds its boundary: edges used by no other face are
    /// collected, then linked end to end into closed or open vertex chains.
    /// </summary>
    public class TriangManager
    {
        /// <summary>
        /// Filled by CalculateBorder; edges are removed as they are chained, so after a successful
        /// run with chaining it holds at most what could not be linked.
        /// </summary>
        List<FaceEdge> BorderEdges = new List<FaceEdge>();

        public List<FaceEdge> GetBorderEdges()
        {
            return this.BorderEdges;
        }

        /// <summary>
        /// Each inner list is one chained boundary, in traversal order, whose vertices are the
        /// edges' shared point objects.
        /// </summary>
        public List<List<Point3DMgd>> Borders { get; set; } = new List<List<Point3DMgd>>();

        /// <summary>
        /// Compares every edge of every face with every edge of every other face, so the work grows
        /// with the square of the face count. linee true stops after finding border edges, and the
        /// method always returns 1 when it completes.
        /// </summary>
        public int CalculateBorder(bool linee)
        {
            foreach(Triang t in Faces)
            {
                foreach(FaceEdge fe in t.Edges)
                {
                    bool found = false;
                    foreach(Triang tt in Faces)
                    {
                        if(tt != t)
                        {
                            foreach (FaceEdge fe2 in tt.Edges)
                            {
                                if(fe.CompareEdge(fe2))
                                {
                                    found = true;
                                    break;
                                }
                            }
                        }
                        // The found flag can only be set by another face, so the outer scan stops
                        // at the first face that shares the edge.
                        if (found && (tt != t))
                            break;
                    }
                    if(!found)
                    {
                        BorderEdges.Add(fe);
                    }
                }
            }
            if(BorderEdges.Count > 0 && !linee)
            {
                // Chaining starts from the first border edge, followed forward from its P2.
                FaceEdge cur = BorderEdges[0];
                var poly = new List<Point3DMgd>();
                poly.Add(cur.P1);
                poly.Add(cur.P2);

                // old is a separate point holding copied coordinates; the edges share their vertex
                // objects, so updating a shared vertex in place would move the surface's geometry.
                var old = new Point3DMgd();
                old.x = cur.P2.x;
                old.y = cur.P2.y;
                old.z = cur.P2.z;

                BorderEdges.Remove(cur);
                // n starts equal to the count and both drop by one whenever an edge is consumed,
                // so the loop goes on while every pass removes an edge. It ends when a chain
                // cannot be extended and at most one edge remains.
                for(int n = BorderEdges.Count; n >= BorderEdges.Count; n--)
                {
                    bool found = false;
                    for(int i = 0; i < BorderEdges.Count; i++)
                    {
                        FaceEdge nex = BorderEdges[i];
                        // An edge may be stored in either direction, so a match at P1 appends P2
                        // and a match at P2 appends P1. Coordinates count as equal within 0.00001
                        // on each axis.
                        if( Math.Abs(nex.P1.x - old.x) < 0.00001 &&
                            Math.Abs(nex.P1.y - old.y) < 0.00001  &&
                            Math.Abs(nex.P1.z - old.z) < 0.00001)
                        {
                            poly.Add(nex.P2);
                            old.x = nex.P2.x;
                            old.y = nex.P2.y;
                            old.z = nex.P2.z;
                            BorderEdges.RemoveAt(i);
                            found = true;
                            break;
                        }
                        else if (Math.Abs(nex.P2.x - old.x) < 0.00001 &&
                            Math.Abs(nex.P2.y - old.y) < 0.00001 &&
                            Math.Abs(nex.P2.z - old.z) < 0.00001)
                        {
                            poly.Add(nex.P1);
                            old.x = nex.P1.x;
                            old.y = nex.P1.y;
                            old.z = nex.P1.z;
                            BorderEdges.RemoveAt(i);
                            found = true;
                            break;
                        }
                    }
                    // No edge touches the current end, so the chain is finished and, if more than
                    // one edge remains, a new chain starts from the first of them.
                    if(!found)
                    {
                        Borders.Add(poly);
                        if(BorderEdges.Count > 1)
                        {
                            poly = new List<Point3DMgd>();
                            poly.Add(BorderEdges[0].P1);
                            poly.Add(BorderEdges[0].P2);
                            old.x = BorderEdges[0].P2.x;
                            old.y = BorderEdges[0].P2.y;
                            old.z = BorderEdges[0].P2.z;
                            BorderEdges.RemoveAt(0);
                        }
                    }
                }
            }
            return 1;
        }

        /// <summary>
        /// Faces are added by the caller before CalculateBorder runs; the border search reads this
        /// list and never changes it.
        /// </summary>
        public List<Triang> Faces { get; set; } = new List<Triang>();
    }
    /// <summary>
    /// One 3D face stored as its own copied corners with three or four edges; a fourth corner equal
    /// to the first or third within 0.00001 reduces it to a triangle.
    /// </summary>
    public class Triang
    {
        Point3DMgd v1 = new Point3DMgd();
        Point3DMgd v2 = new Point3DMgd();
        Point3DMgd v3 = new Point3DMgd();
        Point3DMgd v4 = new Point3DMgd();

        public List<FaceEdge> Edges { get; set; } = new List<FaceEdge>();

        /// <summary>
        /// Coordinates are copied into the face's own point objects, so later changes to the
        /// caller's points do not reach this face.
        /// </summary>
        public Triang(Point3DMgd p1, Point3DMgd p2, Point3DMgd p3, Point3DMgd p4)
        {
            V1.x = p1.x;
            V1.y = p1.y;
            V1.z = p1.z;

            V2.x = p2.x;
            V2.y = p2.y;
            V2.z = p2.z;

            V3.x = p3.x;
            V3.y = p3.y;
            V3.z = p3.z;

            V4.x = p4.x;
            V4.y = p4.y;
            V4.z = p4.z;

            // v4 is set to null only after its values were copied, so the duplicate corner is
            // simply dropped, and edges below close back to v1 from v3.
            if( Math.Abs(v1.x - v4.x) < 0.00001 && Math.Abs(v1.y-v4.y) < 0.00001 && Math.Abs(v1.z-v4.z) < 0.00001)
            {
                v4 = null;
            }
            else if(Math.Abs(v3.x - v4.x) < 0.00001 && Math.Abs(v3.y - v4.y) < 0.00001 && Math.Abs(v3.z - v4.z) < 0.00001)
            {
                v4 = null;
            }

            // Neighbouring edges share the same vertex objects, so edge P2 of one edge is the same
            // instance as P1 of the next.
            Edges.Add(new FaceEdge(ref v1, ref v2));
            Edges.Add(new FaceEdge(ref v2, ref v3));
            if (v4 == null)
            {
                Edges.Add(new FaceEdge(ref v3, ref v1));
            }
            else
            {
                Edges.Add(new FaceEdge(ref v3, ref v4));
                Edges.Add(new FaceEdge(ref v4, ref v1));
            }
        }

        public Point3DMgd V1
        {
            get
            {
                return v1;
            }
            set
            {
                v1 = value;
            }
        }

        public Point3DMgd V2
        {
            get
            {
                return v2;
            }
            set
            {
                v2 = value;
            }
        }

        public Point3DMgd V3
        {
            get
            {
                return v3;
            }
            set
            {
                v3 = value;
            }
        }
        public Point3DMgd V4
        {
            get
            {
                return v4;
            }
            set
            {
                v4 = value;
            }
        }
    }

    /// <summary>
    /// A segment between two corner points of a face, comparable to another segment regardless of
    /// direction.
    /// </summary>
    public class FaceEdge
    {
        /// <summary>
        /// The ref parameters only pass the point references; P1 and P2 then refer to the same
        /// objects the face holds.
        /// </summary>
        public FaceEdge(ref Point3DMgd p1, ref Point3DMgd p2)
        {
            P1 = p1;
            P2 = p2;
        }
        public Point3DMgd P1 { get; set; }
        public Point3DMgd P2 { get; set; }

        /// <summary>
        /// Counts endpoint matches in both orientations and reports a shared edge when exactly two
        /// match. A-B against A-B or B-A gives 2 and is true; an edge sharing one endpoint gives 1
        /// and is false.
        /// </summary>
        public bool CompareEdge(FaceEdge other)
        {
            int count = 0;
            if ( Math.Abs(this.P1.x - other.P1.x) < 0.00001 && Math.Abs(this.P1.y - other.P1.y) < 0.00001 && Math.Abs(this.P1.z - other.P1.z) < 0.00001)
            {
                count++;
            }
            if (Math.Abs(this.P2.x - other.P2.x) < 0.00001 && Math.Abs(this.P2.y - other.P2.y) < 0.00001 && Math.Abs(this.P2.z - other.P2.z) < 0.00001)
            {
                count++;
            }
            if (Math.Abs(this.P1.x - other.P2.x) < 0.00001 && Math.Abs(this.P1.y - other.P2.y) < 0.00001 && Math.Abs(this.P1.z - other.P2.z) < 0.00001)
            {
                count++;
            }
            if (Math.Abs(this.P2.x - other.P1.x) < 0.00001 && Math.Abs(this.P2.y - other.P1.y) < 0.00001 && Math.Abs(this.P2.z - other.P1.z) < 0.00001)
            {
                count++;
            }
            // A count of 2 is required exactly, so two zero-length edges at the same point, which
            // score 4, are not treated as shared.
            if(count == 2)
            {
                return true;
            }
            return false;
        }
    }
}
