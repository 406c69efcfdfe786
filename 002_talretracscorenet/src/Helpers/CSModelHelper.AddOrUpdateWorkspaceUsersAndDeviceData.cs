/*
 * Upserts six kinds of record, each keyed by its Code: workspace users, workspace-user contexts,
 * and device data add, change, change-aspect and delete entries. Every method runs the same
 * sequence: look the record up by Code through its data manager, build a fresh instance with
 * GetNew when nothing usable is found, turn each referenced Code into that record's Id, overwrite
 * the fields, call IndicateModification, then call AddModel or UpdateModel. All lookups and the
 * final write share the context and persistence connection wrappers container that the caller
 * passes in. The createCSDeviceDataRecords flag goes unchanged to the add or update call.
 */
using System;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Exceptions;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Types;
using static talretra.cs.core.net.Enums.CSEnums;

namespace talretra.cs.core.net.Helpers
{
    public abstract partial class CSModelHelper : ICSModelHelper
    {

        /// <summary>
        /// Adds or updates the workspace user matched by Code. The caller's values overwrite every
        /// field but Id, including both timestamps, so an update is a full replacement, not a
        /// merge. Id is set only on a new record.
        /// </summary>
        public ICSWorkspaceCSUser CSWorkspaceCSUser_AddOrUpdate(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string? Code, string? IntegrationCode, CSDatabaseEnum PersistenceCSDatabaseEnum, string? CSUserCode, string? CSLicenceCode, bool IsAppOfflineModeAllowed, bool IsActive, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICSModel? parentCSModel, bool createCSDeviceDataRecords)
        {

            // The lookup uses the model's DefaultTargetPersistenceCSDatabaseEnum, not the
            // PersistenceCSDatabaseEnum argument. That argument is only copied onto the record
            // below and never changes which store is read or written.
            ICSWorkspaceCSUser cSWorkspaceCSUser = CSWorkspaceCSUserDataManager.GetModelByCode(csContext, CSWorkspaceCSUser.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, Code);

            // A found record whose Id is Guid.Empty counts as absent. The add path then replaces
            // it with a fresh GetNew instance, so nothing from it survives. Example: if Code "A"
            // is stored with Id G1, IsAdd is false and the G1 record is updated. If nothing is
            // stored under "A", IsAdd is true.
            bool IsAdd = (cSWorkspaceCSUser == null || cSWorkspaceCSUser.Id == Guid.Empty);

            if (IsAdd == true)
            {
                // GetNew is given the caller's Id and Code. The same Id is written again below.
                cSWorkspaceCSUser = GetNew<CSWorkspaceCSUser>(csContext, CSWorkspaceCSUser.DefaultTargetPersistenceCSDatabaseEnum, parentCSModel, existingCSPersistenceConnectionWrappersContainer, Id, Code);
            }

            // Each referenced Code becomes the referenced record's Id, and a null code gives
            // Guid.Empty. Every field is overwritten, so passing null on an update clears a
            // reference the stored record held. These lookups run on both paths, after GetNew.
            Guid CSUserId = (CSUserCode != null) ? CSUserDataManager.GetModelByCode(csContext, CSUser.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, CSUserCode).Id : Guid.Empty;

            Guid CSLicenceId = (CSLicenceCode != null) ? CSLicenceDataManager.GetModelByCode(csContext, CSLicence.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, CSLicenceCode).Id : Guid.Empty;


            // The Id is set only on the add path. A record found by Code keeps its identity on
            // update, whatever Id the caller passes.
            if (IsAdd) cSWorkspaceCSUser.Id = Id;
            // On an update, Code is written back with the same value it was looked up by, so in
            // effect it does not change. Other fields take the caller's values even when those are
            // null.
            cSWorkspaceCSUser.Code = Code;
            cSWorkspaceCSUser.IntegrationCode = IntegrationCode;
            cSWorkspaceCSUser.PersistenceCSDatabaseEnum = PersistenceCSDatabaseEnum;
            cSWorkspaceCSUser.CSUserId = CSUserId;
            cSWorkspaceCSUser.CSLicenceId = CSLicenceId;
            cSWorkspaceCSUser.IsAppOfflineModeAllowed = IsAppOfflineModeAllowed;
            cSWorkspaceCSUser.IsActive = IsActive;

            // Neither timestamp is produced here. To keep the original creation time on an update,
            // the caller must pass the stored value back in, or it is replaced.
            cSWorkspaceCSUser.CreationDateTimeUTC = CreationDateTimeUTC;
            cSWorkspaceCSUser.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;

            // IndicateModification runs only after every field is set and before the write, so it
            // receives the model as it will be stored by this call.
            IndicateModification<CSWorkspaceCSUser>(csContext, existingCSPersistenceConnectionWrappersContainer, cSWorkspaceCSUser);

            if (IsAdd == true)
            {
                // createCSDeviceDataRecords is only forwarded to the data manager. This helper
                // does not branch on it.
                CSWorkspaceCSUserDataManager.AddModel(csContext, CSWorkspaceCSUser.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, cSWorkspaceCSUser, createCSDeviceDataRecords);

                // IsNew is cleared only on the add path, and only once AddModel has returned. On
                // the update path the loaded instance's IsNew is left as it was.
                cSWorkspaceCSUser.IsNew = false;
            }
            else
            {
                // Here the model is the instance returned by GetModelByCode. It keeps its stored
                // Id, and every other assigned field now holds the caller's value.
                CSWorkspaceCSUserDataManager.UpdateModel(csContext, CSWorkspaceCSUser.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, cSWorkspaceCSUser, createCSDeviceDataRecords);
            }


            // Both paths return the instance that was written, so the caller sees its final Id and
            // the resolved reference Ids.
            return cSWorkspaceCSUser;
        }


