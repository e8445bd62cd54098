/*
 * Code-behind for a printable tab page. The constructor hooks SizeChanged so each resize reruns
 * LoadPage, which fits fixedPage to its first child's measured size. PrintElements passes
 * GroupBox1 to PrintHelper, titled with the view model's default tab caption.
 */
using BelneLia.EDR.Infrastructure;
using BelneLia.EDR.Infrastructure.CommonControls;
using BelneLia.EDR.Infrastructure.Interfaces;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;

namespace BelneLia.EDR.Modules.QchexViews
{
    /// <summary>
    /// Interaction logic for OutProblemDefinitionsView.xaml
    /// </summary>
    public partial class OutProblemDefinitionsView : EDRTabPage, IEDRPrintable
    {
        public OutProblemDefinitionsView()
        {
            InitializeComponent();
            this.SizeChanged += new SizeChangedEventHandler(Resize);
        }

        public void LoadPage()
        {
            // Height tracks the first child's last measured height, so fixedPage needs at least
            // one child.
            fixedPage.Height = fixedPage.Children[0].DesiredSize.Height;

            // NaN means an automatic width, which is left alone. A set width only grows: 500 with
            // a child wanting 620 becomes 620, while a child wanting 400 keeps 500.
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
        
        public void PrintElements(FixedDocument fixedDocument, Size paperSize, System.Windows.Rect printableArea, Thickness? margin, bool landscape)
        {
            List<System.Windows.FrameworkElement> elements = new List<System.Windows.FrameworkElement>();
            List<string> captions = new List<string>();

            elements.Add(GroupBox1);
            // Captions run parallel to elements, one per entry, so the group box prints with an
            // empty caption.
            captions.Add("");

            // Expects DataContext to be a FixedReportViewModel.
            PrintHelper.PrintElements(elements, captions, (this.DataContext as FixedReportViewModel).TabCaptionDefault, fixedDocument, paperSize, printableArea, margin, null);
        }

        private void Resize(object sender, EventArgs e)
        {
            LoadPage();
        }
    }
}
