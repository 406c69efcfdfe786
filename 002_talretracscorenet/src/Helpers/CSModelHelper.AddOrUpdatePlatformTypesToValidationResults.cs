/*
 * Creates or updates records of eight model types, matching each one by its Code, as part of the
 * shared model helper. Each method reads the existing model by Code from its type's default target
 * database through the caller's connection container. When the lookup finds nothing, or finds a
 * model with an empty Id, the method builds a fresh one with GetNew; either way it then overwrites
 * the mapped fields with the caller's values. Codes that name related records become Guid foreign
 * keys through further lookups in the same container. IndicateModification runs once all fields
 * are set, then AddModel or UpdateModel, and the written model is returned.
 */
namespace talretra.cs.core.net.Helpers
{
    public abstract partial class CSModelHelper: talretra.cs.core.net.Interfaces.ICSModelHelper
    {
        //Methods


        //Add or update methods
        public talretra.cs.core.net.Interfaces.ICSPlatformType CSPlatformType_AddOrUpdate(talretra.cs.core.net.Interfaces.ICSContext csContext,
                                                                                        talretra.cs.core.net.Interfaces.ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer,
                                                                                        System.Guid Id,
                                                                                        string Code,
                                                                                        string IntegrationCode,
                                                                                        talretra.cs.core.net.Enums.CSEnums.CSDatabaseEnum PersistenceCSDatabaseEnum,
                                                                                        string PlatformTypeName,
                                                                                        bool IsActive,
                                                                                        bool IsDesktop,
                                                                                        bool IsMDIEnabled,
                                                                                        bool IsMobile,
                                                                                        bool IsServer,
                                                                                        bool IsWebBrowser,
                                                                                        System.DateTime CreationDateTimeUTC,
                                                                                        System.DateTime LastModifiedDateTimeUTC,
                                                                                        talretra.cs.core.net.Interfaces.ICSModel parentCSModel,
                                                                                        bool createCSDeviceDataRecords)
        {
            //Setup vars
            talretra.cs.core.net.Interfaces.ICSPlatformType retCSPlatformType = CSPlatformTypeDataManager.GetModelByCode(csContext, talretra.cs.core.net.Models.CSPlatformType.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, Code);
            // A model counts as new both when the lookup returns null and when it returns an
            // object whose Id is Guid.Empty, so a result without an identity takes the insert path
            // instead of being updated. Matching is by Code alone; the Id argument plays no part
            // in finding the record.
            bool isNew = retCSPlatformType == null || retCSPlatformType.Id == System.Guid.Empty;

            // GetNew receives the caller's Id and Code together with parentCSModel, so the new
            // instance is tied to the parent before any values are mapped. A model found by the
            // lookup is kept as loaded, and parentCSModel is not applied to it here.
            if (isNew)
                retCSPlatformType = GetNew<talretra.cs.core.net.Models.CSPlatformType>(csContext, talretra.cs.core.net.Models.CSPlatformType.DefaultTargetPersistenceCSDatabaseEnum, parentCSModel, existingCSPersistenceConnectionWrappersContainer, Id, Code);

            //Map non-calculated values
            if (isNew) retCSPlatformType.Id = Id;
            // The Id is written only on the insert path, so an existing record keeps its stored Id
            // whatever Id the caller passes. Code is reassigned from the same argument that was
            // used for the lookup.
            retCSPlatformType.Code = Code;
            retCSPlatformType.IntegrationCode = IntegrationCode;
            // PersistenceCSDatabaseEnum is only stored on the model. Lookup, creation and both
            // persist calls use CSPlatformType.DefaultTargetPersistenceCSDatabaseEnum, so this
            // argument does not choose where the row is read or written in this method.
            retCSPlatformType.PersistenceCSDatabaseEnum = PersistenceCSDatabaseEnum;
            retCSPlatformType.PlatformTypeName = PlatformTypeName;
            retCSPlatformType.IsActive = IsActive;
            retCSPlatformType.IsDesktop = IsDesktop;
            retCSPlatformType.IsMDIEnabled = IsMDIEnabled;
            retCSPlatformType.IsMobile = IsMobile;
            retCSPlatformType.IsServer = IsServer;
            retCSPlatformType.IsWebBrowser = IsWebBrowser;
            // Both timestamps come straight from the caller and are not computed here. On an
            // update, CreationDateTimeUTC is therefore overwritten with whatever is passed, so
            // callers that want to keep the original creation time must supply it again.
            retCSPlatformType.CreationDateTimeUTC = CreationDateTimeUTC;
            retCSPlatformType.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;

            // IndicateModification is called after every assignment and before AddModel or
            // UpdateModel, so it receives the model with its final field values. Moving it above
            // the mapping would hand it a partly filled model.
            IndicateModification<talretra.cs.core.net.Models.CSPlatformType>(csContext, existingCSPersistenceConnectionWrappersContainer, retCSPlatformType);

            //Persist after all modifications are made to the target model
            if (isNew)
            {
                // Both persist calls share the caller's connection container and pass
                // enqueueForSyncToPersistentDB as false, asking the data manager not to enqueue
                // the change for sync. createCSDeviceDataRecords is forwarded unchanged from the
                // caller.
                CSPlatformTypeDataManager.AddModel(csContext, talretra.cs.core.net.Models.CSPlatformType.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, retCSPlatformType, createCSDeviceDataRecords, enqueueForSyncToPersistentDB: false);
                // IsNew is cleared only after AddModel returns, so if AddModel throws, the model
                // still reports itself as new. On the update path IsNew is left as it was loaded.
                retCSPlatformType.IsNew = false;
            }
            else
                CSPlatformTypeDataManager.UpdateModel(csContext, talretra.cs.core.net.Models.CSPlatformType.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, retCSPlatformType, createCSDeviceDataRecords, enqueueForSyncToPersistentDB: false, isNonTargetSync: false);
                

            //Return
            return retCSPlatformType;
        }

