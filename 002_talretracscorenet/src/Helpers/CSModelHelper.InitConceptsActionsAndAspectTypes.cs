/*
 * Initializes the data managers for one database and provides add-or-update routines for three
 * model types: concepts, actions and concept aspect types. Init compares each model type's default
 * target database with the one it is given, and initializes the data managers of the matching
 * types only. Each AddOrUpdate method finds a record by Code in that type's default database. It
 * reuses that record or builds a new one, copies every argument onto it, records the change
 * through IndicateModification, and then adds or updates it through the same data manager. The
 * shared state is the set of per-type data managers. Init readies them, and the AddOrUpdate
 * methods read and write through them.
 */
using System;

using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using GalaSoft.MvvmLight.Messaging;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Extensions;
using talretra.cs.core.net.Managers;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Datas;
using talretra.cs.core.net.ViewModels; 
using talretra.cs.core.net.Messages;
using talretra.cs.core.net.Converters;
using talretra.cs.core.net.EventHandlers;
using CSDatabaseEnum = talretra.cs.core.net.Enums.CSEnums.CSDatabaseEnum;

namespace talretra.cs.core.net.Helpers
{
	public abstract partial class CSModelHelper : ICSModelHelper
	{
		/// <summary>
		/// The argument selects which managers run. Each block calls a type's manager only when
		/// that type's default target database equals persistenceCSDatabaseEnum. For example, if
		/// only CSConcept and CSAction default to the given database, only those two managers are
		/// initialized and all the other blocks are skipped. To initialize every type, call this
		/// once for each database that any type targets.
		/// </summary>
		public virtual bool Init(ICSContext csContext, CSDatabaseEnum persistenceCSDatabaseEnum, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer)
		{
			// Inside the branch the value passed to Init is the type's default, which has just
			// been shown equal to persistenceCSDatabaseEnum. So either value gives the manager the
			// same database.
			if(CSConcept.DefaultTargetPersistenceCSDatabaseEnum.Equals(persistenceCSDatabaseEnum))
			{
				// The existing connection container is handed on unchanged to each manager's Init,
				// so every matching manager gets the same container.
				CSConceptDataManager.Init(csContext, CSConcept.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer);
			}

			if(CSAction.DefaultTargetPersistenceCSDatabaseEnum.Equals(persistenceCSDatabaseEnum))
			{
				CSActionDataManager.Init(csContext, CSAction.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer);
			}

			if(CSConceptAspectType.DefaultTargetPersistenceCSDatabaseEnum.Equals(persistenceCSDatabaseEnum))
			{
				CSConceptAspectTypeDataManager.Init(csContext, CSConceptAspectType.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer);
			}

			if(CSPlatformType.DefaultTargetPersistenceCSDatabaseEnum.Equals(persistenceCSDatabaseEnum))
			{
				CSPlatformTypeDataManager.Init(csContext, CSPlatformType.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer);
			}

			if(CSDataRegion.DefaultTargetPersistenceCSDatabaseEnum.Equals(persistenceCSDatabaseEnum))
			{
				CSDataRegionDataManager.Init(csContext, CSDataRegion.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer);
			}

			if(CSVersionMigration.DefaultTargetPersistenceCSDatabaseEnum.Equals(persistenceCSDatabaseEnum))
			{
				CSVersionMigrationDataManager.Init(csContext, CSVersionMigration.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer);
			}

			if(CSPlatform.DefaultTargetPersistenceCSDatabaseEnum.Equals(persistenceCSDatabaseEnum))
			{
				CSPlatformDataManager.Init(csContext, CSPlatform.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer);
			}

			if(CSConceptAspect.DefaultTargetPersistenceCSDatabaseEnum.Equals(persistenceCSDatabaseEnum))
			{
				CSConceptAspectDataManager.Init(csContext, CSConceptAspect.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer);
			}

			if(CSLocationSource.DefaultTargetPersistenceCSDatabaseEnum.Equals(persistenceCSDatabaseEnum))
			{
				CSLocationSourceDataManager.Init(csContext, CSLocationSource.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer);
			}

			if(CSDevice.DefaultTargetPersistenceCSDatabaseEnum.Equals(persistenceCSDatabaseEnum))
			{
				CSDeviceDataManager.Init(csContext, CSDevice.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer);
			}

			if(CSValidationResult.DefaultTargetPersistenceCSDatabaseEnum.Equals(persistenceCSDatabaseEnum))
			{
				CSValidationResultDataManager.Init(csContext, CSValidationResult.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer);
			}

			if(CSLanguage.DefaultTargetPersistenceCSDatabaseEnum.Equals(persistenceCSDatabaseEnum))
			{
				CSLanguageDataManager.Init(csContext, CSLanguage.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer);
			}

			if(CSUserType.DefaultTargetPersistenceCSDatabaseEnum.Equals(persistenceCSDatabaseEnum))
			{
				CSUserTypeDataManager.Init(csContext, CSUserType.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer);
			}

			// The blocks run top to bottom, so within one database the managers are initialized in
			// the order they are listed here. An exception from any manager's Init stops the
			// method there, and the managers listed after it stay uninitialized.
			if(CSUser.DefaultTargetPersistenceCSDatabaseEnum.Equals(persistenceCSDatabaseEnum))
			{
				CSUserDataManager.Init(csContext, CSUser.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer);
			}

			if(CSUserDevice.DefaultTargetPersistenceCSDatabaseEnum.Equals(persistenceCSDatabaseEnum))
			{
				CSUserDeviceDataManager.Init(csContext, CSUserDevice.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer);
			}

			if(CSApp.DefaultTargetPersistenceCSDatabaseEnum.Equals(persistenceCSDatabaseEnum))
			{
				CSAppDataManager.Init(csContext, CSApp.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer);
			}

			if(CSUserLoginRequest.DefaultTargetPersistenceCSDatabaseEnum.Equals(persistenceCSDatabaseEnum))
			{
				CSUserLoginRequestDataManager.Init(csContext, CSUserLoginRequest.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer);
			}

			if(CSUserRegistrationRequest.DefaultTargetPersistenceCSDatabaseEnum.Equals(persistenceCSDatabaseEnum))
			{
				CSUserRegistrationRequestDataManager.Init(csContext, CSUserRegistrationRequest.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer);
			}

			if(CSAppStyleProvider.DefaultTargetPersistenceCSDatabaseEnum.Equals(persistenceCSDatabaseEnum))
			{
				CSAppStyleProviderDataManager.Init(csContext, CSAppStyleProvider.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer);
			}

			if(CSUserLoginResponse.DefaultTargetPersistenceCSDatabaseEnum.Equals(persistenceCSDatabaseEnum))
			{
				CSUserLoginResponseDataManager.Init(csContext, CSUserLoginResponse.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer);
			}

			if(CSUserRegistrationResponse.DefaultTargetPersistenceCSDatabaseEnum.Equals(persistenceCSDatabaseEnum))
			{
				CSUserRegistrationResponseDataManager.Init(csContext, CSUserRegistrationResponse.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer);
			}

			if(CSView.DefaultTargetPersistenceCSDatabaseEnum.Equals(persistenceCSDatabaseEnum))
			{
				CSViewDataManager.Init(csContext, CSView.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer);
			}

			if(CSViewSection.DefaultTargetPersistenceCSDatabaseEnum.Equals(persistenceCSDatabaseEnum))
			{
				CSViewSectionDataManager.Init(csContext, CSViewSection.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer);
			}

			// Link types such as this one get their own manager and their own check, the same as
			// the types they connect. They are initialized only when their own default database
			// matches.
			if(CSViewSectionCSAction.DefaultTargetPersistenceCSDatabaseEnum.Equals(persistenceCSDatabaseEnum))
			{
				CSViewSectionCSActionDataManager.Init(csContext, CSViewSectionCSAction.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer);
			}

			if(CSViewSectionAspect.DefaultTargetPersistenceCSDatabaseEnum.Equals(persistenceCSDatabaseEnum))
			{
				CSViewSectionAspectDataManager.Init(csContext, CSViewSectionAspect.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer);
			}

			if(CSWorkspace.DefaultTargetPersistenceCSDatabaseEnum.Equals(persistenceCSDatabaseEnum))
			{
				CSWorkspaceDataManager.Init(csContext, CSWorkspace.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer);
			}

			if(CSWorkspaceCSUser.DefaultTargetPersistenceCSDatabaseEnum.Equals(persistenceCSDatabaseEnum))
			{
				CSWorkspaceCSUserDataManager.Init(csContext, CSWorkspaceCSUser.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer);
			}

			if(CSWorkspaceCSUserContext.DefaultTargetPersistenceCSDatabaseEnum.Equals(persistenceCSDatabaseEnum))
			{
				CSWorkspaceCSUserContextDataManager.Init(csContext, CSWorkspaceCSUserContext.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer);
			}

			// The device-data types below are checked separately too. One of them can match the
			// given database while the others are skipped.
			if(CSDeviceDataAdd.DefaultTargetPersistenceCSDatabaseEnum.Equals(persistenceCSDatabaseEnum))
			{
				CSDeviceDataAddDataManager.Init(csContext, CSDeviceDataAdd.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer);
			}

			if(CSDeviceDataChange.DefaultTargetPersistenceCSDatabaseEnum.Equals(persistenceCSDatabaseEnum))
			{
				CSDeviceDataChangeDataManager.Init(csContext, CSDeviceDataChange.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer);
			}

			if(CSDeviceDataChangeAspect.DefaultTargetPersistenceCSDatabaseEnum.Equals(persistenceCSDatabaseEnum))
			{
				CSDeviceDataChangeAspectDataManager.Init(csContext, CSDeviceDataChangeAspect.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer);
			}

			if(CSDeviceDataDelete.DefaultTargetPersistenceCSDatabaseEnum.Equals(persistenceCSDatabaseEnum))
			{
				CSDeviceDataDeleteDataManager.Init(csContext, CSDeviceDataDelete.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer);
			}

			if(CSDeviceDataSyncRequest.DefaultTargetPersistenceCSDatabaseEnum.Equals(persistenceCSDatabaseEnum))
			{
				CSDeviceDataSyncRequestDataManager.Init(csContext, CSDeviceDataSyncRequest.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer);
			}

			if(CSDeviceDataSyncResponse.DefaultTargetPersistenceCSDatabaseEnum.Equals(persistenceCSDatabaseEnum))
			{
				CSDeviceDataSyncResponseDataManager.Init(csContext, CSDeviceDataSyncResponse.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer);
			}

			if(CSDeviceDataSyncResponseItem.DefaultTargetPersistenceCSDatabaseEnum.Equals(persistenceCSDatabaseEnum))
			{
				CSDeviceDataSyncResponseItemDataManager.Init(csContext, CSDeviceDataSyncResponseItem.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer);
			}

			if(CSHome.DefaultTargetPersistenceCSDatabaseEnum.Equals(persistenceCSDatabaseEnum))
			{
				CSHomeDataManager.Init(csContext, CSHome.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer);
			}

			if(CSLicence.DefaultTargetPersistenceCSDatabaseEnum.Equals(persistenceCSDatabaseEnum))
			{
				CSLicenceDataManager.Init(csContext, CSLicence.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer);
			}

			if(CSWarmer.DefaultTargetPersistenceCSDatabaseEnum.Equals(persistenceCSDatabaseEnum))
			{
				CSWarmerDataManager.Init(csContext, CSWarmer.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer);
			}

			if(CSDataSourceProviderType.DefaultTargetPersistenceCSDatabaseEnum.Equals(persistenceCSDatabaseEnum))
			{
				CSDataSourceProviderTypeDataManager.Init(csContext, CSDataSourceProviderType.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer);
			}

			if(CSDataSourceProvider.DefaultTargetPersistenceCSDatabaseEnum.Equals(persistenceCSDatabaseEnum))
			{
				CSDataSourceProviderDataManager.Init(csContext, CSDataSourceProvider.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer);
			}

			if(CSRoleType.DefaultTargetPersistenceCSDatabaseEnum.Equals(persistenceCSDatabaseEnum))
			{
				CSRoleTypeDataManager.Init(csContext, CSRoleType.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer);
			}

			if(CSRole.DefaultTargetPersistenceCSDatabaseEnum.Equals(persistenceCSDatabaseEnum))
			{
				CSRoleDataManager.Init(csContext, CSRole.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer);
			}

			if(CSRoleMember.DefaultTargetPersistenceCSDatabaseEnum.Equals(persistenceCSDatabaseEnum))
			{
				CSRoleMemberDataManager.Init(csContext, CSRoleMember.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer);
			}

			if(CSRoleCSConceptCSAction.DefaultTargetPersistenceCSDatabaseEnum.Equals(persistenceCSDatabaseEnum))
			{
				// A model type with no block in this method never has its manager initialized by
				// it. A new type needs its own check here.
				CSRoleCSConceptCSActionDataManager.Init(csContext, CSRoleCSConceptCSAction.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer);
			}
			// The result is true whatever happened above, even when no type matched and no manager
			// was initialized.
			return true;
		}
		
