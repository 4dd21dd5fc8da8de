using System.ComponentModel;

namespace Dralatia.Avalon.ExtensionFramework;

/// <summary>
/// A background worker that the starting thread can wait for with <see cref="Join"/>, which keeps
/// the dispatcher running and rethrows an error of the work as <see cref="AsyncOperationFailedException"/>.
/// </summary>
public class ExtendedBackgroundWorker : BackgroundWorker
{
    private readonly ManualResetEventSlim m_completed = new(false);
    private Exception m_error;

    public void Join()
    {
        while (!m_completed.Wait(20))
        {
            DispatcherHelper.DoEvents();
        }

        if (m_error != null)
        {
            throw new AsyncOperationFailedException(m_error.Message, m_error);
        }
    }

    protected override void OnDoWork(DoWorkEventArgs e)
    {
        try
        {
            base.OnDoWork(e);
        }
        catch (Exception ex)
        {
            m_error = ex;
        }
        finally
        {
            m_completed.Set();
        }
    }
}

/// <summary>
/// Thrown when work done on another thread failed; the inner exception is the failure.
/// </summary>
public class AsyncOperationFailedException : Exception
{
    public AsyncOperationFailedException(string message, Exception innerException) : base(message, innerException)
    {
    }
}
