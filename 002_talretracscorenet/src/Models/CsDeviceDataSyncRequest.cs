/*
 * A device data sync request record, built on a generic sync record base, that names a concept, a
 * device, a direction and optional user and workspace filters. It declares three extra storage
 * indexes and checks the required fields before Add and Edit. It loads a referenced concept into a
 * cache on request, and can fill itself from an import row or from loose strings. Both fill paths
 * convert raw values to typed locals, turn codes into ids through the matching data managers, then
 * assign every property and report the change through the model helper, in that order.
 */
namespace talretra.cs.core.net.Models
{
    using talretra.cs.core.net.Enums;
    using talretra.cs.core.net.Exceptions;
    using talretra.cs.core.net.Extensions;
    using talretra.cs.core.net.Helpers;
    using talretra.cs.core.net.Interfaces;
    using talretra.cs.core.net.Models.Helper;
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using static talretra.cs.core.net.Enums.CsEnums;
    /// <summary>
    /// The class keeps one field of its own, the referenced concept id with its cached concept
    /// object; the device, direction, target database and filter properties it reads and writes
    /// come from the sync record base.
    /// </summary>
    public class CsDeviceDataSyncRequest : CsDeviceDataSyncRecordBaseT<CsDeviceDataSyncRequest>, ICsDeviceDataSyncRequest, ICsModelT<ICsDeviceDataSyncRequest>, ICsAppModelT<ICsDeviceDataSyncRequest>
    {
        #region Public & Private Properties & Fields - General

        /// <summary>
        /// Backing store for CsDeviceDataSyncRequestCsConceptId; Guid.Empty means no concept is
        /// referenced, which Add and Edit validation rejects.
        /// </summary>
        private Guid _CsDeviceDataSyncRequestCsConceptId;
        /// <summary>
        /// Cache of the concept matching CsDeviceDataSyncRequestCsConceptId, filled by
        /// Selected_CsDeviceDataSyncRequestCsConceptId_CsConceptAsync; the cache is not cleared
        /// when the id changes.
        /// </summary>
        private ICsConcept _Selected_CsDeviceDataSyncRequestCsConceptId_CsConcept;
        /// <summary>
        /// Concrete-typed view of the cached concept, excluded from JSON and from server and client
        /// persistence; the `as` cast gives null when the cache is empty or holds an ICsConcept
        /// that is not a CsConcept.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore, Attributes.ServerIgnoreForPersistence, Attributes.ClientIgnoreForPersistence]
        public CsConcept Selected_CsDeviceDataSyncRequestCsConceptId_CsConcept { get => _Selected_CsDeviceDataSyncRequestCsConceptId_CsConcept as CsConcept; set => _Selected_CsDeviceDataSyncRequestCsConceptId_CsConcept = value; }

        #endregion Public & Private Properties & Fields - General

        #region Public Methods - CsModelPropertyExtensions

        /// <summary>
        /// Lists show the record by its Code; the context and connection container are not used,
        /// and the method has no await, so it completes at once.
        /// </summary>
        public override async Task<string> GetUiListNameAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            return Code;
        }

