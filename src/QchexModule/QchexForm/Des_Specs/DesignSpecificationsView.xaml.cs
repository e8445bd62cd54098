/*
 * Code-behind of a WPF tab page whose constructor only loads the layout its XAML declares.
 */
using BelneLia.EDR.Infrastructure.CommonControls;

namespace BelneLia.EDR.Modules.QchexViews
{
    /// <summary>
    /// Interaction logic for DesignSpecificationsView.xaml
    /// </summary>
    public partial class DesignSpecificationsView : EDRTabPage
    {
        public DesignSpecificationsView()
        {
            InitializeComponent();
        }
    }
}
