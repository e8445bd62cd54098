// Stand-in for the EDR shell's WPF controls (BelneLia.EDR.Infrastructure.CommonControls and its DataGrids):
// the tab page that every view derives from, the edit box, and the results grid with what describes it.
#region Using directives
using System.Collections.Generic;
using System.Windows.Controls;
using ATVInterfacesVB;
using BelneLia.EDR.Components.Models;
#endregion

namespace BelneLia.EDR.Infrastructure.CommonControls
{
    public class EDRTabPage : UserControl
    {
    }

    public class EDREdit : UserControl
    {
    }
}

namespace BelneLia.EDR.Infrastructure.CommonControls.DataGrids
{
    public class FrozenInfo
    {
        public int FrozenRows { get; set; }
        public int FrozenColumns { get; set; }
    }

    public class DataGridExtraInfo
    {
        public FrozenInfo Frozen { get; set; }
        public string DataGridName { get; set; }
        public string Label { get; set; }
    }

    public class EDRDataGridViewModelArgs
    {
        public string GridName { get; set; }
        public Dictionary<string, DataInfo> Info { get; } = new Dictionary<string, DataInfo>();
        public FormTabViewModelBase TabViewModel { get; set; }
    }

    // A grid of results, one column for each array that its Info describes; it shows nothing here.
    public class EDRResultsColumnDataGridViewModel
    {
        public EDRResultsColumnDataGridViewModel(EDRDataGridViewModelArgs args, IATVApp app)
        {
        }
    }
}