		//CSConcept
		public ICSConcept CSConcept_AddOrUpdate(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer,
			Guid Id,
			string Code,
			string IntegrationCode,
			CSDatabaseEnum PersistenceCSDatabaseEnum,
			string ParentCSConceptCode,
			string ConceptName,
			string ConceptMultipleName,
			string UIIconText,
			bool IsUIPersistable,
			bool IsSyncClientToServerEnabled,
			bool IsSyncServerToClientEnabled,
			bool IsSyncServerToClientScopedToWorkspace,
			bool IsAllowedOnUI,
			string DependancyOrder,
			DateTime CreationDateTimeUTC,
			DateTime LastModifiedDateTimeUTC,
			bool IsPartOfCS,
			ICSModel parentCSModel,
			bool createCSDeviceDataRecords)
		{
			// Code alone decides between add and update; the Id argument plays no part in the
			// lookup. For example, if Code "X" is stored under Id A and the caller passes Id B,
			// record A is updated and B is not used.
			var CSConceptOnDB = CSConceptDataManager.GetModelByCode(csContext, CSConcept.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, Code);
			// A record that comes back with an empty Id counts as absent, so the method builds a
			// new object instead of updating that record.
			bool IsNewToAdd = CSConceptOnDB == null || CSConceptOnDB.Id == Guid.Empty;
			
			// parentCSModel, Id and Code reach GetNew only on the add path. When a stored concept
			// is found, parentCSModel is not used at all.
			var CSConceptObject = (IsNewToAdd) ? GetNew<CSConcept>(csContext, CSConcept.DefaultTargetPersistenceCSDatabaseEnum, parentCSModel, existingCSPersistenceConnectionWrappersContainer, Id, Code) : CSConceptOnDB;
			// A null or empty parent code gives Guid.Empty, which marks a concept with no parent.
			// Any other value is looked up by code in the concept database, and a parent that is
			// not found also gives Guid.Empty. So a parent concept must be stored before any
			// concept that names it, and callers that seed a tree of concepts must add parents
			// first.
			var parentCSConcept = string.IsNullOrEmpty(ParentCSConceptCode) ? null : CSConceptDataManager.GetModelByCode(csContext, CSConcept.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, ParentCSConceptCode);
			// The parent is looked up before this concept is saved. A new concept that names its
			// own Code as parent finds nothing and gets Guid.Empty. An existing concept that names
			// itself gets its own stored Id.
			var ParentCSConceptId = (parentCSConcept == null) ? Guid.Empty : parentCSConcept.Id;

			// The caller's Id is written only on the add path. The record found by Code keeps its
			// stored Id.
			if (IsNewToAdd) CSConceptObject.Id = Id;
			CSConceptObject.Code = Code;
			CSConceptObject.IntegrationCode = IntegrationCode;
			// The PersistenceCSDatabaseEnum argument is only stored on the record. Every data
			// manager call in this method uses CSConcept.DefaultTargetPersistenceCSDatabaseEnum,
			// so this value does not change where the record is written here.
			CSConceptObject.PersistenceCSDatabaseEnum = PersistenceCSDatabaseEnum;
			CSConceptObject.ParentCSConceptId = ParentCSConceptId;
			CSConceptObject.ConceptName = ConceptName;
			CSConceptObject.ConceptMultipleName = ConceptMultipleName;
			CSConceptObject.UIIconText = UIIconText;
			CSConceptObject.IsUIPersistable = IsUIPersistable;
			CSConceptObject.IsSyncClientToServerEnabled = IsSyncClientToServerEnabled;
			CSConceptObject.IsSyncServerToClientEnabled = IsSyncServerToClientEnabled;
			CSConceptObject.IsSyncServerToClientScopedToWorkspace = IsSyncServerToClientScopedToWorkspace;
			CSConceptObject.IsAllowedOnUI = IsAllowedOnUI;
			// DependancyOrder is a string and is copied as given. No parsing or range check
			// happens in this method.
			CSConceptObject.DependancyOrder = DependancyOrder;
			// Both timestamps come from the caller on both paths, so an update also replaces the
			// stored creation time.
			CSConceptObject.CreationDateTimeUTC = CreationDateTimeUTC;
			CSConceptObject.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;
			CSConceptObject.IsPartOfCS = IsPartOfCS;

			// This call comes after every field is set and before the add or update. Whatever it
			// records therefore sees the final values, and it runs for new and existing concepts
			// alike.
			IndicateModification<CSConcept>(csContext, existingCSPersistenceConnectionWrappersContainer, CSConceptObject);

			if(IsNewToAdd)
			{
				// createCSDeviceDataRecords is passed through unchanged, and the data manager
				// decides what it does with it.
				CSConceptDataManager.AddModel(csContext, CSConcept.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, CSConceptObject, createCSDeviceDataRecords);
				// IsNew is cleared only after AddModel returns. If AddModel throws, this line is
				// not reached and the object keeps whatever IsNew value GetNew gave it.
				CSConceptObject.IsNew = false;
			}
			else
			{
				// The update goes to the record found by Code, under its stored Id.
				CSConceptDataManager.UpdateModel(csContext, CSConcept.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, CSConceptObject, createCSDeviceDataRecords);
			}
			// The caller gets back the same object that was written: the new one on the add path,
			// or the instance returned by the lookup on the update path.
			return CSConceptObject;
		}
		
