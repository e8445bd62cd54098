/*
 * Builds the baffle tab of the Qchex input form. InitViewModel stores the application, builds a
 * path to the Qchex navigator database under the data service's path and calls LoadLanguage. It
 * then creates combo box view models for BafType and BafOrie and an edit view model for
 * BafCutPerc. Each control comes from a property bag naming this tab, the bound variable and its
 * caption style.
 */
#region Using directives
using BelneLia.EDR.Infrastructure.CommonViewModel;
using BelneLia.EDR.Infrastructure;
using BelneLia.EDR.Infrastructure.BasicDataTypes;
using Unity;
using BelneLia.EDR.Infrastructure.Commands;
using BelneLia.EDR.Components.UtilityForms;

#endregion

namespace BelneLia.EDR.Modules.QchexViews
{
    public class BaffleViewModel : FormTabViewModelBase
    {
        private string _metaDBPath;

        /// <summary>
        /// Only sets the default caption; the controls exist only after InitViewModel runs.
        /// </summary>
        public BaffleViewModel(IUnityContainer unityContainer)
            : base(unityContainer)
        {
            TabCaptionDefault = ControlText.BaffleTab;
        }
        /// <summary>
        /// Assigned in InitViewModel; if its creation throws, the catch leaves it null.
        /// </summary>
        public EDRComboBoxViewModel BafType { get; private set; }
        public EDREditViewModel BafCutPerc { get; private set; }
        public EDRComboBoxViewModel BafOrie { get; private set; }
        public override void InitViewModel(ATVInterfacesVB.IATVApp pApp)
        {
            App = pApp;

            string strAppName = "Qchex";
            // pApp.ATVService must implement IATVService, or the cast yields null and GetPath
            // cannot be called.
            var dataService = pApp.ATVService as ATVInterfacesVB.IATVService;

            // Example: a service path of C:\EDR\ gives C:\EDR\DAT\MDB\Navigator_Qchex.mdb.
            // GetPath's result must end in a separator for this concatenation to form a valid
            // path.
            _metaDBPath = dataService.GetPath() + "DAT\\MDB\\Navigator_" + strAppName + ".mdb";


            LoadLanguage(App);
            

            #region Combobox
            try
            {
                // The keys name the owning tab and the scalar variable bound at element 0, and
                // show the caption as text; the image is sized 50 by 50.
                EDRPropertyBag eDRPropertyBag = new EDRPropertyBag();
                eDRPropertyBag.WriteProperty("TabViewModel", this);
                eDRPropertyBag.WriteProperty("Variable", "BafType");
                eDRPropertyBag.WriteProperty("ElementInArray", 0);
                eDRPropertyBag.WriteProperty("CaptionVisibility", CBCaptionStyle.Text);
                eDRPropertyBag.WriteProperty("ImageHeight", 50);
                eDRPropertyBag.WriteProperty("ImageWidth", 50);

                BafType = EDRComboBoxViewModel.GetEDRComboBoxViewModel(pApp, eDRPropertyBag);

            }
            catch
            {

            }
            // The cut percentage is a plain edit field, so no image size is given.
            try
            {
                EDRPropertyBag eDRPropertyBag = new EDRPropertyBag();
                eDRPropertyBag.WriteProperty("TabViewModel", this);
                eDRPropertyBag.WriteProperty("Variable", "BafCutPerc");
                eDRPropertyBag.WriteProperty("ElementInArray", 0);
                eDRPropertyBag.WriteProperty("CaptionVisibility", CBCaptionStyle.Text);
                BafCutPerc = EDREditViewModel.GetEDREditViewModel(pApp, eDRPropertyBag);
            }
            catch
            {

            }
            try
            {
                EDRPropertyBag eDRPropertyBag = new EDRPropertyBag();
                eDRPropertyBag.WriteProperty("TabViewModel", this);
                eDRPropertyBag.WriteProperty("Variable", "BafOrie");
                eDRPropertyBag.WriteProperty("ElementInArray", 0);
                eDRPropertyBag.WriteProperty("CaptionVisibility", CBCaptionStyle.Text);
                eDRPropertyBag.WriteProperty("ImageHeight", 50);
                eDRPropertyBag.WriteProperty("ImageWidth", 50);
                BafOrie = EDRComboBoxViewModel.GetEDRComboBoxViewModel(pApp, eDRPropertyBag);

            }
            catch
            {

            }

            #endregion
        }

        /// <summary>
        /// Returns early for a null application; no labels are loaded here.
        /// </summary>
        public override void LoadLanguage(ATVInterfacesVB.IATVApp App)
        {
            if (App == null)
                return;
        }
    }
    
}
