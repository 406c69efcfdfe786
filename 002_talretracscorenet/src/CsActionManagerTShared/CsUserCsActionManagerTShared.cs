/*
 * Manages CsUser records on top of a generic action manager. It fills defaults and field values,
 * and adds or updates users from typed parameters, from strings, from import rows or from an MFA
 * login. It also finds the logged-in user, the logged-out user and a user by email, and validates
 * user fields. Nearly every read and write goes through CastCsActionManagerT, the injected manager
 * cast to its user interface. Related concept, user type, registration request, language and time
 * zone records are reached through short-lived managers from csContext.CsModelHelper, each
 * disposed after its lookup. The add-or-update methods share one order: decide new versus
 * existing, obtain or create the model, write fields, call IndicateModificationAsync, then call
 * AddModelAsync or UpdateModelAsync.
 */
using System;
using System.Threading.Tasks;
using talretra.cs.core.net.Constants;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Exceptions;
using talretra.cs.core.net.Helpers;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Models.Helper;
using talretra.cs.core.net.Types;

namespace talretra.cs.core.net.CsActionManagerTShared;

/// <summary>
/// Binds the shared action-manager base to CsUser. The class declares no fields of its own, so all
/// state lives in the injected manager and in the models passed to each call.
/// </summary>
public class CsUserCsActionManagerTShared : CsActionManagerTSharedBase<CsUser>
{
    #region Constructor

    /// <summary>
    /// Passes the manager straight to the base. CastCsActionManagerT later expects that same object
    /// to implement ICsUserCsActionManagerT as well.
    /// </summary>
    public CsUserCsActionManagerTShared(ICsActionManager csActionManager) : base(csActionManager)
    {
    }

    #endregion

    #region Utility

    /// <summary>
    /// Re-casts the base's CsActionManager on every access. If the injected manager does not
    /// implement ICsUserCsActionManagerT, the InvalidCastException surfaces at the first member
    /// that uses this property, not in the constructor.
    /// </summary>
    protected ICsUserCsActionManagerT CastCsActionManagerT => (ICsUserCsActionManagerT) CsActionManager;


    #endregion


    #region Instance Methods

    /// <summary>
    /// Runs the base defaults, checks that the model is a CsUser with an Id, and then forces the
    /// account active, verified and unlocked with a failed-login count of zero. These four values
    /// win over whatever the model held before the call.
    /// </summary>
    public override async Task ApplyDefaultsAsync(ICsContext csContext,
        CsEnums.CsDatabaseEnum persistenceCsDatabaseEnum,
        ICsModel csModel, string code = null,
        ICsModel parentCsModel = null, DateTime? utcNow = null)
    {
        // Awaited before the type check, so the base defaults are applied to the model even when
        // the check below then throws.
        await base.ApplyDefaultsAsync(csContext, persistenceCsDatabaseEnum, csModel, code, parentCsModel, utcNow);

        // Throws in two cases: when the model is not a CsUser, and when it is one whose
        // IsIdNotEmpty is false. Callers must therefore give the model an Id before asking for
        // defaults, although the message names only the type case.
        if (csModel is not CsUser csUser || !csUser.IsIdNotEmpty())
            throw new CsBreakoutException("csModel is not of type csUser!");

        // Worked case: a model arriving with IsLockedOut true, IsActive false and
        // IncorrectUserLoginCount 3 leaves here unlocked and active, with a count of 0.
        csUser.IsActive = true;
        csUser.IsVerified = true;
        csUser.IsLockedOut = false;
        csUser.IncorrectUserLoginCount = 0;
    }

    /// <summary>
    /// Syncs a user known to the MFA side into the local store and returns the stored CsUser. It
    /// looks the user up first by the MFA Id and then by the login request's email address. It then
    /// either creates a new normal user or copies the names and email onto the user found, and
    /// saves through AddModelAsync or UpdateModelAsync.
    /// </summary>
    public async Task<CsUser> AddUpdateMfaUserInCsAsync(ICsContext csContext, ICsUserLoginRequest csUserLoginRequest,
        IMfaCsUser mfaCsUser)
    {
        // Every step in this method is logged at WARNING level through CsLogHelper, with the
        // debugging flag taken from the context. The messages only trace progress and take no part
        // in the result.
        CsLogHelper.Log(CsEnums.CsLogTypeEnum.WARNING, csContext.IsDebugging, ClassName,nameof(AddUpdateMfaUserInCsAsync), "ENTERED");

        CsLogHelper.Log(CsEnums.CsLogTypeEnum.WARNING, csContext.IsDebugging, ClassName,nameof(AddUpdateMfaUserInCsAsync),"First find CsUser by Id " +
                               "in-case the users email address has changed in Entry");

        CsLogHelper.Log(CsEnums.CsLogTypeEnum.WARNING, csContext.IsDebugging, ClassName,nameof(AddUpdateMfaUserInCsAsync),
            "CALLING: var existingCsUser = (ICsUser) await csContext.CsModelHelper.CsUserCsDataManagerT.GetModelAsync");
        // The Id lookup runs first so that a user whose email changed on the MFA side is still
        // matched. The email lookup runs only when this lookup finds nothing usable.
        var existingCsUser = await CastCsActionManagerT.GetModelTAsync(csContext, mfaCsUser.Id);
        CsLogHelper.Log(CsEnums.CsLogTypeEnum.WARNING, csContext.IsDebugging, ClassName,nameof(AddUpdateMfaUserInCsAsync),
            "CALLED: var existingCsUser = (ICsUser) await csContext.CsModelHelper.CsUserCsActionManagerT.GetModelTAsync");

        // A null result and a model whose IsIdNotEmpty is false both count as not found, and
        // either one sends the method on to the email lookup.
        var csUserExists = existingCsUser?.IsIdNotEmpty() ?? false;
        CsLogHelper.Log(CsEnums.CsLogTypeEnum.WARNING, csContext.IsDebugging, ClassName,nameof(AddUpdateMfaUserInCsAsync), "csUserExists: " + csUserExists);
        if (!csUserExists)
        {
            CsLogHelper.Log(CsEnums.CsLogTypeEnum.WARNING, csContext.IsDebugging, ClassName,nameof(AddUpdateMfaUserInCsAsync),
                "CsUser not found by Id so check by EmailAddress");

            CsLogHelper.Log(CsEnums.CsLogTypeEnum.WARNING, csContext.IsDebugging, ClassName,nameof(AddUpdateMfaUserInCsAsync),
                "CALLING: existingCsUser = await csContext.CsModelHelper.CsUserCsActionManagerT.GetModelByAspectNameAsync");
            // Searches by the email in the login request, not by the MFA user's email. It passes
            // false for initSelectedAndUiProperties, so the related Selected_ properties of the
            // match are not asked for.
            existingCsUser = await CastCsActionManagerT.GetModelTByEmailAddressAsync(csContext,
                csUserLoginRequest.EmailAddress, false);
            CsLogHelper.Log(CsEnums.CsLogTypeEnum.WARNING, csContext.IsDebugging, ClassName,nameof(AddUpdateMfaUserInCsAsync),
                "CALLED: existingCsUser = await csContext.CsModelHelper.CsUserCsActionManagerT.GetModelByAspectNameAsync");
        }

        // Recomputed because the email lookup may have replaced existingCsUser with a different
        // result or with null.
        csUserExists = existingCsUser?.IsIdNotEmpty() ?? false;
        CsLogHelper.Log(CsEnums.CsLogTypeEnum.WARNING, csContext.IsDebugging, ClassName,nameof(AddUpdateMfaUserInCsAsync), "csUserExists: " + csUserExists);

        // This flag chooses between adding and updating. A null model and a found model with
        // Guid.Empty as its Id are both treated as new, so a fresh model is built in their place.
        var isNewUser = existingCsUser == null || existingCsUser.Id.Equals(Guid.Empty);
        CsLogHelper.Log(CsEnums.CsLogTypeEnum.WARNING, csContext.IsDebugging, ClassName,nameof(AddUpdateMfaUserInCsAsync), "isNewUser: " + isNewUser);

        if (isNewUser)
        {
            CsLogHelper.Log(CsEnums.CsLogTypeEnum.WARNING, csContext.IsDebugging, ClassName,nameof(AddUpdateMfaUserInCsAsync),
                "Add the CsUser locally depending because it does NOT already exist!");

            // The user-type manager is created from this manager. The using declaration disposes
            // it when the enclosing if-block ends, after the add below.
            using var csUserTypeDataManager = csContext.CsModelHelper.GetNewCsUserTypeCsActionManagerT(CastCsActionManagerT);
            var normalCsUserCsUserType = await csUserTypeDataManager.GetModelByCodeAsync(csContext,
                CsCodes.NormalCsUser, false);
            // A new user is not created without the NormalCsUser type. If that type is missing or
            // its IsIdNotEmpty is false, the method throws before anything is added.
            if (normalCsUserCsUserType?.IsIdNotEmpty() != true)
                throw new CsBreakoutException("NormalCsUser CsUserType not found!");

            using var csLanguageDataManager = csContext.CsModelHelper.GetNewCsLanguageCsActionManagerT(CastCsActionManagerT);
            // Looks for a language that is both active and default. When there is none,
            // defaultCsLanguageId stays Guid.Empty and the new user is created with no language.
            var csLanguage = await csLanguageDataManager.GetByIsActiveTrueAndIsDefaultTrueAsync(csContext);
            var defaultCsLanguageId = Guid.Empty;
            if (csLanguage != null && csLanguage.IsIdNotEmpty())
            {
                defaultCsLanguageId = csLanguage.Id;
            }

            // The positional arguments map onto GetNewTAsync as follows: IsVerified true,
            // IncorrectUserLoginCount 0, IsLockedOut false, IsBlocked false and IsActive true.
            // Code comes from the MFA user, and Id reuses the MFA user's Id so that later Id
            // lookups find this record. The time zone is Guid.Empty, the password is an empty
            // string, and the language is the default found above.
            existingCsUser = await CastCsActionManagerT.GetNewTAsync(csContext, null, true, null,
                normalCsUserCsUserType.Id,
                mfaCsUser.FirstName,
                mfaCsUser.LastName, mfaCsUser.EmailAddress, Guid.Empty,
                true,
                0, false, false, true,
                (CsLongString) mfaCsUser.Code, null, mfaCsUser.Id,
                CsUser.StaticDefaultTargetPersistenceCsDatabaseEnum,
                null, null, null, string.Empty, null, defaultCsLanguageId);

            CsLogHelper.Log(CsEnums.CsLogTypeEnum.WARNING, csContext.IsDebugging, ClassName,nameof(AddUpdateMfaUserInCsAsync),
                "CALLING: await csContext.CsModelHelper.CsUserCsActionManagerT.AddModelAsync");
            // Adds the model built by GetNewTAsync with default add options, so no
            // CsAddModelOptions are passed here.
            await CastCsActionManagerT.AddModelAsync(csContext, existingCsUser);
            CsLogHelper.Log(CsEnums.CsLogTypeEnum.WARNING, csContext.IsDebugging, ClassName,nameof(AddUpdateMfaUserInCsAsync),
                "CALLED: await csContext.CsModelHelper.CsUserCsActionManagerT.AddModelAsync");
        }
        else
        {
            CsLogHelper.Log(CsEnums.CsLogTypeEnum.WARNING, csContext.IsDebugging, ClassName,nameof(AddUpdateMfaUserInCsAsync),
                "Update the CsUser locally because it already exists!");

            // Only the email and the two names are refreshed; the existing Id, type, flags and
            // password are kept. A user matched by email therefore keeps its local Id even when it
            // differs from the MFA Id.
            existingCsUser.EmailAddress = mfaCsUser.EmailAddress;
            existingCsUser.FirstName = mfaCsUser.FirstName;
            existingCsUser.LastName = mfaCsUser.LastName;
            // IsNew is cleared on the loaded model before it is handed to UpdateModelAsync.
            existingCsUser.IsNew = false;

            CsLogHelper.Log(CsEnums.CsLogTypeEnum.WARNING, csContext.IsDebugging, ClassName,nameof(AddUpdateMfaUserInCsAsync),
                "CALLING: await csContext.CsModelHelper.CsUserCsActionManagerT.UpdateModelAsync");
            await CastCsActionManagerT.UpdateModelAsync(csContext, existingCsUser);
            CsLogHelper.Log(CsEnums.CsLogTypeEnum.WARNING, csContext.IsDebugging, ClassName,nameof(AddUpdateMfaUserInCsAsync),
                "CALLED: await csContext.CsModelHelper.CsUserCsActionManagerT.UpdateModelAsync");
        }

        CsLogHelper.Log(CsEnums.CsLogTypeEnum.WARNING, csContext.IsDebugging, ClassName,nameof(AddUpdateMfaUserInCsAsync),
            "CALLING: await csContext.CsModelHelper.CsUserCsActionManagerT.CsPersistenceManagerT.CsPersistenceHelperT.SaveDatabaseAsync");
        CsLogHelper.Log(CsEnums.CsLogTypeEnum.WARNING, csContext.IsDebugging, ClassName,nameof(AddUpdateMfaUserInCsAsync),
            "CALLED: await csContext.CsModelHelper.CsUserCsActionManagerT.CsPersistenceManagerT.CsPersistenceHelperT.SaveDatabaseAsync");

        CsLogHelper.Log(CsEnums.CsLogTypeEnum.WARNING, csContext.IsDebugging, ClassName,nameof(AddUpdateMfaUserInCsAsync), "SUCCESSFUL");
        CsLogHelper.Log(CsEnums.CsLogTypeEnum.WARNING, csContext.IsDebugging, ClassName,nameof(AddUpdateMfaUserInCsAsync), "EXITING");
        // Returns the model that was added or updated. On the add path this is the instance
        // GetNewTAsync built, with the MFA Id as its Id.
        return existingCsUser;
    }


