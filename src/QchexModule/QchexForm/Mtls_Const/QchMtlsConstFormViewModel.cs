/*
 * Builds a two-tab form that pairs VesselView and CladdingGasketsView with their own view models,
 * each given UnitContainer and the Together layout.
 */
#region Using directives
using BelneLia.EDR.Infrastructure;
using BelneLia.EDR.Infrastructure.Interfaces;
using Unity;
#endregion

namespace BelneLia.EDR.Modules.QchexViews
{
    public class QchMtlsConstFormViewModel : FormViewModelBase
    {
        /// <summary>
        /// The tabs are added in call order, with the vessel tab first.
        /// </summary>
        protected override void InitTabsInForm()
        {
            AddTab(new VesselView(), new VesselViewModel(UnitContainer), true,
                TabItemLayouts.Together);
            AddTab(new CladdingGasketsView(), new CladdingGasketslViewModel(UnitContainer), true,
                TabItemLayouts.Together);
        }
    }
}
