/*
 * Declares the model contract for a multi-factor processing record: its MFA type, the caller
 * concept, navigation request and item it belongs to, a processed flag, and result text held in
 * two forms.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Types;
using talretra.cs.shared.net.Attributes;

namespace talretra.cs.core.net.Interfaces;

public interface ICsMfaProcessor : ICsModelT<ICsMfaProcessor> {
    CsEnums.CsMfaTypeEnum CsMfaTypeEnum { get; set; }
    Guid CallerCsConceptId { get; set; }
    Guid CallerCsViewNavigationRequestId { get; set; }
    Guid CallerItemId { get; set; }
    bool IsProcessed { get; set; }

    [CsServerIgnoreForPersistence]
    [CsClientIgnoreForPersistence]
    Models.CsConcept Selected_CsConceptId_CsConcept { get; set; }

    [CsServerIgnoreForPersistence]
    [CsClientIgnoreForPersistence]
    Models.CsConcept Selected_CallerCsConceptId_CsConcept { get; set; }

    [CsServerIgnoreForPersistence]
    [CsClientIgnoreForPersistence]
    Models.CsViewNavigationRequest Selected_CallerCsViewNavigationRequestId_CsViewNavigationRequest { get; set; }

    /// <summary>
    /// The two result properties mirror each other: Result_AsCsLongString carries only the client
    /// ignore attribute and Result only the server one.
    /// </summary>
    [CsClientIgnoreForPersistence]
    CsLongString Result_AsCsLongString { get; set; }

    [CsServerIgnoreForPersistence]
    string Result { get; set; }
}