        /// <summary>
        /// Same upsert by Code as the workspace user method. It links a workspace and a workspace
        /// user, each given by its Code.
        /// </summary>
        public ICSWorkspaceCSUserContext CSWorkspaceCSUserContext_AddOrUpdate(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string? Code, string? IntegrationCode, CSDatabaseEnum PersistenceCSDatabaseEnum, string? CSWorkspaceCode, string? CSWorkspaceCSUserCode, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICSModel? parentCSModel, bool createCSDeviceDataRecords)
        {

            ICSWorkspaceCSUserContext cSWorkspaceCSUserContext = CSWorkspaceCSUserContextDataManager.GetModelByCode(csContext, CSWorkspaceCSUserContext.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, Code);

            bool IsAdd = (cSWorkspaceCSUserContext == null || cSWorkspaceCSUserContext.Id == Guid.Empty);

            if (IsAdd == true)
            {
                cSWorkspaceCSUserContext = GetNew<CSWorkspaceCSUserContext>(csContext, CSWorkspaceCSUserContext.DefaultTargetPersistenceCSDatabaseEnum, parentCSModel, existingCSPersistenceConnectionWrappersContainer, Id, Code);
            }

            
            // Both references are found by Code. When a caller writes a workspace user and its
            // context together, the user must be stored first, for example through
            // CSWorkspaceCSUser_AddOrUpdate, so that its Code can be found here.
            Guid CSWorkspaceId = (CSWorkspaceCode != null) ? CSWorkspaceDataManager.GetModelByCode(csContext, CSWorkspace.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, CSWorkspaceCode).Id : Guid.Empty;

            // This uses the same data manager and default database as the lookup at the top of
            // CSWorkspaceCSUser_AddOrUpdate. A Code written there is therefore the one looked up
            // here.
            Guid CSWorkspaceCSUserId = (CSWorkspaceCSUserCode != null) ? CSWorkspaceCSUserDataManager.GetModelByCode(csContext, CSWorkspaceCSUser.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, CSWorkspaceCSUserCode).Id : Guid.Empty;


            // The caller's Id applies only on the add path; an update keeps the stored Id.
            if (IsAdd) cSWorkspaceCSUserContext.Id = Id;
            // Code, IntegrationCode and the database value are replaced as given. A null
            // IntegrationCode on an update overwrites any stored value.
            cSWorkspaceCSUserContext.Code = Code;
            cSWorkspaceCSUserContext.IntegrationCode = IntegrationCode;
            cSWorkspaceCSUserContext.PersistenceCSDatabaseEnum = PersistenceCSDatabaseEnum;
            cSWorkspaceCSUserContext.CSWorkspaceId = CSWorkspaceId;
            cSWorkspaceCSUserContext.CSWorkspaceCSUserId = CSWorkspaceCSUserId;

            cSWorkspaceCSUserContext.CreationDateTimeUTC = CreationDateTimeUTC;
            cSWorkspaceCSUserContext.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;

            // As in every method here, this call comes after all assignments and before AddModel
            // or UpdateModel.
            IndicateModification<CSWorkspaceCSUserContext>(csContext, existingCSPersistenceConnectionWrappersContainer, cSWorkspaceCSUserContext);

            if (IsAdd == true)
            {
                CSWorkspaceCSUserContextDataManager.AddModel(csContext, CSWorkspaceCSUserContext.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, cSWorkspaceCSUserContext, createCSDeviceDataRecords);

                // IsNew changes only after a successful add, the same rule as for workspace users.
                cSWorkspaceCSUserContext.IsNew = false;
            }
            else
            {
                CSWorkspaceCSUserContextDataManager.UpdateModel(csContext, CSWorkspaceCSUserContext.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, cSWorkspaceCSUserContext, createCSDeviceDataRecords);
            }


            // The caller's Id is kept only when the record was new; an update returns the stored
            // Id.
            return cSWorkspaceCSUserContext;
        }


