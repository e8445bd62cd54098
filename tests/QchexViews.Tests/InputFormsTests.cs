/*
 * Checks that each Qchex input tab reads the case and writes its variables. Each tab is built from
 * the host container and given the case, as the form's AddTab does. Fields are changed through the
 * tab's field view models, as the view would change them. The tests then read the case's scalars
 * and arrays directly. Some tests check values written through fields. Others check enabled or
 * required states that one field's value sets on other fields. The rest check captions taken from
 * the service's labels, the nozzle grid's arrays and what the databank search command hands to the
 * utility launcher.
 */
#region Using directives
using System.Linq;
using ATVInterfacesVB;
using BelneLia.EDR.Components.UtilityForms;
using BelneLia.EDR.Infrastructure;
using BelneLia.EDR.Infrastructure.CommonViewModel;
using BelneLia.EDR.Modules.QchexViews;
using Unity;
using Xunit;
#endregion

namespace QchexViews.Tests
{
    // Each tab view model made with the host's container and given the case as the form's AddTab does;
    // fields set through the tab's field view models, as the view would.
    public class InputFormsTests
    {
        /// <summary>
        /// This is kept as a field so a test can set labels on the same service the container gives
        /// to the tabs and the case.
        /// </summary>
        private readonly ATVService _service = new ATVService("C:\\EDR\\");
        private readonly IUnityContainer _container;

        public InputFormsTests()
        {
            _container = Host.Container(_service);
        }

        /// <summary>
        /// The tab is created by reflection through a constructor that takes the container, then
        /// InitViewModel binds it to the case. A tab type without such a constructor fails at
        /// CreateInstance.
        /// </summary>
        private T Tab<T>(IATVApp app) where T : FormTabViewModelBase
        {
            T tab = (T)System.Activator.CreateInstance(typeof(T), _container);
            tab.InitViewModel(app);
            return tab;
        }

        /// <summary>
        /// The field is set as the view would set it, and the case's scalar must then hold an equal
        /// object. A field bound to the wrong variable fails, and so does a field that converts the
        /// value, since 2 and 2.0 are not equal as objects.
        /// </summary>
        private static void AssertWrites(IATVApp app, string variable, EDRFieldViewModel field, object value)
        {
            field.Value = value;
            Assert.Equal(value, app.Scalars[variable].get_Value(null));
        }

        #region Exchanger Data: Shell

        /// <summary>
        /// KetlOD is checked at ShlType 6, where it is expected enabled, and at 1, where it is not.
        /// </summary>
        [Theory]
        [InlineData(6, true)]
        [InlineData(1, false)]
        public void Shell_KetlODOnlyForShellType6(int shellType, bool ketlODEnabled)
        {
            ShellViewModel shell = Tab<ShellViewModel>(Host.Case(_container, ("ShlType", shellType)));

            Assert.Equal(ketlODEnabled, shell.KetlOD.Enabled);
        }

        [Fact]
        public void Shell_AreaAndGeometryTurnEachOtherOff()
        {
            ShellViewModel shell = Tab<ShellViewModel>(Host.Case(_container, ("ShlType", 1)));
            Assert.True(shell.ShlID.Required);
            Assert.True(shell.ShlOD.Required);
            Assert.True(shell.AreaGrowSurf.Enabled);

            // Length, tube count and inner diameter are filled while the area is empty. This turns
            // the area field off, and ShlOD is no longer required once ShlID has a value.
            shell.TubeLng.Value = 3000.0;
            shell.TubeNum.Value = 120;
            shell.ShlID.Value = 500.0;
            shell.AreaGrowSurf.Value = "";

            Assert.False(shell.AreaGrowSurf.Enabled);
            Assert.False(shell.ShlOD.Required);

            // The area is set through its field even though it is disabled. With the area given
            // and ShlOD emptied, all four geometry fields are expected to be turned off.
            shell.AreaGrowSurf.Value = 250.0;
            shell.ShlOD.Value = null;

            Assert.False(shell.ShlID.Enabled);
            Assert.False(shell.ShlOD.Enabled);
            Assert.False(shell.TubeLng.Enabled);
            Assert.False(shell.TubeNum.Enabled);
        }

