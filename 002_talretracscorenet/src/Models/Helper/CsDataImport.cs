/*
 * Container class exposing one settable list of CsDataImportTable items.
 */
using System.Collections.Generic;

namespace talretra.cs.core.net.Models.Helper
{
    public class CsDataImport
    {
        #region public Properties
        /// <summary>
        /// No initializer, so it stays null until a caller assigns a list.
        /// </summary>
        public List<CsDataImportTable> CsDataImportTables
        {
            get;set;
        }

        #endregion
    }
}
