/*
 * Holds one sort term for a data query: a prefix and a name that identify the aspect to order by,
 * plus the sort direction. Prefix and name have public setters and can be changed after
 * construction, while Direction can only be set here.
 */
using talretra.cs.core.net.Constants;
using talretra.cs.core.net.Exceptions;
using talretra.cs.core.net.Extensions;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Comparers;
using static talretra.cs.core.net.Enums.CSEnums;
using talretra.cs.core.net.Enums;

namespace talretra.cs.core.net.Helpers
{
    /// <summary>
    /// Implements both the order-by aspect and the general aspect interfaces, so one object can be
    /// passed wherever either is expected.
    /// </summary>
    public sealed class CSDataQueryOrderByAspect : ICSDataQueryOrderByAspect, ICSDataAspect
    {
        #region properties
        #region AspectNamePreFix
        /// <summary>
        /// AspectNamePreFix
        /// </summary>
        public string AspectNamePreFix { get; set; }
        #endregion

        #region AspectName
        /// <summary>
        /// AspectName
        /// </summary>
        public string AspectName { get; set; }
        #endregion

        #region Direction
        /// <summary>
        /// Direction
        /// </summary>
        public CSDataQueryOrderByAspectDirectionEnum Direction { get; private set; }
        #endregion
        #endregion

        #region constructors
        /// <summary>
        /// CSDataQueryOrderByAspect
        /// </summary>
        /// <param name="aspectNamePreFix"></param>
        /// <param name="aspectName"></param>
        /// <param name="direction"></param>
        public CSDataQueryOrderByAspect(string aspectNamePreFix, string aspectName, CSDataQueryOrderByAspectDirectionEnum direction)
        {
            // Values are stored as given, with no check for null or empty strings.
            AspectNamePreFix = aspectNamePreFix;
            AspectName = aspectName;
            // Direction has a private setter, so this assignment is the only point where the sort
            // direction is fixed.
            Direction = direction;
        }
        #endregion
    }
}
