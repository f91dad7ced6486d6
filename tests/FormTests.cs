using System.Linq;
using System.Windows.Forms;
using CadStubs;
using Quatania.CADFactoryMgd;
using Quatania.CADInterfaceMgd;
using Quatania.PaletteSurvey;
using Xunit;

namespace Tests
{
    /// <summary>The survey zooms of UtilityRilievo, the small dialogs, and the host's drawing list.</summary>
    public class ZoomAndFormTests : HostTest
    {
        [Fact]
        public void ZoomPuntoZoomsOnTheNamedBlockAndMarksIt()
        {
            Open(new Dxf().Insert("CD-PX-R1-PUNTO", "CD-PX-PUNTO", 100, 200, "PUNTO1=P7")
                .Insert("CD-PX-R1-CONT", "CDCONTORNO", 50, 50, "DESCRIZIONE=C1"));
            int n = 0;
            Run(() => n = UtilityRilievo.ZoomPunto("P7", "R1"));
            Assert.Equal(1, n);
            Assert.Contains("Command: _zoom _w 99,199.5 103,201.5", Out.ToString());
            Assert.Equal(3, Out.ToString().Split('\n').Count(l => l.StartsWith("GrDraw 100,200,0")));
            Run(() => UtilityRilievo.ZoomPunto("C1", "R1", true));
            Assert.Contains("Command: _zoom _w 49,49.5 53,51.5", Out.ToString());
        }

        [Fact]
        public void ZoomLetturaDrawsTheReadingWithAnArrowhead()
        {
            Open(new Dxf().Insert("CD-PX-R1-PUNTO", "CD-PX-PUNTO", 0, 0, "PUNTO1=S1").Insert("CD-PX-R1-PUNTO", "CD-PX-PUNTO", 105, 0, "PUNTO1=P1"));
            Run(() => UtilityRilievo.ZoomLettura("S1", "P1", "R1"));
            string o = Out.ToString();
            Assert.Contains("GrDraw 0,0,0 105,0,0 colour 30", o);
            Assert.Contains("GrDraw 105,0,0 100,1.05,0 colour 30", o);
            Assert.Contains("GrDraw 105,0,0 100,-1.05,0 colour 30", o);
            // A reading whose station is not drawn gives 0 and draws nothing more.
            Out.GetStringBuilder().Clear();
            int n = 1;
            Run(() => n = UtilityRilievo.ZoomLettura("S9", "P1", "R1"));
            Assert.Equal(0, n);
            Assert.DoesNotContain("GrDraw", Out.ToString());
        }

        [Fact]
        public void ColourScaleAndPrincipalLinesColourTheContours()
        {
            Drawing d = Open(new Dxf().Poly("I", 100, 0, 0, 1, 1).Poly("I", 125, 0, 0, 1, 1).Poly("I", 160, 0, 0, 1, 1)
                .Poly("I", 105, 0, 0, 1, 1).Poly("I", 130, 0, 0, 1, 1));
            var ids = new CADDatoArrayMgd();
            double qmin = 0, qmax = 0;
            Run(() =>
            {
                UtilityDTM.SelectIsoipse("I", ref ids, out qmin, out qmax);
                var f = new FormColorIso(new TranslationManager(), ids, qmin, qmax, null);
                Assert.Equal(DialogResult.OK, f.ShowDialog());
                f.ColoraIsoipse();
                Assert.Equal(255, f.GetIc().C6[0]);
            }, "click b_ok");
            Entity[] p = d.Live.ToArray();
            // 100 is the first colour, 125 halfway between the third and the fourth, 160 the last.
            Assert.Equal(new[] { 255, 0, 255 }, Rgb(p[0]));
            Assert.Equal(new[] { 0, 255, 127 }, Rgb(p[1]));
            Assert.Equal(new[] { 255, 0, 0 }, Rgb(p[2]));
            Run(() =>
            {
                var f = new FormColorIso(new TranslationManager(), ids, qmin, qmax, new IsoColors { Csec = new[] { 1, 2, 3 } });
                f.ShowDialog();
                f.ColoraIsoipse();
            }, "click rb2", "click b_ok");
            // The spacing is 5 (100 to 105): every fifth step above 100 is principal.
            Assert.Equal(new[] { 255, 255, 0 }, Rgb(p[0]));
            Assert.Equal(new[] { 255, 255, 0 }, Rgb(p[1]));
            Assert.Equal(new[] { 1, 2, 3 }, Rgb(p[2]));
            Assert.Equal(new[] { 1, 2, 3 }, Rgb(p[4]));
        }

        static int[] Rgb(Entity e)
        {
            return new[] { (int)e.Codes[10201], (int)e.Codes[10202], (int)e.Codes[10203] };
        }

        [Fact]
        public void EditValueWillNotCloseEmpty()
        {
            Run(() =>
            {
                var f = new FormEditValue("A1", new TranslationManager());
                Assert.Equal(DialogResult.OK, f.ShowDialog());
                Assert.Equal("B2", f.GetValue());
            }, "type ", "click b_ok", "type B2", "click b_ok");
            // The first click, with the box empty, left the form open for the second value.
            Assert.DoesNotContain("No dialog", Out.ToString());
        }

        [Fact]
        public void HostListsTheDrawingAndErasesAnEntity()
        {
            Open(new Dxf().Layer("L1", 1).Point("L1", 1, 2, 3, "1001\nAPP\n1000\nx\n1070\n1\n"));
            Run(() =>
            {
                Host.Execute("list");
                Host.Execute("erase 100");
                Host.Execute("erase 100");
            });
            string o = Out.ToString();
            Assert.Contains("LAYER L1 rgb=255,0,0 off=0 frozen=0", o);
            Assert.Contains("100 POINT 8=L1 10=1,2,3 xdata APP=x,1", o);
            Assert.Contains("Erased 100", o);
            Assert.Contains("No entity 100", o);
        }
    }
}
