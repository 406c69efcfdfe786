/*
 * A storable record for an app style provider: a class name, a display name, and active and
 * default flags, with typed properties that store through the base class's SetProperty. It can be
 * filled from an import table row, where fields are matched by name, or from one string per
 * property. Both fill paths follow the same order: convert every value into locals, turn a concept
 * code into CsConceptId, assign all properties at once, then make one IndicateModificationAsync
 * call. The target database is taken from the instance when it implements ICsDeviceDataSyncRecord,
 * and is otherwise the static Cs value.
 */
using System;
using System.Threading.Tasks;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Extensions;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Models.Helper;

namespace talretra.cs.core.net.Models
{
    /// <span class='XMLCommentCssClass'>This is a <a href="MiscellaneousConcepts.html#CsAppStyleProvider">CsAppStyleProvider</a>.</span>
    public class CsAppStyleProvider : CsModelBaseT<CsAppStyleProvider>, ICsAppStyleProvider
    {
        /// <summary>
        /// The backing fields have no initializers, so the strings start as null and the flags
        /// start as false. They change only through SetProperty in the setters below.
        /// </summary>
        private string _AppStyleProviderClassName;
        private string _AppStyleProviderName;
        private bool _IsActive;
        private bool _IsDefault;

        /// <inheritdoc />
        public override async Task<string> GetUiListNameAsync
        (
              ICsContext                                    csContext
            , ICsPersistenceConnectionWrappersContainer     existingCsPersistenceConnectionWrappersContainer
        )
        {
            // Nothing is awaited here, and the context and container arguments are not used. The
            // list name is simply the current AppStyleProviderName, which is null until it is set.
            return AppStyleProviderName;
        }

        /// <inheritdoc />
        public static new CsEnums.CsDatabaseEnum StaticDefaultTargetPersistenceCsDatabaseEnum => CsEnums.CsDatabaseEnum.Cs;

        /// <span class='XMLCommentCssClass'>The initial value of <c>AppStyleProviderClassName</c> is <c>-empty-</c>.</span>
        public string AppStyleProviderClassName
        {
            get => _AppStyleProviderClassName;
            // The field is passed by reference so that the base class's SetProperty does the
            // actual store. The other three setters follow the same pattern.
            set => SetProperty(ref _AppStyleProviderClassName, value);
        }
        /// <span class='XMLCommentCssClass'>The initial value of <c>AppStyleProviderName</c> is <c>-empty-</c>.</span>
        public string AppStyleProviderName
        {
            get => _AppStyleProviderName;
            set => SetProperty(ref _AppStyleProviderName, value);
        }
        /// <span class='XMLCommentCssClass'><p>The initial value of <c>IsActive</c> is <c>false</c>.</p><p>This is used to filter out inactive models.</p></span>
        public bool IsActive
        {
            get => _IsActive;
            set => SetProperty(ref _IsActive, value);
        }
        /// <span class='XMLCommentCssClass'><p>The initial value of <c>IsDefault</c> is <c>false</c>.</p><p>This is used to provide sorting and UI features.</p><p>If a <c>CsAppStyleProvider</c> has a default setting, consider whether or not it should also be active.</p></span>
        public bool IsDefault
        {
            get => _IsDefault; 
            set => SetProperty(ref _IsDefault, value);
        }

        /// <span class='XMLCommentCssClass'>This constructs a <c>CsAppStyleProvider</c>.</span>
        public CsAppStyleProvider()
        { }


        /// <inheritdoc />
        public override CsEnums.CsDatabaseEnum GetDefaultTargetPersistenceCsDatabaseEnum()
        {
            // The type test runs on the runtime object, so any instance that also implements
            // ICsDeviceDataSyncRecord reports its own TargetCsDatabaseEnum. Every other instance
            // falls back to the static Cs value.
            if (this is ICsDeviceDataSyncRecord csDeviceDataSyncRecord)
            {
                return csDeviceDataSyncRecord.TargetCsDatabaseEnum;
            } else
            {
                return StaticDefaultTargetPersistenceCsDatabaseEnum;
            }
        }

