/*
 * Model linking an action to a view section: it stores the section id, the action id, a second
 * action id (RestrictForCSActionId), a display name that replaces the action's own name, a
 * horizontal position and an order value. When it is created under a CSViewSection parent,
 * ApplyCustomDefaults copies that parent's Id into CSViewSectionId. Three read-only Selected_
 * properties turn the stored Guids into loaded models. On each read they open a persistence
 * container from SimpleIoc, hand the helper the previously loaded object with the current id, and
 * keep the result for the next read.
 */
using System;
using talretra.cs.core.net.Attributes;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.resx;
using GalaSoft.MvvmLight.Ioc;

namespace talretra.cs.core.net.Models
{
	public class CSViewSectionCSAction : CSModelBaseT<CSViewSectionCSAction>, ICSViewSectionCSAction
	{
		private Guid _CSViewSectionId;
		private CSEnums.CSActionHorizontalPositionEnum _CSActionHorizontalPositionEnum;
		private Guid _CSActionId;
		private Guid _RestrictForCSActionId;
		private string _OverridedCSActionName;
		private int _AppViewSectionCSActionOrder;

		/// <summary>
		/// Base defaults run first, then the parent is tried as a CSViewSection. A null parent, or
		/// a parent of another type, leaves CSViewSectionId as it was and throws nothing.
		/// CSViewSectionProcessAction throws in that same case.
		/// </summary>
		public override void ApplyCustomDefaults(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, ICSModel parentCSModel = null)
		{
			base.ApplyCustomDefaults(csContext, existingCSPersistenceConnectionWrappersContainer, parentCSModel);

			CSViewSection csViewSection = parentCSModel as CSViewSection;
			if (csViewSection != null)
			{
				this.CSViewSectionId = csViewSection.Id;
			}
		}

		/// <summary>
		/// The list label is the override name alone, so a record with no OverridedCSActionName set
		/// returns null here rather than the linked action's name.
		/// </summary>
		public override string GetUIListName()
		{
			return OverridedCSActionName;
		}

		/// <summary>
		/// Static so it can be read without an instance, as this file's getters do with
		/// CSViewSection and CSAction. GetDefaultTargetPersistenceCSDatabaseEnum falls back to it.
		/// </summary>
		public static CSEnums.CSDatabaseEnum DefaultTargetPersistenceCSDatabaseEnum
		{
			get
			{
				return CSEnums.CSDatabaseEnum.CS;
			}
		}
		public Guid CSViewSectionId { get { return _CSViewSectionId; } set { SetProperty(ref _CSViewSectionId, value); } }
		public CSEnums.CSActionHorizontalPositionEnum CSActionHorizontalPositionEnum { get { return _CSActionHorizontalPositionEnum; } set { SetProperty(ref _CSActionHorizontalPositionEnum, value); } }
		public Guid CSActionId { get { return _CSActionId; } set { SetProperty(ref _CSActionId, value); } }
		public Guid RestrictForCSActionId { get { return _RestrictForCSActionId; } set { SetProperty(ref _RestrictForCSActionId, value); } }
		public string OverridedCSActionName { get { return _OverridedCSActionName; } set { SetProperty(ref _OverridedCSActionName, value); } }
		/// <summary>
		/// Plain int with no range check in this class, so any value is accepted, negative ones
		/// included.
		/// </summary>
		public int AppViewSectionCSActionOrder { get { return _AppViewSectionCSActionOrder; } set { SetProperty(ref _AppViewSectionCSActionOrder, value); } }
		#region Fields
		/// <summary>
		/// Holds the object the helper returned on the last read. It is passed back in on the next
		/// read together with the current CSViewSectionId.
		/// </summary>
		private ICSViewSection _Selected_CSViewSectionId_CSViewSection;
		#endregion //Fields