        /// <summary>
        /// Upserts a device data add entry by Code. Device and filter references are given as Codes
        /// and resolved to Ids. The added record itself is identified directly by AddedId.
        /// </summary>
        public ICSDeviceDataAdd CSDeviceDataAdd_AddOrUpdate(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string? Code, string? IntegrationCode, CSDatabaseEnum PersistenceCSDatabaseEnum, CSDatabaseEnum TargetCSDatabaseEnum, string? CSDeviceCode, string? FilterCSWorkspaceCode, string? FilterCSUserCode, Guid AddedId, string? AddedCSConceptCode, LongString? AddedJSON, bool IsSyncApplied, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICSModel? parentCSModel, bool createCSDeviceDataRecords)
        {

            ICSDeviceDataAdd cSDeviceDataAdd = CSDeviceDataAddDataManager.GetModelByCode(csContext, CSDeviceDataAdd.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, Code);

            bool IsAdd = (cSDeviceDataAdd == null || cSDeviceDataAdd.Id == Guid.Empty);

            if (IsAdd == true)
            {
                cSDeviceDataAdd = GetNew<CSDeviceDataAdd>(csContext, CSDeviceDataAdd.DefaultTargetPersistenceCSDatabaseEnum, parentCSModel, existingCSPersistenceConnectionWrappersContainer, Id, Code);
            }

            
            // Four independent lookups follow. Each one is skipped, leaving Guid.Empty, when its
            // code is null, so a filter with no workspace or no user is stored as an empty Id.
            Guid CSDeviceId = (CSDeviceCode != null) ? CSDeviceDataManager.GetModelByCode(csContext, CSDevice.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, CSDeviceCode).Id : Guid.Empty;

            Guid FilterCSWorkspaceId = (FilterCSWorkspaceCode != null) ? CSWorkspaceDataManager.GetModelByCode(csContext, CSWorkspace.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, FilterCSWorkspaceCode).Id : Guid.Empty;

            Guid FilterCSUserId = (FilterCSUserCode != null) ? CSUserDataManager.GetModelByCode(csContext, CSUser.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, FilterCSUserCode).Id : Guid.Empty;

            Guid AddedCSConceptId = (AddedCSConceptCode != null) ? CSConceptDataManager.GetModelByCode(csContext, CSConcept.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, AddedCSConceptCode).Id : Guid.Empty;


            // The Id rule is the same as in the methods above: it applies on add only.
            if (IsAdd) cSDeviceDataAdd.Id = Id;
            cSDeviceDataAdd.Code = Code;
            cSDeviceDataAdd.IntegrationCode = IntegrationCode;
            cSDeviceDataAdd.PersistenceCSDatabaseEnum = PersistenceCSDatabaseEnum;
            // TargetCSDatabaseEnum is stored next to PersistenceCSDatabaseEnum. Neither one
            // affects where this method reads or writes, which is always the model's default
            // target.
            cSDeviceDataAdd.TargetCSDatabaseEnum = TargetCSDatabaseEnum;
            cSDeviceDataAdd.CSDeviceId = CSDeviceId;
            cSDeviceDataAdd.FilterCSWorkspaceId = FilterCSWorkspaceId;
            cSDeviceDataAdd.FilterCSUserId = FilterCSUserId;
            // AddedId is stored exactly as passed and is not checked against any store. Only the
            // concept, device and filter references go through a Code lookup.
            cSDeviceDataAdd.AddedId = AddedId;
            cSDeviceDataAdd.AddedCSConceptId = AddedCSConceptId;
            // The LongString argument is converted with an explicit cast, because the model field
            // holds a plain string.
            cSDeviceDataAdd.AddedJSON = (string)AddedJSON;
            cSDeviceDataAdd.IsSyncApplied = IsSyncApplied;

            cSDeviceDataAdd.CreationDateTimeUTC = CreationDateTimeUTC;
            cSDeviceDataAdd.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;

            // This is called after the cast above, so the JSON text is already on the model when
            // the modification is indicated.
            IndicateModification<CSDeviceDataAdd>(csContext, existingCSPersistenceConnectionWrappersContainer, cSDeviceDataAdd);

            if (IsAdd == true)
            {
                // Add and update take the same flag and the same container as the lookups, so
                // reads and the write go through one set of connection wrappers.
                CSDeviceDataAddDataManager.AddModel(csContext, CSDeviceDataAdd.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, cSDeviceDataAdd, createCSDeviceDataRecords);

                cSDeviceDataAdd.IsNew = false;
            }
            else
            {
                CSDeviceDataAddDataManager.UpdateModel(csContext, CSDeviceDataAdd.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, cSDeviceDataAdd, createCSDeviceDataRecords);
            }

            // The returned instance has IsNew cleared if it was just added.
            return cSDeviceDataAdd;
        }


