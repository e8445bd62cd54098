/*
 * Builds the Design Specifications tab. It first fetches localized shell-side and tube-side
 * captions, then creates one view model per design input, pairing each quantity across the shell
 * and tube sides. Every control is built from an EDRPropertyBag holding this tab, the variable
 * name, element 0 and a top caption, and that bag is handed to a static factory along with the
 * application object. Each pressure or temperature pair also gets a unit-of-measure view model,
 * built from a ScalarIndexCollection that names both sides' variables. Each creation step is
 * wrapped on its own, so one failing control leaves only its property null while the rest are
 * still built.
 */
using Unity;
using BelneLia.EDR.Infrastructure;
using BelneLia.EDR.Infrastructure.BasicDataTypes;
using ATVInterfacesVB;
using BelneLia.EDR.Infrastructure.CommonViewModel;

namespace BelneLia.EDR.Modules.QchexViews
{
     public class DesignSpecificationsViewModel : FormTabViewModelBase
     {
        #region Consts

        /// <summary>
        /// Keys passed to the label service in LoadLanguage; the texts it returns are stored in
        /// ShellSideCaption and TubeSideCaption rather than these keys.
        /// </summary>
        private readonly static string ShellSideKey = "ShellSide";
        private readonly static string TubeSideKey = "TubeSide";
        
        #endregion

        #region Fields

        /// <summary>
        /// Backing fields for the caption properties; they stay null until LoadLanguage runs with a
        /// non-null application.
        /// </summary>
        private string _ShellSideCaption;
        private string _TubeSideCaption;

        #endregion

        #region Constructors

        /// <summary>
        /// Only the default tab caption is set here; all controls are created later in
        /// InitViewModel, so the properties below are null until that call.
        /// </summary>
        public DesignSpecificationsViewModel(IUnityContainer unityContainer) :
                                                    base(unityContainer)
        {
            // Set Tab Caption
            TabCaptionDefault = "Design Specifications";
        }

        #endregion

        #region Properties

        // > Define Properties.

        public EDRComboBoxViewModel TEMAClass { get; private set; }
        /// <summary>
        /// Edit view models for design pressure, design temperature and metal temperature, one per
        /// side; the SS and TS suffixes match the variable names written into their property bags.
        /// </summary>
        public EDREditViewModel PresDsgnSS { get; private set; }
        public EDREditViewModel PresDsgnTS { get; private set; }
        public EDREditViewModel TempDsgnSS { get; private set; }
        public EDREditViewModel TempDsgnTS { get; private set; }
        public EDREditViewModel TempMetalSS { get; private set; }
        public EDREditViewModel TempMetalTS { get; private set; }
        /// <summary>
        /// Unit-of-measure view models, one per quantity, each built over both of that quantity's
        /// side variables.
        /// </summary>
        public EDRUOMViewModel UOMbPresDsgn { get; private set; }
        public EDRUOMViewModel UOMbTempDsgn { get; private set; }
        public EDRUOMViewModel UOMbTempMetal { get; private set; }

        /// <summary>
        /// Each setter passes Notify the literal property name, so renaming the property without
        /// changing that string breaks the link between them.
        /// </summary>
        public string ShellSideCaption
        {
            get
            {
                return _ShellSideCaption;
            }
            set
            {
                _ShellSideCaption = value;
                Notify("ShellSideCaption");
            }
        }

        public string TubeSideCaption
        {
            get
            {
                return _TubeSideCaption;
            }
            set
            {
                _TubeSideCaption = value;
                Notify("TubeSideCaption");
            }
        }


        #endregion

        #region Methods


