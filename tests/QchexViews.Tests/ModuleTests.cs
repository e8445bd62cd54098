/*
 * Checks that initializing the module on a fresh host container registers QchexAppViews under
 * IQchexAppViews as one shared instance. That instance is expected to list the nine form keys in
 * this order.
 */
#region Using directives
using BelneLia.EDR.Modules.QchexViews;
using Unity;
using Xunit;
#endregion

namespace QchexViews.Tests
{
    public class ModuleTests
    {
        [Fact]
        public void Initialize_RegistersOneQchexAppViewsWithTheNineForms()
        {
            IUnityContainer container = Host.Container();

            container.Resolve<QchexModule>().Initialize();

            IQchexAppViews appViews = container.Resolve<IQchexAppViews>();
            Assert.IsType<QchexAppViews>(appViews);
            // Resolving twice gives the same object, so the container holds a single instance and
            // does not build a new one on each resolve.
            Assert.Same(appViews, container.Resolve<IQchexAppViews>());
            Assert.Equal(new[]
                {
                    "frmQchExcTyp", "frmQchExcDat", "frmQchDescr", "frmQchMtlsConst", "frmQchDesSpecs",
                    "frmQchOutInpSum", "frmQchOutWarnings", "frmQchOutDsgnSum", "frmQchOutCostEst"
                },
                appViews.FormKeys);
        }
    }
}