        /// <summary>
        /// Upserts a device data change entry. It has the same structure as the add entry, with
        /// ChangedId and ChangedJSON in place of the added values.
        /// </summary>
        public ICSDeviceDataChange CSDeviceDataChange_AddOrUpdate(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string? Code, string? IntegrationCode, CSDatabaseEnum PersistenceCSDatabaseEnum, CSDatabaseEnum TargetCSDatabaseEnum, string? CSDeviceCode, string? FilterCSWorkspaceCode, string? FilterCSUserCode, Guid ChangedId, string? ChangedCSConceptCode, LongString? ChangedJSON, bool IsSyncApplied, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICSModel? parentCSModel, bool createCSDeviceDataRecords)
        {

            ICSDeviceDataChange cSDeviceDataChange = CSDeviceDataChangeDataManager.GetModelByCode(csContext, CSDeviceDataChange.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, Code);

            bool IsAdd = (cSDeviceDataChange == null || cSDeviceDataChange.Id == Guid.Empty);

            if (IsAdd == true)
            {
                cSDeviceDataChange = GetNew<CSDeviceDataChange>(csContext, CSDeviceDataChange.DefaultTargetPersistenceCSDatabaseEnum, parentCSModel, existingCSPersistenceConnectionWrappersContainer, Id, Code);
            }


            // Device, workspace filter and user filter are resolved exactly as in
            // CSDeviceDataAdd_AddOrUpdate. A null code gives Guid.Empty.
            Guid CSDeviceId = (CSDeviceCode != null) ? CSDeviceDataManager.GetModelByCode(csContext, CSDevice.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, CSDeviceCode).Id : Guid.Empty;

            Guid FilterCSWorkspaceId = (FilterCSWorkspaceCode != null) ? CSWorkspaceDataManager.GetModelByCode(csContext, CSWorkspace.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, FilterCSWorkspaceCode).Id : Guid.Empty;

            Guid FilterCSUserId = (FilterCSUserCode != null) ? CSUserDataManager.GetModelByCode(csContext, CSUser.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, FilterCSUserCode).Id : Guid.Empty;

            // The changed record's concept is found by Code. The changed record itself is named by
            // ChangedId, which is not looked up.
            Guid ChangedCSConceptId = (ChangedCSConceptCode != null) ? CSConceptDataManager.GetModelByCode(csContext, CSConcept.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, ChangedCSConceptCode).Id : Guid.Empty;


            if (IsAdd) cSDeviceDataChange.Id = Id;
            cSDeviceDataChange.Code = Code;
            cSDeviceDataChange.IntegrationCode = IntegrationCode;
            cSDeviceDataChange.PersistenceCSDatabaseEnum = PersistenceCSDatabaseEnum;
            cSDeviceDataChange.TargetCSDatabaseEnum = TargetCSDatabaseEnum;
            cSDeviceDataChange.CSDeviceId = CSDeviceId;
            cSDeviceDataChange.FilterCSWorkspaceId = FilterCSWorkspaceId;
            cSDeviceDataChange.FilterCSUserId = FilterCSUserId;
            // ChangedId is copied as given, so an empty Guid from the caller is stored as empty.
            cSDeviceDataChange.ChangedId = ChangedId;
            cSDeviceDataChange.ChangedCSConceptId = ChangedCSConceptId;
            // The JSON is converted from LongString to string with the same explicit cast the add
            // entry uses.
            cSDeviceDataChange.ChangedJSON = (string)ChangedJSON;
            cSDeviceDataChange.IsSyncApplied = IsSyncApplied;

            cSDeviceDataChange.CreationDateTimeUTC = CreationDateTimeUTC;
            cSDeviceDataChange.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;

            // IndicateModification sees the fully populated change entry, including IsSyncApplied
            // as passed.
            IndicateModification<CSDeviceDataChange>(csContext, existingCSPersistenceConnectionWrappersContainer, cSDeviceDataChange);

            if (IsAdd == true)
            {
                CSDeviceDataChangeDataManager.AddModel(csContext, CSDeviceDataChange.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, cSDeviceDataChange, createCSDeviceDataRecords);

                // IsNew is set false only here, after AddModel, as in the other methods.
                cSDeviceDataChange.IsNew = false;
            }
            else
            {
                CSDeviceDataChangeDataManager.UpdateModel(csContext, CSDeviceDataChange.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, cSDeviceDataChange, createCSDeviceDataRecords);
            }


            // The caller gets the stored or newly created change entry, with reference Ids
            // resolved.
            return cSDeviceDataChange;
        }


