/*
 * Holds one order-by entry: an optional name prefix, a name and a sort direction, all set by the
 * constructor. The prefix and name can also be changed later through their public setters.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Interfaces;

namespace talretra.cs.core.net.Helpers
{
    public sealed class CsDataQueryOrderByAspect : ICsDataQueryOrderByAspect
    {
        #region Public Properties

        public string AspectNamePreFix
        {
            get;
            set;
        }

        public string AspectName
        {
            get;
            set;
        }

        public CsEnums.CsDataQueryOrderByAspectDirectionEnum Direction
        {
            get;
            private set;
        }

        #endregion // Public Properties

        #region Constructors

        /// <summary>
        /// Nothing is checked here; CsDataQuery.Validate rejects an empty AspectName.
        /// </summary>
        public CsDataQueryOrderByAspect(string aspectNamePreFix, string aspectName, CsEnums.CsDataQueryOrderByAspectDirectionEnum direction)
        {
            AspectNamePreFix = aspectNamePreFix;
            AspectName = aspectName;
            Direction = direction;
        }

        #endregion // Constructors


    }
}
