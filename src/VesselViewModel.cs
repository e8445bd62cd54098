/*
 * View model for a vessel tab. InitViewModel builds one material view model per vessel material
 * variable from a property bag, then loads the localised caption for the databank button. The
 * caption is a notifying property, so a bound control updates when LoadLanguage replaces it.
 * DatabankSearchCommand runs a material databank search over nine app scalars, three of which have
 * no material view model here. The search reads the App set in InitViewModel, so InitViewModel has
 * to run before the command executes.
 */
using System.Collections.Generic;
using Unity;
using BelneLia.EDR.Components.UtilityForms;
using BelneLia.EDR.Infrastructure.BasicDataTypes;
using BelneLia.EDR.Infrastructure.CommonViewModel;
using BelneLia.EDR.Infrastructure.Commands;
using BelneLia.EDR.Infrastructure;
using System.Windows.Input;

namespace BelneLia.EDR.Modules.QchexViews
{
    public class VesselViewModel : FormTabViewModelBase
    {
        private static readonly string DomeWarnInfoKey = "DomeWarn";

        #region Constructors

        public VesselViewModel(IUnityContainer unityContainer)
            : base(unityContainer)
        {   
            // Fixed default tab caption, set at construction before any initialisation.
            TabCaptionDefault = "Vessel";
        }

        #endregion

        /// <summary>
        /// Gets or sets the EDR material view model for 'CylMtlSS'.
        /// </summary>
        public EDRMaterialViewModel CylMtlSS { get; set; }

        /// <summary>
        /// Gets or sets the EDR material view model for 'HdMtl'.
        /// </summary>
        public EDRMaterialViewModel HdMtl { get; set; }

        /// <summary>
        /// Gets or sets the EDR material view model for 'TshMtl'.
        /// </summary>
        public EDRMaterialViewModel TshMtl { get; set; }

        /// <summary>
        /// Gets or sets the EDR material view model for 'TshDblMtl'.
        /// </summary>
        public EDRMaterialViewModel TshDblMtl { get; set; }

        /// <summary>
        /// Gets or sets the EDR material view model for 'BafMtl'.
        /// </summary>
        public EDRMaterialViewModel BafMtl { get; set; }

        /// <summary>
        /// Gets or sets the EDR material view model for 'TubeMtl'.
        /// </summary>
        public EDRMaterialViewModel TubeMtl { get; set; }

        /// <summary>
        /// Builds the six material view models, each in its own try block. A failure leaves that
        /// property unchanged (null on the first call), and the remaining view models are still
        /// built.
        /// </summary>
        public override void InitViewModel(ATVInterfacesVB.IATVApp pApp)
        {
            // App is assigned before anything else, so later code, including the databank search,
            // reads this app.
            App = pApp;

            //  Scalar Materials.
            try
            {
                // The bag carries the owner, the scalar variable name, array element 0, a caption
                // shown above the control and a number width of 60; the other five blocks differ
                // only in the variable name.
                EDRPropertyBag propertyBag = new EDRPropertyBag();
                propertyBag.WriteProperty("TabViewModel", this);
                propertyBag.WriteProperty("Variable", "CylMtlSS");
                propertyBag.WriteProperty("ElementInArray", 0);
                propertyBag.WriteProperty("CaptionVisibility", CBCaptionStyle.ShowAbove);
                propertyBag.WriteProperty("NumberWidth", 60);
                CylMtlSS = EDRMaterialViewModel.GetEDRMaterialViewModel(pApp, propertyBag);
            }
            catch
            {
            }

            try
            {
                EDRPropertyBag propertyBag = new EDRPropertyBag();
                propertyBag.WriteProperty("TabViewModel", this);
                propertyBag.WriteProperty("Variable", "HdMtl");
                propertyBag.WriteProperty("ElementInArray", 0);
                propertyBag.WriteProperty("CaptionVisibility", CBCaptionStyle.ShowAbove);
                propertyBag.WriteProperty("NumberWidth", 60);
                HdMtl = EDRMaterialViewModel.GetEDRMaterialViewModel(pApp, propertyBag);
            }
            catch
            {
            }

            try
            {
                EDRPropertyBag propertyBag = new EDRPropertyBag();
                propertyBag.WriteProperty("TabViewModel", this);
                propertyBag.WriteProperty("Variable", "TshMtl");
                propertyBag.WriteProperty("ElementInArray", 0);
                propertyBag.WriteProperty("CaptionVisibility", CBCaptionStyle.ShowAbove);
                propertyBag.WriteProperty("NumberWidth", 60);
                TshMtl = EDRMaterialViewModel.GetEDRMaterialViewModel(pApp, propertyBag);
            }
            catch
            {
            }

            try
            {
                EDRPropertyBag propertyBag = new EDRPropertyBag();
                propertyBag.WriteProperty("TabViewModel", this);
                propertyBag.WriteProperty("Variable", "TshDblMtl");
                propertyBag.WriteProperty("ElementInArray", 0);
                propertyBag.WriteProperty("CaptionVisibility", CBCaptionStyle.ShowAbove);
                propertyBag.WriteProperty("NumberWidth", 60);
                TshDblMtl = EDRMaterialViewModel.GetEDRMaterialViewModel(pApp, propertyBag);
            }
            catch
            {
            }

            try
            {
                EDRPropertyBag propertyBag = new EDRPropertyBag();
                propertyBag.WriteProperty("TabViewModel", this);
                propertyBag.WriteProperty("Variable", "BafMtl");
                propertyBag.WriteProperty("ElementInArray", 0);
                propertyBag.WriteProperty("CaptionVisibility", CBCaptionStyle.ShowAbove);
                propertyBag.WriteProperty("NumberWidth", 60);
                BafMtl = EDRMaterialViewModel.GetEDRMaterialViewModel(pApp, propertyBag);
            }
            catch
            {
            }

            try
            {
                EDRPropertyBag propertyBag = new EDRPropertyBag();
                propertyBag.WriteProperty("TabViewModel", this);
                propertyBag.WriteProperty("Variable", "TubeMtl");
                propertyBag.WriteProperty("ElementInArray", 0);
                propertyBag.WriteProperty("CaptionVisibility", CBCaptionStyle.ShowAbove);
                propertyBag.WriteProperty("NumberWidth", 60);
                TubeMtl = EDRMaterialViewModel.GetEDRMaterialViewModel(pApp, propertyBag);
            }
            catch
            {
            }
      
            // Called last, so the databank caption is localised after the materials are built.
            LoadLanguage(pApp);
        }