		/// <summary>
		/// JsonIgnore keeps this out of JSON, and the two persistence-ignore attributes mark it as
		/// well. The stored link is the Guid in CSViewSectionId, and this property is derived from
		/// it.
		/// </summary>
		[ServerIgnoreForPersistence, ClientIgnoreForPersistence]
		[Newtonsoft.Json.JsonIgnore]
		public ICSViewSection Selected_CSViewSectionId_CSViewSection
		{
			get
			{
				// Runs before CSContext is used, since the helper that does the lookup is reached
				// through CSContext.
				ValidateIsInitialized();
				// A new container is taken without caching on every read and disposed when the
				// using block ends, so two reads in a row open two containers.
				using (ICSPersistenceConnectionWrappersContainer csPersistenceConnectionWrappersContainer = SimpleIoc.Default.GetInstanceWithoutCaching<ICSPersistenceConnectionWrappersContainer>())
				{
					this._Selected_CSViewSectionId_CSViewSection = (ICSViewSection)CSContext.CSModelHelper.UpdateSelectedProperty<CSViewSection>(CSContext, CSViewSection.DefaultTargetPersistenceCSDatabaseEnum, csPersistenceConnectionWrappersContainer, this._Selected_CSViewSectionId_CSViewSection, this.CSViewSectionId);
				}
				return this._Selected_CSViewSectionId_CSViewSection;
			}
		}
		#region Fields
		private ICSAction _Selected_CSActionId_CSAction;
		#endregion //Fields

		[ServerIgnoreForPersistence, ClientIgnoreForPersistence]
		[Newtonsoft.Json.JsonIgnore]
		public ICSAction Selected_CSActionId_CSAction
		{
			get
			{
				ValidateIsInitialized();
				using (ICSPersistenceConnectionWrappersContainer csPersistenceConnectionWrappersContainer = SimpleIoc.Default.GetInstanceWithoutCaching<ICSPersistenceConnectionWrappersContainer>())
				{
					// Same pattern as the section getter, but the lookup uses CSAction's default
					// database.
					this._Selected_CSActionId_CSAction = (ICSAction)CSContext.CSModelHelper.UpdateSelectedProperty<CSAction>(CSContext, CSAction.DefaultTargetPersistenceCSDatabaseEnum, csPersistenceConnectionWrappersContainer, this._Selected_CSActionId_CSAction, this.CSActionId);
				}
				return this._Selected_CSActionId_CSAction;
			}
		}
		#region Fields
		private ICSAction _Selected_RestrictForCSActionId_CSAction;
		#endregion //Fields

		[ServerIgnoreForPersistence, ClientIgnoreForPersistence]
		[Newtonsoft.Json.JsonIgnore]
		public ICSAction Selected_RestrictForCSActionId_CSAction
		{
			get
			{
				ValidateIsInitialized();
				using (ICSPersistenceConnectionWrappersContainer csPersistenceConnectionWrappersContainer = SimpleIoc.Default.GetInstanceWithoutCaching<ICSPersistenceConnectionWrappersContainer>())
				{
					// Uses the same CSAction type as Selected_CSActionId_CSAction but has its own
					// backing field, so the two links never overwrite each other's loaded object.
					this._Selected_RestrictForCSActionId_CSAction = (ICSAction)CSContext.CSModelHelper.UpdateSelectedProperty<CSAction>(CSContext, CSAction.DefaultTargetPersistenceCSDatabaseEnum, csPersistenceConnectionWrappersContainer, this._Selected_RestrictForCSActionId_CSAction, this.RestrictForCSActionId);
				}
				return this._Selected_RestrictForCSActionId_CSAction;
			}
		}

		/// <summary>
		/// Checked at run time: an object that implements ICSDeviceDataSyncRecord supplies its own
		/// TargetCSDatabaseEnum. Otherwise the static default, CS, is returned.
		/// </summary>
		public override CSEnums.CSDatabaseEnum GetDefaultTargetPersistenceCSDatabaseEnum()
		{
			ICSDeviceDataSyncRecord csDeviceDataSyncRecord = this as ICSDeviceDataSyncRecord;
			if (csDeviceDataSyncRecord == null)
			{
				return DefaultTargetPersistenceCSDatabaseEnum;
			}
			return csDeviceDataSyncRecord.TargetCSDatabaseEnum;
		}

	}
}
