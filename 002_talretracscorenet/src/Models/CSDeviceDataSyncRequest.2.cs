/*
 * Defines a device data sync request record that points at a concept by id, declares three lookup
 * indexes over that id and the workspace filter, and checks its fields before an Add or Edit.
 * ValidateBeforeAction compares the record's own target database with the one being written to and
 * applies the workspace-filter rule, throwing BreakoutException at the first broken rule. The
 * concept object itself is not persisted. Each read of
 * Selected_CSDeviceDataSyncRequestCSConceptId_CSConcept resolves it from
 * CSDeviceDataSyncRequestCSConceptId and passes back the last result, which a private field holds.
 * The default target database is App unless the instance supplies its own.
 */
#nullable enable
using System.Collections.Generic;
using talretra.cs.core.net.Attributes;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Exceptions;
using talretra.cs.core.net.Helpers;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models.Helper;
using Newtonsoft.Json;
using GalaSoft.MvvmLight.Ioc;  

namespace talretra.cs.core.net.Models
{
    public class CSDeviceDataSyncRequest : CSDeviceDataSyncRecordBaseT<CSDeviceDataSyncRequest>, ICSDeviceDataSyncRequest, ICSAppModelT<ICSDeviceDataSyncRequest>
    {
        // referenced CSConcepts loaded dynamically on demand and cached
        private System.Guid _CSDeviceDataSyncRequestCSConceptId;
        /// <summary>
        /// Last concept resolved by the Selected property; null until the first read, then handed
        /// back to the helper on every later read.
        /// </summary>
        private ICSConcept? _Selected_CSDeviceDataSyncRequestCSConceptId_CSConcept;

        public override string GetUIListName()
        {
            return Code;
        }

