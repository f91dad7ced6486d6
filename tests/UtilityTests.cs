/*
 * xUnit tests that build small drawings with the Dxf builder, open them through HostTest, run the
 * UtilityPQ and UtilityDTM calls inside Run, and then check layers, entities, lists and files.
 * Each test opens its own fresh drawing, so no state carries from one test to another.
 * PlanUtilityTests covers the CD-PX- plan layers and the scale file, and DtmUtilityTests covers
 * DTM faces and contour polylines.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using CadStubs;
using Quatania.CADInterfaceMgd;
using Quatania.PaletteSurvey;
using Xunit;

namespace Tests
{
    /// <summary>The plan (CD-PX-) utilities of UtilityPQ on a drawing.</summary>
    public class PlanUtilityTests : HostTest
    {
        static Dxf Plans()
        {
            return new Dxf().Layer("CD-PX-A1-PUNTO", 1).Layer("CD-PX-A1-S").Layer("CD-PX-A1-N", 3, 1).Layer("CD-PX-B-2-PUNTO").Layer("CD-PX-C3-PUNTO", -2)
                .Insert("CD-PX-A1-PUNTO", "CD-PX-PUNTO", 10, 20, "PUNTO0=+", "PUNTO1=P1", "PUNTO4=100.5", "PUNTO5=C", "PUNTO6=N", "ALTRO=x")
                .Insert("CD-PX-C3-PUNTO", "CD-PX-PUNTO", 0, 0, "PUNTO1=Q1");
        }

        [Fact]
        public void PlanListTakesTheFourPartPuntoLayers()
        {
            Open(Plans());
            // The list already holds "old", so the assertion shows that the call appends and does
            // not clear. B-2 is skipped because its name does not split into four parts.
            var list = new List<string> { "old" };
            Run(() => UtilityPQ.LoadElencoPianiQuotati(ref list));
            Assert.Equal(new[] { "old", "A1", "C3" }, list);
        }

        [Fact]
        public void ScaleIsReadFromTheFifthLineAndWrittenIntoFifthAndSixth()
        {
            string set = Path.Combine(Data, "CD-PX.set");
            // Lines five and six of the file hold the scale, and the eight lines are the shape
            // that SciviScala rewrites.
            File.WriteAllText(set, "a\nb\nc\nd\n500\n500\ng\nh\n");
            Assert.Equal(500, UtilityPQ.LeggiScala(set));
            // A missing file gives the default of 1000.
            Assert.Equal(1000, UtilityPQ.LeggiScala(Path.Combine(Data, "none.set")));
            UtilityPQ.SciviScala(2000, set);
            Assert.Equal(new[] { "a", "b", "c", "d", "2000", "2000", "g", "h" }, File.ReadAllLines(set));
            // A file of fewer than eight lines is left as it is.
            File.WriteAllText(set, "a\nb\nc\nd\n500\n");
            UtilityPQ.LeggiScala(set);
            UtilityPQ.SciviScala(10, set);
            Assert.Equal("a\nb\nc\nd\n500\n", File.ReadAllText(set));
        }

        [Fact]
        public void LayerStateReadsBothFlagsButOnlyTheFirstForPunto()
        {
            Open(Plans());
            // The flags start mixed, so the test can show which ones the call overwrites and which
            // ones it leaves as they were passed.
            bool p = false, s = false, n = true, q = true, c = true, dd = false;
            Run(() => UtilityPQ.LayersStatePQ("A1", ref p, ref s, ref n, ref q, ref c, ref dd));
            // A1-N is frozen, so it is off; the missing Q, C and D layers leave the flags as passed.
            Assert.Equal(new[] { true, true, false, true, true, false }, new[] { p, s, n, q, c, dd });
            Run(() => UtilityPQ.LayersStatePQ("C3", ref p, ref s, ref n, ref q, ref c, ref dd));
            Assert.False(p);
        }
    }

    /// <summary>The DTM and contour utilities of UtilityDTM.</summary>
    public class DtmUtilityTests : HostTest
    {
        // Two triangles forming the square (0,0)-(10,10), and a quad beside it.
        static Dxf Mesh()
        {
            return new Dxf().Layer("T1-DTM", 5).Layer("T2-DTM").Layer("T1-ISO").Layer("T1-ISO-ELEV")
                .Face("T1-DTM", 0, 0, 1, 10, 0, 2, 10, 10, 3).Face("T1-DTM", 0, 0, 1, 10, 10, 3, 0, 10, 2)
                .Face("T1-DTM", 10, 0, 2, 20, 0, 2, 20, 10, 2, 10, 10, 3).Text("T1-DTM", "x");
        }

        static Dxf Contours()
        {
            return new Dxf().Layer("T1-ISO").Layer("T1-ISOA").Layer("T1-ISO-ELEV")
                .Poly("T1-ISO", 101, 0, 0, 5, 1, 10, 0).Poly("T1-ISOA", 105, 0, 5, 5, 6, 10, 5, 15, 5)
                .Poly("T1-ISO", 103, 0, 9, 9, 9).Text("T1-ISO-ELEV", "old").Text("T1-ISO", "kept");
        }

        [Fact]
        public void LayersAreAddedColouredReadAndSwitched()
        {
            Drawing d = Open(Mesh());
            Run(() =>
            {
                UtilityDTM.AddLayer("N-DTM", Color.FromArgb(1, 2, 3));
                // AddLayer on a layer that already exists still sets its colour.
                UtilityDTM.AddLayer("T1-DTM", Color.FromArgb(4, 5, 6));
                UtilityDTM.ChangeDTMLayerColor("T2-DTM", Color.FromArgb(7, 8, 9));
                UtilityDTM.ChangeDTMLayerColor("NONE-DTM", Color.Red);
            });
            Assert.Equal(Color.FromArgb(1, 2, 3), UtilityDTM.GetLayerColor("N-DTM"));
            Assert.Equal(Color.FromArgb(4, 5, 6), UtilityDTM.GetLayerColor("T1-DTM"));
            Assert.Equal(Color.FromArgb(7, 8, 9), UtilityDTM.GetLayerColor("T2-DTM"));
            Assert.Null(d.FindLayer("NONE-DTM"));
            Assert.Equal(Color.Transparent, UtilityDTM.GetLayerColor("NONE-DTM"));
            // With a second argument the call returns the state before the switch. Passing 0
            // returns true and turns the layer off (Off becomes 1), then passing 1 returns false
            // and turns it back on.
            Assert.True(UtilityDTM.IsLayerOn("T1-DTM", 0));
            Assert.Equal(1, d.FindLayer("T1-DTM").Off);
            Assert.False(UtilityDTM.IsLayerOn("T1-DTM", 1));
            Assert.True(UtilityDTM.IsLayerOn("T1-DTM"));
            Assert.False(UtilityDTM.IsLayerOn("NONE-DTM"));
        }

        [Fact]
        public void DtmAndContourListsTakeTheLayersBySuffix()
        {
            Open(Mesh());
            var dtm = new List<string>();
            var iso = new List<string>();
            Run(() =>
            {
                UtilityDTM.LoadElencoDTM(ref dtm);
                UtilityDTM.LoadElencoISO(ref iso);
            });
            // T1-ISO-ELEV is not counted as a contour layer, so only a name ending in the suffix
            // itself qualifies.
            Assert.Equal(new[] { "T1", "T2" }, dtm);
            Assert.Equal(new[] { "T1" }, iso);
        }

        [Fact]
        public void EraseDtmRemovesOnlyTheFaces()
        {
            Drawing d = Open(Mesh());
            Run(() => UtilityDTM.EraseDTM("T1-DTM"));
            Assert.Equal("TEXT", On(d, "T1-DTM").Single().Type);
        }

        [Fact]
        public void ContoursAreSelectedLabelledAndDeleted()
        {
            Drawing d = Open(Contours());
            var ids = new CADDatoArrayMgd();
            double qmin = 0, qmax = 0;
            // The "T1-ISO" selection also takes T1-ISOA, so all three polylines are picked and
            // their elevations 101 to 105 give qmin and qmax.
            Run(() => UtilityDTM.SelectIsoipse("T1-ISO", ref ids, out qmin, out qmax));
            Assert.Equal(3, ids.GetCount());
            Assert.Equal(101, qmin);
            Assert.Equal(105, qmax);
            Run(() => UtilityDTM.QuotaIsoipse(ids, "T1-ISO-ELEV", 2.5));
            Entity[] labels = On(d, "T1-ISO-ELEV");
            // The old label is replaced; the two-vertex polyline gets none.
            Assert.Equal(new[] { "101", "105" }, labels.Select(t => (string)t.Codes[10500]));
            // The label sits on the second vertex (5,1) at the contour's elevation. The rotation
            // follows the segment to (10,0): atan2(-1,5) is negative, so 2π is added to bring it
            // into the range 0 to 2π.
            Assert.Equal("5,1,101", Entity.Format(labels[0].Codes[10]));
            Assert.Equal(2 * System.Math.PI + System.Math.Atan2(-1, 5), (double)labels[0].Codes[50], 6);
            // Code 40 carries the text height passed to QuotaIsoipse.
            Assert.Equal(2.5, labels[1].Codes[40]);
            Run(() => UtilityDTM.DeleteIsoipse("T1-ISO"));
            // Only the polylines and the texts of the labels' layers go.
            Assert.Equal("kept", d.Live.Single(e => e.Layer.StartsWith("T1-ISO")).Codes[10500]);
            // A text alone is no contour.
            Run(() => UtilityDTM.SelectIsoipse("T1-ISO", ref ids, out qmin, out qmax));
            // Only the text is left on T1-ISO, so no polyline sets the range and qmax comes back
            // as 0.
            Assert.Equal(0, qmax);
        }
    }
}