        /// <summary>
        /// Adds three non-unique indexes to the ones the base returns, each keyed first on
        /// IsDeleted so lookups can skip soft-deleted rows.
        /// </summary>
        public override async Task<List<CsModelIndex>> GetCsModelIndexsAsync()
        {
            // The base list is extended in place and returned, so base indexes come first in the
            // result.
            var result = await base.GetCsModelIndexsAsync();

            // First index: IsDeleted then CsDeviceDataSyncRequestCsConceptId, both ascending, for
            // finding live requests by concept.
            var aspectIndexs = new List<CsConceptAspectIndex>();
            aspectIndexs.Add(new CsConceptAspectIndex
            {
                AspectName = nameof(IsDeleted),
                IsAscending = true
            });
            aspectIndexs.Add(new CsConceptAspectIndex
            {
                AspectName = nameof(CsDeviceDataSyncRequestCsConceptId),
                IsAscending = true
            });
            // Each index is identified by a fixed Guid and built with the same flags and the "ix"
            // prefix; keep the Guid unchanged for an index that already exists, since it is the
            // only value telling the three apart apart from their columns.
            result.Add(
                CsModelIndexHelper.SharedInstance.GetCsModelIndex(
                    new System.Guid("44184B75-2547-4D69-84C2-18EA4B48FF27"),
                    false,
                    aspectIndexs,
                    false,
                    null,
                    null,
                    "ix"
                    )
                );

            // A new list is needed for each index; reusing the previous list would add these
            // columns to the index already built from it.
            aspectIndexs = new List<CsConceptAspectIndex>();
            // Second index: IsDeleted then FilterCsWorkspaceId, for listing live requests in one
            // workspace.
            aspectIndexs.Add(new CsConceptAspectIndex
            {
                AspectName = nameof(IsDeleted),
                IsAscending = true
            });
            aspectIndexs.Add(new CsConceptAspectIndex
            {
                AspectName = nameof(FilterCsWorkspaceId),
                IsAscending = true
            });
            result.Add(
                CsModelIndexHelper.SharedInstance.GetCsModelIndex(
                    new System.Guid("5F5C0EA8-17FF-4D0E-8091-03F86D9D4AB9"),
                    false,
                    aspectIndexs,
                    false,
                    null,
                    null,
                    "ix"
                    )
                );

            // Third index combines all three columns: IsDeleted, the concept id, then the
            // workspace filter.
            aspectIndexs = new List<CsConceptAspectIndex>();
            aspectIndexs.Add(new CsConceptAspectIndex
            {
                AspectName = nameof(IsDeleted),
                IsAscending = true
            });
            aspectIndexs.Add(new CsConceptAspectIndex
            {
                AspectName = nameof(CsDeviceDataSyncRequestCsConceptId),
                IsAscending = true
            });
            aspectIndexs.Add(new CsConceptAspectIndex
            {
                AspectName = nameof(FilterCsWorkspaceId),
                IsAscending = true
            });
            result.Add(
                CsModelIndexHelper.SharedInstance.GetCsModelIndex(
                    new System.Guid("D795334A-C043-4C41-BAF9-D1A860AB6C2B"),
                    false,
                    aspectIndexs,
                    false,
                    null,
                    null,
                    "ix"
                    )
                );

            // Result holds the base indexes followed by the three added here.
            return result;
        }

        #endregion Public Methods - CsModelPropertyExtensions

        #region Public Methods - Validation

