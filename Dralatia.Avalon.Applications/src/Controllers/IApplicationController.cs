/*
 * Contract for an application controller with separate initialize, run and shutdown steps.
 */
#pragma warning restore

namespace Dralatia.Avalon.Applications.Controllers
{
    public interface IApplicationController
    {
        void Initialize();

        void Run();

        void Shutdown();
    }
}
