/*
 * Backs a form tab that shows a "Headings" caption and five heading edit fields. InitViewModel
 * stores the application, loads the caption through Initialize and LoadLanguage, then asks
 * EDREditViewModel for one field per element 1 to 5 of the "Heading" variable. Each field is built
 * in its own try block, so one failing element does not stop the others.
 */
using BelneLia.EDR.Infrastructure;
using BelneLia.EDR.Infrastructure.BasicDataTypes;
using BelneLia.EDR.Infrastructure.CommonTools;
using BelneLia.EDR.Infrastructure.CommonViewModel;
using ATVInterfacesVB;
using Unity;

namespace BelneLia.EDR.Modules.QchexViews
{
    public class DescrViewModel : FormTabViewModelBase
    {
        /// <summary>
        /// Fallback caption shown until LoadLanguage replaces it from the application's label
        /// lookup; it stays in place when no application is given.
        /// </summary>
        private string _HeadingsCaption = "Headings:";
        /// <summary>
        /// Key passed to the label lookup in LoadLanguage; shared by every instance.
        /// </summary>
        private static readonly string HeadingsKey = "Headings";

        public DescrViewModel(IUnityContainer unityContainer)
            : base(unityContainer)
        {
            TabCaptionDefault = "Headings/Application";
        }

        public EDREditViewModel Heading1 { get; private set; }
        public EDREditViewModel Heading2 { get; private set; }
        public EDREditViewModel Heading3 { get; private set; }
        public EDREditViewModel Heading4 { get; private set; }
        public EDREditViewModel Heading5 { get; private set; }

        public string HeadingsCaption
        {
            get { return _HeadingsCaption; }
            set
            {
                _HeadingsCaption = value;
                // The name passed to Notify must match the property name, so renaming the property
                // means changing this string too.
                Notify("HeadingsCaption");
            }
        }

        public override void InitViewModel(IATVApp pApp)
        {
            App = pApp;
            // Must follow the App assignment, since Initialize hands App to LoadLanguage, which
            // does nothing when it is null.
            Initialize();

            try
            {
                // The bag identifies the field: this tab, the "Heading" variable and its element
                // index, here 1; the four blocks below differ only in that index, 2 to 5.
                var bag = new EDRPropertyBag
                          {
                              { "TabViewModel", this },
                              { "Variable", "Heading" },
                              { "ElementInArray", 1 },
                          };
                // If the factory throws, Heading1 keeps its previous value, null on the first
                // call, and the remaining headings are still attempted.
                Heading1 = EDREditViewModel.GetEDREditViewModel(pApp, bag);
            }
            catch
            {
            }
            try
            {
                var bag = new EDRPropertyBag
                          {
                              { "TabViewModel", this },
                              { "Variable", "Heading" },
                              { "ElementInArray", 2 },
                          };
                Heading2 = EDREditViewModel.GetEDREditViewModel(pApp, bag);
            }
            catch
            {
            }
            try
            {
                var bag = new EDRPropertyBag
                {
                    {"TabViewModel", this},
                    {"Variable", "Heading"},
                    {"ElementInArray", 3},
                };
                Heading3 = EDREditViewModel.GetEDREditViewModel(pApp, bag);
            }
            catch
            {
            }
            try
            {
                var bag = new EDRPropertyBag
                          {
                              { "TabViewModel", this },
                              { "Variable", "Heading" },
                              { "ElementInArray", 4 },
                          };
                Heading4 = EDREditViewModel.GetEDREditViewModel(pApp, bag);
            }
            catch
            {
            }
            try
            {
                var bag = new EDRPropertyBag
                {
                    {"TabViewModel", this},
                    {"Variable", "Heading"},
                    {"ElementInArray", 5},
                };
                Heading5 = EDREditViewModel.GetEDREditViewModel(pApp, bag);
            }
            catch
            {
            }
        }

       private void Initialize()
        {
            LoadLanguage(App);
        }

        public override void LoadLanguage(IATVApp pApp)
        {
            // if null return;
            if (pApp == null) return;
            // Overwrites the default "Headings:" caption with the label the helper returns for
            // HeadingsKey; going through the property setter raises the change through Notify.
            HeadingsCaption = EDRControlHelper.GetLabelWithoutColon(pApp, HeadingsKey);
        }
    }
}
