/*
 * Groups the framework's shared enums under one class, covering actions, aspect types, data-query
 * parts, regions, environments, devices, providers, biometrics, logging and roles. No member sets
 * an explicit value, so each enum's first member is its default, and the numbers follow
 * declaration order. Inserting or reordering members therefore changes what existing numeric
 * values mean.
 */
using talretra.cs.core.net.Constants;

namespace talretra.cs.core.net.Enums
{
    /// <summary>
    /// Container for every enum the framework shares. Members named Empty or EMPTY stand for "not
    /// set", and where one is listed first it is the default value (0) of an unassigned field.
    /// </summary>
    public class CsEnums
    {
        /// <summary>
        /// There is no empty member, so the default is App.
        /// </summary>
        public enum CsRealTimeStatusTitle { App, Cloud, Env, Connection, Sync }

        /// <summary>
        /// Empty is first, so a default CsDatabaseEnum means no database is chosen rather than
        /// Master.
        /// </summary>
        public enum CsDatabaseEnum { Empty, Master, Cs, App, Workspace }

        public enum CsActionEnum { Empty, Add, Delete, Back, View, Edit, Save, Print, Share, Refresh, Sync, Next, Cancel, Search, Select, Message, Custom, CustomPopup, New, ListingNew, ListingEdit, ScreenByUsage, ScreenByUsagePluralised, AspectCsActionButton, SaveToFilePersistence, Special_Permission }
        public enum CsActionCustomEnum { Home, Register, Registered, AutoLogin, Login, Logout, Current_User, Version_Check, Block_Device, Unlink_Device, Authorise, Reject, Selections, Dashboard, Add_In_Regional_Workspaces, Edit_In_Regional_Workspaces, View_In_Regional_Workspaces, Delete_In_Regional_Workspaces, Add_In_Non_Regional_Workspaces, Edit_In_Non_Regional_Workspaces, View_In_Non_Regional_Workspaces, Delete_In_Non_Regional_Workspaces }
        /// <summary>
        /// Here Empty is last, so the default is PageTopLeft, not Empty.
        /// </summary>
        public enum CsActionHorizontalPositionEnum { PageTopLeft, PageTopRight, PageBottomLeft, PageBottomRight, PageChildrenTitleRight, Empty }
        /// <summary>
        /// EMPTY is last, so an unset CsCrudType reads as Add.
        /// </summary>
        public enum CsCrudType { Add, Edit, View, Delete, EMPTY }

        /// <summary>
        /// Members come in pairs, each base value followed by its ReadOnly form, so for the 20
        /// paired kinds the read-only value is the base plus one: CsConceptAspectText is 34 and
        /// CsConceptAspectTextReadOnly is 35. The last two members have no read-only form.
        /// </summary>
        public enum CsConceptAspectTypeCodeEnum
        {
            CsConceptAspectCalculated, CsConceptAspectCalculatedReadOnly,
            CsConceptAspectChoice, CsConceptAspectChoiceReadOnly,
            CsConceptAspectContactNumber, CsConceptAspectContactNumberReadOnly,
            CsConceptAspectDate, CsConceptAspectDateReadOnly,
            CsConceptAspectDateTime, CsConceptAspectDateTimeReadOnly,
            CsConceptAspectEmail, CsConceptAspectEmailReadOnly,
            CsConceptAspectPrimaryCode, CsConceptAspectPrimaryCodeReadOnly,
            CsConceptAspectIntegrationCode, CsConceptAspectIntegrationCodeReadOnly,
            CsConceptAspectForeignKey, CsConceptAspectForeignKeyReadOnly,
            CsConceptAspectTextMultiLine, CsConceptAspectTextMultiLineReadOnly,
            CsConceptAspectNumericWhole, CsConceptAspectNumericWholeReadOnly,
            CsConceptAspectNumericDecimal, CsConceptAspectNumericDecimalReadOnly,
            CsConceptAspectPassword, CsConceptAspectPasswordReadOnly,
            CsConceptAspectPrimaryKey, CsConceptAspectPrimaryKeyReadOnly,
            CsConceptAspectRating, CsConceptAspectRatingReadOnly,
            CsConceptAspectStatus, CsConceptAspectStatusReadOnly,
            CsConceptAspectSummary, CsConceptAspectSummaryReadOnly,
            CsConceptAspectText, CsConceptAspectTextReadOnly,
            CsConceptAspectTime, CsConceptAspectTimeReadOnly,
            CsConceptAspectUrl, CsConceptAspectUrlReadOnly,
            CsConceptAspectActionButton,
            CsConceptAspectSpaceFiller
        }

        /// <summary>
        /// EMPTY is last in these query enums, so their defaults are Equals, Select, QueryField,
        /// Left and Ascending rather than EMPTY.
        /// </summary>
        public enum CsDataQueryAspectComparisonOperatorEnum { Equals, NotEquals, LesserThan, GreaterThan, None, Is, In, EMPTY }
        public enum CsDataQueryAspectTypeEnum { Select, Update, Join, Where, Limit, EMPTY }
        public enum CsDataQueryAspectValueTypeEnum { QueryField, LiteralValue, LiteralValues, Null, EnumValue, EMPTY }
        public enum CsDataQueryJoinTypeEnum { Left, Inner, EMPTY }
        public enum CsDataQueryOrderByAspectDirectionEnum { Ascending, Descending, EMPTY }

