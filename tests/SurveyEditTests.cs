/*
 * Exercises the survey palette's commands through host commands on a survey opened by the shared
 * fixture. It covers zooms, picking and inserting points, updating from the drawing, parcel and
 * point-text commands, dynamic mode, exports, orienting and moving readings, GPS baseline
 * operations and deletions. SurveyEventTests then checks how the palette reacts to the host's
 * object events, erasures and points added by commands. Most changes are checked by reselecting a
 * node and reading the reloaded tree and list, or by reading Out after clearing it.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CadStubs;
using Xunit;

namespace Tests
{
    /// <summary>The survey palette's commands on a calculated and drawn survey.</summary>
    public class SurveyEditTests : SurveyTest
    {
        /// <summary>
        /// Finds the drawn point entity whose CD-CIVIL_DESIGN-TOPO xdata item 1 is the given name;
        /// Single throws when none match or several do.
        /// </summary>
        static string Handle(Drawing d, string point)
        {
            return Points(d).Single(p => (string)p.XData["CD-CIVIL_DESIGN-TOPO"][1] == point).Handle;
        }

        [Fact]
        public void ZoomToEachKindOfElementOnlyOnceCalculated()
        {
            // Opened with b_cancel clicked, the survey is not yet calculated, so the first zoom
            // only shows the message and never zooms.
            OpenSurvey("click b_cancel");
            Do("select tv_elements Stazioni");
            Do("select lv_elements S1");
            Do("click tsmi_view_stazione", "windows", "click OK");
            Assert.Contains("Rilievo NON ELABORATO!", Out.ToString());
            Assert.DoesNotContain("_zoom _w", Out.ToString());
            Do("click b_calcola", "click b_calc_draw");
            // Each entry holds the category node, the row, the menu item and the first GrDraw
            // expected; readings and alignments draw from station to point in colour 30. For the
            // parcel, 1003.3333,2003.3333 is the mean of Lotto's vertices S1, P1 and P2:
            // (1000+1000+1010)/3 and (2000+2010+2000)/3.
            var zooms = new[]
            {
                new[] { "Stazioni", "S1", "tsmi_view_stazione", "GrDraw 1000,2000,100 " }, new[] { "Stazioni GPS", "G1", "tsmi_view_stazioneGps", "GrDraw 990,1990,99 " },
                new[] { "Coordinate", "P3", "tsmi_view_punto", "GrDraw 1000,2005,101 " }, new[] { "Punti Noti", "S2", "tsmi_view_pnoto", "GrDraw 1000,2010,101 " },
                new[] { "Contorni", "Lotto", "tsmi_view_contorno", "GrDraw 1003.3333,2003.3333,0 " },
                new[] { "S1", "P1", "tsmi_view_lett", "GrDraw 1000,2000,100 1000,2010,100.05 colour 30" },
                new[] { "Allineamenti", "S1 - P1", "tsmi_view_allineamento", "GrDraw 1000,2000,100 1000,2010,100.05 colour 30" },
                new[] { "G1", "G2", "tsmi_view_lettGps", "GrDraw 990,1990,99 1000,2000,99.6 colour 30" },
            };
            foreach (string[] z in zooms)
            {
                Out.GetStringBuilder().Clear();
                Do("select tv_elements " + z[0]);
                Do("select lv_elements " + z[1]);
                Do("click " + z[2]);
                Assert.Contains("Command: _zoom _w", Out.ToString());
                Assert.Contains(z[3], Out.ToString());
            }
            // A parcel from the tree is found by its code, as from the list.
            Out.GetStringBuilder().Clear();
            Do("rclick tv_elements Lotto - 101");
            Do("click tsmi_view_contorno");
            Assert.Contains("GrDraw 1003.3333,2003.3333,0 ", Out.ToString());
        }

        [Fact]
        public void PointsArePickedOrInsertedOnceCalculatedAndKnownPointsPickedOrRead()
        {
            Drawing d = OpenSurvey("click b_cancel");
            // Before calculation, picking points shows the not-calculated message and inserting
            // points only asks for an OK.
            Do("click b_Punti");
            Do("click b_SelPunti", "windows", "click OK");
            Assert.Contains("Il rilievo risulta NON ELABORATO!", Out.ToString());
            Do("click b_InsPunti", "click OK");
            Do("click b_calcola", "click b_calc_draw");
            // The point on layer L0 is what the next pick takes, and it becomes P4.
            Do("point L0 5,5,0");
            Do("click b_Punti");
            Do("click b_SelPunti");
            Assert.Contains("Point P4 added at 5,5,0.", Get<TextBox>("tb_info").Text);
            // Inserting reads the typed coordinate 7,7,1 and adds P5, after which the drawing
            // holds ten points.
            Do("click b_InsPunti", "7,7,1");
            Do("select tv_elements Coordinate");
            Assert.Contains("P4|5|5|0|0|0|0", Rows());
            Assert.Contains("P5|7|7|1|0|0|0", Rows());
            Assert.Equal(10, Points(d).Length);
            // Known points: picked from the drawing, and read from a TAF file.
            Do("point L0 9,9,0");
            // The point at 9,9,0 is picked as a known point and appears as N1 below.
            Do("click b_PuntiNoti");
            Do("click b_SelPunti");
            string taf = Path.Combine(Data, "noti.taf");
            // Each TAF line holds a name and three coordinates; S2, already a known point, ends up
            // listed once and last, after T1.
            File.WriteAllText(taf, "T1 1 2 3\nS2 1000 2010 102\n");
            Do("click b_PuntiNoti");
            Do("click b_AddFromTAF", "type " + taf, "click Open");
            Do("select tv_elements Punti Noti");
            Assert.Equal(new[] { "S1|TRIG|alt", "G1||", "N1||", "T1||", "S2||" }, Rows());
        }

        [Fact]
        public void UpdateFromTheDrawingReadsMovedPointsAndShowsTheMessages()
        {
            Drawing d = OpenDrawn();
            // P1's position code is changed in the drawing directly, with no host command, so only
            // b_AggDaDis can pick up the move.
            d.Find(Handle(d, "P1")).Codes[10] = new Quatania.GenericDatoMgd.Point3DMgd(1001, 2011, 100);
            Do("click b_AggDaDis");
            Assert.Equal("Point P1 moved to 1001,2011,100.", Get<TextBox>("tb_info").Text);
            Do("select tv_elements Coordinate");
            Assert.Contains("P1|1001|2011|100|0|0|0", Rows());
        }

        [Fact]
        public void ParcelCommandsModpntAndPointTextHeight()
        {
            Drawing d = OpenDrawn();
            foreach (string c in new[] { "inspart", "modipart", "canpart", "modpnt" })
            {
                Do("click tsb_" + c);
            }
            // The canpart button sends the cancpart command; carriage returns are dropped so the
            // check works with either line ending.
            Assert.Contains("Command: inspart\nCommand: modipart\nCommand: cancpart\nCommand: modpnt", Out.ToString().Replace("\r", ""));
            Do("type tb_hpunti=2");
            // Return in the point-text height field sets each survey point block's scale (code 41)
            // to 2,2,1 and regenerates; leaving the field applies 3 in the same way.
            Do("key tb_hpunti Return");
            Assert.All(d.Live.Where(e => e.Type == "INSERT" && e.Layer == "CD-PX-R1-PUNTO"), e => Assert.Equal("2,2,1", Entity.Format(e.Codes[41])));
            Assert.Contains("Command: _regen", Out.ToString());
            Do("type tb_hpunti=3");
            Do("leave tb_hpunti");
            Assert.All(d.Live.Where(e => e.Type == "INSERT" && e.Layer == "CD-PX-R1-PUNTO"), e => Assert.Equal("3,3,1", Entity.Format(e.Codes[41])));
        }

        [Fact]
        public void DynamicModeChangesTheButtonsAndTheSymbol()
        {
            OpenDrawn();
            // Dynamic mode hides the update-from-drawing button, widens b_calcola from two to four
            // columns and stores 1 in the CDSURVEYDYNAMIC symbol, or 0 when it is turned off.
            Do("click ck_din");
            Assert.False(Get<Button>("b_AggDaDis").Visible);
            Assert.Equal(4, Get<TableLayoutPanel>("tableLP").GetColumnSpan(Get<Button>("b_calcola")));
            Assert.Equal("1", Symbol("CDSURVEYDYNAMIC"));
            Do("click ck_din");
            Assert.True(Get<Button>("b_AggDaDis").Visible);
            Assert.Equal(2, Get<TableLayoutPanel>("tableLP").GetColumnSpan(Get<Button>("b_calcola")));
            Assert.Equal("0", Symbol("CDSURVEYDYNAMIC"));
        }

        [Fact]
        public void ExportAndOtherMenus()
        {
            OpenDrawn();
            Do("click tsmi_report");
            // The report and CSV files are named after the survey R1 and written to the data
            // folder.
            Assert.Contains("    P1  Hz 0  V 100  D 10  hp 1.5", File.ReadAllLines(Path.Combine(Data, "R1_report.txt")));
            Do("click tsmi_esporta");
            Assert.Contains("P3,1000,2005,101", File.ReadAllLines(Path.Combine(Data, "R1.csv")));
            Do("click tsmi_ge");
            Do("click tsmi_cns");
            Do("click tsmi_rinomina_catastale");
            Assert.Contains("Google Earth export: this part", Out.ToString());
            Assert.Contains("CNS: this part", Out.ToString());
            Assert.Contains("Cadastral rename: this part", Out.ToString());
            Do("select tv_elements S1");
            // Sorting the readings of S1 turns the order P2, P1 into P1, P2.
            Do("click tsmi_ordina_libretto");
            Assert.Equal(new[] { "P1", "P2" }, Rows().Select(r => r.Split('|')[0]));
            Do("click tsmi_mutue_distanze", "click chiudi");
            // S1 at 1000,2000 and P2 at 1010,2000 are 10 apart.
            Assert.Contains("S1 - P2: 10", Out.ToString());
        }

        [Fact]
        public void ReadingsAreOrientedAndMovedToAnotherStation()
        {
            OpenDrawn();
            Do("select tv_elements Stazioni");
            Do("select lv_elements S1");
            // An increment of 10 is added to field 25023 of each reading of S1, giving 110 for P2
            // and 10 for P1 in the saved lines.
            Do("click tsmi_orientaLetture", "type incremento=10", "click ok");
            Do("click tsb_save");
            string[] lines = File.ReadAllLines(File1);
            Assert.Contains(" 25023=110 ", lines.Single(l => l.StartsWith("LETTURA 25020=P2 ")));
            Assert.Contains(" 25023=10 ", lines.Single(l => l.StartsWith("LETTURA 25020=P1 ")));
            Do("select tv_elements S1");
            Do("select lv_elements P1");
            // Moving P1 to S2 leaves S1 with P2 alone and appends P1 after S2's own reading, P3.
            Do("click tsmi_spostaLettura", "click S2", "click ok");
            Assert.Equal(new[] { "P2" }, Rows().Select(r => r.Split('|')[0]));
            Do("select tv_elements S2");
            Assert.Equal(new[] { "P3", "P1" }, Rows().Select(r => r.Split('|')[0]));
        }

        [Fact]
        public void GpsReadingsZeroSwapMoveArchiveAndMakeStations()
        {
            OpenDrawn();
            Do("select tv_elements G1");
            Do("select lv_elements G2");
            // Zeroing G2 writes 0,0,0 to both 26015 and 26014 in the saved file.
            Do("click tsmi_azzeraMVC");
            Do("click tsb_save");
            Assert.Contains("26015=0,0,0", File.ReadAllText(File1));
            Assert.Contains("26014=0,0,0", File.ReadAllText(File1));
            Do("select tv_elements G1");
            Do("select lv_elements G3");
            Do("click tsmi_spostaBaseline", "click G4", "click ok");
            Do("select tv_elements G4");
            Assert.Equal(new[] { "G3" }, Rows().Select(r => r.Split('|')[0]));
            Do("select tv_elements G1");
            Do("select lv_elements G2");
            Do("click tsmi_aggiungiArcGPS", "windows", "click OK");
            Assert.Contains("Elemento aggiunto all'archivio punti GPS!", Out.ToString());
            // With G2 still selected, a station named G2 is made from the reading and is added
            // last among the GPS stations.
            Do("click tsmi_creaStazLett");
            Assert.Equal(new[] { "G1", "G4", "G2" }, Nodes("Stazioni GPS"));
            Do("select tv_elements G4");
            Do("select lv_elements G3");
            // Swapping station G4 with its reading G3 renames the station to G3 and leaves G4 as
            // its reading.
            Do("click tsmi_scambiaVertStaz");
            Assert.Equal(new[] { "G1", "G3", "G2" }, Nodes("Stazioni GPS"));
            Do("select tv_elements G3");
            Assert.Equal(new[] { "G4" }, Rows().Select(r => r.Split('|')[0]));
            Do("select tv_elements G1");
            Do("select lv_elements G2");
            Do("click tsmi_spostaBaseline", "click G3", "click ok");
            Do("select tv_elements G3");
            // Both readings under G3 are selected together, so the plural message is shown and the
            // archive gains two lines, making three with the earlier one.
            Do("select lv_elements G4|G2");
            Do("click tsmi_aggiungiArcGPS", "windows", "click OK");
            Assert.Contains("Elementi aggiunti nall'archivio dei punti GPS!", Out.ToString());
            Assert.Equal(3, File.ReadAllLines(Path.Combine(Data, "ArchivioGPS.txt")).Length);
        }

        [Fact]
        public void EachKindIsDeletedFromListAndTreeAfterConfirmation()
        {
            OpenDrawn();
            Do("select tv_elements Stazioni");
            Do("select lv_elements S2");
            Do("rclick lv_elements");
            Do("click tsmi_elimina", "click No");
            Assert.Equal(new[] { "S1", "S2" }, Nodes("Stazioni"));
            // Q1 is deleted before its alignment S1 - P1, and each deletion is checked after
            // reselecting the category node.
            var fromList = new[]
            {
                new[] { "Stazioni", "S2" }, new[] { "S1", "P2" }, new[] { "Stazioni GPS", "G4" }, new[] { "G1", "G3" },
                new[] { "S1 - P1", "Q1" }, new[] { "Allineamenti", "S1 - P1" }, new[] { "Linee", "Linea_ND_1" }, new[] { "Contorni", "Lotto" },
                new[] { "Punti Noti", "S2" },
            };
            foreach (string[] k in fromList)
            {
                Do("select tv_elements " + k[0]);
                Do("select lv_elements " + k[1]);
                Do("rclick lv_elements");
                Do("click tsmi_elimina", "click Yes");
                Do("select tv_elements " + k[0]);
                Assert.DoesNotContain(k[1], Rows().Select(r => r.Split('|')[0]));
            }
            Assert.Equal(new[] { "S1" }, Nodes("Stazioni"));
            // With Lotto gone, the unnamed parcel that was Cont_ND_2 is now listed as Cont_ND_1.
            Assert.Equal(new[] { "Cont_ND_1" }, Nodes("Contorni"));
            foreach (string[] k in new[] { new[] { "Stazioni", "S1" }, new[] { "Stazioni GPS", "G1" }, new[] { "Contorni", "Cont_ND_1" } })
            {
                // The last station, GPS station and parcel are each selected and right-clicked in
                // the tree, then deleted, leaving their categories empty.
                Do("select tv_elements " + k[1]);
                Do("rclick tv_elements " + k[1]);
                Do("click tsmi_elimina", "click Yes");
                Assert.Empty(Nodes(k[0]));
            }
        }

        [Fact]
        public void InDynamicModeADeletionRecalculatesAndRedraws()
        {
            Drawing d = OpenDrawn();
            Do("click ck_din");
            Out.GetStringBuilder().Clear();
            Do("select tv_elements S2");
            Do("select lv_elements P3");
            Do("rclick lv_elements");
            Do("click tsmi_elimina", "click Yes");
            // In dynamic mode, deleting reading P3 recalculates at once, giving seven points
            // instead of eight.
            Assert.Contains("Survey R1 calculated: 7 points.", Out.ToString());
            Assert.Equal(7, Points(d).Length);
            Out.GetStringBuilder().Clear();
            Do("select tv_elements Linee");
            Do("select lv_elements Linea_ND_1");
            Do("rclick lv_elements");
            Entity first = Points(d)[0];
            Do("click tsmi_elimina", "click Yes");
            // Deleting a line neither recalculates nor reports a calculation, but the points are
            // drawn anew.
            Assert.DoesNotContain("calculated", Out.ToString());
            Assert.NotSame(first, Points(d)[0]);
        }
    }

    /// <summary>The object events the host sends to CDPaletteCommand.UpdateSurvey, and the hand-over command.</summary>
    public class SurveyEventTests : SurveyTest
    {
        [Fact]
        public void ErasingAStationPointIsUndoneWithAMessageInDynamicMode()
        {
            Drawing d = OpenDrawn();
            string s1 = Points(d).Single(p => (string)p.XData["CD-CIVIL_DESIGN-TOPO"][1] == "S1").Handle;
            // Outside dynamic mode the station point simply stays erased; the test clears its flag
            // by hand before the second try.
            Do("erase " + s1);
            Assert.True(d.Find(s1).Erased);
            Do("click ck_din");
            d.Find(s1).Erased = false;
            // In dynamic mode the erasure is undone, and the restore is printed after the warning.
            Do("erase " + s1, "windows", "click OK");
            Assert.Contains("La cancellazione di una stazione non è permessa!", Out.ToString());
            Assert.Contains("Undo: " + s1 + " restored", Out.ToString());
            Assert.False(d.Find(s1).Erased);
        }

        [Fact]
        public void SurveyPointsAddedInACommandUpdateThePaletteOnceAtItsEnd()
        {
            Drawing d = OpenDrawn();
            // A point added on the survey layer outside dynamic mode is not reported as P4.
            Do("point CD-PX-R1-PUNTO 3,3,0");
            Assert.DoesNotContain("Point P4 added", Out.ToString());
            Do("click ck_din");
            // A non-deferred event may come with no object.
            Run(() => Quatania.PaletteSurvey.CDPaletteCommand.UpdateSurvey(null, 4, ""));
            Do("point CD-PX-R1-PUNTO 4,4,0");
            Do("point L0 5,5,0");
            Do("list");
            // Two points and a list command print 'Point P4 added at' only once, and the
            // Coordinate list ends with ten rows, two more than the eight it started with.
            Assert.Equal(1, Out.ToString().Split('\n').Count(l => l.StartsWith("Point P4 added at")));
            Assert.Contains("Point P4 added at", Get<TextBox>("tb_info").Text);
            Do("select tv_elements Coordinate");
            Assert.Equal(10, Rows().Length);
        }
    }
}
