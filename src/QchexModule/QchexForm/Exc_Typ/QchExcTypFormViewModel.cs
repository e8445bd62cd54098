/*
 * Builds a two-tab form: ShellHeadsView with ShellHeadsViewModel, then TubeSheetView with
 * TubesheetsViewModel, each view model created from UnitContainer.
 */
#region Using directives
using BelneLia.EDR.Infrastructure;
using BelneLia.EDR.Infrastructure.Interfaces;
using Unity;
#endregion

namespace BelneLia.EDR.Modules.QchexViews
{
    public class QchExcTypFormViewModel : FormViewModelBase
    {
        protected override void InitTabsInForm()
        {
            AddTab(new ShellHeadsView(),
                new ShellHeadsViewModel(UnitContainer), true,
                TabItemLayouts.Together);
            // This call passes the same true flag and Together layout as the previous tab.
            AddTab(new TubeSheetView(), new TubesheetsViewModel(UnitContainer), true, TabItemLayouts.Together);
        }
    }
}
