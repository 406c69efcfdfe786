using talretra.cs.core.net.Attributes;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Extensions;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models.Helper;
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using Newtonsoft.Json;
using static talretra.cs.core.net.Enums.CsEnums;
using System.Net.Http;
using System.Net.Http.Headers; 
using Newtonsoft.Json.Serialization;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Helpers;

using Newtonsoft.Json.Linq;

namespace talretra.cs.core.net.Models
{
	/// <summary>
	/// A view of an application.
	/// </summary>
    public class CsView : CsModelBaseT<CsView>, ICsView
    {
		//BEGIN - Overrides
		
        /// <param name="csContext"><see cref="ICsContext"/></param>
        /// <param name="existingCsPersistenceConnectionWrappersContainer"><see cref="ICsPersistenceConnectionWrappersContainer"/></param>
        public async override Task ApplyCustomDefaultsAsync(ICsContext csContext
			, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer
			, ICsModel parentCsModel = null)
		{
			// Only the base defaults apply. A view has no parent model and no view-specific
			// defaults.
			await base.ApplyCustomDefaultsAsync(csContext
				, existingCsPersistenceConnectionWrappersContainer
				, parentCsModel);
		}
			
		
        /// <summary>
        /// Gets the ui list name. This will be used by the select control on the front end where we need a unified method to call;
        /// in the base class this is null, but can be overriden to add the desired expression
        /// </summary>
        /// <param name="csContext"><see cref="ICsContext"/></param>
        /// <param name="existingCsPersistenceConnectionWrappersContainer"><see cref="ICsPersistenceConnectionWrappersContainer"/></param>
        public async override Task<string> GetUiListNameAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
		{
			// A view is listed by AppViewName, which stays null until it is set.
			return AppViewName;
		}		
		
		/// <summary>
		/// Adds two single-column ascending indexes to whatever the base class already defines, so
		/// the base indexes are kept and come first.
		/// </summary>
		public async override Task<List<CsModelIndex>> GetCsModelIndexsAsync()
		{			
			List<CsModelIndex> ret = await base.GetCsModelIndexsAsync();

			List<CsConceptAspectIndex> conceptAspectIndexIx1;
			
			conceptAspectIndexIx1 = new List<CsConceptAspectIndex>();
			// Index on AppViewName, the value GetUiListNameAsync returns. Each index has its own
			// fixed Guid literal, and the two literals here must stay different.
			conceptAspectIndexIx1.Add(new CsConceptAspectIndex() { AspectName = "AppViewName", IsAscending = true });
			// The index identity comes from the Guid literal, not from the aspect name, so
			// renaming the property alone leaves the same index.
			ret.Add(CsModelIndexHelper.SharedInstance.GetCsModelIndex(new Guid("C006E2AC-BBEF-4B4D-830B-AAC4EEFCBB2F"), false, conceptAspectIndexIx1, false, null, null,"ix"));
			
			List<CsConceptAspectIndex> conceptAspectIndexIx2;
			
			conceptAspectIndexIx2 = new List<CsConceptAspectIndex>();
			// Second index, on AppMultipleViewName. It is built the same way as the first, with
			// its own Guid.
			conceptAspectIndexIx2.Add(new CsConceptAspectIndex() { AspectName = "AppMultipleViewName", IsAscending = true });
			ret.Add(CsModelIndexHelper.SharedInstance.GetCsModelIndex(new Guid("33CF32FE-FCED-4820-BCC3-027226581ECB"), false, conceptAspectIndexIx2, false, null, null,"ix"));
						
			return ret;
		}

		
		//END - Overrides		
		public static CsDatabaseEnum StaticDefaultTargetPersistenceCsDatabaseEnum { get { return CsDatabaseEnum.Cs; }}
		
		// BEGIN: Properties region		
		// INFO: Do NOT auto-generate! This is intentionally manually written, please do not regenerate this property.
		System.Nullable<Guid> _PrimaryCsConceptId = null; // the backing property
		/// <summary>
		/// Primary concept that describes the main information handled by this view; used to determine what data to show and which UI Configuration the view should use to show the data relevant for this view.
		/// </summary>
		public System.Nullable<Guid> PrimaryCsConceptId
		{
			get 
			{
				return _PrimaryCsConceptId; 
			}
			
			set 
			{
				SetProperty(ref _PrimaryCsConceptId, value);
			}
		}
		
