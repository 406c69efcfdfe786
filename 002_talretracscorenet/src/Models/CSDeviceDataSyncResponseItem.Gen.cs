/*
 * Defines the stored record for one item of a device data sync response. It links the item to a
 * parent response through CSDeviceDataSyncResponseId, names the item by ItemCSConceptId and
 * ItemId, and carries a delivery flag and an item count. ApplyCustomDefaults must be given the
 * parent response, because it refuses to continue without one and copies the parent's Id.
 * ValidateBeforeAction guards Add and Edit by throwing BreakoutException at the first broken rule.
 * GetCSModelIndexs extends the inherited index list, and two read-only Selected_ properties look
 * up the parent response and the item concept from their ids on each read.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using talretra.cs.core.net.Attributes;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Exceptions;
using talretra.cs.core.net.Extensions;
using talretra.cs.core.net.Helpers;
using talretra.cs.core.net.Interfaces;
using GalaSoft.MvvmLight.Ioc;
using Newtonsoft.Json;
using static talretra.cs.core.net.Enums.CSEnums;



namespace talretra.cs.core.net.Models
{
    /// <summary>
    /// System Model for CSDeviceDataSyncResponseItem
    /// Generated.
    /// </summary>
    public class CSDeviceDataSyncResponseItem : CSDeviceDataSyncRecordBaseT<CSDeviceDataSyncResponseItem>, ICSDeviceDataSyncResponseItem
    {

        /// <summary>
        ///	GetUIListName() for CSDeviceDataSyncResponseItem
        /// </summary>
        public override String GetUIListName()
        {
            // Code is not declared in this class, so the list name is whatever the inherited Code
            // holds, not either of the item ids.
            return Code;
        }

        /// <summary>
        ///	ApplyCustomDefaults(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, ICSModel parentCSModel = null) for CSDeviceDataSyncResponseItem
        /// </summary>
        public override void ApplyCustomDefaults(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, ICSModel parentCSModel = null)
        {
            // The base defaults run first, and the parent check and Id copy come after them, so
            // the assignment at the end of this method decides CSDeviceDataSyncResponseId.
            base.ApplyCustomDefaults(csContext, existingCSPersistenceConnectionWrappersContainer, parentCSModel);

				// The as-cast hands null to the helper when parentCSModel is missing or is any
				// model other than a CSDeviceDataSyncResponse. A false result aborts creation with
				// BreakoutException. The helper is reached through the CSContext property, not the
				// csContext argument.
				if (!CSContext.CSModelHelper.IsModelNotNullAndIdNotEmpty(parentCSModel as CSDeviceDataSyncResponse))
                {
						throw new BreakoutException("Cannot create " + ModelNameViaReflection + " without parent CSDeviceDataSyncResponse provided!");
                }
				// Copies the parent's Id into this item. This is the value that the
				// CSDeviceDataSyncResponseId indexes and the
				// Selected_CSDeviceDataSyncResponseId_CSDeviceDataSyncResponse lookup work from.
				CSDeviceDataSyncResponseId = ((CSDeviceDataSyncResponse)parentCSModel).Id;
        }


        /// <summary>
        ///	GetCSModelIndexs() for CSDeviceDataSyncResponseItem
        /// </summary>
        public override System.Collections.Generic.List<Models.Helper.CSModelIndex> GetCSModelIndexs()
        {
            // Starts from the inherited indexes and appends eight definitions. Each
            // GetCSModelIndex call receives a Guid literal, a boolean and an ordered list of
            // aspects, and the aspect order is kept as written.
            var csModelIndexes = base.GetCSModelIndexs();

            var csConceptAspectIndexes = new System.Collections.Generic.List<Models.Helper.CSConceptAspectIndex>();


            csConceptAspectIndexes.Add(new Models.Helper.CSConceptAspectIndex() { AspectName = "IsDeleted", IsAscending = true });
            csConceptAspectIndexes.Add(new Models.Helper.CSConceptAspectIndex() { AspectName = "CSDeviceDataSyncResponseId", IsAscending = true });
            // First definition: IsDeleted then CSDeviceDataSyncResponseId, both ascending, passed
            // false.
            csModelIndexes.Add(CSModelIndexHelper.SharedInstance.GetCSModelIndex(new Guid("6765FEC4-A478-4C1A-A7D3-3FCB86600E31"), false, csConceptAspectIndexes));


            // A new list is created for each definition. No aspect list is shared between two
            // indexes, so the later Add calls cannot change a list that was already handed to
            // GetCSModelIndex.
            csConceptAspectIndexes = new System.Collections.Generic.List<Models.Helper.CSConceptAspectIndex>();
            csConceptAspectIndexes.Add(new Models.Helper.CSConceptAspectIndex() { AspectName = "IsDeleted", IsAscending = true });
            csConceptAspectIndexes.Add(new Models.Helper.CSConceptAspectIndex() { AspectName = "ItemCSConceptId", IsAscending = true });
            csModelIndexes.Add(CSModelIndexHelper.SharedInstance.GetCSModelIndex(new Guid("1299C02F-A7C5-43A5-AB23-4FD66E2D4809"), false, csConceptAspectIndexes));


            csConceptAspectIndexes = new System.Collections.Generic.List<Models.Helper.CSConceptAspectIndex>();
            csConceptAspectIndexes.Add(new Models.Helper.CSConceptAspectIndex() { AspectName = "IsDeleted", IsAscending = true });
            csConceptAspectIndexes.Add(new Models.Helper.CSConceptAspectIndex() { AspectName = "IsDeliveredToClient", IsAscending = true });
            csModelIndexes.Add(CSModelIndexHelper.SharedInstance.GetCSModelIndex(new Guid("075F9D70-DA1E-4B55-8C93-23AA831D9262"), false, csConceptAspectIndexes));


            csConceptAspectIndexes = new System.Collections.Generic.List<Models.Helper.CSConceptAspectIndex>();
            csConceptAspectIndexes.Add(new Models.Helper.CSConceptAspectIndex() { AspectName = "IsDeleted", IsAscending = true });
            csConceptAspectIndexes.Add(new Models.Helper.CSConceptAspectIndex() { AspectName = "CSDeviceDataSyncResponseId", IsAscending = true });
            csConceptAspectIndexes.Add(new Models.Helper.CSConceptAspectIndex() { AspectName = "ItemCSConceptId", IsAscending = true });
            csModelIndexes.Add(CSModelIndexHelper.SharedInstance.GetCSModelIndex(new Guid("106C9878-5690-4DC0-8859-11750C557C4A"), false, csConceptAspectIndexes));


            csConceptAspectIndexes = new System.Collections.Generic.List<Models.Helper.CSConceptAspectIndex>();
            csConceptAspectIndexes.Add(new Models.Helper.CSConceptAspectIndex() { AspectName = "IsDeleted", IsAscending = true });
            csConceptAspectIndexes.Add(new Models.Helper.CSConceptAspectIndex() { AspectName = "CSDeviceDataSyncResponseId", IsAscending = true });
            csConceptAspectIndexes.Add(new Models.Helper.CSConceptAspectIndex() { AspectName = "ItemCSConceptId", IsAscending = true });
            csConceptAspectIndexes.Add(new Models.Helper.CSConceptAspectIndex() { AspectName = "IsDeliveredToClient", IsAscending = true });
            csModelIndexes.Add(CSModelIndexHelper.SharedInstance.GetCSModelIndex(new Guid("8A4D6915-27DB-4264-8D21-122404EE7457"), false, csConceptAspectIndexes));


            csConceptAspectIndexes = new System.Collections.Generic.List<Models.Helper.CSConceptAspectIndex>();
            csConceptAspectIndexes.Add(new Models.Helper.CSConceptAspectIndex() { AspectName = "ItemCSConceptId", IsAscending = true });
            csConceptAspectIndexes.Add(new Models.Helper.CSConceptAspectIndex() { AspectName = "ItemId", IsAscending = true });
            csConceptAspectIndexes.Add(new Models.Helper.CSConceptAspectIndex() { AspectName = "CSDeviceId", IsAscending = true });
            // This is the only definition that passes true as the second argument. It is also the
            // only one whose aspects do not start with IsDeleted; its aspects are ItemCSConceptId,
            // ItemId and CSDeviceId.
            csModelIndexes.Add(CSModelIndexHelper.SharedInstance.GetCSModelIndex(new Guid("03A131D6-FDBB-4D4C-8E21-509E7EC8C79D"), true, csConceptAspectIndexes));


            csConceptAspectIndexes = new System.Collections.Generic.List<Models.Helper.CSConceptAspectIndex>();
            csConceptAspectIndexes.Add(new Models.Helper.CSConceptAspectIndex() { AspectName = "IsDeleted", IsAscending = true });
            csConceptAspectIndexes.Add(new Models.Helper.CSConceptAspectIndex() { AspectName = "ItemCSConceptId", IsAscending = true });
            csConceptAspectIndexes.Add(new Models.Helper.CSConceptAspectIndex() { AspectName = "ItemId", IsAscending = true });
            csConceptAspectIndexes.Add(new Models.Helper.CSConceptAspectIndex() { AspectName = "CSDeviceId", IsAscending = true });
            // Uses the same three aspects as the previous definition, prefixed with IsDeleted and
            // passed false.
            csModelIndexes.Add(CSModelIndexHelper.SharedInstance.GetCSModelIndex(new Guid("E9ACCA37-D40E-4843-91C0-75F50D9D28FE"), false, csConceptAspectIndexes));


            csConceptAspectIndexes = new System.Collections.Generic.List<Models.Helper.CSConceptAspectIndex>();
            // IsDeleted is descending here, the only descending aspect in the method. This
            // definition also places TargetCSDatabaseEnum between the item keys and CSDeviceId.
            csConceptAspectIndexes.Add(new Models.Helper.CSConceptAspectIndex() { AspectName = "IsDeleted", IsAscending = false });
            csConceptAspectIndexes.Add(new Models.Helper.CSConceptAspectIndex() { AspectName = "ItemId", IsAscending = true });
            csConceptAspectIndexes.Add(new Models.Helper.CSConceptAspectIndex() { AspectName = "ItemCSConceptId", IsAscending = true });
            csConceptAspectIndexes.Add(new Models.Helper.CSConceptAspectIndex() { AspectName = "TargetCSDatabaseEnum", IsAscending = true });
            csConceptAspectIndexes.Add(new Models.Helper.CSConceptAspectIndex() { AspectName = "CSDeviceId", IsAscending = true });
            csModelIndexes.Add(CSModelIndexHelper.SharedInstance.GetCSModelIndex(new Guid("7EEA6D88-2178-44A7-B899-C46CFE2EC18D"), false, csConceptAspectIndexes));

            return csModelIndexes;
        }


        /// <summary>
        ///	ValidateBeforeAction(ICSContext csContext, CSDatabaseEnum persistenceCSDatabaseEnum, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, CSActionEnum csActionEnum) for CSDeviceDataSyncResponseItem
        /// </summary>
        public override ICSValidationResult ValidateBeforeAction(
            ICSContext csContext,
            CSDatabaseEnum persistenceCSDatabaseEnum,
            ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer,
                CSActionEnum csActionEnum)
        {
            // The result starts incomplete. Every path that does not throw sets IsCompleted to
            // true before returning, so a caller only ever receives a completed result and learns
            // of a failure through BreakoutException.
            var csValidationResult = new CSValidationResult() { IsCompleted = false };

            // Only Add and Edit are checked. The checks run in order and the first failure throws,
            // so later rules are not reached.
            if (csActionEnum == CSActionEnum.Add || csActionEnum == CSActionEnum.Edit)
            {

				if (TargetCSDatabaseEnum.Equals(Guid.Empty))
				{
					throw new BreakoutException("TargetCSDatabaseEnum must be specified!");
				}
				
				// The object's own TargetCSDatabaseEnum must equal the database being validated
				// for. For example, an item targeted at App but validated for Workspace is
				// rejected here.
				if (!TargetCSDatabaseEnum.Equals(persistenceCSDatabaseEnum))
				{
					throw new BreakoutException("Validating csDatabaseEnum must match TargetCSDatabaseEnum specified on the object!");
				}
				
				// Guid.Empty, which an unset Guid holds, counts as no device.
				if (this.CSDeviceId.Equals(System.Guid.Empty))
				{

					throw new BreakoutException("CSDeviceId must be specified!");

				}
					
                // The two workspace checks are complementary: the filter must be Guid.Empty for
                // any database other than Workspace, and must be set for Workspace. For example,
                // App with a non-empty FilterCSWorkspaceId throws here, and Workspace with
                // Guid.Empty throws in the next block.
                if (persistenceCSDatabaseEnum != CSDatabaseEnum.Workspace)
                {
					if (!this.FilterCSWorkspaceId.Equals(Guid.Empty))
					{
							throw new BreakoutException("FilterCSWorkspaceId must NOT be specified if NOT CSDatabaseEnum.Workspace!");
					}
                }
					
                if (persistenceCSDatabaseEnum == CSDatabaseEnum.Workspace)
                {
					if (this.FilterCSWorkspaceId.Equals(Guid.Empty))
					{
							throw new BreakoutException("FilterCSWorkspaceId must be specified if CSDatabaseEnum.Workspace!");
					}
                }
					
				// The sync direction must be chosen explicitly; the NotSpecified member is
				// refused.
				if (this.CSDeviceDataSyncDirectionEnum.Equals(CSDeviceDataSyncDirectionEnum.NotSpecified))
				{

					throw new BreakoutException("CSDeviceDataSyncDirectionEnum.NotSpecified is not a valid value for CSDeviceDataSyncDirectionEnum");

				}
					

                // Reached only when every check above has passed.
                csValidationResult.IsCompleted = true;
            }
            else
            {

                // Any action other than Add or Edit passes without any field being checked.
                csValidationResult.IsCompleted = true;
            }

            return csValidationResult;
        }



		/// <summary>
		///	DefaultTargetPersistenceCSDatabaseEnum
		/// </summary>
		public static CSDatabaseEnum DefaultTargetPersistenceCSDatabaseEnum
		{
				// Static fallback target for this model, App. The related response and concept are
				// looked up in their own classes' defaults, not in this one.
				get            
				{
					return CSDatabaseEnum.App;
				}
		}


        /// <summary>
        /// The backing fields keep their type defaults until set: false, 0 and Guid.Empty.
        /// </summary>
        private bool _IsDeliveredToClient;


        /// <summary>
        /// This count is stored on the item itself. Nothing in this class computes or checks it, so
        /// it stays 0 unless assigned.
        /// </summary>
        private int _NoOfCSDeviceDataSyncResponseItems;


        private Guid _CSDeviceDataSyncResponseId;


        private Guid _ItemCSConceptId;


        private Guid _ItemId;

        /// <summary>
        ///	 CSDeviceDataSyncResponseItem - IsDeliveredToClient.
        /// </summary>
        public bool IsDeliveredToClient
        {
            get
            {
              return _IsDeliveredToClient;
            }
            set
            {
				// Each setter passes its backing field by reference, together with the new value,
				// to the inherited SetProperty instead of assigning the field directly.
				SetProperty(ref _IsDeliveredToClient, value);

            }
        }

        /// <summary>
        ///	 CSDeviceDataSyncResponseItem - NoOfCSDeviceDataSyncResponseItems.
        /// </summary>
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

        /// <summary>
        ///	 CSDeviceDataSyncResponseItem - CSDeviceDataSyncResponseId.
        /// </summary>
        public Guid CSDeviceDataSyncResponseId
        {
            get
            {
              return _CSDeviceDataSyncResponseId;
            }
            set
            {
				// Normally filled by ApplyCustomDefaults from the parent. Assigning it directly
				// changes which response the Selected_ lookup returns on its next read.
				SetProperty(ref _CSDeviceDataSyncResponseId, value);

            }
        }

        /// <summary>
        ///	 CSDeviceDataSyncResponseItem - ItemCSConceptId.
        /// </summary>
        public Guid ItemCSConceptId
        {
            get
            {
              return _ItemCSConceptId;
            }
            set
            {
				SetProperty(ref _ItemCSConceptId, value);

            }
        }
        /// <summary>
        ///	 CSDeviceDataSyncResponseItem - ItemId.
        /// </summary>
        public Guid ItemId
        {
            get
            {
              return _ItemId;
            }
            set
            {
				SetProperty(ref _ItemId, value);

            }
        }


		/// <summary>
		/// Cache for the parent response. It is passed into UpdateSelectedProperty and replaced by
		/// that call's result on every read of the property below.
		/// </summary>
		private ICSDeviceDataSyncResponse _Selected_CSDeviceDataSyncResponseId_CSDeviceDataSyncResponse;
        /// <summary>
        /// JsonIgnore keeps the resolved object out of Newtonsoft serialization, and the two
        /// persistence attributes mark it ignored for server and client storage. The link itself
        /// lives in CSDeviceDataSyncResponseId.
        /// </summary>
        [ServerIgnoreForPersistence, ClientIgnoreForPersistence]
        [JsonIgnore]
        public ICSDeviceDataSyncResponse Selected_CSDeviceDataSyncResponseId_CSDeviceDataSyncResponse
        {
            get
            {
                // The initialization check runs before any container is requested, so an
                // uninitialized instance fails before a lookup starts.
                ValidateIsInitialized();
                // Each read asks SimpleIoc for a new, uncached container and disposes it when the
                // using block ends, so no container is kept between reads.
                using (var csPersistenceConnectionWrapperContainer = SimpleIoc.Default.GetInstanceWithoutCaching<ICSPersistenceConnectionWrappersContainer>())
                {
                    // The lookup uses CSDeviceDataSyncResponse's own default target database, not
                    // this item's TargetCSDatabaseEnum, together with the current
                    // CSDeviceDataSyncResponseId.
                    _Selected_CSDeviceDataSyncResponseId_CSDeviceDataSyncResponse = (ICSDeviceDataSyncResponse)CSContext.CSModelHelper.UpdateSelectedProperty<CSDeviceDataSyncResponse>(CSContext, CSDeviceDataSyncResponse.DefaultTargetPersistenceCSDatabaseEnum, csPersistenceConnectionWrapperContainer, _Selected_CSDeviceDataSyncResponseId_CSDeviceDataSyncResponse, this.CSDeviceDataSyncResponseId);
                }
				return _Selected_CSDeviceDataSyncResponseId_CSDeviceDataSyncResponse;
            }
        }



		private ICSConcept _Selected_ItemCSConceptId_CSConcept;
        [ServerIgnoreForPersistence, ClientIgnoreForPersistence]
        [JsonIgnore]
        public ICSConcept Selected_ItemCSConceptId_CSConcept
        {
            get
            {
                ValidateIsInitialized();
                using (var csPersistenceConnectionWrapperContainer = SimpleIoc.Default.GetInstanceWithoutCaching<ICSPersistenceConnectionWrappersContainer>())
                {
                    // Same pattern as the parent lookup, applied to the item's concept:
                    // CSConcept's default database is used with ItemCSConceptId.
                    _Selected_ItemCSConceptId_CSConcept = (ICSConcept)CSContext.CSModelHelper.UpdateSelectedProperty<CSConcept>(CSContext, CSConcept.DefaultTargetPersistenceCSDatabaseEnum, csPersistenceConnectionWrapperContainer, _Selected_ItemCSConceptId_CSConcept, this.ItemCSConceptId);
                }
				return _Selected_ItemCSConceptId_CSConcept;
            }
        }

        #region Interface Implementations

        /// <summary>
        /// <see cref="ICSDeviceDataSyncRecord.GetDefaultTargetPersistenceCSDatabaseEnum()"/>
        /// </summary>
        public override CSDatabaseEnum GetDefaultTargetPersistenceCSDatabaseEnum()
        {
            // When this object casts to ICSDeviceDataSyncRecord, the target stored on the record
            // is returned as it is. The App default applies only when the as-cast yields null.
            return (this as ICSDeviceDataSyncRecord)?.TargetCSDatabaseEnum ?? CSDeviceDataSyncResponseItem.DefaultTargetPersistenceCSDatabaseEnum;
        }

        #endregion //Interface Implementations

    }
}