        /// <summary>
        /// Applies the same lookup, map, flag and persist sequence to data regions. It resolves no
        /// related codes, so every field it sets comes directly from an argument.
        /// </summary>
        public talretra.cs.core.net.Interfaces.ICSDataRegion CSDataRegion_AddOrUpdate(talretra.cs.core.net.Interfaces.ICSContext csContext,
                                                                                        talretra.cs.core.net.Interfaces.ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer,
                                                                                        System.Guid Id,
                                                                                        string Code,
                                                                                        string IntegrationCode,
                                                                                        string DataRegionName,
                                                                                        talretra.cs.core.net.Enums.CSEnums.CSDatabaseEnum PersistenceCSDatabaseEnum,
                                                                                        string DataRegionBaseUrl,
                                                                                        bool IsActive,
                                                                                        bool IsOnlyForDebug,
                                                                                        System.DateTime CreationDateTimeUTC,
                                                                                        System.DateTime LastModifiedDateTimeUTC,
                                                                                        talretra.cs.core.net.Interfaces.ICSModel parentCSModel,
                                                                                        bool createCSDeviceDataRecords)
        {
            //Setup vars
            talretra.cs.core.net.Interfaces.ICSDataRegion retCSDataRegion = CSDataRegionDataManager.GetModelByCode(csContext, talretra.cs.core.net.Models.CSDataRegion.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, Code);
            // As in the other methods, a null lookup or an empty Id sends the region to GetNew. A
            // region found under Code keeps its Id, and the Id argument is used only for a new
            // instance.
            bool isNew = retCSDataRegion == null || retCSDataRegion.Id == System.Guid.Empty;

            if (isNew)
                retCSDataRegion = GetNew<talretra.cs.core.net.Models.CSDataRegion>(csContext, talretra.cs.core.net.Models.CSDataRegion.DefaultTargetPersistenceCSDatabaseEnum, parentCSModel, existingCSPersistenceConnectionWrappersContainer, Id, Code);

            //Map non-calculated values
            if (isNew) retCSDataRegion.Id = Id;
            retCSDataRegion.Code = Code;
            retCSDataRegion.IntegrationCode = IntegrationCode;
            retCSDataRegion.DataRegionName = DataRegionName;
            retCSDataRegion.PersistenceCSDatabaseEnum = PersistenceCSDatabaseEnum;
            // DataRegionBaseUrl is copied as given; nothing here checks or normalizes it, and a
            // null argument replaces the stored value with null.
            retCSDataRegion.DataRegionBaseUrl = DataRegionBaseUrl;
            retCSDataRegion.IsActive = IsActive;
            // IsActive and IsOnlyForDebug are set from separate arguments, and this method applies
            // no rule linking them.
            retCSDataRegion.IsOnlyForDebug = IsOnlyForDebug;
            retCSDataRegion.CreationDateTimeUTC = CreationDateTimeUTC;
            retCSDataRegion.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;

            // The generic argument names the concrete CSDataRegion model type, while
            // retCSDataRegion is typed by its interface. The same instance is passed here and to
            // the persist call below.
            IndicateModification<talretra.cs.core.net.Models.CSDataRegion>(csContext, existingCSPersistenceConnectionWrappersContainer, retCSDataRegion);

            //Persist after all modifications are made to the target model
            if (isNew)
            {
                // The persist calls use CSDataRegion.DefaultTargetPersistenceCSDatabaseEnum, the
                // same value the lookup used, so the insert-or-update decision and the write refer
                // to the same database value.
                CSDataRegionDataManager.AddModel(csContext, talretra.cs.core.net.Models.CSDataRegion.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, retCSDataRegion, createCSDeviceDataRecords, enqueueForSyncToPersistentDB: false);
                retCSDataRegion.IsNew = false;
            }
            else
                CSDataRegionDataManager.UpdateModel(csContext, talretra.cs.core.net.Models.CSDataRegion.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, retCSDataRegion, createCSDeviceDataRecords, enqueueForSyncToPersistentDB: false, isNonTargetSync: false);
                

            //Return
            return retCSDataRegion;
        }

