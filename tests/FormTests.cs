/*
 * Checks UtilityRilievo's point, contour and reading zooms against a drawing each test builds,
 * reading the host's commands and GrDraw lines from Out, and checks that FormEditValue does not
 * accept an empty value.
 */
using System.Linq;
using System.Windows.Forms;
using Quatania.PaletteSurvey;
using Xunit;

namespace Tests
{
    /// <summary>The survey zooms of UtilityRilievo and the value dialog.</summary>
    public class ZoomAndFormTests : HostTest
    {
        [Fact]
        public void ZoomPuntoZoomsOnTheNamedBlockAndMarksIt()
        {
            // The contour block is named by its DESCRIZIONE attribute, which is what the lookup
            // uses when the third argument is true.
            Open(new Dxf().Insert("CD-PX-R1-PUNTO", "CD-PX-PUNTO", 100, 200, "PUNTO1=P7")
                .Insert("CD-PX-R1-CONT", "CDCONTORNO", 50, 50, "DESCRIZIONE=C1"));
            int n = 0;
            Run(() => n = UtilityRilievo.ZoomPunto("P7", "R1"));
            Assert.Equal(1, n);
            // The zoom window spans x-1 to x+3 and y-0.5 to y+1.5 around each block, so the block
            // at 100,200 gives 99..103 and 199.5..201.5.
            Assert.Contains("Command: _zoom _w 99,199.5 103,201.5", Out.ToString());
            // The mark on P7 is exactly three GrDraw segments, each starting at the point.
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
            // The arrowhead sides run from the read point back to x 100 and 1.05 to either side,
            // which is a hundredth of the 105-unit reading.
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
        public void EditValueWillNotCloseEmpty()
        {
            Run(() =>
            {
                // The empty first entry must not close the dialog, and all four typed lines must
                // be used, since Dispose asserts that the host's input is empty.
                var f = new FormEditValue("A1", new TranslationManager());
                Assert.Equal(DialogResult.OK, f.ShowDialog());
                Assert.Equal("B2", f.GetValue());
            }, "type ", "click b_ok", "type B2", "click b_ok");
        }
    }
}
