/*
 * Builds a form with four tabs for shell, tube, baffle and nozzle data, each pairing a view with a
 * matching view model created from UnitContainer.
 */
#region Using directives
using BelneLia.EDR.Infrastructure;
using BelneLia.EDR.Infrastructure.Interfaces;
using Unity;
#endregion

namespace BelneLia.EDR.Modules.QchexViews
{
    public class QchExcDatFormViewModel : FormViewModelBase
    {
        protected override void InitTabsInForm()
        {
            // All four calls pass true and TabItemLayouts.Together, so the tabs differ only in
            // their view and view model types.
            AddTab(new ShellView(),
                new ShellViewModel(UnitContainer), true,
                TabItemLayouts.Together);
            AddTab(new TubeView(),
                new TubeViewModel(UnitContainer), true,
                TabItemLayouts.Together);
            AddTab(new BaffleView(),
                new BaffleViewModel(UnitContainer), true,
                TabItemLayouts.Together);
            AddTab(new NozzleView(),
                new NozzleViewModel(UnitContainer), true,
                TabItemLayouts.Together);
        }
    }
}