        /// <summary>
        /// Records a version migration carrying two database enums. PersistenceCSDatabaseEnum and
        /// TargetCSDatabaseEnum are both taken from the caller and saved as plain values; neither
        /// decides where this method reads or writes.
        /// </summary>
        public talretra.cs.core.net.Interfaces.ICSVersionMigration CSVersionMigration_AddOrUpdate(talretra.cs.core.net.Interfaces.ICSContext csContext,
                                                                                        talretra.cs.core.net.Interfaces.ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer,
                                                                                        System.Guid Id,
                                                                                        string Code,
                                                                                        string IntegrationCode,
                                                                                        talretra.cs.core.net.Enums.CSEnums.CSDatabaseEnum PersistenceCSDatabaseEnum,
                                                                                        talretra.cs.core.net.Enums.CSEnums.CSDatabaseEnum TargetCSDatabaseEnum,
                                                                                        string CSSystemCode,
                                                                                        double Version,
                                                                                        System.DateTime CreationDateTimeUTC,
                                                                                        System.DateTime LastModifiedDateTimeUTC,
                                                                                        talretra.cs.core.net.Interfaces.ICSModel parentCSModel,
                                                                                        bool createCSDeviceDataRecords)
        {
            //Setup vars
            talretra.cs.core.net.Interfaces.ICSVersionMigration retCSVersionMigration = CSVersionMigrationDataManager.GetModelByCode(csContext, talretra.cs.core.net.Models.CSVersionMigration.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, Code);
            bool isNew = retCSVersionMigration == null || retCSVersionMigration.Id == System.Guid.Empty;

            if (isNew)
                retCSVersionMigration = GetNew<talretra.cs.core.net.Models.CSVersionMigration>(csContext, talretra.cs.core.net.Models.CSVersionMigration.DefaultTargetPersistenceCSDatabaseEnum, parentCSModel, existingCSPersistenceConnectionWrappersContainer, Id, Code);

            //Map non-calculated values
            if (isNew) retCSVersionMigration.Id = Id;
            retCSVersionMigration.Code = Code;
            retCSVersionMigration.IntegrationCode = IntegrationCode;
            retCSVersionMigration.PersistenceCSDatabaseEnum = PersistenceCSDatabaseEnum;
            retCSVersionMigration.TargetCSDatabaseEnum = TargetCSDatabaseEnum;
            // CSSystemCode is stored as a string and is not resolved to an Id, unlike the codes
            // that other methods turn into foreign keys. No lookup checks that it names anything.
            retCSVersionMigration.CSSystemCode = CSSystemCode;
            // Version is a double copied exactly as passed. The method does no rounding and no
            // comparison with the stored value, so a call with 1.0 overwrites a stored 2.0.
            retCSVersionMigration.Version = Version;
            retCSVersionMigration.CreationDateTimeUTC = CreationDateTimeUTC;
            retCSVersionMigration.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;

            IndicateModification<talretra.cs.core.net.Models.CSVersionMigration>(csContext, existingCSPersistenceConnectionWrappersContainer, retCSVersionMigration);

            //Persist after all modifications are made to the target model
            if (isNew)
            {
                // The same container goes to GetModelByCode, GetNew, IndicateModification and
                // AddModel or UpdateModel, so every step for one migration runs against the
                // connections the caller supplied.
                CSVersionMigrationDataManager.AddModel(csContext, talretra.cs.core.net.Models.CSVersionMigration.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, retCSVersionMigration, createCSDeviceDataRecords, enqueueForSyncToPersistentDB: false);
                // As in the other methods, IsNew is cleared only after a successful AddModel; the
                // update path does not touch the flag.
                retCSVersionMigration.IsNew = false;
            }
            else
                CSVersionMigrationDataManager.UpdateModel(csContext, talretra.cs.core.net.Models.CSVersionMigration.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, retCSVersionMigration, createCSDeviceDataRecords, enqueueForSyncToPersistentDB: false, isNonTargetSync: false);
                

            //Return
            return retCSVersionMigration;
        }

