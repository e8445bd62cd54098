/*
 * Defines a form view model whose InitTabsInForm override adds one tab that pairs QchDescrView
 * with a DescrViewModel built from UnitContainer.
 */
#region Using directives
using BelneLia.EDR.Infrastructure;
using BelneLia.EDR.Infrastructure.Interfaces;
using Unity;
#endregion

namespace BelneLia.EDR.Modules.QchexViews
{
    public class QchDescrFormViewModel : FormViewModelBase
    {
        protected override void InitTabsInForm()
        {
            AddTab(new QchDescrView(), new DescrViewModel(UnitContainer), true, TabItemLayouts.Together);
        }
    }
}