    /// <summary>
    /// Finds the user whose Code is LoggedOutCsUser through a generic data query that selects all
    /// fields of the current model. The as-cast turns a non-CsUser result into null.
    /// </summary>
    public async Task<CsUser> GetLoggedOutCsUserAsync(ICsContext csContext, bool initSelectedAndUiProperties)
    {
        // The four query-shape constants are repeated in GetModelTByEmailAddressAsync. Both
        // aspects carry the Equals operator and the literal value type, but only the Where aspect
        // is given a value.
        const CsEnums.CsDataQueryTypeEnum csDataQueryType = CsEnums.CsDataQueryTypeEnum.Select;
        const CsEnums.CsDataQueryAspectTypeEnum aspectType = CsEnums.CsDataQueryAspectTypeEnum.Select;
        const CsEnums.CsDataQueryAspectTypeEnum aspectType2 = CsEnums.CsDataQueryAspectTypeEnum.Where;
        const CsEnums.CsDataQueryAspectNameTypeEnum aspectNameType = CsEnums.CsDataQueryAspectNameTypeEnum.QueryField;
        const CsEnums.CsDataQueryAspectNameTypeEnum aspectNameType2 = CsEnums.CsDataQueryAspectNameTypeEnum.QueryField;
        const CsEnums.CsDataQueryAspectComparisonOperatorEnum comparisonOperator =
            CsEnums.CsDataQueryAspectComparisonOperatorEnum.Equals;
        const CsEnums.CsDataQueryAspectValueTypeEnum valueType =
            CsEnums.CsDataQueryAspectValueTypeEnum.LiteralValue;


        // Built fluently: a Select aspect over all fields, written as *, then a Where aspect that
        // compares Code with the literal LoggedOutCsUser. initSelectedAndUiProperties is passed
        // into the query and is not used anywhere else in this method.
        var csDataQuery = new CsDataQuery(csDataQueryType, initSelectedAndUiProperties)
            .AddCsDataQueryAspect(new CsDataQueryAspect(aspectType, "currentModel", "*", aspectNameType,
                comparisonOperator, valueType)).AddCsDataQueryAspect(new CsDataQueryAspect(aspectType2,
                "currentModel", nameof(CsUser.Code), aspectNameType2,
                comparisonOperator, valueType, value: "LoggedOutCsUser"));
        return (await CastCsActionManagerT.GetModelByCsDataQueryAsync(csContext, csDataQuery)) as CsUser;
    }


    /// <summary>
    /// Same query shape as GetLoggedOutCsUserAsync, except that the Where aspect compares
    /// EmailAddress with the given address. How that comparison treats letter case is left to the
    /// data layer behind GetModelByCsDataQueryAsync.
    /// </summary>
    public async Task<CsUser> GetModelTByEmailAddressAsync(ICsContext csContext, string emailAddress,
        bool initSelectedAndUiProperties)
    {
        const CsEnums.CsDataQueryTypeEnum csDataQueryType = CsEnums.CsDataQueryTypeEnum.Select;
        const CsEnums.CsDataQueryAspectTypeEnum aspectType = CsEnums.CsDataQueryAspectTypeEnum.Select;
        const CsEnums.CsDataQueryAspectTypeEnum aspectType2 = CsEnums.CsDataQueryAspectTypeEnum.Where;
        const CsEnums.CsDataQueryAspectNameTypeEnum aspectNameType = CsEnums.CsDataQueryAspectNameTypeEnum.QueryField;
        const CsEnums.CsDataQueryAspectNameTypeEnum aspectNameType2 = CsEnums.CsDataQueryAspectNameTypeEnum.QueryField;
        const CsEnums.CsDataQueryAspectComparisonOperatorEnum comparisonOperator =
            CsEnums.CsDataQueryAspectComparisonOperatorEnum.Equals;
        const CsEnums.CsDataQueryAspectValueTypeEnum valueType =
            CsEnums.CsDataQueryAspectValueTypeEnum.LiteralValue;


        // emailAddress goes into the Where aspect unchanged as a literal value; this method does
        // no trimming or normalising of the address.
        var csDataQuery = new CsDataQuery(csDataQueryType, initSelectedAndUiProperties)
            .AddCsDataQueryAspect(new CsDataQueryAspect(aspectType, "currentModel", "*", aspectNameType,
                comparisonOperator, valueType)).AddCsDataQueryAspect(new CsDataQueryAspect(aspectType2,
                "currentModel", nameof(CsUser.EmailAddress), aspectNameType2,
                comparisonOperator, valueType, value: emailAddress));
        // Returns null when the manager's result is not a CsUser. AddUpdateMfaUserInCsAsync treats
        // a null return as not found.
        return (await CastCsActionManagerT.GetModelByCsDataQueryAsync(csContext, csDataQuery)) as CsUser;
    }


