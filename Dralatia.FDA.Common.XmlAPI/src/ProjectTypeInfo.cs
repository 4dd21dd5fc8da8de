/*
 * Wraps a project type id in an object that only code in this assembly can create, because the
 * constructor is internal, and the private setter keeps the id fixed afterwards.
 */
namespace Dralatia.FDA.Common.XmlAPI
{
    /// <summary>
    /// Contains information for a project type.
    /// </summary>
    public class ProjectTypeInfo
    {
        /// <summary>
        /// Initializes the project type info.
        /// </summary>
        internal ProjectTypeInfo(int projectTypeId) : base()
        {
            ProjectTypeId = projectTypeId;
        }

        #region Public Properties

        /// <summary>
        /// Liefert die ProjectTypeId
        /// </summary>
        public int ProjectTypeId
        {
            get;
            private set;
        }
        #endregion
    }
}
