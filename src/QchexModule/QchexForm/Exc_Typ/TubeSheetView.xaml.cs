using BelneLia.EDR.Infrastructure.CommonControls;

namespace BelneLia.EDR.Modules.QchexViews
{
    /// <summary>
    /// Interaction logic for TubeSheetView.xaml
    /// </summary>
    public partial class TubeSheetView : EDRTabPage
    {
        /// <summary>
        /// The constructor only loads the XAML layout; there is no other code-behind.
        /// </summary>
        public TubeSheetView()
        {
            InitializeComponent();
        }
    }
}