        /// <summary>
        /// Upserts a platform and links it to its platform type by code, turning CSPlatformTypeCode
        /// into the CSPlatformTypeId foreign key before mapping.
        /// </summary>
        public talretra.cs.core.net.Interfaces.ICSPlatform CSPlatform_AddOrUpdate(talretra.cs.core.net.Interfaces.ICSContext csContext,
                                                                                        talretra.cs.core.net.Interfaces.ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer,
                                                                                        System.Guid Id,
                                                                                        string Code,
                                                                                        string IntegrationCode,
                                                                                        string CSPlatformTypeCode,
                                                                                        talretra.cs.core.net.Enums.CSEnums.CSDatabaseEnum PersistenceCSDatabaseEnum,
                                                                                        string CSPlatformImageFolder,
                                                                                        string CSPlatformName,
                                                                                        string CSPlatformVendorName,
                                                                                        bool IsActive,
                                                                                        System.DateTime CreationDateTimeUTC,
                                                                                        System.DateTime LastModifiedDateTimeUTC,
                                                                                        talretra.cs.core.net.Interfaces.ICSModel parentCSModel,
                                                                                        bool createCSDeviceDataRecords)
        {
            //Setup vars
            talretra.cs.core.net.Interfaces.ICSPlatform retCSPlatform = CSPlatformDataManager.GetModelByCode(csContext, talretra.cs.core.net.Models.CSPlatform.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, Code);
            // The platform lookup runs before any foreign key is resolved, so the new-or-existing
            // decision does not depend on CSPlatformTypeCode.
            bool isNew = retCSPlatform == null || retCSPlatform.Id == System.Guid.Empty;

            if (isNew)
                retCSPlatform = GetNew<talretra.cs.core.net.Models.CSPlatform>(csContext, talretra.cs.core.net.Models.CSPlatform.DefaultTargetPersistenceCSDatabaseEnum, parentCSModel, existingCSPersistenceConnectionWrappersContainer, Id, Code);
			
            //Calculate FKGuids
            System.Guid existingCSPlatformTypeId = CSPlatformTypeCode == null ? System.Guid.Empty : CSPlatformTypeDataManager.GetModelByCode(csContext, talretra.cs.core.net.Models.CSPlatformType.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, CSPlatformTypeCode)?.Id ?? System.Guid.Empty;

            //Map non-calculated values
            if (isNew) retCSPlatform.Id = Id;
            retCSPlatform.Code = Code;
            retCSPlatform.IntegrationCode = IntegrationCode;
            // CSPlatformTypeId gets Guid.Empty in two cases: CSPlatformTypeCode is null, so no
            // lookup is made, or the lookup finds no platform type and the ?. and ?? operators
            // yield Guid.Empty. Either way the platform is saved without a type link and no error
            // is raised, and an existing link is replaced. Types a platform names should therefore
            // be in place before this call.
            retCSPlatform.CSPlatformTypeId = existingCSPlatformTypeId;
            retCSPlatform.PersistenceCSDatabaseEnum = PersistenceCSDatabaseEnum;
            retCSPlatform.CSPlatformImageFolder = CSPlatformImageFolder;
            retCSPlatform.CSPlatformName = CSPlatformName;
            retCSPlatform.CSPlatformVendorName = CSPlatformVendorName;
            retCSPlatform.IsActive = IsActive;
            retCSPlatform.CreationDateTimeUTC = CreationDateTimeUTC;
            retCSPlatform.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;

            IndicateModification<talretra.cs.core.net.Models.CSPlatform>(csContext, existingCSPersistenceConnectionWrappersContainer, retCSPlatform);

            //Persist after all modifications are made to the target model
            if (isNew)
            {
                CSPlatformDataManager.AddModel(csContext, talretra.cs.core.net.Models.CSPlatform.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, retCSPlatform, createCSDeviceDataRecords, enqueueForSyncToPersistentDB: false);
                retCSPlatform.IsNew = false;
            }
            else
                CSPlatformDataManager.UpdateModel(csContext, talretra.cs.core.net.Models.CSPlatform.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, retCSPlatform, createCSDeviceDataRecords, enqueueForSyncToPersistentDB: false, isNonTargetSync: false);
                

            //Return
            return retCSPlatform;
        }

