// Stand-in for the EDR shell's interfaces (BelneLia.EDR.Infrastructure.Interfaces): what the shell calls on an
// application's views, and on a tab that it prints.
#region Using directives
using System.Collections.Generic;
using System.Windows;
using System.Windows.Documents;
using ATVInterfacesVB;
using BelneLia.EDR.Infrastructure.Events;
#endregion

namespace BelneLia.EDR.Infrastructure.Interfaces
{
    public interface IAppViews
    {
        string ApplicationName { get; }
        IATVApp ATVApplication { get; set; }
        IEnumerable<string> FormKeys { get; }
        bool IsFormEnabled(string key);
        FormViewModelBase OpenForm(string key);
        void SetNodeStatus();
        List<PrintableNode> GetPrintableNodes();
        void CleanApp(CleanAppEventArgs args);
    }

    public interface IEDRPrintable
    {
        void LoadPage();
        void UnloadPage();
    }

    public interface IEDRPrintContent
    {
        void PrintElements(FixedDocument fixedDocument, Size paperSize, Rect printableArea, Thickness? margin, bool landscape);
    }
}
