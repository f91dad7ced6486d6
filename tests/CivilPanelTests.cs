/*
 * Exercises the command panels by building them with callbacks that append to the shared sent
 * list, showing them in a form, clicking buttons read from their private fields and checking what
 * was appended. A button is expected to hand over exactly one string per click: its command
 * followed by a new line, or the "<zoom>" marker. The rail test puts a caching resource manager
 * into the static resourceMan field of the generated Resources class so that images can be
 * compared by reference, and it clears that field afterwards. The label test writes a dictionary
 * file into Data before Run and builds its panels with a TranslationManager that has loaded it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using Quatania.PaletteCivil;
using Quatania.PaletteSurvey;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The civil command panels, shown in a window as a host embeds them and clicked through their
    /// own handlers: the command string each button hands over, the rail variants, zoom, the labels.
    /// </summary>
    public class CivilPanelTests : HostTest
    {
        /// <summary>
        /// The buttons are private instance fields of the panels, so they are reached by reflection
        /// with these flags.
        /// </summary>
        const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
        /// <summary>
        /// Every callback set by Road and Bim appends here. xUnit makes a new test instance for
        /// each test, so nothing carries over between tests.
        /// </summary>
        readonly List<string> sent = new List<string>();

        /// <summary>
        /// Casts the value of the named field. A name with no such field makes GetField return
        /// null, and the test then fails with an exception instead of an assertion.
        /// </summary>
        static Button B(Control panel, string field)
        {
            return (Button)panel.GetType().GetField(field, Private).GetValue(panel);
        }

        /// <summary>
        /// The generated resource class is internal, so it is found by its full name in the palette
        /// assembly.
        /// </summary>
        static readonly Type Resources = typeof(uc_cmd_generale).Assembly.GetType("Quatania.PaletteCivil.Properties.Resources");

        /// <summary>
        /// Reads the static non-public property, which fetches the object through resourceMan. With
        /// KeptResources installed, this read gives the same instance the panel received.
        /// </summary>
        static object Image(string name)
        {
            return Resources.GetProperty(name, BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
        }

        // Properties.Resources gives a new Bitmap at each read and the blank placeholders are all
        // alike: a manager that keeps each one lets a test tell which resource a button shows.
        class KeptResources : ResourceManager
        {
            readonly Dictionary<string, object> kept = new Dictionary<string, object>();

            public KeptResources() : base(Resources) { }

            /// <summary>
            /// The first request for a name goes to the base manager and its result is stored.
            /// Later requests return that same object whatever the culture.
            /// </summary>
            public override object GetObject(string name, CultureInfo culture)
            {
                object o;
                if (!kept.TryGetValue(name, out o))
                {
                    kept[name] = o = base.GetObject(name, culture);
                }
                return o;
            }
        }

        /// <summary>
        /// Showing the form creates the controls' handles as a hosting window would. Callers
        /// dispose it with using.
        /// </summary>
        static Form Shown(params Control[] panels)
        {
            var f = new Form { ShowInTaskbar = false, AutoSize = true };
            var flow = new FlowLayoutPanel { AutoSize = true };
            flow.Controls.AddRange(panels);
            f.Controls.Add(flow);
            f.Show();
            return f;
        }

        /// <summary>
        /// A null dictionary is replaced by a new empty TranslationManager. Zoom appends a marker
        /// that no command string equals, so a zoom click cannot pass for a command.
        /// </summary>
        uc_cmd_generale Road(bool rail, TranslationManager diz = null)
        {
            var p = new uc_cmd_generale(rail, diz ?? new TranslationManager());
            p.LaunchCommandCallBack = sent.Add;
            p.ZoomTrCallBack = () => sent.Add("<zoom>");
            return p;
        }

        /// <summary>
        /// Only the launch callback is set, so a BIM panel has no zoom callback.
        /// </summary>
        uc_cmd_BimGenerale Bim(TranslationManager diz = null)
        {
            var p = new uc_cmd_BimGenerale(diz ?? new TranslationManager());
            p.LaunchCommandCallBack = sent.Add;
            return p;
        }

        void ClickEach(Control panel, Dictionary<string, string> commands)
        {
            foreach (var bc in commands)
            {
                sent.Clear();
                B(panel, bc.Key).PerformClick();
                // The list must hold exactly that one string: for example b_trsel must give
                // ["trsel\n"]. A button that sends nothing, or sends twice, fails here.
                Assert.Equal(new[] { bc.Value }, sent);
            }
        }

        [Fact]
        public void RoadButtonsHandOverTheirCommandsAndZoomAsksTheHost()
        {
            Run(() =>
            {
                var road = Road(false);
                using (Shown(road))
                {
                    // b_zoom is expected to reach the zoom callback and not the launch callback.
                    ClickEach(road, new Dictionary<string, string>
                    {
                        { "b_cdsetroad", "cdsetroad\n" }, { "b_trsel", "trsel\n" }, { "b_trselpoly", "trselpoly\n" },
                        { "b_cdmpoly", "cdmpoly\n" }, { "b_zoom", "<zoom>" }, { "b_cdplsez", "cdplsez\n" },
                        { "b_cdplsez1", "cdplsez1\n" }, { "b_calcsez", "calcsez\n" }, { "b_calcprof", "calcprof\n" },
                        { "b_calcrot", "calcrot\n" }, { "b_3dsezaut", "3dsezaut\n" }, { "b_cd3dsa", "cd3dsa\n" },
                    });
                }
            });
        }

        [Fact]
        public void RailFlagTurnsNormsAndRotationsIntoTheRailCommandsAndImages()
        {
            // The static field must be swapped before Run builds the panels, or their images come
            // from the ordinary manager and Assert.Same cannot match.
            FieldInfo manager = Resources.GetField("resourceMan", BindingFlags.Static | BindingFlags.NonPublic);
            manager.SetValue(null, new KeptResources());
            try
            {
                Run(() =>
                {
                    uc_cmd_generale road = Road(false), rail = Road(true);
                    using (Shown(road, rail))
                    {
                        // In rail mode these two buttons send different commands; the road panel
                        // keeps cdsetroad and calcrot.
                        ClickEach(rail, new Dictionary<string, string> { { "b_cdsetroad", "cdsetrail\n" }, { "b_calcrot", "calcelev\n" } });
                        Assert.Same(Image("NORMFFSS"), B(rail, "b_cdsetroad").Image);
                        Assert.Same(Image("CALCELEV"), B(rail, "b_calcrot").Image);
                        Assert.Same(Image("IMPNORM"), B(road, "b_cdsetroad").Image);
                        Assert.Same(Image("CALCROT"), B(road, "b_calcrot").Image);
                    }
                });
            }
            finally
            {
                // Setting the field back to null lets the generated class create a fresh manager,
                // so later tests are not left with KeptResources.
                manager.SetValue(null, null);
            }
        }

        [Fact]
        public void BimButtonsHandOverTheirCommands()
        {
            Run(() =>
            {
                var bim = Bim();
                using (Shown(bim))
                {
                    ClickEach(bim, new Dictionary<string, string>
                    {
                        { "b_cdbimset", "cdbimset\n" }, { "b_cd3dobj", "cd3dobj\n" }, { "b_cdbimmat", "cdbimmat\n" },
                        { "b_cdbimclas", "cdbimclas\n" }, { "b_cdbimspaces", "cdbimspaces\n" }, { "b_cddef3dobjs", "cddef3dobjs\n" },
                        { "b_cddef3dobj", "cddef3dobj\n" }, { "b_cdbimpqman", "cdbimpqman\n" }, { "b_cdbimpqset", "cdbimpqset\n" },
                        { "b_cdsweepsez", "cdsweepsez\n" }, { "b_cdinsert3dobj", "cdinsert3dobj\n" }, { "b_cdbimvol", "cdbimvol\n" },
                        { "b_cdbimsign", "cdbimsign\n" },
                    });
                }
            });
        }

        [Fact]
        public void LabelsGoThroughTheDictionary()
        {
            // The file is written before Run so that CreateDictionary finds these entries.
            File.WriteAllLines(Path.Combine(Data, "cdpalettesurvey.lng"), new[]
            {
                "Crea tracciato=Create alignment", "Norme=Standards", "SOPRAELEVAZIONI=Superelevation", "Materiali=Materials",
            });
            Run(() =>
            {
                var diz = new TranslationManager();
                diz.CreateDictionary();
                uc_cmd_generale road = Road(false, diz), rail = Road(true, diz);
                uc_cmd_BimGenerale bim = Bim(diz);
                using (Shown(road, rail, bim))
                {
                    Assert.Equal("Create alignment", B(road, "b_trsel").Text);
                    // The labels under an image start with a new line.
                    Assert.Equal("\nStandards", B(rail, "b_cdsetroad").Text);
                    Assert.Equal("Superelevation", B(rail, "b_calcrot").Text);
                    // This text has no entry in the file, so the panel keeps its Italian source
                    // text.
                    Assert.Equal("Rotazioni e allargamenti", B(road, "b_calcrot").Text);
                    Assert.Equal("Materials", B(bim, "b_cdbimmat").Text);
                }
            });
        }
    }
}