		//CSAction
		public ICSAction CSAction_AddOrUpdate(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer,
			Guid Id,
			string Code,
			string IntegrationCode,
			string ActionName,
			CSDatabaseEnum PersistenceCSDatabaseEnum,
			string ActionIconName,
			bool IsUIReadonly,
			bool IsPopupRequired,
			bool IsActive,
			DateTime CreationDateTimeUTC,
			DateTime LastModifiedDateTimeUTC,
			ICSModel parentCSModel,
			bool createCSDeviceDataRecords)
		{
			// As with concepts, the match is by Code in the action type's default database. Two
			// calls with the same Code and different Ids end up on one record.
			var CSActionOnDB = CSActionDataManager.GetModelByCode(csContext, CSAction.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, Code);
			// A record found with an empty Id is treated as missing, so the add path runs for it.
			bool IsNewToAdd = CSActionOnDB == null || CSActionOnDB.Id == Guid.Empty;
			
			// An existing action is reused and every field but its Id is overwritten from the
			// arguments, including the creation time.
			var CSActionObject = (IsNewToAdd) ? GetNew<CSAction>(csContext, CSAction.DefaultTargetPersistenceCSDatabaseEnum, parentCSModel, existingCSPersistenceConnectionWrappersContainer, Id, Code) : CSActionOnDB;

			// Only a new action takes the caller's Id. An existing action keeps the Id it was
			// stored with.
			if (IsNewToAdd) CSActionObject.Id = Id;
			CSActionObject.Code = Code;
			CSActionObject.IntegrationCode = IntegrationCode;
			CSActionObject.ActionName = ActionName;
			// The stored database value is taken from the argument, while the lookup, add and
			// update all use CSAction.DefaultTargetPersistenceCSDatabaseEnum.
			CSActionObject.PersistenceCSDatabaseEnum = PersistenceCSDatabaseEnum;
			CSActionObject.ActionIconName = ActionIconName;
			CSActionObject.IsUIReadonly = IsUIReadonly;
			CSActionObject.IsPopupRequired = IsPopupRequired;
			CSActionObject.IsActive = IsActive;
			CSActionObject.CreationDateTimeUTC = CreationDateTimeUTC;
			CSActionObject.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;

			// The change is recorded before the write on both paths, with all fields already
			// updated.
			IndicateModification<CSAction>(csContext, existingCSPersistenceConnectionWrappersContainer, CSActionObject);

			if(IsNewToAdd)
			{
				CSActionDataManager.AddModel(csContext, CSAction.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, CSActionObject, createCSDeviceDataRecords);
				// The flag is cleared after a successful add, so later code that checks IsNew on
				// the returned object sees it as stored.
				CSActionObject.IsNew = false;
			}
			else
			{
				// The object passed here is the instance the lookup returned, now carrying the new
				// field values, so it is written under its existing Id.
				CSActionDataManager.UpdateModel(csContext, CSAction.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, CSActionObject, createCSDeviceDataRecords);
			}
			// The returned object is either the fresh one from GetNew or the looked-up instance.
			// The caller cannot tell which from the return value alone.
			return CSActionObject;
		}
		
