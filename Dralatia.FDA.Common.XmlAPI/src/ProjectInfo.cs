/*
 * Wraps a single project entity, which is either a StreckeInfo or a Fischereirevier, and exposes
 * it through the common EntityBase type.
 */
using Dralatia.FDA.Common.ObjectModel;

namespace Dralatia.FDA.Common.XmlAPI
{
    /// <summary>
    /// Contains information for a project.
    /// </summary>
    public class ProjectInfo
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ProjectInfo"/> class.
        /// </summary>
        /// <param name="streckeInfo"> the strecke info</param>
        public ProjectInfo(StreckeInfo streckeInfo)
        {
            Entity = streckeInfo;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProjectInfo"/> class.
        /// </summary>
        /// <param name="fischereiRevier">the fischerei revier</param>
        public ProjectInfo(Fischereirevier fischereiRevier)
        {
            Entity = fischereiRevier;
        }


        #region Public Properties

        /// <summary>
        /// Liefert die Entity
        /// </summary>
        public EntityBase Entity
        {
            // Only a constructor sets this, so it holds whichever of the two types was passed, and
            // callers must type-check or cast to reach the members of that type.
            get;
            private set;
        }
        #endregion
    }
}
