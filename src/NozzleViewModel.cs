/*
 * Builds the Nozzle tab as a single grid. InitViewModel stores the application, fills the
 * NozLocHeading array with six row headings, and then creates a vertical grid over the
 * NozLocHeading and NozDiam variables. The heading fill must come after App is set, because
 * InitHeading reads App rather than taking a parameter.
 */
using Unity;
using BelneLia.EDR.Infrastructure;
using BelneLia.EDR.Infrastructure.BasicDataTypes;
using ATVInterfacesVB;
using BelneLia.EDR.Infrastructure.CommonViewModel;

namespace BelneLia.EDR.Modules.QchexViews
{
     public class NozzleViewModel : FormTabViewModelBase
    {
        #region Fields
         #endregion

        #region Properties
        public EDRGridViewModel grdbNozzle { get; set; }
         #endregion

        #region Constructors
        public NozzleViewModel(IUnityContainer unityContainer) :
            base(unityContainer)
        {
          //Set Tab Caption
          TabCaptionDefault = "Nozzle";
        }
        #endregion

        #region Overrides
        public override void InitViewModel(IATVApp pApp)
        {
            this.App = pApp;
            LoadLanguage(App);
            // Runs before the grid is created, so the heading array is already filled when the
            // grid is built over it.
            InitHeading();

            try
            {
                EDRPropertyBag EDRProps_grdbNozzle = new EDRPropertyBag();
                EDRProps_grdbNozzle.WriteProperty("TabViewModel", this);
                EDRProps_grdbNozzle.WriteProperty("GridHeading", "");
                EDRProps_grdbNozzle.WriteProperty("DataOrientation", DataOrientation.Vertical);
                EDRProps_grdbNozzle.WriteProperty("AutoNumbering", false);
                // A comma-separated list of the two variables the grid is bound to, with the
                // heading array named first.
                EDRProps_grdbNozzle.WriteProperty("Variable", "NozLocHeading,NozDiam");
                EDRProps_grdbNozzle.WriteProperty("ColumnFitContent", "true");
                EDRProps_grdbNozzle.WriteProperty("IsResult", false);
                EDRProps_grdbNozzle.WriteProperty("DecimalPoint", ""); 
                EDRProps_grdbNozzle.WriteProperty("AllowColumnHidden", true);

                grdbNozzle = new EDRGridViewModel(pApp, EDRProps_grdbNozzle) { TabViewModel = this };
            }
            catch { }
        }

        public void InitHeading()
        {
            try
            {

                IATVArray NozzleLocHeading = App.Arrays["NozLocHeading"];
                // The array is cleared before slots 1 to 6 are written and is disabled afterward.
                // A missing array or any failure here is swallowed, and InitViewModel still goes
                // on to build the grid.
                NozzleLocHeading.Clear(true, false);
                NozzleLocHeading.set_szValues(1, "ShellSide+' '+inlet");
                NozzleLocHeading.set_szValues(2, "ShellSide+' '+outlet");
                NozzleLocHeading.set_szValues(3, "ShellSide+' '+condensate");
                NozzleLocHeading.set_szValues(4, "TubeSide+' '+inlet");
                NozzleLocHeading.set_szValues(5, "TubeSide+' '+outlet");
                NozzleLocHeading.set_szValues(6, "TubeSide+' '+condensate");
                NozzleLocHeading.Enabled = false;
            }
            catch { } 
        }

        /// <summary>
        /// Only guards against null; this tab loads no localized text.
        /// </summary>
        public override void LoadLanguage(IATVApp App)
        {
            if (App == null)
            {
                return;
            }
        }
        #endregion
    }
}
