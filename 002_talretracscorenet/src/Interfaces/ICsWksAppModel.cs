using talretra.cs.shared.net.Attributes;
using System;

namespace talretra.cs.core.net.Interfaces
{
    /// <summary>
    /// Interface for app models that belong to a <see cref="ICsWks">CsWks</see>.
    /// <seealso cref="ICsWks">CsWksInterface</seealso>
    /// </summary>
    public interface ICsWksAppModel : ICsAppModel, ICsModel
    {
        #region Members
        /// <summary>
        /// Foreign Key to the CsWks this record belongs to.
        /// </summary>
        [CsForeignKey]
        Guid CsWksId { get; set; }
        #endregion Members
    }
}
