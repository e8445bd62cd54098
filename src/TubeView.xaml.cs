/*
 * Code-behind for a tab page without custom logic, whose constructor only builds the content
 * defined in the paired XAML.
 */
using BelneLia.EDR.Infrastructure.CommonControls;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace BelneLia.EDR.Modules.QchexViews
{
    /// <summary>
    /// Interaction logic for TubeView.xaml
    /// </summary>
    public partial class TubeView : EDRTabPage
    {
        public TubeView()
        {
            InitializeComponent();
        }
    }
}
