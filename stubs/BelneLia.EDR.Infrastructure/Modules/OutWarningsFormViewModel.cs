// Stand-in for the EDR shell's shared warnings form (BelneLia.EDR.Modules.Common.OutWarningsFormViewModel),
// whose tabs belong to the shell and are not here.
#region Using directives
using BelneLia.EDR.Infrastructure;
#endregion

namespace BelneLia.EDR.Modules.Common
{
    public class OutWarningsFormViewModel : FormViewModelBase
    {
        protected internal override void InitTabsInForm()
        {
        }
    }
}
