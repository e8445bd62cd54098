// Stand-in for the EDR shell's view model of a results report tab (BelneLia.EDR.Infrastructure.FixedReportViewModel).
#region Using directives
using ATVInterfacesVB;
using BelneLia.EDR.Infrastructure.CommonViewModel;
using Unity;
#endregion

namespace BelneLia.EDR.Infrastructure
{
    public class FixedReportViewModel : FormTabViewModelBase
    {
        public FixedReportViewModel(IUnityContainer unityContainer)
            : base(unityContainer)
        {
        }

        // "Name|flag|flag": the read-only unit field of that name.
        public object this[string key]
        {
            get { return new EDRReadOnlyUOMViewModel(key.Split('|')[0]); }
        }

        public override void InitViewModel(IATVApp pApp)
        {
            App = pApp;
        }
    }
}
