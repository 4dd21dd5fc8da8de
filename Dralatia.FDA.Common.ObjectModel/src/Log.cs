/*
 * Deletes a log entry through its data provider, with a flag that turns a nested Delete on the
 * same entry, reached during RemoveEntity, into an immediate return.
 */
using Dralatia.FDA.Common.ObjectModel;

namespace Dralatia.FDA.Common.ObjectModel
{
    public partial class Log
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
