/*
 * Defines a form view model with a single tab that shows OutCostEstimateView through a
 * FixedReportViewModel built from UnitContainer.
 */
using BelneLia.EDR.Infrastructure;
using BelneLia.EDR.Infrastructure.Interfaces;

namespace BelneLia.EDR.Modules.QchexViews
{
    internal class QchOutCostEstFormViewModel : FormViewModelBase
    {
        protected override void InitTabsInForm()
        {
            // The object initializer sets TabCaptionDefault to ControlText.CostEstimateTab before
            // AddTab receives the view model.
            AddTab(new OutCostEstimateView(),
                    new FixedReportViewModel(UnitContainer) { TabCaptionDefault = ControlText.CostEstimateTab }, true,
                    TabItemLayouts.Together);
        }
    }
}
