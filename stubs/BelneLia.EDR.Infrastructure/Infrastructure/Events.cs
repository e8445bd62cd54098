// Stand-in for the EDR shell's shared events (BelneLia.EDR.Infrastructure.Events), published on its event aggregator.
#region Using directives
using System.Collections.Generic;
using Microsoft.Practices.Composite.Events;
#endregion

namespace BelneLia.EDR.Infrastructure.Events
{
    public class RaiseCanExecuteEvent : CompositePresentationEvent<object>
    {
    }

    // The payload is the name of the application whose run completed.
    public class PostRunCompletedEvent : CompositePresentationEvent<string>
    {
    }

    public class FileOpenedEvent : CompositePresentationEvent<FileOpenedEventArgs>
    {
    }

    public class FileOpenedEventArgs
    {
        public List<string> VisibleApps { get; set; }
    }

    public class DragDropCompletedEvent : CompositePresentationEvent<DragDropCompletedEventArgs>
    {
    }

    public class DragDropCompletedEventArgs
    {
    }

    public class CleanAppEventArgs
    {
        public string AppName { get; set; }
    }
}
