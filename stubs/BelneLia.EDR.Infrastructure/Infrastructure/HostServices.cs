// Stand-in for two services of the EDR shell that a module is handed when it is made: the shell's view registry
// (BelneLia.Visualisation.CommonShell) and its screen factory catalogue. Empty: the Qchex module only keeps them.
namespace BelneLia.Visualisation.CommonShell
{
    public interface ICommonShellViewRegistry
    {
    }

    public class CommonShellViewRegistry : ICommonShellViewRegistry
    {
    }
}

namespace BelneLia.EDR.Infrastructure
{
    public interface IScreenFactoryCatalog
    {
    }

    public class ScreenFactoryCatalog : IScreenFactoryCatalog
    {
    }
}