        /// <summary>
        /// Upserts a concept aspect. It is the method here that turns the most codes into foreign
        /// keys: four, naming the parent concept, the aspect type, a related aspect and a related
        /// concept. The remaining arguments are copied to same-named properties without checks.
        /// </summary>
        public talretra.cs.core.net.Interfaces.ICSConceptAspect CSConceptAspect_AddOrUpdate(talretra.cs.core.net.Interfaces.ICSContext csContext,
                                                                                        talretra.cs.core.net.Interfaces.ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer,
                                                                                        System.Guid Id,
                                                                                        string Code,
                                                                                        string IntegrationCode,
                                                                                        talretra.cs.core.net.Enums.CSEnums.CSDatabaseEnum PersistenceCSDatabaseEnum,
                                                                                        string ParentCSConceptCode,
                                                                                        string CSConceptAspectTypeCode,
                                                                                        string AspectName,
                                                                                        string AspectDisplayName,
                                                                                        string AspectParameterDataType,
                                                                                        string AspectParameterName,
                                                                                        int AspectUIOrder,
                                                                                        bool IsInherited,
                                                                                        string RelatedCSConceptAspectCode,
                                                                                        string DefaultValue,
                                                                                        string ValueMask,
                                                                                        string RelatedCSConceptCode,
                                                                                        bool IsAspectFilteredByParentId,
                                                                                        bool IsAspectFilteredByOwnerId,
                                                                                        int MinValueLength,
                                                                                        int MaxValueLength,
                                                                                        bool IsAspectInstructionsShownByDefault,
                                                                                        string AspectHelpText,
                                                                                        string AspectInstructions,
                                                                                        bool IsAspectActive,
                                                                                        bool IsAspectRequired,
                                                                                        string AspectCodeDataType,
                                                                                        bool IsAspectUIVisible,
                                                                                        bool IsPartOfCS,
                                                                                        string DependancyOrder,
                                                                                        System.DateTime CreationDateTimeUTC,
                                                                                        System.DateTime LastModifiedDateTimeUTC,
                                                                                        talretra.cs.core.net.Interfaces.ICSModel parentCSModel,
                                                                                        bool createCSDeviceDataRecords)
        {
            //Setup vars
            talretra.cs.core.net.Interfaces.ICSConceptAspect retCSConceptAspect = CSConceptAspectDataManager.GetModelByCode(csContext, talretra.cs.core.net.Models.CSConceptAspect.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, Code);
            bool isNew = retCSConceptAspect == null || retCSConceptAspect.Id == System.Guid.Empty;

            // GetNew runs before the four foreign-key lookups, so those lookups happen whether the
            // aspect is new or existing. An existing aspect gets all four links recomputed on
            // every call.
            if (isNew)
                retCSConceptAspect = GetNew<talretra.cs.core.net.Models.CSConceptAspect>(csContext, talretra.cs.core.net.Models.CSConceptAspect.DefaultTargetPersistenceCSDatabaseEnum, parentCSModel, existingCSPersistenceConnectionWrappersContainer, Id, Code);
			
            //Calculate FKGuids
            System.Guid existingParentCSConceptId = ParentCSConceptCode == null ? System.Guid.Empty : CSConceptDataManager.GetModelByCode(csContext, talretra.cs.core.net.Models.CSConcept.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, ParentCSConceptCode)?.Id ?? System.Guid.Empty;
            // Aspect type resolution follows the same null-or-missing-to-Guid.Empty rule as the
            // parent concept above. Each lookup stands alone, so one unknown code leaves only its
            // own foreign key empty while the others still link.
            System.Guid existingCSConceptAspectTypeId = CSConceptAspectTypeCode == null ? System.Guid.Empty : CSConceptAspectTypeDataManager.GetModelByCode(csContext, talretra.cs.core.net.Models.CSConceptAspectType.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, CSConceptAspectTypeCode)?.Id ?? System.Guid.Empty;
            // The related aspect is looked up through CSConceptAspectDataManager, the same manager
            // this method persists with. The lookup happens before this call's own write.
            System.Guid existingRelatedCSConceptAspectId = RelatedCSConceptAspectCode == null ? System.Guid.Empty : CSConceptAspectDataManager.GetModelByCode(csContext, talretra.cs.core.net.Models.CSConceptAspect.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, RelatedCSConceptAspectCode)?.Id ?? System.Guid.Empty;
            // RelatedCSConceptCode and ParentCSConceptCode both resolve through
            // CSConceptDataManager, so passing the same code for both yields the same Id in
            // ParentCSConceptId and RelatedCSConceptId.
            System.Guid existingRelatedCSConceptId = RelatedCSConceptCode == null ? System.Guid.Empty : CSConceptDataManager.GetModelByCode(csContext, talretra.cs.core.net.Models.CSConcept.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, RelatedCSConceptCode)?.Id ?? System.Guid.Empty;

            //Map non-calculated values
            if (isNew) retCSConceptAspect.Id = Id;
            retCSConceptAspect.Code = Code;
            retCSConceptAspect.IntegrationCode = IntegrationCode;
            retCSConceptAspect.PersistenceCSDatabaseEnum = PersistenceCSDatabaseEnum;
            // Only the four foreign-key properties take computed values, and they are assigned in
            // among the plain ones; every other property mirrors its argument directly.
            retCSConceptAspect.ParentCSConceptId = existingParentCSConceptId;
            retCSConceptAspect.CSConceptAspectTypeId = existingCSConceptAspectTypeId;
            retCSConceptAspect.AspectName = AspectName;
            retCSConceptAspect.AspectDisplayName = AspectDisplayName;
            retCSConceptAspect.AspectParameterDataType = AspectParameterDataType;
            retCSConceptAspect.AspectParameterName = AspectParameterName;
            // AspectUIOrder is an int stored as given. This method does not renumber other
            // aspects, so it does not keep order values unique.
            retCSConceptAspect.AspectUIOrder = AspectUIOrder;
            retCSConceptAspect.IsInherited = IsInherited;
            retCSConceptAspect.RelatedCSConceptAspectId = existingRelatedCSConceptAspectId;
            retCSConceptAspect.DefaultValue = DefaultValue;
            retCSConceptAspect.ValueMask = ValueMask;
            retCSConceptAspect.RelatedCSConceptId = existingRelatedCSConceptId;
            retCSConceptAspect.IsAspectFilteredByParentId = IsAspectFilteredByParentId;
            retCSConceptAspect.IsAspectFilteredByOwnerId = IsAspectFilteredByOwnerId;
            // MinValueLength and MaxValueLength are stored as passed; no check here relates one to
            // the other.
            retCSConceptAspect.MinValueLength = MinValueLength;
            retCSConceptAspect.MaxValueLength = MaxValueLength;
            retCSConceptAspect.IsAspectInstructionsShownByDefault = IsAspectInstructionsShownByDefault;
            retCSConceptAspect.AspectHelpText = AspectHelpText;
            retCSConceptAspect.AspectInstructions = AspectInstructions;
            retCSConceptAspect.IsAspectActive = IsAspectActive;
            retCSConceptAspect.IsAspectRequired = IsAspectRequired;
            retCSConceptAspect.AspectCodeDataType = AspectCodeDataType;
            retCSConceptAspect.IsAspectUIVisible = IsAspectUIVisible;
            retCSConceptAspect.IsPartOfCS = IsPartOfCS;
            // DependancyOrder is a string here, unlike the int AspectUIOrder, and is copied
            // without parsing.
            retCSConceptAspect.DependancyOrder = DependancyOrder;
            retCSConceptAspect.CreationDateTimeUTC = CreationDateTimeUTC;
            retCSConceptAspect.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;

            IndicateModification<talretra.cs.core.net.Models.CSConceptAspect>(csContext, existingCSPersistenceConnectionWrappersContainer, retCSConceptAspect);

            //Persist after all modifications are made to the target model
            if (isNew)
            {
                // All four foreign keys are already on the model when AddModel or UpdateModel
                // runs, so the persisted model carries the links resolved in this call.
                CSConceptAspectDataManager.AddModel(csContext, talretra.cs.core.net.Models.CSConceptAspect.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, retCSConceptAspect, createCSDeviceDataRecords, enqueueForSyncToPersistentDB: false);
                retCSConceptAspect.IsNew = false;
            }
            else
                CSConceptAspectDataManager.UpdateModel(csContext, talretra.cs.core.net.Models.CSConceptAspect.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, retCSConceptAspect, createCSDeviceDataRecords, enqueueForSyncToPersistentDB: false, isNonTargetSync: false);
                

            //Return
            return retCSConceptAspect;
        }

