/*
 * Defines a persisted model record for one aspect of a concept: its stored values, the indexes it
 * declares, its links to related records, and two ways of filling it from import data. Each value
 * lives in a private field that is written through SetProperty, and four cached related objects
 * are filled only by the Selected_…Async methods, which resolve them from the stored Guid Ids.
 * Both populate methods run in the same order: parse every input into locals, resolve the five
 * codes to Ids through the data managers, assign all properties, and then await
 * IndicateModificationAsync with this instance. GetDefaultTargetPersistenceCsDatabaseEnum returns
 * the static CsDatabaseEnum.Cs unless the instance implements ICsDeviceDataSyncRecord.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Helpers;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models.Helper;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace talretra.cs.core.net.Models
{
    /// <summary>
    /// The base class takes this class as its own type argument. Id, Code, IntegrationCode,
    /// CsConceptId, PersistenceCsDatabaseEnum, IsPartOfCs, CreationDateTimeUTC and
    /// LastModifiedDateTimeUTC are assigned below but are not declared in this class, so their
    /// setters and storage come from elsewhere in the hierarchy.
    /// </summary>
    public class CsConceptAspect : CsModelBaseT<CsConceptAspect>, ICsConceptAspect
    {
        /// <summary>
        /// Starts from the list returned by the base implementation and appends four composite
        /// indexes to it, so whatever the base declares is kept and comes first. Every index built
        /// here begins with IsDeleted, marks every entry ascending, and passes false as the second
        /// argument to GetCsModelIndex. Each index is identified only by the fixed Guid passed with
        /// it, so keep a Guid with its index when editing that index's columns.
        /// </summary>
        public override async Task<List<CsModelIndex>> GetCsModelIndexsAsync()
        {
            var csModelIndexes = await base.GetCsModelIndexsAsync();

            // Entries go into each list in a fixed order, with IsDeleted added first in every
            // list, so the list order given to GetCsModelIndex matches the order of these Add
            // calls.
            List<CsConceptAspectIndex> csConceptAspectIndexes = new List<CsConceptAspectIndex>();
            csConceptAspectIndexes.Add(new CsConceptAspectIndex() { AspectName = "IsDeleted", IsAscending = true });
            csConceptAspectIndexes.Add(new CsConceptAspectIndex() { AspectName = "ParentCsConceptId", IsAscending = true });
            // The first index pairs IsDeleted with ParentCsConceptId, and the second one, built
            // next, pairs IsDeleted with RelatedCsConceptId.
            csModelIndexes.Add(CsModelIndexHelper.SharedInstance.GetCsModelIndex(new System.Guid("B903970D-5350-409E-8FEF-4FF406CD4CA4"), false, csConceptAspectIndexes));

            // A new list is created for each index instead of clearing and refilling the old one,
            // so a list that has already been handed to GetCsModelIndex is never changed
            // afterwards by this method.
            csConceptAspectIndexes = new List<CsConceptAspectIndex>();
            csConceptAspectIndexes.Add(new CsConceptAspectIndex() { AspectName = "IsDeleted", IsAscending = true });
            csConceptAspectIndexes.Add(new CsConceptAspectIndex() { AspectName = "RelatedCsConceptId", IsAscending = true });
            csModelIndexes.Add(CsModelIndexHelper.SharedInstance.GetCsModelIndex(new System.Guid("3E3DD186-8307-4718-BED8-110FC8409544"), false, csConceptAspectIndexes));

            csConceptAspectIndexes = new List<CsConceptAspectIndex>();
            csConceptAspectIndexes.Add(new CsConceptAspectIndex() { AspectName = "IsDeleted", IsAscending = true });
            csConceptAspectIndexes.Add(new CsConceptAspectIndex() { AspectName = "ParentCsConceptId", IsAscending = true });
            // The third index holds both Id columns after IsDeleted, three entries in all. The
            // two-column indexes above are still added as well, so all three coexist.
            csConceptAspectIndexes.Add(new CsConceptAspectIndex() { AspectName = "RelatedCsConceptId", IsAscending = true });
            csModelIndexes.Add(CsModelIndexHelper.SharedInstance.GetCsModelIndex(new System.Guid("400656C3-6029-42A2-9908-DF11E5015C43"), false, csConceptAspectIndexes));

            csConceptAspectIndexes = new List<CsConceptAspectIndex>();
            csConceptAspectIndexes.Add(new CsConceptAspectIndex() { AspectName = "IsDeleted", IsAscending = true });
            csConceptAspectIndexes.Add(new CsConceptAspectIndex() { AspectName = "ParentCsConceptId", IsAscending = true });
            // The fourth index puts IsAspectUIVisible after ParentCsConceptId. It is the only
            // index here with a column that is neither IsDeleted nor a related-record Id.
            csConceptAspectIndexes.Add(new CsConceptAspectIndex() { AspectName = "IsAspectUIVisible", IsAscending = true });
            csModelIndexes.Add(CsModelIndexHelper.SharedInstance.GetCsModelIndex(new System.Guid("C5B6C079-040E-4884-B6B7-809F5421AC7A"), false, csConceptAspectIndexes));
            // Returns the same list object obtained from the base call, now holding the base
            // entries followed by the four added here, in this order.
            return csModelIndexes;
        }

        /// <summary>
        /// Static, so callers can read it without an instance. It always returns CsDatabaseEnum.Cs.
        /// The lookups and the Selected_ method that target CsConceptAspect records pass this value
        /// directly. The other related types are resolved with their own static properties of the
        /// same name.
        /// </summary>
        public static CsEnums.CsDatabaseEnum StaticDefaultTargetPersistenceCsDatabaseEnum { get { return CsEnums.CsDatabaseEnum.Cs; } }

        #region Properties
        #region Properties_PrimitiveObjects
        /// <summary>
        /// Backing fields for the persisted values. The four Guid fields hold Ids of related
        /// records, and the populate methods store Guid.Empty in them when the matching code is
        /// null or empty. Until a populate method runs, the string fields hold null rather than
        /// empty strings.
        /// </summary>
        private System.Guid _ParentCsConceptId;
        private System.Guid _CsConceptAspectTypeId;
        private string _AspectName;
        private string _AspectDisplayName;
        private string _AspectParameterDataType;
        private string _AspectParameterName;
        private int _AspectUIOrder;
        private bool _IsInherited;
        private System.Guid _RelatedCsConceptAspectId;
        private string _DefaultValue;
        private string _ParameterDefaultValue;
        private string _ValueMask;
        private System.Guid _RelatedCsConceptId;
        private bool _IsAspectFilteredByParentId;
        private bool _IsAspectFilteredByOwnerId;
        /// <summary>
        /// Both lengths are plain ints stored as given. The row-based import leaves each one at 0
        /// when the row has no such field.
        /// </summary>
        private int _MinValueLength;
        private int _MaxValueLength;
        private bool _IsAspectInstructionsShownByDefault;
        private string _AspectHelpText;
        private string _AspectInstructions;
        private bool _IsAspectActive;
        private bool _IsAspectRequired;
        private string _AspectCodeDataType;
        private bool _IsAspectUIVisible;
        /// <summary>
        /// DependencyOrder is stored as text. Both populate methods convert it with the "string"
        /// type name, not "int".
        /// </summary>
        private string _DependencyOrder;

        /// <summary>
        /// Each property reads its field directly and writes it only through SetProperty, passing
        /// the field by reference. Every public value property in this class follows the same
        /// get/set pattern.
        /// </summary>
        public System.Guid ParentCsConceptId
        {
            get => _ParentCsConceptId;
            set => SetProperty(ref _ParentCsConceptId, value);
        }

        public System.Guid CsConceptAspectTypeId
        {
            get => _CsConceptAspectTypeId;
            set => SetProperty(ref _CsConceptAspectTypeId, value);
        }

        public string AspectName
        {
            get => _AspectName;
            set => SetProperty(ref _AspectName, value);
        }

        public string AspectDisplayName
        {
            get => _AspectDisplayName;
            set => SetProperty(ref _AspectDisplayName, value);
        }

        public string AspectParameterDataType
        {
            get => _AspectParameterDataType;
            set => SetProperty(ref _AspectParameterDataType, value);
        }

        public string AspectParameterName
        {
            get => _AspectParameterName;
            set => SetProperty(ref _AspectParameterName, value);
        }

        public int AspectUIOrder
        {
            get => _AspectUIOrder;
            set => SetProperty(ref _AspectUIOrder, value);
        }

        public bool IsInherited
        {
            get => _IsInherited;
            set => SetProperty(ref _IsInherited, value);
        }

        public System.Guid RelatedCsConceptAspectId
        {
            get => _RelatedCsConceptAspectId;
            set => SetProperty(ref _RelatedCsConceptAspectId, value);
        }

        public string DefaultValue
        {
            get => _DefaultValue;
            set => SetProperty(ref _DefaultValue, value);
        }

        public string ParameterDefaultValue
        {
            get => _ParameterDefaultValue;
            set => SetProperty(ref _ParameterDefaultValue, value);
        }

        public string ValueMask
        {
            get => _ValueMask;
            set => SetProperty(ref _ValueMask, value);
        }

        public System.Guid RelatedCsConceptId
        {
            get => _RelatedCsConceptId;
            set => SetProperty(ref _RelatedCsConceptId, value);
        }

        public bool IsAspectFilteredByParentId
        {
            get => _IsAspectFilteredByParentId;
            set => SetProperty(ref _IsAspectFilteredByParentId, value);
        }

        public bool IsAspectFilteredByOwnerId
        {
            get => _IsAspectFilteredByOwnerId;
            set => SetProperty(ref _IsAspectFilteredByOwnerId, value);
        }

        public int MinValueLength
        {
            get => _MinValueLength;
            set => SetProperty(ref _MinValueLength, value);
        }

        public int MaxValueLength
        {
            get => _MaxValueLength;
            set => SetProperty(ref _MaxValueLength, value);
        }

        /// <summary>
        /// This field sits beside its property rather than in the block above. Neither populate
        /// method assigns IsNullValueAllowed, so it keeps whatever value the instance already had
        /// after either import.
        /// </summary>
        private bool _IsNullValueAllowed;
        public bool IsNullValueAllowed
        {
            get => _IsNullValueAllowed;
            set => SetProperty(ref _IsNullValueAllowed, value);
        }

        public bool IsAspectInstructionsShownByDefault
        {
            get => _IsAspectInstructionsShownByDefault;
            set => SetProperty(ref _IsAspectInstructionsShownByDefault, value);
        }

        public string AspectHelpText
        {
            get => _AspectHelpText;
            set => SetProperty(ref _AspectHelpText, value);
        }

        public string AspectInstructions
        {
            get => _AspectInstructions;
            set => SetProperty(ref _AspectInstructions, value);
        }

        public bool IsAspectActive
        {
            get => _IsAspectActive;
            set => SetProperty(ref _IsAspectActive, value);
        }

        public bool IsAspectRequired
        {
            get => _IsAspectRequired;
            set => SetProperty(ref _IsAspectRequired, value);
        }

        public string AspectCodeDataType
        {
            get => _AspectCodeDataType;
            set => SetProperty(ref _AspectCodeDataType, value);
        }

        public bool IsAspectUIVisible
        {
            get => _IsAspectUIVisible;
            set => SetProperty(ref _IsAspectUIVisible, value);
        }

        public string DependencyOrder
        {
            get => _DependencyOrder;
            set => SetProperty(ref _DependencyOrder, value);
        }

        #endregion

        #region Properties_ClassObjects        
        /// <summary>
        /// Cache for the parent concept found from ParentCsConceptId. The field is typed as the
        /// interface, while the public property exposes the concrete CsConcept through an as-cast.
        /// An object that implements ICsConcept but is not a CsConcept therefore reads back as
        /// null.
        /// </summary>
        private ICsConcept _Selected_ParentCsConceptId_CsConcept;
        /// <summary>
        /// These attributes keep the cached object out of Newtonsoft JSON output and mark it with
        /// both persistence-ignore attributes. The stored link is the Guid ParentCsConceptId. The
        /// setter writes the field directly, bypassing SetProperty, and does not change
        /// ParentCsConceptId.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore, Attributes.ServerIgnoreForPersistence, Attributes.ClientIgnoreForPersistence]
        public CsConcept Selected_ParentCsConceptId_CsConcept { get => _Selected_ParentCsConceptId_CsConcept as CsConcept; set => _Selected_ParentCsConceptId_CsConcept = value; }
        /// <summary>
        /// Cache for the aspect type found from CsConceptAspectTypeId. It uses the same pattern as
        /// above: an interface-typed field, an as-cast to the concrete type in the getter, and a
        /// setter that leaves the Id untouched.
        /// </summary>
        private ICsConceptAspectType _Selected_CsConceptAspectTypeId_CsConceptAspectType;
        [Newtonsoft.Json.JsonIgnore, Attributes.ServerIgnoreForPersistence, Attributes.ClientIgnoreForPersistence]
        public CsConceptAspectType Selected_CsConceptAspectTypeId_CsConceptAspectType { get => _Selected_CsConceptAspectTypeId_CsConceptAspectType as CsConceptAspectType; set => _Selected_CsConceptAspectTypeId_CsConceptAspectType = value; }
        /// <summary>
        /// Cache for another CsConceptAspect found from RelatedCsConceptAspectId, so this type
        /// links to records of its own kind. It follows the same interface-field and
        /// concrete-property pattern.
        /// </summary>
        private ICsConceptAspect _Selected_RelatedCsConceptAspectId_CsConceptAspect;
        [Newtonsoft.Json.JsonIgnore, Attributes.ServerIgnoreForPersistence, Attributes.ClientIgnoreForPersistence]
        public CsConceptAspect Selected_RelatedCsConceptAspectId_CsConceptAspect { get => _Selected_RelatedCsConceptAspectId_CsConceptAspect as CsConceptAspect; set => _Selected_RelatedCsConceptAspectId_CsConceptAspect = value; }
        /// <summary>
        /// Cache for the related concept. It is kept apart from the parent cache even when both Ids
        /// name the same concept, so each cache is loaded and stored on its own.
        /// </summary>
        private ICsConcept _Selected_RelatedCsConceptId_CsConcept;
        [Newtonsoft.Json.JsonIgnore, Attributes.ServerIgnoreForPersistence, Attributes.ClientIgnoreForPersistence]
        public CsConcept Selected_RelatedCsConceptId_CsConcept { get => _Selected_RelatedCsConceptId_CsConcept as CsConcept; set => _Selected_RelatedCsConceptId_CsConcept = value; }
        #endregion
        #endregion
        #region Constructors
        /// <summary>
        /// Only calls the base constructor. Every field declared here starts at its C# default:
        /// Guid.Empty, null strings, 0 and false.
        /// </summary>
        public CsConceptAspect() : base()
        { }
        #endregion
        /// <summary>
        /// Chooses the persistence database for this instance. The result comes from the instance
        /// itself only when it implements ICsDeviceDataSyncRecord; otherwise it is the fixed static
        /// value.
        /// </summary>
        public override CsEnums.CsDatabaseEnum GetDefaultTargetPersistenceCsDatabaseEnum()
        {
            // The type test is made on the run-time object. A type in the hierarchy that
            // implements ICsDeviceDataSyncRecord therefore takes this branch, even though
            // CsConceptAspect's own declaration does not list that interface.
            if (this is ICsDeviceDataSyncRecord)
            {
                return (this as ICsDeviceDataSyncRecord).TargetCsDatabaseEnum;
            }
            // For any other instance, the result is CsDatabaseEnum.Cs from the static property.
            return StaticDefaultTargetPersistenceCsDatabaseEnum;
        }
        #region Selected
        /// <summary>
        /// Resolves the parent concept by passing the current cache and ParentCsConceptId to
        /// CsModelHelper.UpdateSelectedPropertyAsync with CsConcept's static database, not this
        /// aspect's. It then stores the result back in the cache and returns it. The synchronous
        /// Selected_ParentCsConceptId_CsConcept property loads nothing itself, so it only reflects
        /// the last call here or a direct set.
        /// </summary>
        public async Task<ICsConcept> Selected_ParentCsConceptId_CsConceptAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            // The explicit cast throws InvalidCastException if the helper returns an object that
            // does not implement ICsConcept. A null result passes through the cast and clears the
            // cache.
            _Selected_ParentCsConceptId_CsConcept = (ICsConcept)await csContext.CsModelHelper.UpdateSelectedPropertyAsync<CsConcept>(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, _Selected_ParentCsConceptId_CsConcept, ParentCsConceptId);
            return _Selected_ParentCsConceptId_CsConcept;
        }

        /// <summary>
        /// Same pattern for the aspect type, using CsConceptAspectType's static database and
        /// CsConceptAspectTypeId. The result replaces the cached value before it is returned.
        /// </summary>
        public async Task<ICsConceptAspectType> Selected_CsConceptAspectTypeId_CsConceptAspectTypeAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            _Selected_CsConceptAspectTypeId_CsConceptAspectType = (ICsConceptAspectType)await csContext.CsModelHelper.UpdateSelectedPropertyAsync<CsConceptAspectType>(csContext, CsConceptAspectType.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, _Selected_CsConceptAspectTypeId_CsConceptAspectType, CsConceptAspectTypeId);
            return _Selected_CsConceptAspectTypeId_CsConceptAspectType;
        }

        /// <summary>
        /// Same pattern for the related aspect. This one passes CsConceptAspect's own static
        /// database, so it resolves a record of this same type.
        /// </summary>
        public async Task<ICsConceptAspect> Selected_RelatedCsConceptAspectId_CsConceptAspectAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            _Selected_RelatedCsConceptAspectId_CsConceptAspect = (ICsConceptAspect)await csContext.CsModelHelper.UpdateSelectedPropertyAsync<CsConceptAspect>(csContext, StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, _Selected_RelatedCsConceptAspectId_CsConceptAspect, RelatedCsConceptAspectId);
            return _Selected_RelatedCsConceptAspectId_CsConceptAspect;
        }

        /// <summary>
        /// Same pattern for RelatedCsConceptId. It writes only the related cache and leaves the
        /// parent cache as it is, even when both Ids are equal.
        /// </summary>
        public async Task<ICsConcept> Selected_RelatedCsConceptId_CsConceptAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            _Selected_RelatedCsConceptId_CsConcept = (ICsConcept)await csContext.CsModelHelper.UpdateSelectedPropertyAsync<CsConcept>(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, _Selected_RelatedCsConceptId_CsConcept, RelatedCsConceptId);
            return _Selected_RelatedCsConceptId_CsConcept;
        }

        #endregion
        /// <summary>
        /// Overwrites every property in its Set Field region from one import row. It reads the row
        /// field by field into locals, resolves the five codes to Ids, assigns all properties, and
        /// then awaits IndicateModificationAsync with this instance. No property is written until
        /// every field is parsed and every lookup has returned, so an exception in either stage
        /// leaves the properties as they were.
        /// </summary>
        public override async Task PopulateFromCsDataImportTableRowAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, CsDataImportTableRow csDataImportTableRow)
        {
            #region LocalVariables
            // When the row has no Id field, Id stays Guid.Empty, and that value is still written
            // to Id below.
            System.Guid localId = System.Guid.Empty;
            string localCode = string.Empty;
            string localIntegrationCode = string.Empty;
            string localCsConceptCode = string.Empty;
            CsEnums.CsDatabaseEnum localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
            string localParentCsConceptCode = string.Empty;
            string localCsConceptAspectTypeCode = string.Empty;
            string localAspectName = string.Empty;
            string localAspectDisplayName = string.Empty;
            string localAspectParameterDataType = string.Empty;
            string localAspectParameterName = string.Empty;
            int localAspectUIOrder = 0;
            bool localIsInherited = false;
            string localRelatedCsConceptAspectCode = string.Empty;
            string localDefaultValue = string.Empty;
            string localParameterDefaultValue = string.Empty;
            string localValueMask = string.Empty;
            string localRelatedCsConceptCode = string.Empty;
            bool localIsAspectFilteredByParentId = false;
            bool localIsAspectFilteredByOwnerId = false;
            int localMinValueLength = 0;
            int localMaxValueLength = 0;
            bool localIsAspectInstructionsShownByDefault = false;
            string localAspectHelpText = string.Empty;
            string localAspectInstructions = string.Empty;
            bool localIsAspectActive = false;
            bool localIsAspectRequired = false;
            string localAspectCodeDataType = string.Empty;
            bool localIsAspectUIVisible = false;
            bool localIsPartOfCs = false;
            string localDependencyOrder = string.Empty;
            // Both timestamps fall back to DateTime.MinValue, not the current time, when the row
            // lacks them.
            System.DateTime localCreationDateTimeUTC = System.DateTime.MinValue;
            System.DateTime localLastModifiedDateTimeUTC = System.DateTime.MinValue;
            #endregion
            // Fields are matched by exact, case-sensitive name. A field with an unknown name is
            // ignored. A field that is missing keeps its local default: Guid.Empty, an empty
            // string, 0, false, DateTime.MinValue, or CsDatabaseEnum.Empty. If a row holds the
            // same name twice, the last one wins.
            foreach (var csDataImportTableRowField in csDataImportTableRow.Fields)
            {
                switch (csDataImportTableRowField.FieldNameAsString)
                {
                    case "Id":
                        // Each case calls GetValueTyped with the expected type name and unboxes
                        // the result with a cast. Unboxing needs the exact boxed type. For
                        // example, a boxed long returned for an "int" field throws
                        // InvalidCastException, and a null returned for a Guid, int, bool,
                        // DateTime or enum field throws NullReferenceException.
                        localId = (System.Guid)csDataImportTableRowField.GetValueTyped(csContext, true, "Guid");
                        break;
                    case "Code":
                        // String casts accept null, so a string local can end up null instead of
                        // its empty-string start value. For the five codes, the IsNullOrEmpty
                        // checks below treat null and empty alike.
                        localCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "IntegrationCode":
                        localIntegrationCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    // CsConceptCode becomes CsConceptId, a value separate from the
                    // ParentCsConceptId that comes from ParentCsConceptCode below.
                    case "CsConceptCode":
                        localCsConceptCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "PersistenceCsDatabaseEnum":
                        // The unboxing cast succeeds only if the boxed value is a CsDatabaseEnum
                        // or a value of its underlying integer type.
                        localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum)csDataImportTableRowField.GetValueTyped(csContext, true, "CsDatabaseEnum");
                        break;
                    case "ParentCsConceptCode":
                        localParentCsConceptCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "CsConceptAspectTypeCode":
                        localCsConceptAspectTypeCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "AspectName":
                        localAspectName = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "AspectDisplayName":
                        localAspectDisplayName = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "AspectParameterDataType":
                        localAspectParameterDataType = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "AspectParameterName":
                        localAspectParameterName = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "AspectUIOrder":
                        localAspectUIOrder = (int)csDataImportTableRowField.GetValueTyped(csContext, true, "int");
                        break;
                    case "IsInherited":
                        localIsInherited = (bool)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
                        break;
                    case "RelatedCsConceptAspectCode":
                        localRelatedCsConceptAspectCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "DefaultValue":
                        localDefaultValue = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "ParameterDefaultValue":
                        localParameterDefaultValue = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "ValueMask":
                        localValueMask = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "RelatedCsConceptCode":
                        localRelatedCsConceptCode = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "IsAspectFilteredByParentId":
                        localIsAspectFilteredByParentId = (bool)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
                        break;
                    case "IsAspectFilteredByOwnerId":
                        localIsAspectFilteredByOwnerId = (bool)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
                        break;
                    case "MinValueLength":
                        localMinValueLength = (int)csDataImportTableRowField.GetValueTyped(csContext, true, "int");
                        break;
                    case "MaxValueLength":
                        localMaxValueLength = (int)csDataImportTableRowField.GetValueTyped(csContext, true, "int");
                        break;
                    case "IsAspectInstructionsShownByDefault":
                        localIsAspectInstructionsShownByDefault = (bool)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
                        break;
                    case "AspectHelpText":
                        localAspectHelpText = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "AspectInstructions":
                        localAspectInstructions = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "IsAspectActive":
                        localIsAspectActive = (bool)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
                        break;
                    case "IsAspectRequired":
                        localIsAspectRequired = (bool)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
                        break;
                    case "AspectCodeDataType":
                        localAspectCodeDataType = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "IsAspectUIVisible":
                        localIsAspectUIVisible = (bool)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
                        break;
                    // IsPartOfCs is read here even though no such property is declared in this
                    // class. It is assigned together with the others further down.
                    case "IsPartOfCs":
                        localIsPartOfCs = (bool)csDataImportTableRowField.GetValueTyped(csContext, true, "bool");
                        break;
                    case "DependencyOrder":
                        localDependencyOrder = (string)csDataImportTableRowField.GetValueTyped(csContext, true, "string");
                        break;
                    case "CreationDateTimeUTC":
                        localCreationDateTimeUTC = (System.DateTime)csDataImportTableRowField.GetValueTyped(csContext, true, "DateTime");
                        break;
                    case "LastModifiedDateTimeUTC":
                        localLastModifiedDateTimeUTC = (System.DateTime)csDataImportTableRowField.GetValueTyped(csContext, true, "DateTime");
                        break;
                }
            }
            // Each code is turned into an Id here, after the field loop, so that codes arriving in
            // any column order are all known before any lookup runs. A null or empty code, such
            // as one left at its initial empty string, gives Guid.Empty and skips the lookup.
            System.Guid localCsConceptId = string.IsNullOrEmpty(localCsConceptCode) ? System.Guid.Empty : (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsConceptCode)).Id;
            // The lookups run one after another, each awaited before the next starts, in the order
            // of these lines. Each one reads .Id straight from the returned model. Three of the
            // five use CsConceptDataManager with CsConcept's static database.
            System.Guid localParentCsConceptId = string.IsNullOrEmpty(localParentCsConceptCode) ? System.Guid.Empty : (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localParentCsConceptCode)).Id;
            System.Guid localCsConceptAspectTypeId = string.IsNullOrEmpty(localCsConceptAspectTypeCode) ? System.Guid.Empty : (await csContext.CsModelHelper.CsConceptAspectTypeDataManager.GetModelByCodeAsync(csContext, CsConceptAspectType.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsConceptAspectTypeCode)).Id;
            // The related aspect is looked up through CsConceptAspectDataManager with this class's
            // own static database.
            System.Guid localRelatedCsConceptAspectId = string.IsNullOrEmpty(localRelatedCsConceptAspectCode) ? System.Guid.Empty : (await csContext.CsModelHelper.CsConceptAspectDataManager.GetModelByCodeAsync(csContext, StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localRelatedCsConceptAspectCode)).Id;
            System.Guid localRelatedCsConceptId = string.IsNullOrEmpty(localRelatedCsConceptCode) ? System.Guid.Empty : (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localRelatedCsConceptCode)).Id;
            #region Set Field
            // Assignment begins only after every lookup has finished. Each listed property is
            // assigned exactly once per import, including values that stayed at their local
            // defaults.
            Id = localId;
            Code = localCode;
            IntegrationCode = localIntegrationCode;
            CsConceptId = localCsConceptId;
            // The persistence database is taken from the row. Missing input leaves it as
            // CsDatabaseEnum.Empty; it is not derived from
            // GetDefaultTargetPersistenceCsDatabaseEnum.
            PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            ParentCsConceptId = localParentCsConceptId;
            CsConceptAspectTypeId = localCsConceptAspectTypeId;
            AspectName = localAspectName;
            AspectDisplayName = localAspectDisplayName;
            AspectParameterDataType = localAspectParameterDataType;
            AspectParameterName = localAspectParameterName;
            AspectUIOrder = localAspectUIOrder;
            IsInherited = localIsInherited;
            RelatedCsConceptAspectId = localRelatedCsConceptAspectId;
            DefaultValue = localDefaultValue;
            ParameterDefaultValue = localParameterDefaultValue;
            ValueMask = localValueMask;
            RelatedCsConceptId = localRelatedCsConceptId;
            IsAspectFilteredByParentId = localIsAspectFilteredByParentId;
            IsAspectFilteredByOwnerId = localIsAspectFilteredByOwnerId;
            MinValueLength = localMinValueLength;
            MaxValueLength = localMaxValueLength;
            IsAspectInstructionsShownByDefault = localIsAspectInstructionsShownByDefault;
            AspectHelpText = localAspectHelpText;
            AspectInstructions = localAspectInstructions;
            IsAspectActive = localIsAspectActive;
            IsAspectRequired = localIsAspectRequired;
            AspectCodeDataType = localAspectCodeDataType;
            IsAspectUIVisible = localIsAspectUIVisible;
            IsPartOfCs = localIsPartOfCs;
            DependencyOrder = localDependencyOrder;
            CreationDateTimeUTC = localCreationDateTimeUTC;
            LastModifiedDateTimeUTC = localLastModifiedDateTimeUTC;
            #endregion
            // Called last, so the modification is reported against the fully populated instance,
            // with CsConceptAspect as the type argument.
            await csContext.CsModelHelper.IndicateModificationAsync<CsConceptAspect>(csContext, existingCsPersistenceConnectionWrappersContainer, this);
        }

        /// <summary>
        /// Fills the same properties as the row version, but from one string argument per value,
        /// converting each through CsModelHelper.GetValueTyped. Omitted arguments default to empty
        /// strings, and every argument is converted whether it was supplied or not. An omitted
        /// value therefore becomes whatever GetValueTyped returns for an empty string with that
        /// type name. Properties are assigned only after all conversions and lookups, and then
        /// IndicateModificationAsync is awaited.
        /// </summary>
        public async Task PopulateFromStringValuesAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, System.DateTime utcNow, string IsNewAsString, string IdAsString = "", string CodeAsString = "", string IntegrationCodeAsString = "", string CsConceptCodeAsString = "", string PersistenceCsDatabaseEnumAsString = "", string ParentCsConceptCodeAsString = "", string CsConceptAspectTypeCodeAsString = "", string AspectNameAsString = "", string AspectDisplayNameAsString = "", string AspectParameterDataTypeAsString = "", string AspectParameterNameAsString = "", string AspectUIOrderAsString = "", string IsInheritedAsString = "", string RelatedCsConceptAspectCodeAsString = "", string DefaultValueAsString = "", string ParameterDefaultValueAsString = "", string ValueMaskAsString = "", string RelatedCsConceptCodeAsString = "", string IsAspectFilteredByParentIdAsString = "", string IsAspectFilteredByOwnerIdAsString = "", string MinValueLengthAsString = "", string MaxValueLengthAsString = "", string IsAspectInstructionsShownByDefaultAsString = "", string AspectHelpTextAsString = "", string AspectInstructionsAsString = "", string IsAspectActiveAsString = "", string IsAspectRequiredAsString = "", string AspectCodeDataTypeAsString = "", string IsAspectUIVisibleAsString = "", string IsPartOfCsAsString = "", string DependencyOrderAsString = "", string CreationDateTimeUTCAsString = "", string LastModifiedDateTimeUTCAsString = "")
        {
            #region LocalVariables
            // The conversions below overwrite every one of these initial values, so editing them
            // has no effect on the result.
            System.Guid localId = System.Guid.Empty;
            string localCode = string.Empty;
            string localIntegrationCode = string.Empty;
            string localCsConceptCode = string.Empty;
            CsEnums.CsDatabaseEnum localPersistenceCsDatabaseEnum = CsEnums.CsDatabaseEnum.Empty;
            string localParentCsConceptCode = string.Empty;
            string localCsConceptAspectTypeCode = string.Empty;
            string localAspectName = string.Empty;
            string localAspectDisplayName = string.Empty;
            string localAspectParameterDataType = string.Empty;
            string localAspectParameterName = string.Empty;
            int localAspectUIOrder = 0;
            bool localIsInherited = false;
            string localRelatedCsConceptAspectCode = string.Empty;
            string localDefaultValue = string.Empty;
            string localParameterDefaultValue = string.Empty;
            string localValueMask = string.Empty;
            string localRelatedCsConceptCode = string.Empty;
            bool localIsAspectFilteredByParentId = false;
            bool localIsAspectFilteredByOwnerId = false;
            int localMinValueLength = 0;
            int localMaxValueLength = 0;
            bool localIsAspectInstructionsShownByDefault = false;
            string localAspectHelpText = string.Empty;
            string localAspectInstructions = string.Empty;
            bool localIsAspectActive = false;
            bool localIsAspectRequired = false;
            string localAspectCodeDataType = string.Empty;
            bool localIsAspectUIVisible = false;
            bool localIsPartOfCs = false;
            string localDependencyOrder = string.Empty;
            System.DateTime localCreationDateTimeUTC = System.DateTime.MinValue;
            System.DateTime localLastModifiedDateTimeUTC = System.DateTime.MinValue;
            #endregion
            // Each conversion passes true, the target type name and the raw string. The casts
            // follow the same unboxing rules as in the row version: a Guid, int, bool, DateTime or
            // enum conversion that returns null or a differently typed box throws.
            localId = (System.Guid)csContext.CsModelHelper.GetValueTyped(csContext, true, "Guid", IdAsString);
            localCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CodeAsString);
            localIntegrationCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", IntegrationCodeAsString);
            localCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsConceptCodeAsString);
            // The database enum comes from the argument, converted with the "CsDatabaseEnum" type
            // name. It is not taken from GetDefaultTargetPersistenceCsDatabaseEnum.
            localPersistenceCsDatabaseEnum = (CsEnums.CsDatabaseEnum)csContext.CsModelHelper.GetValueTyped(csContext, true, "CsDatabaseEnum", PersistenceCsDatabaseEnumAsString);
            localParentCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", ParentCsConceptCodeAsString);
            localCsConceptAspectTypeCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", CsConceptAspectTypeCodeAsString);
            localAspectName = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", AspectNameAsString);
            localAspectDisplayName = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", AspectDisplayNameAsString);
            localAspectParameterDataType = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", AspectParameterDataTypeAsString);
            localAspectParameterName = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", AspectParameterNameAsString);
            localAspectUIOrder = (int)csContext.CsModelHelper.GetValueTyped(csContext, true, "int", AspectUIOrderAsString);
            localIsInherited = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsInheritedAsString);
            localRelatedCsConceptAspectCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", RelatedCsConceptAspectCodeAsString);
            localDefaultValue = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", DefaultValueAsString);
            localParameterDefaultValue = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", ParameterDefaultValueAsString);
            localValueMask = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", ValueMaskAsString);
            localRelatedCsConceptCode = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", RelatedCsConceptCodeAsString);
            localIsAspectFilteredByParentId = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsAspectFilteredByParentIdAsString);
            localIsAspectFilteredByOwnerId = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsAspectFilteredByOwnerIdAsString);
            localMinValueLength = (int)csContext.CsModelHelper.GetValueTyped(csContext, true, "int", MinValueLengthAsString);
            localMaxValueLength = (int)csContext.CsModelHelper.GetValueTyped(csContext, true, "int", MaxValueLengthAsString);
            localIsAspectInstructionsShownByDefault = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsAspectInstructionsShownByDefaultAsString);
            localAspectHelpText = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", AspectHelpTextAsString);
            localAspectInstructions = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", AspectInstructionsAsString);
            localIsAspectActive = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsAspectActiveAsString);
            localIsAspectRequired = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsAspectRequiredAsString);
            localAspectCodeDataType = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", AspectCodeDataTypeAsString);
            localIsAspectUIVisible = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsAspectUIVisibleAsString);
            localIsPartOfCs = (bool)csContext.CsModelHelper.GetValueTyped(csContext, true, "bool", IsPartOfCsAsString);
            localDependencyOrder = (string)csContext.CsModelHelper.GetValueTyped(csContext, true, "string", DependencyOrderAsString);
            // The creation and last-modified times come from their string arguments, as they do
            // from row fields in the other populate method.
            localCreationDateTimeUTC = (System.DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", CreationDateTimeUTCAsString);
            localLastModifiedDateTimeUTC = (System.DateTime)csContext.CsModelHelper.GetValueTyped(csContext, true, "DateTime", LastModifiedDateTimeUTCAsString);
            // Related codes are resolved to Ids here exactly as in
            // PopulateFromCsDataImportTableRowAsync. A null or empty code gives Guid.Empty.
            System.Guid localCsConceptId = string.IsNullOrEmpty(localCsConceptCode) ? System.Guid.Empty : (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsConceptCode)).Id;
            // The lookup order and databases match the row version: three CsConcept lookups, one
            // CsConceptAspectType lookup, and one CsConceptAspect lookup on this class's static
            // database.
            System.Guid localParentCsConceptId = string.IsNullOrEmpty(localParentCsConceptCode) ? System.Guid.Empty : (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localParentCsConceptCode)).Id;
            System.Guid localCsConceptAspectTypeId = string.IsNullOrEmpty(localCsConceptAspectTypeCode) ? System.Guid.Empty : (await csContext.CsModelHelper.CsConceptAspectTypeDataManager.GetModelByCodeAsync(csContext, CsConceptAspectType.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localCsConceptAspectTypeCode)).Id;
            System.Guid localRelatedCsConceptAspectId = string.IsNullOrEmpty(localRelatedCsConceptAspectCode) ? System.Guid.Empty : (await csContext.CsModelHelper.CsConceptAspectDataManager.GetModelByCodeAsync(csContext, StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localRelatedCsConceptAspectCode)).Id;
            System.Guid localRelatedCsConceptId = string.IsNullOrEmpty(localRelatedCsConceptCode) ? System.Guid.Empty : (await csContext.CsModelHelper.CsConceptDataManager.GetModelByCodeAsync(csContext, CsConcept.StaticDefaultTargetPersistenceCsDatabaseEnum, existingCsPersistenceConnectionWrappersContainer, localRelatedCsConceptCode)).Id;
            #region Set Field
            // From here the assignments mirror the row version line for line. Both populate
            // methods write the same set of properties and leave IsNullValueAllowed and the four
            // cached related objects untouched.
            Id = localId;
            Code = localCode;
            IntegrationCode = localIntegrationCode;
            CsConceptId = localCsConceptId;
            PersistenceCsDatabaseEnum = localPersistenceCsDatabaseEnum;
            ParentCsConceptId = localParentCsConceptId;
            CsConceptAspectTypeId = localCsConceptAspectTypeId;
            AspectName = localAspectName;
            AspectDisplayName = localAspectDisplayName;
            AspectParameterDataType = localAspectParameterDataType;
            AspectParameterName = localAspectParameterName;
            AspectUIOrder = localAspectUIOrder;
            IsInherited = localIsInherited;
            RelatedCsConceptAspectId = localRelatedCsConceptAspectId;
            DefaultValue = localDefaultValue;
            ParameterDefaultValue = localParameterDefaultValue;
            ValueMask = localValueMask;
            RelatedCsConceptId = localRelatedCsConceptId;
            IsAspectFilteredByParentId = localIsAspectFilteredByParentId;
            IsAspectFilteredByOwnerId = localIsAspectFilteredByOwnerId;
            MinValueLength = localMinValueLength;
            MaxValueLength = localMaxValueLength;
            IsAspectInstructionsShownByDefault = localIsAspectInstructionsShownByDefault;
            AspectHelpText = localAspectHelpText;
            AspectInstructions = localAspectInstructions;
            IsAspectActive = localIsAspectActive;
            IsAspectRequired = localIsAspectRequired;
            AspectCodeDataType = localAspectCodeDataType;
            IsAspectUIVisible = localIsAspectUIVisible;
            IsPartOfCs = localIsPartOfCs;
            DependencyOrder = localDependencyOrder;
            CreationDateTimeUTC = localCreationDateTimeUTC;
            LastModifiedDateTimeUTC = localLastModifiedDateTimeUTC;
            #endregion
            // Awaited after the last assignment, so the instance reported as modified already
            // holds every converted value and resolved Id.
            await csContext.CsModelHelper.IndicateModificationAsync<CsConceptAspect>(csContext, existingCsPersistenceConnectionWrappersContainer, this);
        }
    }
}
