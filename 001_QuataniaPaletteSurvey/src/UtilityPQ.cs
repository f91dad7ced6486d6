/*
 * Static helpers that work on the layers named "CD-PX-<name>-<suffix>" and on the "CD-PX-PUNTO"
 * block references placed on them. They list the names in use, show or hide layers, resize or
 * recolor the point blocks, read layer on/off states, rename layers, and measure between two
 * picked points. Each layer name is built by the same string concatenation, so every method must
 * agree on the "CD-PX-" prefix, and LayersStatePQ and ReanamePQ must agree on the six suffixes
 * PUNTO, S, N, Q, C and D. LeggiScala and SciviScala share the static cdpx_set text, and the read
 * must run first because the write edits that cached text rather than the file on disk. Drawing
 * edits are wrapped between LockCurDoc(true) and LockCurDoc(false).
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using Quatania.CADInterfaceMgd;
using Quatania.CADFactoryMgd;
using Quatania.GenericDatoMgd;
using Quatania.ProjectManager;

namespace Quatania.PaletteSurvey
{
    public static class UtilityPQ
    {
        #region Methods

        /// <summary>
        /// Appends to the caller's list the middle part of each table record whose name starts with
        /// "CD-PX-" and ends in "PUNTO". It does not clear the list and does not check for
        /// duplicates. For example, "CD-PX-A1-PUNTO" splits on hyphens into four parts and adds
        /// "A1", while "CD-PX-A-1-PUNTO" splits into five parts and is skipped. If the lookup
        /// returns 0, the list is left unchanged.
        /// </summary>
        public static void LoadElencoPianiQuotati(ref List<string> elencoPianiQuotati)
        {
            ITableUtilsMgd obj = CADFactory.GetTableUtils();
            CADDatoArrayMgd tableRecordNames = new CADDatoArrayMgd();
            if (obj.FindTableRecordsByNamePrefix(tableRecordNames, 10051, "CD-PX-") != 0)
            {
                for (int i = 0; i < tableRecordNames.GetCount(); i++)
                {
                    string text = tableRecordNames[i].GetStringa();
                    int num = text.Length;
                    if (text.Substring(num - 5, 5) == "PUNTO")
                    {
                        string text2 = text;
                        string[] sep = new string[1] { "-" };
                        string[] array = text2.Split(sep, StringSplitOptions.None);
                        if (array.Length == 4)
                        {
                            elencoPianiQuotati.Add(array[2]);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Holds the whole text of the file last read by LeggiScala, kept between calls so
        /// SciviScala can rewrite it. It stays empty until an existing file has been read, and
        /// while it has fewer than eight lines SciviScala writes nothing.
        /// </summary>
        private static string cdpx_set = "";

        public static double LeggiScala(string path)
        {
            double result;
            System.IO.StreamReader streamReader = System.IO.File.Exists(path) ? new System.IO.StreamReader(path) : null;
            if (streamReader != null)
            {
                cdpx_set = streamReader.ReadToEnd();
                streamReader.Close();
                // The file is opened a second time so the line reads start at the top, because
                // ReadToEnd has already consumed the first reader.
                streamReader = new System.IO.StreamReader(path);
                streamReader.ReadLine();
                streamReader.ReadLine();
                streamReader.ReadLine();
                streamReader.ReadLine();
                string scala = streamReader.ReadLine();
                streamReader.Close();
                result = Convert.ToDouble(scala);
            }
            else
            {
                result = 1000.0;
            }
            return result;
        }

        public static void SciviScala(double scala, string path)
        {
            // Both CRLF and bare LF files split into the same lines, with no carriage return left
            // on any of them.
            string[] separator = new string[2] { "\r\n", "\n" };
            // Blank lines are kept, so the indexes below count the lines as LeggiScala reads them.
            string[] array = cdpx_set.TrimEnd('\r', '\n').Split(separator, StringSplitOptions.None);
            if (Enumerable.Count(array) < 8)
            {
                return;
            }
            // The cache is cleared and rebuilt from the edited lines, so after the call it holds
            // exactly the text just written.
            cdpx_set = "";
            // Example: cached lines "a","b","c","d","500","500","g","h" with scala 250 become
            // "a","b","c","d","250","250","g","h". LeggiScala reads back only the fifth of these.
            array[4] = (array[5] = scala.ToString());
            IEnumerator<string> enumerator = ((IEnumerable<string>)array).GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    string current = enumerator.Current;
                    cdpx_set = cdpx_set + current + "\r\n";
                }
            }
            finally
            {
                if (enumerator != null)
                {
                    enumerator.Dispose();
                }
            }
            // The file is overwritten completely with the rebuilt text.
            System.IO.StreamWriter streamWriter = new System.IO.StreamWriter(path);
            if (streamWriter != null)
            {
                streamWriter.Write(cdpx_set);
                streamWriter.Close();
            }
        }

        /// <summary>
        /// Reads the value stored under the project symbol "CDCARHTES" and falls back to 1.8 when
        /// the lookup returns no entries. SetHmm writes to the same symbol name.
        /// </summary>
        public static double GetHmm()
        {
            double result = 1.8;
            CADDatoArrayMgd args = new CADDatoArrayMgd();
            CDProjectManager.Utils().GetSym("CDCARHTES", args);
            if (args.GetCount() > 0)
            {
                result = args[0].GetDouble();
            }
            return result;
        }

        public static void SetHmm(double hmm)
        {
            CADDatoArrayMgd args = new CADDatoArrayMgd(0, hmm);
            CDProjectManager.Utils().PutSym("CDCARHTES", args);
        }

        /// <summary>
        /// Applies one kind of edit to the point blocks or layers of the set nomePQ inside a
        /// document lock, and returns the last status a library call gave. VISIBLE toggles the
        /// single layer "CD-PX-&lt;nomePQ&gt;-&lt;attrib&gt;" and returns the layer lookup status.
        /// WIDTH resizes each "CD-PX-PUNTO" block reference it finds and re-lays that block's
        /// attributes around its point by ht. COLOR sets R, G and B on the attribute named attrib
        /// of each such block.
        /// </summary>
        public static int EditPuntiCD(PQ_EDIT_TYPE editType, string nomePQ, double ht, int R = 0, int G = 0, int B = 0,
            bool visible = true, string attrib = "")
        {
            int num = 0;
            IGeneralUtilsMgd generalUtils = CADFactory.GetGeneralUtils();
            generalUtils.LockCurDoc(true);
            if (editType == PQ_EDIT_TYPE.VISIBLE)
            {
                ITableUtilsMgd obj = CADFactory.GetTableUtils();
                string nomeLayer = "CD-PX-" + nomePQ + "-" + attrib;
                ILayerIDMgd layerID = null;
                num = obj.FindLayerByName(out layerID, nomeLayer);
                if (num != 0)
                {
                    CADDatoArrayMgd cADDatoArrayMgd = new CADDatoArrayMgd();
                    int intero = 0;
                    // Hiding writes 1 under both 10208 and 10209, and showing writes 0 under both.
                    // LayersStatePQ reports a layer as on only when these read 0; for the PUNTO
                    // layer it checks only 10208.
                    if (!visible)
                    {
                        intero = 1;
                    }
                    cADDatoArrayMgd.Add(10209, intero);
                    cADDatoArrayMgd.Add(10208, intero);
                    layerID.SetDato(cADDatoArrayMgd);
                }
                // This early return unlocks and refreshes the display itself, because the shared
                // unlock at the end of the method is not reached from here.
                generalUtils.LockCurDoc(false);
                generalUtils.UpdateDisplay();
                return num;
            }
            IEntityUtilsMgd entityUtils = CADFactory.GetEntityUtils();
            CADDatoArrayMgd cADDatoArrayMgd2 = new CADDatoArrayMgd();
            CADDatoArrayMgd cADDatoArrayMgd3 = new CADDatoArrayMgd();
            // The selection filter keeps block references of block "CD-PX-PUNTO", narrowed to
            // layer "CD-PX-<nomePQ>-PUNTO" when a name is given. An empty nomePQ drops the layer
            // filter, so WIDTH and COLOR then act on matching blocks on every layer.
            cADDatoArrayMgd3.Add(5020, "INSERT");
            cADDatoArrayMgd3.Add(2, "CD-PX-PUNTO");
            if (nomePQ != "")
            {
                cADDatoArrayMgd3.Add(8, "CD-PX-" + nomePQ + "-PUNTO");
            }
            // num holds the selection status. For COLOR this is what the method returns, while
            // WIDTH overwrites it with each block's GetAttributes result.
            num = entityUtils.SSGetEntity(cADDatoArrayMgd2, "_X", null, null, cADDatoArrayMgd3);
            // A zero height returns -1 here and changes nothing.
            if (ht == 0.0)
            {
                generalUtils.LockCurDoc(false);
                return -1;
            }
            // The ht check above applies to every non-VISIBLE edit, so a COLOR call also needs a
            // non-zero ht even though it never uses it. Entities that are invalid or are not block
            // references are skipped.
            foreach (CADDatoArrayMgd.CADDato dato in cADDatoArrayMgd2)
            {
                IEntityIDMgd entityID = dato.GetEntityID();
                if (!entityID.IsValid() || !(entityID is IBlockRefIDMgd))
                {
                    continue;
                }
                IBlockRefIDMgd iBlockRefIDMgd = entityID as IBlockRefIDMgd;
                if (editType == PQ_EDIT_TYPE.WIDTH)
                {
                    CADDatoArrayMgd cADDatoArrayMgd4 = new CADDatoArrayMgd();
                    // Writes (ht, ht, 1.0) under code 41, then reads the block's own point under
                    // code 10. That point anchors the attribute layout below.
                    cADDatoArrayMgd4.Add(41, new Point3DMgd(ht, ht, 1.0));
                    entityID.SetDato(cADDatoArrayMgd4);
                    CADDatoArrayMgd cADDatoArrayMgd5 = new CADDatoArrayMgd();
                    cADDatoArrayMgd5.Add(10);
                    entityID.GetDato(cADDatoArrayMgd5);
                    Point3DMgd punto = cADDatoArrayMgd5[0].GetPunto();
                    CADDatoArrayMgd cADDatoArrayMgd6 = new CADDatoArrayMgd();
                    // Requesting codes 2, 40 and 10 returns one sub-array per code. The loop
                    // treats them as parallel by index, so entry i of each sub-array describes the
                    // same attribute, with its tag under 2.
                    cADDatoArrayMgd6.Add(2);
                    cADDatoArrayMgd6.Add(40);
                    cADDatoArrayMgd6.Add(10);
                    num = iBlockRefIDMgd.GetAttributes(cADDatoArrayMgd6);
                    CADDatoArrayMgd array = cADDatoArrayMgd6.GetArray(2);
                    CADDatoArrayMgd array2 = cADDatoArrayMgd6.GetArray(40);
                    CADDatoArrayMgd array3 = cADDatoArrayMgd6.GetArray(10);
                    // Every attribute gets ht under code 40, but only the tags PUNTO0, PUNTO1,
                    // PUNTO4, PUNTO5 and PUNTO6 are moved; the others keep their position. Example
                    // with ht = 2 and the block point at (100, 50): PUNTO0 stays at (100, 50),
                    // PUNTO1 goes to (102, 51.4), PUNTO4 to (102, 49), PUNTO5 to (102, 46.6) and
                    // PUNTO6 to (102, 44.2). PUNTO4 to PUNTO6 therefore sit 1.2·ht apart in a
                    // column to the right of the point.
                    for (int i = 0; i < array.GetCount(); i++)
                    {
                        CADDatoArrayMgd.CADDato cADDato = array[i];
                        array2[i].Set(ht);
                        if (cADDato.GetStringa() == "PUNTO0")
                        {
                            array3[i].Set(punto);
                        }
                        else if (cADDato.GetStringa() == "PUNTO1")
                        {
                            array3[i].Set(new Point3DMgd(punto.x + ht, punto.y + 0.7 * ht, punto.z));
                        }
                        else if (cADDato.GetStringa() == "PUNTO4")
                        {
                            array3[i].Set(new Point3DMgd(punto.x + ht, punto.y - 0.5 * ht, punto.z));
                        }
                        else if (cADDato.GetStringa() == "PUNTO5")
                        {
                            array3[i].Set(new Point3DMgd(punto.x + ht, punto.y - 1.7 * ht, punto.z));
                        }
                        else if (cADDato.GetStringa() == "PUNTO6")
                        {
                            array3[i].Set(new Point3DMgd(punto.x + ht, punto.y - 2.9 * ht, punto.z));
                        }
                    }
                    // The edited arrays for all attributes are written back to the block in one
                    // call.
                    iBlockRefIDMgd.SetAttributes(cADDatoArrayMgd6);
                }
                else if (editType == PQ_EDIT_TYPE.COLOR)
                {
                    // Writes R, G and B under codes 10201 to 10203 to the single attribute named
                    // attrib. Here attrib must be an attribute tag, whereas the VISIBLE edit uses
                    // it as a layer suffix.
                    CADDatoArrayMgd cADDatoArrayMgd7 = new CADDatoArrayMgd();
                    cADDatoArrayMgd7.Add(10201, R);
                    cADDatoArrayMgd7.Add(10202, G);
                    cADDatoArrayMgd7.Add(10203, B);
                    iBlockRefIDMgd.SetAttribute(attrib, cADDatoArrayMgd7);
                }
                else
                {
                    if (editType != PQ_EDIT_TYPE.VISIBLE)
                    {
                        continue;
                    }
                    ITableUtilsMgd obj2 = CADFactory.GetTableUtils();
                    string nomeLayer2 = "CD-PX-" + nomePQ + "-" + attrib;
                    ILayerIDMgd layerID2 = null;
                    num = obj2.FindLayerByName(out layerID2, nomeLayer2);
                    if (num != 0)
                    {
                        CADDatoArrayMgd cADDatoArrayMgd8 = new CADDatoArrayMgd();
                        int intero2 = 1;
                        if (!visible)
                        {
                            intero2 = 0;
                        }
                        cADDatoArrayMgd8.Add(10209, intero2);
                        layerID2.SetDato(cADDatoArrayMgd8);
                    }
                }
            }
            // WIDTH returns the last GetAttributes status, and COLOR returns the selection status.
            generalUtils.LockCurDoc(false);
            generalUtils.UpdateDisplay();
            return num;
        }

        /// <summary>
        /// Fills the six flags with the on/off state of the layers "CD-PX-&lt;pq&gt;-" PUNTO, S, N,
        /// Q, C and D. A flag changes only when its layer is found, so a missing layer leaves the
        /// caller's value as it was passed. The PUNTO layer counts as on when the value under 10208
        /// is 0, while each other layer needs both 10208 and 10209 to be 0.
        /// </summary>
        public static void LayersStatePQ(string pq, ref bool onP, ref bool onS, ref bool onN, ref bool onQ, ref bool onC,
            ref bool onD)
        {
            ITableUtilsMgd obj = CADFactory.GetTableUtils();
            string nomeLayer = "CD-PX-" + pq + "-PUNTO";
            string nomeLayer2 = "CD-PX-" + pq + "-S";
            string nomeLayer3 = "CD-PX-" + pq + "-N";
            string nomeLayer4 = "CD-PX-" + pq + "-Q";
            string nomeLayer5 = "CD-PX-" + pq + "-C";
            string nomeLayer6 = "CD-PX-" + pq + "-D";
            ILayerIDMgd layerID = null;
            CADDatoArrayMgd cADDatoArrayMgd = new CADDatoArrayMgd();
            // Index 0 requests 10208 and index 1 requests 10209, the order the checks below rely
            // on. The same request array is reused for all six layers.
            cADDatoArrayMgd.Add(10208);
            cADDatoArrayMgd.Add(10209);
            if (obj.FindLayerByName(out layerID, nomeLayer) != 0)
            {
                layerID.GetDato(cADDatoArrayMgd);
                if (cADDatoArrayMgd[0].GetIntero() == 0)
                {
                    onP = true;
                }
                else
                {
                    onP = false;
                }
            }
            if (obj.FindLayerByName(out layerID, nomeLayer2) != 0)
            {
                layerID.GetDato(cADDatoArrayMgd);
                if (cADDatoArrayMgd[0].GetIntero() == 0 && cADDatoArrayMgd[1].GetIntero() == 0)
                {
                    onS = true;
                }
                else
                {
                    onS = false;
                }
            }
            if (obj.FindLayerByName(out layerID, nomeLayer3) != 0)
            {
                layerID.GetDato(cADDatoArrayMgd);
                if (cADDatoArrayMgd[0].GetIntero() == 0 && cADDatoArrayMgd[1].GetIntero() == 0)
                {
                    onN = true;
                }
                else
                {
                    onN = false;
                }
            }
            if (obj.FindLayerByName(out layerID, nomeLayer4) != 0)
            {
                layerID.GetDato(cADDatoArrayMgd);
                if (cADDatoArrayMgd[0].GetIntero() == 0 && cADDatoArrayMgd[1].GetIntero() == 0)
                {
                    onQ = true;
                }
                else
                {
                    onQ = false;
                }
            }
            if (obj.FindLayerByName(out layerID, nomeLayer5) != 0)
            {
                layerID.GetDato(cADDatoArrayMgd);
                if (cADDatoArrayMgd[0].GetIntero() == 0 && cADDatoArrayMgd[1].GetIntero() == 0)
                {
                    onC = true;
                }
                else
                {
                    onC = false;
                }
            }
            if (obj.FindLayerByName(out layerID, nomeLayer6) != 0)
            {
                layerID.GetDato(cADDatoArrayMgd);
                if (cADDatoArrayMgd[0].GetIntero() == 0 && cADDatoArrayMgd[1].GetIntero() == 0)
                {
                    onD = true;
                }
                else
                {
                    onD = false;
                }
            }
        }

        /// <summary>
        /// Renames each of the six layers of set oldpq (PUNTO, S, N, Q, C, D) to the same suffix
        /// under newpq, inside a document lock. A layer that does not exist is skipped, so a
        /// partial set is renamed only partially.
        /// </summary>
        public static void ReanamePQ(string oldpq, string newpq)
        {
            ITableUtilsMgd obj = CADFactory.GetTableUtils();
            string nomeLayer = "CD-PX-" + oldpq + "-PUNTO";
            string nomeLayer2 = "CD-PX-" + oldpq + "-S";
            string nomeLayer3 = "CD-PX-" + oldpq + "-N";
            string nomeLayer4 = "CD-PX-" + oldpq + "-Q";
            string nomeLayer5 = "CD-PX-" + oldpq + "-C";
            string nomeLayer6 = "CD-PX-" + oldpq + "-D";
            string nomeLayer7 = "CD-PX-" + newpq + "-PUNTO";
            string nomeLayer8 = "CD-PX-" + newpq + "-S";
            string nomeLayer9 = "CD-PX-" + newpq + "-N";
            string nomeLayer10 = "CD-PX-" + newpq + "-Q";
            string nomeLayer11 = "CD-PX-" + newpq + "-C";
            string nomeLayer12 = "CD-PX-" + newpq + "-D";
            CADFactory.GetGeneralUtils().LockCurDoc(true);
            ILayerIDMgd layerID = null;
            CADDatoArrayMgd cADDatoArrayMgd = new CADDatoArrayMgd();
            // A single entry under code 2 carries the new name. Its value is replaced before each
            // SetDato, so the same array serves all six layers.
            cADDatoArrayMgd.Add(2);
            if (obj.FindLayerByName(out layerID, nomeLayer) != 0)
            {
                cADDatoArrayMgd[0].Set(nomeLayer7);
                layerID.SetDato(cADDatoArrayMgd);
            }
            if (obj.FindLayerByName(out layerID, nomeLayer2) != 0)
            {
                cADDatoArrayMgd[0].Set(nomeLayer8);
                layerID.SetDato(cADDatoArrayMgd);
            }
            if (obj.FindLayerByName(out layerID, nomeLayer3) != 0)
            {
                cADDatoArrayMgd[0].Set(nomeLayer9);
                layerID.SetDato(cADDatoArrayMgd);
            }
            if (obj.FindLayerByName(out layerID, nomeLayer4) != 0)
            {
                cADDatoArrayMgd[0].Set(nomeLayer10);
                layerID.SetDato(cADDatoArrayMgd);
            }
            if (obj.FindLayerByName(out layerID, nomeLayer5) != 0)
            {
                cADDatoArrayMgd[0].Set(nomeLayer11);
                layerID.SetDato(cADDatoArrayMgd);
            }
            if (obj.FindLayerByName(out layerID, nomeLayer6) != 0)
            {
                cADDatoArrayMgd[0].Set(nomeLayer12);
                layerID.SetDato(cADDatoArrayMgd);
            }
            CADFactory.GetGeneralUtils().LockCurDoc(false);
        }

        /// <summary>
        /// Asks the user for two points, prints their deltas, distances and slopes on the prompt
        /// line, then draws a slope label between them on layer "CD-PENDENZA". Cancelling either
        /// point pick (a negative status) returns without any output. Example with (0, 0, 0) and
        /// (3, 4, 1): DX 3, DY 4, DZ 1, Dist2D 5, Dist3D about 5.099, Pend2D = 4 / |3| · 100 ≈
        /// 133.333 and Pend3D = 1 / 5 · 100 = 20.
        /// </summary>
        public static void Info2P(TranslationManager diz)
        {
            IGeneralUtilsMgd generalUtils = CADFactory.GetGeneralUtils();
            IEntityUtilsMgd entityUtils = CADFactory.GetEntityUtils();
            ITableUtilsMgd obj = CADFactory.GetTableUtils();
            Point3DMgd pt = null;
            Point3DMgd pt2 = null;
            if (generalUtils.GetPoint(null, diz.TrMsg("\nPrimo punto..."), out pt) < 0)
            {
                return;
            }
            if (generalUtils.GetPoint(null, diz.TrMsg("\nSecondo punto..."), out pt2) < 0)
            {
                return;
            }
            if (pt != null && pt2 != null)
            {
                double num = pt2.x - pt.x;
                double num2 = pt2.y - pt.y;
                double num3 = pt2.z - pt.z;
                double num4 = Math.Sqrt(Math.Pow(num, 2.0) + Math.Pow(num2, 2.0));
                double num5 = Math.Sqrt(Math.Pow(num, 2.0) + Math.Pow(num2, 2.0) + Math.Pow(num3, 2.0));
                double num6 = num2 / Math.Abs(num) * 100.0;
                double num7 = num3 / num4 * 100.0;
                string text = string.Format(diz.TrMsg(
                    "\nDX = {0:N3}, DY = {1:N3}, DZ = {2:N3}, Dist2D = {3:N3}, Dist3D = {4:N3}, Pend2D[%] = {5:N3}, Pend3D[%] = {6:N3}"),
                    num, num2, num3, num4, num5, num6, num7);
                generalUtils.Prompt(text);
                generalUtils.LockCurDoc(true);
                // The drawn label shows Pend2D, the Y change over the absolute X change, not the
                // 3D slope.
                string text2 = string.Format(diz.TrMsg("P = {0:N3} %"), num6);
                string text3 = "CD-PENDENZA";
                ILayerIDMgd layerID = null;
                // AddLayer is called on every run, and the label is placed on that layer by name
                // under code 8.
                obj.AddLayer(out layerID, text3);
                // For the example points, the label goes at the XY midpoint (1.5, 2) raised by DY
                // / 10 = 0.4 to (1.5, 2.4, 0). It has Dist2D / 50 = 0.1 under code 40 and angle
                // atan(4 / 3) ≈ 0.927 rad under code 50. Math.Atan keeps the angle between -90°
                // and 90° whichever point was picked first.
                double num8 = num2 / 10.0;
                double number = num4 / 50.0;
                CADDatoArrayMgd cADDatoArrayMgd = new CADDatoArrayMgd();
                cADDatoArrayMgd.Add(10, new Point3DMgd((pt.x + pt2.x) / 2.0, (pt.y + pt2.y) / 2.0 + num8, 0.0));
                cADDatoArrayMgd.Add(40, number);
                cADDatoArrayMgd.Add(50, Math.Atan(num2 / num));
                cADDatoArrayMgd.Add(10500, text2);
                cADDatoArrayMgd.Add(10216, 5);
                cADDatoArrayMgd.Add(8, text3);
                IEntityIDMgd entityIDMgd = null;
                entityUtils.DrawEntity(out entityIDMgd, 10034, cADDatoArrayMgd);
                generalUtils.LockCurDoc(false);
            }
        }

        #endregion
    }
}