        /// <summary>
        /// Language loading runs first and outside any try block, so an exception there ends
        /// InitViewModel before any control is created. The controls then follow in a fixed
        /// sequence. Each try block catches everything, so a failed factory call leaves only that
        /// one property null and the next control is still attempted.
        /// </summary>
        public override void InitViewModel(IATVApp pApp)
        {
            Initialize(pApp);

            // > TEMA Class
            try
            {
                // The combo box bag carries ImageHeight and ImageWidth of 0 on top of the keys the
                // edit controls use.
                EDRPropertyBag EDRProps_TEMAClass = new EDRPropertyBag();
                EDRProps_TEMAClass.WriteProperty("TabViewModel", this);
                EDRProps_TEMAClass.WriteProperty("Variable", "TEMAClass");
                EDRProps_TEMAClass.WriteProperty("ElementInArray", 0);
                EDRProps_TEMAClass.WriteProperty("CaptionVisibility", CBCaptionStyle.Top);
                EDRProps_TEMAClass.WriteProperty("ImageHeight", 0);
                EDRProps_TEMAClass.WriteProperty("ImageWidth", 0);

                TEMAClass = EDRComboBoxViewModel.GetEDRComboBoxViewModel(pApp, EDRProps_TEMAClass);
            }
            catch{ }


            // > Design Pressure shell side
            try
            { 
                EDRPropertyBag EDRProps_PresDsgnSS = new EDRPropertyBag();
                EDRProps_PresDsgnSS.WriteProperty("TabViewModel", this);
                EDRProps_PresDsgnSS.WriteProperty("Variable", "PresDsgnSS");
                EDRProps_PresDsgnSS.WriteProperty("ElementInArray", 0);
                EDRProps_PresDsgnSS.WriteProperty("CaptionVisibility", CBCaptionStyle.Top);

                PresDsgnSS = EDREditViewModel.GetEDREditViewModel(pApp, EDRProps_PresDsgnSS);
            }
            catch{ }

            // > Design Pressure tube side
            try
            {
                EDRPropertyBag EDRProps_PresDsgnTS = new EDRPropertyBag();
                EDRProps_PresDsgnTS.WriteProperty("TabViewModel", this);
                EDRProps_PresDsgnTS.WriteProperty("Variable", "PresDsgnTS");
                EDRProps_PresDsgnTS.WriteProperty("ElementInArray", 0);
                EDRProps_PresDsgnTS.WriteProperty("CaptionVisibility", CBCaptionStyle.Top);

                PresDsgnTS = EDREditViewModel.GetEDREditViewModel(pApp, EDRProps_PresDsgnTS);
            }
            catch{ }

            // > Design Pressure IUOM value
            try
            {
                // Both side variables are registered at element 0, the same element their edit
                // controls point at, so this single unit control is tied to the shell-side and
                // tube-side pressure together.
                ScalarIndexCollection list_PresDsgn = new ScalarIndexCollection();
                list_PresDsgn.Add("PresDsgnSS", 0);
                list_PresDsgn.Add("PresDsgnTS", 0);
                EDRPropertyBag EDRProps_UOMbPres = new EDRPropertyBag();
                EDRProps_UOMbPres.WriteProperty("TabViewModel", this);
                EDRProps_UOMbPres.WriteProperty("ScalarIndexCollection", list_PresDsgn);
                UOMbPresDsgn = EDRUOMViewModel.GetEDRUOMViewModel(pApp, EDRProps_UOMbPres);
            }
            catch { }

            // > Design Temperature shell side
            try
            {
                EDRPropertyBag EDRProps_TempDsgnSS = new EDRPropertyBag();
                EDRProps_TempDsgnSS.WriteProperty("TabViewModel", this);
                EDRProps_TempDsgnSS.WriteProperty("Variable", "TempDsgnSS");
                EDRProps_TempDsgnSS.WriteProperty("ElementInArray", 0);
                EDRProps_TempDsgnSS.WriteProperty("CaptionVisibility", CBCaptionStyle.Top);

                TempDsgnSS = EDREditViewModel.GetEDREditViewModel(pApp, EDRProps_TempDsgnSS);
            }
            catch { }

            // > Design Temperature tube side
            try
            {
                EDRPropertyBag EDRProps_TempDsgnTS = new EDRPropertyBag();
                EDRProps_TempDsgnTS.WriteProperty("TabViewModel", this);
                EDRProps_TempDsgnTS.WriteProperty("Variable", "TempDsgnTS");
                EDRProps_TempDsgnTS.WriteProperty("ElementInArray", 0);
                EDRProps_TempDsgnTS.WriteProperty("CaptionVisibility", CBCaptionStyle.Top);

                TempDsgnTS = EDREditViewModel.GetEDREditViewModel(pApp, EDRProps_TempDsgnTS);
            }
            catch { }

            // > Design Temperature IUOM value
            try
            {
                // Same pairing as the pressure units, applied to the two design temperature
                // variables.
                ScalarIndexCollection list_TempDsgn = new ScalarIndexCollection();
                list_TempDsgn.Add("TempDsgnSS", 0);
                list_TempDsgn.Add("TempDsgnTS", 0);
                EDRPropertyBag EDRProps_UOMbTemp = new EDRPropertyBag();
                EDRProps_UOMbTemp.WriteProperty("TabViewModel", this);
                EDRProps_UOMbTemp.WriteProperty("ScalarIndexCollection", list_TempDsgn);
                UOMbTempDsgn = EDRUOMViewModel.GetEDRUOMViewModel(pApp, EDRProps_UOMbTemp);
            }
            catch { }

            // > Metal temperature shell side
            try
            {
                EDRPropertyBag EDRProps_TempMetalSS = new EDRPropertyBag();
                EDRProps_TempMetalSS.WriteProperty("TabViewModel", this);
                EDRProps_TempMetalSS.WriteProperty("Variable", "TempMetalSS");
                EDRProps_TempMetalSS.WriteProperty("ElementInArray", 0);
                EDRProps_TempMetalSS.WriteProperty("CaptionVisibility", CBCaptionStyle.Top);

                TempMetalSS = EDREditViewModel.GetEDREditViewModel(pApp, EDRProps_TempMetalSS);
            }
            catch { }

            // > Metal temperature tube side
            try
            {
                EDRPropertyBag EDRProps_TempMetalTS = new EDRPropertyBag();
                EDRProps_TempMetalTS.WriteProperty("TabViewModel", this);
                EDRProps_TempMetalTS.WriteProperty("Variable", "TempMetalTS");
                EDRProps_TempMetalTS.WriteProperty("ElementInArray", 0);
                EDRProps_TempMetalTS.WriteProperty("CaptionVisibility", CBCaptionStyle.Top);

                TempMetalTS = EDREditViewModel.GetEDREditViewModel(pApp, EDRProps_TempMetalTS);
            }
            catch { }

            // > Metal Temperature IUOM value
            try
            {
                // Same pairing again, for the two metal temperature variables.
                ScalarIndexCollection list_TempMetal = new ScalarIndexCollection();
                list_TempMetal.Add("TempMetalSS", 0);
                list_TempMetal.Add("TempMetalTS", 0);
                EDRPropertyBag EDRProps_UOMbTempMetal = new EDRPropertyBag();
                EDRProps_UOMbTempMetal.WriteProperty("TabViewModel", this);
                EDRProps_UOMbTempMetal.WriteProperty("ScalarIndexCollection", list_TempMetal);
                UOMbTempMetal = EDRUOMViewModel.GetEDRUOMViewModel(pApp, EDRProps_UOMbTempMetal);
            }
            catch { }
        }

        /// <summary>
        /// This is the only step of initialization here, and InitViewModel calls it first, so
        /// captions are refreshed before any control is built.
        /// </summary>
        private void Initialize(IATVApp pApp)
        {
            LoadLanguage(pApp);
        }

        /// <summary>
        /// A null application leaves both captions unchanged.
        /// </summary>
        public override void LoadLanguage(IATVApp pApp)
        {
            if (pApp == null)
            {
                return;
            }

            // The cast uses as, so an ATVService that is not an IATVService yields null and the
            // GetLabel call below throws; when reached from InitViewModel, that exception is not
            // caught.
            IATVService ATVServices = pApp.ATVService as IATVService;
            // Each label is looked up by application name, key and the application's current
            // language. Assigning through the property setters rather than the fields makes each
            // update go through Notify.
            ShellSideCaption = ATVServices.GetLabel(pApp.Name, ShellSideKey, pApp.Language);
            TubeSideCaption = ATVServices.GetLabel(pApp.Name, TubeSideKey, pApp.Language);
        }
        #endregion
    }
}
