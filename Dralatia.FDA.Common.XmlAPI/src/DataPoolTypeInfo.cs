/*
 * Wraps a data pool type id in an object that only code in this assembly can create, because the
 * constructor is internal, and the private setter keeps the id fixed afterwards.
 */
namespace Dralatia.FDA.Common.XmlAPI
{
    /// <summary>
    /// Contains information for a datapool type.
    /// </summary>
    public class DataPoolTypeInfo
    {
        /// <summary>
        /// Initializes the data pool type info.
        /// </summary>
        internal DataPoolTypeInfo(int dataPoolTypeId) : base()
        {
            DataPoolTypeId = dataPoolTypeId;
        }

        #region Public Properties

        /// <summary>
        /// Gets the DataPoolTypeId
        /// </summary>
        public int DataPoolTypeId
        {
            get;
            private set;
        }

        #endregion
    }
}
