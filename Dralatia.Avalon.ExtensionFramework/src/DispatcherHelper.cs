using System.Windows.Threading;

namespace Dralatia.Avalon.ExtensionFramework;

public static class DispatcherHelper
{
    /// <summary>
    /// Processes the messages that wait in the current dispatcher's queue down to background
    /// priority, so the user interface is updated while the caller keeps the thread.
    /// </summary>
    public static void DoEvents()
    {
        var frame = new DispatcherFrame();
        Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background, new DispatcherOperationCallback(f =>
        {
            ((DispatcherFrame)f).Continue = false;
            return null;
        }), frame);
        Dispatcher.PushFrame(frame);
    }
}
