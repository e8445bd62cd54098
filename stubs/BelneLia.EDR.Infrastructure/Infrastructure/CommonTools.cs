// Stand-in for the EDR shell's control helper (BelneLia.EDR.Infrastructure.CommonTools.EDRControlHelper).
#region Using directives
using ATVInterfacesVB;
#endregion

namespace BelneLia.EDR.Infrastructure.CommonTools
{
    public static class EDRControlHelper
    {
        public static string GetLabelWithoutColon(IATVApp app, string key)
        {
            string label = (app.ATVService as IATVService).GetLabel(app.Name, key, app.Language);
            return label == null ? null : label.TrimEnd(':');
        }
    }
}
