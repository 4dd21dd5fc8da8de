using Dralatia.Avalon.ExtensionFramework.Services;

namespace Dralatia.Avalon.ExtensionFramework;

/// <summary>
/// Marks the shell as busy until it is disposed; nested indicators leave the outer one in force.
/// </summary>
public sealed class BusyIndicator : IDisposable
{
    private readonly IShellService m_shellService;
    private readonly bool m_wasBusy;

    public BusyIndicator(IShellService shellService)
    {
        m_shellService = shellService;
        m_wasBusy = shellService.IsBusy;
        shellService.IsBusy = true;
    }

    public void Dispose()
    {
        m_shellService.IsBusy = m_wasBusy;
        if (!m_wasBusy)
        {
            m_shellService.BusyMessage = null;
        }
    }
}