        /// <summary>
        /// Add and Edit must pass every check or a CsBreakoutException is thrown; any other action
        /// is accepted without checks.
        /// </summary>
        public override async Task<ICsValidationResult> ValidateBeforeActionAsync(ICsContext csContext, CsDatabaseEnum persistenceCsDatabaseEnum, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, CsActionEnum csActionEnum)
        {
            // IsCompleted starts false and is set to true only where a path finishes without
            // throwing.
            var result = new CsValidationResult
            {
                IsCompleted = false,
            };
            switch (csActionEnum)
            {
                // Add and Edit fall through to one shared block, so both actions apply exactly the
                // same rules.
                case CsActionEnum.Add:
                case CsActionEnum.Edit:
                    {
                        #region Common Validation

                        // The record must state its target database before it can be checked
                        // against the database being written to.
                        if (TargetCsDatabaseEnum.Equals(CsDatabaseEnum.Empty))
                        {
                            throw new CsBreakoutException($"TargetCsDatabaseEnum must be specified!");
                        }
                        // For example, a record with TargetCsDatabaseEnum App that is validated
                        // for the Workspace database fails here, even though App is the class
                        // default.
                        if (!TargetCsDatabaseEnum.Equals(persistenceCsDatabaseEnum))
                        {
                            throw new CsBreakoutException($"Validating csDatabaseEnum must match TargetCsDatabaseEnum specified on the object!");
                        }
                        // A request with no concept id cannot be stored, and an empty id also
                        // leaves the lazy concept lookup with nothing to resolve.
                        if (CsDeviceDataSyncRequestCsConceptId.Equals(System.Guid.Empty))
                        {
                            throw new CsBreakoutException($"CsDeviceDataSyncRequestCsConceptId must be specified!");
                        }
                        // Every request must name its device; imports with an empty or missing
                        // device code reach this check as Guid.Empty.
                        if (CsDeviceId.Equals(System.Guid.Empty))
                        {
                            throw new CsBreakoutException($"CsDeviceId must be specified!");
                        }

                        #endregion Common Validation

                        #region Database-Specific Validation

                        // Workspace filtering belongs only to the Workspace database: outside it
                        // the filter must be Guid.Empty, for example an App record with a
                        // workspace id fails here.
                        if (persistenceCsDatabaseEnum != CsDatabaseEnum.Workspace)
                        {
                            if (!FilterCsWorkspaceId.Equals(System.Guid.Empty))
                            {
                                throw new CsBreakoutException($"FilterCsWorkspaceId must NOT be specified if NOT CsDatabaseEnum.Workspace!");
                            }
                        }
                        // Inside the Workspace database the filter is mandatory, so the two checks
                        // together make a non-empty FilterCsWorkspaceId exactly match persisting
                        // to Workspace.
                        if (persistenceCsDatabaseEnum == CsDatabaseEnum.Workspace)
                        {
                            if (FilterCsWorkspaceId.Equals(System.Guid.Empty))
                            {
                                throw new CsBreakoutException($"FilterCsWorkspaceId must be specified if CsDatabaseEnum.Workspace!");
                            }
                        }

                        #endregion Database-Specific Validation

                        #region Enum Defaults

                        // Empty and NotSpecified are rejected here; these are the only checks on
                        // the sync direction value.
                        if (CsDeviceDataSyncDirectionEnum.Equals(CsDeviceDataSyncDirectionEnum.Empty))
                        {
                            throw new CsBreakoutException($"CsDeviceDataSyncDirectionEnum must be specified!");
                        }
                        if (CsDeviceDataSyncDirectionEnum.Equals(CsDeviceDataSyncDirectionEnum.NotSpecified))
                        {
                            throw new CsBreakoutException($"CsDeviceDataSyncDirectionEnum.NotSpecified is not a valid value for CsDeviceDataSyncDirectionEnum");
                        }

                        #endregion Enum Defaults

                        // Reached only after every Add and Edit check has passed.
                        result.IsCompleted = true;
                        break;
                    }
                // Other actions, such as deletion, skip every check and report completion.
                default:
                    {
                        result.IsCompleted = true;
                        break;
                    }
            }
            // The result carries only the completion flag; failures are reported by exception
            // rather than through the result.
            return result;
        }

        #endregion Public Methods - Validation

        #region Public & Private Properties & Fields - ICsModel

        /// <summary>
        /// The class default database is App; GetDefaultTargetPersistenceCsDatabaseEnum uses it
        /// when no target can be read from the instance.
        /// </summary>
        public static CsDatabaseEnum StaticDefaultTargetPersistenceCsDatabaseEnum => CsDatabaseEnum.App;

        #endregion Public & Private Properties & Fields - ICsModel

        #region Public CS Object Backing Properties & Methods and Public & Private Fields

        /// <summary>
        /// The referenced concept id, written through the base SetProperty rather than assigned
        /// directly.
        /// </summary>
        public System.Guid CsDeviceDataSyncRequestCsConceptId
        {
            get => _CsDeviceDataSyncRequestCsConceptId;
            set => SetProperty(ref _CsDeviceDataSyncRequestCsConceptId, value);
        }

        #endregion Public CS Object Backing Properties & Methods and Public & Private Fields

        #region Public CS Object Selected_[Type]_[PropertyName] Object Properties