        /// <summary>
        /// Upserts a location source. Besides the shared fields it copies SourceName and three
        /// boolean flags, and it resolves no related codes.
        /// </summary>
        public talretra.cs.core.net.Interfaces.ICSLocationSource CSLocationSource_AddOrUpdate(talretra.cs.core.net.Interfaces.ICSContext csContext,
                                                                                        talretra.cs.core.net.Interfaces.ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer,
                                                                                        System.Guid Id,
                                                                                        string Code,
                                                                                        string IntegrationCode,
                                                                                        talretra.cs.core.net.Enums.CSEnums.CSDatabaseEnum PersistenceCSDatabaseEnum,
                                                                                        string SourceName,
                                                                                        bool IsLocationConnectionDerived,
                                                                                        bool IsLocationConnectionMocked,
                                                                                        bool IsLocationHardwareDerived,
                                                                                        System.DateTime CreationDateTimeUTC,
                                                                                        System.DateTime LastModifiedDateTimeUTC,
                                                                                        talretra.cs.core.net.Interfaces.ICSModel parentCSModel,
                                                                                        bool createCSDeviceDataRecords)
        {
            //Setup vars
            talretra.cs.core.net.Interfaces.ICSLocationSource retCSLocationSource = CSLocationSourceDataManager.GetModelByCode(csContext, talretra.cs.core.net.Models.CSLocationSource.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, Code);
            // If a source exists under Code but its Id is Guid.Empty, it is treated as absent:
            // GetNew supplies a new instance and the loaded object is discarded within this
            // method.
            bool isNew = retCSLocationSource == null || retCSLocationSource.Id == System.Guid.Empty;

            if (isNew)
                retCSLocationSource = GetNew<talretra.cs.core.net.Models.CSLocationSource>(csContext, talretra.cs.core.net.Models.CSLocationSource.DefaultTargetPersistenceCSDatabaseEnum, parentCSModel, existingCSPersistenceConnectionWrappersContainer, Id, Code);

            //Map non-calculated values
            if (isNew) retCSLocationSource.Id = Id;
            retCSLocationSource.Code = Code;
            retCSLocationSource.IntegrationCode = IntegrationCode;
            retCSLocationSource.PersistenceCSDatabaseEnum = PersistenceCSDatabaseEnum;
            retCSLocationSource.SourceName = SourceName;
            // The three location flags are set independently. This method requires none of them to
            // be true and allows all three together.
            retCSLocationSource.IsLocationConnectionDerived = IsLocationConnectionDerived;
            retCSLocationSource.IsLocationConnectionMocked = IsLocationConnectionMocked;
            retCSLocationSource.IsLocationHardwareDerived = IsLocationHardwareDerived;
            retCSLocationSource.CreationDateTimeUTC = CreationDateTimeUTC;
            retCSLocationSource.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;

            IndicateModification<talretra.cs.core.net.Models.CSLocationSource>(csContext, existingCSPersistenceConnectionWrappersContainer, retCSLocationSource);

            //Persist after all modifications are made to the target model
            if (isNew)
            {
                CSLocationSourceDataManager.AddModel(csContext, talretra.cs.core.net.Models.CSLocationSource.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, retCSLocationSource, createCSDeviceDataRecords, enqueueForSyncToPersistentDB: false);
                retCSLocationSource.IsNew = false;
            }
            else
                CSLocationSourceDataManager.UpdateModel(csContext, talretra.cs.core.net.Models.CSLocationSource.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, retCSLocationSource, createCSDeviceDataRecords, enqueueForSyncToPersistentDB: false, isNonTargetSync: false);
                

            //Return
            return retCSLocationSource;
        }