        public enum CsDataQueryTypeEnum { Select, Update, Delete, EMPTY }
        public enum CsDataQueryAspectNameTypeEnum { QueryField }
        public enum CsDataQueryClauseAppenderEnum { AND, OR }

        /// <summary>
        /// Members spell AWS-style region names with underscores, since a dash is not valid in a C#
        /// identifier; Empty comes first and local second.
        /// </summary>
        public enum CsDataRegionCodeEnum { Empty, local, us_east_1, us_west_1, ap_south_1, ap_northeast_2, ap_southeast_1, ap_southeast_2, ap_northeast_1, ca_central_1, cn_north_1, cn_northwest_1, eu_central_1, eu_west_1, eu_west_2, eu_west_3, eu_north_1, sa_east_1 }
        /// <summary>
        /// NotSpecified is first and Empty last, so the default is NotSpecified.
        /// </summary>
        public enum CsDeviceDataSyncDirectionEnum { NotSpecified, LocalToServer, ServerToLocal, Empty }

        /// <summary>
        /// Neither device enum has an empty member, so their defaults are iOS and Debug.
        /// </summary>
        public enum CsDevicePlatformEnum { iOS, Android, macOS, GTK, LinuxServer, WPF, UWP, WindowsServer, BlazorWasm }
        public enum CsDevicePlatformTypeEnum { Debug, IIS, Azure, Desktop, Mobile, AwsLambda }

        /// <summary>
        /// Empty is first, so an unset environment is never read as local.
        /// </summary>
        public enum CsEnvironmentCodeEnum { Empty, local, dev, staging, test, demo, live }
        /// <summary>
        /// External is 0, so an unset address type is External, the only type
        /// LocalLocalKestrelCsApiServerBase builds a URL for.
        /// </summary>
        public enum CsApiServerAddressTypeEnum { External, EMPTY }

        /// <summary>
        /// The default availability is Available, while the result status defaults to Unknown and
        /// the type to None.
        /// </summary>
        public enum CsBiometricAuthenticationAvailabilityEnum { Available, NoImplementation, NoApi, NoPermission, NoSensor, NoFingerprint, Unknown, Denied }
        public enum CsBiometricAuthenticationResultStatus { Unknown, Succeeded, FallbackRequested, Failed, Canceled, TooManyAttempts, UnknownError, NotAvailable, Denied }
        public enum CsBiometricAuthenticationTypeEnum { None, Fingerprint, Face }

        public enum CsFontAwesomeModeEnum { Unicode, ClassName }

        /// <summary>
        /// local is 0, so an unset provider reads as local, unlike the environment enum;
        /// CsApiServerBase compares this value with the configuration's.
        /// </summary>
        public enum CsInfrastructureProviderEnum { local, Aws, Azure, GCP, EMPTY }

        public enum CsLicenceCodeEnum { Trial, Free, Premium, PremiumPlus, Enterprize, Dedicated, EMPTY }

        /// <summary>
        /// The default is INFO, and the HTTP method enum below defaults to Get.
        /// </summary>
        public enum CsLogTypeEnum { INFO, WARNING, ERROR, EMPTY }

        public enum CsHttpMethodEnum { Get, Post, Put, Delete }

        /// <summary>
        /// These three hold only Empty, so their default is always Empty.
        /// </summary>
        public enum CsMfaTypeEnum { Empty }
        public enum CsUiMaxWidthEnum { Empty }
        public enum CsMenuPositionEnum { Empty }
        /// <summary>
        /// Enums with no members still default to 0, and any integer can be cast to them.
        /// </summary>
        public enum CsSecretTypeEnum { }
        public enum CsPrivateUrlRequestTypeEnum { }

        public enum CsOnlinePaymentProviderPriceBillingSchemeEnum { }
        public enum CsOnlinePaymentProviderPriceTaxBehaviorEnum { }
        public enum CsOnlinePaymentProviderCheckoutSessionTypeEnum { }
        public enum CsOnlinePaymentProviderPriceRecurrenceIntervalEnum { }
        public enum CsOnlinePaymentProviderPriceRecurrenceAggregateUsageEnum { }
        public enum CsOnlinePaymentProviderPriceRecurrenceUsageTypeEnum { }

        public enum CsViewSectionTypeEnum { Aspects, Relation, Empty }

        /// <summary>
        /// EMPTY is first; ICsAppHelper uses it as the default overridePageLevelEnum.
        /// </summary>
        public enum PageLevelEnum { EMPTY, Root, OnTop }

        /// <summary>
        /// There is no empty member, so an unset role reads as Admin.
        /// </summary>
        public enum RoleTypeCodeEnum { Admin, Supervisor, Regular, Guest }
    }
}
