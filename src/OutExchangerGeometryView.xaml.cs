/*
 * Code-behind for a printable tab showing four group boxes and a nozzle grid. Whenever the
 * DataContext changes, the view builds a new two-column results grid view model for grdNozzle from
 * the FixedReportViewModel's app captions and unit data. Printing sends all five elements to
 * PrintHelper, with extra info that sets no frozen rows or columns for the nozzle grid. LoadPage
 * and UnloadPage do nothing here.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using BelneLia.EDR.Components.Models;
using BelneLia.EDR.Infrastructure;
using BelneLia.EDR.Infrastructure.CommonControls;
using BelneLia.EDR.Infrastructure.CommonControls.DataGrids;
using BelneLia.EDR.Infrastructure.Interfaces;

namespace BelneLia.EDR.Modules.QchexViews
{
    /// <summary>
    /// Interaction logic for OutExchangerGeometryView.xaml
    /// </summary>
    public partial class OutExchangerGeometryView : EDRTabPage, IEDRPrintable, IEDRPrintContent
    {
        #region Constructor

        public OutExchangerGeometryView()
        {
            InitializeComponent();
            // The grid's columns depend on the tab view model, so they are rebuilt whenever a new
            // DataContext arrives.
            this.DataContextChanged += OnDataContextChanged;
        }

        #endregion

        #region IEDRPrintable Members

        public void LoadPage()
        {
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
            printElements.Add(GroupBox2);
            printElements.Add(GroupBox3);
            printElements.Add(GroupBox4);            
            printElements.Add(grdNozzle);
            printTitles.Add("");
            printTitles.Add("");
            printTitles.Add("");
            printTitles.Add("");
            printTitles.Add("");

            List<DataGridExtraInfo> extraInfo = new List<DataGridExtraInfo>();
            // Identifies the nozzle grid by its Name and asks for zero frozen rows and columns
            // when it prints.
            DataGridExtraInfo nozzleGridInfo = new DataGridExtraInfo()
            {
                Frozen = new FrozenInfo() { FrozenRows = 0, FrozenColumns = 0 },
                DataGridName = grdNozzle.Name,
                Label = ""
            };
            extraInfo.Add(nozzleGridInfo);

            PrintHelper.PrintElements(
                printElements,
                printTitles,
                ((this.DataContext as FixedReportViewModel).TabCaptionDefault),
                fixedDocument,
                paperSize,
                printableArea,
                margin,
                extraInfo);
        }

        #endregion

        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Expects a FixedReportViewModel; any other DataContext gives null here, and the App
            // access below throws.
            FixedReportViewModel tabViewModel = this.DataContext as FixedReportViewModel;

            EDRDataGridViewModelArgs viewModelArgs = new EDRDataGridViewModelArgs();			
            // Matches the grid's x:Name, the same string grdNozzle.Name returns during printing.
            viewModelArgs.GridName = "grdNozzle";

            DataInfo dataInfoNozLocHeading = new DataInfo();
            dataInfoNozLocHeading.Key = "NozLocHeading";
            // Column headers come from the app's caption lookup by key. The cast uses as, so a
            // caption that is not a string gives a null header.
            dataInfoNozLocHeading.Header = tabViewModel.App.GetCaptionByValue(dataInfoNozLocHeading.Key) as string;
            dataInfoNozLocHeading.DataType = ArrayDataType.Integer;
            dataInfoNozLocHeading.ValueType = CellValueType.UserInput;

            DataInfo dataInfoNozDiam = new DataInfo();
            dataInfoNozDiam.Key = "NozDiam";
            dataInfoNozDiam.Header = tabViewModel.App.GetCaptionByValue(dataInfoNozDiam.Key) as string;
            // Only the diameter column gets a read-only unit view model, fetched from the tab view
            // model with the indexer key as written.
            dataInfoNozDiam.UOMViewModel = tabViewModel["UomNozDiam|false|true"] as BelneLia.EDR.Infrastructure.CommonViewModel.EDRReadOnlyUOMViewModel;
            dataInfoNozDiam.DataType = ArrayDataType.Integer;

            // Each column is stored under its own Key, the same string used for its caption
            // lookup.
            viewModelArgs.Info.Add(dataInfoNozLocHeading.Key, dataInfoNozLocHeading);
            viewModelArgs.Info.Add(dataInfoNozDiam.Key, dataInfoNozDiam);      
			
            viewModelArgs.TabViewModel = tabViewModel;

            // A new grid view model replaces the previous one on each DataContext change.
            this.grdNozzle.DataContext = new EDRResultsColumnDataGridViewModel(viewModelArgs, tabViewModel.App);
        }
    }
}