        /// <inheritdoc />
        public override async Task PopulateFromCsDataImportTableRowAsync
        (
              ICsContext                                    csContext
            , ICsPersistenceConnectionWrappersContainer     existingCsPersistenceConnectionWrappersContainer
            , CsDataImportTableRow                          csDataImportTableRow
        )
        {
            // These defaults matter because every property is assigned at the end, whether or not
            // its field is present. For example, a row holding only AppStyleProviderName "Dark"
            // and IsActive true gives Id Guid.Empty, Code "", IsDefault false, CsConceptId
            // Guid.Empty and both dates DateTime.MinValue, which overwrites any earlier values.
            var localId                         = Guid.Empty;
            var localCode                       = String.Empty;
            var localIntegrationCode            = String.Empty;
            var localCsConceptCode              = String.Empty;
            var localPersistenceCsDatabaseEnum  = CsEnums.CsDatabaseEnum.Empty;
            var localAppStyleProviderClassName  = String.Empty;
            var localAppStyleProviderName       = String.Empty;
            var localIsActive                   = false;
            var localIsDefault                  = false;
            var localCreationDateTimeUTC        = DateTime.MinValue;
            var localLastModifiedDateTimeUTC    = DateTime.MinValue;

            // Field names must match exactly. If a name appears twice, the later field wins
            // because its value is assigned last.
            foreach (var csDataImportTableRowField in csDataImportTableRow.Fields)
            {
                switch (csDataImportTableRowField.FieldNameAsString)
                {
                    case nameof(Id):
                        // GetValueTyped returns object, and the cast unboxes it. A null result, or
                        // a value of another type, makes this cast throw, and no property has been
                        // assigned at that point.
                        localId = (Guid)csDataImportTableRowField.GetValueTyped(csContext, true, nameof(Guid));
                        break;
                    case nameof(Code):
                        localCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case nameof(IntegrationCode):
                        localIntegrationCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    // This case matches a literal name because the value is only kept as a code.
                    // After the loop it is turned into CsConceptId, so the row never sets that id
                    // directly.
                    case "CsConceptCode":
                        localCsConceptCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case nameof(PersistenceCsDatabaseEnum):
                        // The enum is requested by its type name and cast back. Without this field
                        // the value stays CsDatabaseEnum.Empty.
                        localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum)csDataImportTableRowField.GetValueTyped(csContext, true, nameof(CsEnums.CsDatabaseEnum));
                        break;
                    case nameof(AppStyleProviderClassName):
                        localAppStyleProviderClassName = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case nameof(AppStyleProviderName):
                        localAppStyleProviderName = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case nameof(IsActive):
                        // Each bool is requested with the type name "bool" and unboxed. A missing
                        // field leaves the flag false.
                        localIsActive = (bool)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
                        break;
                    case nameof(IsDefault):
                        localIsDefault = (bool)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
                        break;
                    case nameof(CreationDateTimeUTC):
                        // Both timestamps are read as DateTime and kept as returned. A missing
                        // timestamp stays DateTime.MinValue.
                        localCreationDateTimeUTC = (DateTime)csDataImportTableRowField.GetValueTyped(csContext, true, nameof(DateTime));
                        break;
                    case nameof(LastModifiedDateTimeUTC):
                        localLastModifiedDateTimeUTC = (DateTime)csDataImportTableRowField.GetValueTyped(csContext, true, nameof(DateTime));
                        break;
                    // Unknown field names are ignored, so extra columns in the import table do no
                    // harm.
                    default:
                        break;
                }
            }

            // A null or empty code (the starting value when the row has no CsConceptCode field)
            // skips the lookup and gives Guid.Empty. The lookup reads CsConcept's own default
            // database, not this model's PersistenceCsDatabaseEnum.
            var localCsConceptId = localCsConceptCode switch
            {
                null or "" => Guid.Empty,
                _       => (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsConceptCode)).Id
            };

            // All assignments come after the awaited concept lookup. If any conversion or the
            // lookup throws, this object keeps all of its previous values.
            this.Id                         = localId;
            this.Code                       = localCode;
            this.IntegrationCode            = localIntegrationCode;
            // The id comes from the concept model found by code, or is Guid.Empty when the code
            // was empty.
            this.CsConceptId                = localCsConceptId;
            this.PersistenceCsDatabaseEnum  = localPersistenceCsDatabaseEnum;
            this.AppStyleProviderClassName  = localAppStyleProviderClassName;
            this.AppStyleProviderName       = localAppStyleProviderName;
            this.IsActive                   = localIsActive;
            this.IsDefault                  = localIsDefault;
            this.CreationDateTimeUTC        = localCreationDateTimeUTC;
            this.LastModifiedDateTimeUTC    = localLastModifiedDateTimeUTC;

