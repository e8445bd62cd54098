/*
 * Defines a form view model with one tab that binds DesignSpecificationsView to a
 * DesignSpecificationsViewModel created from UnitContainer, using the Together tab layout.
 */
#region Using directives
using BelneLia.EDR.Infrastructure;
using BelneLia.EDR.Infrastructure.Interfaces;
using Unity;
#endregion

namespace BelneLia.EDR.Modules.QchexViews
{
    public class QchDesSpecsFormViewModel : FormViewModelBase
    {
        protected override void InitTabsInForm()
        {
            AddTab(new DesignSpecificationsView(),
                new DesignSpecificationsViewModel(UnitContainer), true,
                TabItemLayouts.Together);
        }
    }
}