        /// <summary>
        /// Resolves the referenced concept by handing the cached object and the current id to the
        /// model helper, using the concept's default database, then stores whatever comes back as
        /// the new cache.
        /// </summary>
        public async Task<ICsConcept> Selected_CsDeviceDataSyncRequestCsConceptId_CsConceptAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            var selectedObject = await csContext.CsModelHelper.UpdateSelectedPropertyAsync<CsConcept>(
                csContext,
                CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum,
                existingCsPersistenceConnectionWrappersContainer,
                _Selected_CsDeviceDataSyncRequestCsConceptId_CsConcept,
                this.CsDeviceDataSyncRequestCsConceptId
                );

            // Explicit cast to ICsConcept: a null result passes through, while an object of
            // another type throws InvalidCastException and leaves the cache unchanged.
            _Selected_CsDeviceDataSyncRequestCsConceptId_CsConcept = (ICsConcept)selectedObject;
            return _Selected_CsDeviceDataSyncRequestCsConceptId_CsConcept;
        }

        #endregion Public CS Object Selected_[Type]_[PropertyName] Object Properties

        #region Public Methods - ICsModelT<ICsDeviceDataSyncRequest>

        /// <summary>
        /// Used for distinguishing classes that share the same parent
        /// </summary>
        public override CsDatabaseEnum GetDefaultTargetPersistenceCsDatabaseEnum()
        {
            // Reads the target through the ICsDeviceDataSyncRecord interface view of this same
            // object.
            ICsDeviceDataSyncRecord thisAsICsDeviceDataSyncRecord = this;
            // Falls back to the static App default only when the interface read yields null.
            return thisAsICsDeviceDataSyncRecord?.TargetCsDatabaseEnum ?? StaticDefaultTargetPersistenceCsDatabaseEnum;
        }

        /// <summary>
        /// Builds the record from one import row: every field is read first, then codes are
        /// resolved to ids, and the properties are assigned last.
        /// </summary>
        public override async Task PopulateFromCsDataImportTableRowAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, CsDataImportTableRow csDataImportTableRow)
        {
            // Defaults for columns the row does not supply: Guid.Empty, empty strings, Empty enums
            // and DateTime.MinValue; a missing direction therefore stays Empty and later fails
            // validation.
            var localId = System.Guid.Empty;
            var localCode = string.Empty;
            var localIntegrationCode = string.Empty;
            var localCsConceptCode = string.Empty;
            var localPersistenceCsDatabaseEnum = CsDatabaseEnum.Empty;
            var localTargetCsDatabaseEnum = CsDatabaseEnum.Empty;
            var localCsDeviceDataSyncDirectionEnum = CsDeviceDataSyncDirectionEnum.Empty;
            var localCsDeviceDataSyncRequestCsConceptCode = string.Empty;
            var localCsDeviceCode = string.Empty;
            var localFilterCsUserCode = string.Empty;
            var localFilterCsWorkspaceCode = string.Empty;
            var localCreationDateTimeUTC = DateTime.MinValue;
            var localLastModifiedDateTimeUTC = DateTime.MinValue;

            // Fields are matched by name; unknown names are ignored, and if a name appears twice
            // the later field wins.
            foreach (CsDataImportTableRowField csDataImportTableRowField in csDataImportTableRow.Fields)
            {
                // The nameof cases match the property names, for example nameof(Id) is "Id", so a
                // column heading must spell the property exactly.
                switch (csDataImportTableRowField.FieldNameAsString)
                {
                    case nameof(Id):
                        // Every conversion passes true and a type key; the same keys appear in
                        // PopulateFromStringValuesAsync, so both paths read values the same way.
                        localId = (System.Guid)csDataImportTableRowField.GetValueTyped(csContext, true, "Guid");
                        break;

                    case nameof(Code):
                        localCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;

                    case nameof(IntegrationCode):
                        localIntegrationCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;

                    // References arrive as codes under literal names such as "CsConceptCode",
                    // since the row holds codes rather than the ids the properties store.
                    case "CsConceptCode":
                        localCsConceptCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;

                    case nameof(PersistenceCsDatabaseEnum):
                        localPersistenceCsDatabaseEnum = (CsDatabaseEnum)csDataImportTableRowField.GetValueTyped(csContext, true, nameof(CsDatabaseEnum));
                        break;

                    case nameof(TargetCsDatabaseEnum):
                        localTargetCsDatabaseEnum = (CsDatabaseEnum)csDataImportTableRowField.GetValueTyped(csContext, true, nameof(CsDatabaseEnum));
                        break;

                    case nameof(CsDeviceDataSyncDirectionEnum):
                        localCsDeviceDataSyncDirectionEnum = (CsDeviceDataSyncDirectionEnum)csDataImportTableRowField.GetValueTyped(csContext, true, nameof(CsDeviceDataSyncDirectionEnum));
                        break;

                    case "CsDeviceDataSyncRequestCsConceptCode":
                        localCsDeviceDataSyncRequestCsConceptCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;

                    case "CsDeviceCode":
                        localCsDeviceCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;

                    case "FilterCsUserCode":
                        localFilterCsUserCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;

                    case "FilterCsWorkspaceCode":
                        localFilterCsWorkspaceCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;

                    case nameof(CreationDateTimeUTC):
                        localCreationDateTimeUTC = (DateTime)csDataImportTableRowField.GetValueTyped(csContext, true, "DateTime");
                        break;

                    case nameof(LastModifiedDateTimeUTC):
                        localLastModifiedDateTimeUTC = (DateTime)csDataImportTableRowField.GetValueTyped(csContext, true, "DateTime");
                        break;
                }
            }

            // A code is looked up whenever it is not null or empty; a null or empty value skips the
            // lookup and leaves Guid.Empty.
            System.Guid localCsConceptId;
            if (!string.IsNullOrEmpty(localCsConceptCode))
            {
                localCsConceptId = (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsConceptCode)).Id;
            }
            else
            {
                localCsConceptId = System.Guid.Empty;
            }

            // The request concept code is resolved with the same concept manager and database as
            // CsConceptCode, but is kept in its own id.
            System.Guid localCsDeviceDataSyncRequestCsConceptId;
            if (!string.IsNullOrEmpty(localCsDeviceDataSyncRequestCsConceptCode))
            {
                localCsDeviceDataSyncRequestCsConceptId = (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsDeviceDataSyncRequestCsConceptCode)).Id;
            }
            else
            {
                localCsDeviceDataSyncRequestCsConceptId = System.Guid.Empty;
            }

            // Device codes are resolved by the device manager in the device's default database.
            System.Guid localCsDeviceId;
            if (!string.IsNullOrEmpty(localCsDeviceCode))
            {
                localCsDeviceId = (await csContext.CsModelHelper.CsDeviceDataManager.GetModelByCodeAsync(csContext, CsDevice.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsDeviceCode)).Id;
            }
            else
            {
                localCsDeviceId = System.Guid.Empty;
            }

            // The optional user filter code goes through the user manager; an absent code leaves
            // the filter Guid.Empty.
            System.Guid localFilterCsUserId;
            if (!string.IsNullOrEmpty(localFilterCsUserCode))
            {
                localFilterCsUserId = (await csContext.CsModelHelper.CsUserDataManager.GetModelByCodeAsync(csContext, CsUser.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localFilterCsUserCode)).Id;
            }
            else
            {
                localFilterCsUserId = System.Guid.Empty;
            }

            // A workspace code gives the non-empty FilterCsWorkspaceId that validation requires
            // exactly when persisting to Workspace.
            System.Guid localFilterCsWorkspaceId;
            if (!string.IsNullOrEmpty(localFilterCsWorkspaceCode))
            {
                localFilterCsWorkspaceId = (await csContext.CsModelHelper.CsWorkspaceDataManager.GetModelByCodeAsync(csContext, CsWorkspace.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localFilterCsWorkspaceCode)).Id;
            }
            else
            {
                localFilterCsWorkspaceId = System.Guid.Empty;
            }

            // Properties are assigned only after every lookup has finished, so an exception thrown
            // during conversion or lookup leaves the record's earlier values unchanged.
            Id = localId;
            Code = localCode;
            IntegrationCode = localIntegrationCode;
            // CsConceptId comes from the CsConceptCode column and is separate from
            // CsDeviceDataSyncRequestCsConceptId, which comes from
            // CsDeviceDataSyncRequestCsConceptCode.
            CsConceptId = localCsConceptId;
            PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            TargetCsDatabaseEnum = localTargetCsDatabaseEnum;
            CsDeviceDataSyncDirectionEnum = localCsDeviceDataSyncDirectionEnum;
            CsDeviceDataSyncRequestCsConceptId = localCsDeviceDataSyncRequestCsConceptId;
            CsDeviceId = localCsDeviceId;
            FilterCsUserId = localFilterCsUserId;
            FilterCsWorkspaceId = localFilterCsWorkspaceId;
            CreationDateTimeUTC = localCreationDateTimeUTC;
            LastModifiedDateTimeUTC = localLastModifiedDateTimeUTC;

            // The change is reported once, after all properties hold their new values, so the
            // helper never sees a partly filled record.
            await csContext.CsModelHelper.IndicateModificationAsync<CsDeviceDataSyncRequest>(csContext, existingCsPersistenceConnectionWrappersContainer, this);
        }

        /// <summary>
        /// String form of the import path, for callers holding loose values: each parameter
        /// defaults to "", and the helper converts it to the type given.
        /// </summary>
        public async Task PopulateFromStringValuesAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer,
            DateTime utcNow, string IsNewAsString,
            string IdAsString = "",
            string CodeAsString = "",
            string IntegrationCodeAsString = "",
            string CsConceptCodeAsString = "",
            string PersistenceCsDatabaseEnumAsString = "", string TargetCsDatabaseEnumAsString = "",
            string CsDeviceDataSyncDirectionEnumAsString = "", string CsDeviceDataSyncRequestCsConceptCodeAsString = "", string CsDeviceCodeAsString = "",
            string FilterCsUserCodeAsString = "",
            string FilterCsWorkspaceCodeAsString = "",
            string CreationDateTimeUTCAsString = "",
            string LastModifiedDateTimeUTCAsString = ""
            )
        {
            var localId = System.Guid.Empty;
            var localCode = string.Empty;
            var localIntegrationCode = string.Empty;
            var localCsConceptCode = string.Empty;
            var localPersistenceCsDatabaseEnum = CsDatabaseEnum.Empty;
            var localTargetCsDatabaseEnum = CsDatabaseEnum.Empty;
            var localCsDeviceDataSyncDirectionEnum = CsDeviceDataSyncDirectionEnum.Empty;
            var localCsDeviceDataSyncRequestCsConceptCode = string.Empty;
            var localCsDeviceCode = string.Empty;
            var localFilterCsUserCode = string.Empty;
            var localFilterCsWorkspaceCode = string.Empty;
            var localCreationDateTimeUTC = DateTime.MinValue;
            var localLastModifiedDateTimeUTC = DateTime.MinValue;

            // Each string goes through the model helper's GetValueTyped with the same flag and
            // type key that the matching import field uses, for example "Guid" for Id and
            // nameof(CsDatabaseEnum) for both database values.
            localId = (System.Guid)csContext.CsModelHelper.GetValueTyped(csContext, true, "Guid", IdAsString);
            localCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CodeAsString);
            localIntegrationCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", IntegrationCodeAsString);
            localCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsConceptCodeAsString);
            localPersistenceCsDatabaseEnum = (CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, nameof(CsDatabaseEnum), PersistenceCsDatabaseEnumAsString);
            localTargetCsDatabaseEnum = (CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, nameof(CsDatabaseEnum), TargetCsDatabaseEnumAsString);
            // The direction is converted like the other enums; an empty or NotSpecified result is
            // accepted here and rejected only when Add or Edit validation runs.
            localCsDeviceDataSyncDirectionEnum = (CsDeviceDataSyncDirectionEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, nameof(CsDeviceDataSyncDirectionEnum), CsDeviceDataSyncDirectionEnumAsString);
            localCsDeviceDataSyncRequestCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsDeviceDataSyncRequestCsConceptCodeAsString);
            localCsDeviceCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsDeviceCodeAsString);
            localFilterCsUserCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", FilterCsUserCodeAsString);
            localFilterCsWorkspaceCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", FilterCsWorkspaceCodeAsString);
            localCreationDateTimeUTC = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", CreationDateTimeUTCAsString);
            localLastModifiedDateTimeUTC = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", LastModifiedDateTimeUTCAsString);

            // Lookups follow the same rule as the import path: a null or empty converted code
            // gives Guid.Empty, and anything else is resolved by code.
            System.Guid localCsConceptId;
            if (!string.IsNullOrEmpty(localCsConceptCode))
            {
                localCsConceptId = (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsConceptCode)).Id;
            }
            else
            {
                localCsConceptId = System.Guid.Empty;
            }

            // Same concept lookup as above, for the request concept code.
            System.Guid localCsDeviceDataSyncRequestCsConceptId;
            if (!string.IsNullOrEmpty(localCsDeviceDataSyncRequestCsConceptCode))
            {
                localCsDeviceDataSyncRequestCsConceptId = (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsDeviceDataSyncRequestCsConceptCode)).Id;
            }
            else
            {
                localCsDeviceDataSyncRequestCsConceptId = System.Guid.Empty;
            }

            // The device code is turned into the id that validation requires to be non-empty.
            System.Guid localCsDeviceId;
            if (!string.IsNullOrEmpty(localCsDeviceCode))
            {
                localCsDeviceId = (await csContext.CsModelHelper.CsDeviceDataManager.GetModelByCodeAsync(csContext, CsDevice.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsDeviceCode)).Id;
            }
            else
            {
                localCsDeviceId = System.Guid.Empty;
            }

            // Resolves the optional user filter code to an id.
            System.Guid localFilterCsUserId;
            if (!string.IsNullOrEmpty(localFilterCsUserCode))
            {
                localFilterCsUserId = (await csContext.CsModelHelper.CsUserDataManager.GetModelByCodeAsync(csContext, CsUser.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localFilterCsUserCode)).Id;
            }
            else
            {
                localFilterCsUserId = System.Guid.Empty;
            }

            // Resolves the optional workspace filter code to an id.
            System.Guid localFilterCsWorkspaceId;
            if (!string.IsNullOrEmpty(localFilterCsWorkspaceCode))
            {
                localFilterCsWorkspaceId = (await csContext.CsModelHelper.CsWorkspaceDataManager.GetModelByCodeAsync(csContext, CsWorkspace.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localFilterCsWorkspaceCode)).Id;
            }
            else
            {
                localFilterCsWorkspaceId = System.Guid.Empty;
            }

            // As in the import path, assignment waits until all conversions and lookups have
            // succeeded.
            Id = localId;
            Code = localCode;
            IntegrationCode = localIntegrationCode;
            CsConceptId = localCsConceptId;
            PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            TargetCsDatabaseEnum = localTargetCsDatabaseEnum;
            CsDeviceDataSyncDirectionEnum = localCsDeviceDataSyncDirectionEnum;
            CsDeviceDataSyncRequestCsConceptId = localCsDeviceDataSyncRequestCsConceptId;
            CsDeviceId = localCsDeviceId;
            FilterCsUserId = localFilterCsUserId;
            FilterCsWorkspaceId = localFilterCsWorkspaceId;
            CreationDateTimeUTC = localCreationDateTimeUTC;
            LastModifiedDateTimeUTC = localLastModifiedDateTimeUTC;

            // Reports the change once, with the record fully populated, matching the import path.
            await csContext.CsModelHelper.IndicateModificationAsync<CsDeviceDataSyncRequest>(csContext, existingCsPersistenceConnectionWrappersContainer, this);
        }

        #endregion Public Methods - ICsModelT<ICsDeviceDataSyncRequest>
    }
}