    /// <summary>
    /// Resolves the current user through the login response whose Id the context carries. Returns
    /// null when that Id is Guid.Empty or when the loaded response's IsIdNotEmpty is not true.
    /// </summary>
    public async Task<CsUser> GetLoggedInCsUserAsync(ICsContext csContext, bool initSelectedAndUiProperties)
    {
        CsUser loggedInCsUser = null;
        // A Guid.Empty login-response Id in the context makes the method skip every lookup and
        // return null.
        if (!csContext.CsUserLoginResponseId.Equals(Guid.Empty))
        {
            // A short-lived login-response manager, created from this manager and disposed when
            // the if-block ends.
            using var csUserLoginResponseCsActionManager =
                csContext.CsModelHelper.GetNewCsUserLoginResponseCsActionManagerT(CastCsActionManagerT);
            // The initSelectedAndUiProperties flag is passed on to the response lookup, and the
            // branch below depends on it.
            var csUserLoginResponse = await csUserLoginResponseCsActionManager.GetModelTAsync(csContext,
                csContext.CsUserLoginResponseId, initSelectedAndUiProperties);

            if (csUserLoginResponse?.IsIdNotEmpty() == true)
            {
                // With initSelectedAndUiProperties true, the response's Selected_CsUserId_CsUser
                // is read directly after the load. Otherwise the user is fetched and stored on the
                // response by UpdateAndGetSelected_CsUserId_CsUserAsync.
                if (initSelectedAndUiProperties)
                {
                    loggedInCsUser = csUserLoginResponse.Selected_CsUserId_CsUser;
                }
                else
                {
                    loggedInCsUser =
                        await csUserLoginResponseCsActionManager.UpdateAndGetSelected_CsUserId_CsUserAsync(csContext,
                            csUserLoginResponse);
                }
            }
        }

        return loggedInCsUser;
    }

    /// <summary>
    /// Reports whether the context's logged-in user has an access-granted membership in the
    /// super-admin role. Returns false when there is no logged-in user or no such membership is
    /// found.
    /// </summary>
    public async Task<bool> IsLoggedInCsUserSystemSuperAdmin(ICsContext csContext)
    {
        // Unlike the other helper managers in this class, this one is created with a null parent.
        // It is disposed in the finally block even if the role lookup throws.
        var csRoleMemberCsActionManager = csContext.CsModelHelper.GetNewCsRoleMemberCsActionManagerT(null);
        try
        {
            ICsRoleMember csRoleMember = null;
            // With an empty LoggedInCsUserId, the role lookup is skipped and csRoleMember stays
            // null, so the result is false.
            if (!csContext.LoggedInCsUserId.Equals(Guid.Empty))
            {
                csRoleMember = await csRoleMemberCsActionManager.GetModelTByCsRoleCodeAndMemberCsUserIdAndIsAccessGrantedAsync(
                    csContext, CsConstants.CsRole_SuperAdmin, csContext.LoggedInCsUserId, true,
                    true);
            }

            // A membership returned with IsIdNotEmpty false is counted the same as no membership.
            return csRoleMember != null && csRoleMember.IsIdNotEmpty();
        }
        finally
        {
            csRoleMemberCsActionManager?.Dispose();
        }
    }

    /// <summary>
    /// Builds the list label as first name, a space, then last name. Null names concatenate as
    /// empty strings, so a FirstName of Ada with a null LastName gives Ada followed by a trailing
    /// space.
    /// </summary>
    public override Task<string> GetUiListNameAsync(ICsContext csContext, ICsModel csModel)
    {
        // A direct cast, so any model other than CsUser throws InvalidCastException instead of
        // producing a label.
        var csUser = (CsUser) csModel;
        return Task.FromResult(csUser.FirstName + " " + csUser.LastName);
    }

    #endregion


    #region Injected Methods