        /// <summary>
        /// Upserts one aspect of a device data change. It resolves more references than any other
        /// method in this file, including two that point at device data change records.
        /// </summary>
        public ICSDeviceDataChangeAspect CSDeviceDataChangeAspect_AddOrUpdate(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string? Code, string? IntegrationCode, CSDatabaseEnum PersistenceCSDatabaseEnum, CSDatabaseEnum TargetCSDatabaseEnum, string? CSDeviceCode, string? FilterCSWorkspaceCode, string? FilterCSUserCode, string? CSDeviceDataChangeCode, Guid ChangedId, string? ChangedCSConceptCode, string? ChangedAspectCode, LongString? ChangedOldJSON, LongString? ChangedNewJSON, string? LastCSDeviceDataChangeCode, bool IsSyncApplied, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICSModel? parentCSModel, bool createCSDeviceDataRecords)
        {

            ICSDeviceDataChangeAspect cSDeviceDataChangeAspect = CSDeviceDataChangeAspectDataManager.GetModelByCode(csContext, CSDeviceDataChangeAspect.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, Code);

            bool IsAdd = (cSDeviceDataChangeAspect == null || cSDeviceDataChangeAspect.Id == Guid.Empty);

            if (IsAdd == true)
            {
                cSDeviceDataChangeAspect = GetNew<CSDeviceDataChangeAspect>(csContext, CSDeviceDataChangeAspect.DefaultTargetPersistenceCSDatabaseEnum, parentCSModel, existingCSPersistenceConnectionWrappersContainer, Id, Code);
            }


            // Device and filter Codes resolve exactly as in the change entry, so an aspect and its
            // change can carry the same filter Ids when given the same codes.
            Guid CSDeviceId = (CSDeviceCode != null) ? CSDeviceDataManager.GetModelByCode(csContext, CSDevice.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, CSDeviceCode).Id : Guid.Empty;

            Guid FilterCSWorkspaceId = (FilterCSWorkspaceCode != null) ? CSWorkspaceDataManager.GetModelByCode(csContext, CSWorkspace.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, FilterCSWorkspaceCode).Id : Guid.Empty;

            Guid FilterCSUserId = (FilterCSUserCode != null) ? CSUserDataManager.GetModelByCode(csContext, CSUser.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, FilterCSUserCode).Id : Guid.Empty;

            // The owning change is found by Code through the change data manager. For this link to
            // hold, that change is stored first, for example through
            // CSDeviceDataChange_AddOrUpdate.
            Guid CSDeviceDataChangeId = (CSDeviceDataChangeCode != null) ? CSDeviceDataChangeDataManager.GetModelByCode(csContext, CSDeviceDataChange.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, CSDeviceDataChangeCode).Id : Guid.Empty;

            Guid ChangedCSConceptId = (ChangedCSConceptCode != null) ? CSConceptDataManager.GetModelByCode(csContext, CSConcept.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, ChangedCSConceptCode).Id : Guid.Empty;

            // ChangedAspectCode is resolved through CSConceptAspectDataManager, not the concept
            // manager. The resulting Id names a concept aspect record.
            Guid ChangedAspectId = (ChangedAspectCode != null) ? CSConceptAspectDataManager.GetModelByCode(csContext, CSConceptAspect.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, ChangedAspectCode).Id : Guid.Empty;

            // LastCSDeviceDataChangeCode is resolved through the same manager as
            // CSDeviceDataChangeCode. If both codes are equal, both Ids point at one change
            // record.
            Guid LastCSDeviceDataChangeId = (LastCSDeviceDataChangeCode != null) ? CSDeviceDataChangeDataManager.GetModelByCode(csContext, CSDeviceDataChange.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, LastCSDeviceDataChangeCode).Id : Guid.Empty;


            // The Id is set on add only; an aspect found by Code keeps its stored Id.
            if (IsAdd) cSDeviceDataChangeAspect.Id = Id;
            cSDeviceDataChangeAspect.Code = Code;
            cSDeviceDataChangeAspect.IntegrationCode = IntegrationCode;
            cSDeviceDataChangeAspect.PersistenceCSDatabaseEnum = PersistenceCSDatabaseEnum;
            cSDeviceDataChangeAspect.TargetCSDatabaseEnum = TargetCSDatabaseEnum;
            cSDeviceDataChangeAspect.CSDeviceId = CSDeviceId;
            cSDeviceDataChangeAspect.FilterCSWorkspaceId = FilterCSWorkspaceId;
            cSDeviceDataChangeAspect.FilterCSUserId = FilterCSUserId;
            cSDeviceDataChangeAspect.CSDeviceDataChangeId = CSDeviceDataChangeId;
            // ChangedId is taken as given, unlike ChangedCSConceptId and ChangedAspectId, which
            // come from Code lookups above.
            cSDeviceDataChangeAspect.ChangedId = ChangedId;
            cSDeviceDataChangeAspect.ChangedCSConceptId = ChangedCSConceptId;
            cSDeviceDataChangeAspect.ChangedAspectId = ChangedAspectId;
            // Old and new JSON are cast separately. Each stored string depends only on its own
            // LongString argument.
            cSDeviceDataChangeAspect.ChangedOldJSON = (string)ChangedOldJSON;
            cSDeviceDataChangeAspect.ChangedNewJSON = (string)ChangedNewJSON;
            // The last-change Id resolved above is stored here, after the owning change Id, with
            // no check between the two.
            cSDeviceDataChangeAspect.LastCSDeviceDataChangeId = LastCSDeviceDataChangeId;
            cSDeviceDataChangeAspect.IsSyncApplied = IsSyncApplied;

            cSDeviceDataChangeAspect.CreationDateTimeUTC = CreationDateTimeUTC;
            cSDeviceDataChangeAspect.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;

            // This runs after all fourteen data fields and both timestamps are assigned.
            IndicateModification<CSDeviceDataChangeAspect>(csContext, existingCSPersistenceConnectionWrappersContainer, cSDeviceDataChangeAspect);

            if (IsAdd == true)
            {
                CSDeviceDataChangeAspectDataManager.AddModel(csContext, CSDeviceDataChangeAspect.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, cSDeviceDataChangeAspect, createCSDeviceDataRecords);

                // IsNew is cleared after a successful add only.
                cSDeviceDataChangeAspect.IsNew = false;
            }
            else
            {
                CSDeviceDataChangeAspectDataManager.UpdateModel(csContext, CSDeviceDataChangeAspect.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, cSDeviceDataChangeAspect, createCSDeviceDataRecords);
            }


            // The aspect is returned with all six looked-up Ids in place.
            return cSDeviceDataChangeAspect;
        }


