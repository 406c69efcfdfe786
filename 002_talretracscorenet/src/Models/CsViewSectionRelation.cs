namespace talretra.cs.core.net.Models {
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Linq.Expressions;
    using System.Runtime.CompilerServices;
    using System.Transactions;
    using talretra.cs.core.net.Interfaces;
    using talretra.cs.core.net.Models.Helper;
    using talretra.cs.core.net.Enums;
    using Newtonsoft.Json;
    using talretra.cs.core.net.Attributes;

    /// <summary>
    /// The generic argument is this type, so members of the base typed by that argument refer to
    /// CsViewSectionRelation.
    /// </summary>
    public class CsViewSectionRelation : CsModelBaseT<CsViewSectionRelation> {

        public CsViewSectionRelation() { }
	}
}
