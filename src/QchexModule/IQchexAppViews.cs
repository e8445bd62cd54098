/*
 * Adds no members to IAppViews; gives Qchex views their own resolvable type.
 */
#region Using directives
using BelneLia.EDR.Infrastructure.Interfaces;
#endregion

namespace BelneLia.EDR.Modules.QchexViews
{
    public interface IQchexAppViews : IAppViews
    {
    }
}
