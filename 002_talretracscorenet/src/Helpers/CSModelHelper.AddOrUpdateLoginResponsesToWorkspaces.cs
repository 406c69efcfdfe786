/*
 * Creates or updates seven kinds of stored model (user login responses, user registration
 * responses, views, view sections, view section actions, view section aspects and workspaces),
 * each keyed by its Code. Every method follows the same steps in the same order: look the record
 * up by Code, make a fresh model through GetNew when none is found, turn each related Code into
 * that record's Id, copy the arguments onto the model, call IndicateModification, then pass the
 * model to the data manager's AddModel or UpdateModel. Every read and write in a call goes through
 * the one connection container the caller passes in.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Exceptions;
using talretra.cs.core.net.Helpers;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models;
using System;
using CSDatabaseEnum = talretra.cs.core.net.Enums.CSEnums.CSDatabaseEnum;
using CSViewSectionTypeEnum = talretra.cs.core.net.Enums.CSEnums.CSViewSectionTypeEnum;
using CSActionHorizontalPositionEnum = talretra.cs.core.net.Enums.CSEnums.CSActionHorizontalPositionEnum;

namespace talretra.cs.core.net.Helpers
{
	public abstract partial class CSModelHelper : ICSModelHelper
	{

		/// <summary>
		/// Stores a login response under Code and links it to a login request, a data region and a
		/// user, each named by its Code. The method returns the model it added or updated, so the
		/// caller gets the stored Id.
		/// </summary>
		public ICSUserLoginResponse CSUserLoginResponse_AddOrUpdate(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, string CSUserLoginRequestCode, CSDatabaseEnum PersistenceCSDatabaseEnum, string CSDataRegionCode, string CSUserCode, bool IsUserLoginSuccessful, string LoginMessage, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICSModel parentCSModel, bool createCSDeviceDataRecords)
		{
			// Code is the only match key. IntegrationCode and the Id argument play no part in
			// finding an existing record.
			var csUserLoginResponse = CSUserLoginResponseDataManager.GetModelByCode(csContext, CSUserLoginResponse.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, Code);

			// A record that comes back with an empty Id counts as new, the same as no record at
			// all. For example, if Code "R1" is already stored with Id X, the method takes the
			// update path and keeps X whatever Id the caller passes. If "R1" is not stored, it
			// takes the add path.
			var isNewUserLoginResponse = (csUserLoginResponse == null || csUserLoginResponse.Id == Guid.Empty);

			if (isNewUserLoginResponse)
			{
				// GetNew already receives Id and Code, and both are set again further down. The
				// parent model passed in is used only here, so on the update path parentCSModel is
				// ignored.
				csUserLoginResponse = (CSUserLoginResponse)GetNew<CSUserLoginResponse>(csContext, CSUserLoginResponse.DefaultTargetPersistenceCSDatabaseEnum, parentCSModel, existingCSPersistenceConnectionWrappersContainer, id: Id, code: Code); 
			}

			//find the Id for the entities below, for the Codes
			var CSUserLoginRequestId = (CSUserLoginRequestCode == null) ? Guid.Empty : CSUserLoginRequestDataManager.GetModelByCode(csContext, CSUserLoginRequest.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, CSUserLoginRequestCode).Id;
			// Only a null code leaves a link empty (Guid.Empty). A non-null code is always looked
			// up, and the Id of the returned model is used directly.
			var CSDataRegionId = (CSDataRegionCode == null) ? Guid.Empty : CSDataRegionDataManager.GetModelByCode(csContext, CSDataRegion.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, CSDataRegionCode).Id;
			var CSUserId = (CSUserCode == null) ? Guid.Empty : CSUserDataManager.GetModelByCode(csContext, CSUser.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, CSUserCode).Id;

			// The caller's Id is written only to a new record. A record found by Code keeps the Id
			// it had before.
			if (isNewUserLoginResponse) csUserLoginResponse.Id = Id;
			csUserLoginResponse.Code = Code;
			csUserLoginResponse.IntegrationCode = IntegrationCode; 
			csUserLoginResponse.CSUserLoginRequestId = CSUserLoginRequestId; 
			// The PersistenceCSDatabaseEnum argument is only stored on the model. The lookup and
			// the add or update always use
			// CSUserLoginResponse.DefaultTargetPersistenceCSDatabaseEnum.
			csUserLoginResponse.PersistenceCSDatabaseEnum = PersistenceCSDatabaseEnum; 
			csUserLoginResponse.CSDataRegionId = CSDataRegionId; 
			csUserLoginResponse.CSUserId = CSUserId; 
			csUserLoginResponse.IsUserLoginSuccessful = IsUserLoginSuccessful; 
			csUserLoginResponse.LoginMessage = LoginMessage; 
			// Both timestamps come from the caller on both paths, so an update also replaces the
			// stored creation time with the value passed in.
			csUserLoginResponse.CreationDateTimeUTC = CreationDateTimeUTC; 
			csUserLoginResponse.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;

			// This runs after every field is set and before the model is stored, so it sees the
			// final values on both the add and the update path.
			IndicateModification<CSUserLoginResponse>(csContext, existingCSPersistenceConnectionWrappersContainer, csUserLoginResponse);

			if (isNewUserLoginResponse)
			{ 
				// IsNew is cleared only after AddModel returns, so it still reads true while the
				// add runs. After that, the returned model no longer reports itself as new.
				CSUserLoginResponseDataManager.AddModel(csContext, CSUserLoginResponse.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, csUserLoginResponse, createCSDeviceDataRecords); csUserLoginResponse.IsNew = false; 
			}
			else
			{
				// On this path the model is the instance found by Code, now carrying the caller's
				// values in every field except Id.
				CSUserLoginResponseDataManager.UpdateModel(csContext, CSUserLoginResponse.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, csUserLoginResponse, createCSDeviceDataRecords); 
			}

			// The returned instance is the one that was added or updated, not a copy made for the
			// return.
			return csUserLoginResponse;

		}

		/// <summary>
		/// Stores a registration response under Code and links it to a registration request, a
		/// device validation result and the registered user, each found by its Code. It uses the
		/// same add-or-update steps as the login response method.
		/// </summary>
		public ICSUserRegistrationResponse CSUserRegistrationResponse_AddOrUpdate(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, string CSUserRegistrationRequestCode, CSDatabaseEnum PersistenceCSDatabaseEnum, string CSDeviceCSValidationResultCode, string RegistrationCSUserCode, bool IsRegistrationSuccessful, string RegistrationMessage, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICSModel parentCSModel, bool createCSDeviceDataRecords)
		{
			var csUserRegistrationResponse = CSUserRegistrationResponseDataManager.GetModelByCode(csContext, CSUserRegistrationResponse.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, Code);

			// As with login responses, a record that is missing or has an empty Id sends the call
			// down the add path. Any other match is updated in place.
			var isNewRegistrationResponse = (csUserRegistrationResponse == null || csUserRegistrationResponse.Id == Guid.Empty);

			if (isNewRegistrationResponse)
			{
				csUserRegistrationResponse = (CSUserRegistrationResponse)GetNew<CSUserRegistrationResponse>(csContext, CSUserRegistrationResponse.DefaultTargetPersistenceCSDatabaseEnum, parentCSModel, existingCSPersistenceConnectionWrappersContainer, id: Id, code: Code);
			}

			//find the Id for the entities below, for the Codes
			var CSUserRegistrationRequestId = (CSUserRegistrationRequestCode == null) ? Guid.Empty : CSUserRegistrationRequestDataManager.GetModelByCode(csContext, CSUserRegistrationRequest.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, CSUserRegistrationRequestCode).Id; 
			// The device validation result is looked up in the CSValidationResult store, using
			// CSValidationResult's own default database.
			var CSDeviceCSValidationResultId = (CSDeviceCSValidationResultCode == null) ? Guid.Empty : CSValidationResultDataManager.GetModelByCode(csContext, CSValidationResult.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, CSDeviceCSValidationResultCode).Id; 
			// The user code here selects the registered user. A null code stores Guid.Empty in
			// RegistrationCSUserId.
			var RegistrationCSUserId = (RegistrationCSUserCode == null) ? Guid.Empty : CSUserDataManager.GetModelByCode(csContext, CSUser.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, RegistrationCSUserCode).Id;

			// The caller's Id applies only to a new record, not one found by Code.
			if (isNewRegistrationResponse) csUserRegistrationResponse.Id = Id;
			csUserRegistrationResponse.Code = Code;
			csUserRegistrationResponse.IntegrationCode = IntegrationCode; 
			csUserRegistrationResponse.CSUserRegistrationRequestId = CSUserRegistrationRequestId; 
			csUserRegistrationResponse.PersistenceCSDatabaseEnum = PersistenceCSDatabaseEnum; 
			csUserRegistrationResponse.CSDeviceCSValidationResultId = CSDeviceCSValidationResultId; 
			csUserRegistrationResponse.RegistrationCSUserId = RegistrationCSUserId; 
			csUserRegistrationResponse.IsRegistrationSuccessful = IsRegistrationSuccessful; 
			csUserRegistrationResponse.RegistrationMessage = RegistrationMessage; 
			csUserRegistrationResponse.CreationDateTimeUTC = CreationDateTimeUTC; 
			csUserRegistrationResponse.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;

			// This marks the registration response as modified after its fields are copied and
			// before AddModel or UpdateModel is called.
			IndicateModification<CSUserRegistrationResponse>(csContext, existingCSPersistenceConnectionWrappersContainer, csUserRegistrationResponse);

			if (isNewRegistrationResponse)
			{ 
				// AddModel receives createCSDeviceDataRecords unchanged. IsNew is reset only on
				// this add path.
				CSUserRegistrationResponseDataManager.AddModel(csContext, CSUserRegistrationResponse.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, csUserRegistrationResponse, createCSDeviceDataRecords); csUserRegistrationResponse.IsNew = false; 
			}
			else
			{
				CSUserRegistrationResponseDataManager.UpdateModel(csContext, CSUserRegistrationResponse.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, csUserRegistrationResponse, createCSDeviceDataRecords); 
			}

			// The returned model carries the Id it was stored under, which is the caller's Id only
			// when the record was new.
			return csUserRegistrationResponse;

		}

		/// <summary>
		/// Stores a view under Code together with its primary concept, its names and its
		/// initial-view flag. Unlike the other methods, this one resolves a single related code,
		/// and it writes that result to a nullable Id.
		/// </summary>
		public ICSView CSView_AddOrUpdate(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, CSDatabaseEnum PersistenceCSDatabaseEnum, string PrimaryCSConceptCode, string AppViewName, string AppMultipleViewName, bool IsInitialView, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICSModel parentCSModel, bool createCSDeviceDataRecords)
		{
			var csView = CSViewDataManager.GetModelByCode(csContext, CSView.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, Code);

			var isNewCSView = (csView == null || csView.Id == Guid.Empty);

			if (isNewCSView)
			{
				csView = (CSView)GetNew<CSView>(csContext, CSView.DefaultTargetPersistenceCSDatabaseEnum, parentCSModel, existingCSPersistenceConnectionWrappersContainer, id: Id, code: Code);
			}

			//find the Id for the entities below, for the Codes
			var PrimaryCSConceptId = ((PrimaryCSConceptCode == null) ? Guid.Empty : (Guid?)CSConceptDataManager.GetModelByCode(csContext, CSConcept.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, PrimaryCSConceptCode).Id);

			// The Id passed in applies only to a new record, not one found by Code.
			if (isNewCSView) csView.Id = Id;
			csView.Code = Code;
			csView.IntegrationCode = IntegrationCode; 
			csView.PersistenceCSDatabaseEnum = PersistenceCSDatabaseEnum; 
			// PrimaryCSConceptId takes a Guid? value. A null concept code stores Guid.Empty there,
			// not null, because the conditional turns Guid.Empty into a Guid? that has a value.
			csView.PrimaryCSConceptId = PrimaryCSConceptId; 
			csView.AppViewName = AppViewName; 
			csView.AppMultipleViewName = AppMultipleViewName; 
			csView.IsInitialView = IsInitialView; 
			csView.CreationDateTimeUTC = CreationDateTimeUTC; 
			csView.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;

			// As in the other methods, the modification is marked after the fields are copied and
			// before the view is stored.
			IndicateModification<CSView>(csContext, existingCSPersistenceConnectionWrappersContainer, csView);

			if (isNewCSView)
			{ 
				// The add and update paths both pass createCSDeviceDataRecords through unchanged.
				// Only the add path clears IsNew afterwards.
				CSViewDataManager.AddModel(csContext, CSView.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, csView, createCSDeviceDataRecords); csView.IsNew = false; 
			}
			else
			{
				// The update goes to CSView.DefaultTargetPersistenceCSDatabaseEnum even when the
				// PersistenceCSDatabaseEnum argument names another database.
				CSViewDataManager.UpdateModel(csContext, CSView.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, csView, createCSDeviceDataRecords); 
			}

			return csView;

		}

		/// <summary>
		/// Stores a view section under Code and links it to its parent view, its concept and a
		/// filter concept aspect, each found by its Code. The section type enum is stored as given.
		/// </summary>
		public ICSViewSection CSViewSection_AddOrUpdate(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, string CSViewCode, CSDatabaseEnum PersistenceCSDatabaseEnum, CSViewSectionTypeEnum CSViewSectionTypeEnum, string AppViewSectionCSConceptCode, string FilterAppViewSectionCSConceptAspectCode, string AppViewSectionName, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICSModel parentCSModel, bool createCSDeviceDataRecords)
		{
			// A view section is found by its own Code only. CSViewCode does not narrow this
			// search.
			var csViewSection = CSViewSectionDataManager.GetModelByCode(csContext, CSViewSection.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, Code);

			var isNewViewSection = (csViewSection == null || csViewSection.Id == Guid.Empty);

			if (isNewViewSection)
			{
				csViewSection = (CSViewSection)GetNew<CSViewSection>(csContext, CSViewSection.DefaultTargetPersistenceCSDatabaseEnum, parentCSModel, existingCSPersistenceConnectionWrappersContainer, id: Id, code: Code);
			}

			//find the Id for the entities below, for the Codes
			var CSViewId = (CSViewCode == null) ? Guid.Empty : CSViewDataManager.GetModelByCode(csContext, CSView.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, CSViewCode).Id;
			// The parent view is looked up through CSViewDataManager, so a view stored earlier
			// with CSView_AddOrUpdate can be linked here by its Code.
			var AppViewSectionCSConceptId = (AppViewSectionCSConceptCode == null) ? Guid.Empty : CSConceptDataManager.GetModelByCode(csContext, CSConcept.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, AppViewSectionCSConceptCode).Id;
			// This value is the Id of the concept aspect found by the filter code. It goes to
			// FilterAppViewSectionCSConceptAspect, a field whose name has no Id suffix.
			var FilterAppViewSectionCSConceptAspect = (FilterAppViewSectionCSConceptAspectCode == null) ? Guid.Empty : CSConceptAspectDataManager.GetModelByCode(csContext, CSConceptAspect.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, FilterAppViewSectionCSConceptAspectCode).Id;

			// The Id argument is written only on the add path. An update keeps the Id already
			// stored for this Code.
			if (isNewViewSection) csViewSection.Id = Id;
			csViewSection.Code = Code;
			csViewSection.IntegrationCode = IntegrationCode; 
			csViewSection.CSViewId = CSViewId; 
			csViewSection.PersistenceCSDatabaseEnum = PersistenceCSDatabaseEnum; 
			csViewSection.CSViewSectionTypeEnum = CSViewSectionTypeEnum; 
			csViewSection.AppViewSectionCSConceptId = AppViewSectionCSConceptId; 
			// A null filter code leaves Guid.Empty in this field.
			csViewSection.FilterAppViewSectionCSConceptAspect = FilterAppViewSectionCSConceptAspect; 
			csViewSection.AppViewSectionName = AppViewSectionName; 
			csViewSection.CreationDateTimeUTC = CreationDateTimeUTC; 
			csViewSection.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;

			IndicateModification<CSViewSection>(csContext, existingCSPersistenceConnectionWrappersContainer, csViewSection);

			if (isNewViewSection)
			{ 
				// The new section is stored, and IsNew is cleared only once AddModel has finished.
				CSViewSectionDataManager.AddModel(csContext, CSViewSection.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, csViewSection, createCSDeviceDataRecords); csViewSection.IsNew = false; 
			}
			else
			{
				// An existing section keeps its stored Id, and all other fields take the caller's
				// values, including a null name or an empty link.
				CSViewSectionDataManager.UpdateModel(csContext, CSViewSection.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, csViewSection, createCSDeviceDataRecords); 
			}

			// The returned model is the stored instance, whether it was just added or updated.
			return csViewSection;

		}

		/// <summary>
		/// Stores an action entry of a view section under Code. It links the entry to its section,
		/// to the action itself and to a second action named by RestrictForCSActionCode.
		/// </summary>
		public ICSViewSectionCSAction CSViewSectionCSAction_AddOrUpdate(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, string CSViewSectionCode, CSDatabaseEnum PersistenceCSDatabaseEnum, CSActionHorizontalPositionEnum CSActionHorizontalPositionEnum, string CSActionCode, string RestrictForCSActionCode, string OverridedCSActionName, int AppViewSectionCSActionOrder, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICSModel parentCSModel, bool createCSDeviceDataRecords)
		{
			var csViewSectionCSAction = CSViewSectionCSActionDataManager.GetModelByCode(csContext, CSViewSectionCSAction.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, Code);

			var isNewViewSectionCSAction = (csViewSectionCSAction == null || csViewSectionCSAction.Id == Guid.Empty);

			if (isNewViewSectionCSAction)
			{
				csViewSectionCSAction = (CSViewSectionCSAction)GetNew<CSViewSectionCSAction>(csContext, CSViewSectionCSAction.DefaultTargetPersistenceCSDatabaseEnum, parentCSModel, existingCSPersistenceConnectionWrappersContainer, id: Id, code: Code);
			}

			//find the Id for the entities below, for the Codes
			var CSViewSectionId = (CSViewSectionCode == null) ? Guid.Empty : CSViewSectionDataManager.GetModelByCode(csContext, CSViewSection.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, CSViewSectionCode).Id;
			// Both action links are looked up through CSActionDataManager, once for each code. The
			// two codes may be equal, and then both fields hold the same Id.
			var CSActionId = (CSActionCode == null) ? Guid.Empty : CSActionDataManager.GetModelByCode(csContext, CSAction.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, CSActionCode).Id;
			// A null restrict code stores Guid.Empty in RestrictForCSActionId. It does not stop
			// CSActionId from being set.
			var RestrictForCSActionId = (RestrictForCSActionCode == null) ? Guid.Empty : CSActionDataManager.GetModelByCode(csContext, CSAction.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, RestrictForCSActionCode).Id;

			// The caller's Id applies only to a new entry. A match on Code keeps the entry's
			// existing Id.
			if (isNewViewSectionCSAction) csViewSectionCSAction.Id = Id;
			csViewSectionCSAction.Code = Code;
			csViewSectionCSAction.IntegrationCode = IntegrationCode; 
			csViewSectionCSAction.CSViewSectionId = CSViewSectionId; 
			csViewSectionCSAction.PersistenceCSDatabaseEnum = PersistenceCSDatabaseEnum; 
			csViewSectionCSAction.CSActionHorizontalPositionEnum = CSActionHorizontalPositionEnum; 
			csViewSectionCSAction.CSActionId = CSActionId; 
			csViewSectionCSAction.RestrictForCSActionId = RestrictForCSActionId; 
			csViewSectionCSAction.OverridedCSActionName = OverridedCSActionName; 
			// The order value is stored exactly as passed. No check on its range or for duplicates
			// against other entries is made here.
			csViewSectionCSAction.AppViewSectionCSActionOrder = AppViewSectionCSActionOrder; 
			csViewSectionCSAction.CreationDateTimeUTC = CreationDateTimeUTC; 
			csViewSectionCSAction.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;

			// The entry is marked as modified after every field, including the position enum and
			// the order, has its final value.
			IndicateModification<CSViewSectionCSAction>(csContext, existingCSPersistenceConnectionWrappersContainer, csViewSectionCSAction);

			if (isNewViewSectionCSAction)
			{ 
				// IsNew is set to false only after AddModel returns.
				CSViewSectionCSActionDataManager.AddModel(csContext, CSViewSectionCSAction.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, csViewSectionCSAction, createCSDeviceDataRecords); csViewSectionCSAction.IsNew = false; 
			}
			else
			{
				// On an update, the found entry is passed back with its original Id and every
				// other field replaced.
				CSViewSectionCSActionDataManager.UpdateModel(csContext, CSViewSectionCSAction.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, csViewSectionCSAction, createCSDeviceDataRecords); 
			}

			return csViewSectionCSAction;

		}

		/// <summary>
		/// Stores a concept aspect shown in a view section, together with its order, under Code. It
		/// links the aspect to its section and to the concept aspect, each found by its Code.
		/// </summary>
		public ICSViewSectionAspect CSViewSectionAspect_AddOrUpdate(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, string CSViewSectionCode, CSDatabaseEnum PersistenceCSDatabaseEnum, string AppViewSectionCSConceptAspectCode, int AppViewSectionAspectOrder, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, ICSModel parentCSModel, bool createCSDeviceDataRecords)
		{
			var csViewSectionAspect = CSViewSectionAspectDataManager.GetModelByCode(csContext, CSViewSectionAspect.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, Code);

			var isNewViewSectionAspect = (csViewSectionAspect == null || csViewSectionAspect.Id == Guid.Empty);

			if (isNewViewSectionAspect)
			{
				csViewSectionAspect = (CSViewSectionAspect)GetNew<CSViewSectionAspect>(csContext, CSViewSectionAspect.DefaultTargetPersistenceCSDatabaseEnum, parentCSModel, existingCSPersistenceConnectionWrappersContainer, id: Id, code: Code);
			}

			//find the Id for the entities below, for the Codes
			var CSViewSectionId = (CSViewSectionCode == null) ? Guid.Empty : CSViewSectionDataManager.GetModelByCode(csContext, CSViewSection.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, CSViewSectionCode).Id;

			// The concept aspect comes from the same CSConceptAspect store that view sections use
			// for their filter aspect.
			var AppViewSectionCSConceptAspectId = (AppViewSectionCSConceptAspectCode == null) ? Guid.Empty : CSConceptAspectDataManager.GetModelByCode(csContext, CSConceptAspect.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, AppViewSectionCSConceptAspectCode).Id;

			// The caller's Id is assigned only when the section aspect is new.
			if (isNewViewSectionAspect) csViewSectionAspect.Id = Id;
			csViewSectionAspect.Code = Code;
			csViewSectionAspect.IntegrationCode = IntegrationCode; 
			csViewSectionAspect.CSViewSectionId = CSViewSectionId; 
			csViewSectionAspect.PersistenceCSDatabaseEnum = PersistenceCSDatabaseEnum; 
			csViewSectionAspect.AppViewSectionCSConceptAspectId = AppViewSectionCSConceptAspectId; 
			// The aspect order is stored exactly as given, with no bounds or uniqueness check
			// here.
			csViewSectionAspect.AppViewSectionAspectOrder = AppViewSectionAspectOrder; 
			csViewSectionAspect.CreationDateTimeUTC = CreationDateTimeUTC; 
			csViewSectionAspect.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC;

			IndicateModification<CSViewSectionAspect>(csContext, existingCSPersistenceConnectionWrappersContainer, csViewSectionAspect);

			if (isNewViewSectionAspect)
			{ 
				// The add path stores the aspect and then clears IsNew on the returned model.
				CSViewSectionAspectDataManager.AddModel(csContext, CSViewSectionAspect.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, csViewSectionAspect, createCSDeviceDataRecords); csViewSectionAspect.IsNew = false; 
			}
			else
			{
				// An existing aspect is updated in the default CSViewSectionAspect database and
				// keeps its stored Id.
				CSViewSectionAspectDataManager.UpdateModel(csContext, CSViewSectionAspect.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, csViewSectionAspect, createCSDeviceDataRecords); 
			}

			return csViewSectionAspect;

		}

		/// <summary>
		/// Stores a workspace under Code and links it to a data region and an admin user, each
		/// found by its Code. It also stores the default-for-region, active and IsPartOfCS flags as
		/// given.
		/// </summary>
		public ICSWorkspace CSWorkspace_AddOrUpdate(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, Guid Id, string Code, string IntegrationCode, CSDatabaseEnum PersistenceCSDatabaseEnum, string CSDataRegionCode, string WorkspaceName, string WorkspaceAdminCSUserCode, bool IsDefaultForDataRegion, bool IsActive, DateTime CreationDateTimeUTC, DateTime LastModifiedDateTimeUTC, bool IsPartOfCS, ICSModel parentCSModel, bool createCSDeviceDataRecords)
		{
			// The workspace is matched on Code alone. The data region code does not narrow this
			// lookup.
			var csWorkspace = CSWorkspaceDataManager.GetModelByCode(csContext, CSWorkspace.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, Code);

			var isNewWorkspace = (csWorkspace == null || csWorkspace.Id == Guid.Empty);

			if (isNewWorkspace)
			{
				csWorkspace = (CSWorkspace)GetNew<CSWorkspace>(csContext, CSWorkspace.DefaultTargetPersistenceCSDatabaseEnum, parentCSModel, existingCSPersistenceConnectionWrappersContainer, id: Id, code: Code);
			}

			//find the Id for the entities below, for the Codes
			var CSDataRegionId = (CSDataRegionCode == null) ? Guid.Empty : CSDataRegionDataManager.GetModelByCode(csContext, CSDataRegion.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, CSDataRegionCode).Id;
			// The admin user is looked up in the same CSUser store that login responses use. A
			// null admin code stores Guid.Empty.
			var WorkspaceAdminCSUserId = (WorkspaceAdminCSUserCode == null) ? Guid.Empty : CSUserDataManager.GetModelByCode(csContext, CSUser.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, WorkspaceAdminCSUserCode).Id;
			
			// The caller's Id applies only to a new workspace. A workspace found by Code keeps the
			// Id it already has.
			if (isNewWorkspace) csWorkspace.Id = Id;
			csWorkspace.Code = Code;
			csWorkspace.IntegrationCode = IntegrationCode; 
			csWorkspace.PersistenceCSDatabaseEnum = PersistenceCSDatabaseEnum; 
			csWorkspace.CSDataRegionId = CSDataRegionId; 
			csWorkspace.WorkspaceName = WorkspaceName; 
			csWorkspace.WorkspaceAdminCSUserId = WorkspaceAdminCSUserId; 
			// IsDefaultForDataRegion is stored only on this workspace. Nothing here changes the
			// flag on other workspaces in the same region.
			csWorkspace.IsDefaultForDataRegion = IsDefaultForDataRegion; 
			csWorkspace.IsActive = IsActive; 
			csWorkspace.CreationDateTimeUTC = CreationDateTimeUTC; 
			csWorkspace.LastModifiedDateTimeUTC = LastModifiedDateTimeUTC; 
			// IsPartOfCS is the last field set, so it is already on the model when
			// IndicateModification runs.
			csWorkspace.IsPartOfCS = IsPartOfCS;

			IndicateModification<CSWorkspace>(csContext, existingCSPersistenceConnectionWrappersContainer, csWorkspace);

			if (isNewWorkspace)
			{ 
				// The new workspace is stored, and IsNew is cleared only after the add completes.
				CSWorkspaceDataManager.AddModel(csContext, CSWorkspace.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, csWorkspace, createCSDeviceDataRecords); csWorkspace.IsNew = false; 
			}
			else
			{
				// On an update, every field except Id, including both timestamps and the flags,
				// takes the caller's value.
				CSWorkspaceDataManager.UpdateModel(csContext, CSWorkspace.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, csWorkspace, createCSDeviceDataRecords); 
			}

			// The returned model carries the stored Id. For an existing workspace, that Id may
			// differ from the Id argument.
			return csWorkspace;

		}
	}
}
