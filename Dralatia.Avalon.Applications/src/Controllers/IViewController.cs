/*
 * Contract for the controller that sets up and tears down view handling, creates and closes the
 * shell window, and closes every view at once, reporting with a bool whether that went ahead.
 */
using Dralatia.Avalon.Applications.Views;

#pragma warning restore

namespace Dralatia.Avalon.Applications.Controllers
{
    public interface IViewController
    {
        void Initialize();

        void Shutdown();

        IShellView CreateShellView();
        
        void CloseShellView();

        bool CloseAll();
    }
}
