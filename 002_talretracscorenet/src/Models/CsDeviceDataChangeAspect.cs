/*
 * Resolves the records a change aspect points to, and defines how the aspect is indexed and which
 * database it is stored in. Each of the three Selected groups has three parts: an interface-typed
 * cache field, a concrete-typed property excluded from JSON and persistence, and an async method
 * that passes the cached object and the matching id to CsModelHelper.UpdateSelectedPropertyAsync.
 * GetUiListNameAsync depends on one of those refresh methods to produce its text.
 * GetCsModelIndexsAsync adds four index definitions after those of the base class. The static App
 * value names the database used when no per-record target applies.
 */
using talretra.cs.core.net.Attributes;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Helpers;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models.Helper;
using talretra.cs.core.net.Types;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using static talretra.cs.core.net.Enums.CsEnums;

namespace talretra.cs.core.net.Models
{
    public partial class CsDeviceDataChangeAspect : CsDeviceDataSyncableModelBaseT<CsDeviceDataChangeAspect>, ICsDeviceDataChangeAspect
    {
        // BEGIN Selected
        [Newtonsoft.Json.JsonIgnore, Attributes.ServerIgnoreForPersistence, Attributes.ClientIgnoreForPersistence]
        public CsDeviceDataChange Selected_LastCsDeviceDataChangeId_CsDeviceDataChange { get; set; }
        /// <summary>
        /// Cache for the record named by CsDeviceDataChangeId. It is typed as the interface, so the
        /// property below returns null through its as cast whenever the stored object is an
        /// ICsDeviceDataChange that is not a CsDeviceDataChange.
        /// </summary>
        private ICsDeviceDataChange _Selected_CsDeviceDataChangeId_CsDeviceDataChange;
        /// <summary>
        /// Newtonsoft.Json skips this property, and it carries both persistence ignore attributes,
        /// so the reference itself is kept only as CsDeviceDataChangeId.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore, Attributes.ServerIgnoreForPersistence, Attributes.ClientIgnoreForPersistence]
        public CsDeviceDataChange Selected_CsDeviceDataChangeId_CsDeviceDataChange { get => _Selected_CsDeviceDataChangeId_CsDeviceDataChange as CsDeviceDataChange; set => _Selected_CsDeviceDataChangeId_CsDeviceDataChange = value; }
        /// <summary>
        /// Refreshes the cache from the current CsDeviceDataChangeId, looking in
        /// CsDeviceDataChange's static default database and reusing the caller's connection
        /// container. Call it after changing the id, because the plain property getter only returns
        /// the field and never reloads.
        /// </summary>
        public async Task<ICsDeviceDataChange> Selected_CsDeviceDataChangeId_CsDeviceDataChangeAsync(ICsContext csContext,
            ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            // The helper receives the previously cached object along with the id, and its result
            // replaces the cache, so the property and this method agree once the await finishes.
            _Selected_CsDeviceDataChangeId_CsDeviceDataChange = (ICsDeviceDataChange)await csContext.CsModelHelper.UpdateSelectedPropertyAsync<CsDeviceDataChange>(
                csContext
                , CsDeviceDataChange.StaticDefaultTargetPersistenceCsDatabaseEnum
                , existingCsPersistenceConnectionWrappersContainer
                , _Selected_CsDeviceDataChangeId_CsDeviceDataChange
                , CsDeviceDataChangeId);
            // Returns the interface-typed field rather than the property, so an implementation
            // other than CsDeviceDataChange still reaches the caller instead of becoming null.
            return _Selected_CsDeviceDataChangeId_CsDeviceDataChange;
        }

        /// <summary>
        /// Same pattern for the concept named by ChangedCsConceptId, cached as ICsConcept and
        /// exposed as CsConcept.
        /// </summary>
        private ICsConcept _Selected_ChangedCsConceptId_CsConcept;
        [Newtonsoft.Json.JsonIgnore, Attributes.ServerIgnoreForPersistence, Attributes.ClientIgnoreForPersistence]
        public CsConcept Selected_ChangedCsConceptId_CsConcept { get => _Selected_ChangedCsConceptId_CsConcept as CsConcept; set => _Selected_ChangedCsConceptId_CsConcept = value; }
        public async Task<ICsConcept> Selected_ChangedCsConceptId_CsConceptAsync(ICsContext csContext,
            ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            // Looks in CsConcept's static default database. The previously cached concept and
            // ChangedCsConceptId go to the helper, and its result becomes the new cache.
            _Selected_ChangedCsConceptId_CsConcept = (ICsConcept)await csContext.CsModelHelper.UpdateSelectedPropertyAsync<CsConcept>(
                csContext
                , CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum
                , existingCsPersistenceConnectionWrappersContainer
                , _Selected_ChangedCsConceptId_CsConcept
                , ChangedCsConceptId);
            return _Selected_ChangedCsConceptId_CsConcept;
        }

        /// <summary>
        /// Same pattern for the aspect named by ChangedAspectId; GetUiListNameAsync relies on this
        /// one.
        /// </summary>
        private ICsConceptAspect _Selected_ChangedAspectId_CsConceptAspect;
        [Newtonsoft.Json.JsonIgnore, Attributes.ServerIgnoreForPersistence, Attributes.ClientIgnoreForPersistence]
        public CsConceptAspect Selected_ChangedAspectId_CsConceptAspect { get => _Selected_ChangedAspectId_CsConceptAspect as CsConceptAspect; set => _Selected_ChangedAspectId_CsConceptAspect = value; }
        public async Task<ICsConceptAspect> Selected_ChangedAspectId_CsConceptAspectAsync(ICsContext csContext,
            ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            // Looks in CsConceptAspect's static default database, with ChangedAspectId as the key
            // and the previous aspect passed alongside.
            _Selected_ChangedAspectId_CsConceptAspect = (ICsConceptAspect)await csContext.CsModelHelper.UpdateSelectedPropertyAsync<CsConceptAspect>(
                csContext
                , CsConceptAspect.StaticDefaultTargetPersistenceCsDatabaseEnum
                , existingCsPersistenceConnectionWrappersContainer
                , _Selected_ChangedAspectId_CsConceptAspect
                , ChangedAspectId);
            return _Selected_ChangedAspectId_CsConceptAspect;
        }
        // END Selected

