/*
 * Builds the Tube tab. It records the path to a product-specific database file, then creates two
 * combo boxes and four list-backed edit view models for the tube geometry. Each control comes from
 * a static factory given the application and an EDRPropertyBag holding this tab, the variable
 * name, element 0 and a top caption; the edit lists also name the list they choose from. Every
 * creation step sits in its own try block, so one failure leaves only that property null.
 */
using Unity;
using System.Collections.Generic;
using BelneLia.EDR.Infrastructure;
using BelneLia.EDR.Infrastructure.BasicDataTypes;
using ATVInterfacesVB;
using BelneLia.EDR.Infrastructure.CommonViewModel;

namespace BelneLia.EDR.Modules.QchexViews
{ 
    public class TubeViewModel : FormTabViewModelBase
    {
        #region Fields
        #endregion

        #region Properties
        /// <summary>
        /// Holds the database file path composed in InitViewModel; it stays null until that method
        /// runs.
        /// </summary>
        private string _metaDBPath;
        public EDRComboBoxViewModel TubeType { get; private set; }
        public EDRPQEditListViewModel TubeFinDen { get; private set; }
        public EDRPQEditListViewModel ShlID { get; private set; }
        public EDRPQEditListViewModel TubeOD { get; private set; }
        public EDRPQEditListViewModel TubeWallThk { get; private set; }
        public EDRPQEditListViewModel TubePitch { get; private set; }
        public EDRComboBoxViewModel TubePattern { get; private set; }
        #endregion

        #region Constructors
        /// <summary>
        /// Only the default caption is set here; the controls are created in InitViewModel.
        /// </summary>
        public TubeViewModel(IUnityContainer unityContainer) :
            base(unityContainer)
        {
            //Set Tab Caption
            TabCaptionDefault = "Tube";
        }
        #endregion