        /// <summary>
        /// Upserts a device data delete entry. It follows the add entry's pattern and also stores
        /// IsDeletePermanent.
        /// </summary>
        public ICSDeviceDataDelete CSDeviceDataDelete_AddOrUpdate(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string? Code, string? IntegrationCode, CSDatabaseEnum PersistenceCSDatabaseEnum, CSDatabaseEnum TargetCSDatabaseEnum, string? CSDeviceCode, string? FilterCSWorkspaceCode, string? FilterCSUserCode, Guid DeletedId, string? DeletedCSConceptCode, LongString? DeletedJSON, bool IsDeletePermanent, bool IsSyncApplied, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICSModel? parentCSModel, bool createCSDeviceDataRecords)
        { 
            
            ICSDeviceDataDelete cSDeviceDataDelete = CSDeviceDataDeleteDataManager.GetModelByCode(csContext, CSDeviceDataDelete.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, Code);

            bool IsAdd = (cSDeviceDataDelete == null || cSDeviceDataDelete.Id == Guid.Empty);

            if (IsAdd == true)
            {
                cSDeviceDataDelete = GetNew<CSDeviceDataDelete>(csContext, CSDeviceDataDelete.DefaultTargetPersistenceCSDatabaseEnum, parentCSModel, existingCSPersistenceConnectionWrappersContainer, Id, Code);
            }


            // The same three device and filter lookups as the other device data methods, with
            // Guid.Empty for each null code.
            Guid CSDeviceId = (CSDeviceCode != null) ? CSDeviceDataManager.GetModelByCode(csContext, CSDevice.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, CSDeviceCode).Id : Guid.Empty;

            Guid FilterCSWorkspaceId = (FilterCSWorkspaceCode != null) ? CSWorkspaceDataManager.GetModelByCode(csContext, CSWorkspace.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, FilterCSWorkspaceCode).Id : Guid.Empty;

            Guid FilterCSUserId = (FilterCSUserCode != null) ? CSUserDataManager.GetModelByCode(csContext, CSUser.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, FilterCSUserCode).Id : Guid.Empty;

            // Only the deleted record's concept is found by Code. The deleted record itself is
            // named by DeletedId.
            Guid DeletedCSConceptId = (DeletedCSConceptCode != null) ? CSConceptDataManager.GetModelByCode(csContext, CSConcept.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, DeletedCSConceptCode).Id : Guid.Empty;


            // The Id applies on add only; an update keeps the stored Id.
            if (IsAdd) cSDeviceDataDelete.Id = Id;
            cSDeviceDataDelete.Code = Code;
            cSDeviceDataDelete.IntegrationCode = IntegrationCode;
            cSDeviceDataDelete.PersistenceCSDatabaseEnum = PersistenceCSDatabaseEnum;
            cSDeviceDataDelete.TargetCSDatabaseEnum = TargetCSDatabaseEnum;
            cSDeviceDataDelete.CSDeviceId = CSDeviceId;
            cSDeviceDataDelete.FilterCSWorkspaceId = FilterCSWorkspaceId;
            cSDeviceDataDelete.FilterCSUserId = FilterCSUserId;
            // DeletedId is stored as passed, without any lookup.
            cSDeviceDataDelete.DeletedId = DeletedId;
            cSDeviceDataDelete.DeletedCSConceptId = DeletedCSConceptId;
            // DeletedJSON is converted from LongString with the same explicit cast used for the
            // other JSON fields.
            cSDeviceDataDelete.DeletedJSON = (string)DeletedJSON;
            // IsDeletePermanent is copied as given. Like every other field, it replaces the stored
            // value on an update.
            cSDeviceDataDelete.IsDeletePermanent = IsDeletePermanent;
            cSDeviceDataDelete.IsSyncApplied = IsSyncApplied;

            cSDeviceDataDelete.CreationDateTimeUTC = CreationDateTimeUTC;
            cSDeviceDataDelete.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;

            // IndicateModification receives the delete entry after every field, including
            // IsDeletePermanent, is set.
            IndicateModification<CSDeviceDataDelete>(csContext, existingCSPersistenceConnectionWrappersContainer, cSDeviceDataDelete);

            if (IsAdd == true)
            {
                CSDeviceDataDeleteDataManager.AddModel(csContext, CSDeviceDataDelete.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, cSDeviceDataDelete, createCSDeviceDataRecords);
                
                // IsNew is cleared after AddModel returns, matching the other five methods.
                cSDeviceDataDelete.IsNew = false;
            }
            else
            {
                // The update passes the instance loaded by Code, now holding the caller's values.
                CSDeviceDataDeleteDataManager.UpdateModel(csContext, CSDeviceDataDelete.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, cSDeviceDataDelete, createCSDeviceDataRecords);
            }


            // Both paths return this one instance.
            return cSDeviceDataDelete;
        }

    }

}
