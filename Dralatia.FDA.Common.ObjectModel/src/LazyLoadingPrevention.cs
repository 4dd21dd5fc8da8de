/*
 * Turns lazy loading off on a context while the instance lives, then restores the saved setting on
 * disposal, so it suits a using block.
 */
using System;

namespace Dralatia.FDA.Common.ObjectModel
{
    public class LazyLoadingPrevention : IDisposable
    {
        private bool m_isDisposed = false;
        private IContext m_context;
        private readonly bool m_isLoadingEnabled;

        public LazyLoadingPrevention(IContext context)
        {
            m_context = context;

            // Read before switching off, or the restore would always write false.
            m_isLoadingEnabled = context.IsLazyLoadingEnabled;
            context.IsLazyLoadingEnabled = false;
        }

        protected virtual void Dispose(bool disposing)
        {
            // Repeat calls return here, before the now-null m_context.
            if (m_isDisposed)
                return;

            if (disposing)
            {
                // Restored only when disposing is true.
                m_context.IsLazyLoadingEnabled = m_isLoadingEnabled;
            }

            m_context = null;
            m_isDisposed = true;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
