/*
 * Defines a device data sync response record that belongs to one request and carries a success
 * flag, an item count and a list of response items. It also checks its fields before an Add or
 * Edit. ApplyCustomDefaults must be given the parent request: it throws otherwise, and it copies
 * the parent's Id into CSDeviceDataSyncRequestId. That id feeds two of the three indexes and the
 * Selected_CSDeviceDataSyncRequestId_CSDeviceDataSyncRequest lookup. The lookup resolves the
 * request from the request type's default database and caches the last result. Validation applies
 * the same target-database, device, workspace-filter and direction rules as the request record.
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
    public class CSDeviceDataSyncResponse : CSDeviceDataSyncRecordBaseT<CSDeviceDataSyncResponse>, ICSDeviceDataSyncResponse, ICSAppModelT<ICSDeviceDataSyncResponse>
    {
        // child CSDeviceDataSyncResponseItems
        private List<CSDeviceDataSyncResponseItem> _CSDeviceDataSyncResponseItems;
        /// <summary>
        /// Unlike the Selected properties, this has no JsonIgnore, so Newtonsoft.Json serializes
        /// the items along with the response.
        /// </summary>
        [ServerIgnoreForPersistence]
        [ClientIgnoreForPersistence]
        public List<CSDeviceDataSyncResponseItem> CSDeviceDataSyncResponseItems
        {
            get
            {
                return _CSDeviceDataSyncResponseItems;
            }
            set
            {
                SetProperty(ref _CSDeviceDataSyncResponseItems, value);
            }
        }

        public override string GetUIListName()
        {
            return Code;
        }

        public override void ApplyCustomDefaults(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, ICSModel? parentCSModel = null)
        {
            // Base defaults run first, and the parent link is then applied on top of them.
            base.ApplyCustomDefaults(csContext, existingCSPersistenceConnectionWrappersContainer, parentCSModel);

            // A parent of any other model type casts to null, so it meets the same check as a
            // missing parent.
            var selfParent = parentCSModel as CSDeviceDataSyncRequest;
            // Throws when the helper reports the parent as null or with an empty Id, so a response
            // cannot be defaulted without a request that has an Id.
            if (CSContext.CSModelHelper.IsModelNotNullAndIdNotEmpty(selfParent) == false)
            {
                throw new BreakoutException($"Cannot create {ModelNameViaReflection} without parent CSDeviceDataSyncRequest provided!");
            }

            // This guard keeps the Id copy from dereferencing a null parent.
            if (selfParent != null)
            {
                // Links the response to its request; the indexes and the Selected request lookup
                // below read this value.
                CSDeviceDataSyncRequestId = selfParent!.Id;
            }
        }

        public override List<CSModelIndex> GetCSModelIndexs()
        {
            // Appends three indexes to the base list. Each leads with IsDeleted, sorts ascending,
            // and is identified by a fixed Guid and the "ix" argument.
            var indexs = base.GetCSModelIndexs();
            List<CSConceptAspectIndex>? conceptAspectIndexs;

            // ix01 - parallel to queries
            conceptAspectIndexs = new List<CSConceptAspectIndex>();
            conceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = "IsDeleted", IsAscending = true });
            conceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = nameof(CSDeviceDataSyncRequestId), IsAscending = true });
            indexs.Add(CSModelIndexHelper.SharedInstance.GetCSModelIndex(new System.Guid("7FC4F1AC-1C80-4B75-9693-44A6609F0812"), false, conceptAspectIndexs, false, null, null, "ix"));

            // ix02 - get by IsSuccessful
            conceptAspectIndexs = new List<CSConceptAspectIndex>();
            conceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = "IsDeleted", IsAscending = true });
            // Interpolating nameof yields the same string as nameof alone, namely IsSuccessful.
            conceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = $"{nameof(IsSuccessful)}", IsAscending = true });
            indexs.Add(CSModelIndexHelper.SharedInstance.GetCSModelIndex(new System.Guid("EA51A0DC-B85D-4473-B71A-CC0F364C40D9"), false, conceptAspectIndexs, false, null, null, "ix"));

            // ix03 - get by IsSuccessful and parallel to queries
            conceptAspectIndexs = new List<CSConceptAspectIndex>();
            conceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = "IsDeleted", IsAscending = true });
            conceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = nameof(CSDeviceDataSyncRequestId), IsAscending = true });
            // Aspect order is IsDeleted, then parent request id, then IsSuccessful.
            conceptAspectIndexs.Add(new CSConceptAspectIndex() { AspectName = $"{nameof(IsSuccessful)}", IsAscending = true });
            indexs.Add(CSModelIndexHelper.SharedInstance.GetCSModelIndex(new System.Guid("3BF785A4-3442-4609-8A49-42AD0C2DC88D"), false, conceptAspectIndexs, false, null, null, "ix"));

            return indexs;
        }

        override public ICSValidationResult ValidateBeforeAction(ICSContext csContext, CSEnums.CSDatabaseEnum persistenceCSDatabaseEnum, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, CSEnums.CSActionEnum csActionEnum)
        {
            CSValidationResult csValidationResult = new CSValidationResult { IsCompleted = false };

            // Only Add and Edit are checked, and any other action passes unchecked. The first
            // broken rule throws, so a returned result always has IsCompleted true.
            if (csActionEnum == CSEnums.CSActionEnum.Add || csActionEnum == CSEnums.CSActionEnum.Edit)
            {
                if (TargetCSDatabaseEnum.Equals(System.Guid.Empty))
                {
                    throw new BreakoutException("TargetCSDatabaseEnum must be specified!");
                }
                // A response validated for a database other than its own TargetCSDatabaseEnum
                // throws before any field check.
                if (TargetCSDatabaseEnum.Equals(persistenceCSDatabaseEnum) == false)
                {
                    throw new BreakoutException("Validating csDatabaseEnum must match TargetCSDatabaseEnum specified on the object!");
                }

                // Rules match the request record's, except that there is no concept-id check and
                // the parent request id is not checked here.
                if (CSDeviceId.Equals(System.Guid.Empty))
                {
                    throw new BreakoutException($"{nameof(CSDeviceId)} must be specified!");
                }

                // Workspace requires a non-empty FilterCSWorkspaceId, and any other database
                // requires it empty. For example, App with a workspace id set throws.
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
                // NotSpecified is the only rejected direction.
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
        /// App fallback for responses, used when the instance offers no target of its own.
        /// </summary>
        public static CSEnums.CSDatabaseEnum DefaultTargetPersistenceCSDatabaseEnum
        {
            get
            {
                return CSEnums.CSDatabaseEnum.App;
            }
        }
        
        private bool _IsSuccessful;
        public bool IsSuccessful
        {
            get
            {
                return _IsSuccessful;
            }
            set
            {
                SetProperty(ref _IsSuccessful, value);
            }
        }

        /// <summary>
        /// Stored item count, set separately from the CSDeviceDataSyncResponseItems list rather
        /// than computed from it.
        /// </summary>
        private int _NoOfCSDeviceDataSyncResponseItems;
        public int NoOfCSDeviceDataSyncResponseItems
        {
            get
            {
                return _NoOfCSDeviceDataSyncResponseItems;
            }
            set
            {
                SetProperty(ref _NoOfCSDeviceDataSyncResponseItems, value);
            }
        }
  
        private System.Guid _CSDeviceDataSyncRequestId;
        public System.Guid CSDeviceDataSyncRequestId
        {
            get
            {
                return _CSDeviceDataSyncRequestId;
            }
            set
            {
                SetProperty(ref _CSDeviceDataSyncRequestId, value);
            }
        }

        /// <summary>
        /// Last request resolved by the Selected property; null until the first read.
        /// </summary>
        private ICSDeviceDataSyncRequest? _Selected_CSDeviceDataSyncRequestId_CSDeviceDataSyncRequest;
        [ServerIgnoreForPersistence]
        [ClientIgnoreForPersistence]
        [JsonIgnore]
        public ICSDeviceDataSyncRequest Selected_CSDeviceDataSyncRequestId_CSDeviceDataSyncRequest
        {
            get
            {
                // Runs before CSContext is read in the lookup below.
                ValidateIsInitialized();
                // A new container is requested for this lookup alone and disposed when the using
                // block ends.
                using (var existingCSPersistenceConnectionWrappersContainer = SimpleIoc.Default.GetInstanceWithoutCaching<ICSPersistenceConnectionWrappersContainer>())
                {
                    // The request is resolved from CSDeviceDataSyncRequest's default database,
                    // App, not from this response's target. The cached object and the current
                    // parent id are passed in, and the result replaces the cache.
                    _Selected_CSDeviceDataSyncRequestId_CSDeviceDataSyncRequest = (ICSDeviceDataSyncRequest?)CSContext.CSModelHelper.UpdateSelectedProperty<CSDeviceDataSyncRequest>(CSContext, CSDeviceDataSyncRequest.DefaultTargetPersistenceCSDatabaseEnum, existingCSPersistenceConnectionWrappersContainer, _Selected_CSDeviceDataSyncRequestId_CSDeviceDataSyncRequest, CSDeviceDataSyncRequestId);
                }
                
                // The null-forgiving operator only silences the nullable warning; the helper's
                // result is returned as is.
                return _Selected_CSDeviceDataSyncRequestId_CSDeviceDataSyncRequest!;
            }
        }

        public CSDeviceDataSyncResponse() : base()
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
