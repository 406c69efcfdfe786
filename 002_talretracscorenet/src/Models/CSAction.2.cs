/*
 * Defines an action model with a name, an icon name, and read-only, popup and active flags, stored
 * by default in the CS database. Besides the base indexes it registers two more, one for listing
 * and one for menus. When the instance also implements ICSDeviceDataSyncRecord, it takes its
 * target database from that sync record.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;


using talretra.cs.core.net.Helpers;
using talretra.cs.core.net.Attributes;
using talretra.cs.core.net.Models.Helper;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Enums;

namespace talretra.cs.core.net.Models
{
	public class CSAction : CSModelBaseT<CSAction>, ICSAction
	{
		#region CSCachedModel Members

		/// <summary>
		/// Static, so callers can name the action's database without an instance.
		/// GetDefaultTargetPersistenceCSDatabaseEnum falls back to this value.
		/// </summary>
		public static CSEnums.CSDatabaseEnum DefaultTargetPersistenceCSDatabaseEnum => CSEnums.CSDatabaseEnum.CS;

		#region Models and helpers
		/// <summary>
		/// Both added indexes lead with IsDeleted descending, then ActionName ascending. The menu
		/// index extends that same key with ActionIconName and then IsUIReadonly, both ascending.
		/// </summary>
		public override List<CSModelIndex> GetCSModelIndexs()
		{
			var result = base.GetCSModelIndexs();

			var uiListAspectList = new List<CSConceptAspectIndex>();
			uiListAspectList.Add(new CSConceptAspectIndex() { AspectName = "IsDeleted", IsAscending = false });
			uiListAspectList.Add(new CSConceptAspectIndex() { AspectName = "ActionName", IsAscending = true });
			result.Add(CSModelIndexHelper.SharedInstance.GetCSModelIndex(new Guid("993b1af4-0963-4e85-b9e6-44d5ab322400"), false, uiListAspectList));


			var actionMenuAspectList = new List<CSConceptAspectIndex>();
			actionMenuAspectList.Add(new CSConceptAspectIndex() { AspectName = "IsDeleted", IsAscending = false });
			actionMenuAspectList.Add(new CSConceptAspectIndex() { AspectName = "ActionName", IsAscending = true });
			actionMenuAspectList.Add(new CSConceptAspectIndex() { AspectName = "ActionIconName", IsAscending = true });
			actionMenuAspectList.Add(new CSConceptAspectIndex() { AspectName = "IsUIReadonly", IsAscending = true });
			result.Add(CSModelIndexHelper.SharedInstance.GetCSModelIndex(new Guid("ECCFC115-DAD8-4F8B-B346-9BAA7FB1EBC0"), false, actionMenuAspectList));

			return result;
		}
		#endregion
		#endregion

		#region ICSActionT Members
		private string _ActionName;
		public string ActionName 
		{
			get
			{
				return this._ActionName;
			}
			set
			{
				SetProperty(ref this._ActionName, value, "ActionName");
			}
		}

		private string _ActionIconName;
		public string ActionIconName
		{
			get
			{
				return this._ActionIconName;
			}
			set
			{
				SetProperty(ref this._ActionIconName, value, "ActionIconName");
			}
		}

        private bool _IsUIReadonly;
        public bool IsUIReadonly
        {
            get
            {
                return this._IsUIReadonly;
            }
            set
            {
                SetProperty(ref this._IsUIReadonly, value, "IsUIReadonly");
            }
        }

        private bool _IsPopupRequired;
        public bool IsPopupRequired
        {
            get
            {
                return this._IsPopupRequired;
            }
            set
            {
                SetProperty(ref this._IsPopupRequired, value, "IsPopupRequired");
            }
        }

		private bool _IsActive;
		public bool IsActive
		{
			get
			{
				return this._IsActive;
			}
			set
			{
				SetProperty(ref this._IsActive, value, "IsActive");
			}
		}

		#region Constructor(s)

		public CSAction() : base()
		{
		}

		#endregion

        /// <summary>
        /// Returns the sync record's TargetCSDatabaseEnum when this instance implements
        /// ICSDeviceDataSyncRecord, otherwise the static CS default. The cast is checked per
        /// instance, so a subclass that adds that interface gets its own target without overriding
        /// this method.
        /// </summary>
        public override CSEnums.CSDatabaseEnum GetDefaultTargetPersistenceCSDatabaseEnum()
        {
			var deviceDataSyncRecordModel = this as ICSDeviceDataSyncRecord;

			if(deviceDataSyncRecordModel == null)
            {
				return DefaultTargetPersistenceCSDatabaseEnum;
            }
            else
            {
				return deviceDataSyncRecordModel.TargetCSDatabaseEnum;
            }
        }
        #endregion
    }
}
