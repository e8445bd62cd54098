/*
 * Code-behind for a printable tab whose one group box is printed through PrintHelper under the
 * FixedReportViewModel tab caption. LoadPage refits the on-screen page to its first child on each
 * SizeChanged event.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using BelneLia.EDR.Infrastructure;
using BelneLia.EDR.Infrastructure.CommonControls;
using BelneLia.EDR.Infrastructure.CommonControls.DataGrids;
using BelneLia.EDR.Infrastructure.Interfaces;

namespace BelneLia.EDR.Modules.QchexViews
{
    /// <summary>
    /// Interaction logic for OutDesignSummaryView.xaml
    /// </summary>
    public partial class OutDesignSummaryView : EDRTabPage, IEDRPrintable, IEDRPrintContent
    {
        #region Constructor

        public OutDesignSummaryView()
        {
            InitializeComponent();
            // Keeps the fixed page in step with its content whenever the view resizes.
            SizeChanged += Resize;
        }

        #endregion

        #region IEDRPrintable Members

        public void LoadPage()
        {
            // DesiredSize comes from the last measure pass, so the page height always matches the
            // first child.
            fixedPage.Height = fixedPage.Children[0].DesiredSize.Height;

            // Width can only widen: a set width of 600 with a desired 750 becomes 750, and a NaN
            // width stays automatic.
            if (!double.IsNaN(fixedPage.Width))
            {
                if (fixedPage.Width < fixedPage.Children[0].DesiredSize.Width)
                {
                    fixedPage.Width = fixedPage.Children[0].DesiredSize.Width;
                }
            }
        }

        public void UnloadPage()
        {
        }

        #endregion

        #region IEDRPrintContent

        public void PrintElements(
            System.Windows.Documents.FixedDocument fixedDocument,
            System.Windows.Size paperSize,
            System.Windows.Rect printableArea,
            Thickness? margin,
            bool landscape)
        {
            List<FrameworkElement> printElements = new List<FrameworkElement>();
            List<string> printTitles = new List<string>();
            printElements.Add(GroupBox1);
            printTitles.Add("");

            // Each element gets one empty title. A DataContext that is not a FixedReportViewModel
            // makes the caption lookup throw.
            PrintHelper.PrintElements(
                printElements,
                printTitles,
                ((this.DataContext as FixedReportViewModel).TabCaptionDefault),
                fixedDocument,
                paperSize,
                printableArea,
                margin);
        }

        #endregion

        private void Resize(object sender, System.EventArgs e)
        {
            LoadPage();
        }
    }
}
