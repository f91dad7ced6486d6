/*
 * Exercises the survey palette from import to close. Each test writes the survey text to a file in
 * the data folder, opens a drawing and runs the survey command. It then drives the palette by
 * control name through Do and checks the host output, the drawing's point entities, the saved file
 * and the recent-files list. SurveyTest holds the survey text and helpers that read the element
 * list, the tree, a symbol's value and a survey's points; SurveyOpenTests builds on them. The
 * helpers read controls through Get, so they only give results once the survey command has opened
 * the palette.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CadStubs;
using Quatania.ProjectManager;
using Xunit;

namespace Tests
{
    /// <summary>
    /// A survey palette opened through CDPaletteCommand.StartSurvey on a drawing, with a survey file
    /// of every kind of element imported through its open dialog.
    /// </summary>
    public abstract class SurveyTest : HostTest
    {
        /// <summary>
        /// One record per line: a keyword, then space-separated code=value pairs. The first line
        /// names the survey R1, which matches File1 and the default survey of Points. The tests
        /// rely on the names S1, S2, P1 to P3 and G1 to G4 that appear here.
        /// </summary>
        protected const string Survey = @"RILIEVO 26036=R1
STAZIONE 25001=S1 25002=1.55 25003=ST 25006=nota
LETTURA 25020=P2 25022=1.5 25023=100 25024=100 25025=10 26158=0
LETTURA 25020=P1 25022=1.5 25023=0 25024=100 25025=10 25021=SPIGOLO 25038=nord
STAZIONE 25001=S2 25002=1.6
LETTURA 25020=P3 25022=1.6 25023=200 25024=100 25025=5
STAZIONE_GPS 25201=G1 25202=1.8 25203=GC
LETTURA_GPS 25240=G2 25242=1.7 25243=10 25244=10 25245=0.5 26015=1,1,1 26014=2,2,2
LETTURA_GPS 25240=G3 25242=1.7
STAZIONE_GPS 25201=G4
ALLINEAMENTO 25050=S1 25051=P1 25052=al 25053=AC
SQUADRO 25060=Q1 25063=sq 25064=QC
POLIGONALE
VERTICE 25091=S1
VERTICE 25091=S2
LINEA 25842=L1
VERTICE 25843=P1
VERTICE 25843=P2
CONTORNO 25940=101 25941=Lotto 25942=100
VERTICE 25943=S1 26057=A
VERTICE 25943=P1
VERTICE 25943=P2
CONTORNO
PUNTO_NOTO 25070=S1 25073=1000 25074=2000 25075=100 25072=TRIG 25079=alt
PUNTO_NOTO 25070=S2 25073=1000 25074=2010 25075=101
PUNTO_NOTO 25070=G1 25073=990 25074=1990 25075=99
";
        /// <summary>
        /// Rewritten by OpenSurvey, and by the tests that open a survey another way, so each test
        /// starts from the same contents whatever an earlier test saved there.
        /// </summary>
        protected readonly string File1 = Path.Combine(Data, "R1.ril");

        /// <summary>Opens a drawing and the survey palette, and imports the survey; the wizard gets the answers given.</summary>
        protected Drawing OpenSurvey(params string[] wizard)
        {
            File.WriteAllText(File1, Survey);
            Drawing d = Open(new Dxf().Layer("L0"));
            Do("survey");
            // The open dialog is answered by typing the path and clicking Open, and the wizard
            // answers follow. Passing b_cancel imports without calculating, while b_calc_draw
            // calculates and draws.
            Do("click tsb_importa", new[] { "type " + File1, "click Open" }.Concat(wizard).ToArray());
            return d;
        }

        /// <summary>The survey calculated and drawn.</summary>
        protected Drawing OpenDrawn()
        {
            return OpenSurvey("click b_calc_draw");
        }

        /// <summary>The rows of the element list, their columns joined by '|'.</summary>
        protected static string[] Rows()
        {
            // A ListViewItem's SubItems start with the item's own text, so a row reads
            // "text|column1|column2…".
            return Get<ListView>("lv_elements").Items.Cast<ListViewItem>()
                .Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToArray();
        }

        protected static string[] Nodes(string parent)
        {
            // Single fails the test when no top-level node, or more than one, has the parent's
            // text; only that node's direct children are returned.
            return Get<TreeView>("tv_elements").Nodes.Cast<TreeNode>().Single(n => n.Text == parent).Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
        }

        protected static string Symbol(string name)
        {
            var v = new Quatania.CADInterfaceMgd.CADDatoArrayMgd();
            CDProjectManager.Utils().GetSym(name, v);
            // An empty array gives "" instead of an index error; otherwise the first element's
            // string is returned.
            return v.GetCount() == 0 ? "" : v[0].GetStringa();
        }

        protected static Entity[] Points(Drawing d, string survey = "R1")
        {
            // Only POINT entities on the survey's CD-PX-<survey>-PUNTO layer count, so other
            // entity types on that layer and points of other surveys are left out.
            return d.Live.Where(e => e.Type == "POINT" && e.Layer == "CD-PX-" + survey + "-PUNTO").ToArray();
        }
    }

    /// <summary>Opening, saving, unloading and closing a survey.</summary>
    public class SurveyOpenTests : SurveyTest
    {
        [Fact]
        public void InstrumentImportThenCalculateAndDraw()
        {
            Drawing d = OpenDrawn();
            Assert.Contains("Survey R1 drawn: 8 points, 1 parcels.", Out.ToString());
            Assert.Contains("Command: _zoom e", Out.ToString());
            Assert.Equal(8, Points(d).Length);
            // Picks the one point whose second topo XData value is S1 and requires its third value
            // to be 1.
            Assert.Equal(1, Points(d).Single(p => (string)p.XData["CD-CIVIL_DESIGN-TOPO"][1] == "S1").XData["CD-CIVIL_DESIGN-TOPO"][2]);
            Assert.Equal("R1", Get<ToolStripLabel>("tsl_nomeRil").Text);
            // The label's tooltip reports the calculation state: ELABORATO after calculating, NON
            // ELABORATO when the survey is only drawn.
            Assert.Equal("ELABORATO", Get<ToolStripLabel>("tsl_nomeRil").ToolTipText);
            Assert.True(Get<ToolStripButton>("ck_din").Visible);
        }

        [Fact]
        public void LllImportDrawsOnlyThenAdvancedCalculationAndBackToTheWizard()
        {
            File.WriteAllText(File1, Survey);
            Drawing d = Open(new Dxf());
            Do("survey");
            // tsb_loadLLL imports the same file but only draws, so nothing is calculated and no
            // points appear.
            Do("click tsb_loadLLL", "type " + File1, "click Open", "click b_draw");
            Assert.Contains("Survey R1 drawn: 0 points, 0 parcels.", Out.ToString());
            Assert.Equal("NON ELABORATO", Get<ToolStripLabel>("tsl_nomeRil").ToolTipText);
            // Advanced, then back to the wizard, then cancel: nothing is calculated.
            Do("click b_calcola", "click b_avanzato", "click b_wizard", "click b_cancel");
            Assert.Empty(Points(d));
            // Advanced and calculate: the wizard is then off, and the calculation opens directly.
            Do("click b_calcola", "click b_avanzato", "click b_calcola");
            Assert.Equal(8, Points(d).Length);
            // A second calculation replaces the points rather than adding to them, so the count
            // stays at 8.
            Do("click b_calcola", "click b_calcola");
            Assert.Equal(8, Points(d).Length);
            Do("click tsb_save");
            // After switching to advanced mode, saving writes a settings line with 26237=0 into
            // the survey file.
            Assert.Contains("IMPOSTAZIONI 26237=0", File.ReadAllText(File1));
            // Cancelled, the import dialog leaves the palette empty.
            Do("click tsb_unload", "click No");
            Do("click tsb_importa", "click Cancel");
            // With nothing loaded, the split container holding the survey view stays hidden.
            Assert.False(Get<SplitContainer>("sc1").Visible);
        }

        [Fact]
        public void RecentSurveysOpenOrSayTheFileIsMissing()
        {
            string missing = Path.Combine(Data, "missing.ril");
            File.WriteAllText(File1, Survey);
            // The missing path is listed twice but is shown once, in first-seen order, and kept in
            // the list although the file is absent.
            File.WriteAllLines(Path.Combine(Data, "RilievoRecent.set"), new[] { missing, File1, missing });
            Open(new Dxf());
            Do("survey");
            Assert.Equal(new[] { missing, File1 }, Get<ToolStripMenuItem>("tsb_recenti").DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
            // The error box is answered with OK, and its text reaches the output.
            Do("select tsb_recenti " + missing, "windows", "click OK");
            Assert.Contains("File non trovato!", Out.ToString());
            Do("select tsb_recenti " + File1, "click b_cancel");
            Assert.Equal("R1", Get<ToolStripLabel>("tsl_nomeRil").Text);
        }

        [Fact]
        public void SaveAndUnloadWithThePromptRewriteTheRecentList()
        {
            // Twelve entries, none of which exist on disk.
            File.WriteAllLines(Path.Combine(Data, "RilievoRecent.set"), Enumerable.Range(1, 12).Select(i => "/x/r" + i + ".ril"));
            OpenSurvey("click b_cancel");
            Do("click tsb_save");
            Assert.Contains("Survey R1 saved to " + File1, Out.ToString());
            File.WriteAllText(File1, "changed");
            Do("click tsb_unload", "click No");
            // Answering No to the unload prompt leaves the file as it is on disk.
            Assert.Equal("changed", File.ReadAllText(File1));
            string[] recent = File.ReadAllLines(Path.Combine(Data, "RilievoRecent.set"));
            // Saving puts File1 first, ahead of the twelve old entries: 1 + 12 = 13 entries are
            // cut to 11, so /x/r11.ril and /x/r12.ril drop out.
            Assert.Equal(11, recent.Length);
            Assert.Equal(File1, recent[0]);
            Assert.Equal("/x/r1.ril", recent[1]);
            Assert.Equal(File1, Get<ToolStripMenuItem>("tsb_recenti").DropDownItems[0].ToolTipText);
            Do("select tsb_recenti " + File1, "click b_cancel");
            File.WriteAllText(File1, Survey);
            Do("select tsb_recenti " + File1, "click b_cancel");
            Do("click tsb_unload", "click Yes");
            // Answering Yes saves the loaded survey over the file.
            Assert.Contains("RILIEVO 26036=R1", File.ReadAllText(File1));
        }

        [Fact]
        public void CloseLeavesTheSetAndEndsDynamicMode()
        {
            OpenDrawn();
            Do("click ck_din");
            // Clicking ck_din sets the CDSURVEYDYNAMIC symbol to 1, and closing the palette resets
            // it to 0.
            Assert.Equal("1", Symbol("CDSURVEYDYNAMIC"));
            Do("click tsb_close", "click No");
            Do("windows");
            Assert.Contains("Window \"RILIEVO\" hidden", Out.ToString());
            Assert.Equal("0", Symbol("CDSURVEYDYNAMIC"));
            // Closing the palette also clears the flag that the hand-over sets.
            Assert.False(Quatania.cdrilievo.cdrilievoCommand.FromCdPalette);
        }

        [Fact]
        public void HandOverSavesClosesAndTheNextPaletteOpensTheSurvey()
        {
            OpenSurvey("click b_cancel");
            // Replaces the file with a smaller survey. Because S1's station line is back
            // afterwards, the hand-over must have saved the loaded survey over it.
            File.WriteAllText(File1, "RILIEVO 26036=R1\nPUNTO_NOTO 25070=X\n");
            Do("click b_cdrilievo");
            Assert.Contains("Command: cdrilievo", Out.ToString());
            Assert.Contains("STAZIONE 25001=S1", File.ReadAllText(File1));
            Assert.True(Quatania.cdrilievo.cdrilievoCommand.FromCdPalette);
            Do("survey");
            // The next palette opens the handed-over survey, listing both stations, and
            // RilFromCdRilievo is emptied once it has been used.
            Assert.Equal(new[] { "S1", "S2" }, Nodes("Stazioni"));
            Assert.Equal("", Quatania.PaletteSurvey.CDPaletteSurvey.RilFromCdRilievo);
        }

        [Fact]
        public void InstrumentsCodesAndGpsArchiveReachTheEngine()
        {
            Open(new Dxf());
            Do("survey");
            Do("click tsb_strumenti");
            Do("click tsb_codici");
            // The GPS archive dialog is closed with chiudi; the other two buttons only write to
            // the output.
            Do("click tsb_archivioGps", "click chiudi");
            Assert.Contains("Instruments: this part of the survey engine is not available here", Out.ToString());
            Assert.Contains("Codes: this part of the survey engine is not available here", Out.ToString());
        }
    }
}
