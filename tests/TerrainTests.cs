/*
 * Drives the terrain palette against the drawing built by Terrain: plans A1 and B2 on
 * CD-PX-<plan>-… layers, a DTM layer T1-DTM with two faces, a second DTM layer T2-DTM, and the
 * contour layers T1-ISO and T1-ISO-ELEV. Each test opens that drawing and runs the terrain command
 * with an activation type. It then clicks or types into controls by name through Do and checks
 * layers, entities, settings files, the host output or the native call text captured by Native.
 * Block and Rgb read back a plan's single point block and an entity's colour.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CadStubs;
using Quatania.PaletteSurvey;
using Xunit;

namespace Tests
{
    /// <summary>The terrain palette, opened through CDPaletteCommand.StartTerrain and used through its own controls.</summary>
    public class TerrainPaletteTests : HostTest
    {
        static Dxf Terrain()
        {
            // T2-DTM's negative colour marks it off, as in DXF, and CD-PX-B2-S carries flag 1,
            // frozen; the visibility and DTM tests read both back. The A1 block holds five PUNTO
            // attributes and ALTRO, which is not a plan attribute. The two faces split the 0–10
            // square into triangles. The two contours sit at 101 and 106 and have three vertexes
            // each.
            return new Dxf().Layer("CD-PX-A1-PUNTO", 1).Layer("CD-PX-A1-S").Layer("CD-PX-A1-N").Layer("CD-PX-A1-Q").Layer("CD-PX-A1-C").Layer("CD-PX-A1-D")
                .Layer("CD-PX-B2-PUNTO").Layer("CD-PX-B2-S", 7, 1)
                .Insert("CD-PX-A1-PUNTO", "CD-PX-PUNTO", 10, 20, "PUNTO0=+", "PUNTO1=P1", "PUNTO4=100", "PUNTO5=C", "PUNTO6=N", "ALTRO=x")
                .Insert("CD-PX-B2-PUNTO", "CD-PX-PUNTO", 0, 0, "PUNTO1=Q1")
                .Layer("T1-DTM", 5).Layer("T2-DTM", -4).Layer("T1-ISO").Layer("T1-ISO-ELEV")
                .Face("T1-DTM", 0, 0, 1, 10, 0, 2, 10, 10, 3).Face("T1-DTM", 0, 0, 1, 10, 10, 3, 0, 10, 2)
                .Poly("T1-ISO", 101, 0, 0, 5, 1, 10, 0).Poly("T1-ISO", 106, 0, 5, 5, 6, 10, 5).Text("T1-ISO-ELEV", "old");
        }

        static string Rgb(Entity e)
        {
            // Joins the entity's three colour components as "r,g,b", the form used in the colour
            // assertions.
            return e.Codes[10201] + "," + e.Codes[10202] + "," + e.Codes[10203];
        }

        Drawing OpenTerrain(int activation = 1)
        {
            Drawing d = Open(Terrain());
            Do("terrain " + activation);
            return d;
        }

        static Entity Block(Drawing d, string plan)
        {
            // Single fails unless the plan's point layer holds exactly one entity.
            return On(d, "CD-PX-" + plan + "-PUNTO").Single();
        }

        [Fact]
        public void ActivationTypesOpenTheFullReducedAndCavePanels()
        {
            OpenTerrain(1);
            Do("windows");
            Assert.Contains("Window \"TERRENO\" shown: TERRENO", Out.ToString());
            Assert.Equal(new object[] { "Tutti", "A1", "B2" }, Get<ToolStripComboBox>("tscb_pq").Items.Cast<object>());
            // Activation type 1 gives the utilities panel's third row a height of 0, and type 4
            // gives it a height other than 0.
            Assert.Equal(0, Get<TableLayoutPanel>("tlp_utilita").RowStyles[2].Height);
            // Type 1 lets a new DTM name be typed in; type 2 only allows choosing from the list.
            Assert.Equal(ComboBoxStyle.DropDown, Get<ComboBox>("cb_layerDTM").DropDownStyle);
            Do("terrain 2");
            Assert.Equal(ComboBoxStyle.DropDownList, Get<ComboBox>("cb_layerDTM").DropDownStyle);
            // The DTM list holds TERRENO followed by the prefix of each *-DTM layer.
            Assert.Equal(new object[] { "TERRENO", "T1", "T2" }, Get<ComboBox>("cb_dtmIso").Items.Cast<object>());
            Assert.False(Get<ToolStripMenuItem>("cms_forodtm").Visible);
            Open(Terrain());
            // Opening the drawing again rebuilds the list with the same entries and no duplicates.
            Assert.Equal(new object[] { "TERRENO", "T1", "T2" }, Get<ComboBox>("cb_dtmIso").Items.Cast<object>());
            Do("terrain 4");
            Assert.NotEqual(0, Get<TableLayoutPanel>("tlp_utilita").RowStyles[2].Height);
        }

        [Fact]
        public void NothingOpensBeforeTheProjectManagerIsInitialised()
        {
            int exit;
            // Started without the data folder argument, the project manager is never initialised,
            // so neither palette window appears and only the main window is shown.
            string o = StartHost(Terrain(), "", "terrain 1\nsurvey\nwindows\nquit\n", out exit);
            Assert.Contains("not initialised", o);
            Assert.Contains("Window \"CadHost - p.dxf\" shown", o);
            Assert.DoesNotContain("TERRENO", o);
            Assert.DoesNotContain("RILIEVO", o);
        }

        [Fact]
        public void PlanListIsReloadedWhenTheComboIsOpened()
        {
            Drawing d = OpenTerrain();
            d.GetOrAddLayer("CD-PX-C3-PUNTO");
            Do("click tscb_pq");
            // The layer added after the palette opened shows up only once the combo is clicked,
            // which reloads it from the drawing.
            Assert.Equal(new object[] { "Tutti", "A1", "B2", "C3" }, Get<ToolStripComboBox>("tscb_pq").Items.Cast<object>());
        }

        [Fact]
        public void ScaleMillimetreAndUnitHeightsFollowEachOther()
        {
            // The boxes are read in the culture they are written in, whatever the user's.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("it-IT");
            OpenTerrain();
            Assert.Equal("1000", Get<TextBox>("tb_scala").Text);
            // Leaving the box with its default text stores 1.8 as the millimetre height.
            Do("leave tb_hmm");
            Assert.Equal(1.8, UtilityPQ.GetHmm());
            Do("type tb_scala=500");
            Do("key tb_scala Return");
            // The fifth and sixth lines of CD-PX.set both take the new scale.
            Assert.Equal("500", File.ReadAllLines(Path.Combine(Data, "CD-PX.set"))[4]);
            Assert.Equal("500", File.ReadAllLines(Path.Combine(Data, "CD-PX.set"))[5]);
            // At scale 500 the unit height is twice the millimetre height: 1.8 gives 3.60, 2.5
            // gives 5.00, and typing 1 back gives 0.50.
            Assert.Equal("3.60", Get<TextBox>("tb_hud").Text);
            Do("type tb_hmm=2.5");
            Do("leave tb_hmm");
            Assert.Equal(2.5, UtilityPQ.GetHmm());
            Assert.Equal("5.00", Get<TextBox>("tb_hud").Text);
            Do("type tb_hud=1");
            Do("key tb_hud Return");
            Assert.Equal("0.50", Get<TextBox>("tb_hmm").Text);
            Assert.Equal(0.5, UtilityPQ.GetHmm());
            // A value that is not a number is refused and changes nothing.
            Do("type tb_scala=abc");
            Do("leave tb_scala");
            // The invalid text keeps the focus in the box, and the saved scale stays 500.
            Assert.Contains("tb_scala keeps the focus", Out.ToString());
            Assert.Equal("500", File.ReadAllLines(Path.Combine(Data, "CD-PX.set"))[4]);
            // So is the contour interval: the shown 1.0 is one metre.
            Assert.Contains(" eq=1 ", Native(() => Do("click tsmi_creaIso")));
        }

        [Fact]
        public void SizeIsAppliedToThePlanAndPerAttributeSizeStartsHpnt()
        {
            Drawing d = OpenTerrain();
            Do("type tb_scala=500");
            Do("key tb_scala Return");
            Do("select tscb_pq A1");
            Do("click b_scala");
            // At scale 500 the unit height 3.6 becomes the block's X and Y scale, while Z stays 1;
            // every attribute takes height 3.6.
            Assert.Equal("3.6,3.6,1", Entity.Format(Block(d, "A1").Codes[41]));
            Assert.All(Block(d, "A1").Attributes, a => Assert.Equal(3.6, a.Height));
            // The labels go down the right of the point; a tag of its own stays where it was.
            Assert.Equal(new[] { "10,20,0", "13.6,22.52,0", "13.6,18.2,0", "13.6,13.88,0", "13.6,9.56,0", "10,20,0" },
                Block(d, "A1").Attributes.Select(a => Entity.Format(a.Position)));
            // B2 is untouched because only A1 was chosen.
            Assert.Equal("1,1,1", Entity.Format(Block(d, "B2").Codes[41]));
            Do("click b_hpnt");
            // The per-attribute size button only sends HPNT with its option.
            Assert.Contains("Command: HPNT _p", Out.ToString());
            // A zero height changes nothing.
            Do("select tscb_pq Tutti");
            Do("type tb_hud=0");
            Do("key tb_hud Return");
            Do("click b_scala");
            Assert.Equal("1,1,1", Entity.Format(Block(d, "B2").Codes[41]));
            Do("type tb_hud=3.6");
            Do("key tb_hud Return");
            Do("click b_scala");
            // Once the height is non-zero, choosing Tutti reaches B2 as well.
            Assert.Equal("3.6,3.6,1", Entity.Format(Block(d, "B2").Codes[41]));
        }

        [Fact]
        public void ColoursGoToTheChosenAttributesOfThePlan()
        {
            Drawing d = OpenTerrain();
            Do("select tscb_pq A1");
            // Cancelling the colour dialog leaves the name attribute with no colour.
            Do("click tsm_col_nome", "click Cancel");
            Assert.Null(Block(d, "A1").Attributes.Single(a => a.Tag == "PUNTO1").Rgb);
            Do("click tsm_col_nome", "click OK");
            Do("list");
            // Only PUNTO1 gains rgb=0,0,0; the attributes on either side of it keep none.
            Assert.Contains("PUNTO0=\"+\"@10,20,0h1 PUNTO1=\"P1\"@10,20,0h1 rgb=0,0,0 PUNTO4", Out.ToString());
            Do("click tsm_col_all", "click OK");
            // tsm_col_all colours every attribute of the plan except ALTRO, and B2 keeps no colour
            // because A1 was chosen.
            Assert.All(Block(d, "A1").Attributes.Where(a => a.Tag != "ALTRO"), a => Assert.NotNull(a.Rgb));
            Assert.Null(Block(d, "B2").Attributes.Single().Rgb);
            Do("select tscb_pq Tutti");
            Do("click tsm_col_nome", "click OK");
            // With Tutti chosen, B2's name attribute is coloured too.
            Assert.Equal(new[] { 0, 0, 0 }, Block(d, "B2").Attributes.Single().Rgb);
        }

        [Fact]
        public void VisibilitySwitchesTheElementLayersAndIsReadBackForAPlan()
        {
            Drawing d = OpenTerrain();
            Do("select tscb_pq A1");
            Do("click tsm_vis_simbolo");
            Assert.Equal(1, d.FindLayer("CD-PX-A1-S").Off);
            // Switching off turns the layer both off and frozen, sets the menu Tag to 0 and
            // regenerates; a second click clears both states.
            Assert.Equal(1, d.FindLayer("CD-PX-A1-S").Frozen);
            Assert.Equal(0, Get<ToolStripMenuItem>("tsm_vis_simbolo").Tag);
            Assert.Contains("Command: _regen", Out.ToString());
            Do("click tsm_vis_simbolo");
            Assert.Equal(0, d.FindLayer("CD-PX-A1-S").Off + d.FindLayer("CD-PX-A1-S").Frozen);
            Do("click tsm_vis_All");
            // tsm_vis_All switches all six A1 layers off, while B2's layers keep their state.
            Assert.All(new[] { "PUNTO", "S", "N", "Q", "C", "D" }, s => Assert.Equal(1, d.FindLayer("CD-PX-A1-" + s).Off));
            Assert.Equal(0, d.FindLayer("CD-PX-B2-PUNTO").Off);
            // B2's symbol layer is frozen in the drawing: choosing B2 reads it as off.
            Do("select tscb_pq B2");
            Do("click tsm_onoff");
            // Opening tsm_onoff for B2 reads its frozen symbol layer as off, Tag 0, while
            // tsm_vis_All reads 1.
            Assert.Equal(0, Get<ToolStripMenuItem>("tsm_vis_simbolo").Tag);
            Assert.Equal(1, Get<ToolStripMenuItem>("tsm_vis_All").Tag);
            Do("select tscb_pq Tutti");
            Do("click tsm_vis_nome");
            Assert.Equal(1, d.FindLayer("CD-PX-A1-N").Off);
            // With Tutti chosen, the switch reaches only layers that exist; B2 has no name layer
            // and none is created.
            Assert.Null(d.FindLayer("CD-PX-B2-N"));
        }

        [Fact]
        public void RenameChangesThePlanUnlessTheNameIsTaken()
        {
            Drawing d = OpenTerrain();
            Do("click tsb_renamePQ");
            // The rename button is disabled while Tutti is chosen.
            Assert.Contains("tsb_renamePQ is disabled or not available", Out.ToString());
            Do("select tscb_pq B2");
            Do("click tsb_renamePQ", "type A1", "click b_ok");
            // Renaming to A1, a name already taken, leaves B2 as it was.
            Assert.NotNull(d.FindLayer("CD-PX-B2-PUNTO"));
            Do("click tsb_renamePQ", "type Z9", "click b_ok");
            Assert.Null(d.FindLayer("CD-PX-B2-PUNTO"));
            // Only the layers the plan has are renamed, with their entities.
            Assert.Equal(new[] { "CD-PX-Z9-PUNTO", "CD-PX-Z9-S" }, d.Layers.Where(l => l.Name.StartsWith("CD-PX-Z9-")).Select(l => l.Name).OrderBy(n => n));
            Assert.Single(On(d, "CD-PX-Z9-PUNTO"));
            // The plan list is refreshed with the new name in the old one's place.
            Assert.Equal(new object[] { "Tutti", "A1", "Z9" }, Get<ToolStripComboBox>("tscb_pq").Items.Cast<object>());
        }

        [Fact]
        public void CommandButtonsSendTheirCommands()
        {
            OpenTerrain();
            var buttons = new Dictionary<string, string>
            {
                { "tsb_selezobj", "selobj" }, { "tsb_vistadef", "vistadef1" }, { "tsb_setvarcd", "cdvar" }, { "tsb_inspnt", "inspnt2" },
                { "tsb_cdpqt", "cdpqt2" }, { "tsb_modqp", "modqp" }, { "tsb_cddatte", "modpnt" }, { "tsm_xyz", "cdxyz" },
                { "tsb_pntsost", "pntsost2" }, { "tsb_pntpoly", "pntpoly" }, { "cms_3dfpoly", "3dfpoly" }, { "cms_divdtm", "pdivdtm" },
                { "cms_dtmpoly", "dtmpoly" }, { "cms_forodtm", "forodtm" }, { "cms_perimdtm", "perimdtm" }, { "cms_PDTM", "pdtm" },
                { "b_pol2dmod", "pol2dmod" }, { "b_pol3dprof", "pol3dprof" }, { "b_pol3dsez", "pol3dsez" }, { "b_sezsing", "sezsing" },
                { "b_extpol3d", "extpol3d" }, { "b_srmod", "srmod" }, { "b_spiana", "spiana" }, { "tsmi_cdpolfilter", "cdpolfilter" },
                { "tsmi_cdpolvxdel", "cdpolvxdel" }, { "tsmi_gjoin", "gjoin" }, { "tsmi_gjoin3d", "gjoin3d" }, { "tsmi_pl3djoin", "pl3djoin" },
                { "tsmi_polpq", "polpq" }, { "tsmi_offset3d", "offset3d" }, { "tsmi_cdpl", "cdpl" }, { "tsmi_cdpl3d", "cdpl3d" },
                { "cms_cdfilterp", "cdfilterp" }, { "cms_cdpntppol", "cdpntppol" }, { "cms_tabpunti", "tabpunti" }, { "cms_cdcoord", "cdcoord" },
                { "b_cd_pcl", "cd_pcl" }, { "b_cd_pcle", "cd_pcle" }, { "b_cd_pcls", "cd_pcls" }, { "b_cd_pclt", "cd_pclt" },
                { "b_cd_dtmpcl", "cd_dtmpcl" }, { "b_cdextcloud", "cdextcloud" }
            };
            foreach (var b in buttons)
            {
                // The output is cleared before each click, so the trimmed text must be exactly
                // that button's single command line.
                Out.GetStringBuilder().Clear();
                Do("click " + b.Key);
                Assert.Equal("Command: " + b.Value, Out.ToString().Trim());
            }
            Do("click tsm_dem");
            // The DEM item writes its message to the output instead of sending a command.
            Assert.Contains("geimp ImportDEM: the GIS import program is not available", Out.ToString());
        }

        [Fact]
        public void DtmIsCreatedColouredSwitchedAndErased()
        {
            Drawing d = OpenTerrain();
            Do("type cb_layerDTM=T5");
            string native = Native(() => Do("click tsmi_creaDtm"));
            Assert.Contains("CreaDTMFromMgd layer=T5", native);
            // Creating T5 calls the native builder with that name and gives the new T5-DTM layer
            // green.
            Assert.Equal(Color.FromArgb(0, 255, 0), UtilityDTM.GetLayerColor("T5-DTM"));
            Do("type cb_layerDTM=T1");
            Do("click b_dtm_color", "click OK");
            // Answering OK on the colour dialog gives T1-DTM black.
            Assert.Equal(Color.FromArgb(0, 0, 0), UtilityDTM.GetLayerColor("T1-DTM"));
            Do("click b_dtm_onoff");
            Assert.Equal(1, d.FindLayer("T1-DTM").Off);
            Do("click b_dtm_onoff");
            // b_dtm_onoff switches the layer off and then back on.
            Assert.Equal(0, d.FindLayer("T1-DTM").Off);
            Do("click tsmi_eliminaDtm", "click No");
            // Answering No keeps both faces, while Yes erases every entity on the layer.
            Assert.Equal(2, On(d, "T1-DTM").Length);
            Do("click tsmi_eliminaDtm", "click Yes");
            Assert.Empty(On(d, "T1-DTM"));
            // Choosing a DTM shows its colour and whether it is on.
            Do("click cb_dtmIso");
            // T2-DTM, created off with colour 4, shows Tag 0 and a cyan button.
            Do("select cb_layerDTM T2");
            Assert.Equal(0, Get<Button>("b_dtm_onoff").Tag);
            Assert.Equal(Color.FromArgb(0, 255, 255).ToArgb(), Get<Button>("b_dtm_color").BackColor.ToArgb());
            // With no name nothing is built.
            Do("type cb_layerDTM=");
            // An empty name makes no native call.
            Assert.Equal("", Native(() => Do("click tsmi_creaDtm")));
        }

        [Fact]
        public void DtmBoundaryRunsFromTheMenuAndFromItsCommand()
        {
            // A quad beside the two triangles, and a text that is not a face.
            Drawing d = Open(Terrain().Face("T1-DTM", 10, 0, 2, 20, 0, 2, 20, 10, 2, 10, 10, 3).Text("T1-DTM", "x"));
            Do("terrain 1");
            // The boundary is drawn round both triangles and the quad; the text on the DTM layer
            // is skipped.
            Do("click cms_contornoDTM");
            Entity border = On(d, "T1-DTM_BoundPoly").Single();
            Assert.Equal("LWPOLYLINE", border.Type);
            Assert.Equal(1, border.Codes[62]);
            Assert.Equal(new[] { "0,0", "0,10", "10,0", "10,10", "20,0", "20,10" }, border.Vertexes.Select(v => v.x + "," + v.y).Distinct().OrderBy(s => s));
            // Seven vertexes over six distinct corners, so one corner appears twice in the
            // polyline.
            Assert.Equal(7, border.Vertexes.Count);
            Do("cdcontornodtm");
            // The command adds a second boundary instead of replacing the first.
            Assert.Equal(2, On(d, "T1-DTM_BoundPoly").Length);
        }

        [Fact]
        public void ContoursFromADtmReplaceTheOldOnesWithTheSettingsValues()
        {
            // The values in this file reach the native call below: Iso_tensione 0.25 becomes tens,
            // and Iso_interpolazione 3 becomes steps.
            File.WriteAllText(Path.Combine(Data, "CdPaletteSurvey.set"),
                "<Settings><Iso_ht_quote>2</Iso_ht_quote><Iso_PassoCurvePrincipali>4</Iso_PassoCurvePrincipali><Iso_interpolazione>3</Iso_interpolazione>"
                + "<Iso_tensione>0.25</Iso_tensione><Iso_arrotonda>true</Iso_arrotonda><Iso_disegnaQuote>false</Iso_disegnaQuote>"
                + "<IsPrincipali>false</IsPrincipali><Is16>false</Is16></Settings>");
            Drawing d = OpenTerrain();
            // T1 is chosen first because it is the only *-ISO layer in the drawing.
            Assert.Equal("T1", Get<ComboBox>("cb_layIso").Text);
            Do("type tb_eq=x");
            Assert.Equal("", Native(() => Do("click tsmi_creaIso")));
            // A contour interval that is not a number makes no native call and keeps the old
            // contours.
            Assert.Equal(2, On(d, "T1-ISO").Length);
            Do("type tb_eq=2.5");
            string native = Native(() => Do("click tsmi_creaIso"));
            // ht is 0 here, although Iso_ht_quote in the settings is 2.
            Assert.Contains("CreaIsoipseFromMgd layerIso=T1-ISO layerDtm=T1-DTM qmax=50000 qmin=-1000 eq=2.5 passoCurveA=-256 tens=0.25 steps=3 ht=0", native);
            Assert.Empty(On(d, "T1-ISO"));
            // The old contours and their labels are removed before the new ones are built.
            Assert.Empty(On(d, "T1-ISO-ELEV"));
            Do("click tsmi_creaIsoDem");
            // The DEM route passes the same interval, tension and interpolation, with the data
            // folder, and its message reaches the output.
            Assert.Contains("WBT ISOIPSE interval=2.5 smooth=0.25 tolerance=3 folder=" + Data + ": the GIS program is not available", Out.ToString());
        }

        [Fact]
        public void ContoursAreLabelledColouredAndDeleted()
        {
            // Two more contours, of two vertexes, which get no label.
            Drawing d = Open(Terrain().Poly("T1-ISO", 126, 0, 0, 1, 1).Poly("T1-ISO", 161, 0, 0, 1, 1));
            Do("terrain 1");
            Do("click tsmi_quota_curve");
            // Only the three-vertex contours at 101 and 106 are labelled.
            Assert.Equal(new[] { "101", "106" }, On(d, "T1-ISO-ELEV").Select(t => (string)t.Codes[10500]));
            Do("click tsmi_colora_curve", "click b_ok");
            // 101 takes the first colour of the scale, 161 the last, 126 halfway between the third and the fourth.
            Assert.Equal(new[] { "255,0,255", "0,255,127", "255,0,0" }, new[] { 0, 2, 3 }.Select(i => Rgb(On(d, "T1-ISO")[i])));
            string file = Path.Combine(Data, "CDIsoColors.set");
            IsoColors saved = (IsoColors)ObjectSerializer.ReadXML(new IsoColors(), file);
            // The colours used are saved to CDIsoColors.set, and its C7 is the red given to 161,
            // the top of the scale.
            Assert.Equal(new[] { 255, 0, 0 }, saved.C7);
            // Principal lines: the spacing is 5 (101 to 106), and every fifth step above 101 is principal.
            ObjectSerializer.WriteXML(new IsoColors { Csec = new[] { 1, 2, 3 } }, file);
            Do("click tsmi_colora_curve", "click rb2", "click b_ok");
            // Counting steps of 5 from 101: 101 is 0 steps and 126 is 5, both principal (yellow);
            // 106 is 1 step and 161 is 12, both secondary (1,2,3).
            Assert.Equal(new[] { "255,255,0", "1,2,3", "255,255,0", "1,2,3" }, On(d, "T1-ISO").Select(Rgb));
            Do("click tsmi_eliminaIso", "click No");
            // Answering No keeps all four contours, while Yes erases them.
            Assert.Equal(4, On(d, "T1-ISO").Length);
            Do("click tsmi_eliminaIso", "click Yes");
            Assert.Empty(On(d, "T1-ISO"));
            // A spacing of 0.2: 101 is five steps above 100.
            d = Open(new Dxf().Layer("T1-ISO").Poly("T1-ISO", 100, 0, 0, 1, 1).Poly("T1-ISO", 100.2, 0, 0, 1, 1).Poly("T1-ISO", 101, 0, 0, 1, 1));
            Do("click tsmi_colora_curve", "click rb2", "click b_ok");
            Assert.Equal(new[] { "255,255,0", "1,2,3", "255,255,0" }, On(d, "T1-ISO").Select(Rgb));
        }

        [Fact]
        public void ContourSettingsAreCheckedAndSavedOnOk()
        {
            OpenTerrain();
            string file = Path.Combine(Data, "CdPaletteSurvey.set");
            Do("click b_settings_iso", "type tb_ht=2.5", "key FormSettingsIso Escape");
            // Escape closes the form without writing the settings file.
            Assert.False(File.Exists(file));
            Do("click b_settings_iso", "type tb_ht=0", "leave tb_ht", "type tb_step=1", "leave tb_step", "type tb_ht=2.5", "leave tb_ht", "click ck_arrotonda", "click b_ok");
            // A label height of 0 and a step of 1 are both refused, and the focus stays in each
            // box until valid values are typed.
            Assert.Contains("tb_ht keeps the focus", Out.ToString());
            Assert.Contains("tb_step keeps the focus", Out.ToString());
            Settings s = (Settings)ObjectSerializer.ReadXML(new Settings(), file);
            Assert.Equal(2.5, s.Iso_ht_quote);
            Assert.True(s.Iso_arrotonda);
        }

        [Fact]
        public void ContourLayerListAndSwitch()
        {
            Drawing d = OpenTerrain();
            d.GetOrAddLayer("T7-ISO");
            Do("click cb_layIso");
            // Clicking reloads the list from the *-ISO layers; T1-ISO-ELEV adds no entry.
            Assert.Equal(new object[] { "T1", "T7" }, Get<ComboBox>("cb_layIso").Items.Cast<object>());
            Do("click b_iso_onoff");
            Assert.Equal(1, d.FindLayer("T1-ISO").Off);
            // The switch turns off both the contour layer and its label layer, and creates no
            // other layer.
            Assert.Equal(1, d.FindLayer("T1-ISO-ELEV").Off);
            Assert.Null(d.FindLayer("T1-ISOA"));
            Do("select cb_layIso T7");
            // Choosing a contour layer reads whether it is on: T7 is still on (1), T1 is now off
            // (0).
            Assert.Equal(1, Get<Button>("b_iso_onoff").Tag);
            Do("select cb_layIso T1");
            Assert.Equal(0, Get<Button>("b_iso_onoff").Tag);
        }

        [Fact]
        public void TwoPointInfoAsksForTwoPoints()
        {
            Drawing d = OpenTerrain();
            Do("click cms_info2p", "0,0,0", "-4,2,1");
            // The differences are the second point minus the first.
            Assert.Contains("DX = -4.000, DY = 2.000, DZ = 1.000", Out.ToString());
            Assert.Contains("Pend2D[%] = 50", Out.ToString());
            Entity t = On(d, "CD-PENDENZA").Single();
            Assert.Equal("TEXT", t.Type);
            Assert.StartsWith("P = 50", (string)t.Codes[10500]);
            // The slope text goes on the CD-PENDENZA layer, placed at -2,1.2.
            Assert.Equal("-2,1.2,0", Entity.Format(t.Codes[10]));
            // A cancelled pick draws nothing.
            Do("click cms_info2p", "");
            // An empty answer cancels the pick, so no second text is drawn.
            Assert.Single(On(d, "CD-PENDENZA"));
        }

        [Fact]
        public void PanelTogglesAndCloseLeaveTheSet()
        {
            OpenTerrain();
            Do("click tsb_ck_pq");
            // tsb_ck_pq and tsb_ck_M collapse the first panel of their split containers, while
            // tsb_ck_U hides sc_2 as a whole.
            Assert.True(Get<SplitContainer>("sc_1").Panel1Collapsed);
            Do("click tsb_ck_M");
            Assert.True(Get<SplitContainer>("sc_2").Panel1Collapsed);
            Do("click tsb_ck_U");
            Assert.False(Get<SplitContainer>("sc_2").Visible);
            Do("click tsb_close");
            Do("windows");
            Assert.Contains("Window \"TERRENO\" hidden", Out.ToString());
        }

        [Fact]
        public void ClosedPalettesLeaveTheProgramToEndCleanly()
        {
            int exit;
            // Each palette is opened and closed twice, and the whole sequence is run twice before
            // quitting.
            string closeTwice = "terrain 1\nclick tsb_close\nterrain 1\nclick tsb_close\nsurvey\nclick tsb_close\nsurvey\n";
            StartHost(Terrain(), "--data \"" + Data + "\"", closeTwice + closeTwice + "quit\n", out exit);
            // An exit code of 0 shows the host ended normally after the palettes were closed.
            Assert.Equal(0, exit);
        }
    }
}