        public override async Task<string> GetUiListNameAsync(ICsContext csContext,
            ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            // Refreshes the aspect cache on every call, so the name follows ChangedAspectId even
            // after it changes, and the cache is updated as a side effect.
            var local_ChangedAspect_CsConceptAspect = await Selected_ChangedAspectId_CsConceptAspectAsync(
                csContext
                , existingCsPersistenceConnectionWrappersContainer);
            // The list name is the referenced aspect's AspectDisplayName; none of this record's
            // own fields appear in it.
            return local_ChangedAspect_CsConceptAspect.AspectDisplayName;
        }

        /// <summary>
        /// CsModelIndexHelper.SharedInstance.GetCsModelIndex builds each entry from three things: a
        /// fixed Guid, a false flag, and a list of aspect names with sort directions in the order
        /// listed.
        /// </summary>
        public override async Task<List<CsModelIndex>> GetCsModelIndexsAsync()
        {
            // Starts from the base class list, so the inherited indexes stay and these four are
            // added after them.
            var csModelIndexs = await base.GetCsModelIndexsAsync();

            // Index over ChangedId, then ChangedCsConceptId, both ascending: the changed record's
            // id and its concept.
            var localCsModelIndex = CsModelIndexHelper.SharedInstance.GetCsModelIndex(
                new Guid("7C722DF3-CC74-4EBE-861D-7D3A85F88719"),
                false,
                new List<CsConceptAspectIndex> {
                    new CsConceptAspectIndex() {
                        AspectName = nameof(ChangedId),
                        IsAscending = true
                    },
                    new CsConceptAspectIndex() {
                        AspectName = nameof(ChangedCsConceptId),
                        IsAscending = true
                    }
                });
            csModelIndexs.Add(localCsModelIndex);

            // Same two keys with IsDeleted added descending, so rows for one changed record are
            // further ordered by their deletion flag.
            localCsModelIndex = CsModelIndexHelper.SharedInstance.GetCsModelIndex(
                new Guid("2C32CA38-5D62-4FFA-9849-33317D29B3A6"),
                false,
                new List<CsConceptAspectIndex> {
                    new CsConceptAspectIndex() {
                        AspectName = nameof(ChangedId),
                        IsAscending = true
                    },
                    new CsConceptAspectIndex() {
                        AspectName = nameof(ChangedCsConceptId),
                        IsAscending = true
                    },
                    new CsConceptAspectIndex() {
                        AspectName = nameof(IsDeleted),
                        IsAscending = false
                    }
                });
            csModelIndexs.Add(localCsModelIndex);

            // Uses none of the change-specific columns: IsDeleted and Id descending, then
            // CsConceptId and TargetCsDatabaseEnum ascending.
            localCsModelIndex = CsModelIndexHelper.SharedInstance.GetCsModelIndex(
                new Guid("DF004514-378B-493D-96F8-090F3B15FA03"),
                false,
                new List<CsConceptAspectIndex> {
                    new CsConceptAspectIndex() {
                        AspectName = nameof(IsDeleted),
                        IsAscending = false
                    },
                    new CsConceptAspectIndex() {
                        AspectName = nameof(Id),
                        IsAscending = false
                    },
                    new CsConceptAspectIndex() {
                        AspectName = nameof(CsConceptId),
                        IsAscending = true
                    },
                    new CsConceptAspectIndex() {
                        AspectName = nameof(TargetCsDatabaseEnum),
                        IsAscending = true
                    }
                });
            csModelIndexs.Add(localCsModelIndex);

            // Leads with IsDeleted descending, then FilterCsWorkspaceId, TargetCsDatabaseEnum and
            // IsSyncApplied ascending.
            localCsModelIndex = CsModelIndexHelper.SharedInstance.GetCsModelIndex(
                new Guid("19349445-2F62-44E1-87A1-AB2FA29655E4"),
                false,
                new List<CsConceptAspectIndex> {
                    new CsConceptAspectIndex() {
                        AspectName = nameof(IsDeleted),
                        IsAscending = false
                    },
                    new CsConceptAspectIndex() {
                        AspectName = nameof(FilterCsWorkspaceId),
                        IsAscending = true
                    },
                    new CsConceptAspectIndex() {
                        AspectName = nameof(TargetCsDatabaseEnum),
                        IsAscending = true
                    },
                    new CsConceptAspectIndex() {
                        AspectName = nameof(IsSyncApplied),
                        IsAscending = true
                    }
                });
            csModelIndexs.Add(localCsModelIndex);

            // The returned list holds the base entries first and these four last, in the order
            // they were added.
            return csModelIndexs;
        }

        /// <summary>
        /// Static, so code can name this model's database without an instance, as the Selected
        /// methods do for the related models. GetDefaultTargetPersistenceCsDatabaseEnum falls back
        /// to this App value.
        /// </summary>
        public static CsDatabaseEnum StaticDefaultTargetPersistenceCsDatabaseEnum
        {
            get
            {
                return CsDatabaseEnum.App;
            }
        }
    }
}
