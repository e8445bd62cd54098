/*
 * Builds the cladding and gasket tab: InitViewModel creates material view models for TshCldMtl,
 * GaskMtlSS and GaskMtlTS, then calls LoadLanguage. LoadLanguage replaces the search caption with
 * a localized label when the data service returns a non-empty one. DatabankSearchCommand is
 * created on first use and, when run, gathers nine material scalars from the application and
 * passes them to UtitlityLauncher.LaunchSearchMatDB. InitViewModel must run before the command
 * executes, because the search reads App, which InitViewModel sets.
 */
#region Using directives
using System;
using System.Collections.Generic;
using BelneLia.EDR.Infrastructure;
using BelneLia.EDR.Infrastructure.BasicDataTypes;
using BelneLia.EDR.Infrastructure.CommonViewModel;
using BelneLia.EDR.Infrastructure.Commands;
using BelneLia.EDR.Components.UtilityForms;
using Unity;
using System.Windows.Input;
#endregion

namespace BelneLia.EDR.Modules.QchexViews
{
    public class CladdingGasketslViewModel : FormTabViewModelBase
    {
        #region Fields : view model objects

        private static readonly string DomeWarnInfoKey = "DomeWarn";
        private RelayCommand _DatabankSearchCommand;
        /// <summary>
        /// Fallback caption; it stays in use until LoadLanguage finds a non-empty label.
        /// </summary>
        private string _DatabankCaption = "Search Databank...";
        #endregion

        #region Constructors

        public CladdingGasketslViewModel(IUnityContainer unityContainer) : base(unityContainer)
        {
            TabCaptionDefault = ControlText.CladdingGasketTab;
        }
        #endregion

        #region Properties
        public EDRMaterialViewModel TshCldMtl { get; set; }
        public EDRMaterialViewModel GaskMtlSS { get; set; }
        public EDRMaterialViewModel GaskMtlTS { get; set; }
        #endregion

        public override void InitViewModel(ATVInterfacesVB.IATVApp pApp)
        {
            App = pApp; 
            #region Combobox
            try
            {
                EDRPropertyBag eDRPropertyBag = new EDRPropertyBag();
                eDRPropertyBag.WriteProperty("TabViewModel", this);
                eDRPropertyBag.WriteProperty("Variable", "TshCldMtl");
                eDRPropertyBag.WriteProperty("ElementInArray", 0);
                eDRPropertyBag.WriteProperty("CaptionVisibility", CBCaptionStyle.Text);
                // All three materials use the same settings apart from the variable name, each
                // with a number width of 60.
                eDRPropertyBag.WriteProperty("NumberWidth", 60);

                // If creation throws, the empty catch leaves this property null and the next
                // material is still attempted.
                TshCldMtl = EDRMaterialViewModel.GetEDRMaterialViewModel(pApp, eDRPropertyBag);
            }
            catch { }

            try
            {
                EDRPropertyBag eDRPropertyBag = new EDRPropertyBag();
                eDRPropertyBag.WriteProperty("TabViewModel", this);
                eDRPropertyBag.WriteProperty("Variable", "GaskMtlSS");
                eDRPropertyBag.WriteProperty("ElementInArray", 0);
                eDRPropertyBag.WriteProperty("CaptionVisibility", CBCaptionStyle.Text);
                eDRPropertyBag.WriteProperty("NumberWidth", 60);
                GaskMtlSS = EDRMaterialViewModel.GetEDRMaterialViewModel(pApp, eDRPropertyBag);
            }
            catch { }

            try
            {
                EDRPropertyBag eDRPropertyBag = new EDRPropertyBag();
                eDRPropertyBag.WriteProperty("TabViewModel", this);
                eDRPropertyBag.WriteProperty("Variable", "GaskMtlTS");
                eDRPropertyBag.WriteProperty("ElementInArray", 0);
                eDRPropertyBag.WriteProperty("CaptionVisibility", CBCaptionStyle.Text);
                eDRPropertyBag.WriteProperty("NumberWidth", 60);
                GaskMtlTS = EDRMaterialViewModel.GetEDRMaterialViewModel(pApp, eDRPropertyBag);
            }
            catch { }
            #endregion

            // Runs after the three controls are built; unlike the calls above, it sits outside any
            // try, so an exception from it reaches the caller.
            LoadLanguage(pApp);
        }

        public override void LoadLanguage(ATVInterfacesVB.IATVApp pApp)
        {
            
            // pApp must not be null, and its ATVService must implement IATVService, since both are
            // dereferenced without checks.
            var dataService = pApp.ATVService as ATVInterfacesVB.IATVService;
            

            //Get Search Databank...
            var label = dataService.GetLabel(pApp.Name, "SearchDatabank", pApp.Language);

            // A null or empty label keeps the current caption, so the default stays in place when
            // no translation exists.
            if (!string.IsNullOrEmpty(label))
            {
                this.DatabankCaption = label;
            }
        }

        public string DatabankCaption
        {
            get { return _DatabankCaption; }
            // Calls Notify with the property name after storing the value, so the view's binding
            // can refresh.
            set { _DatabankCaption = value; Notify("DatabankCaption"); }
        }

        public ICommand DatabankSearchCommand
        {
            get
            {
                // Created on the first read and reused afterwards; the command parameter passed in
                // by the view is ignored.
                if (_DatabankSearchCommand == null)
                {
                    _DatabankSearchCommand = new RelayCommand(delegate (Object param)
                    {
                        ExecuteDatabankSearch();
                    });
                }
                return _DatabankSearchCommand;
            }
        }

        private void ExecuteDatabankSearch()
        {
            
            // Collects nine scalars by name in a fixed order, the three materials edited on this
            // tab among them.
            List < ATVInterfacesVB.IATVScalar> pScalarArray = new List<ATVInterfacesVB.IATVScalar>();
            pScalarArray.Add(App.Scalars["CylMtlSS"]);
            pScalarArray.Add(App.Scalars["HdMtl"]);
            pScalarArray.Add(App.Scalars["TshMtl"]);
            pScalarArray.Add(App.Scalars["BafMtl"]);
            pScalarArray.Add(App.Scalars["TubeMtl"]);
            pScalarArray.Add(App.Scalars["TshDblMtl"]);
            pScalarArray.Add(App.Scalars["TshCldMtl"]);
            pScalarArray.Add(App.Scalars["GaskMtlSS"]);
            pScalarArray.Add(App.Scalars["GaskMtlTS"]);

            // A new launcher is made for each search and is given the application together with
            // the scalar list.
            UtitlityLauncher utility = new UtitlityLauncher();
            utility.LaunchSearchMatDB(App, pScalarArray);


        }
    }

}