        #region Overrides
        public override void InitViewModel(IATVApp pApp)
        {
            #region Path
            this.App = pApp;
            string ProductName = "Qchex";
            // The as cast yields null when ATVService is not an IATVService. The GetPath call
            // below is outside any try block, so in that case the method stops before any control
            // is created.
            IATVService Services = pApp.ATVService as IATVService;
            #endregion
            // Plain string concatenation: if GetPath returns a folder ending in a separator, the
            // result is that folder followed by DAT\MDB\Navigator_Qchex.mdb. Without a trailing
            // separator, the folder name and DAT run together.
            _metaDBPath = Services.GetPath() + "DAT\\MDB\\Navigator_" + ProductName + ".mdb";

            // LoadLanguage here only checks for null, so this call does not set any captions.
            LoadLanguage(App);
           
            //### Left Column ###
            //TubeType
            try
            {
                EDRPropertyBag EDRProps_TubeType = new EDRPropertyBag();
                EDRProps_TubeType.WriteProperty("TabViewModel", this);
                EDRProps_TubeType.WriteProperty("Variable", "TubeType");
                 EDRProps_TubeType.WriteProperty("ElementInArray", 0);
                EDRProps_TubeType.WriteProperty("CaptionVisibility", CBCaptionStyle.Top);
                EDRProps_TubeType.WriteProperty("ImageHeight", 0);
                EDRProps_TubeType.WriteProperty("ImageWidth", 0);
                TubeType = EDRComboBoxViewModel.GetEDRComboBoxViewModel(pApp, EDRProps_TubeType);
            }
            catch { }

            //Tube Fin Density
            try
            {
                EDRPropertyBag EDRProps_TubeFinDen = new EDRPropertyBag();
                EDRProps_TubeFinDen.WriteProperty("TabViewModel", this);
                EDRProps_TubeFinDen.WriteProperty("Variable", "TubeFinDen");
                EDRProps_TubeFinDen.WriteProperty("ElementInArray", 0);
                // Here the list key differs from the variable name (FinDensity versus TubeFinDen),
                // while the other edit lists use a key equal to their variable.
                EDRProps_TubeFinDen.WriteProperty("List", "FinDensity");
                EDRProps_TubeFinDen.WriteProperty("CaptionVisibility", CBCaptionStyle.Top);
                EDRProps_TubeFinDen.WriteProperty("Alignment", 0);
                TubeFinDen = EDRPQEditListViewModel.GetEDRPQEditListViewModel(pApp, EDRProps_TubeFinDen);
            }
            catch { }

            //Tube OD
            try
            {
                EDRPropertyBag EDRProps_TubeOD = new EDRPropertyBag();
                EDRProps_TubeOD.WriteProperty("TabViewModel", this);
                EDRProps_TubeOD.WriteProperty("Variable", "TubeOD");
                EDRProps_TubeOD.WriteProperty("ElementInArray", 0);
                EDRProps_TubeOD.WriteProperty("List", "TubeOD");
                EDRProps_TubeOD.WriteProperty("CaptionVisibility", CBCaptionStyle.Top);
                EDRProps_TubeOD.WriteProperty("Alignment", 0);
                TubeOD = EDRPQEditListViewModel.GetEDRPQEditListViewModel(pApp, EDRProps_TubeOD);
            }
            catch { }

            //Tube Wall Thk
            try
            {
                EDRPropertyBag EDRProps_TubeWallThk = new EDRPropertyBag();
                EDRProps_TubeWallThk.WriteProperty("TabViewModel", this);
                EDRProps_TubeWallThk.WriteProperty("Variable", "TubeWallThk");
                EDRProps_TubeWallThk.WriteProperty("ElementInArray", 0);
                EDRProps_TubeWallThk.WriteProperty("List", "TubeWallThk");
                EDRProps_TubeWallThk.WriteProperty("CaptionVisibility", CBCaptionStyle.Top);
                EDRProps_TubeWallThk.WriteProperty("Alignment", 0);
                TubeWallThk = EDRPQEditListViewModel.GetEDRPQEditListViewModel(pApp, EDRProps_TubeWallThk);
            }
            catch { }

            //Tube Pitch
            try
            {
                EDRPropertyBag EDRProps_TubePitch = new EDRPropertyBag();
                EDRProps_TubePitch.WriteProperty("TabViewModel", this);
                EDRProps_TubePitch.WriteProperty("Variable", "TubePitch");
                EDRProps_TubePitch.WriteProperty("ElementInArray", 0);
                EDRProps_TubePitch.WriteProperty("List", "TubePitch");
                EDRProps_TubePitch.WriteProperty("CaptionVisibility", CBCaptionStyle.Top);
                // Unlike the other three edit lists, this bag gets no Alignment entry, so the view
                // model is built without that key.
                TubePitch = EDRPQEditListViewModel.GetEDRPQEditListViewModel(pApp, EDRProps_TubePitch);
            }
            catch { }

            //Tube Layout
            try
            {
                EDRPropertyBag EDRProps_TubePattern = new EDRPropertyBag();
                EDRProps_TubePattern.WriteProperty("TabViewModel", this);
                EDRProps_TubePattern.WriteProperty("Variable", "TubePattern");
                EDRProps_TubePattern.WriteProperty("ElementInArray", 0);
                EDRProps_TubePattern.WriteProperty("CaptionVisibility", CBCaptionStyle.Top);
                // A 50 by 50 image size for the layout choices, whereas the tube type combo is
                // given zero for both.
                EDRProps_TubePattern.WriteProperty("ImageHeight", 50);
                EDRProps_TubePattern.WriteProperty("ImageWidth", 50);
                TubePattern = EDRComboBoxViewModel.GetEDRComboBoxViewModel(pApp, EDRProps_TubePattern);
            }
            catch { }

        }
        //END InitViewModel

        public override void LoadLanguage(IATVApp App)
        {
            // A null application returns early; otherwise the method does nothing, so this tab
            // loads no localized captions.
            if (App == null)
            {
                return;
            }
        }
        #endregion
    }
}