		//CSConceptAspectType
		public ICSConceptAspectType CSConceptAspectType_AddOrUpdate(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer,
			Guid Id,
			string Code,
			string IntegrationCode,
			string AspectTypeName,
			CSDatabaseEnum PersistenceCSDatabaseEnum,
			string AspectTypeUIClassName,
			string DefaultValueMask,
			float DefaultValuePrecision,
			bool IsActive,
			bool IsAllowedOnUI,
			bool IsChoiceAspect,
			bool IsContactNumberAspect,
			bool IsDateAspect,
			bool IsDateTimeAspect,
			bool IsEmailAspect,
			bool IsForeignKeyAspect,
			bool IsIntegrationCodeAspect,
			bool IsNumericDecimalAspect,
			bool IsNumericWholeAspect,
			bool IsPartOfCS,
			bool IsPasswordAspect,
			bool IsPrimaryCodeAspect,
			bool IsPrimaryKeyAspect,
			bool IsRatingAspect,
			bool IsStatusAspect,
			bool IsSummaryAspect,
			bool IsTextAspect,
			bool IsTextMultiLineAspect,
			bool IsTimeAspect,
			bool IsUIReadonly,
			bool IsUrlAspect,
			DateTime CreationDateTimeUTC,
			DateTime LastModifiedDateTimeUTC,
			ICSModel parentCSModel,
			bool createCSDeviceDataRecords)
		{
			// The aspect type is found by Code in its default database, and that result alone
			// chooses between add and update.
			var CSConceptAspectTypeOnDB = CSConceptAspectTypeDataManager.GetModelByCode(csContext, CSConceptAspectType.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, Code);
			bool IsNewToAdd = CSConceptAspectTypeOnDB == null || CSConceptAspectTypeOnDB.Id == Guid.Empty;
			
			// GetNew receives the caller's Id and Code only when no usable record was found.
			// Otherwise the stored instance is reused, and parentCSModel is not used.
			var CSConceptAspectTypeObject = (IsNewToAdd) ? GetNew<CSConceptAspectType>(csContext, CSConceptAspectType.DefaultTargetPersistenceCSDatabaseEnum, parentCSModel, existingCSPersistenceConnectionWrappersContainer, Id, Code) : CSConceptAspectTypeOnDB;

			// A stored aspect type keeps its own Id even when the caller passes a different one.
			if (IsNewToAdd) CSConceptAspectTypeObject.Id = Id;
			CSConceptAspectTypeObject.Code = Code;
			CSConceptAspectTypeObject.IntegrationCode = IntegrationCode;
			CSConceptAspectTypeObject.AspectTypeName = AspectTypeName;
			// This value is stored on the record, but the manager calls in this method always
			// target CSConceptAspectType.DefaultTargetPersistenceCSDatabaseEnum.
			CSConceptAspectTypeObject.PersistenceCSDatabaseEnum = PersistenceCSDatabaseEnum;
			CSConceptAspectTypeObject.AspectTypeUIClassName = AspectTypeUIClassName;
			CSConceptAspectTypeObject.DefaultValueMask = DefaultValueMask;
			// DefaultValuePrecision is stored as the float it arrives as, with no rounding or
			// range check here.
			CSConceptAspectTypeObject.DefaultValuePrecision = DefaultValuePrecision;
			CSConceptAspectTypeObject.IsActive = IsActive;
			CSConceptAspectTypeObject.IsAllowedOnUI = IsAllowedOnUI;
			// Each Is...Aspect flag is copied on its own. This method does not check that only one
			// kind is set, so any mix of true values is stored as given.
			CSConceptAspectTypeObject.IsChoiceAspect = IsChoiceAspect;
			CSConceptAspectTypeObject.IsContactNumberAspect = IsContactNumberAspect;
			CSConceptAspectTypeObject.IsDateAspect = IsDateAspect;
			CSConceptAspectTypeObject.IsDateTimeAspect = IsDateTimeAspect;
			CSConceptAspectTypeObject.IsEmailAspect = IsEmailAspect;
			CSConceptAspectTypeObject.IsForeignKeyAspect = IsForeignKeyAspect;
			CSConceptAspectTypeObject.IsIntegrationCodeAspect = IsIntegrationCodeAspect;
			CSConceptAspectTypeObject.IsNumericDecimalAspect = IsNumericDecimalAspect;
			CSConceptAspectTypeObject.IsNumericWholeAspect = IsNumericWholeAspect;
			CSConceptAspectTypeObject.IsPartOfCS = IsPartOfCS;
			CSConceptAspectTypeObject.IsPasswordAspect = IsPasswordAspect;
			CSConceptAspectTypeObject.IsPrimaryCodeAspect = IsPrimaryCodeAspect;
			CSConceptAspectTypeObject.IsPrimaryKeyAspect = IsPrimaryKeyAspect;
			CSConceptAspectTypeObject.IsRatingAspect = IsRatingAspect;
			CSConceptAspectTypeObject.IsStatusAspect = IsStatusAspect;
			CSConceptAspectTypeObject.IsSummaryAspect = IsSummaryAspect;
			CSConceptAspectTypeObject.IsTextAspect = IsTextAspect;
			CSConceptAspectTypeObject.IsTextMultiLineAspect = IsTextMultiLineAspect;
			CSConceptAspectTypeObject.IsTimeAspect = IsTimeAspect;
			CSConceptAspectTypeObject.IsUIReadonly = IsUIReadonly;
			CSConceptAspectTypeObject.IsUrlAspect = IsUrlAspect;
			// The creation time is taken from the argument on the update path as well, replacing
			// the stored value.
			CSConceptAspectTypeObject.CreationDateTimeUTC = CreationDateTimeUTC;
			CSConceptAspectTypeObject.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;

			// The modification is recorded once, after all flags and fields are set and before the
			// add or update, for both new and existing records.
			IndicateModification<CSConceptAspectType>(csContext, existingCSPersistenceConnectionWrappersContainer, CSConceptAspectTypeObject);

			if(IsNewToAdd)
			{
				// createCSDeviceDataRecords is forwarded unchanged to AddModel, just as it is to
				// UpdateModel on the other path.
				CSConceptAspectTypeDataManager.AddModel(csContext, CSConceptAspectType.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, CSConceptAspectTypeObject, createCSDeviceDataRecords);
				// IsNew is cleared only once AddModel has returned without throwing.
				CSConceptAspectTypeObject.IsNew = false;
			}
			else
			{
				CSConceptAspectTypeDataManager.UpdateModel(csContext, CSConceptAspectType.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, CSConceptAspectTypeObject, createCSDeviceDataRecords);
			}
			// The returned instance is the one just added or updated, with every field set from
			// the arguments, and an existing record's Id left as stored.
			return CSConceptAspectTypeObject;
		}
	}
}