        [Fact]
        public void Shell_ClearingShlIDWhileShlODIsEmpty_MakesBothRequired()
        {
            // The case starts with ShlID given, so ShlOD is not required. Clearing ShlID with an
            // empty string while ShlOD is still empty makes both required again.
            ShellViewModel shell = Tab<ShellViewModel>(Host.Case(_container, ("ShlType", 1), ("ShlID", 500.0)));
            Assert.False(shell.ShlOD.Required);

            shell.ShlID.Value = "";

            Assert.True(shell.ShlID.Required);
            Assert.True(shell.ShlOD.Required);
        }

        #endregion

        #region Exchanger Type

        [Fact]
        public void ShellHeads_RearHeadType2EnablesTheExpansionJoint()
        {
            // The three scalars are disabled before the tab is made, so the assertions show the
            // head type change turning them on and not their starting state.
            ATVApp app = Host.Case(_container);
            foreach (string variable in new[] { "ExJnt", "TempMetalSS", "TempMetalTS" })
            {
                app.Scalars[variable].Enabled = false;
            }
            ShellHeadsViewModel shellHeads = Tab<ShellHeadsViewModel>(app);

            shellHeads.HdReType.Value = 2;

            Assert.True(app.Scalars["ExJnt"].Enabled);
            Assert.True(app.Scalars["TempMetalSS"].Enabled);
            Assert.True(app.Scalars["TempMetalTS"].Enabled);

            // Going back to rear head type 1 disables ExJnt again; only ExJnt is checked after
            // this change.
            shellHeads.HdReType.Value = 1;

            Assert.False(app.Scalars["ExJnt"].Enabled);
        }

        #endregion

        [Fact]
        public void TubesheetsTubeAndBaffle_FieldsWriteTheirVariables()
        {
            ATVApp app = Host.Case(_container);
            TubesheetsViewModel tubesheets = Tab<TubesheetsViewModel>(app);
            TubeViewModel tube = Tab<TubeViewModel>(app);
            BaffleViewModel baffle = Tab<BaffleViewModel>(app);

            // Each field is expected to write the scalar of the same name, except
            // TubeToTshJntType, which writes TubeTshJntType.
            AssertWrites(app, "TubeTshJntType", tubesheets.TubeToTshJntType, 2);
            AssertWrites(app, "TshType", tubesheets.TshType, 1);
            AssertWrites(app, "ExJnt", tubesheets.ExJnt, 3);
            AssertWrites(app, "TubeType", tube.TubeType, 1);
            AssertWrites(app, "TubeFinDen", tube.TubeFinDen, 19.0);
            AssertWrites(app, "TubeOD", tube.TubeOD, 19.05);
            AssertWrites(app, "TubeWallThk", tube.TubeWallThk, 2.11);
            AssertWrites(app, "TubePitch", tube.TubePitch, 23.81);
            AssertWrites(app, "TubePattern", tube.TubePattern, 30);
            AssertWrites(app, "BafType", baffle.BafType, 1);
            AssertWrites(app, "BafCutPerc", baffle.BafCutPerc, 25.0);
            AssertWrites(app, "BafOrie", baffle.BafOrie, 2);
        }

        [Fact]
        public void Nozzle_WritesTheSixHeadingRowsAndGridsThemWithTheDiameters()
        {
            ATVApp app = Host.Case(_container);
            // Element 7 is given a value first, and the assertion expects it to read null
            // afterwards. Only six heading rows are left after the tab initializes.
            app.Arrays["NozLocHeading"].set_szValues(7, "old");

            NozzleViewModel nozzle = Tab<NozzleViewModel>(app);

            IATVArray headings = app.Arrays["NozLocHeading"];
            // Rows 1 to 6 hold the stored heading text, shell side rows first and then tube side
            // rows.
            Assert.Equal(new[]
                {
                    "ShellSide+' '+inlet", "ShellSide+' '+outlet", "ShellSide+' '+condensate",
                    "TubeSide+' '+inlet", "TubeSide+' '+outlet", "TubeSide+' '+condensate", null
                },
                Enumerable.Range(1, 7).Select(headings.get_szValues));
            Assert.False(headings.Enabled);
            // The grid is expected to hold the headings array and then NozDiam, in that order, and
            // the headings array is expected disabled.
            Assert.Equal(new[] { headings, app.Arrays["NozDiam"] }, nozzle.grdbNozzle.Arrays);
        }

