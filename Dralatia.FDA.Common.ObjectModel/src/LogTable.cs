/*
 * Deletes a logged table through its data provider; the flag set around RemoveEntity makes any
 * reentrant Delete on this table return without acting, and finally clears it even if removal
 * throws.
 */
namespace Dralatia.FDA.Common.ObjectModel
{
    public partial class LogTable
    {
        private bool m_deleting;

        public override void Delete()
        {
            if (m_deleting)
            {
                return;
            }
            try
            {
                m_deleting = true;
                if (m_dataProvider != null)
                {
                    m_dataProvider.RemoveEntity(this);
                }
            }
            finally
            {
                m_deleting = false;
            }
        }
    }
}
