/*
 * Declares a grant record that ties a role to a concept, a concept aspect and an action, each
 * optional, with an overridden action name and a flag for whether access is granted. Each link has
 * a settable concrete Models property and an async lookup taking the context and container.
 */
using System;
using System.Threading.Tasks;
using talretra.cs.core.net.Models.Helper;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICsRoleCsConceptCsAction : ICsModelT<ICsRoleCsConceptCsAction>, ICsAppModelT<ICsRoleCsConceptCsAction>
    {
        /// <summary>
        /// All four ids are nullable, so a row may leave any of role, concept, aspect or action
        /// unset; IsAccessGranted is a plain bool and is never null.
        /// </summary>
        public Guid? CsRoleId { get; set; }
        public Guid? ControlCsConceptId { get; set; }
        public Guid? ControlCsConceptAspectId { get; set; }
        public Guid? ControlCsActionId { get; set; }
        /// <summary>
        /// A free-text action name stored with the grant alongside ControlCsActionId.
        /// </summary>
        public string ControlOverridedCsActionName { get; set; }
        public bool IsAccessGranted { get; set; }

        Models.CsRole Selected_CsRoleId_CsRole { get; set; }
        Task<ICsRole> Selected_CsRoleId_CsRoleAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);
        Models.CsConcept Selected_ControlCsConceptId_CsConcept { get; set; }
        Task<ICsConcept> Selected_ControlCsConceptId_CsConceptAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);
        Models.CsConceptAspect Selected_ControlCsConceptAspectId_CsConceptAspect { get; set; }
        Task<ICsConceptAspect> Selected_ControlCsConceptAspectId_CsConceptAspectAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);
        Models.CsAction Selected_ControlCsActionId_CsAction { get; set; }
        Task<ICsAction> Selected_ControlCsActionId_CsActionAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer);

        /// <summary>
        /// The four links arrive as codes rather than Guids, in the order role, concept, aspect,
        /// action, after PersistenceCsDatabaseEnumAsString.
        /// </summary>
        Task PopulateFromStringValuesAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, DateTime utcNow, string IsNewAsString, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsConceptCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string CsRoleCodeAsString = "", string ControlCsConceptCodeAsString = "", string ControlCsConceptAspectCodeAsString = "", string ControlCsActionCodeAsString = "", string ControlOverridedCsActionNameAsString = "", string IsAccessGrantedAsString = "", string CreationDateTimeUTCAsString = "", string LastModifiedDateTimeUTCAsString = "");
   }
}
