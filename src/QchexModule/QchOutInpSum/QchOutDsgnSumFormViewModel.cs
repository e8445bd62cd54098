/*
 * Defines a form view model with a single tab that shows OutDesignSummaryView through a
 * FixedReportViewModel built from UnitContainer.
 */
using BelneLia.EDR.Infrastructure;
using BelneLia.EDR.Infrastructure.Interfaces;

namespace BelneLia.EDR.Modules.QchexViews
{
    internal class QchOutDsgnSumFormViewModel : FormViewModelBase
    {
        protected override void InitTabsInForm()
        {
            // The object initializer sets TabCaptionDefault to ControlText.OutSummaryTemp before
            // AddTab receives the view model.
            AddTab(new OutDesignSummaryView(),
                new FixedReportViewModel(UnitContainer) { TabCaptionDefault = ControlText.OutSummaryTemp }, true,
                TabItemLayouts.Together);
        }
    }
}