        #region Materials of Construction

        [Fact]
        public void Materials_DatabankSearchOpensOnTheNineMaterials()
        {
            ATVApp app = Host.Case(_container);
            // Both material tabs are expected to pass these same nine scalars, in this order, to
            // the search.
            IATVScalar[] materials = new[]
                {
                    "CylMtlSS", "HdMtl", "TshMtl", "BafMtl", "TubeMtl", "TshDblMtl", "TshCldMtl", "GaskMtlSS", "GaskMtlTS"
                }
                .Select(name => app.Scalars[name]).ToArray();

            // LastSearchedScalars keeps what the last search was given, so it is checked straight
            // after each Execute.
            Tab<VesselViewModel>(app).DatabankSearchCommand.Execute(null);
            Assert.Equal(materials, UtitlityLauncher.LastSearchedScalars);

            Tab<CladdingGasketslViewModel>(app).DatabankSearchCommand.Execute(null);
            Assert.Equal(materials, UtitlityLauncher.LastSearchedScalars);
        }

        /// <summary>
        /// An empty label gives the caption "Search Databank...", and the non-empty label in the
        /// first row is used as it stands.
        /// </summary>
        [Theory]
        [InlineData("Databank search...", "Databank search...")]
        [InlineData("", "Search Databank...")]
        public void Materials_DatabankCaptionFromTheLabel(string label, string caption)
        {
            // The label is set on the service before the case and the tabs are made.
            _service.SetLabel("SearchDatabank", label);
            ATVApp app = Host.Case(_container);

            Assert.Equal(caption, Tab<VesselViewModel>(app).DatabankCaption);
            Assert.Equal(caption, Tab<CladdingGasketslViewModel>(app).DatabankCaption);
        }

        #endregion

        [Fact]
        public void Description_HeadingsWriteElementsOneToFive()
        {
            // The label ends in a colon, and the caption is expected without it.
            _service.SetLabel("Headings", "Headings:");
            ATVApp app = Host.Case(_container);
            DescrViewModel description = Tab<DescrViewModel>(app);
            EDREditViewModel[] headings =
                {
                    description.Heading1, description.Heading2, description.Heading3, description.Heading4, description.Heading5
                };

            // Heading1 to Heading5 map to elements 1 to 5 of the Heading scalar, so
            // headings[element - 1] writes element number element.
            for (int element = 1; element <= 5; element++)
            {
                headings[element - 1].Value = "Heading " + element;
            }

            Assert.Equal("Headings", description.HeadingsCaption);
            // Element 0 is never written and is expected to read null.
            Assert.Equal(new object[] { null, "Heading 1", "Heading 2", "Heading 3", "Heading 4", "Heading 5" },
                Enumerable.Range(0, 6).Select(element => app.Scalars["Heading"].get_Value(element)));
        }

        [Fact]
        public void DesignSpecifications_SideCaptionsAndFields()
        {
            _service.SetLabel("ShellSide", "Shell Side");
            _service.SetLabel("TubeSide", "Tube Side");
            ATVApp app = Host.Case(_container);
            DesignSpecificationsViewModel specifications = Tab<DesignSpecificationsViewModel>(app);

            // Each side caption comes from the label of the same name.
            Assert.Equal("Shell Side", specifications.ShellSideCaption);
            Assert.Equal("Tube Side", specifications.TubeSideCaption);
            AssertWrites(app, "TEMAClass", specifications.TEMAClass, 2);
            AssertWrites(app, "PresDsgnSS", specifications.PresDsgnSS, 10.0);
            AssertWrites(app, "PresDsgnTS", specifications.PresDsgnTS, 12.0);
            AssertWrites(app, "TempDsgnSS", specifications.TempDsgnSS, 200.0);
            AssertWrites(app, "TempDsgnTS", specifications.TempDsgnTS, 250.0);
            AssertWrites(app, "TempMetalSS", specifications.TempMetalSS, 180.0);
            AssertWrites(app, "TempMetalTS", specifications.TempMetalTS, 230.0);
        }
    }
}