        /// <summary>
        /// Upserts a device, resolving two codes to foreign keys: CSPlatformCode to the platform Id
        /// and BlockedByCSUserCode to the user Id.
        /// </summary>
        public talretra.cs.core.net.Interfaces.ICSDevice CSDevice_AddOrUpdate(talretra.cs.core.net.Interfaces.ICSContext csContext,
                                                                                        talretra.cs.core.net.Interfaces.ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer,
                                                                                        System.Guid Id,
                                                                                        string Code,
                                                                                        string IntegrationCode,
                                                                                        string CSPlatformCode,
                                                                                        talretra.cs.core.net.Enums.CSEnums.CSDatabaseEnum PersistenceCSDatabaseEnum,
                                                                                        string DeviceName,
                                                                                        string OperatingSystemName,
                                                                                        string OperatingSystemVersionNo,
                                                                                        string DeviceSignature,
                                                                                        string BlockedByCSUserCode,
                                                                                        bool IsBlocked,
                                                                                        string BlockedReason,
                                                                                        System.DateTime CreationDateTimeUTC,
                                                                                        System.DateTime LastModifiedDateTimeUTC,
                                                                                        talretra.cs.core.net.Interfaces.ICSModel parentCSModel,
                                                                                        bool createCSDeviceDataRecords)
        {
            //Setup vars
            talretra.cs.core.net.Interfaces.ICSDevice retCSDevice = CSDeviceDataManager.GetModelByCode(csContext, talretra.cs.core.net.Models.CSDevice.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, Code);
            bool isNew = retCSDevice == null || retCSDevice.Id == System.Guid.Empty;

            if (isNew)
                retCSDevice = GetNew<talretra.cs.core.net.Models.CSDevice>(csContext, talretra.cs.core.net.Models.CSDevice.DefaultTargetPersistenceCSDatabaseEnum, parentCSModel, existingCSPersistenceConnectionWrappersContainer, Id, Code);
			
            //Calculate FKGuids
            System.Guid existingCSPlatformId = CSPlatformCode == null ? System.Guid.Empty : CSPlatformDataManager.GetModelByCode(csContext, talretra.cs.core.net.Models.CSPlatform.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, CSPlatformCode)?.Id ?? System.Guid.Empty;
            // The user lookup behaves like the platform lookup above: a null BlockedByCSUserCode,
            // or a code with no matching user, gives Guid.Empty. For example, a device saved with
            // IsBlocked true and BlockedByCSUserCode null ends up with BlockedByCSUserId equal to
            // Guid.Empty.
            System.Guid existingBlockedByCSUserId = BlockedByCSUserCode == null ? System.Guid.Empty : CSUserDataManager.GetModelByCode(csContext, talretra.cs.core.net.Models.CSUser.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, BlockedByCSUserCode)?.Id ?? System.Guid.Empty;

            //Map non-calculated values
            if (isNew) retCSDevice.Id = Id;
            retCSDevice.Code = Code;
            retCSDevice.IntegrationCode = IntegrationCode;
            // A device links only to a platform that the platform lookup finds, so platforms named
            // by devices need to be in place before this call, for instance through
            // CSPlatform_AddOrUpdate.
            retCSDevice.CSPlatformId = existingCSPlatformId;
            retCSDevice.PersistenceCSDatabaseEnum = PersistenceCSDatabaseEnum;
            retCSDevice.DeviceName = DeviceName;
            retCSDevice.OperatingSystemName = OperatingSystemName;
            retCSDevice.OperatingSystemVersionNo = OperatingSystemVersionNo;
            // DeviceSignature is stored as given and is not used to find the device. Matching is
            // by Code only, so two devices with the same signature but different codes become two
            // records.
            retCSDevice.DeviceSignature = DeviceSignature;
            retCSDevice.BlockedByCSUserId = existingBlockedByCSUserId;
            // IsBlocked, BlockedReason and BlockedByCSUserId are set independently of one another.
            // Nothing here clears the reason or the user when IsBlocked is false, so callers must
            // pass values that agree.
            retCSDevice.IsBlocked = IsBlocked;
            retCSDevice.BlockedReason = BlockedReason;
            retCSDevice.CreationDateTimeUTC = CreationDateTimeUTC;
            retCSDevice.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;

            IndicateModification<talretra.cs.core.net.Models.CSDevice>(csContext, existingCSPersistenceConnectionWrappersContainer, retCSDevice);

            //Persist after all modifications are made to the target model
            if (isNew)
            {
                CSDeviceDataManager.AddModel(csContext, talretra.cs.core.net.Models.CSDevice.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, retCSDevice, createCSDeviceDataRecords, enqueueForSyncToPersistentDB: false);
                retCSDevice.IsNew = false;
            }
            else
                CSDeviceDataManager.UpdateModel(csContext, talretra.cs.core.net.Models.CSDevice.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, retCSDevice, createCSDeviceDataRecords, enqueueForSyncToPersistentDB: false, isNonTargetSync: false);
                

            //Return
            return retCSDevice;
        }

