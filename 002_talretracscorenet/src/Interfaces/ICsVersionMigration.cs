/*
 * Declares the stored record of a version migration: a system code and a numeric version matching
 * those on ICsVersion. The record is also ICsDatabaseEnumReTargetable.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Models.Helper;
using System;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Interfaces
{
    public interface ICsVersionMigration : ICsModelT<ICsVersionMigration>, ICsModel, ICsDatabaseEnumReTargetable
    {
        string CsSystemCode { get; set; }
        double Version { get; set; }

        /// <summary>
        /// Besides the persistence enum, this populate method also accepts a
        /// TargetCsDatabaseEnumAsString value.
        /// </summary>
        Task PopulateFromStringValuesAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, DateTime utcNow, string IsNewAsString, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsConceptCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string TargetCsDatabaseEnumAsString = "", string CsSystemCodeAsString = "", string VersionAsString = "", string CreationDateTimeUTCAsString = "", string LastModifiedDateTimeUTCAsString = "");
    }
}
