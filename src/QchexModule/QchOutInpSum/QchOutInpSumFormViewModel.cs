/*
 * Builds a three-tab form in which every tab pairs a report view with its own
 * FixedReportViewModel. The tabs differ only in the view and in the caption set through
 * TabCaptionDefault.
 */
#region Using directives
using BelneLia.EDR.Infrastructure;
using BelneLia.EDR.Infrastructure.Interfaces;
using BelneLia.EDR.Modules.Common;
using Unity;
#endregion

namespace BelneLia.EDR.Modules.QchexViews
{
    public class QchOutInpSumFormViewModel : FormViewModelBase
    {
        protected override void InitTabsInForm()
        {
            // Each AddTab call gets a new FixedReportViewModel over the same UnitContainer, so the
            // three tabs never share a view model instance.
            AddTab(new OutProblemDefinitionsView(),
                new FixedReportViewModel(UnitContainer) { TabCaptionDefault = ControlText.OutInpSumProblemDefTab }, true,
                TabItemLayouts.Together);
            AddTab(new OutExchangerGeometryView(),
                new FixedReportViewModel(UnitContainer) { TabCaptionDefault = ControlText.OutInpSumExchGeomTab }, true,
                TabItemLayouts.Together);
            AddTab(new OutDesignDataView(),
                new FixedReportViewModel(UnitContainer) { TabCaptionDefault = ControlText.OutInpSumDesignDataTab }, true,
                TabItemLayouts.Together);
        }
    }
}
