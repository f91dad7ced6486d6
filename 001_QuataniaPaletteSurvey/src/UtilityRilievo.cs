/*
 * Finds point blocks in the drawing by an attribute value, zooms the view to them and marks them
 * with vectors drawn by GrDraw. ZoomPunto finds one "CD-PX-PUNTO" block, or a "CDCONTORNO" block,
 * on a layer of the set nomeRil, sends a zoom-window command around it and draws a small arrow at
 * its point. ZoomLettura finds a station block and a reading block in the same set, reuses
 * ZoomPunto to frame the reading, then draws the sight line from station to reading with an
 * arrowhead at the reading end. Coordinates in the zoom command are formatted with the invariant
 * culture.
 */
using System;
using System.Globalization;
using Quatania.CADFactoryMgd;
using Quatania.CADInterfaceMgd;
using Quatania.GenericDatoMgd;

namespace Quatania.PaletteSurvey
{
    public static class UtilityRilievo
    {
        /// <summary>
        /// Looks for the first block reference on layer "CD-PX-&lt;nomeRil&gt;-PUNTO" whose PUNTO1
        /// attribute equals nomePunto. With isContorno, it instead looks for the first "CDCONTORNO"
        /// block on "CD-PX-&lt;nomeRil&gt;-CONT" whose DESCRIZIONE attribute matches. It stops at
        /// the first match and returns the last GrDraw status, or the selection status when nothing
        /// matches.
        /// </summary>
        public static int ZoomPunto(string nomePunto, string nomeRil, bool isContorno = false)
        {
            int num = 0;
            IEntityUtilsMgd entityUtils = CADFactory.GetEntityUtils();
            IGeneralUtilsMgd generalUtils = CADFactory.GetGeneralUtils();
            // isContorno selects the layer suffix, the block name and the attribute tag together.
            string str = isContorno ? "-CONT" : "-PUNTO";
            string nomeLayer = "CD-PX-" + nomeRil + str;
            CADDatoArrayMgd cADDatoArrayMgd = new CADDatoArrayMgd();
            cADDatoArrayMgd.Add(5020, "INSERT");
            if (!isContorno)
            {
                cADDatoArrayMgd.Add(2, "CD-PX-PUNTO");
            }
            else
            {
                cADDatoArrayMgd.Add(2, "CDCONTORNO");
            }
            cADDatoArrayMgd.Add(8, nomeLayer);
            CADDatoArrayMgd cADDatoArrayMgd2 = new CADDatoArrayMgd();
            num = entityUtils.SSGetEntity(cADDatoArrayMgd2, "_X", null, null, cADDatoArrayMgd);
            foreach (CADDatoArrayMgd.CADDato dato in cADDatoArrayMgd2)
            {
                IEntityIDMgd entityID = dato.GetEntityID();
                if (!(entityID is IBlockRefIDMgd))
                {
                    continue;
                }
                IBlockRefIDMgd iBlockRefIDMgd = entityID as IBlockRefIDMgd;
                CADDatoArrayMgd cADDatoArrayMgd3 = new CADDatoArrayMgd();
                cADDatoArrayMgd3.Add(1);
                string attribTag = "PUNTO1";
                if (isContorno)
                {
                    attribTag = "DESCRIZIONE";
                }
                iBlockRefIDMgd.GetAttribute(attribTag, cADDatoArrayMgd3);
                if (cADDatoArrayMgd3[0].GetStringa() != nomePunto)
                {
                    continue;
                }
                Point3DMgd pt = new Point3DMgd();
                CADDatoArrayMgd cADDatoArrayMgd4 = new CADDatoArrayMgd();
                cADDatoArrayMgd4.Add(10);
                iBlockRefIDMgd.GetDato(cADDatoArrayMgd4);
                pt = cADDatoArrayMgd4[0].GetPunto();
                Point3DMgd pt2 = new Point3DMgd();
                Point3DMgd maxPoint = new Point3DMgd();
                iBlockRefIDMgd.GetGeomExtents(out pt2, out maxPoint);
                // The zoom window spans the block's extents widened by half their width and half
                // their height on each side. Example: extents (10, 20) to (14, 22) give width 4
                // and height 2, so the window runs from (8, 19) to (16, 23), twice the size of the
                // extents around the same centre.
                double num2 = Math.Abs(pt2.y - maxPoint.y);
                double num3 = Math.Abs(pt2.x - maxPoint.x);
                string text = "_zoom\n_w\n";
                // The invariant culture keeps the decimal separator a dot, so the comma between X
                // and Y is unambiguous in the command text.
                text = text + (pt2.x - num3 / 2.0).ToString(CultureInfo.InvariantCulture) + "," + (pt2.y - num2 / 2.0).ToString(CultureInfo.InvariantCulture) + "\n";
                text = text + (maxPoint.x + num3 / 2.0).ToString(CultureInfo.InvariantCulture) + "," + (maxPoint.y + num2 / 2.0).ToString(CultureInfo.InvariantCulture) + "\n";
                generalUtils.SendToExecute(text);
                // Three vectors from the block point form an arrow aimed at it from the lower
                // left, scaled by r, which is half the extents height. The shaft ends at (x - r, y
                // - r), and the barbs end at (x - r/6, y - r/4) and (x - r/4, y - r/6). With r =
                // 1, the barbs reach about 0.17 and 0.25 units away.
                double num4 = num2 / 2.0;
                Point3DMgd pt3 = new Point3DMgd(pt.x - num4, pt.y - num4, 0.0);
                Point3DMgd pt4 = new Point3DMgd(pt.x - num4 / 6.0, pt.y - num4 / 4.0, 0.0);
                Point3DMgd pt5 = new Point3DMgd(pt.x - num4 / 4.0, pt.y - num4 / 6.0, 0.0);
                CADDatoArrayMgd cADDatoArrayMgd5 = new CADDatoArrayMgd();
                cADDatoArrayMgd5.Add(0, pt);
                cADDatoArrayMgd5.Add(1, pt3);
                num = generalUtils.GrDraw(cADDatoArrayMgd5, 30);
                cADDatoArrayMgd5 = new CADDatoArrayMgd();
                cADDatoArrayMgd5.Add(0, pt);
                cADDatoArrayMgd5.Add(1, pt4);
                num = generalUtils.GrDraw(cADDatoArrayMgd5, 30);
                cADDatoArrayMgd5 = new CADDatoArrayMgd();
                cADDatoArrayMgd5.Add(0, pt);
                cADDatoArrayMgd5.Add(1, pt5);
                num = generalUtils.GrDraw(cADDatoArrayMgd5, 30);
                break;
            }
            return num;
        }