		// INFO: Do NOT auto-generate! This is intentionally manually written, please do not regenerate this property.
		string _AppNavigationName = null; // the backing property
		/// <summary>
		/// Name used for navigating to this view (used for final resolution where the Front End may either discover this name and use it for navigation or when the user is copy-pasting a link for this view and the route needs to be appropriate): null for not being able to navigate (defined only for application group views)
		/// </summary>
		public string AppNavigationName
		{
			get 
			{
				return _AppNavigationName; 
			}
			
			set 
			{
				SetProperty(ref _AppNavigationName, value);
			}
		}
		
		// INFO: Do NOT auto-generate! This is intentionally manually written, please do not regenerate this property.
		string _AppViewName = null; // the backing property
		/// <summary>
		/// In addition to the Name, this property specifies the UI Configuration name
		/// </summary>
		public string AppViewName
		{
			get 
			{
				return _AppViewName; 
			}
			
			set 
			{
				SetProperty(ref _AppViewName, value);
			}
		}
		
		// INFO: Do NOT auto-generate! This is intentionally manually written, please do not regenerate this property.
		string _AppMultipleViewName = null; // the backing property
		/// <summary>
		/// UiMultipleAppViewName for multiple items Views
		/// </summary>
		public string AppMultipleViewName
		{
			get 
			{
				return _AppMultipleViewName; 
			}
			
			set 
			{
				SetProperty(ref _AppMultipleViewName, value);
			}
		}
		
		// INFO: Do NOT auto-generate! This is intentionally manually written, please do not regenerate this property.
		bool _IsInitialView = false; // the backing property
		/// <summary>
		/// If this property is true, this view is/was the initial view that was loaded when the application started
		/// </summary>
		public bool IsInitialView
		{
			get 
			{
				return _IsInitialView; 
			}
			
			set 
			{
				SetProperty(ref _IsInitialView, value);
			}
		}
		CsEnums.CsUiMaxWidthEnum _CsUiMaxWidthEnum;
		public CsEnums.CsUiMaxWidthEnum CsUiMaxWidthEnum { get { return _CsUiMaxWidthEnum; } set { SetProperty(ref _CsUiMaxWidthEnum, value); } }
		bool _IsPreGeneratedView;
		public bool IsPreGeneratedView { get { return _IsPreGeneratedView; } set { SetProperty(ref _IsPreGeneratedView, value); } }
		bool _IsDynamicView;
		public bool IsDynamicView { get { return _IsDynamicView; } set { SetProperty(ref _IsDynamicView, value); } }
		bool _IsPostLoginView;
		public bool IsPostLoginView { get { return _IsPostLoginView; } set { SetProperty(ref _IsPostLoginView, value); } }
		bool _IsAppBarAvailable;
		public bool IsAppBarAvailable { get { return _IsAppBarAvailable; } set { SetProperty(ref _IsAppBarAvailable, value); } }
		bool _IsAppMenuAvailable;
		public bool IsAppMenuAvailable { get { return _IsAppMenuAvailable; } set { SetProperty(ref _IsAppMenuAvailable, value); } }
		bool _IsLoginRequiredToAccess;
		public bool IsLoginRequiredToAccess { get { return _IsLoginRequiredToAccess; } set { SetProperty(ref _IsLoginRequiredToAccess, value); } }
		bool _IsActive;
		public bool IsActive { get { return _IsActive; } set { SetProperty(ref _IsActive, value); } }
		string _AppViewBackgroundImageUrl;
		public string AppViewBackgroundImageUrl { get { return _AppViewBackgroundImageUrl; } set { SetProperty(ref _AppViewBackgroundImageUrl, value); } }
		
		// END: Properties region

	//BEGIN - ForeignKey Selected Model Instances
	ICsConcept _Selected_PrimaryCsConceptId_CsConcept = null;
	[Newtonsoft.Json.JsonIgnore, Attributes.ServerIgnoreForPersistence, Attributes.ClientIgnoreForPersistence]
	public CsConcept Selected_PrimaryCsConceptId_CsConcept { get => _Selected_PrimaryCsConceptId_CsConcept as CsConcept; set => _Selected_PrimaryCsConceptId_CsConcept = value; }
	public async Task<ICsConcept> Selected_PrimaryCsConceptId_CsConceptAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
	{
		// The cached concept is passed back with the current PrimaryCsConceptId, and the field is
		// replaced by whatever the helper returns. The cache is refreshed only when this method is
		// called, not when PrimaryCsConceptId is set.
		_Selected_PrimaryCsConceptId_CsConcept = (ICsConcept)await csContext.CsModelHelper.UpdateSelectedPropertyAsync<CsConcept>(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, _Selected_PrimaryCsConceptId_CsConcept, PrimaryCsConceptId);
		return _Selected_PrimaryCsConceptId_CsConcept;	
	} 
		
		
	//END - ForeignKey Selected Model Instances
	