    /// <summary>
    /// Creates an unsaved CsUser. The base model comes from GetNewTWithoutRequiredAspectsAsync with
    /// the given Id and Code, every field is then set from the arguments, defaults are applied and
    /// the model is marked modified. Optional arguments left null fall back to Guid.Empty for ids,
    /// DateTime.MinValue for timestamps, and an empty string for the password and integration code.
    /// </summary>
    public async Task<CsUser> GetNewTAsync(ICsContext csContext, ICsModel parentCsModel, bool createCsDeviceDataRecords,
        DateTime? utcNow,
        Guid CsUserTypeId, string FirstName, string LastName, string EmailAddress, Guid CsTimeZoneId,
        bool IsVerified, int IncorrectUserLoginCount, bool IsLockedOut, bool IsBlocked, bool IsActive, CsLongString Code = null,
        CsLongString IntegrationCode = null,Guid? Id = null,
        CsEnums.CsDatabaseEnum? PersistenceCsDatabaseEnum = null,
        Guid? CsConceptId = null, DateTime? CreationDateTimeUtc = null, DateTime? LastModifiedDateTimeUtc = null, string Password=null,
        Guid? CsUserRegistrationRequestId = null, Guid? CsLanguageId = null)
    {
        // The database enum given to the base factory is always
        // CsUser.StaticDefaultTargetPersistenceCsDatabaseEnum. The PersistenceCsDatabaseEnum
        // argument is only written to the model's property further down.
        var csModel = await CastCsActionManagerT
            .GetNewTWithoutRequiredAspectsAsync(csContext, CsUser.StaticDefaultTargetPersistenceCsDatabaseEnum,
                parentCsModel, Id, (string) Code,
                utcNow);

        csModel.CsUserTypeId = CsUserTypeId;
        csModel.FirstName = FirstName;
        csModel.LastName = LastName;
        csModel.EmailAddress = EmailAddress;
        csModel.CsTimeZoneId = CsTimeZoneId;
        csModel.IsVerified = IsVerified;
        csModel.IncorrectUserLoginCount = IncorrectUserLoginCount;
        csModel.IsLockedOut = IsLockedOut;
        csModel.IsBlocked = IsBlocked;
        csModel.IsActive = IsActive;
        // Converts the CsLongString argument to string through its explicit conversion, using
        // CsLongString.Empty when no integration code was given.
        csModel.IntegrationCode = (string) (IntegrationCode ?? CsLongString.Empty);
        // With no database named, the property takes the enum's zero value through default.
        csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum ?? default;
        csModel.CsConceptId = CsConceptId ?? Guid.Empty;
        csModel.CreationDateTimeUtc = CreationDateTimeUtc ?? DateTime.MinValue;
        csModel.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc ?? DateTime.MinValue;
        csModel.Password = Password ?? string.Empty;
        csModel.CsUserRegistrationRequestId = CsUserRegistrationRequestId ?? Guid.Empty;
        csModel.CsLanguageId = CsLanguageId ?? Guid.Empty;
        // Runs after every field assignment above, so any default it applies replaces the matching
        // argument value on the returned model.
        await CastCsActionManagerT.ApplyDefaultsAsync(csContext, CsUser.StaticDefaultTargetPersistenceCsDatabaseEnum,
            csModel,
            (string) Code, parentCsModel, utcNow);

        // Marks the model modified at utcNow. The model is returned without being saved, so the
        // caller must add it, as AddUpdateMfaUserInCsAsync does straight after its call.
        await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);
        return csModel;
    }

    /// <summary>
    /// Adds or updates a user described only by strings. It decides new versus existing from
    /// IsNewAsString or from a lookup on Code, then gets a fresh or a stored model.
    /// PopulateFromStringValuesAsync parses every field and resolves the relation codes, after
    /// which the model is marked modified and added or updated. Passing false for
    /// createCsDeviceDataRecords switches on the disable flag of the add or update options.
    /// </summary>
    public async Task<ICsModel> AddOrUpdateByStringParametersAsync(
        ICsContext csContext,
        ICsModel parentCsModel,
        bool createCsDeviceDataRecords,
        DateTime? utcNow,
        string IdAsString = "",
        string CodeAsString = "",
        string IntegrationCodeAsString = "",
        string PersistenceCsDatabaseEnumAsString = "",
        string CsConceptCodeAsString = "",
        string CsUserTypeCodeAsString = "",
        string CsUserRegistrationRequestCodeAsString = "",
        string FirstNameAsString = "",
        string LastNameAsString = "",
        string EmailAddressAsString = "",
        string PasswordAsString = "",
        string CsLanguageCodeAsString = "",
        string CsTimeZoneCodeAsString = "",
        string IsVerifiedAsString = "",
        string IncorrectUserLoginCountAsString = "",
        string IsLockedOutAsString = "",
        string IsBlockedAsString = "",
        string IsActiveAsString = "",
        string CreationDateTimeUtcAsString = "",
        string LastModifiedDateTimeUtcAsString = "",
        string IsNewAsString = "")
    {
        // A blank IdAsString gives Guid.Empty, and the model keeps its own Id when populated; a
        // malformed one makes Guid's constructor throw before any lookup or write happens.
        var id = string.IsNullOrWhiteSpace(IdAsString) ? Guid.Empty : new Guid(IdAsString);
        // The raw Code string is used both for the lookup and for a new model's Code; the other
        // strings are parsed only in the populate step.
        var code = CodeAsString;
        ICsUser csModel = null;

        // IsNew is tri-state: "true" or "false" (any casing Convert.ToBoolean accepts) forces add
        // or update, while an empty or whitespace value leaves it null so the record's existence
        // is decided by a lookup on Code.
        var isNew = !string.IsNullOrWhiteSpace(IsNewAsString) ? Convert.ToBoolean(IsNewAsString) : (bool?) null;

        // Skip check on EntityService initiated updates as csModel should exist
        if (isNew == null)
        {
            // Reached only when IsNew was not supplied. A missing model, or one whose Id is
            // Guid.Empty, makes isNew true and sends the call down the add path.
            csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, code);
            isNew = csModel == null || csModel.Id == Guid.Empty;
        }

        // On update with IsNew supplied as "false", no lookup ran above, so the existing record is
        // loaded by Code here before the populate step.
        if (isNew == true)
            csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext,
                CsUser.StaticDefaultTargetPersistenceCsDatabaseEnum,
                parentCsModel, id, code,
                utcNow);
        else if (csModel == null)
            csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, code);

        // Every field but a looked-up model's Id is overwritten from the strings, so values
        // passed here replace whatever the looked-up model held.
        await CastCsActionManagerT.PopulateFromStringValuesAsync(
            csContext,
            csModel,
            utcNow,
            csModel.Id.ToString(),
            CodeAsString,
            IntegrationCodeAsString,
            PersistenceCsDatabaseEnumAsString,
            CsConceptCodeAsString,
            CsUserTypeCodeAsString,
            CsUserRegistrationRequestCodeAsString,
            FirstNameAsString,
            LastNameAsString,
            EmailAddressAsString,
            PasswordAsString,
            CsLanguageCodeAsString,
            CsTimeZoneCodeAsString,
            IsVerifiedAsString,
            IncorrectUserLoginCountAsString,
            IsLockedOutAsString,
            IsBlockedAsString,
            IsActiveAsString,
            CreationDateTimeUtcAsString,
            LastModifiedDateTimeUtcAsString,
            IsNewAsString);

        // Called after population, so the modification mark applies to the final field values
        // rather than to the model as it was loaded.
        await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);

        // On add, DisableCreateDataAddModel is the inverse of createCsDeviceDataRecords. IsNew is
        // cleared once the add has completed.
        if (isNew == true)
        {
            await CastCsActionManagerT.AddModelAsync(csContext, csModel, new CsAddModelOptions
            {
                DisableCreateDataAddModel = !createCsDeviceDataRecords
            });
            csModel.IsNew = false;
        }
        else
        {
            // The update path sets the matching DisableCreateDataChangeModel option. Both paths
            // return the same model instance they saved.
            await CastCsActionManagerT.UpdateModelAsync(csContext, csModel, new CsUpdateModelOptions
            {
                DisableCreateDataChangeModel = !createCsDeviceDataRecords
            });
        }


        return csModel;
    }

    /// <summary>
    /// Typed counterpart of AddOrUpdateByStringParametersAsync, with the same new-versus-existing
    /// decision and the same save order. The fields arrive already typed, so only the five relation
    /// codes need resolving to ids here.
    /// </summary>
    public async Task<ICsModel> AddOrUpdateByParametersAsync(
        ICsContext csContext,
        ICsModel parentCsModel,
        bool createCsDeviceDataRecords,
        DateTime? utcNow,
        Guid Id,
        CsLongString Code,
        CsLongString IntegrationCode,
        CsEnums.CsDatabaseEnum PersistenceCsDatabaseEnum,
        string CsConceptCode,
        string CsUserTypeCode,
        string CsUserRegistrationRequestCode,
        string FirstName,
        string LastName,
        string EmailAddress,
        string Password,
        string CsLanguageCode,
        string CsTimeZoneCode,
        bool IsVerified,
        int IncorrectUserLoginCount,
        bool IsLockedOut,
        bool IsBlocked,
        bool IsActive,
        DateTime CreationDateTimeUtc,
        DateTime LastModifiedDateTimeUtc,
        bool? IsNew)
    {
        ICsUser csModel = null;

        // When IsNew is true or false, it is taken as given and the store is not checked. Only a
        // null IsNew triggers the Code lookup below, which then replaces the ?? true default.
        var isNew = IsNew ?? true;
        // Skip check on EntityService initiated updates as csModel should exist
        if (!IsNew.HasValue)
        {
            // Code is converted from CsLongString to string for the lookup. The same conversion is
            // used when building a new model below.
            csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, (string) Code);
            isNew = csModel == null || csModel.Id == Guid.Empty;
        }


        // With IsNew supplied as false, no lookup has run yet, so the existing record is loaded by
        // Code here.
        if (isNew == true)
            csModel = await CastCsActionManagerT.GetNewTWithoutRequiredAspectsAsync(csContext,
                CsUser.StaticDefaultTargetPersistenceCsDatabaseEnum,
                parentCsModel, Id, (string) Code,
                utcNow);
        else if (csModel == null)
            csModel = await CastCsActionManagerT.GetModelTByCodeAsync(csContext, (string) Code);

        // Each relation code is resolved through its own short-lived manager, disposed at the end
        // of its using block. GetRelatedIdFromCodeAsync is given the relation name as text
        // together with the code to look up.
        var csConceptId = Guid.Empty;
        using (var localCsConceptIdCsConceptCsActionManager = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT) )
        {
            csConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManager, CsCodes.CsConcept.ToString(),
                            CsConceptCode);
        }
        
        var csUserTypeId = Guid.Empty;
        using (var localCsUserTypeIdCsUserTypeCsActionManager =  csContext.CsModelHelper.GetNewCsUserTypeCsActionManagerT(CastCsActionManagerT))
        {
            csUserTypeId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsUserTypeIdCsUserTypeCsActionManager, CsCodes.CsUserType.ToString(),
                            CsUserTypeCode);
        }
        
        var csUserRegistrationRequestId = Guid.Empty;
        using (var localCsUserRegistrationRequestIdCsUserRegistrationRequestCsActionManager = csContext.CsModelHelper.GetNewCsUserRegistrationRequestCsActionManagerT(CastCsActionManagerT))
        {
            csUserRegistrationRequestId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsUserRegistrationRequestIdCsUserRegistrationRequestCsActionManager, CsCodes.CsUserRegistrationRequest.ToString(),
                            CsUserRegistrationRequestCode);
        }
        
        var csLanguageId = Guid.Empty;
        using (var localCsLanguageIdCsLanguageCsActionManager = csContext.CsModelHelper.GetNewCsLanguageCsActionManagerT(CastCsActionManagerT))
        {
            csLanguageId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsLanguageIdCsLanguageCsActionManager, CsCodes.CsLanguage.ToString(),
                            CsLanguageCode);
        }
        
        // The time zone is resolved last. All five ids are known before any field is written, so a
        // failing lookup leaves a loaded model's fields unchanged.
        var localCsTimeZoneId = Guid.Empty;
        using (var localCsTimeZoneIdCsTimeZoneCsActionManager = csContext.CsModelHelper.GetNewCsTimeZoneCsActionManagerT(CastCsActionManagerT))
        {
            localCsTimeZoneId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsTimeZoneIdCsTimeZoneCsActionManager, CsCodes.CsTimeZone.ToString(),
                                CsTimeZoneCode);
        }

        // Code is written from the parameters even on update; only a new record takes the
        // caller's Id, so a record found by the Code lookup keeps its own.
        if (isNew == true) csModel.Id = Id;
        csModel.Code = (string) Code;
        // IntegrationCode and PersistenceCsDatabaseEnum are written even on update, replacing the
        // stored values with the caller's.
        csModel.IntegrationCode = (string) IntegrationCode;
        csModel.PersistenceCsDatabaseEnum = PersistenceCsDatabaseEnum;
        csModel.CsConceptId = csConceptId;
        csModel.CsUserTypeId = csUserTypeId;
        csModel.CsUserRegistrationRequestId = csUserRegistrationRequestId;
        csModel.FirstName = FirstName;
        csModel.LastName = LastName;
        csModel.EmailAddress = EmailAddress;
        // The password is copied as given; this method applies no transformation to it.
        csModel.Password = Password;
        csModel.CsLanguageId = csLanguageId;
        csModel.CsTimeZoneId = localCsTimeZoneId;
        csModel.IsVerified = IsVerified;
        csModel.IncorrectUserLoginCount = IncorrectUserLoginCount;
        csModel.IsLockedOut = IsLockedOut;
        csModel.IsBlocked = IsBlocked;
        csModel.IsActive = IsActive;
        // Both timestamps are taken from the caller's arguments, not from utcNow.
        csModel.CreationDateTimeUtc = CreationDateTimeUtc;
        csModel.LastModifiedDateTimeUtc = LastModifiedDateTimeUtc;


        // Marked modified only after every field has been written.
        await CastCsActionManagerT.IndicateModificationAsync(csContext, csModel, utcNow);

        // Same branch as in the string variant: the device-data option is inverted from
        // createCsDeviceDataRecords, and IsNew is cleared after a successful add.
        if (isNew == true)
        {
            await CastCsActionManagerT.AddModelAsync(csContext, csModel, new CsAddModelOptions
            {
                DisableCreateDataAddModel = !createCsDeviceDataRecords
            });
            csModel.IsNew = false;
        }
        else
        {
            await CastCsActionManagerT.UpdateModelAsync(csContext, csModel, new CsUpdateModelOptions
            {
                DisableCreateDataChangeModel = !createCsDeviceDataRecords
            });
        }


        return csModel;
    }

    /// <summary>
    /// Fills an existing model from one import row. Each field is matched by name, converted with
    /// GetValueTyped and held in a local. Relation codes are then resolved to ids, every field is
    /// written onto the model in one pass, and the model is marked modified.
    /// </summary>
    public async Task PopulateFromCsDataImportTableRowAsync(ICsContext csContext, ICsModel csModel,
        DateTime? utcNow,
        CsDataImportTableRow csDataImportTableRow)
    {
        // local variables values must be initialized with defaults, in case column not specified
        var localId = Guid.Empty;
        // Every local is written to the model at the end, so a column missing from the row resets
        // its field. For example, a row without a Password column leaves Password empty, and a row
        // without an Id column sets Id to Guid.Empty.
        var localCode = CsLongString.Empty;
        var localIntegrationCode = CsLongString.Empty;
        var localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
        var localCsConceptCode = string.Empty;
        var localCsUserTypeCode = string.Empty;
        var localCsUserRegistrationRequestCode = string.Empty;
        var localFirstName = string.Empty;
        var localLastName = string.Empty;
        var localEmailAddress = string.Empty;
        var localPassword = string.Empty;
        var localCsLanguageCode = string.Empty;
        var localCsTimeZoneCode = string.Empty;
        var localIsVerified = false;
        var localIncorrectUserLoginCount = 0;
        var localIsLockedOut = false;
        var localIsBlocked = false;
        var localIsActive = false;
        var localCreationDateTimeUtc = DateTime.MinValue;
        var localLastModifiedDateTimeUtc = DateTime.MinValue;

        // csModel must implement ICsUser, because the as-cast gives null otherwise and the
        // property writes at the end use populateCsUser.
        var populateCsUser = csModel as ICsUser;

        // Fields are visited in row order, so when a name appears twice the later value wins.
        // Names that match no case fall to the default branch and are ignored.
        var count = csDataImportTableRow.Fields.Length;
        for (var i = 0; i < count; i++)
        {
            var csDataImportTableRowField = csDataImportTableRow.Fields[i];
            switch (csDataImportTableRowField.FieldNameAsString)
            {
                case nameof(CsUser.Id):
                    // The third argument names the target type as text, and the result is unboxed
                    // with a matching cast, so the type name and the cast must agree.
                    localId = (Guid) csDataImportTableRowField.GetValueTyped(csContext, true, "Guid");
                    break;
                case nameof(CsUser.Code):
                    localCode = (CsLongString) csDataImportTableRowField.GetValueTyped(csContext, true, "CsLongString");
                    break;
                case nameof(CsUser.IntegrationCode):
                    localIntegrationCode = (CsLongString) csDataImportTableRowField.GetValueTyped(csContext, true, "CsLongString");
                    break;
                case nameof(CsUser.PersistenceCsDatabaseEnum):
                    localPersistenceCsDatabaseEnum =
                        (CsEnums.CsDatabaseEnum) csDataImportTableRowField.GetValueTyped(csContext, true, "CsEnums.CsDatabaseEnum");
                    break;
                // Relation columns are matched by literal names ending in Code, because the row
                // carries codes rather than ids. These codes are resolved to ids after the loop.
                case "CsConceptCode":
                    localCsConceptCode = (string) csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                    break;
                case "CsUserTypeCode":
                    localCsUserTypeCode = (string) csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                    break;
                case "CsUserRegistrationRequestCode":
                    localCsUserRegistrationRequestCode = (string) csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                    break;
                case nameof(CsUser.FirstName):
                    localFirstName = (string) csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                    break;
                case nameof(CsUser.LastName):
                    localLastName = (string) csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                    break;
                case nameof(CsUser.EmailAddress):
                    localEmailAddress = (string) csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                    break;
                case nameof(CsUser.Password):
                    localPassword = (string) csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                    break;
                case "CsLanguageCode":
                    localCsLanguageCode = (string) csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                    break;
                case "CsTimeZoneCode":
                    localCsTimeZoneCode = (string) csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                    break;
                case nameof(CsUser.IsVerified):
                    localIsVerified = (bool) csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
                    break;
                case nameof(CsUser.IncorrectUserLoginCount):
                    localIncorrectUserLoginCount = (int) csDataImportTableRowField.GetValueTyped(csContext, true, "int");
                    break;
                case nameof(CsUser.IsLockedOut):
                    localIsLockedOut = (bool) csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
                    break;
                case nameof(CsUser.IsBlocked):
                    localIsBlocked = (bool) csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
                    break;
                case nameof(CsUser.IsActive):
                    localIsActive = (bool) csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
                    break;
                case nameof(CsUser.CreationDateTimeUtc):
                    localCreationDateTimeUtc = (DateTime) csDataImportTableRowField.GetValueTyped(csContext, true, "DateTime");
                    break;
                case nameof(CsUser.LastModifiedDateTimeUtc):
                    localLastModifiedDateTimeUtc = (DateTime) csDataImportTableRowField.GetValueTyped(csContext, true, "DateTime");
                    break;
                default: break;
            }
        }

        // When the row's Code equals CsCodes.CsConcept and the manager's default instance type has
        // that same name, the row's own Id is used as the related id. Otherwise the concept code
        // is looked up through a short-lived manager.
        var localCsConceptId = Guid.Empty;
        if (localCode.Value.Equals(CsCodes.CsConcept) &&
            CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
        {
            localCsConceptId = localId;
        }
        else
        {
            using (var localCsConceptIdCsConceptCsActionManager =  csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
            {
                localCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManager, CsCodes.CsConcept.ToString(),
                    localCsConceptCode);
            }
        }

        // The same test decides each of the remaining relations, and it keys on CsConcept every
        // time, including for user type, registration request, language and time zone.
        var localCsUserTypeId = Guid.Empty;
        if (localCode.Value.Equals(CsCodes.CsConcept) &&
            CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
        {
            localCsUserTypeId = localId;
        }
        else
        {
            using (var localCsUserTypeIdCsUserTypeCsActionManager =  csContext.CsModelHelper.GetNewCsUserTypeCsActionManagerT(CastCsActionManagerT))
            {
                localCsUserTypeId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsUserTypeIdCsUserTypeCsActionManager, CsCodes.CsUserType.ToString(),
                    localCsUserTypeCode);
            }
        }

        var localCsUserRegistrationRequestId = Guid.Empty;
        if (localCode.Value.Equals(CsCodes.CsConcept) &&
            CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
        {
            localCsUserRegistrationRequestId = localId;
        }
        else
        {
            using (var localCsUserRegistrationRequestIdCsUserRegistrationRequestCsActionManager =  csContext.CsModelHelper.GetNewCsUserRegistrationRequestCsActionManagerT(CastCsActionManagerT))
            {
                localCsUserRegistrationRequestId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsUserRegistrationRequestIdCsUserRegistrationRequestCsActionManager, CsCodes.CsUserRegistrationRequest.ToString(),
                    localCsUserRegistrationRequestCode);
            }
        }

        var localCsLanguageId = Guid.Empty;
        if (localCode.Value.Equals(CsCodes.CsConcept) &&
            CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
        {
            localCsLanguageId = localId;
        }
        else
        {
            using (var localCsLanguageIdCsLanguageCsActionManager =  csContext.CsModelHelper.GetNewCsLanguageCsActionManagerT(CastCsActionManagerT))
            {
                localCsLanguageId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsLanguageIdCsLanguageCsActionManager, CsCodes.CsLanguage.ToString(),
                    localCsLanguageCode);
            }
        }

        var localCsTimeZoneId = Guid.Empty;
        if (localCode.Value.Equals(CsCodes.CsConcept) &&
            CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
        {
            localCsTimeZoneId = localId;
        }
        else
        {
            using (var localCsTimeZoneIdCsTimeZoneCsActionManager =  csContext.CsModelHelper.GetNewCsTimeZoneCsActionManagerT(CastCsActionManagerT))
            {
                localCsTimeZoneId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsTimeZoneIdCsTimeZoneCsActionManager, CsCodes.CsTimeZone.ToString(),
                    localCsTimeZoneCode);
            }
        }

        // All locals are written in one pass after the lookups, so a relation lookup that throws
        // leaves the model's fields untouched.
        populateCsUser.Id = localId;
        populateCsUser.Code = (string) localCode;
        populateCsUser.IntegrationCode = (string) localIntegrationCode;
        populateCsUser.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
        populateCsUser.CsConceptId = localCsConceptId;
        populateCsUser.CsUserTypeId = localCsUserTypeId;
        populateCsUser.CsUserRegistrationRequestId = localCsUserRegistrationRequestId;
        populateCsUser.FirstName = localFirstName;
        populateCsUser.LastName = localLastName;
        populateCsUser.EmailAddress = localEmailAddress;
        populateCsUser.Password = localPassword;
        populateCsUser.CsLanguageId = localCsLanguageId;
        populateCsUser.CsTimeZoneId = localCsTimeZoneId;
        populateCsUser.IsVerified = localIsVerified;
        populateCsUser.IncorrectUserLoginCount = localIncorrectUserLoginCount;
        populateCsUser.IsLockedOut = localIsLockedOut;
        populateCsUser.IsBlocked = localIsBlocked;
        populateCsUser.IsActive = localIsActive;
        populateCsUser.CreationDateTimeUtc = localCreationDateTimeUtc;
        populateCsUser.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;

        // Marked modified last, so the mark follows the final field values.
        await CastCsActionManagerT.IndicateModificationAsync(csContext, populateCsUser, utcNow);
    }

    /// <summary>
    /// String counterpart of the import-row method. Every parameter is converted with
    /// CsModelHelper.GetValueTyped, relation codes are resolved to ids, and every field of the
    /// model is overwritten before it is marked modified.
    /// </summary>
    public async Task PopulateFromStringValuesAsync(ICsContext csContext, ICsModel csModel,
        DateTime? utcNow,
        string IdAsString = "",
        string CodeAsString = "",
        string IntegrationCodeAsString = "",
        string PersistenceCsDatabaseEnumAsString = "",
        string CsConceptCodeAsString = "",
        string CsUserTypeCodeAsString = "",
        string CsUserRegistrationRequestCodeAsString = "",
        string FirstNameAsString = "",
        string LastNameAsString = "",
        string EmailAddressAsString = "",
        string PasswordAsString = "",
        string CsLanguageCodeAsString = "",
        string CsTimeZoneCodeAsString = "",
        string IsVerifiedAsString = "",
        string IncorrectUserLoginCountAsString = "",
        string IsLockedOutAsString = "",
        string IsBlockedAsString = "",
        string IsActiveAsString = "",
        string CreationDateTimeUtcAsString = "",
        string LastModifiedDateTimeUtcAsString = "",
        string IsNewAsString = "")
    {
        // local variables values must be initialized with defaults, in case column not specified
        var localId = Guid.Empty;
        // These starting values are all replaced below, since each parameter is converted
        // unconditionally. A parameter the caller left out reaches GetValueTyped as an empty
        // string.
        var localCode = CsLongString.Empty;
        var localIntegrationCode = CsLongString.Empty;
        var localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
        var localCsConceptCode = string.Empty;
        var localCsUserTypeCode = string.Empty;
        var localCsUserRegistrationRequestCode = string.Empty;
        var localFirstName = string.Empty;
        var localLastName = string.Empty;
        var localEmailAddress = string.Empty;
        var localPassword = string.Empty;
        var localCsLanguageCode = string.Empty;
        var localCsTimeZoneCode = string.Empty;
        var localIsVerified = false;
        var localIncorrectUserLoginCount = 0;
        var localIsLockedOut = false;
        var localIsBlocked = false;
        var localIsActive = false;
        var localCreationDateTimeUtc = DateTime.MinValue;
        var localLastModifiedDateTimeUtc = DateTime.MinValue;

        // As with import rows, csModel must implement ICsUser, because the writes at the end go
        // through this as-cast.
        var populateCsUser = csModel as ICsUser;

        // AddOrUpdateByStringParametersAsync passes the model's own Id as text here, so a
        // looked-up or newly created model keeps its Id.
        localId = (Guid) csContext.CsModelHelper.GetValueTyped(csContext, true, "Guid", IdAsString);
        localCode = (CsLongString) csContext.CsModelHelper.GetValueTyped(csContext, true,
            "CsLongString", CodeAsString);
        localIntegrationCode = (CsLongString) csContext.CsModelHelper.GetValueTyped(csContext, true,
            "CsLongString", IntegrationCodeAsString);
        localPersistenceCsDatabaseEnum =
            (CsEnums.CsDatabaseEnum) csContext.CsModelHelper.GetValueTyped(csContext, true,
                "CsEnums.CsDatabaseEnum", PersistenceCsDatabaseEnumAsString);
        localCsConceptCode = (string) csContext.CsModelHelper.GetValueTyped(csContext, true, "string",
            CsConceptCodeAsString);
        localCsUserTypeCode = (string) csContext.CsModelHelper.GetValueTyped(csContext, true, "string",
            CsUserTypeCodeAsString);
        localCsUserRegistrationRequestCode = (string) csContext.CsModelHelper.GetValueTyped(csContext, true,
            "string", CsUserRegistrationRequestCodeAsString);
        localFirstName = (string) csContext.CsModelHelper.GetValueTyped(csContext, true, "string",
            FirstNameAsString);
        localLastName = (string) csContext.CsModelHelper.GetValueTyped(csContext, true, "string",
            LastNameAsString);
        localEmailAddress = (string) csContext.CsModelHelper.GetValueTyped(csContext, true,
            "string", EmailAddressAsString);
        localPassword = (string) csContext.CsModelHelper.GetValueTyped(csContext, true, "string",
            PasswordAsString);
        localCsLanguageCode = (string) csContext.CsModelHelper.GetValueTyped(csContext, true, "string",
            CsLanguageCodeAsString);
        localCsTimeZoneCode = (string) csContext.CsModelHelper.GetValueTyped(csContext, true, "string",
            CsTimeZoneCodeAsString);
        // Booleans, the count and the dates are parsed from text by the type name given. How an
        // empty or malformed string converts is decided inside GetValueTyped.
        localIsVerified = (bool) csContext.CsModelHelper.GetValueTyped(csContext, true, "bool",
            IsVerifiedAsString);
        localIncorrectUserLoginCount = (int) csContext.CsModelHelper.GetValueTyped(csContext, true,
            "int", IncorrectUserLoginCountAsString);
        localIsLockedOut = (bool) csContext.CsModelHelper.GetValueTyped(csContext, true,
            "bool", IsLockedOutAsString);
        localIsBlocked = (bool) csContext.CsModelHelper.GetValueTyped(csContext, true, "bool",
            IsBlockedAsString);
        localIsActive = (bool) csContext.CsModelHelper.GetValueTyped(csContext, true, "bool",
            IsActiveAsString);
        localCreationDateTimeUtc = (DateTime) csContext.CsModelHelper.GetValueTyped(csContext, true,
            "DateTime", CreationDateTimeUtcAsString);
        localLastModifiedDateTimeUtc = (DateTime) csContext.CsModelHelper.GetValueTyped(csContext, true,
            "DateTime", LastModifiedDateTimeUtcAsString);

        // Same self-reference test as in the import-row method: it keys on CsConcept for all five
        // relations, and otherwise resolves the relation's code through a helper manager.
        var localCsConceptId = Guid.Empty;
        if (localCode.Value.Equals(CsCodes.CsConcept) &&
            CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
        {
            localCsConceptId = localId;
        }
        else
        {
            using (var localCsConceptIdCsConceptCsActionManager =  csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT))
            {
                localCsConceptId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsConceptIdCsConceptCsActionManager, CsCodes.CsConcept.ToString(),
                    localCsConceptCode);
            }
        }

        var localCsUserTypeId = Guid.Empty;
        if (localCode.Value.Equals(CsCodes.CsConcept) &&
            CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
        {
            localCsUserTypeId = localId;
        }
        else
        {
            using (var localCsUserTypeIdCsUserTypeCsActionManager =  csContext.CsModelHelper.GetNewCsUserTypeCsActionManagerT(CastCsActionManagerT))
            {
                localCsUserTypeId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsUserTypeIdCsUserTypeCsActionManager, CsCodes.CsUserType.ToString(),
                    localCsUserTypeCode);
            }
        }

        var localCsUserRegistrationRequestId = Guid.Empty;
        if (localCode.Value.Equals(CsCodes.CsConcept) &&
            CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
        {
            localCsUserRegistrationRequestId = localId;
        }
        else
        {
            using (var localCsUserRegistrationRequestIdCsUserRegistrationRequestCsActionManager =  csContext.CsModelHelper.GetNewCsUserRegistrationRequestCsActionManagerT(CastCsActionManagerT))
            {
                localCsUserRegistrationRequestId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsUserRegistrationRequestIdCsUserRegistrationRequestCsActionManager, CsCodes.CsUserRegistrationRequest.ToString(),
                    localCsUserRegistrationRequestCode);
            }
        }

        var localCsLanguageId = Guid.Empty;
        if (localCode.Value.Equals(CsCodes.CsConcept) &&
            CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
        {
            localCsLanguageId = localId;
        }
        else
        {
            using (var localCsLanguageIdCsLanguageCsActionManager =  csContext.CsModelHelper.GetNewCsLanguageCsActionManagerT(CastCsActionManagerT))
            {
                localCsLanguageId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsLanguageIdCsLanguageCsActionManager, CsCodes.CsLanguage.ToString(),
                    localCsLanguageCode);
            }
        }

        var localCsTimeZoneId = Guid.Empty;
        if (localCode.Value.Equals(CsCodes.CsConcept) &&
            CastCsActionManagerT.DefaultInstance.GetType().Name.Equals(CsCodes.CsConcept))
        {
            localCsTimeZoneId = localId;
        }
        else
        {
            using (var localCsTimeZoneIdCsTimeZoneCsActionManager =  csContext.CsModelHelper.GetNewCsTimeZoneCsActionManagerT(CastCsActionManagerT))
            {
                localCsTimeZoneId = await CastCsActionManagerT.GetRelatedIdFromCodeAsync(csContext, localCsTimeZoneIdCsTimeZoneCsActionManager, CsCodes.CsTimeZone.ToString(),
                    localCsTimeZoneCode);
            }
        }

        // Written only after all five lookups have succeeded, replacing every field, the Id
        // included.
        populateCsUser.Id = localId;
        populateCsUser.Code = (string) localCode;
        populateCsUser.IntegrationCode = (string) localIntegrationCode;
        populateCsUser.PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
        populateCsUser.CsConceptId = localCsConceptId;
        populateCsUser.CsUserTypeId = localCsUserTypeId;
        populateCsUser.CsUserRegistrationRequestId = localCsUserRegistrationRequestId;
        populateCsUser.FirstName = localFirstName;
        populateCsUser.LastName = localLastName;
        populateCsUser.EmailAddress = localEmailAddress;
        populateCsUser.Password = localPassword;
        populateCsUser.CsLanguageId = localCsLanguageId;
        populateCsUser.CsTimeZoneId = localCsTimeZoneId;
        populateCsUser.IsVerified = localIsVerified;
        populateCsUser.IncorrectUserLoginCount = localIncorrectUserLoginCount;
        populateCsUser.IsLockedOut = localIsLockedOut;
        populateCsUser.IsBlocked = localIsBlocked;
        populateCsUser.IsActive = localIsActive;
        populateCsUser.CreationDateTimeUtc = localCreationDateTimeUtc;
        populateCsUser.LastModifiedDateTimeUtc = localLastModifiedDateTimeUtc;


        // Marked modified last, after the final values are set.
        await CastCsActionManagerT.IndicateModificationAsync(csContext, populateCsUser, utcNow);
    }

    /// <summary>
    /// Loads all five related models onto the user's Selected_ properties, one after another. Each
    /// call reads the id currently on the model, so the ids must be set before this runs.
    /// </summary>
    public async Task UpdateSelectedPropertiesAsync(ICsContext csContext, ICsModel csModel)
    {
        // The same direct cast is repeated for each call, so a model that is not an ICsUser throws
        // before any related model is loaded.
        await UpdateAndGetSelected_CsConceptId_CsConceptAsync(csContext, (ICsUser) csModel);
        await UpdateAndGetSelected_CsUserTypeId_CsUserTypeAsync(csContext, (ICsUser) csModel);
        await UpdateAndGetSelected_CsUserRegistrationRequestId_CsUserRegistrationRequestAsync(csContext, (ICsUser) csModel);
        await UpdateAndGetSelected_CsLanguageId_CsLanguageAsync(csContext, (ICsUser) csModel);
        await UpdateAndGetSelected_CsTimeZoneId_CsTimeZoneAsync(csContext, (ICsUser) csModel);
    }

    /// <summary>
    /// Loads the concept for CsConceptId with initSelectedAndUiProperties false, stores it on
    /// Selected_CsConceptId_CsConcept and returns it. The helper manager is disposed in finally
    /// even if the load throws.
    /// </summary>
    public async Task<CsConcept> UpdateAndGetSelected_CsConceptId_CsConceptAsync(ICsContext csContext, ICsUser csModelT)
    {
        var genericCsConceptCsActionManager = csContext.CsModelHelper.GetNewCsConceptCsActionManagerT(CastCsActionManagerT);
        try
        {
            csModelT.Selected_CsConceptId_CsConcept =
                await genericCsConceptCsActionManager.GetModelTAsync(csContext, csModelT.CsConceptId, false);
        }
        finally
        {
            genericCsConceptCsActionManager?.Dispose();
        }

        return csModelT.Selected_CsConceptId_CsConcept;
    }

    /// <summary>
    /// Same pattern for the user type: whatever GetModelTAsync returns for CsUserTypeId is stored
    /// on the model and returned.
    /// </summary>
    public async Task<CsUserType> UpdateAndGetSelected_CsUserTypeId_CsUserTypeAsync(ICsContext csContext, ICsUser csModelT)
    {
        var genericCsUserTypeCsActionManager = csContext.CsModelHelper.GetNewCsUserTypeCsActionManagerT(CastCsActionManagerT);
        try
        {
            csModelT.Selected_CsUserTypeId_CsUserType =
                await genericCsUserTypeCsActionManager.GetModelTAsync(csContext, csModelT.CsUserTypeId, false);
        }
        finally
        {
            genericCsUserTypeCsActionManager?.Dispose();
        }

        return csModelT.Selected_CsUserTypeId_CsUserType;
    }

    /// <summary>
    /// Same pattern for the registration request. A user created with no request carries Guid.Empty
    /// here, and that id is passed to the lookup unchanged.
    /// </summary>
    public async Task<CsUserRegistrationRequest> UpdateAndGetSelected_CsUserRegistrationRequestId_CsUserRegistrationRequestAsync(ICsContext csContext, ICsUser csModelT)
    {
        var genericCsUserRegistrationRequestCsActionManager = csContext.CsModelHelper.GetNewCsUserRegistrationRequestCsActionManagerT(CastCsActionManagerT);
        try
        {
            csModelT.Selected_CsUserRegistrationRequestId_CsUserRegistrationRequest =
                await genericCsUserRegistrationRequestCsActionManager.GetModelTAsync(csContext, csModelT.CsUserRegistrationRequestId, false);
        }
        finally
        {
            genericCsUserRegistrationRequestCsActionManager?.Dispose();
        }

        return csModelT.Selected_CsUserRegistrationRequestId_CsUserRegistrationRequest;
    }

    /// <summary>
    /// Same pattern for the language, keyed on CsLanguageId.
    /// </summary>
    public async Task<CsLanguage> UpdateAndGetSelected_CsLanguageId_CsLanguageAsync(ICsContext csContext, ICsUser csModelT)
    {
        var genericCsLanguageCsActionManager = csContext.CsModelHelper.GetNewCsLanguageCsActionManagerT(CastCsActionManagerT);
        try
        {
            csModelT.Selected_CsLanguageId_CsLanguage =
                await genericCsLanguageCsActionManager.GetModelTAsync(csContext, csModelT.CsLanguageId, false);
        }
        finally
        {
            genericCsLanguageCsActionManager?.Dispose();
        }

        return csModelT.Selected_CsLanguageId_CsLanguage;
    }

    /// <summary>
    /// Same pattern for the time zone, keyed on CsTimeZoneId.
    /// </summary>
    public async Task<CsTimeZone> UpdateAndGetSelected_CsTimeZoneId_CsTimeZoneAsync(ICsContext csContext, ICsUser csModelT)
    {
        var genericCsTimeZoneCsActionManager = csContext.CsModelHelper.GetNewCsTimeZoneCsActionManagerT(CastCsActionManagerT);
        try
        {
            csModelT.Selected_CsTimeZoneId_CsTimeZone =
                await genericCsTimeZoneCsActionManager.GetModelTAsync(csContext, csModelT.CsTimeZoneId, false);
        }
        finally
        {
            genericCsTimeZoneCsActionManager?.Dispose();
        }

        return csModelT.Selected_CsTimeZoneId_CsTimeZone;
    }

    #endregion


    #region Validate

    /// <summary>
    /// Runs the base validation first and adds the user checks only if it passed. The checks run in
    /// a fixed order, and the first one that fails sets the message, clears ResultIsSuccessful and
    /// returns at once, so at most one user message is reported.
    /// </summary>
    public override async Task<ICsValidationResult> ValidateAspectsAsync(ICsContext csContext,
        ICsModel csModel, ICsValidationResult csValidationResult)
    {
        csValidationResult =
            await base.ValidateAspectsAsync(csContext, csModel, csValidationResult);
        if (csValidationResult.ResultIsSuccessful)
        {
            var csModelT = (CsUser) csModel;

            // Null names are treated as empty through ?? string.Empty, so a null FirstName fails
            // here with the not-specified message before any length check runs.
            if (csValidationResult.ResultIsSuccessful &&
                (csModelT.FirstName ?? string.Empty).Equals(string.Empty))
            {
                csValidationResult.ResultMessage =
                    "First Name Not Specified!";
                csValidationResult.ResultIsSuccessful = false;
                return csValidationResult;
            }
            if (csValidationResult.ResultIsSuccessful &&
                (csModelT.LastName ?? string.Empty).Equals(string.Empty))
            {
                csValidationResult.ResultMessage =
                    "Last Name Not Specified!";
                csValidationResult.ResultIsSuccessful = false;
                return csValidationResult;
            }
            if (csValidationResult.ResultIsSuccessful &&
                (csModelT.EmailAddress ?? string.Empty).Equals(string.Empty))
            {
                csValidationResult.ResultMessage =
                    "Email Address Not Specified!";
                csValidationResult.ResultIsSuccessful = false;
                return csValidationResult;
            }
            // Guid.Empty means no user type. On its add path, AddUpdateMfaUserInCsAsync passes the
            // NormalCsUser type id, which it has already checked is not empty.
            if (csValidationResult.ResultIsSuccessful &&
                csModelT.CsUserTypeId.Equals(Guid.Empty))
            {
                csValidationResult.ResultMessage =
                    "User Type Not Specified!";
                csValidationResult.ResultIsSuccessful = false;
                return csValidationResult;
            }
            if (csValidationResult.ResultIsSuccessful &&
                (csModelT.FirstName ?? string.Empty).ToString().Length < 1)
            {
                csValidationResult.ResultMessage =
                    "First Name Does not meet minimum number of characters!";
                csValidationResult.ResultIsSuccessful = false;
                return csValidationResult;
            }
            // Worked bound: a 255-character first name passes and a 256-character one fails. The
            // same limit of 255 applies to the last name, email address and password below.
            if (csValidationResult.ResultIsSuccessful &&
                (csModelT.FirstName ?? string.Empty).ToString().Length > 255)
            {
                csValidationResult.ResultMessage =
                    "First Name exceeds the maximum number of characters allowed!";
                csValidationResult.ResultIsSuccessful = false;
                return csValidationResult;
            }

            if (csValidationResult.ResultIsSuccessful &&
                (csModelT.LastName ?? string.Empty).ToString().Length < 1)
            {
                csValidationResult.ResultMessage =
                    "Last Name Does not meet minimum number of characters!";
                csValidationResult.ResultIsSuccessful = false;
                return csValidationResult;
            }
            if (csValidationResult.ResultIsSuccessful &&
                (csModelT.LastName ?? string.Empty).ToString().Length > 255)
            {
                csValidationResult.ResultMessage =
                    "Last Name exceeds the maximum number of characters allowed!";
                csValidationResult.ResultIsSuccessful = false;
                return csValidationResult;
            }

            if (csValidationResult.ResultIsSuccessful &&
                (csModelT.EmailAddress ?? string.Empty).ToString().Length < 1)
            {
                csValidationResult.ResultMessage =
                    "Email Address Does not meet minimum number of characters!";
                csValidationResult.ResultIsSuccessful = false;
                return csValidationResult;
            }
            if (csValidationResult.ResultIsSuccessful &&
                (csModelT.EmailAddress ?? string.Empty).ToString().Length > 255)
            {
                csValidationResult.ResultMessage =
                    "Email Address exceeds the maximum number of characters allowed!";
                csValidationResult.ResultIsSuccessful = false;
                return csValidationResult;
            }

            if (csValidationResult.ResultIsSuccessful &&
                (csModelT.Password ?? string.Empty).ToString().Length < 0)
            {
                csValidationResult.ResultMessage =
                    "Password Does not meet minimum number of characters!";
                csValidationResult.ResultIsSuccessful = false;
                return csValidationResult;
            }
            if (csValidationResult.ResultIsSuccessful &&
                (csModelT.Password ?? string.Empty).ToString().Length > 255)
            {
                csValidationResult.ResultMessage =
                    "Password exceeds the maximum number of characters allowed!";
                csValidationResult.ResultIsSuccessful = false;
                return csValidationResult;
            }

            if (csValidationResult.ResultIsSuccessful &&
                csModelT.CsUserTypeId.ToString().Length < 1)
            {
                csValidationResult.ResultMessage =
                    "User Type Does not meet minimum number of characters!";
                csValidationResult.ResultIsSuccessful = false;
                return csValidationResult;
            }
            // A Guid's default string form is 36 characters, the same figure as this upper bound
            // on the id fields.
            if (csValidationResult.ResultIsSuccessful &&
                csModelT.CsUserTypeId.ToString().Length > 36)
            {
                csValidationResult.ResultMessage =
                    "User Type exceeds the maximum number of characters allowed!";
                csValidationResult.ResultIsSuccessful = false;
                return csValidationResult;
            }

            if (csValidationResult.ResultIsSuccessful &&
                csModelT.CsUserRegistrationRequestId.ToString().Length <
                0)
            {
                csValidationResult.ResultMessage =
                    "CsUserRegistrationRequestId Does not meet minimum number of characters!";
                csValidationResult.ResultIsSuccessful = false;
                return csValidationResult;
            }
            if (csValidationResult.ResultIsSuccessful &&
                csModelT.CsUserRegistrationRequestId.ToString().Length >
                36)
            {
                csValidationResult.ResultMessage =
                    "CsUserRegistrationRequestId exceeds the maximum number of characters allowed!";
                csValidationResult.ResultIsSuccessful = false;
                return csValidationResult;
            }

            if (csValidationResult.ResultIsSuccessful &&
                csModelT.CsLanguageId.ToString().Length < 0)
            {
                csValidationResult.ResultMessage =
                    "Language Does not meet minimum number of characters!";
                csValidationResult.ResultIsSuccessful = false;
                return csValidationResult;
            }
            if (csValidationResult.ResultIsSuccessful &&
                csModelT.CsLanguageId.ToString().Length > 36)
            {
                csValidationResult.ResultMessage =
                    "Language exceeds the maximum number of characters allowed!";
                csValidationResult.ResultIsSuccessful = false;
                return csValidationResult;
            }

            if (csValidationResult.ResultIsSuccessful &&
                csModelT.CsTimeZoneId.ToString().Length < 1)
            {
                csValidationResult.ResultMessage =
                    "Time Zone Does not meet minimum number of characters!";
                csValidationResult.ResultIsSuccessful = false;
                return csValidationResult;
            }
            if (csValidationResult.ResultIsSuccessful &&
                csModelT.CsTimeZoneId.ToString().Length > 36)
            {
                csValidationResult.ResultMessage =
                    "Time Zone exceeds the maximum number of characters allowed!";
                csValidationResult.ResultIsSuccessful = false;
                return csValidationResult;
            }

            if (csValidationResult.ResultIsSuccessful &&
                csModelT.IsVerified.ToString().Length < 1)
            {
                csValidationResult.ResultMessage =
                    "Verified ? Does not meet minimum number of characters!";
                csValidationResult.ResultIsSuccessful = false;
                return csValidationResult;
            }
            // bool.ToString gives True or False, which are 4 and 5 characters, matching this bound
            // of 5.
            if (csValidationResult.ResultIsSuccessful &&
                csModelT.IsVerified.ToString().Length > 5)
            {
                csValidationResult.ResultMessage =
                    "Verified ? exceeds the maximum number of characters allowed!";
                csValidationResult.ResultIsSuccessful = false;
                return csValidationResult;
            }

            if (csValidationResult.ResultIsSuccessful &&
                csModelT.IncorrectUserLoginCount.ToString().Length <
                1)
            {
                csValidationResult.ResultMessage =
                    "Incorrect UserLogin Count Does not meet minimum number of characters!";
                csValidationResult.ResultIsSuccessful = false;
                return csValidationResult;
            }
            // Counts up to 99999 fit in 5 characters. A count of 100000 has 6 and fails, as does
            // -10000 once its minus sign is counted.
            if (csValidationResult.ResultIsSuccessful &&
                csModelT.IncorrectUserLoginCount.ToString().Length >
                5)
            {
                csValidationResult.ResultMessage =
                    "Incorrect UserLogin Count exceeds the maximum number of characters allowed!";
                csValidationResult.ResultIsSuccessful = false;
                return csValidationResult;
            }

            if (csValidationResult.ResultIsSuccessful &&
                csModelT.IsLockedOut.ToString().Length < 1)
            {
                csValidationResult.ResultMessage =
                    "Locked Out ? Does not meet minimum number of characters!";
                csValidationResult.ResultIsSuccessful = false;
                return csValidationResult;
            }
            if (csValidationResult.ResultIsSuccessful &&
                csModelT.IsLockedOut.ToString().Length > 5)
            {
                csValidationResult.ResultMessage =
                    "Locked Out ? exceeds the maximum number of characters allowed!";
                csValidationResult.ResultIsSuccessful = false;
                return csValidationResult;
            }

            if (csValidationResult.ResultIsSuccessful &&
                csModelT.IsBlocked.ToString().Length < 1)
            {
                csValidationResult.ResultMessage =
                    "Blocked ? Does not meet minimum number of characters!";
                csValidationResult.ResultIsSuccessful = false;
                return csValidationResult;
            }
            if (csValidationResult.ResultIsSuccessful &&
                csModelT.IsBlocked.ToString().Length > 5)
            {
                csValidationResult.ResultMessage =
                    "Blocked ? exceeds the maximum number of characters allowed!";
                csValidationResult.ResultIsSuccessful = false;
                return csValidationResult;
            }

            if (csValidationResult.ResultIsSuccessful &&
                csModelT.IsActive.ToString().Length < 1)
            {
                csValidationResult.ResultMessage =
                    "Active ? Does not meet minimum number of characters!";
                csValidationResult.ResultIsSuccessful = false;
                return csValidationResult;
            }
            if (csValidationResult.ResultIsSuccessful &&
                csModelT.IsActive.ToString().Length > 5)
            {
                csValidationResult.ResultMessage =
                    "Active ? exceeds the maximum number of characters allowed!";
                csValidationResult.ResultIsSuccessful = false;
                return csValidationResult;
            }
        }

        // Reached either when base validation failed, in which case its result is returned
        // unchanged, or when every user check passed.
        return csValidationResult;
    }

    #endregion
}
