// Stand-in for the EDR shell's base of a navigator form (BelneLia.EDR.Infrastructure.FormViewModelBase):
// a form adds its tabs, each a WPF view with the tab view model that binds it to the open case.
#region Using directives
using ATVInterfacesVB;
using BelneLia.EDR.Infrastructure.CommonControls;
using Unity;
#endregion

namespace BelneLia.EDR.Infrastructure
{
    public abstract class FormViewModelBase
    {
        public IUnityContainer UnitContainer { get; set; }

        public IATVApp App { get; set; }

        protected internal abstract void InitTabsInForm();

        protected void AddTab(EDRTabPage view, FormTabViewModelBase tabViewModel, bool visible, TabItemLayouts layout)
        {
            tabViewModel.InitViewModel(App);
            view.DataContext = tabViewModel;
        }
    }
}
