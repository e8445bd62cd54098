using BelneLia.EDR.Infrastructure.CommonControls;

namespace BelneLia.EDR.Modules.QchexViews
{
    /// <summary>
    /// Interaction logic for NozzleView.xaml
    /// </summary>
    public partial class NozzleView : EDRTabPage
    {
        /// <summary>
        /// The constructor only loads the XAML layout; there is no other code-behind.
        /// </summary>
        public NozzleView()
        {
            InitializeComponent();
        }
    }
}