	/// <summary>
	/// Gets the default TargetPersistenceCsDatabaseEnum for this type of model.
	/// </summary>
	public override CsDatabaseEnum GetDefaultTargetPersistenceCsDatabaseEnum()
	{
		// If this instance also implements ICsDeviceDataSyncRecord, its own TargetCsDatabaseEnum
		// wins. Otherwise the static default, CsDatabaseEnum.Cs, applies.
		ICsDeviceDataSyncRecord thisAsICsDeviceDataSyncRecord = this as ICsDeviceDataSyncRecord;
		
		if(thisAsICsDeviceDataSyncRecord == null)
		{
			return StaticDefaultTargetPersistenceCsDatabaseEnum;
		}
		
		return thisAsICsDeviceDataSyncRecord.TargetCsDatabaseEnum;
	}

	

	/// <summary>
	/// A view of an application.
	/// </summary>
	public CsView()
	{
	}
	
	
	/// <summary>
	/// For each of the expected properties in the CsDataImportTableRow instance, assigns a value to the property unless that property has CsModelSchemaPropertyAttribute against it instructing specific import behaviour
	/// </summary>
	/// <param name="csContext"><see cref="ICsContext"/></param>
	/// <param name="existingCsPersistenceConnectionWrappersContainer"><see cref="ICsPersistenceConnectionWrappersContainer"/></param>
	/// <param name="csDataImportTableRow"><see cref="CsDataImportTableRow"/></param>
    public async override Task PopulateFromCsDataImportTableRowAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, CsDataImportTableRow csDataImportTableRow)
	{
		// These are the fallbacks for columns the row does not contain. Ids become Guid.Empty,
		// strings become empty, dates become DateTime.MinValue, and the flag becomes false.
		Guid localId = Guid.Empty;
		string localCode = string.Empty;
		string localIntegrationCode = string.Empty;
		string localCsConceptCode = string.Empty;
		CsDatabaseEnum localPersistenceCsDatabaseEnum = CsDatabaseEnum.Empty;
		// This one starts as null, so a row without a PrimaryCsConceptCode column skips the
		// concept lookup.
		string localPrimaryCsConceptCode = null;
		string localAppNavigationName = string.Empty;
		string localAppViewName = string.Empty;
		string localAppMultipleViewName = string.Empty;
		bool localIsInitialView = false;
		DateTime localCreationDateTimeUTC = DateTime.MinValue;
		DateTime localLastModifiedDateTimeUTC = DateTime.MinValue;

		// Fields are matched by exact, case-sensitive name, and unknown names are ignored. If a
		// name appears twice, the later field's value is the one kept.
		foreach(CsDataImportTableRowField csDataImportTableRowField in csDataImportTableRow.Fields)
		{
			switch(csDataImportTableRowField.FieldNameAsString)
			{
				case "Id":
					// The casts unbox the converted value, so GetValueTyped must return a boxed
					// value of exactly that type. A null for Guid, bool, DateTime or the enum
					// throws.
					localId = (Guid)csDataImportTableRowField.GetValueTyped(csContext,true,"Guid");
					break;
				case "Code":
					localCode = (string)csDataImportTableRowField.GetValueTyped(csContext,true,"string");
					break;
				case "IntegrationCode":
					localIntegrationCode = (string)csDataImportTableRowField.GetValueTyped(csContext,true,"string");
					break;
				case "CsConceptCode":
					localCsConceptCode = (string)csDataImportTableRowField.GetValueTyped(csContext,true,"string");
					break;
				case "PersistenceCsDatabaseEnum":
					localPersistenceCsDatabaseEnum = (CsDatabaseEnum)csDataImportTableRowField.GetValueTyped(csContext,true,"CsDatabaseEnum");
					break;
				case "PrimaryCsConceptCode":
					localPrimaryCsConceptCode = (string)csDataImportTableRowField.GetValueTyped(csContext,true,"string");
					break;
				case "AppNavigationName":
					localAppNavigationName = (string)csDataImportTableRowField.GetValueTyped(csContext,true,"string");
					break;
				case "AppViewName":
					localAppViewName = (string)csDataImportTableRowField.GetValueTyped(csContext,true,"string");
					break;
				case "AppMultipleViewName":
					localAppMultipleViewName = (string)csDataImportTableRowField.GetValueTyped(csContext,true,"string");
					break;
				case "IsInitialView":
					localIsInitialView = (bool)csDataImportTableRowField.GetValueTyped(csContext,true,"bool");
					break;
				case "CreationDateTimeUTC":
					localCreationDateTimeUTC = (DateTime)csDataImportTableRowField.GetValueTyped(csContext,true,"DateTime");
					break;
				case "LastModifiedDateTimeUTC":
					localLastModifiedDateTimeUTC = (DateTime)csDataImportTableRowField.GetValueTyped(csContext,true,"DateTime");
					break;

			}
		} // END - foreach(CsDataImportTableRowField csDataImportTableRowField in csDataImportTableRow.Fields)
		
		//BEGIN - For missing foreign keys
		Guid localCsConceptId = !string.IsNullOrEmpty(localCsConceptCode) ? (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext,CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum,existingCsPersistenceConnectionWrappersContainer,localCsConceptCode)).Id : Guid.Empty;
		// When no code was read, PrimaryCsConceptId becomes Guid.Empty, not null, even though the
		// property is nullable.
		Guid localPrimaryCsConceptId = !string.IsNullOrEmpty(localPrimaryCsConceptCode) ? (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext,CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum,existingCsPersistenceConnectionWrappersContainer,localPrimaryCsConceptCode)).Id : Guid.Empty; 
		//END - For missing foreign keys

		//BEGIN - Assign to model's properties
		Id = localId;
		// Properties are assigned only after every field has converted and every lookup has
		// succeeded. A failure earlier leaves this instance unchanged.
		Code = localCode;
		IntegrationCode = localIntegrationCode;
		CsConceptId = localCsConceptId;
		PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
		PrimaryCsConceptId = localPrimaryCsConceptId;
		AppNavigationName = localAppNavigationName;
		AppViewName = localAppViewName;
		AppMultipleViewName = localAppMultipleViewName;
		IsInitialView = localIsInitialView;
		CreationDateTimeUTC = localCreationDateTimeUTC;
		LastModifiedDateTimeUTC = localLastModifiedDateTimeUTC;
		//END - Assign to model's properties
			
		await csContext.CsModelHelper.IndicateModificationAsync(csContext, existingCsPersistenceConnectionWrappersContainer, this);
    }
	/// <summary>
	/// Populates the current instance with the given values
	/// </summary>
	/// <param name="csContext"><see cref="ICsContext"/>.</param>
    /// <param name="existingCsPersistenceConnectionWrappersContainer"><see cref="ICsPersistenceConnectionWrappersContainer"/>.</param> 
	/// <param name="utcNow">The date time to be used for storing the creation and last modified properties.</param>
	/// <param name="IdAsString">The value that needs to be parsed and converted to Guid for Id.</param>
	/// <param name="CodeAsString">The value that needs to be parsed and converted to string for Code.</param>
	/// <param name="IntegrationCodeAsString">The value that needs to be parsed and converted to string for IntegrationCode.</param>
	/// <param name="CsConceptCodeAsString">The value that needs to be parsed and converted to string for CsConceptCode.</param>
	/// <param name="PersistenceCsDatabaseEnumAsString">The value that needs to be parsed and converted to CsDatabaseEnum for PersistenceCsDatabaseEnum.</param>
	/// <param name="PrimaryCsConceptCodeAsString">The value that needs to be parsed and converted to string for PrimaryCsConceptCode.</param>
	/// <param name="AppNavigationNameAsString">The value that needs to be parsed and converted to string for AppNavigationName.</param>
	/// <param name="AppViewNameAsString">The value that needs to be parsed and converted to string for AppViewName.</param>
	/// <param name="AppMultipleViewNameAsString">The value that needs to be parsed and converted to string for AppMultipleViewName.</param>
	/// <param name="IsInitialViewAsString">The value that needs to be parsed and converted to bool for IsInitialView.</param>
	/// <param name="CreationDateTimeUTCAsString">The value that needs to be parsed and converted to DateTime for CreationDateTimeUTC.</param>
	/// <param name="LastModifiedDateTimeUTCAsString">The value that needs to be parsed and converted to DateTime for LastModifiedDateTimeUTC.</param> 
	
	/// <remarks>Other properties that are not included have their default value (likely set by this class's constructor and any further initializations done in ApplyCustomDefaults).</remarks>
    public async Task PopulateFromStringValuesAsync(ICsContext csContext
		, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer
		, DateTime utcNow
		, string IsNewAsString
		, string IdAsString=""
		, string CodeAsString=""
		, string IntegrationCodeAsString=""
		, string CsConceptCodeAsString=""
		, string PersistenceCsDatabaseEnumAsString=""
		, string PrimaryCsConceptCodeAsString=""
		, string AppNavigationNameAsString=""
		, string AppViewNameAsString=""
		, string AppMultipleViewNameAsString=""
		, string IsInitialViewAsString=""
		, string CreationDateTimeUTCAsString=""
		, string LastModifiedDateTimeUTCAsString="")
    {
		Guid localId = Guid.Empty;
		string localCode = string.Empty;
		string localIntegrationCode = string.Empty;
		string localCsConceptCode = string.Empty;
		CsDatabaseEnum localPersistenceCsDatabaseEnum = CsDatabaseEnum.Empty;
		string localAppNavigationName = string.Empty;
		string localAppViewName = string.Empty;
		string localAppMultipleViewName = string.Empty;
		bool localIsInitialView = false;
		DateTime localCreationDateTimeUTC = DateTime.MinValue;
		DateTime localLastModifiedDateTimeUTC = DateTime.MinValue;
				
		// Every value is converted before any concept lookup. A parameter left at its default
		// still goes through GetValueTyped.
		localId = (Guid)csContext.CsModelHelper.GetValueTyped(csContext,true,"Guid",IdAsString);
		localCode = (string)csContext.CsModelHelper.GetValueTyped(csContext,true,"string",CodeAsString);
		localIntegrationCode = (string)csContext.CsModelHelper.GetValueTyped(csContext,true,"string",IntegrationCodeAsString);
		localCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(csContext,true,"string",CsConceptCodeAsString);
		localPersistenceCsDatabaseEnum = (CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext,true,"CsDatabaseEnum",PersistenceCsDatabaseEnumAsString);
		// Unlike the import path, this code comes from a parameter, which defaults to an empty
		// string. A null or empty code skips the lookup and PrimaryCsConceptId becomes
		// Guid.Empty.
		string localPrimaryCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(csContext,true,"string",PrimaryCsConceptCodeAsString);
		localAppNavigationName = (string)csContext.CsModelHelper.GetValueTyped(csContext,true,"string",AppNavigationNameAsString);
		localAppViewName = (string)csContext.CsModelHelper.GetValueTyped(csContext,true,"string",AppViewNameAsString);
		localAppMultipleViewName = (string)csContext.CsModelHelper.GetValueTyped(csContext,true,"string",AppMultipleViewNameAsString);
		localIsInitialView = (bool)csContext.CsModelHelper.GetValueTyped(csContext,true,"bool",IsInitialViewAsString);
		localCreationDateTimeUTC = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext,true,"DateTime",CreationDateTimeUTCAsString);
		localLastModifiedDateTimeUTC = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext,true,"DateTime",LastModifiedDateTimeUTCAsString);		

		//BEGIN - For missing foreign keys
		Guid localCsConceptId = !string.IsNullOrEmpty(localCsConceptCode) ? (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext,CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum,existingCsPersistenceConnectionWrappersContainer,localCsConceptCode)).Id : Guid.Empty;
		Guid localPrimaryCsConceptId = !string.IsNullOrEmpty(localPrimaryCsConceptCode) ? (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext,CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum,existingCsPersistenceConnectionWrappersContainer,localPrimaryCsConceptCode)).Id : Guid.Empty; 
		//END - For missing foreign keys

		//BEGIN - Assign to model's properties
		Id = localId;
		// Assignment follows the same order as the import path, all at once after conversion and
		// lookups.
		Code = localCode;
		IntegrationCode = localIntegrationCode;
		CsConceptId = localCsConceptId;
		PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
		PrimaryCsConceptId = localPrimaryCsConceptId;
		AppNavigationName = localAppNavigationName;
		AppViewName = localAppViewName;
		AppMultipleViewName = localAppMultipleViewName;
		IsInitialView = localIsInitialView;
		CreationDateTimeUTC = localCreationDateTimeUTC;
		LastModifiedDateTimeUTC = localLastModifiedDateTimeUTC;
		//END - Assign to model's properties
			
		await csContext.CsModelHelper.IndicateModificationAsync(csContext, existingCsPersistenceConnectionWrappersContainer, this);
    }
	}
}
