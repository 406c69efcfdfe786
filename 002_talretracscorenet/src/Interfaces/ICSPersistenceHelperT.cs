/*
 * Typed persistence helper that returns rows as List<T>, either from up to three aspect name,
 * value and operator conditions or from raw select SQL text.
 */
using System.Collections.Generic;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICSPersistenceHelperT<T> : ICSPersistenceHelper
    {
        /// <summary>
        /// Reports whether a join may span more than one database.
        /// </summary>
        bool IsMultipleDBJoinSupported { get; }

        /// <summary>
        /// Each condition defaults to a null name, a null value and an "=" operator; for example, a
        /// call that sets only aspectName1 and aspectValue1 leaves the second and third names null.
        /// </summary>
        List<T> SelectByAspectNamesAndValues(ICSContext csContext, Enums.CSEnums.CSDatabaseEnum persistenceCSDatabaseEnum, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer,
                                                string aspectName1 = null, object aspectValue1 = null, string aspectOperator1 = "=",
                                                string aspectName2 = null, object aspectValue2 = null, string aspectOperator2 = "=",
                                                string aspectName3 = null, object aspectValue3 = null, string aspectOperator3 = "=");

        /// <summary>
        /// selectSql is passed as finished SQL text rather than built from a data query.
        /// </summary>
        List<T> SelectCustomSql(ICSContext csContext, Enums.CSEnums.CSDatabaseEnum persistenceCSDatabaseEnum, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, string selectSql);
    }
}