        /// <summary>
        /// Searches point blocks on layer "CD-PX-&lt;nomeRil&gt;-PUNTO" for the station whose
        /// PUNTO1 equals nomeStaz and the reading whose PUNTO1 equals nomeLett, and returns 0 if
        /// either is missing. Because the tests form an if/else-if, equal names fill only the
        /// station point, so that case also returns 0. Otherwise it returns the selection status,
        /// and the result of the ZoomPunto call is ignored.
        /// </summary>
        public static int ZoomLettura(string nomeStaz, string nomeLett, string nomeRil)
        {
            int num = 0;
            IEntityUtilsMgd entityUtils = CADFactory.GetEntityUtils();
            IGeneralUtilsMgd generalUtils = CADFactory.GetGeneralUtils();
            string nomeLayer = "CD-PX-" + nomeRil + "-PUNTO";
            CADDatoArrayMgd cADDatoArrayMgd = new CADDatoArrayMgd();
            cADDatoArrayMgd.Add(5020, "INSERT");
            cADDatoArrayMgd.Add(2, "CD-PX-PUNTO");
            cADDatoArrayMgd.Add(8, nomeLayer);
            CADDatoArrayMgd cADDatoArrayMgd2 = new CADDatoArrayMgd();
            num = entityUtils.SSGetEntity(cADDatoArrayMgd2, "_X", null, null, cADDatoArrayMgd);
            Point3DMgd pt = null;
            Point3DMgd pt2 = null;
            foreach (CADDatoArrayMgd.CADDato dato in cADDatoArrayMgd2)
            {
                IEntityIDMgd entityID = dato.GetEntityID();
                if (!(entityID is IBlockRefIDMgd))
                {
                    continue;
                }
                IBlockRefIDMgd iBlockRefIDMgd = entityID as IBlockRefIDMgd;
                CADDatoArrayMgd cADDatoArrayMgd3 = new CADDatoArrayMgd();
                cADDatoArrayMgd3.Add(1);
                iBlockRefIDMgd.GetAttribute("PUNTO1", cADDatoArrayMgd3);
                if (cADDatoArrayMgd3[0].GetStringa() == nomeStaz)
                {
                    CADDatoArrayMgd cADDatoArrayMgd4 = new CADDatoArrayMgd();
                    cADDatoArrayMgd4.Add(10);
                    entityID.GetDato(cADDatoArrayMgd4);
                    pt = new Point3DMgd();
                    pt = cADDatoArrayMgd4[0].GetPunto();
                }
                else if (cADDatoArrayMgd3[0].GetStringa() == nomeLett)
                {
                    CADDatoArrayMgd cADDatoArrayMgd5 = new CADDatoArrayMgd();
                    cADDatoArrayMgd5.Add(10);
                    entityID.GetDato(cADDatoArrayMgd5);
                    pt2 = new Point3DMgd();
                    pt2 = cADDatoArrayMgd5[0].GetPunto();
                }
                // The scan stops once both points are known; until then, a later block with the
                // same attribute value overwrites the earlier one.
                if (pt != null && pt2 != null)
                {
                    break;
                }
            }
            if (pt == null || pt2 == null)
            {
                return 0;
            }
            double num2 = Math.Sqrt(Math.Pow(pt.x - pt2.x, 2.0) + Math.Pow(pt.y - pt2.y, 2.0));
            ZoomPunto(nomeLett, nomeRil);
            Point3DMgd pt3 = new Point3DMgd();
            Point3DMgd pt4 = new Point3DMgd();
            Point3DMgd pt5 = new Point3DMgd();
            // The arrowhead base sits on the sight line at distance d / 1.05 from the station, and
            // its two barbs are offset 0.01·d to either side, at angles +90° and +270°. Example:
            // station (0, 0) and reading (105, 0) give d = 105, base (100, 0), and barbs (100,
            // 1.05) and (100, -1.05), each drawn from the reading point.
            double num7 = Math.Atan2(pt2.y - pt.y, pt2.x - pt.x);
            double num8 = num2 / 1.05;
            pt5.x = pt.x + num8 * Math.Cos(num7);
            pt5.y = pt.y + num8 * Math.Sin(num7);
            double num9 = num7 + 1.5707963267948966;
            double num10 = num7 + 3 * 1.5707963267948966;
            pt3.x = pt5.x + 0.01 * num2 * Math.Cos(num9);
            pt3.y = pt5.y + 0.01 * num2 * Math.Sin(num9);
            pt4.x = pt5.x + 0.01 * num2 * Math.Cos(num10);
            pt4.y = pt5.y + 0.01 * num2 * Math.Sin(num10);
            CADDatoArrayMgd cADDatoArrayMgd6 = new CADDatoArrayMgd();
            cADDatoArrayMgd6.Add(0, pt);
            cADDatoArrayMgd6.Add(1, pt2);
            // The full sight line is drawn first, then the two barbs from the reading point, so
            // the arrow tip sits on the reading.
            generalUtils.GrDraw(cADDatoArrayMgd6, 30);
            cADDatoArrayMgd6 = new CADDatoArrayMgd();
            cADDatoArrayMgd6.Add(0, pt2);
            cADDatoArrayMgd6.Add(1, pt3);
            generalUtils.GrDraw(cADDatoArrayMgd6, 30);
            cADDatoArrayMgd6 = new CADDatoArrayMgd();
            cADDatoArrayMgd6.Add(0, pt2);
            cADDatoArrayMgd6.Add(1, pt4);
            generalUtils.GrDraw(cADDatoArrayMgd6, 30);
            return num;
        }
    }
}
