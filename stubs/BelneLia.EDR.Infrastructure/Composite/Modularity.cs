// Stand-in for the Composite Application Library's module contract (Microsoft.Practices.Composite.Modularity),
// through which the EDR shell starts each plug-in module.
namespace Microsoft.Practices.Composite.Modularity
{
    public interface IModule
    {
        void Initialize();
    }
}
