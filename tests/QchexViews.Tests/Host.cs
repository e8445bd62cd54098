/*
 * Builds the container a test works with and the Qchex case it opens. Container registers one
 * event aggregator, the ATV service and the two shell services. LoadModule initializes the module
 * and resolves its app views from that same container. Case makes a Qchex ATVApp on the registered
 * service.
 */
#region Using directives
using ATVInterfacesVB;
using BelneLia.EDR.Infrastructure;
using BelneLia.EDR.Modules.QchexViews;
using BelneLia.Visualisation.CommonShell;
using Microsoft.Practices.Composite.Events;
using Unity;
#endregion

namespace QchexViews.Tests
{
    // The EDR shell's part: its container, the module it loads and the case it opens.
    internal static class Host
    {
        public static IUnityContainer Container(ATVService service = null)
        {
            IUnityContainer container = new UnityContainer();
            // One aggregator instance is registered, so events a test publishes reach whatever the
            // module subscribed on the same container.
            container.RegisterInstance<IEventAggregator>(new EventAggregator());
            // A test that passes its own service keeps a handle on it, for example to set labels
            // before a case is made.
            container.RegisterInstance<IATVService>(service ?? new ATVService("C:\\EDR\\"));
            container.RegisterType<IScreenFactoryCatalog, ScreenFactoryCatalog>();
            container.RegisterType<ICommonShellViewRegistry, CommonShellViewRegistry>();
            return container;
        }

        public static IQchexAppViews LoadModule(IUnityContainer container)
        {
            // The module is initialized before IQchexAppViews is resolved; ModuleTests checks that
            // Initialize is what registers it.
            container.Resolve<QchexModule>().Initialize();
            return container.Resolve<IQchexAppViews>();
        }

        public static ATVApp Case(IUnityContainer container, params (string Name, object Value)[] values)
        {
            ATVApp app = new ATVApp("Qchex", container.Resolve<IATVService>());
            foreach (var variable in values)
            {
                // Each pair is written with a null index, so ("ShlType", 6) sets the ShlType
                // scalar to 6.
                app.Scalars[variable.Name].set_Value(null, variable.Value);
            }
            return app;
        }
    }
}
