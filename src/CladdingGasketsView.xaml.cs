/*
 * Code-behind for a tab page that adds no behaviour of its own; its content and bindings come from
 * the XAML that InitializeComponent loads.
 */
using System.Windows;
using System.Windows.Controls;
using BelneLia.EDR.Infrastructure;
using BelneLia.EDR.Infrastructure.CommonControls;
using BelneLia.EDR.Infrastructure.CommonViewModel;
using BelneLia.EDR.Infrastructure.Interfaces;

namespace BelneLia.EDR.Modules.QchexViews
{
    /// <summary>
    /// Interaction logic for CladdingGasketsView.xaml
    /// </summary>
    public partial class CladdingGasketsView : EDRTabPage
    {
        #region Constructor
        
        public CladdingGasketsView()
        {
            InitializeComponent();           
        }

        #endregion
    }
}
