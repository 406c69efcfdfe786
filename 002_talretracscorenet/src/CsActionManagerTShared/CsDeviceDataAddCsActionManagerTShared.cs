using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Models.Helper;
using talretra.cs.core.net.Types;
using System;
using System.Linq;
using System.Threading.Tasks;

using talretra.cs.core.net.Enums;
using System;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Converters;

namespace talretra.cs.core.net.CsActionManagerTShared;
    public class CsDeviceDataAddCsActionManagerTShared : CsActionManagerTSharedBase<CsDeviceDataAdd>
    {
		#region Cs Action Manager Public Members

		public override Task<string> GetUiListNameAsync(ICsContext csContext, ICsModel csModel)
		{
			// The record's Id is the name it is listed under in the UI.
			return Task.FromResult( ((CsDeviceDataAdd)csModel).Id.ToString() );
		}
		#endregion Cs Action Manager Public Members



		#region CUSTOM CODE GENERATED...DON'T EDIT!

		protected ICsDeviceDataAddCsActionManagerT CastCsActionManagerT 
		{
			get
			{
				return (ICsDeviceDataAddCsActionManagerT )this.CsActionManager;
			}
		}

		#region Constructor

		/// <summary>
		/// Constructor for CsDeviceDataAddCsActionManagerTShared that is child of CsActionManagerTSharedBase
		/// </summary>
		/// <param name="csActionManager">CsActionManager of the CsActionManagerTSharedBase instance that this CsActionManagerTSharedBase instance is dependent on.</param>
		public CsDeviceDataAddCsActionManagerTShared(ICsActionManager csActionManager) : base(csActionManager)
		{
		}

		#endregion
		/// <summary>
		/// Get a new, non-exiting instance of T (init happens within this method).  This specific method is different
		/// from other aspect specific methods that are meant to be helper functions to build up a csModel.AddModelAsync
		/// model.  This method handles the csModel.AddModelAsync model as well as the aspects linked to the add model.
		/// </summary>
		/// <param name="csContext"></param>
		/// <param name="AddedId">Scruture for this ModelClass to master/persist data undefined as of yet.</param>
		/// <param name="AddedCsConceptId">Scruture for this ModelClass to master/persist data undefined as of yet.</param>
		/// <param name="AddedJSON">Scruture for this ModelClass to master/persist data undefined as of yet.</param>
		/// <param name="Code">Human searchable code.</param>
		/// <param name="CsConceptId">Required (only for built in Model).  This is the parent CsConceptId</param>
		/// <param name="CsDeviceId"></param>
		/// <param name="FilterCsWksId">A positive, non-zero number that indicates that this particular list when created was filtered by the CsWks.Id=this.Value and with additional filters indicated in the other Filter*CsId properties.</param>
		/// <param name="FilterCsUserId">A positive, non-zero number that indicates that this particular list when created was filtered by the CsUser.Id=this.Value and with additional filters indicated in the other Filter*CsId properties.</param>
		/// <param name="Id">Required (only for built in Model).  This is the Id of the built in ModelType that is representing the ModelClass designated by CsConceptId.  Tip!  See the ModelClass named CsConcept for an example and its corresponding built in Model named CsModelRepoConcept.cs</param>
		/// <param name="IntegrationCode">A searchable string that denotes where this data originated from.</param>
		/// <param name="PersistenceCsDatabaseEnum"></param>
		/// <param name="TargetCsDatabaseEnum"></param>
		/// <param name="IsSyncApplied">true when done or false if there is no sync request. When true, all device specific or user specific data will be entractable into a portable file format.</param>
		/// <param name="CreationDateTimeUtc"></param>
		/// <param name="LastModifiedDateTimeUtc"></param>
		/// <returns>T instance</returns>
		public async Task<CsDeviceDataAdd> GetNewTAsync(ICsContext csContext, ICsModel parentCsModel, Boolean createCsDeviceDataRecords, DateTime? utcNow, 
					Guid AddedId
					,Guid AddedCsConceptId
					,CsLongString AddedJSON
					,CsLongString Code = default 
					,CsLongString IntegrationCode = default 
					,Guid? Id = default 
					,Guid? CsConceptId = default 
					,CsEnums.CsDatabaseEnum? PersistenceCsDatabaseEnum = default 
					,CsEnums.CsDatabaseEnum? TargetCsDatabaseEnum = default 
					,Guid? CsDeviceId = default 
					,Guid? FilterCsWksId = default 
					,Guid? FilterCsUserId = default 
					,Boolean? IsSyncApplied = default 
					,DateTime? CreationDateTimeUtc = default 
					,DateTime? LastModifiedDateTimeUtc = default 
								)
		{
			// The new record is created with the default target database, the parent, Id and Code.
			// The values passed in are then copied over it.
			var csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext, CsDeviceDataAdd.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, Id, Code, utcNow);
			csModel.AddedId = AddedId;
			csModel.AddedCsConceptId = AddedCsConceptId;
			csModel.AddedJSON = AddedJSON;
			// Omitted optional values fall back to empty strings, Guid.Empty, the enum's default,
			// false and DateTime.MinValue.
			csModel.IntegrationCode = IntegrationCode ?? CsLongString.Empty;
			csModel.CsConceptId = CsConceptId ?? Guid.Empty ; 
			csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum ?? default(CsEnums.CsDatabaseEnum);
			csModel.TargetCsDatabaseEnum = TargetCsDatabaseEnum ?? default(CsEnums.CsDatabaseEnum);
			csModel.CsDeviceId = CsDeviceId ?? Guid.Empty ; 
			csModel.FilterCsWksId = FilterCsWksId ?? Guid.Empty ; 
			csModel.FilterCsUserId = FilterCsUserId ?? Guid.Empty ; 
			csModel.IsSyncApplied = IsSyncApplied ?? default(Boolean);
			csModel.CreationDateTimeUtc = CreationDateTimeUtc ?? DateTime.MinValue; 
			csModel.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc ?? DateTime.MinValue; 


			// Defaults are applied after the caller's values are set. Whatever ApplyDefaultsAsync
			// sets wins over those values.
			await CastCsActionManagerT.ApplyDefaultsAsync(csContext, CsDeviceDataAdd.StaticDefaultTargetPersistenceCsDatabaseEnum, csModel, Code, parentCsModel, utcNow);

			// Marks the record modified, but it is not saved. The caller must add it.
			await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);

			return csModel;
		}

		#region AddOrUpdateByStringParametersAsync - Adds or Updates CsDeviceDataAdd by primitive string typed parameters 

		public async Task<ICsModel> AddOrUpdateByStringParametersAsync(ICsContext csContext
			, ICsModel parentCsModel, Boolean createCsDeviceDataRecords, DateTime? utcNow,
			string IdAsString = "" , string CodeAsString = "" , string IntegrationCodeAsString = "" , string CsConceptCodeAsString = "" , string PersistenceCsDatabaseEnumAsString = "" , string TargetCsDatabaseEnumAsString = "" , string CsDeviceCodeAsString = "" , string FilterCsWksCodeAsString = "" , string FilterCsUserCodeAsString = "" , string AddedIdAsString = "" , string AddedCsConceptCodeAsString = "" , string AddedJSONAsString = "" , string IsSyncAppliedAsString = "" , string CreationDateTimeUtcAsString = "" , string LastModifiedDateTimeUtcAsString = "" , string IsNewAsString = ""
					)
		{
			// A blank IdAsString gives Guid.Empty, so a new record gets a fresh Id and a found
			// record keeps its own. Other text must be a parseable GUID string, or this throws.
			var Id = string.IsNullOrWhiteSpace(IdAsString) ? Guid.Empty : new Guid(IdAsString);
			// A blank IsNewAsString leaves isNewValue null, which means "unknown", so the lookup
			// below decides. Any non-blank value must be "true" or "false" (case-insensitive), or
			// Convert.ToBoolean throws.
			Boolean? isNewValue = (IsNewAsString) switch { { } when !string.IsNullOrWhiteSpace(IsNewAsString) => Convert.ToBoolean(IsNewAsString), _=>default(Boolean?)};
			// With no IsNew given, the record starts out as new, but the lookup below can turn it
			// into an update.
			Boolean isNew = isNewValue ?? true;
			var Code = CodeAsString;
			ICsDeviceDataAdd csModel = null;

			// Looks the record up by Code unless the caller said IsNew=true. An explicit true
			// skips the lookup, so an existing code is added again rather than updated.
			if (!isNewValue.HasValue || !isNew)
			{
				csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code, false);
				// A miss, or a hit whose Id is Guid.Empty, counts as new. Only a found record with
				// a real Id is updated.
				isNew = csModel == null || csModel.Id == Guid.Empty;
			}

			if (isNew)
			{
				// A new record gets the Id parsed above and the given Code. The string values
				// applied next then set every other field, Code included.
				csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext, CsDeviceDataAdd.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, Id, Code, utcNow);
			}

			// Overwrites every field but Id from the strings, including ones already on a looked-up
			// record. A blank string here resets that field to whatever GetValueTyped returns for
			// blank input.
			await CastCsActionManagerT.PopulateFromStringValuesAsync(csContext, csModel, utcNow
				,csModel.Id.ToString() , CodeAsString , IntegrationCodeAsString , CsConceptCodeAsString , PersistenceCsDatabaseEnumAsString , TargetCsDatabaseEnumAsString , CsDeviceCodeAsString , FilterCsWksCodeAsString , FilterCsUserCodeAsString , AddedIdAsString , AddedCsConceptCodeAsString , AddedJSONAsString , IsSyncAppliedAsString , CreationDateTimeUtcAsString , LastModifiedDateTimeUtcAsString , IsNewAsString
			);

			// Marks the record modified with utcNow before it is saved, in both the add and the
			// update path.
			await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow );


			if (isNew)
			{
				// When createCsDeviceDataRecords is false, the add is saved without creating its
				// companion data-add record.
				await CastCsActionManagerT.AddModelAsync(csContext, csModel, new CsAddModelOptions(){ DisableCreateDataAddModel = !createCsDeviceDataRecords }); 
				// Cleared only after a successful add, so the same instance is treated as existing
				// if it is passed on for later updates.
				csModel.IsNew = false;
			}
			else
			{
				// When createCsDeviceDataRecords is false, the update is saved without creating
				// its data-change record.
				await CastCsActionManagerT.UpdateModelAsync(csContext, csModel, new CsUpdateModelOptions(){ DisableCreateDataChangeModel = !createCsDeviceDataRecords });
			}

			return csModel;	
		}

		#endregion AddOrUpdateByStringParametersAsync  - Adds or Updates CsDeviceDataAdd by primitive string typed parameters



		#region AddOrUpdateByParametersAsync - Adds or Updates CsDeviceDataAdd by primitive typed parameters


		public async Task<ICsModel> AddOrUpdateByParametersAsync(ICsContext csContext, 
			ICsModel parentCsModel, Boolean createCsDeviceDataRecords, DateTime? utcNow,
			Guid Id, 
			CsLongString Code , 
			CsLongString IntegrationCode , 
			string CsConceptCode , 
			CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum , 
			CsEnums.CsDatabaseEnum TargetCsDatabaseEnum , 
			string CsDeviceCode , 
			string FilterCsWksCode , 
			string FilterCsUserCode , 
			Guid AddedId , 
			string AddedCsConceptCode , 
			CsLongString AddedJSON , 
			Boolean IsSyncApplied , 
			DateTime CreationDateTimeUtc , 
			DateTime LastModifiedDateTimeUtc , 
			Boolean? IsNew
				)
		{
			ICsDeviceDataAdd csModel = null;
			// Same rule as the string overload: a null IsNew starts as new, but the lookup below
			// may turn it into an update.
			var isNew = IsNew ?? true;
			
			// Looks the record up by Code unless IsNew is explicitly true.
			if (!IsNew.HasValue || !isNew)
			{
				csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code, false);
				// A miss, or a hit with an empty Id, is treated as new.
				isNew = csModel == null || csModel.Id == Guid.Empty;
			}

			if (isNew)
			{
				csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext, CsDeviceDataAdd.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, Id, Code, utcNow);
			}

			// Each related code is turned into an Id through a short-lived manager for that model
			// type. The using block disposes the manager as soon as the Id is known.
			var CsConceptId = Guid.Empty;
			{
				using var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT);
 				CsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, 
					localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), CsConceptCode);
			}


			var CsDeviceId = Guid.Empty;
			{
				using ICsDeviceCsActionManagerT localCsDeviceIdCsDeviceCsActionManagerT = csContext.CsModelHelper.GetNewCsDeviceCsActionManagerT(CastCsActionManagerT);
 				CsDeviceId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, 
					localCsDeviceIdCsDeviceCsActionManagerT, CsCodes.CsDevice.ToString(), CsDeviceCode);
			}


			var FilterCsWksId = Guid.Empty;
			{
				using ICsWksCsActionManagerT localFilterCsWksIdCsWksCsActionManagerT = csContext.CsModelHelper.GetNewCsWksCsActionManagerT(CastCsActionManagerT);
 				FilterCsWksId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, 
					localFilterCsWksIdCsWksCsActionManagerT, CsCodes.CsWks.ToString(), FilterCsWksCode);
			}


			var FilterCsUserId = Guid.Empty;
			{
				using ICsUserCsActionManagerT localFilterCsUserIdCsUserCsActionManagerT = csContext.CsModelHelper.GetNewCsUserCsActionManagerT(CastCsActionManagerT);
 				FilterCsUserId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, 
					localFilterCsUserIdCsUserCsActionManagerT, CsCodes.CsUser.ToString(), FilterCsUserCode);
			}


			// AddedCsConceptCode is resolved against the concept model, the same as CsConceptCode,
			// but it fills the separate AddedCsConceptId.
			var AddedCsConceptId = Guid.Empty;
			{
				using var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT);
 				AddedCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, 
					localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), AddedCsConceptCode);
			}

			// All fields are overwritten from the parameters; Id only on add, so an update keeps
			// the looked-up record's Id.
			if (isNew) csModel.Id = Id ;
			csModel.Code = Code ;
			csModel.IntegrationCode = IntegrationCode ;
			csModel.CsConceptId = CsConceptId ;
			csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum ;
			csModel.TargetCsDatabaseEnum = TargetCsDatabaseEnum ;
			csModel.CsDeviceId = CsDeviceId ;
			csModel.FilterCsWksId = FilterCsWksId ;
			csModel.FilterCsUserId = FilterCsUserId ;
			csModel.AddedId = AddedId ;
			csModel.AddedCsConceptId = AddedCsConceptId ;
			csModel.AddedJSON = AddedJSON ;
			csModel.IsSyncApplied = IsSyncApplied ;
			csModel.CreationDateTimeUtc = CreationDateTimeUtc ;
			csModel.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc ;


			// Marks the record modified before it is saved; the later add or update depends on
			// this having been done.
			await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);


			if (isNew)
			{
				await CastCsActionManagerT.AddModelAsync(csContext, csModel, new CsAddModelOptions(){ DisableCreateDataAddModel = !createCsDeviceDataRecords }); 
				csModel.IsNew = false;
			}
			else
			{
				await CastCsActionManagerT.UpdateModelAsync(csContext, csModel, new CsUpdateModelOptions(){ DisableCreateDataChangeModel = !createCsDeviceDataRecords });
			}

			return csModel;
		}
		#endregion AddOrUpdateByParametersAsync  - Adds or Updates CsDeviceDataAdd by primitive typed parameters


		#region PopulateFromCsDataImportTableRowAsync  - Add or Update Properties not marked as CsModelPropertyAttribute.OmitFromAddModel = true or CsModelPropertyAttribute.OmitFromUpdateModel = true



		/// <summary>
		/// PopulateFromCsDataImportTableRowAsync- Populates a CsDeviceDataAdd by a supplied row in the class ModelCsDataImportTableRow.cs instance called csDataImportTableRow.  
		/// This feature is one of the subfunctions in CsBusinessProcess that is enabled when a supplied parameter called ImportType==CsEnums.ImportType.SearchableCsConceptCodeDataSupplementalImport ;  In that particular subfunction aspects of the model are updated that omit themselves from the regular populate property actions.  This allows for an accelerated (and perhpas more informed) model update that is suited to conserviative data backup and recovery efforts that otherwise could be difficult with a simple record instert to database for example.  Think it of being the JSON equivelant of an XML backup that contains all of the historical information such as JOIN data relationships.
		/// </summary>
		/// <param name="csContext"></param>
		/// <param name="csDataImportTableRow"></param>
		/// <returns>CsModel instance</returns>
		public async Task PopulateFromCsDataImportTableRowAsync(ICsContext csContext, ICsModel csModel, DateTime? utcNow, CsDataImportTableRow csDataImportTableRow) 
		{
			// Fields missing from the row keep these defaults (empty Guid, empty strings, Empty
			// enum, false, DateTime.MinValue), and those defaults are then written to the model. A
			// row that omits a column therefore clears that property.
			Guid localId = Guid.Empty;
			CsLongString localCode = CsLongString.Empty;
			CsLongString localIntegrationCode = CsLongString.Empty;
			String localCsConceptCode = string.Empty;
			CsEnums.CsDatabaseEnum localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
			CsEnums.CsDatabaseEnum localTargetCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
			String localCsDeviceCode = string.Empty;
			String localFilterCsWksCode = string.Empty;
			String localFilterCsUserCode = string.Empty;
			Guid localAddedId = Guid.Empty;
			String localAddedCsConceptCode = string.Empty;
			CsLongString localAddedJSON = CsLongString.Empty;
			Boolean localIsSyncApplied = false;
			DateTime localCreationDateTimeUtc = DateTime.MinValue;
			DateTime localLastModifiedDateTimeUtc = DateTime.MinValue;


			ICsDeviceDataAdd populateCsDeviceDataAdd = ((ICsDeviceDataAdd)csModel); 


			// Fields are matched by name. Unknown names are ignored, and if a name repeats, the
			// last value wins.
			var batchLoopTo = csDataImportTableRow.Fields.Length;
			for (var i = 0; i < batchLoopTo; i++)
			{                   
                var field = csDataImportTableRow.Fields[i];
				switch (field.FieldNameAsString)
				{

					case "Id":
					{
						// The true argument and the type name tell GetValueTyped which type to
						// produce. The cast throws if a different type comes back.
						localId = (Guid)field.GetValueTyped(csContext, true, nameof(Guid));
						break;
					}


					case "Code":
					{
						localCode = (CsLongString)field.GetValueTyped(csContext, true, nameof(CsLongString));
						break;
					}


					case "IntegrationCode":
					{
						localIntegrationCode = (CsLongString)field.GetValueTyped(csContext, true, nameof(CsLongString));
						break;
					}


					case "CsConceptCode":
					{
						localCsConceptCode = (string)field.GetValueTyped(csContext, true, "string");
						break;
					}


					case "PersistenceCsDatabaseEnum":
					{
						localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum)field.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum");
						break;
					}


					case "TargetCsDatabaseEnum":
					{
						localTargetCsDatabaseEnum = (CsEnums.CsDatabaseEnum)field.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum");
						break;
					}


					case "CsDeviceCode":
					{
						localCsDeviceCode = (string)field.GetValueTyped(csContext, true, "string");
						break;
					}


					case "FilterCsWksCode":
					{
						localFilterCsWksCode = (string)field.GetValueTyped(csContext, true, "string");
						break;
					}


					case "FilterCsUserCode":
					{
						localFilterCsUserCode = (string)field.GetValueTyped(csContext, true, "string");
						break;
					}


					case "AddedId":
					{
						localAddedId = (Guid)field.GetValueTyped(csContext, true, nameof(Guid));
						break;
					}


					case "AddedCsConceptCode":
					{
						localAddedCsConceptCode = (string)field.GetValueTyped(csContext, true, "string");
						break;
					}


					case "AddedJSON":
					{
						localAddedJSON = (CsLongString)field.GetValueTyped(csContext, true, nameof(CsLongString));
						break;
					}


					case "IsSyncApplied":
					{
						localIsSyncApplied = (Boolean)field.GetValueTyped(csContext, true, "bool");
						break;
					}


					case "CreationDateTimeUtc":
					{
						localCreationDateTimeUtc = (DateTime)field.GetValueTyped(csContext, true, nameof(DateTime));
						break;
					}


					case "LastModifiedDateTimeUtc":
					{
						localLastModifiedDateTimeUtc = (DateTime)field.GetValueTyped(csContext, true, nameof(DateTime));
						break;
					}
				}
			}

			
			// All codes are read before any Id is resolved, because this test needs the parsed
			// Code.
			var localCsConceptId = Guid.Empty;
			// Only when the row's Code is the concept code and this manager's default instance is
			// itself a CsConcept is the row's own Id used instead of a code lookup. Every other
			// case resolves the related code.
			if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
			{
				localCsConceptId = localId;
			}
			else
			{
				using var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT);
  				localCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync( csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), localCsConceptCode);
			}


			// Same test as above. When it passes, the device Id is also set to the row's own Id.
			var localCsDeviceId = Guid.Empty;
			if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
			{
				localCsDeviceId = localId;
			}
			else
			{
				using ICsDeviceCsActionManagerT localCsDeviceIdCsDeviceCsActionManagerT = csContext.CsModelHelper.GetNewCsDeviceCsActionManagerT(CastCsActionManagerT);
  				localCsDeviceId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync( csContext, localCsDeviceIdCsDeviceCsActionManagerT, CsCodes.CsDevice.ToString(), localCsDeviceCode);
			}


			// Same test again. When it passes, the workspace filter Id takes the row's own Id.
			var localFilterCsWksId = Guid.Empty;
			if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
			{
				localFilterCsWksId = localId;
			}
			else
			{
				using ICsWksCsActionManagerT localFilterCsWksIdCsWksCsActionManagerT = csContext.CsModelHelper.GetNewCsWksCsActionManagerT(CastCsActionManagerT);
  				localFilterCsWksId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync( csContext, localFilterCsWksIdCsWksCsActionManagerT, CsCodes.CsWks.ToString(), localFilterCsWksCode);
			}


			// Same test again. When it passes, the user filter Id takes the row's own Id.
			var localFilterCsUserId = Guid.Empty;
			if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
			{
				localFilterCsUserId = localId;
			}
			else
			{
				using ICsUserCsActionManagerT localFilterCsUserIdCsUserCsActionManagerT = csContext.CsModelHelper.GetNewCsUserCsActionManagerT(CastCsActionManagerT);
  				localFilterCsUserId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync( csContext, localFilterCsUserIdCsUserCsActionManagerT, CsCodes.CsUser.ToString(), localFilterCsUserCode);
			}


			// Same test again. When it passes, the added concept Id takes the row's own Id instead
			// of resolving AddedCsConceptCode.
			var localAddedCsConceptId = Guid.Empty;
			if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
			{
				localAddedCsConceptId = localId;
			}
			else
			{
				using var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT);
  				localAddedCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync( csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), localAddedCsConceptCode);
			}

			// The model is written only after every lookup has finished, so a lookup that throws
			// leaves the model untouched.
			populateCsDeviceDataAdd.Id = localId;
			populateCsDeviceDataAdd.Code = localCode;
			populateCsDeviceDataAdd.IntegrationCode = localIntegrationCode;
			populateCsDeviceDataAdd.CsConceptId = localCsConceptId;
			populateCsDeviceDataAdd.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
			populateCsDeviceDataAdd.TargetCsDatabaseEnum = localTargetCsDatabaseEnum;
			populateCsDeviceDataAdd.CsDeviceId = localCsDeviceId;
			populateCsDeviceDataAdd.FilterCsWksId = localFilterCsWksId;
			populateCsDeviceDataAdd.FilterCsUserId = localFilterCsUserId;
			populateCsDeviceDataAdd.AddedId = localAddedId;
			populateCsDeviceDataAdd.AddedCsConceptId = localAddedCsConceptId;
			populateCsDeviceDataAdd.AddedJSON = localAddedJSON;
			populateCsDeviceDataAdd.IsSyncApplied = localIsSyncApplied;
			populateCsDeviceDataAdd.CreationDateTimeUtc = localCreationDateTimeUtc;
			populateCsDeviceDataAdd.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;

			// Marks the record modified with utcNow but does not save it. The caller decides
			// whether to add or update.
			await CastCsActionManagerT.IndicateModificationAsync(csContext, populateCsDeviceDataAdd, utcNow);
	
		}


		/// <summary>
		/// Populates a CsDeviceDataAdd by supplied string values.  
		/// </summary>
		/// <param name="csContext"></param>
		/// <param name="csModel"></param>
		/// <param name="utcNow"></param>
		/// <param name="LastModifiedDateTimeUtcAsString"></param>
		/// <param name="IdAsString"></param>
		/// <param name="CodeAsString"></param>
		/// <param name="IntegrationCodeAsString"></param>
		/// <param name="CsConceptCodeAsString"></param>
		/// <param name="PersistenceCsDatabaseEnumAsString"></param>
		/// <param name="TargetCsDatabaseEnumAsString"></param>
		/// <param name="CsDeviceCodeAsString"></param>
		/// <param name="FilterCsWksCodeAsString"></param>
		/// <param name="FilterCsUserCodeAsString"></param>
		/// <param name="AddedIdAsString"></param>
		/// <param name="AddedCsConceptCodeAsString"></param>
		/// <param name="AddedJSONAsString"></param>
		/// <param name="IsSyncAppliedAsString"></param>
		/// <param name="CreationDateTimeUtcAsString"></param>
		/// <param name="IsNewAsString"></param>
		/// <returns>CsModel instance</returns>
		public async Task PopulateFromStringValuesAsync(ICsContext csContext, ICsModel csModel, DateTime? utcNow, 
			string IdAsString = "" , string CodeAsString = "" , string IntegrationCodeAsString = "" , string CsConceptCodeAsString = "" , string PersistenceCsDatabaseEnumAsString = "" , string TargetCsDatabaseEnumAsString = "" , string CsDeviceCodeAsString = "" , string FilterCsWksCodeAsString = "" , string FilterCsUserCodeAsString = "" , string AddedIdAsString = "" , string AddedCsConceptCodeAsString = "" , string AddedJSONAsString = "" , string IsSyncAppliedAsString = "" , string CreationDateTimeUtcAsString = "" , string LastModifiedDateTimeUtcAsString = "" , string IsNewAsString = "" )
					
		{
			// Every field is overwritten. A blank string becomes whatever GetValueTyped returns
			// for blank input of that type, cast to the declared type.
			Guid localId = Guid.Empty;
			CsLongString localCode = CsLongString.Empty;
			CsLongString localIntegrationCode = CsLongString.Empty;
			String localCsConceptCode = string.Empty;
			CsEnums.CsDatabaseEnum localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
			CsEnums.CsDatabaseEnum localTargetCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
			String localCsDeviceCode = string.Empty;
			String localFilterCsWksCode = string.Empty;
			String localFilterCsUserCode = string.Empty;
			Guid localAddedId = Guid.Empty;
			String localAddedCsConceptCode = string.Empty;
			CsLongString localAddedJSON = CsLongString.Empty;
			Boolean localIsSyncApplied = false;
			DateTime localCreationDateTimeUtc = DateTime.MinValue;
			DateTime localLastModifiedDateTimeUtc = DateTime.MinValue;


			ICsDeviceDataAdd populateCsDeviceDataAdd = ((ICsDeviceDataAdd)csModel); 


			// Every string is converted first, because the code tests below depend on the
			// converted Code and Id.
			localId = (Guid)csContext.CsModelHelper.GetValueTyped(csContext, true, nameof(Guid), IdAsString);
				localCode = (CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, nameof(CsLongString), CodeAsString);
				localIntegrationCode = (CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, nameof(CsLongString), IntegrationCodeAsString);
				localCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsConceptCodeAsString);
				localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum", PersistenceCsDatabaseEnumAsString);
				localTargetCsDatabaseEnum = (CsEnums.CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum", TargetCsDatabaseEnumAsString);
				localCsDeviceCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsDeviceCodeAsString);
				localFilterCsWksCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", FilterCsWksCodeAsString);
				localFilterCsUserCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", FilterCsUserCodeAsString);
				localAddedId = (Guid)csContext.CsModelHelper.GetValueTyped(csContext, true, nameof(Guid), AddedIdAsString);
				localAddedCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", AddedCsConceptCodeAsString);
				localAddedJSON = (CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, nameof(CsLongString), AddedJSONAsString);
				localIsSyncApplied = (Boolean)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsSyncAppliedAsString);
				localCreationDateTimeUtc = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, nameof(DateTime), CreationDateTimeUtcAsString);
				localLastModifiedDateTimeUtc = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, nameof(DateTime), LastModifiedDateTimeUtcAsString);

			
			// Same rule as the import-row path: only a concept code on a concept manager takes the
			// record's own Id instead of a lookup.
			var localCsConceptId = Guid.Empty;
			if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
			{
				localCsConceptId = localId;
			}
			else
			{
				using var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT);
  				localCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync( csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), localCsConceptCode);
			}


			// Same test as above, so the device Id can also become the record's own Id.
			var localCsDeviceId = Guid.Empty;
			if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
			{
				localCsDeviceId = localId;
			}
			else
			{
				using ICsDeviceCsActionManagerT localCsDeviceIdCsDeviceCsActionManagerT = csContext.CsModelHelper.GetNewCsDeviceCsActionManagerT(CastCsActionManagerT);
  				localCsDeviceId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync( csContext, localCsDeviceIdCsDeviceCsActionManagerT, CsCodes.CsDevice.ToString(), localCsDeviceCode);
			}


			// Same test again, for the workspace filter Id.
			var localFilterCsWksId = Guid.Empty;
			if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
			{
				localFilterCsWksId = localId;
			}
			else
			{
				using ICsWksCsActionManagerT localFilterCsWksIdCsWksCsActionManagerT = csContext.CsModelHelper.GetNewCsWksCsActionManagerT(CastCsActionManagerT);
  				localFilterCsWksId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync( csContext, localFilterCsWksIdCsWksCsActionManagerT, CsCodes.CsWks.ToString(), localFilterCsWksCode);
			}


			// Same test again, for the user filter Id.
			var localFilterCsUserId = Guid.Empty;
			if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
			{
				localFilterCsUserId = localId;
			}
			else
			{
				using ICsUserCsActionManagerT localFilterCsUserIdCsUserCsActionManagerT = csContext.CsModelHelper.GetNewCsUserCsActionManagerT(CastCsActionManagerT);
  				localFilterCsUserId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync( csContext, localFilterCsUserIdCsUserCsActionManagerT, CsCodes.CsUser.ToString(), localFilterCsUserCode);
			}


			// Same test again, for the added concept Id.
			var localAddedCsConceptId = Guid.Empty;
			if (localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
			{
				localAddedCsConceptId = localId;
			}
			else
			{
				using var localCsConceptIdCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT);
  				localAddedCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync( csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), localAddedCsConceptCode);
			}

			// Assigned only after all conversions and lookups have succeeded, so a throw leaves
			// the model as it was.
			populateCsDeviceDataAdd.Id = localId;
			populateCsDeviceDataAdd.Code = localCode;
			populateCsDeviceDataAdd.IntegrationCode = localIntegrationCode;
			populateCsDeviceDataAdd.CsConceptId = localCsConceptId;
			populateCsDeviceDataAdd.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
			populateCsDeviceDataAdd.TargetCsDatabaseEnum = localTargetCsDatabaseEnum;
			populateCsDeviceDataAdd.CsDeviceId = localCsDeviceId;
			populateCsDeviceDataAdd.FilterCsWksId = localFilterCsWksId;
			populateCsDeviceDataAdd.FilterCsUserId = localFilterCsUserId;
			populateCsDeviceDataAdd.AddedId = localAddedId;
			populateCsDeviceDataAdd.AddedCsConceptId = localAddedCsConceptId;
			populateCsDeviceDataAdd.AddedJSON = localAddedJSON;
			populateCsDeviceDataAdd.IsSyncApplied = localIsSyncApplied;
			populateCsDeviceDataAdd.CreationDateTimeUtc = localCreationDateTimeUtc;
			populateCsDeviceDataAdd.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;

			// Marks the record modified but does not save it.
			await CastCsActionManagerT.IndicateModificationAsync(csContext, populateCsDeviceDataAdd, utcNow);
	
		}
		#endregion PopulateFromCsDataImportTableRowAsync  - Add or Update Properties not marked as CsModelPropertyAttribute.OmitFromAddModel = true or CsModelPropertyAttribute.OmitFromUpdateModel = true

		#region Obtain and update Selected complex (or model) properties



		/// <summary>
		/// Updates the CsDeviceDataAdd.Selected_** that are complex (or model) properties) of a partially or fully hydrated model
		/// </summary>
		/// <param name="csContext"></param>
		/// <param name="csModel"></param>
		/// <returns></returns>
		public async Task UpdateSelectedPropertiesAsync(ICsContext csContext, ICsModel csModel)
		{
			// Loads each related model in turn, each through its own disposable manager. The
			// Selected_ properties are all replaced, even when the Id is empty.
			await UpdateAndGetSelected_CsConceptId_CsConceptAsync(csContext, (ICsDeviceDataAdd)csModel);
			await UpdateAndGetSelected_CsDeviceId_CsDeviceAsync(csContext, (ICsDeviceDataAdd)csModel);
			await UpdateAndGetSelected_FilterCsWksId_CsWksAsync(csContext, (ICsDeviceDataAdd)csModel);
			await UpdateAndGetSelected_FilterCsUserId_CsUserAsync(csContext, (ICsDeviceDataAdd)csModel);
			await UpdateAndGetSelected_AddedCsConceptId_CsConceptAsync(csContext, (ICsDeviceDataAdd)csModel);
		}


		/// <summary>
		/// Updates CsDeviceDataAdd.Selected_CsConceptId and gets selected parent model 'CsConcept' by 'CsConceptId
		/// The related related ModelType is 'ICsConcept'
		/// </summary>
		/// <param name="csContext"></param>
		/// <param name="csModelT"></param>
		/// <returns></returns>
		public async Task<CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(ICsContext csContext, ICsDeviceDataAdd csModelT)
		{
			using var genericCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT);
			// Whatever GetModelTAsync returns for CsConceptId is stored as is, including no match.
			// A later change to CsConceptId is not reflected until this runs again.
			csModelT.Selected_CsConceptId_CsConcept = await genericCsConceptCsActionManagerT.GetModelTAsync(csContext, csModelT.CsConceptId, false);
			return csModelT.Selected_CsConceptId_CsConcept;
		}


		/// <summary>
		/// Updates CsDeviceDataAdd.Selected_CsDeviceId and gets selected parent model 'CsDevice' by 'CsDeviceId
		/// The related related ModelType is 'ICsDevice'
		/// </summary>
		/// <param name="csContext"></param>
		/// <param name="csModelT"></param>
		/// <returns></returns>
		public async Task<CsDevice> UpdateAndGetSelected_CsDeviceId_CsDeviceAsync(ICsContext csContext, ICsDeviceDataAdd csModelT)
		{
			using var genericCsDeviceCsActionManagerT = csContext.CsModelHelper.GetNewCsDeviceCsActionManagerT(CastCsActionManagerT);
			// Reloaded from the current CsDeviceId; this does not check that the id is set.
			csModelT.Selected_CsDeviceId_CsDevice = await genericCsDeviceCsActionManagerT.GetModelTAsync(csContext, csModelT.CsDeviceId, false);
			return csModelT.Selected_CsDeviceId_CsDevice;
		}


		/// <summary>
		/// Updates CsDeviceDataAdd.Selected_FilterCsWksId and gets selected parent model 'CsWks' by 'FilterCsWksId
		/// The related related ModelType is 'ICsWks'
		/// </summary>
		/// <param name="csContext"></param>
		/// <param name="csModelT"></param>
		/// <returns></returns>
		public async Task<CsWks> UpdateAndGetSelected_FilterCsWksId_CsWksAsync(ICsContext csContext, ICsDeviceDataAdd csModelT)
		{
			using var genericCsWksCsActionManagerT = csContext.CsModelHelper.GetNewCsWksCsActionManagerT(CastCsActionManagerT);
			// Reloaded from the current FilterCsWksId; an empty id is passed on unchanged.
			csModelT.Selected_FilterCsWksId_CsWks = await genericCsWksCsActionManagerT.GetModelTAsync(csContext, csModelT.FilterCsWksId, false);
			return csModelT.Selected_FilterCsWksId_CsWks;
		}


		/// <summary>
		/// Updates CsDeviceDataAdd.Selected_FilterCsUserId and gets selected parent model 'CsUser' by 'FilterCsUserId
		/// The related related ModelType is 'ICsUser'
		/// </summary>
		/// <param name="csContext"></param>
		/// <param name="csModelT"></param>
		/// <returns></returns>
		public async Task<CsUser> UpdateAndGetSelected_FilterCsUserId_CsUserAsync(ICsContext csContext, ICsDeviceDataAdd csModelT)
		{
			using var genericCsUserCsActionManagerT = csContext.CsModelHelper.GetNewCsUserCsActionManagerT(CastCsActionManagerT);
			// Reloaded from the current FilterCsUserId; an empty id is passed on unchanged.
			csModelT.Selected_FilterCsUserId_CsUser = await genericCsUserCsActionManagerT.GetModelTAsync(csContext, csModelT.FilterCsUserId, false);
			return csModelT.Selected_FilterCsUserId_CsUser;
		}


		/// <summary>
		/// Updates CsDeviceDataAdd.Selected_AddedCsConceptId and gets selected parent model 'CsConcept' by 'AddedCsConceptId
		/// The related related ModelType is 'ICsConcept'
		/// </summary>
		/// <param name="csContext"></param>
		/// <param name="csModelT"></param>
		/// <returns></returns>
		public async Task<CsConcept> UpdateAndGetSelected_AddedCsConceptId_CsConceptAsync(ICsContext csContext, ICsDeviceDataAdd csModelT)
		{
			using var genericCsConceptCsActionManagerT = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT);
			// Uses AddedCsConceptId, not CsConceptId, even though both point at concepts.
			csModelT.Selected_AddedCsConceptId_CsConcept = await genericCsConceptCsActionManagerT.GetModelTAsync(csContext, csModelT.AddedCsConceptId, false);
			return csModelT.Selected_AddedCsConceptId_CsConcept;
		}
		#endregion Obtain and update Selected complex (or model) properties

		//NOTE...the gist of this method is as follows.  
		//Knowing that this model was partially populated, custom code can be executed to determine what 
		//specific business rules involve executaion AND ONLY object modifications (e.g. no DB calls to SELECT 
		//foreign key records), if any, that are nececcesary to finalize the model validation process.  
		//This is a small, yet significant, performance boost for operations that might otherwise prohibit 
		//validation to be interactive (e.g. immediate or immediete subsequent user feedback)

		#region ValidateAspectsAsync
		public async override Task<ICsValidationResult> ValidateAspectsAsync(ICsContext csContext, ICsModel csModel, ICsValidationResult csValidationResult)
		{
			// The base checks run first. The checks below run only if the base checks passed, and
			// the first failure returns at once with a message for that one property.
			csValidationResult = await base.ValidateAspectsAsync(csContext, csModel, csValidationResult);

			if(csValidationResult.ResultIsSuccessful)
			{
				var localCsDeviceDataAdd = ((CsDeviceDataAdd)csModel);

				if(csValidationResult.ResultIsSuccessful)
				{
					  // A null AddedJSON is treated the same as an empty one.
					  var propertyValue = localCsDeviceDataAdd.AddedJSON ?? (string)CsLongString.Empty;

					  if(propertyValue.Equals((string)CsLongString.Empty))
					  {
							csValidationResult.ResultMessage = $"{nameof(CsDeviceDataAdd.AddedJSON)} Not Specified!";
							csValidationResult.ResultIsSuccessful = false;
							return csValidationResult; //NOTE...return can be used in enforcement situations OR simply let data validation occur at next csmodel insert/update action step which is also a favorable approach.  Emphasis on FAVORABLE.  
					  }
				}


				if(csValidationResult.ResultIsSuccessful)
				{
					  // AddedId must be a real Guid. Guid.Empty fails.
					  var propertyValue = (localCsDeviceDataAdd.AddedId);

					  if(propertyValue.Equals(System.Guid.Empty))
					  {
							csValidationResult.ResultMessage = $"{nameof(CsDeviceDataAdd.AddedId)} Not Specified!";
							csValidationResult.ResultIsSuccessful = false;
							return csValidationResult; //NOTE...return can be used in enforcement situations OR simply let data validation occur at next csmodel insert/update action step which is also a favorable approach.  Emphasis on FAVORABLE.  
					  }
				}


				if(csValidationResult.ResultIsSuccessful)
				{
					  // AddedCsConceptId must be a real Guid. Guid.Empty fails.
					  var propertyValue = (localCsDeviceDataAdd.AddedCsConceptId);

					  if(propertyValue.Equals(System.Guid.Empty))
					  {
							csValidationResult.ResultMessage = $"{nameof(CsDeviceDataAdd.AddedCsConceptId)} Not Specified!";
							csValidationResult.ResultIsSuccessful = false;
							return csValidationResult; //NOTE...return can be used in enforcement situations OR simply let data validation occur at next csmodel insert/update action step which is also a favorable approach.  Emphasis on FAVORABLE.  
					  }
				}


			 // This point is reached only with a non-empty AddedJSON, since the earlier check
			 // returns on empty.
			 if(csValidationResult.ResultIsSuccessful)
			 {
				     var propertyValue = localCsDeviceDataAdd.AddedJSON ?? (string)CsLongString.Empty;

				   if(propertyValue.ToString().Length < 1)
				   {
					  csValidationResult.ResultMessage = $"{nameof(CsDeviceDataAdd.AddedJSON)} Does not meet minimum number of characters!";
				      csValidationResult.ResultIsSuccessful = false;
				      return csValidationResult;     //NOTE...return can be used in enforcement situations OR simply let data validation occur at next custom insert/update action step which is also a favorable approach.  Emphasis on FAVORABLE.  
				   }
			 }

			 if(csValidationResult.ResultIsSuccessful)
			 {
				     var propertyValue = localCsDeviceDataAdd.AddedJSON ?? (string)CsLongString.Empty;

				   if(propertyValue.ToString().Length > int.MaxValue)
				   {
					  csValidationResult.ResultMessage = $"{nameof(CsDeviceDataAdd.AddedJSON)} exceeds the maximum number of characters allowed!";
				      csValidationResult.ResultIsSuccessful = false;
				      return csValidationResult;     //NOTE...return can be used in enforcement situations OR simply let data validation occur at next custom insert/update action step which is also a favorable approach.  Emphasis on FAVORABLE.  
				   }
			 }
			 if(csValidationResult.ResultIsSuccessful)
			 {
				     // Guid.ToString() with no format gives the 36-character hyphenated form, for
				     // example 00000000-0000-0000-0000-000000000000.
				     var propertyValue = localCsDeviceDataAdd.AddedId ;

				   if(propertyValue.ToString().Length < 1)
				   {
					  csValidationResult.ResultMessage = $"{nameof(CsDeviceDataAdd.AddedId)} Does not meet minimum number of characters!";
				      csValidationResult.ResultIsSuccessful = false;
				      return csValidationResult;     //NOTE...return can be used in enforcement situations OR simply let data validation occur at next custom insert/update action step which is also a favorable approach.  Emphasis on FAVORABLE.  
				   }
			 }

			 if(csValidationResult.ResultIsSuccessful)
			 {
				     var propertyValue = localCsDeviceDataAdd.AddedId;

				   if(propertyValue.ToString().Length > 36)
				   {
					  csValidationResult.ResultMessage = $"{nameof(CsDeviceDataAdd.AddedId)} exceeds the maximum number of characters allowed!";
				      csValidationResult.ResultIsSuccessful = false;
				      return csValidationResult;     //NOTE...return can be used in enforcement situations OR simply let data validation occur at next custom insert/update action step which is also a favorable approach.  Emphasis on FAVORABLE.  
				   }
			 }
			 if(csValidationResult.ResultIsSuccessful)
			 {
				     // Same length rules as AddedId, applied to AddedCsConceptId.
				     var propertyValue = localCsDeviceDataAdd.AddedCsConceptId;

				   if(propertyValue.ToString().Length < 1)
				   {
					  csValidationResult.ResultMessage = $"{nameof(CsDeviceDataAdd.AddedCsConceptId)} Does not meet minimum number of characters!";
				      csValidationResult.ResultIsSuccessful = false;
				      return csValidationResult;     //NOTE...return can be used in enforcement situations OR simply let data validation occur at next custom insert/update action step which is also a favorable approach.  Emphasis on FAVORABLE.  
				   }
			 }

			 if(csValidationResult.ResultIsSuccessful)
			 {
				     var propertyValue = localCsDeviceDataAdd.AddedCsConceptId;

				   if(propertyValue.ToString().Length > 36)
				   {
					  csValidationResult.ResultMessage = $"{nameof(CsDeviceDataAdd.AddedCsConceptId)} exceeds the maximum number of characters allowed!";
				      csValidationResult.ResultIsSuccessful = false;
				      return csValidationResult;     //NOTE...return can be used in enforcement situations OR simply let data validation occur at next custom insert/update action step which is also a favorable approach.  Emphasis on FAVORABLE.  
				   }
			 }
			}
								
			// Reached with the base result unchanged when the base checks failed, or with success
			// when every check here passed.
			return csValidationResult;
		}
		#endregion ValidateAspectsAsync

		#endregion CUSTOM CODE GENERATED...DON'T EDIT!
	}