        /// <summary>
        /// Upserts a validation result. Its concept reference arrives as a code and is resolved to
        /// ValidatingCSConceptId, while ValidatingId arrives already as a Guid and is stored
        /// without a lookup.
        /// </summary>
        public talretra.cs.core.net.Interfaces.ICSValidationResult CSValidationResult_AddOrUpdate(talretra.cs.core.net.Interfaces.ICSContext csContext,
                                                                                        talretra.cs.core.net.Interfaces.ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer,
                                                                                        System.Guid Id,
                                                                                        string Code,
                                                                                        string IntegrationCode,
                                                                                        talretra.cs.core.net.Enums.CSEnums.CSDatabaseEnum PersistenceCSDatabaseEnum,
                                                                                        string ValidatingCSConceptCode,
                                                                                        bool IsCompleted,
                                                                                        bool ResultIsSuccessful,
                                                                                        string ResultMessage,
                                                                                        System.Guid ValidatingId,
                                                                                        System.DateTime CreationDateTimeUTC,
                                                                                        System.DateTime LastModifiedDateTimeUTC,
                                                                                        talretra.cs.core.net.Interfaces.ICSModel parentCSModel,
                                                                                        bool createCSDeviceDataRecords)
        {
            //Setup vars
            talretra.cs.core.net.Interfaces.ICSValidationResult retCSValidationResult = CSValidationResultDataManager.GetModelByCode(csContext, talretra.cs.core.net.Models.CSValidationResult.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, Code);
            bool isNew = retCSValidationResult == null || retCSValidationResult.Id == System.Guid.Empty;

            // A new validation result gets the caller's Id, and an existing one found under Code
            // keeps its stored Id. For example, with Code "V1" already stored under Id A, a call
            // passing Id B returns the model with Id A.
            if (isNew)
                retCSValidationResult = GetNew<talretra.cs.core.net.Models.CSValidationResult>(csContext, talretra.cs.core.net.Models.CSValidationResult.DefaultTargetPersistenceCSDatabaseEnum, parentCSModel, existingCSPersistenceConnectionWrappersContainer, Id, Code);
			
            //Calculate FKGuids
            System.Guid existingValidatingCSConceptId = ValidatingCSConceptCode == null ? System.Guid.Empty : CSConceptDataManager.GetModelByCode(csContext, talretra.cs.core.net.Models.CSConcept.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, ValidatingCSConceptCode)?.Id ?? System.Guid.Empty;

            //Map non-calculated values
            if (isNew) retCSValidationResult.Id = Id;
            retCSValidationResult.Code = Code;
            retCSValidationResult.IntegrationCode = IntegrationCode;
            retCSValidationResult.PersistenceCSDatabaseEnum = PersistenceCSDatabaseEnum;
            // Guid.Empty here means either that no concept code was passed or that the code was
            // not found. The stored value cannot tell the two cases apart.
            retCSValidationResult.ValidatingCSConceptId = existingValidatingCSConceptId;
            // IsCompleted and ResultIsSuccessful are independent. A result can be saved with
            // ResultIsSuccessful true while IsCompleted is false, because no rule here ties them.
            retCSValidationResult.IsCompleted = IsCompleted;
            retCSValidationResult.ResultIsSuccessful = ResultIsSuccessful;
            retCSValidationResult.ResultMessage = ResultMessage;
            // ValidatingId is not checked against any table, so any Guid, including Guid.Empty, is
            // stored as passed.
            retCSValidationResult.ValidatingId = ValidatingId;
            retCSValidationResult.CreationDateTimeUTC = CreationDateTimeUTC;
            retCSValidationResult.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;

            IndicateModification<talretra.cs.core.net.Models.CSValidationResult>(csContext, existingCSPersistenceConnectionWrappersContainer, retCSValidationResult);

            //Persist after all modifications are made to the target model
            if (isNew)
            {
                // As in each method here, the write follows IndicateModification with
                // enqueueForSyncToPersistentDB false. UpdateModel also receives isNonTargetSync as
                // false.
                CSValidationResultDataManager.AddModel(csContext, talretra.cs.core.net.Models.CSValidationResult.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, retCSValidationResult, createCSDeviceDataRecords, enqueueForSyncToPersistentDB: false);
                // IsNew is set to false so the returned instance no longer reports itself as new
                // after the insert.
                retCSValidationResult.IsNew = false;
            }
            else
                CSValidationResultDataManager.UpdateModel(csContext, talretra.cs.core.net.Models.CSValidationResult.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, retCSValidationResult, createCSDeviceDataRecords, enqueueForSyncToPersistentDB: false, isNonTargetSync: false);
                

            //Return
            return retCSValidationResult;
        }
    }
}
