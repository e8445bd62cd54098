// Stand-in for the EDR shell's printing: the nodes of the print list and the print composer (PrintHelper),
// which on Windows lays the given elements out on the pages of the document; here it composes nothing.
#region Using directives
using System.Collections.Generic;
using System.Windows;
using System.Windows.Documents;
using BelneLia.EDR.Infrastructure.CommonControls.DataGrids;
#endregion

namespace BelneLia.EDR.Infrastructure
{
    public class PrintableNode
    {
        public string Description { get; set; }
        public string FolderName { get; set; }
        public string[] TabsToPrint { get; set; }
        public string[] NodeKeys { get; set; }
    }

    public class PrintableNodeInfo
    {
        public PrintableNodeInfo(string folderName, string caption, string[] nodeKeys)
        {
            FolderName = folderName;
            Caption = caption;
            NodeKeys = nodeKeys;
        }

        public string FolderName { get; private set; }
        public string Caption { get; private set; }
        public string[] NodeKeys { get; private set; }
        public string[] TabsToPrint { get; set; }
    }

    public static class PrintHelper
    {
        public static void PrintElements(List<FrameworkElement> elements, List<string> titles, string caption,
            FixedDocument document, Size paperSize, Rect printableArea, Thickness? margin,
            List<DataGridExtraInfo> extraInfo = null)
        {
        }
    }
}
