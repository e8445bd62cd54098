/*
 * Acts as a Composite Application Library module. The constructor receives the container and three
 * shell and data services and keeps them in fields. Initialize runs when the module loads and adds
 * one registration to the container.
 */
#region Using Directives

using Microsoft.Practices.Composite.Modularity;
using Unity;
using Unity.Lifetime;
using BelneLia.Visualisation.CommonShell;
using ATVInterfacesVB;
using BelneLia.EDR.Infrastructure;
using BelneLia.EDR.Infrastructure.Interfaces;
#endregion Using Directives

namespace BelneLia.EDR.Modules.QchexViews
{
    public class QchexModule : IModule
    {
        #region Members

        private readonly IUnityContainer _container;

        private IATVService _dataService;
        private IScreenFactoryCatalog _screenFactoryCatalog;
        private ICommonShellViewRegistry _viewRegistry;

        #endregion Members

        public QchexModule(IUnityContainer container, IScreenFactoryCatalog screenFactoryCatalog,
            ICommonShellViewRegistry viewRegistry, IATVService dataService)
        {
            _screenFactoryCatalog = screenFactoryCatalog;
            _viewRegistry = viewRegistry;
            _dataService = dataService;
            _container = container;
        }

        public void Initialize()
        {
            // ContainerControlledLifetimeManager makes the container create one QchexAppViews on
            // the first request and return that same instance for every later IQchexAppViews
            // resolve.
            _container.RegisterType<IQchexAppViews, QchexAppViews>(new ContainerControlledLifetimeManager());
        }
    }
}
