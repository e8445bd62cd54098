/*
 * Backs the "Shell/Heads" form tab with five combo-box fields, each tied to the application scalar
 * of the same name at element 0. InitViewModel sets App, runs LoadLanguage, then builds each field
 * through the combo-box factory inside its own try block. After the HdReType field exists it
 * subscribes to its selection changes, and the handler reads the chosen value back from
 * App.Scalars to switch the ExJnt, TempMetalSS and TempMetalTS scalars on or off.
 */
using BelneLia.EDR.Infrastructure;
using BelneLia.EDR.Infrastructure.BasicDataTypes;
using BelneLia.EDR.Infrastructure.CommonViewModel;
using ATVInterfacesVB;
using Unity;

namespace BelneLia.EDR.Modules.QchexViews
{
    public class ShellHeadsViewModel : FormTabViewModelBase
    {
        public ShellHeadsViewModel(IUnityContainer unityContainer)
            : base(unityContainer)
        {
            TabCaptionDefault = "Shell/Heads";
        }

        public EDRComboBoxViewModel HdReType { get; private set; }
        public EDRComboBoxViewModel ShlType { get; private set; }
        public EDRComboBoxViewModel HdFrType { get; private set; }
        public EDRComboBoxViewModel ExchPosi { get; private set; }
        public EDRComboBoxViewModel EShlInNozLoc { get; private set; }
        
        /// <summary>
        /// Order matters: App must be set before any selection can fire
        /// HdReType_SelectionItemChanged, because the handler reads App.Scalars.
        /// </summary>
        public override void InitViewModel(IATVApp pApp)
        {
            App = pApp;
            LoadLanguage(App);

            try
            {
                // Shows the caption and asks for a 50 by 50 image; ShlType and HdFrType use the
                // same settings.
                var bag = new EDRPropertyBag
                          {
                              { "TabViewModel", this },
                              { "Variable", "HdReType" },
                              { "ElementInArray", 0 },
                              { "CaptionVisibility", CBCaptionStyle.Show },
                              { "ImageHeight", 50 },
                              { "ImageWidth", 50 }
                          };
                HdReType = EDRComboBoxViewModel.GetEDRComboBoxViewModel(pApp, bag);
            }
            catch
            {
            }
            // The handler is attached to HdReType only; selections in the other four fields do not
            // trigger it.
            HdReType.SelectionItemChanged += HdReType_SelectionItemChanged;

            try
            {
                var bag = new EDRPropertyBag
                          {
                              { "TabViewModel", this },
                              { "Variable", "ShlType" },
                              { "ElementInArray", 0 },
                              { "CaptionVisibility", CBCaptionStyle.Show },
                              { "ImageHeight", 50 },
                              { "ImageWidth", 50 }
                          };
                ShlType = EDRComboBoxViewModel.GetEDRComboBoxViewModel(pApp, bag);
            }
            catch
            {
            }

            try
            {
                var bag = new EDRPropertyBag
                          {
                              { "TabViewModel", this },
                              { "Variable", "HdFrType" },
                              { "ElementInArray", 0 },
                              { "CaptionVisibility", CBCaptionStyle.Show },
                              { "ImageHeight", 50 },
                              { "ImageWidth", 50 }
                          };
                HdFrType = EDRComboBoxViewModel.GetEDRComboBoxViewModel(pApp, bag);
            }
            catch
            {
            }

            try
            {
                // ImageHeight is 0 with no ImageWidth for this field and for EShlInNozLoc, unlike
                // the 50 by 50 images above.
                var bag = new EDRPropertyBag
                          {
                              { "TabViewModel", this },
                              { "Variable", "ExchPosi" },
                              { "ElementInArray", 0 },
                              { "CaptionVisibility", CBCaptionStyle.Show },
                              { "ImageHeight", 0 },
                          };
                ExchPosi = EDRComboBoxViewModel.GetEDRComboBoxViewModel(pApp, bag);
            }
            catch
            {
            }

            try
            {
                var bag = new EDRPropertyBag
                          {
                              { "TabViewModel", this },
                              { "Variable", "EShlInNozLoc" },
                              { "ElementInArray", 0 },
                              { "CaptionVisibility", CBCaptionStyle.Show },
                              { "ImageHeight", 0 },
                          };

                EShlInNozLoc = EDRComboBoxViewModel.GetEDRComboBoxViewModel(pApp, bag);
            }
            catch
            {
            }

        }

        /// <summary>
        /// Runs on each HdReType selection change; it ignores the event arguments and reads the
        /// stored scalar instead.
        /// </summary>
        private void HdReType_SelectionItemChanged(object sender, EDRComboBoxViewModel.SelectionChangedEventArgs e)
        {
            // Reads the value back from the application scalar rather than from the combo box, so
            // it sees the value as the application stores it, cast to int.
            var hdRetype = (int)App.Scalars["HdReType"].get_Value(null);
            // Only the value 2 passes this test: 1 fails the first comparison and 3 fails the
            // second, so 2 enables all three scalars while 1 or 3 takes the else branch.
            if (hdRetype > 1 && hdRetype < 3)
            {
                App.Scalars["ExJnt"].Enabled = true;
                App.Scalars["TempMetalSS"].Enabled = true;
                App.Scalars["TempMetalTS"].Enabled = true;
            }
            else
            {
                // Only ExJnt is switched off; TempMetalSS and TempMetalTS keep whatever Enabled
                // state they had, so once turned on here they stay on until other code changes
                // them.
                App.Scalars["ExJnt"].Enabled = false;
            }
        }
        /// <summary>
        /// Checks for null and then returns either way, so this tab loads no text of its own; the
        /// parameter name hides the App property inside this method.
        /// </summary>
        public override void LoadLanguage(IATVApp App)
        {
            
            // if null return;
            if (App == null) return;
        }
    }
}