        public override void LoadLanguage(ATVInterfacesVB.IATVApp pApp)
        {
    		// Asks the ATV service for the "SearchDatabank" label in the app's current language,
    		// keyed by the app name. The cast uses as, so a service of another type gives null and
    		// the call throws.
    		var label = (pApp.ATVService as ATVInterfacesVB.IATVService).GetLabel(pApp.Name, "SearchDatabank", pApp.Language);
               // A null or empty label keeps the current caption, which starts as the English
               // default below.
               if (!string.IsNullOrEmpty(label))
            {    
		DatabankCaption = label;
            }
        }

        #region "Commands"

               private string _DatabankCaption = "Search Databank...";
               public string DatabankCaption
               {
                   get
                   {
                       return _DatabankCaption;
                   }
                   set
                   {
                       _DatabankCaption = value;
                       // Change notification lets a bound button pick up the localised text after
                       // LoadLanguage.
                       Notify("DatabankCaption");
                   }
               }
               
              
        private RelayCommand _DatabankSearchCommand = null;
        /// <summary>
        /// Databank Search Command
        /// </summary>
        public ICommand DatabankSearchCommand
        {
            get
            {
                // Created on first read and then reused, so every binding gets the same command
                // instance.
                if (_DatabankSearchCommand == null)
                {
                    // The command parameter is ignored; each execution just runs the search.
                    _DatabankSearchCommand = new RelayCommand((param) => ExecuteDatabankSearch());
                }
                return _DatabankSearchCommand;
            }
        }

        private void ExecuteDatabankSearch()
        {
            // The argument list has a fixed order: the six materials held as view models here,
            // then TshCldMtl, GaskMtlSS and GaskMtlTS, read straight from App.Scalars.
            List<ATVInterfacesVB.IATVScalar> argList =
                        new List<ATVInterfacesVB.IATVScalar>();
            argList.Add(App.Scalars["CylMtlSS"]);
            argList.Add(App.Scalars["HdMtl"]);
            argList.Add(App.Scalars["TshMtl"]);
            argList.Add(App.Scalars["BafMtl"]);
            argList.Add(App.Scalars["TubeMtl"]);
            argList.Add(App.Scalars["TshDblMtl"]);
            argList.Add(App.Scalars["TshCldMtl"]);
            argList.Add(App.Scalars["GaskMtlSS"]);
            argList.Add(App.Scalars["GaskMtlTS"]);

            // Each search creates a new launcher, which receives the app and the nine scalars.
            UtitlityLauncher utilityLauncher = new UtitlityLauncher();
            utilityLauncher.LaunchSearchMatDB(App, argList);
        }

        #endregion
    }
}
