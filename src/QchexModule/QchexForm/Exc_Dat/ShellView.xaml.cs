using BelneLia.EDR.Infrastructure.CommonControls;

namespace BelneLia.EDR.Modules.QchexViews
{
    /// <summary>
    /// Interaction logic for ShellView.xaml
    /// </summary>
    public partial class ShellView : EDRTabPage
    {
        /// <summary>
        /// The constructor only loads the XAML layout; there is no other code-behind.
        /// </summary>
        public ShellView()
        {
            InitializeComponent();
        }
    }
}
