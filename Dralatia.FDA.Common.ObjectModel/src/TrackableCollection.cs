/*
 * Holds entities whose contents are filled by a delegate supplied after construction. LoadData,
 * the base class's loading hook, passes the collection itself to that delegate.
 */
namespace Dralatia.FDA.Common.ObjectModel;

/// <summary>
/// A collection that loads its data through a delegate.
/// </summary>
/// <typeparam name="T">The type of entities in the collection.</typeparam>
public class TrackableCollection<T> : LimitedAccessCollection<T> where T : EntityBase
{
    private LoadPropertyDelegate<T>? m_dele;


    internal TrackableCollection()
    {
    }

    /// <summary>
    /// SetDelegate
    /// </summary>
    internal void SetDelegate(LoadPropertyDelegate<T> dele)
    {
        m_dele = dele;
    }

    /// <summary>
    /// LoadData
    /// </summary>
    protected override void LoadData()
    {
        // Until SetDelegate is called, LoadData does nothing and the contents stay unchanged.
        if (m_dele != null)
        {
            m_dele(this);
        }
    }
}
