/*
 * Creates, imports, validates and stores aspect-type records through the typed action manager
 * exposed by CastCsActionManagerT, which each method reaches through the CsActionManager the base
 * class keeps from the constructor. Models are built in three ways: GetNewTAsync from typed
 * arguments, the two AddOrUpdate methods from typed or text values, and the two Populate methods,
 * which copy an import row or a set of strings onto a model they are given. The concept link is
 * stored as CsConceptId, resolved from a concept code through a concept action manager that lives
 * only for that lookup. Building and populating end with IndicateModificationAsync; only the
 * AddOrUpdate methods then add or update the record, choosing by an IsNew flag or by a lookup on
 * the code. ValidateAspectsAsync runs the base checks and then this type's field checks in a fixed
 * order, stopping at the first failure.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Extensions;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Models.Helper;
using talretra.cs.core.net.Types;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace talretra.cs.core.net.CsActionManagerTShared
{
/// <summary>
/// Specialises the shared action-manager base for CsConceptAspectType models and holds no fields of
/// its own; every database or model operation is delegated to the manager given to the constructor.
/// </summary>
public class CsConceptAspectTypeCsActionManagerTShared : CsActionManagerTSharedBase<CsConceptAspectType>
{
#region Public Methods
#region GetUiListName Methods
/// <summary>
/// Uses AspectTypeName as the list label and returns an already completed task. The cast throws
/// InvalidCastException for a model of any other type, and a null name comes back as null.
/// </summary>
public override Task<string> GetUiListNameAsync(ICsContext csContext, ICsModel csModel)
{
return Task.FromResult(((CsConceptAspectType)csModel).AspectTypeName);
}
#endregion // End of GetUiListName Methods
#endregion // End of Public Methods
/// <summary>
/// Casts the base's manager again on every access. A manager that does not implement
/// ICsConceptAspectTypeCsActionManagerT is not rejected by the constructor; the
/// InvalidCastException comes on the first use of this property.
/// </summary>
protected ICsConceptAspectTypeCsActionManagerT CastCsActionManagerT => (ICsConceptAspectTypeCsActionManagerT)CsActionManager;

/// <summary>
/// Hands the manager to the base, which keeps it as CsActionManager; nothing is checked at this
/// point.
/// </summary>
public CsConceptAspectTypeCsActionManagerTShared(ICsActionManager csActionManager) : base(csActionManager) { }


/// <summary>
/// Builds an unsaved model in three steps: the manager makes a bare model holding the given Id and
/// Code, each argument is then written onto it, and defaults are applied before the modification is
/// marked. Nothing is written to the database; the caller must add the returned model to persist
/// it.
/// </summary>
public async Task<CsConceptAspectType> GetNewTAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow, string AspectTypeName, float DefaultValuePrecision, bool IsActive, bool IsAllowedOnUI, bool IsChoiceAspect, bool IsContactNumberAspect, bool IsDateAspect, bool IsDateTimeAspect, bool IsEmailAspect, bool IsForeignKeyAspect, bool IsIntegrationCodeAspect, bool IsNumericDecimalAspect, bool IsNumericWholeAspect, bool IsPasswordAspect, bool IsPrimaryCodeAspect, bool IsPrimaryKeyAspect, bool IsRatingAspect, bool IsStatusAspect, bool IsSummaryAspect, bool IsTextAspect, bool IsTextMultiLineAspect, bool IsTimeAspect, bool IsUIReadonly, bool IsUrlAspect, CsLongString Code=null, CsLongString IntegrationCode=null, Guid? Id=default(Guid?), Guid? CsConceptId=default(Guid?), CsEnums.CsDatabaseEnum? PersistenceCsDatabaseEnum=default(CsEnums.CsDatabaseEnum?), bool? IsPartOfCs=default(bool?), DateTime? CreationDateTimeUtc=default(DateTime?), DateTime? LastModifiedDateTimeUtc=default(DateTime?), string AspectTypeUIClassName=null, string DefaultValueMask=null)
{
#region Populate New CsModel
// The bare model is made for the type's static default database, not for the
// PersistenceCsDatabaseEnum argument, which is only stored as a field below. Id and Code enter the
// model here; Code is not assigned again later in this method.
var csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext, CsConceptAspectType.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, Id, Code, utcNow);
csModel.AspectTypeName=AspectTypeName;
csModel.DefaultValuePrecision=DefaultValuePrecision;
csModel.IsActive=IsActive;
csModel.IsAllowedOnUI=IsAllowedOnUI;
csModel.IsChoiceAspect=IsChoiceAspect;
csModel.IsContactNumberAspect=IsContactNumberAspect;
csModel.IsDateAspect=IsDateAspect;
csModel.IsDateTimeAspect=IsDateTimeAspect;
csModel.IsEmailAspect=IsEmailAspect;
csModel.IsForeignKeyAspect=IsForeignKeyAspect;
csModel.IsIntegrationCodeAspect=IsIntegrationCodeAspect;
csModel.IsNumericDecimalAspect=IsNumericDecimalAspect;
csModel.IsNumericWholeAspect=IsNumericWholeAspect;
csModel.IsPasswordAspect=IsPasswordAspect;
csModel.IsPrimaryCodeAspect=IsPrimaryCodeAspect;
csModel.IsPrimaryKeyAspect=IsPrimaryKeyAspect;
csModel.IsRatingAspect=IsRatingAspect;
csModel.IsStatusAspect=IsStatusAspect;
csModel.IsSummaryAspect=IsSummaryAspect;
csModel.IsTextAspect=IsTextAspect;
csModel.IsTextMultiLineAspect=IsTextMultiLineAspect;
csModel.IsTimeAspect=IsTimeAspect;
csModel.IsUIReadonly=IsUIReadonly;
csModel.IsUrlAspect=IsUrlAspect;
// Each optional argument left null falls back to an empty value: IntegrationCode to
// CsLongString.Empty, CsConceptId to Guid.Empty, IsPartOfCs to false, both timestamps to
// DateTime.MinValue and the two class and mask strings to string.Empty, so no field is left null.
csModel.IntegrationCode=IntegrationCode??CsLongString.Empty;
csModel.CsConceptId=CsConceptId??Guid.Empty;
// GetValueOrDefault turns a null argument into the enum's zero value.
csModel.PersistenceCsDatabaseEnum=PersistenceCsDatabaseEnum.GetValueOrDefault();
csModel.IsPartOfCs=IsPartOfCs??false;
csModel.CreationDateTimeUtc=CreationDateTimeUtc??DateTime.MinValue;
csModel.LastModifiedDateTimeUtc=LastModifiedDateTimeUtc??DateTime.MinValue;
csModel.AspectTypeUIClassName=AspectTypeUIClassName??string.Empty;
csModel.DefaultValueMask=DefaultValueMask??string.Empty;
#endregion // End of Populate New CsModel
#region Apply Defaults
// Defaults are applied after the arguments are written, with the same Code, parent and utcNow;
// which fields they change is up to the manager.
await CastCsActionManagerT.ApplyDefaultsAsync(csContext, CsConceptAspectType.StaticDefaultTargetPersistenceCsDatabaseEnum, csModel, Code, parentCsModel, utcNow);
#endregion // End of Apply Defaults
#region Apply Post Defaults Modifications
#region Workflow Focused Modification
// Marking the modification is the last step, after defaults, and uses the same utcNow as the
// earlier calls.
await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);
#endregion // End of Workflow Focused Modification
#endregion // End of Apply Post Defaults Modifications
// Returned unsaved; the caller decides whether and how to store it.
return csModel;
}


/// <summary>
/// Adds or updates one record from text values. All parameters default to empty strings; a
/// non-blank IdAsString must hold a valid Guid.
/// </summary>
public async Task<ICsModel> AddOrUpdateByStringParametersAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow, String IdAsString="" , String CodeAsString="" , String IntegrationCodeAsString="" , String AspectTypeNameAsString="" , String CsConceptCodeAsString="" , String PersistenceCsDatabaseEnumAsString="" , String AspectTypeUIClassNameAsString="" , String DefaultValueMaskAsString="" , String DefaultValuePrecisionAsString="" , String IsActiveAsString="" , String IsAllowedOnUIAsString="" , String IsChoiceAspectAsString="" , String IsContactNumberAspectAsString="" , String IsDateAspectAsString="" , String IsDateTimeAspectAsString="" , String IsEmailAspectAsString="" , String IsForeignKeyAspectAsString="" , String IsIntegrationCodeAspectAsString="" , String IsNumericDecimalAspectAsString="" , String IsNumericWholeAspectAsString="" , String IsPartOfCsAsString="" , String IsPasswordAspectAsString="" , String IsPrimaryCodeAspectAsString="" , String IsPrimaryKeyAspectAsString="" , String IsRatingAspectAsString="" , String IsStatusAspectAsString="" , String IsSummaryAspectAsString="" , String IsTextAspectAsString="" , String IsTextMultiLineAspectAsString="" , String IsTimeAspectAsString="" , String IsUIReadonlyAsString="" , String IsUrlAspectAsString="" , String CreationDateTimeUtcAsString="" , String LastModifiedDateTimeUtcAsString="" , String IsNewAsString="")
{
#region Populate New CsModel
// A blank IdAsString gives Guid.Empty, so a new record gets a fresh Id and a found record keeps its
// own; other text that is not a Guid makes new Guid throw FormatException.
var Id=string.IsNullOrWhiteSpace(IdAsString) ? Guid.Empty : new Guid(IdAsString);
// The code text is used as given, untrimmed, both for the lookup below and for a new model.
var Code=CodeAsString;
ICsConceptAspectType csModel=null;
var isNewValue=(!string.IsNullOrWhiteSpace(IsNewAsString) ? Convert.ToBoolean(IsNewAsString) : (bool?) null);
// true is only a fallback; it is replaced below when the flag was blank.
var isNew=isNewValue??true;
// Three cases: a blank flag looks the record up by code and treats it as new when nothing comes
// back or the found record has Guid.Empty as Id; "false" loads the record by code; "true" skips
// the lookup. Example: a blank flag with a code already stored under a real Id gives isNew false,
// so the stored record is updated.
if(isNewValue==null)
{
csModel=await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code, false);
// A found record whose Id is Guid.Empty also counts as new, and the model built below takes its
// place.
isNew=csModel==null || csModel.Id==Guid.Empty;
}
else if(!isNew)
{
csModel=await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code, false);
}
// isNew is a plain bool here, so comparing with true is the same as testing it directly.
if(isNew==true)
{
// A new model gets the Id from IdAsString, or Guid.Empty when it was blank, and the code text.
csModel=(await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext, CsConceptAspectType.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, Id, Code, utcNow));
}
#endregion // End of Populate New CsModel
#region Pass Parameter Values To Model
// All text values except the Id, which the model keeps, are parsed and written over the model,
// so a blank string overwrites the stored value with whatever the parser yields for empty input.
await CastCsActionManagerT.PopulateFromStringValuesAsync(
csContext
, csModel
, utcNow
, csModel.Id.ToString()
, CodeAsString
, IntegrationCodeAsString
, AspectTypeNameAsString
, CsConceptCodeAsString
, PersistenceCsDatabaseEnumAsString
, AspectTypeUIClassNameAsString
, DefaultValueMaskAsString
, DefaultValuePrecisionAsString
, IsActiveAsString
, IsAllowedOnUIAsString
, IsChoiceAspectAsString
, IsContactNumberAspectAsString
, IsDateAspectAsString
, IsDateTimeAspectAsString
, IsEmailAspectAsString
, IsForeignKeyAspectAsString
, IsIntegrationCodeAspectAsString
, IsNumericDecimalAspectAsString
, IsNumericWholeAspectAsString
, IsPartOfCsAsString
, IsPasswordAspectAsString
, IsPrimaryCodeAspectAsString
, IsPrimaryKeyAspectAsString
, IsRatingAspectAsString
, IsStatusAspectAsString
, IsSummaryAspectAsString
, IsTextAspectAsString
, IsTextMultiLineAspectAsString
, IsTimeAspectAsString
, IsUIReadonlyAsString
, IsUrlAspectAsString
, CreationDateTimeUtcAsString
, LastModifiedDateTimeUtcAsString
, IsNewAsString
);
#endregion // End of Pass Parameter Values To Model
#region Apply Post Defaults Modifications
#region Workflow Focused Modification
// The modification is marked after the text values are written and before the add or update, so
// the stored record carries it.
await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);
#endregion // End of Workflow Focused Modification
#endregion // End of Apply Post Defaults Modifications

#region Insert or Update Database Record
// The same flag chosen at the start decides between add and update; the lookup is not repeated.
if(isNew==true)
{
// createCsDeviceDataRecords is inverted: false sets DisableCreateDataAddModel to true, turning off
// the add-side data record for this call, while true leaves it on.
await CastCsActionManagerT.AddModelAsync(csContext, csModel, new CsAddModelOptions(){DisableCreateDataAddModel=(!createCsDeviceDataRecords)});
// Cleared only after AddModelAsync returns, so a model whose add threw keeps its previous IsNew
// value.
csModel.IsNew=false;
}
else
{
// Updates use the same inversion through DisableCreateDataChangeModel.
await CastCsActionManagerT.UpdateModelAsync(csContext, csModel, new CsUpdateModelOptions(){DisableCreateDataChangeModel=(!createCsDeviceDataRecords)});
}
// Returns the same instance that was added or updated, typed as ICsModel.
return csModel;
#endregion // End of Insert or Update Database Record
}

/// <summary>
/// Typed counterpart of AddOrUpdateByStringParametersAsync with the same add-or-update choice: a
/// null IsNew looks the record up by Code, true forces an add and false loads by Code and updates.
/// Values are written directly instead of being parsed from text, and CsConceptCode is turned into
/// an Id here.
/// </summary>
public async Task<ICsModel> AddOrUpdateByParametersAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords, DateTime? utcNow, Guid Id, CsLongString Code, CsLongString IntegrationCode, string AspectTypeName, string CsConceptCode, CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum, string AspectTypeUIClassName, string DefaultValueMask, float DefaultValuePrecision, bool IsActive, bool IsAllowedOnUI, bool IsChoiceAspect, bool IsContactNumberAspect, bool IsDateAspect, bool IsDateTimeAspect, bool IsEmailAspect, bool IsForeignKeyAspect, bool IsIntegrationCodeAspect, bool IsNumericDecimalAspect, bool IsNumericWholeAspect, bool IsPartOfCs, bool IsPasswordAspect, bool IsPrimaryCodeAspect, bool IsPrimaryKeyAspect, bool IsRatingAspect, bool IsStatusAspect, bool IsSummaryAspect, bool IsTextAspect, bool IsTextMultiLineAspect, bool IsTimeAspect, bool IsUIReadonly, bool IsUrlAspect, DateTime CreationDateTimeUtc, DateTime LastModifiedDateTimeUtc, bool? IsNew)
{
#region Populate New CsModel
ICsConceptAspectType csModel=null;
// A null IsNew starts as true and is then decided by the lookup below.
var isNew=IsNew??true;
if(IsNew==null)
{
// The record is found by Code alone; the Id argument plays no part in the lookup.
csModel=await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code, false);
// Nothing found, or a found record with Guid.Empty as Id, means an add; any other found record
// means an update.
isNew=csModel==null || csModel.Id==Guid.Empty;
}
else if(!isNew)
{
csModel=await CastCsActionManagerT.GetModelTByCodeAsync(csContext, Code, false);
}
if(isNew==true)
{
// The new model is made with the Id and Code arguments; Id is written again below, Code is
// overwritten with the same value.
csModel=(await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext, CsConceptAspectType.StaticDefaultTargetPersistenceCsDatabaseEnum, parentCsModel, Id, Code, utcNow));
}
// Starts at Guid.Empty and is replaced by the lookup result; what the lookup returns for an
// unknown code is decided by the manager.
var CsConceptId=Guid.Empty;
// A concept action manager is created for this single lookup and disposed by the using block once
// the Id is known, also when the lookup throws.
using(ICsConceptCsActionManagerT localCsConceptIdCsConceptCsActionManagerT=csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
{
// The string form of CsCodes.CsConcept names the kind of record to search, and CsConceptCode is
// the code to find within it.
CsConceptId=await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), CsConceptCode);
}
#endregion // End of Populate New CsModel
#region Pass Parameter Values To Model
// Id is written from the parameter only on add, so a record loaded by code keeps its own Id.
if(isNew) csModel.Id=Id;
// From here each field is overwritten from the arguments, so an update replaces all stored values,
// not only the ones that differ.
csModel.Code=Code;
csModel.IntegrationCode=IntegrationCode;
csModel.AspectTypeName=AspectTypeName;
// The Id resolved from CsConceptCode above, not a value the caller passes directly.
csModel.CsConceptId=CsConceptId;
csModel.PersistenceCsDatabaseEnum=PersistenceCsDatabaseEnum;
csModel.AspectTypeUIClassName=AspectTypeUIClassName;
csModel.DefaultValueMask=DefaultValueMask;
csModel.DefaultValuePrecision=DefaultValuePrecision;
csModel.IsActive=IsActive;
csModel.IsAllowedOnUI=IsAllowedOnUI;
csModel.IsChoiceAspect=IsChoiceAspect;
csModel.IsContactNumberAspect=IsContactNumberAspect;
csModel.IsDateAspect=IsDateAspect;
csModel.IsDateTimeAspect=IsDateTimeAspect;
csModel.IsEmailAspect=IsEmailAspect;
csModel.IsForeignKeyAspect=IsForeignKeyAspect;
csModel.IsIntegrationCodeAspect=IsIntegrationCodeAspect;
csModel.IsNumericDecimalAspect=IsNumericDecimalAspect;
csModel.IsNumericWholeAspect=IsNumericWholeAspect;
csModel.IsPartOfCs=IsPartOfCs;
csModel.IsPasswordAspect=IsPasswordAspect;
csModel.IsPrimaryCodeAspect=IsPrimaryCodeAspect;
csModel.IsPrimaryKeyAspect=IsPrimaryKeyAspect;
csModel.IsRatingAspect=IsRatingAspect;
csModel.IsStatusAspect=IsStatusAspect;
csModel.IsSummaryAspect=IsSummaryAspect;
csModel.IsTextAspect=IsTextAspect;
csModel.IsTextMultiLineAspect=IsTextMultiLineAspect;
csModel.IsTimeAspect=IsTimeAspect;
csModel.IsUIReadonly=IsUIReadonly;
csModel.IsUrlAspect=IsUrlAspect;
// Both timestamps are stored as passed in; this method does not set them from utcNow.
csModel.CreationDateTimeUtc=CreationDateTimeUtc;
csModel.LastModifiedDateTimeUtc=LastModifiedDateTimeUtc;
#endregion // End of Pass Parameter Values To Model
#region Apply Post Defaults Modifications
#region Workflow Focused Modification
// Marked after the fields are written and before saving, matching the order in the string-based
// method.
await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);
#endregion // End of Workflow Focused Modification
#endregion // End of Apply Post Defaults Modifications

#region Insert or Update Database Record
// Add or update follows the flag chosen at the start, without a second lookup.
if(isNew==true)
{
// DisableCreateDataAddModel is the inverse of createCsDeviceDataRecords, as in the string-based
// method.
await CastCsActionManagerT.AddModelAsync(csContext, csModel, new CsAddModelOptions(){DisableCreateDataAddModel=(!createCsDeviceDataRecords)});
// Reset only once the add has returned without throwing.
csModel.IsNew=false;
}
else
{
// Update path; DisableCreateDataChangeModel is again the inverse of createCsDeviceDataRecords.
await CastCsActionManagerT.UpdateModelAsync(csContext, csModel, new CsUpdateModelOptions(){DisableCreateDataChangeModel=(!createCsDeviceDataRecords)});
}
return csModel;
#endregion // End of Insert or Update Database Record
}

/// <summary>
/// Copies one import row onto an existing model without saving it. Each field starts at a typed
/// empty value, the row's fields replace the values they name, and then every field, Id included,
/// is written to the model, so a field missing from the row resets the model's stored value to that
/// empty default.
/// </summary>
public async Task PopulateFromCsDataImportTableRowAsync(ICsContext csContext, ICsModel csModel, DateTime? utcNow, CsDataImportTableRow csDataImportTableRow)
{
#region Populate New CsModel From CsDataImportTableRow
// Values kept for fields the row does not name: Guid.Empty, CsLongString.Empty, empty strings, the
// enum's Empty member, 0, false and DateTime.MinValue.
var localId=Guid.Empty;
var localCode=CsLongString.Empty;
var localIntegrationCode=CsLongString.Empty;
var localAspectTypeName=string.Empty;
var localCsConceptCode=string.Empty;
var localPersistenceCsDatabaseEnum=CsEnums.CsDatabaseEnum.Empty;
var localAspectTypeUIClassName=string.Empty;
var localDefaultValueMask=string.Empty;
var localDefaultValuePrecision=(float)0;
var localIsActive=false;
var localIsAllowedOnUI=false;
var localIsChoiceAspect=false;
var localIsContactNumberAspect=false;
var localIsDateAspect=false;
var localIsDateTimeAspect=false;
var localIsEmailAspect=false;
var localIsForeignKeyAspect=false;
var localIsIntegrationCodeAspect=false;
var localIsNumericDecimalAspect=false;
var localIsNumericWholeAspect=false;
var localIsPartOfCs=false;
var localIsPasswordAspect=false;
var localIsPrimaryCodeAspect=false;
var localIsPrimaryKeyAspect=false;
var localIsRatingAspect=false;
var localIsStatusAspect=false;
var localIsSummaryAspect=false;
var localIsTextAspect=false;
var localIsTextMultiLineAspect=false;
var localIsTimeAspect=false;
var localIsUIReadonly=false;
var localIsUrlAspect=false;
var localCreationDateTimeUtc=DateTime.MinValue;
var localLastModifiedDateTimeUtc=DateTime.MinValue;
// as yields null when csModel is not an ICsConceptAspectType; the assignments after the loop then
// throw NullReferenceException.
var populateCsConceptAspectType=csModel as ICsConceptAspectType;
// Fields are read in row order, so a name that appears twice ends with its last value.
for(int i=0, len=csDataImportTableRow.Fields.Length; i<len; i+=1)
{
var csDataImportTableRowField=csDataImportTableRow.Fields[i];
// Matching is by exact, case-sensitive field name; a name not listed below is skipped without
// error.
switch(csDataImportTableRowField.FieldNameAsString)
{
case "Id": // Id
// Each case asks the field for its value converted to the named type and casts the result; a
// result of another type makes the cast throw InvalidCastException, and null does so for value
// types by NullReferenceException.
localId=(Guid)csDataImportTableRowField.GetValueTyped(csContext, true, "Guid");
break;
case "Code": // Code
// Code is read here and is also used after the loop to decide how CsConceptId is found.
localCode=(CsLongString)csDataImportTableRowField.GetValueTyped(csContext, true, "CsLongString");
break;
case "IntegrationCode": // Integration Code
localIntegrationCode=(CsLongString)csDataImportTableRowField.GetValueTyped(csContext, true, "CsLongString");
break;
case "AspectTypeName": // Aspect Type Name
localAspectTypeName=(string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
break;
case "CsConceptCode": // Cs Concept Code
// The concept arrives as a code and is turned into an Id only after the loop, once all fields are
// known.
localCsConceptCode=(string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
break;
case "PersistenceCsDatabaseEnum": // Persistence Cs Database Enum
// The type name given must match the enum cast; a mismatch fails at the cast, not in the switch.
localPersistenceCsDatabaseEnum=(CsEnums.CsDatabaseEnum)csDataImportTableRowField.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum");
break;
case "AspectTypeUIClassName": // Aspect Type UI Class Name
localAspectTypeUIClassName=(string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
break;
case "DefaultValueMask": // Default Value Mask
localDefaultValueMask=(string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
break;
case "DefaultValuePrecision": // Default Value Precision
// Unboxing to float needs a boxed float exactly; a boxed double would throw InvalidCastException.
localDefaultValuePrecision=(float)csDataImportTableRowField.GetValueTyped(csContext, true, "float");
break;
case "IsActive": // Is Active
localIsActive=(bool)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
break;
case "IsAllowedOnUI": // Is Allowed On UI
localIsAllowedOnUI=(bool)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
break;
case "IsChoiceAspect": // Is Choice Aspect
localIsChoiceAspect=(bool)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
break;
case "IsContactNumberAspect": // Is Contact Number Aspect
localIsContactNumberAspect=(bool)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
break;
case "IsDateAspect": // Is Date Aspect
localIsDateAspect=(bool)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
break;
case "IsDateTimeAspect": // Is Date Time Aspect
localIsDateTimeAspect=(bool)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
break;
case "IsEmailAspect": // Is Email Aspect
localIsEmailAspect=(bool)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
break;
case "IsForeignKeyAspect": // Is Foreign Key Aspect
localIsForeignKeyAspect=(bool)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
break;
case "IsIntegrationCodeAspect": // Is Integration Code Aspect
localIsIntegrationCodeAspect=(bool)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
break;
case "IsNumericDecimalAspect": // Is Numeric Decimal Aspect
localIsNumericDecimalAspect=(bool)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
break;
case "IsNumericWholeAspect": // Is Numeric Whole Aspect
localIsNumericWholeAspect=(bool)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
break;
case "IsPartOfCs": // Is Part Of Cs
localIsPartOfCs=(bool)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
break;
case "IsPasswordAspect": // Is Password Aspect
localIsPasswordAspect=(bool)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
break;
case "IsPrimaryCodeAspect": // Is Primary Code Aspect
localIsPrimaryCodeAspect=(bool)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
break;
case "IsPrimaryKeyAspect": // Is Primary Key Aspect
localIsPrimaryKeyAspect=(bool)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
break;
case "IsRatingAspect": // Is Rating Aspect
localIsRatingAspect=(bool)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
break;
case "IsStatusAspect": // Is Status Aspect
localIsStatusAspect=(bool)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
break;
case "IsSummaryAspect": // Is Summary Aspect
localIsSummaryAspect=(bool)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
break;
case "IsTextAspect": // Is Text Aspect
localIsTextAspect=(bool)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
break;
case "IsTextMultiLineAspect": // Is Text Multi-Line Aspect
localIsTextMultiLineAspect=(bool)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
break;
case "IsTimeAspect": // Is Time Aspect
localIsTimeAspect=(bool)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
break;
case "IsUIReadonly": // Is UIReadonly
localIsUIReadonly=(bool)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
break;
case "IsUrlAspect": // Is Url Aspect
localIsUrlAspect=(bool)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
break;
case "CreationDateTimeUtc": // Creation UTC Date and Time
// Timestamps come from the row, not from utcNow, and stay DateTime.MinValue when the row lacks
// them.
localCreationDateTimeUtc=(DateTime)csDataImportTableRowField.GetValueTyped(csContext, true, "DateTime");
break;
case "LastModifiedDateTimeUtc": // Last Modified UTC Date and Time
localLastModifiedDateTimeUtc=(DateTime)csDataImportTableRowField.GetValueTyped(csContext, true, "DateTime");
break;
}
}
// CsConceptId starts at Guid.Empty and is set by one of the two branches below.
var CsConceptIdNothing=Guid.Empty;
var CsConceptId=CsConceptIdNothing;
// When the row's code and the default instance's type name both equal CsCodes.CsConcept, the row's
// own Id becomes the concept Id and no lookup is made; in every other case the concept code is
// looked up.
if(localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
{
CsConceptId=localId;
}
else
{
// Same single-use concept manager as in AddOrUpdateByParametersAsync, disposed as soon as the
// lookup finishes.
using(ICsConceptCsActionManagerT localCsConceptIdCsConceptCsActionManagerT=csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
{
// A row without a CsConceptCode field looks up an empty code.
CsConceptId=await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), localCsConceptCode);
}
}
#region Pass Parameter Values To Model
// Id is overwritten too, so a row without an Id field sets the model's Id to Guid.Empty.
populateCsConceptAspectType.Id=localId;
populateCsConceptAspectType.Code=localCode;
populateCsConceptAspectType.IntegrationCode=localIntegrationCode;
populateCsConceptAspectType.AspectTypeName=localAspectTypeName;
// The resolved concept Id replaces whatever link the model held before.
populateCsConceptAspectType.CsConceptId=CsConceptId;
populateCsConceptAspectType.PersistenceCsDatabaseEnum=localPersistenceCsDatabaseEnum;
populateCsConceptAspectType.AspectTypeUIClassName=localAspectTypeUIClassName;
populateCsConceptAspectType.DefaultValueMask=localDefaultValueMask;
populateCsConceptAspectType.DefaultValuePrecision=localDefaultValuePrecision;
populateCsConceptAspectType.IsActive=localIsActive;
populateCsConceptAspectType.IsAllowedOnUI=localIsAllowedOnUI;
populateCsConceptAspectType.IsChoiceAspect=localIsChoiceAspect;
populateCsConceptAspectType.IsContactNumberAspect=localIsContactNumberAspect;
populateCsConceptAspectType.IsDateAspect=localIsDateAspect;
populateCsConceptAspectType.IsDateTimeAspect=localIsDateTimeAspect;
populateCsConceptAspectType.IsEmailAspect=localIsEmailAspect;
populateCsConceptAspectType.IsForeignKeyAspect=localIsForeignKeyAspect;
populateCsConceptAspectType.IsIntegrationCodeAspect=localIsIntegrationCodeAspect;
populateCsConceptAspectType.IsNumericDecimalAspect=localIsNumericDecimalAspect;
populateCsConceptAspectType.IsNumericWholeAspect=localIsNumericWholeAspect;
populateCsConceptAspectType.IsPartOfCs=localIsPartOfCs;
populateCsConceptAspectType.IsPasswordAspect=localIsPasswordAspect;
populateCsConceptAspectType.IsPrimaryCodeAspect=localIsPrimaryCodeAspect;
populateCsConceptAspectType.IsPrimaryKeyAspect=localIsPrimaryKeyAspect;
populateCsConceptAspectType.IsRatingAspect=localIsRatingAspect;
populateCsConceptAspectType.IsStatusAspect=localIsStatusAspect;
populateCsConceptAspectType.IsSummaryAspect=localIsSummaryAspect;
populateCsConceptAspectType.IsTextAspect=localIsTextAspect;
populateCsConceptAspectType.IsTextMultiLineAspect=localIsTextMultiLineAspect;
populateCsConceptAspectType.IsTimeAspect=localIsTimeAspect;
populateCsConceptAspectType.IsUIReadonly=localIsUIReadonly;
populateCsConceptAspectType.IsUrlAspect=localIsUrlAspect;
populateCsConceptAspectType.CreationDateTimeUtc=localCreationDateTimeUtc;
populateCsConceptAspectType.LastModifiedDateTimeUtc=localLastModifiedDateTimeUtc;
#endregion // End of Pass Parameter Values To Model
#region Workflow Focused Modification
// Marking the modification ends the method; the caller must still add or update the model to store
// it.
await CastCsActionManagerT.IndicateModificationAsync(csContext, populateCsConceptAspectType, utcNow);
#endregion // End of Workflow Focused Modification
#endregion // End of Populate New CsModel From CsDataImportTableRow
}

/// <summary>
/// Text counterpart of the import path: each string is converted by CsModelHelper.GetValueTyped to
/// its field type, the concept code is resolved to an Id, and all fields are written to the model.
/// AddOrUpdateByStringParametersAsync calls this with the model's own Id as text, so the Id
/// survives the round trip. Nothing is saved here.
/// </summary>
public async Task PopulateFromStringValuesAsync(ICsContext csContext, ICsModel csModel, DateTime? utcNow, String IdAsString="" , String CodeAsString="" , String IntegrationCodeAsString="" , String AspectTypeNameAsString="" , String CsConceptCodeAsString="" , String PersistenceCsDatabaseEnumAsString="" , String AspectTypeUIClassNameAsString="" , String DefaultValueMaskAsString="" , String DefaultValuePrecisionAsString="" , String IsActiveAsString="" , String IsAllowedOnUIAsString="" , String IsChoiceAspectAsString="" , String IsContactNumberAspectAsString="" , String IsDateAspectAsString="" , String IsDateTimeAspectAsString="" , String IsEmailAspectAsString="" , String IsForeignKeyAspectAsString="" , String IsIntegrationCodeAspectAsString="" , String IsNumericDecimalAspectAsString="" , String IsNumericWholeAspectAsString="" , String IsPartOfCsAsString="" , String IsPasswordAspectAsString="" , String IsPrimaryCodeAspectAsString="" , String IsPrimaryKeyAspectAsString="" , String IsRatingAspectAsString="" , String IsStatusAspectAsString="" , String IsSummaryAspectAsString="" , String IsTextAspectAsString="" , String IsTextMultiLineAspectAsString="" , String IsTimeAspectAsString="" , String IsUIReadonlyAsString="" , String IsUrlAspectAsString="" , String CreationDateTimeUtcAsString="" , String LastModifiedDateTimeUtcAsString="" , String IsNewAsString="")
{
#region Populate New CsModel From String Values
// Each local is assigned again from its string below, so what a blank string becomes is decided by
// GetValueTyped, not by these initial values.
var localId=Guid.Empty;
var localCode=CsLongString.Empty;
var localIntegrationCode=CsLongString.Empty;
var localAspectTypeName=string.Empty;
var localCsConceptCode=string.Empty;
var localPersistenceCsDatabaseEnum=CsEnums.CsDatabaseEnum.Empty;
var localAspectTypeUIClassName=string.Empty;
var localDefaultValueMask=string.Empty;
var localDefaultValuePrecision=(float)0;
var localIsActive=false;
var localIsAllowedOnUI=false;
var localIsChoiceAspect=false;
var localIsContactNumberAspect=false;
var localIsDateAspect=false;
var localIsDateTimeAspect=false;
var localIsEmailAspect=false;
var localIsForeignKeyAspect=false;
var localIsIntegrationCodeAspect=false;
var localIsNumericDecimalAspect=false;
var localIsNumericWholeAspect=false;
var localIsPartOfCs=false;
var localIsPasswordAspect=false;
var localIsPrimaryCodeAspect=false;
var localIsPrimaryKeyAspect=false;
var localIsRatingAspect=false;
var localIsStatusAspect=false;
var localIsSummaryAspect=false;
var localIsTextAspect=false;
var localIsTextMultiLineAspect=false;
var localIsTimeAspect=false;
var localIsUIReadonly=false;
var localIsUrlAspect=false;
var localCreationDateTimeUtc=DateTime.MinValue;
var localLastModifiedDateTimeUtc=DateTime.MinValue;
// As in the import path, a model that is not an ICsConceptAspectType gives null here and the
// assignments below throw.
var populateCsConceptAspectType=csModel as ICsConceptAspectType;
// The type name passed as text picks the conversion, and the cast must agree with it: "Guid" is
// cast to Guid, "bool" to bool, and so on down the list.
localId=(Guid)csContext.CsModelHelper.GetValueTyped(csContext, true, "Guid", IdAsString);

// Code is converted here and is also used below to choose how CsConceptId is found.
localCode=(CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsLongString", CodeAsString);

localIntegrationCode=(CsLongString)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsLongString", IntegrationCodeAsString);

localAspectTypeName=(string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", AspectTypeNameAsString);

// The concept is passed as a code string and is turned into an Id after all conversions.
localCsConceptCode=(string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsConceptCodeAsString);

// The enum is converted from its text form by the helper; the cast requires the helper to return
// that exact enum type.
localPersistenceCsDatabaseEnum=(CsEnums.CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum", PersistenceCsDatabaseEnumAsString);

localAspectTypeUIClassName=(string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", AspectTypeUIClassNameAsString);

localDefaultValueMask=(string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", DefaultValueMaskAsString);

// The result is unboxed to float, so the helper must return a boxed float for "float".
localDefaultValuePrecision=(float)csContext.CsModelHelper.GetValueTyped(csContext, true, "float", DefaultValuePrecisionAsString);

// Every flag goes through the same "bool" conversion, one string per flag, in the order of the
// parameters.
localIsActive=(bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsActiveAsString);

localIsAllowedOnUI=(bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsAllowedOnUIAsString);

localIsChoiceAspect=(bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsChoiceAspectAsString);

localIsContactNumberAspect=(bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsContactNumberAspectAsString);

localIsDateAspect=(bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsDateAspectAsString);

localIsDateTimeAspect=(bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsDateTimeAspectAsString);

localIsEmailAspect=(bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsEmailAspectAsString);

localIsForeignKeyAspect=(bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsForeignKeyAspectAsString);

localIsIntegrationCodeAspect=(bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsIntegrationCodeAspectAsString);

localIsNumericDecimalAspect=(bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsNumericDecimalAspectAsString);

localIsNumericWholeAspect=(bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsNumericWholeAspectAsString);

localIsPartOfCs=(bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsPartOfCsAsString);

localIsPasswordAspect=(bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsPasswordAspectAsString);

localIsPrimaryCodeAspect=(bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsPrimaryCodeAspectAsString);

localIsPrimaryKeyAspect=(bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsPrimaryKeyAspectAsString);

localIsRatingAspect=(bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsRatingAspectAsString);

localIsStatusAspect=(bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsStatusAspectAsString);

localIsSummaryAspect=(bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsSummaryAspectAsString);

localIsTextAspect=(bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsTextAspectAsString);

localIsTextMultiLineAspect=(bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsTextMultiLineAspectAsString);

localIsTimeAspect=(bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsTimeAspectAsString);

localIsUIReadonly=(bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsUIReadonlyAsString);

localIsUrlAspect=(bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsUrlAspectAsString);

// Both timestamps come from the text values; utcNow is used only for marking the modification.
localCreationDateTimeUtc=(DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", CreationDateTimeUtcAsString);

localLastModifiedDateTimeUtc=(DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", LastModifiedDateTimeUtcAsString);

// Starts at Guid.Empty and is replaced by one of the two branches below.
var CsConceptIdNothing=Guid.Empty;
var CsConceptId=CsConceptIdNothing;
// Same rule as the import path: only when the code and the default instance's type name both equal
// CsCodes.CsConcept is the model's own Id used as the concept Id.
if(localCode.Value.Equals(CsCodes.CsConcept) && CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
{
CsConceptId=localId;
}
else
{
// The concept manager lives only for this lookup and is disposed by the using block.
using(ICsConceptCsActionManagerT localCsConceptIdCsConceptCsActionManagerT=csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
{
CsConceptId=await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManagerT, CsCodes.CsConcept.ToString(), localCsConceptCode);
}
}
#region Pass Parameter Values To Model
// Id is written from IdAsString; called from AddOrUpdateByStringParametersAsync this is the
// model's own Id, so it does not change.
populateCsConceptAspectType.Id=localId;
populateCsConceptAspectType.Code=localCode;
populateCsConceptAspectType.IntegrationCode=localIntegrationCode;
populateCsConceptAspectType.AspectTypeName=localAspectTypeName;
// The concept link is replaced by the Id resolved above.
populateCsConceptAspectType.CsConceptId=CsConceptId;
populateCsConceptAspectType.PersistenceCsDatabaseEnum=localPersistenceCsDatabaseEnum;
populateCsConceptAspectType.AspectTypeUIClassName=localAspectTypeUIClassName;
populateCsConceptAspectType.DefaultValueMask=localDefaultValueMask;
populateCsConceptAspectType.DefaultValuePrecision=localDefaultValuePrecision;
populateCsConceptAspectType.IsActive=localIsActive;
populateCsConceptAspectType.IsAllowedOnUI=localIsAllowedOnUI;
populateCsConceptAspectType.IsChoiceAspect=localIsChoiceAspect;
populateCsConceptAspectType.IsContactNumberAspect=localIsContactNumberAspect;
populateCsConceptAspectType.IsDateAspect=localIsDateAspect;
populateCsConceptAspectType.IsDateTimeAspect=localIsDateTimeAspect;
populateCsConceptAspectType.IsEmailAspect=localIsEmailAspect;
populateCsConceptAspectType.IsForeignKeyAspect=localIsForeignKeyAspect;
populateCsConceptAspectType.IsIntegrationCodeAspect=localIsIntegrationCodeAspect;
populateCsConceptAspectType.IsNumericDecimalAspect=localIsNumericDecimalAspect;
populateCsConceptAspectType.IsNumericWholeAspect=localIsNumericWholeAspect;
populateCsConceptAspectType.IsPartOfCs=localIsPartOfCs;
populateCsConceptAspectType.IsPasswordAspect=localIsPasswordAspect;
populateCsConceptAspectType.IsPrimaryCodeAspect=localIsPrimaryCodeAspect;
populateCsConceptAspectType.IsPrimaryKeyAspect=localIsPrimaryKeyAspect;
populateCsConceptAspectType.IsRatingAspect=localIsRatingAspect;
populateCsConceptAspectType.IsStatusAspect=localIsStatusAspect;
populateCsConceptAspectType.IsSummaryAspect=localIsSummaryAspect;
populateCsConceptAspectType.IsTextAspect=localIsTextAspect;
populateCsConceptAspectType.IsTextMultiLineAspect=localIsTextMultiLineAspect;
populateCsConceptAspectType.IsTimeAspect=localIsTimeAspect;
populateCsConceptAspectType.IsUIReadonly=localIsUIReadonly;
populateCsConceptAspectType.IsUrlAspect=localIsUrlAspect;
populateCsConceptAspectType.CreationDateTimeUtc=localCreationDateTimeUtc;
populateCsConceptAspectType.LastModifiedDateTimeUtc=localLastModifiedDateTimeUtc;
#endregion // End of Pass Parameter Values To Model
#region Workflow Focused Modification
// The last step, as in the import path; storing the model is left to the caller.
await CastCsActionManagerT.IndicateModificationAsync(csContext, populateCsConceptAspectType, utcNow);
#endregion // End of Workflow Focused Modification
#endregion // End of Populate New CsModel From String Values
}

#region Selected Properties
/// <summary>
/// Refreshes the related objects the model holds for display, here the concept linked by
/// CsConceptId. The cast throws InvalidCastException for another model type.
/// </summary>
public async Task UpdateSelectedPropertiesAsync(ICsContext csContext, ICsModel csModel)
{
await UpdateAndGetSelected_CsConceptId_CsConceptAsync(csContext, (ICsConceptAspectType)csModel);
}
/// <summary>
/// Loads the concept whose Id is in CsConceptId, stores it on the model and returns it; the concept
/// manager is disposed when control leaves the using block, after the value to return has been
/// read.
/// </summary>
public async Task<CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(ICsContext csContext, ICsConceptAspectType csModelT)
{
using(ICsConceptCsActionManagerT genericCsConceptCsActionManagerT=csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
{
// The property is overwritten on each call; what it receives for Guid.Empty or an unknown Id
// depends on GetModelTAsync.
csModelT.Selected_CsConceptId_CsConcept=await genericCsConceptCsActionManagerT.GetModelTAsync(csContext, csModelT.CsConceptId, false);
return csModelT.Selected_CsConceptId_CsConcept;
}
}
#endregion

#region Validation methods

/// <summary>
/// Runs the base checks first and adds this type's checks only when they pass. The checks run in a
/// fixed order, and the first one that fails sets ResultMessage, clears ResultIsSuccessful and
/// returns at once, so the caller sees a single message for the earliest rule broken.
/// </summary>
public override async Task<ICsValidationResult> ValidateAspectsAsync(ICsContext csContext, ICsModel csModel, ICsValidationResult csValidationResult)
{
// The result the base returns replaces the one passed in, so every later check writes to the
// base's result.
csValidationResult=await base.ValidateAspectsAsync(csContext, csModel, csValidationResult);
if(csValidationResult.ResultIsSuccessful)
{
// The cast throws InvalidCastException for a model of another type, but only once the base checks
// have passed.
var csConceptAspectType=(CsConceptAspectType) csModel;
if(csValidationResult.ResultIsSuccessful)
{
// A null name is treated as empty, so both null and "" fail here with "Aspect Type Name Not
// Specified!".
if((csConceptAspectType.AspectTypeName ?? string.Empty).Equals(string.Empty))
{
csValidationResult.ResultMessage="Aspect Type Name Not Specified!";
csValidationResult.ResultIsSuccessful=false;
return csValidationResult;
}
}
if(csValidationResult.ResultIsSuccessful)
{
if((csConceptAspectType.AspectTypeName ?? string.Empty).ToString().Length<1)
{
csValidationResult.ResultMessage="Aspect Type Name Does not meet minimum number of characters!";
csValidationResult.ResultIsSuccessful=false;
return csValidationResult;
}
}
if(csValidationResult.ResultIsSuccessful)
{
// Upper limit of 255 characters: a 255-character name passes, a 256-character name fails.
if((csConceptAspectType.AspectTypeName ?? string.Empty).ToString().Length>255)
{
csValidationResult.ResultMessage="Aspect Type Name exceeds the maximum number of characters allowed!";
csValidationResult.ResultIsSuccessful=false;
return csValidationResult;
}
}
if(csValidationResult.ResultIsSuccessful)
{
if((csConceptAspectType.AspectTypeUIClassName ?? string.Empty).ToString().Length<0)
{
csValidationResult.ResultMessage="Field Type Class Name Does not meet minimum number of characters!";
csValidationResult.ResultIsSuccessful=false;
return csValidationResult;
}
}
if(csValidationResult.ResultIsSuccessful)
{
// A null class name counts as empty and passes the 255-character maximum.
if((csConceptAspectType.AspectTypeUIClassName ?? string.Empty).ToString().Length>255)
{
csValidationResult.ResultMessage="Field Type Class Name exceeds the maximum number of characters allowed!";
csValidationResult.ResultIsSuccessful=false;
return csValidationResult;
}
}
if(csValidationResult.ResultIsSuccessful)
{
if((csConceptAspectType.DefaultValueMask ?? string.Empty).ToString().Length<0)
{
csValidationResult.ResultMessage="Default Value Mask ? Does not meet minimum number of characters!";
csValidationResult.ResultIsSuccessful=false;
return csValidationResult;
}
}
if(csValidationResult.ResultIsSuccessful)
{
// The mask has the same 255-character maximum, with null treated as empty.
if((csConceptAspectType.DefaultValueMask ?? string.Empty).ToString().Length>255)
{
csValidationResult.ResultMessage="Default Value Mask ? exceeds the maximum number of characters allowed!";
csValidationResult.ResultIsSuccessful=false;
return csValidationResult;
}
}
if(csValidationResult.ResultIsSuccessful)
{
// The precision is checked through its text form in the current culture: 2 gives "2" (1 character)
// and 0.25 gives "0.25" (4 characters), both within 1 to 255.
if(csConceptAspectType.DefaultValuePrecision.ToString().Length<1)
{
csValidationResult.ResultMessage="Default Value Precision Does not meet minimum number of characters!";
csValidationResult.ResultIsSuccessful=false;
return csValidationResult;
}
}
if(csValidationResult.ResultIsSuccessful)
{
if(csConceptAspectType.DefaultValuePrecision.ToString().Length>255)
{
csValidationResult.ResultMessage="Default Value Precision exceeds the maximum number of characters allowed!";
csValidationResult.ResultIsSuccessful=false;
return csValidationResult;
}
}
if(csValidationResult.ResultIsSuccessful)
{
// bool.ToString() yields "True" (4 characters) or "False" (5 characters), so each flag's text form
// lies within the bounds of 1 and 5 used in this and the following flag checks.
if(csConceptAspectType.IsActive.ToString().Length<1)
{
csValidationResult.ResultMessage="Active ? Does not meet minimum number of characters!";
csValidationResult.ResultIsSuccessful=false;
return csValidationResult;
}
}
if(csValidationResult.ResultIsSuccessful)
{
if(csConceptAspectType.IsActive.ToString().Length>5)
{
csValidationResult.ResultMessage="Active ? exceeds the maximum number of characters allowed!";
csValidationResult.ResultIsSuccessful=false;
return csValidationResult;
}
}
if(csValidationResult.ResultIsSuccessful)
{
if(csConceptAspectType.IsAllowedOnUI.ToString().Length<1)
{
csValidationResult.ResultMessage="Allowed on UI ? Does not meet minimum number of characters!";
csValidationResult.ResultIsSuccessful=false;
return csValidationResult;
}
}
if(csValidationResult.ResultIsSuccessful)
{
if(csConceptAspectType.IsAllowedOnUI.ToString().Length>5)
{
csValidationResult.ResultMessage="Allowed on UI ? exceeds the maximum number of characters allowed!";
csValidationResult.ResultIsSuccessful=false;
return csValidationResult;
}
}
if(csValidationResult.ResultIsSuccessful)
{
if(csConceptAspectType.IsChoiceAspect.ToString().Length<1)
{
csValidationResult.ResultMessage="Choice ? Does not meet minimum number of characters!";
csValidationResult.ResultIsSuccessful=false;
return csValidationResult;
}
}
if(csValidationResult.ResultIsSuccessful)
{
if(csConceptAspectType.IsChoiceAspect.ToString().Length>5)
{
csValidationResult.ResultMessage="Choice ? exceeds the maximum number of characters allowed!";
csValidationResult.ResultIsSuccessful=false;
return csValidationResult;
}
}
if(csValidationResult.ResultIsSuccessful)
{
if(csConceptAspectType.IsContactNumberAspect.ToString().Length<1)
{
csValidationResult.ResultMessage="Phone Number ? Does not meet minimum number of characters!";
csValidationResult.ResultIsSuccessful=false;
return csValidationResult;
}
}
if(csValidationResult.ResultIsSuccessful)
{
if(csConceptAspectType.IsContactNumberAspect.ToString().Length>5)
{
csValidationResult.ResultMessage="Phone Number ? exceeds the maximum number of characters allowed!";
csValidationResult.ResultIsSuccessful=false;
return csValidationResult;
}
}
if(csValidationResult.ResultIsSuccessful)
{
if(csConceptAspectType.IsDateAspect.ToString().Length<1)
{
csValidationResult.ResultMessage="Date ? Does not meet minimum number of characters!";
csValidationResult.ResultIsSuccessful=false;
return csValidationResult;
}
}
if(csValidationResult.ResultIsSuccessful)
{
if(csConceptAspectType.IsDateAspect.ToString().Length>5)
{
csValidationResult.ResultMessage="Date ? exceeds the maximum number of characters allowed!";
csValidationResult.ResultIsSuccessful=false;
return csValidationResult;
}
}
if(csValidationResult.ResultIsSuccessful)
{
if(csConceptAspectType.IsDateTimeAspect.ToString().Length<1)
{
csValidationResult.ResultMessage="Date Time ? Does not meet minimum number of characters!";
csValidationResult.ResultIsSuccessful=false;
return csValidationResult;
}
}
if(csValidationResult.ResultIsSuccessful)
{
if(csConceptAspectType.IsDateTimeAspect.ToString().Length>5)
{
csValidationResult.ResultMessage="Date Time ? exceeds the maximum number of characters allowed!";
csValidationResult.ResultIsSuccessful=false;
return csValidationResult;
}
}
if(csValidationResult.ResultIsSuccessful)
{
if(csConceptAspectType.IsEmailAspect.ToString().Length<1)
{
csValidationResult.ResultMessage="Email ? Does not meet minimum number of characters!";
csValidationResult.ResultIsSuccessful=false;
return csValidationResult;
}
}
if(csValidationResult.ResultIsSuccessful)
{
if(csConceptAspectType.IsEmailAspect.ToString().Length>5)
{
csValidationResult.ResultMessage="Email ? exceeds the maximum number of characters allowed!";
csValidationResult.ResultIsSuccessful=false;
return csValidationResult;
}
}
if(csValidationResult.ResultIsSuccessful)
{
if(csConceptAspectType.IsForeignKeyAspect.ToString().Length<1)
{
csValidationResult.ResultMessage="Foreign Key ? Does not meet minimum number of characters!";
csValidationResult.ResultIsSuccessful=false;
return csValidationResult;
}
}
if(csValidationResult.ResultIsSuccessful)
{
if(csConceptAspectType.IsForeignKeyAspect.ToString().Length>5)
{
csValidationResult.ResultMessage="Foreign Key ? exceeds the maximum number of characters allowed!";
csValidationResult.ResultIsSuccessful=false;
return csValidationResult;
}
}
if(csValidationResult.ResultIsSuccessful)
{
if(csConceptAspectType.IsIntegrationCodeAspect.ToString().Length<1)
{
csValidationResult.ResultMessage="Integration Code ? Does not meet minimum number of characters!";
csValidationResult.ResultIsSuccessful=false;
return csValidationResult;
}
}
if(csValidationResult.ResultIsSuccessful)
{
if(csConceptAspectType.IsIntegrationCodeAspect.ToString().Length>5)
{
csValidationResult.ResultMessage="Integration Code ? exceeds the maximum number of characters allowed!";
csValidationResult.ResultIsSuccessful=false;
return csValidationResult;
}
}
if(csValidationResult.ResultIsSuccessful)
{
if(csConceptAspectType.IsNumericDecimalAspect.ToString().Length<1)
{
csValidationResult.ResultMessage="Numeric ? Does not meet minimum number of characters!";
csValidationResult.ResultIsSuccessful=false;
return csValidationResult;
}
}
if(csValidationResult.ResultIsSuccessful)
{
if(csConceptAspectType.IsNumericDecimalAspect.ToString().Length>5)
{
csValidationResult.ResultMessage="Numeric ? exceeds the maximum number of characters allowed!";
csValidationResult.ResultIsSuccessful=false;
return csValidationResult;
}
}
if(csValidationResult.ResultIsSuccessful)
{
// Shares the "Numeric ?" messages with the decimal check above, so the message text alone does not
// say which of the two flags was checked.
if(csConceptAspectType.IsNumericWholeAspect.ToString().Length<1)
{
csValidationResult.ResultMessage="Numeric ? Does not meet minimum number of characters!";
csValidationResult.ResultIsSuccessful=false;
return csValidationResult;
}
}
if(csValidationResult.ResultIsSuccessful)
{
if(csConceptAspectType.IsNumericWholeAspect.ToString().Length>5)
{
csValidationResult.ResultMessage="Numeric ? exceeds the maximum number of characters allowed!";
csValidationResult.ResultIsSuccessful=false;
return csValidationResult;
}
}
if(csValidationResult.ResultIsSuccessful)
{
if(csConceptAspectType.IsPasswordAspect.ToString().Length<1)
{
csValidationResult.ResultMessage="Password ? Does not meet minimum number of characters!";
csValidationResult.ResultIsSuccessful=false;
return csValidationResult;
}
}
if(csValidationResult.ResultIsSuccessful)
{
if(csConceptAspectType.IsPasswordAspect.ToString().Length>5)
{
csValidationResult.ResultMessage="Password ? exceeds the maximum number of characters allowed!";
csValidationResult.ResultIsSuccessful=false;
return csValidationResult;
}
}
if(csValidationResult.ResultIsSuccessful)
{
if(csConceptAspectType.IsPrimaryCodeAspect.ToString().Length<1)
{
csValidationResult.ResultMessage="Primary Code Aspect ? Does not meet minimum number of characters!";
csValidationResult.ResultIsSuccessful=false;
return csValidationResult;
}
}
if(csValidationResult.ResultIsSuccessful)
{
if(csConceptAspectType.IsPrimaryCodeAspect.ToString().Length>5)
{
csValidationResult.ResultMessage="Primary Code Aspect ? exceeds the maximum number of characters allowed!";
csValidationResult.ResultIsSuccessful=false;
return csValidationResult;
}
}
if(csValidationResult.ResultIsSuccessful)
{
if(csConceptAspectType.IsPrimaryKeyAspect.ToString().Length<1)
{
csValidationResult.ResultMessage="Primary Key ? Does not meet minimum number of characters!";
csValidationResult.ResultIsSuccessful=false;
return csValidationResult;
}
}
if(csValidationResult.ResultIsSuccessful)
{
if(csConceptAspectType.IsPrimaryKeyAspect.ToString().Length>5)
{
csValidationResult.ResultMessage="Primary Key ? exceeds the maximum number of characters allowed!";
csValidationResult.ResultIsSuccessful=false;
return csValidationResult;
}
}
if(csValidationResult.ResultIsSuccessful)
{
if(csConceptAspectType.IsRatingAspect.ToString().Length<1)
{
csValidationResult.ResultMessage="Rating ? Does not meet minimum number of characters!";
csValidationResult.ResultIsSuccessful=false;
return csValidationResult;
}
}
if(csValidationResult.ResultIsSuccessful)
{
if(csConceptAspectType.IsRatingAspect.ToString().Length>5)
{
csValidationResult.ResultMessage="Rating ? exceeds the maximum number of characters allowed!";
csValidationResult.ResultIsSuccessful=false;
return csValidationResult;
}
}
if(csValidationResult.ResultIsSuccessful)
{
if(csConceptAspectType.IsStatusAspect.ToString().Length<1)
{
csValidationResult.ResultMessage="Status ? Does not meet minimum number of characters!";
csValidationResult.ResultIsSuccessful=false;
return csValidationResult;
}
}
if(csValidationResult.ResultIsSuccessful)
{
if(csConceptAspectType.IsStatusAspect.ToString().Length>5)
{
csValidationResult.ResultMessage="Status ? exceeds the maximum number of characters allowed!";
csValidationResult.ResultIsSuccessful=false;
return csValidationResult;
}
}
if(csValidationResult.ResultIsSuccessful)
{
if(csConceptAspectType.IsSummaryAspect.ToString().Length<1)
{
csValidationResult.ResultMessage="Summary ? Does not meet minimum number of characters!";
csValidationResult.ResultIsSuccessful=false;
return csValidationResult;
}
}
if(csValidationResult.ResultIsSuccessful)
{
if(csConceptAspectType.IsSummaryAspect.ToString().Length>5)
{
csValidationResult.ResultMessage="Summary ? exceeds the maximum number of characters allowed!";
csValidationResult.ResultIsSuccessful=false;
return csValidationResult;
}
}
if(csValidationResult.ResultIsSuccessful)
{
if(csConceptAspectType.IsTextAspect.ToString().Length<1)
{
csValidationResult.ResultMessage="Text ? Does not meet minimum number of characters!";
csValidationResult.ResultIsSuccessful=false;
return csValidationResult;
}
}
if(csValidationResult.ResultIsSuccessful)
{
if(csConceptAspectType.IsTextAspect.ToString().Length>5)
{
csValidationResult.ResultMessage="Text ? exceeds the maximum number of characters allowed!";
csValidationResult.ResultIsSuccessful=false;
return csValidationResult;
}
}
if(csValidationResult.ResultIsSuccessful)
{
if(csConceptAspectType.IsTextMultiLineAspect.ToString().Length<1)
{
csValidationResult.ResultMessage="Text Multi-Line ? Does not meet minimum number of characters!";
csValidationResult.ResultIsSuccessful=false;
return csValidationResult;
}
}
if(csValidationResult.ResultIsSuccessful)
{
if(csConceptAspectType.IsTextMultiLineAspect.ToString().Length>5)
{
csValidationResult.ResultMessage="Text Multi-Line ? exceeds the maximum number of characters allowed!";
csValidationResult.ResultIsSuccessful=false;
return csValidationResult;
}
}
if(csValidationResult.ResultIsSuccessful)
{
if(csConceptAspectType.IsTimeAspect.ToString().Length<1)
{
csValidationResult.ResultMessage="Time ? Does not meet minimum number of characters!";
csValidationResult.ResultIsSuccessful=false;
return csValidationResult;
}
}
if(csValidationResult.ResultIsSuccessful)
{
if(csConceptAspectType.IsTimeAspect.ToString().Length>5)
{
csValidationResult.ResultMessage="Time ? exceeds the maximum number of characters allowed!";
csValidationResult.ResultIsSuccessful=false;
return csValidationResult;
}
}
if(csValidationResult.ResultIsSuccessful)
{
if(csConceptAspectType.IsUIReadonly.ToString().Length<1)
{
csValidationResult.ResultMessage="UI Readonly ? Does not meet minimum number of characters!";
csValidationResult.ResultIsSuccessful=false;
return csValidationResult;
}
}
if(csValidationResult.ResultIsSuccessful)
{
if(csConceptAspectType.IsUIReadonly.ToString().Length>5)
{
csValidationResult.ResultMessage="UI Readonly ? exceeds the maximum number of characters allowed!";
csValidationResult.ResultIsSuccessful=false;
return csValidationResult;
}
}
if(csValidationResult.ResultIsSuccessful)
{
// Url is the last flag checked; when it passes, control falls through to the final return.
if(csConceptAspectType.IsUrlAspect.ToString().Length<1)
{
csValidationResult.ResultMessage="Url ? Does not meet minimum number of characters!";
csValidationResult.ResultIsSuccessful=false;
return csValidationResult;
}
}
if(csValidationResult.ResultIsSuccessful)
{
if(csConceptAspectType.IsUrlAspect.ToString().Length>5)
{
csValidationResult.ResultMessage="Url ? exceeds the maximum number of characters allowed!";
csValidationResult.ResultIsSuccessful=false;
return csValidationResult;
}
}
}
// Reached when the base checks failed, returning their result unchanged, or when every check here
// passed.
return csValidationResult;
}
#endregion
}
}
