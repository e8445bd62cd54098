using BelneLia.EDR.Infrastructure.CommonControls;

namespace BelneLia.EDR.Modules.QchexViews
{
    /// <summary>
    /// Interaction logic for BaffleView.xaml
    /// </summary>
    public partial class BaffleView : EDRTabPage
    {
        /// <summary>
        /// The constructor only loads the XAML layout; there is no other code-behind.
        /// </summary>
        public BaffleView()
        {
            InitializeComponent();
        }
    }
}
