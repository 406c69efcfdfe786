/*
 * Declares a user type record holding a name and two flags, IsSuperAdmin and IsUserSelectable. Its
 * populate method reads all three from strings, together with the shared id, code, concept and
 * timestamp values.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Models.Helper;
using System;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICsUserType : ICsModelT<ICsUserType>, ICsModel
    {
        string UserTypeName { get; set; }
        bool IsSuperAdmin { get; set; }
        bool IsUserSelectable { get; set; }

        Task PopulateFromStringValuesAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, DateTime utcNow, string IsNewAsString, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsConceptCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string UserTypeNameAsString = "", string IsSuperAdminAsString = "", string IsUserSelectableAsString = "", string CreationDateTimeUTCAsString = "", string LastModifiedDateTimeUTCAsString = "");
    }
}
