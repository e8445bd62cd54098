// Stand-in for two EDR components: the description of a grid column (BelneLia.EDR.Components.Models) and the
// launcher of the material databank search dialog (BelneLia.EDR.Components.UtilityForms), which here opens no
// dialog and keeps the variables it was last opened on.
#region Using directives
using System.Collections.Generic;
using ATVInterfacesVB;
using BelneLia.EDR.Infrastructure.CommonViewModel;
#endregion

namespace BelneLia.EDR.Components.Models
{
    public enum ArrayDataType
    {
        Integer
    }

    public enum CellValueType
    {
        UserInput
    }

    public class DataInfo
    {
        public string Key { get; set; }
        public string Header { get; set; }
        public ArrayDataType DataType { get; set; }
        public CellValueType ValueType { get; set; }
        public EDRReadOnlyUOMViewModel UOMViewModel { get; set; }
    }
}

namespace BelneLia.EDR.Components.UtilityForms
{
    public class UtitlityLauncher
    {
        public static List<IATVScalar> LastSearchedScalars { get; private set; }

        public void LaunchSearchMatDB(IATVApp app, List<IATVScalar> scalars)
        {
            LastSearchedScalars = scalars;
        }
    }
}