        public override List<CSModelIndex> GetCSModelIndexs()
        {
            // Starts from the base class indexes and appends three more. Each new index leads with
            // IsDeleted and sorts every aspect ascending, and a fixed Guid plus the "ix" argument
            // identify it.
            var indexs = base.GetCSModelIndexs();
            List<CSConceptAspectIndex>? conceptAspectIndexs;

            // ix01 - parallel to child list pagination in collection view model
            conceptAspectIndexs = new List<CSConceptAspectIndex>();
            conceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = "IsDeleted", IsAscending = true });
            // nameof keeps this aspect name in step with the property; IsDeleted is a literal
            // because it is not declared in this class.
            conceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = nameof(CSDeviceDataSyncRequestCSConceptId), IsAscending = true });
            indexs.Add(CSModelIndexHelper.SharedInstance.GetCSModelIndex(new System.Guid("44184B75-2547-4D69-84C2-18EA4B48FF27"), false, conceptAspectIndexs, false, null, null, "ix"));

            // ix02 - paginated web api get by FilterCSWorkspaceId
            conceptAspectIndexs = new List<CSConceptAspectIndex>();
            conceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = "IsDeleted", IsAscending = true });
            conceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = nameof(FilterCSWorkspaceId), IsAscending = true });
            indexs.Add(CSModelIndexHelper.SharedInstance.GetCSModelIndex(new System.Guid("5F5C0EA8-17FF-4D0E-8091-03F86D9D4AB9"), false, conceptAspectIndexs, false, null, null, "ix"));

            // ix03 - paginted web api get by FilterCSWorkspaceId and parallel to child list pagination in collection view model
            conceptAspectIndexs = new List<CSConceptAspectIndex>();
            conceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = "IsDeleted", IsAscending = true });
            conceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = nameof(CSDeviceDataSyncRequestCSConceptId), IsAscending = true });
            // Aspect order is IsDeleted, then concept id, then workspace filter.
            conceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = nameof(FilterCSWorkspaceId), IsAscending = true });
            indexs.Add(CSModelIndexHelper.SharedInstance.GetCSModelIndex(new System.Guid("D795334A-C043-4C41-BAF9-D1A860AB6C2B"), false, conceptAspectIndexs, false, null, null, "ix"));

            return indexs;
        }

        override public ICSValidationResult ValidateBeforeAction(ICSContext csContext, CSEnums.CSDatabaseEnum persistenceCSDatabaseEnum, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, CSEnums.CSActionEnum csActionEnum)
        {
            CSValidationResult csValidationResult = new CSValidationResult { IsCompleted = false };

            // Only Add and Edit are checked; every other action passes with no rules applied.
            // Inside the checks the first broken rule throws, so IsCompleted becomes true only
            // when all rules pass and a false result is never returned.
            if (csActionEnum == CSEnums.CSActionEnum.Add || csActionEnum == CSEnums.CSActionEnum.Edit)
            {
                if (TargetCSDatabaseEnum.Equals(System.Guid.Empty))
                {
                    throw new BreakoutException("TargetCSDatabaseEnum must be specified!");
                }
                // The record must be validated against the database it names: a record whose
                // TargetCSDatabaseEnum is App, validated for Workspace, throws here before any
                // field check runs.
                if (TargetCSDatabaseEnum.Equals(persistenceCSDatabaseEnum) == false)
                {
                    throw new BreakoutException("Validating csDatabaseEnum must match TargetCSDatabaseEnum specified on the object!");
                }

                if (CSDeviceDataSyncRequestCSConceptId.Equals(System.Guid.Empty))
                {
                    throw new BreakoutException($"{nameof(CSDeviceDataSyncRequestCSConceptId)} must be specified!");
                }

                if (CSDeviceId.Equals(System.Guid.Empty))
                {
                    throw new BreakoutException($"{nameof(CSDeviceId)} must be specified!");
                }

                // These two blocks make the workspace filter required for Workspace and forbidden
                // elsewhere. Workspace with an empty FilterCSWorkspaceId throws, and App with a
                // non-empty one throws.
                if (persistenceCSDatabaseEnum != CSEnums.CSDatabaseEnum.Workspace)
                {
                    if (!FilterCSWorkspaceId.Equals(System.Guid.Empty))
                    {
                        throw new BreakoutException($"{nameof(FilterCSWorkspaceId)} must NOT be specified if NOT CSDatabaseEnum.Workspace!");
                    }
                }
                if (persistenceCSDatabaseEnum == CSEnums.CSDatabaseEnum.Workspace)
                {
                    if (FilterCSWorkspaceId.Equals(System.Guid.Empty))
                    {
                        throw new BreakoutException($"{nameof(FilterCSWorkspaceId)} must be specified if CSDatabaseEnum.Workspace!");
                    }
                }
                // NotSpecified is the only direction value rejected; any other value passes.
                if (CSDeviceDataSyncDirectionEnum.Equals(CSEnums.CSDeviceDataSyncDirectionEnum.NotSpecified))
                {
                    throw new BreakoutException($"{nameof(CSDeviceDataSyncDirectionEnum)}.NotSpecified is not a valid value for {nameof(CSDeviceDataSyncDirectionEnum)}");
                }

                csValidationResult.IsCompleted = true;
            }
            else
            {
                csValidationResult.IsCompleted = true;
            }

            return csValidationResult;
        }

        /// <summary>
        /// App fallback returned by GetDefaultTargetPersistenceCSDatabaseEnum. A response also
        /// passes it when it resolves its parent request.
        /// </summary>
        public static CSEnums.CSDatabaseEnum DefaultTargetPersistenceCSDatabaseEnum
        {
            get
            {
                return CSEnums.CSDatabaseEnum.App;
            }
        }

        public System.Guid CSDeviceDataSyncRequestCSConceptId
        {
            get
            {
                return _CSDeviceDataSyncRequestCSConceptId;
            }
            set
            {
                SetProperty(ref _CSDeviceDataSyncRequestCSConceptId, value);
            }
        }

        [ServerIgnoreForPersistence]
        [ClientIgnoreForPersistence]
        [JsonIgnore]
        public ICSConcept Selected_CSDeviceDataSyncRequestCSConceptId_CSConcept
        {
            get
            {
                // Runs before CSContext is read in the lookup below.
                ValidateIsInitialized();
                // A new persistence container is requested for this one lookup, and the using
                // block disposes it when the lookup ends.
                using (var existingCSPersistenceConnectionWrappersContainer = SimpleIoc.Default.GetInstanceWithoutCaching<ICSPersistenceConnectionWrappersContainer>())
                {
                    // The concept is looked up in CSConcept's default database, not this record's
                    // target, using the cached object and the current id. The result replaces the
                    // cache.
                    _Selected_CSDeviceDataSyncRequestCSConceptId_CSConcept = (ICSConcept?)CSContext.CSModelHelper.UpdateSelectedProperty<CSConcept>(CSContext, CSConcept.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, _Selected_CSDeviceDataSyncRequestCSConceptId_CSConcept, CSDeviceDataSyncRequestCSConceptId);
                }
                
                // The null-forgiving operator only silences the nullable warning; the value is
                // whatever the helper returned.
                return _Selected_CSDeviceDataSyncRequestCSConceptId_CSConcept!;
            }
        }

        public CSDeviceDataSyncRequest() : base()
        {
        }

        public override CSEnums.CSDatabaseEnum GetDefaultTargetPersistenceCSDatabaseEnum()
        {
            // Returns the instance's own TargetCSDatabaseEnum when it is an
            // ICSDeviceDataSyncRecord, and the static App default otherwise.
            var csDeviceDataSyncRecord = this as ICSDeviceDataSyncRecord;
            if (csDeviceDataSyncRecord == null)
            {
                return DefaultTargetPersistenceCSDatabaseEnum;
            }

            return csDeviceDataSyncRecord.TargetCSDatabaseEnum;
        }
    }
}
