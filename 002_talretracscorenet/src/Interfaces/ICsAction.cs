/*
 * Contract for an action record: a name, an icon, read-only, popup and active flags, a self-typed
 * model base, and a way to fill every field from strings.
 */
using talretra.cs.core.net.Enums;
using System;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICsAction : ICsModelT<ICsAction>
    {
        string ActionName { get; set; }
        string ActionIconName { get; set; }
        bool IsUIReadonly { get; set; }
        bool IsPopupRequired { get; set; }
        bool IsActive { get; set; }

        /// <summary>
        /// Every field arrives as text, and all but IsNewAsString default to an empty string, so
        /// callers pass only what they have, by name. utcNow and an existing connection container
        /// come from the caller.
        /// </summary>
        Task PopulateFromStringValuesAsync
        (
            ICsContext csContext,
            ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer,
            DateTime utcNow,
            string IsNewAsString,
            string IdAsString = "",
            string CodeAsString = "",
            string IntegrationCodeAsString = "",
            string ActionNameAsString = "",
            string CsConceptCodeAsString = "",
            string PersistenceCsDatabaseEnumAsString = "",
            string ActionIconNameAsString = "",
            string IsUIReadonlyAsString = "",
            string IsPopupRequiredAsString = "",
            string IsActiveAsString = "",
            string CreationDateTimeUTCAsString = "",
            string LastModifiedDateTimeUTCAsString = ""
        );
    }
}
