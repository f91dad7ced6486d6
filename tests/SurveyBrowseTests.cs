/*
 * Drives the survey palette of a calculated and drawn survey through host commands. It checks the
 * tree's categories and children and the list rows each node fills. It also checks the element
 * dialogs opened from the list and from the tree, the environmental and drawing settings with
 * their redraw, and the Pregeo data dialog with its preview, saved file and report files. Rows are
 * compared as their cell texts joined by '|', with empty cells left empty.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CadStubs;
using Xunit;

namespace Tests
{
    /// <summary>The survey's tree and list, the element dialog, and the settings dialogs.</summary>
    public class SurveyBrowseTests : SurveyTest
    {
        [Fact]
        public void EachCategoryAndItsChildrenFillTheList()
        {
            OpenDrawn();
            Assert.Equal(new[] { "S1", "S2" }, Nodes("Stazioni"));
            Assert.Equal(new[] { "G1", "G4" }, Nodes("Stazioni GPS"));
            Assert.Equal(new[] { "S1 - P1" }, Nodes("Allineamenti"));
            Assert.Equal(new[] { "Polig_ND_1" }, Nodes("Poligonali"));
            Assert.Equal(new[] { "Linea_ND_1" }, Nodes("Linee"));
            // A parcel with a description shows it together with its code, as in Lotto - 101; a
            // parcel without one gets a generated Cont_ND name.
            Assert.Equal(new[] { "Lotto - 101", "Cont_ND_2" }, Nodes("Contorni"));
            // In each entry the first item is the node to select and the rest are the rows it must
            // fill, in order; the second parcel row has only empty cells.
            var lists = new[]
            {
                new[] { "Stazioni", "S1|1.55|ST|nota", "S2|1.6||" },
                new[] { "S1", "P2|1.5||", "P1|1.5|SPIGOLO|nord" },
                new[] { "Stazioni GPS", "G1|1.8|GC|", "G4|0||" },
                new[] { "G1", "G2|1.7||", "G3|1.7||" },
                new[] { "Allineamenti", "S1 - P1|AC|al" },
                new[] { "S1 - P1", "Q1|QC|sq" },
                new[] { "Poligonali", "Polig_ND_1" },
                new[] { "Polig_ND_1", "S1", "S2" },
                new[] { "Linee", "Linea_ND_1|L1" },
                new[] { "Linea_ND_1", "P1", "P2" },
                new[] { "Contorni", "Lotto|101|100|50", "|||" },
                new[] { "Lotto - 101", "S1|A", "P1|", "P2|" },
                new[] { "Punti Noti", "S1|TRIG|alt", "S2||", "G1||" },
                new[] { "Coordinate", "S1|1000|2000|100|0|0|0", "P2|1010|2000|100.05|0|0|0", "P1|1000|2010|100.05|0|0|0",
                    "S2|1000|2010|101|0|0|0", "P3|1000|2005|101|0|0|0", "G1|990|1990|99|0|0|0",
                    "G2|1000|2000|99.6|0|0|0", "G3|990|1990|99.1|0|0|0" },
            };
            foreach (string[] l in lists)
            {
                Do("select tv_elements " + l[0]);
                Assert.Equal(l.Skip(1), Rows());
            }
            // A reading that is not a multiple vertex shows white on red.
            Do("select tv_elements S1");
            // Row 0 under S1 is P2, the only row marked; P1 keeps the normal colours.
            Assert.Equal(Color.Red, Get<ListView>("lv_elements").Items[0].BackColor);
            Assert.Equal(Color.White, Get<ListView>("lv_elements").Items[0].ForeColor);
            Assert.NotEqual(Color.Red, Get<ListView>("lv_elements").Items[1].BackColor);
            // The selection is found again after a reload.
            Do("click b_calcola", "click b_calc_draw");
            Assert.Equal("S1", Get<TreeView>("tv_elements").SelectedNode.Text);
            Assert.Equal(2, Rows().Length);
        }

        [Fact]
        public void ElementDialogOpensFromListAndTreeAndAnEditReloads()
        {
            OpenDrawn();
            // From the list: a station's instrument height is edited.
            Do("select tv_elements Stazioni");
            Do("select lv_elements S1");
            Do("rclick lv_elements");
            // Dialog fields are typed by their numeric code, and after chiudi the list is reloaded
            // showing the new height.
            Do("click tsmi_details", "type 25002=1.7", "click chiudi");
            Assert.Equal("S1|1.7|ST|nota", Rows()[0]);
            // From the tree: the station of a list of readings, the node right-clicked.
            Do("rclick tv_elements S2");
            Do("click tsmi_details", "type 25002=1.9", "click chiudi");
            Do("select tv_elements Stazioni");
            Assert.Equal("S2|1.9||", Rows()[1]);
            // Each kind opens its dialog, from the list and from the tree.
            var fromList = new[] { new[] { "S1", "P1", "25020" }, new[] { "Stazioni GPS", "G1", "25201" }, new[] { "G1", "G2", "25240" },
                new[] { "Allineamenti", "S1 - P1", "25050" }, new[] { "S1 - P1", "Q1", "25060" }, new[] { "Poligonali", "Polig_ND_1", "25091" },
                new[] { "Linee", "Linea_ND_1", "25842" }, new[] { "Contorni", "Lotto", "25940" }, new[] { "Punti Noti", "S1", "25070" } };
            // Nine kinds opened from the list and five from the tree each show one window, and all
            // of them are counted below.
            foreach (string[] k in fromList)
            {
                Do("select tv_elements " + k[0]);
                Do("select lv_elements " + k[1]);
                Do("rclick lv_elements");
                Do("click tsmi_details", "windows", "click chiudi");
            }
            foreach (string node in new[] { "G1", "S1 - P1", "Polig_ND_1", "Linea_ND_1", "Lotto - 101" })
            {
                Do("select tv_elements " + node);
                Do("rclick tv_elements " + node);
                Do("click tsmi_details", "windows", "click chiudi");
            }
            // Fourteen shown windows, 9 + 5, not counting lines that name RILIEVO or CadHost.
            Assert.Equal(14, Out.ToString().Split('\n').Count(l => l.StartsWith("Window") && l.Contains("\" shown") && !l.Contains("RILIEVO") && !l.Contains("CadHost")));
            // A double click opens the row's element, also after a menu of the tree.
            Do("select tv_elements S1");
            Do("rclick tv_elements S1");
            Do("select lv_elements P1");
            // Clearing Out means the check below sees only the window this double click opens.
            Out.GetStringBuilder().Clear();
            Do("dclick lv_elements", "windows", "click chiudi");
            Assert.Contains("Window \"LETTURA P1\" shown", Out.ToString());
            // Coordinates open read-only.
            Do("select tv_elements Coordinate");
            Do("select lv_elements P1");
            Do("rclick lv_elements");
            // A field is typed into the coordinate dialog, but P1's row keeps its calculated
            // height of 100.05.
            Do("click tsmi_details", "type 25133=5", "click chiudi");
            Do("select tv_elements Coordinate");
            Assert.Equal("P1|1000|2010|100.05|0|0|0", Rows()[2]);
        }

        [Fact]
        public void EnvironmentalAndDrawingSettingsAndTheRedraw()
        {
            Drawing d = OpenDrawn();
            Do("click tsb_amb", "type 26301=25", "click chiudi");
            // Kept to compare identity: the same entity after a settings change means there was no
            // redraw, and a new one means the points were redrawn.
            Entity first = Points(d)[0];
            Do("click tsb_disegno", "type 26311=2", "click chiudi");
            Assert.Same(first, Points(d)[0]);
            // button1 of the drawing settings redraws the points, applying the text height 2 typed
            // before.
            Do("click tsb_disegno", "click button1");
            Assert.NotSame(first, Points(d)[0]);
            Assert.Equal(2.0, d.Live.First(e => e.Type == "INSERT").Attributes[0].Height);
            // Saving writes the environmental value into the survey file.
            Do("click tsb_save");
            Assert.Contains("26301=25", File.ReadAllText(File1));
        }

        [Fact]
        public void PregeoDataPreviewCalculationsFilesAndReports()
        {
            OpenDrawn();
            string dat = Path.Combine(Data, "out.dat"), emp = Path.Combine(Data, "a.emp");
            File.WriteAllText(emp, "");
            // Thirty six-letter words make 209 characters, longer than the report's 70-column
            // width.
            string longText = string.Join(" ", Enumerable.Repeat("parola", 30));
            // Order matters: the two value buttons, the file picker, the report and census texts,
            // saving the DAT file, then reopening the report only to cancel it, and finally
            // closing.
            Do("click tsb_pregeo",
                "type 25128=x", "click b25108", "click b25111",
                "click b26236", "type " + emp, "click Open",
                "click b26239", "type testo=" + longText, "click ok",
                "click b26240", "type testo=" + longText, "click ok",
                "click tsb_salvaDAT", "type " + dat, "click Save", "click OK",
                "click b26239", "click annulla",
                "click tsb_close");
            string preview = File.ReadAllText(Path.Combine(Data, "Surveys", "tempDAT.txt"));
            Assert.Contains("9|25128|x|", preview);
            // 99.975 is the mean of the eight heights in the Coordinate rows (799.8 / 8), and
            // 998.75,2000.625 are the mean easting and northing (7990 / 8 and 16005 / 8).
            Assert.Contains("9|25108|99.975|", preview);
            Assert.Contains("9|25111|998.75,2000.625|", preview);
            Assert.Contains("9|26236|" + emp + "|", preview);
            Assert.Equal(preview, File.ReadAllText(dat));
            // The report is wrapped at 70 columns; the census data is written as typed.
            string[] rel = File.ReadAllLines(Path.Combine(Data, "R1.rel"));
            // Ten words take 69 columns and an eleventh would reach 76, so 30 words wrap to three
            // lines.
            Assert.Equal(3, rel.Length);
            Assert.All(rel, l => Assert.True(l.Length <= 70));
            Assert.Equal(new[] { longText }, File.ReadAllLines(Path.Combine(Data, "R1.cen")));
            Assert.Contains("9|26239|R1.rel|", preview);
            // Reports written with CR LF keep their lines.
            File.WriteAllText(Path.Combine(Data, "R1.rel"), "uno\r\ndue");
            File.WriteAllText(Path.Combine(Data, "R1.cen"), "tre\r\nquattro");
            // Opening each text dialog and pressing ok without typing must write both files back
            // with the same two lines.
            Do("click tsb_pregeo", "click b26239", "click ok", "click b26240", "click ok", "click tsb_close");
            Assert.Equal(new[] { "uno", "due" }, File.ReadAllLines(Path.Combine(Data, "R1.rel")));
            Assert.Equal(new[] { "tre", "quattro" }, File.ReadAllLines(Path.Combine(Data, "R1.cen")));
        }
    }
}
