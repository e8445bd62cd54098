/*
 * Backs the "Tubesheets/Expansion Joints" form tab with two combo boxes and one option box, each
 * bound by the "Variable" name in its property bag. InitViewModel stores App and builds each
 * control in its own try block; it calls no LoadLanguage and subscribes to no events. The ExJnt
 * option box shares its scalar with ShellHeadsViewModel, whose HdReType handler switches that
 * scalar's Enabled flag.
 */
using BelneLia.EDR.Infrastructure;
using BelneLia.EDR.Infrastructure.BasicDataTypes;
using BelneLia.EDR.Infrastructure.CommonViewModel;
using ATVInterfacesVB;
using Unity;

namespace BelneLia.EDR.Modules.QchexViews
{
    public class TubesheetsViewModel : FormTabViewModelBase
    {
        public TubesheetsViewModel(IUnityContainer unityContainer) : base(unityContainer)
        {
            TabCaptionDefault = "Tubesheets/Expansion Joints";
        }

        public EDRComboBoxViewModel TubeToTshJntType { get; private set; }
        public EDRComboBoxViewModel TshType { get; private set; }
        public EDROptionBoxViewModel ExJnt { get; private set; }

        public override void InitViewModel(IATVApp pApp)
        {
            // Unlike the other tabs, LoadLanguage is not called here.
            App = pApp;


            try
            {
                // The bag's Variable string, "TubeTshJntType", is what the factory receives; it
                // differs from the property name TubeToTshJntType, so renaming one does not affect
                // the other.
                var bag = new EDRPropertyBag
                          {
                              { "TabViewModel", this },
                              { "Variable", "TubeTshJntType" },
                              { "ElementInArray", 0 },
                              { "CaptionVisibility", CBCaptionStyle.Show },
                              { "ImageHeight", 50 },
                              { "ImageWidth", 50 }
                          };
                TubeToTshJntType = EDRComboBoxViewModel.GetEDRComboBoxViewModel(pApp, bag);
            }
            catch
            {
            }
           
            try
            {
                var bag = new EDRPropertyBag
                          {
                              { "TabViewModel", this },
                              { "Variable", "TshType" },
                              { "ElementInArray", 0 },
                              { "CaptionVisibility", CBCaptionStyle.Show },
                              { "ImageHeight", 50 },
                              { "ImageWidth", 50 }
                          };
                TshType = EDRComboBoxViewModel.GetEDRComboBoxViewModel(pApp, bag);
            }
            catch
            {
            }

            try
            {
                // No ElementInArray entry and no image size are given for the option box.
                var bag = new EDRPropertyBag
                          {
                              { "TabViewModel", this },
                              { "Variable", "ExJnt" },
                              { "CaptionVisibility", CBCaptionStyle.Show }
                          };
                // Built with its constructor instead of a factory, and TabViewModel is also set in
                // the initializer even though the bag already carries this tab.
                ExJnt = new EDROptionBoxViewModel(pApp, bag) { TabViewModel = this };
            }
            catch
            {
            }
        }
    }
}