            // The change is reported only once, after every property holds its new value, and the
            // whole model is passed in.
            await csContext.CsModelHelper.IndicateModificationAsync(csContext, existingCsPersistenceConnectionWrappersContainer, this);
        }

        /// <span class='XMLCommentCssClass'>This method populates the <c>CsAppStyleProvider</c> using the indicated string values.</span>
        public async Task PopulateFromStringValuesAsync
        (
              ICsContext                                    csContext
            , ICsPersistenceConnectionWrappersContainer     existingCsPersistenceConnectionWrappersContainer
            , DateTime                                      utcNow
            , string                                        IsNewAsString
            , string                                        IdAsString                          = ""
            , string                                        CodeAsString                        = ""
            , string                                        IntegrationCodeAsString             = ""
            , string                                        CsConceptCodeAsString               = ""
            , string                                        PersistenceCsDatabaseEnumAsString   = ""
            , string                                        AppStyleProviderClassNameAsString   = ""
            , string                                        AppStyleProviderNameAsString        = ""
            , string                                        IsActiveAsString                    = ""
            , string                                        IsDefaultAsString                   = ""
            , string                                        CreationDateTimeUTCAsString         = ""
            , string                                        LastModifiedDateTimeUTCAsString     = ""
        )
        {
            // Each local is overwritten by the conversions below. An omitted string argument
            // defaults to "", and that "" is still passed to GetValueTyped, so what an omitted
            // value becomes depends on that helper.
            var localId                         = Guid.Empty;
            var localCode                       = String.Empty;
            var localIntegrationCode            = String.Empty;
            var localCsConceptCode              = String.Empty;
            var localPersistenceCsDatabaseEnum  = CsEnums.CsDatabaseEnum.Empty;
            var localAppStyleProviderClassName  = String.Empty;
            var localAppStyleProviderName       = String.Empty;
            var localIsActive                   = false;
            var localIsDefault                  = false;
            var localCreationDateTimeUTC        = DateTime.MinValue;
            var localLastModifiedDateTimeUTC    = DateTime.MinValue;

            // Conversion goes through CsModelHelper.GetValueTyped, with the same flag and type
            // names as the row import, and the result is unboxed by the cast. A null or wrongly
            // typed result throws before anything is assigned. utcNow and IsNewAsString are not
            // read anywhere in this method.
            localId                         = (Guid)csContext.CsModelHelper.GetValueTyped(csContext, true, nameof(Guid), IdAsString);
            localCode                       = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CodeAsString);
            localIntegrationCode            = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", IntegrationCodeAsString);
            localCsConceptCode              = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsConceptCodeAsString);
            // The enum text is converted by the helper using the enum's type name. The result must
            // unbox to CsEnums.CsDatabaseEnum.
            localPersistenceCsDatabaseEnum  = (CsEnums.CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, nameof(CsEnums.CsDatabaseEnum), PersistenceCsDatabaseEnumAsString);
            localAppStyleProviderClassName  = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", AppStyleProviderClassNameAsString);
            localAppStyleProviderName       = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", AppStyleProviderNameAsString);
            // Both flags are converted from text with the type name "bool". The meaning of an
            // empty string, which is the default argument, is decided by the helper.
            localIsActive                   = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsActiveAsString);
            localIsDefault                  = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsDefaultAsString);
            localCreationDateTimeUTC        = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, nameof(DateTime), CreationDateTimeUTCAsString);
            localLastModifiedDateTimeUTC    = (DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, nameof(DateTime), LastModifiedDateTimeUTCAsString);

            // This is the same concept resolution as in the row import. A null or empty code maps
            // to Guid.Empty.
            var localCsConceptId = localCsConceptCode switch
            {
                null or "" => Guid.Empty,
                _       => (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsConceptCode)).Id
            };

            // Unlike the row import, every property here always has a matching argument, so
            // calling with only IsNewAsString and utcNow resets all properties to whatever the
            // helper returns for "".
            this.Id                         = localId;
            this.Code                       = localCode;
            this.IntegrationCode            = localIntegrationCode;
            // The same rule holds as in the row import: an empty or null concept code leaves
            // CsConceptId as Guid.Empty.
            this.CsConceptId                = localCsConceptId;
            this.PersistenceCsDatabaseEnum  = localPersistenceCsDatabaseEnum;
            this.AppStyleProviderClassName  = localAppStyleProviderClassName;
            this.AppStyleProviderName       = localAppStyleProviderName;
            this.IsActive                   = localIsActive;
            this.IsDefault                  = localIsDefault;
            this.CreationDateTimeUTC        = localCreationDateTimeUTC;
            this.LastModifiedDateTimeUTC    = localLastModifiedDateTimeUTC;

            // As in the row import, this single notification comes last, so it always sees the
            // fully populated object.
            await csContext.CsModelHelper.IndicateModificationAsync(csContext, existingCsPersistenceConnectionWrappersContainer, this);
        }
    }
}
