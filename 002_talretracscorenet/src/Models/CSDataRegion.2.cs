using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Helpers;
using talretra.cs.core.net.Interfaces;

namespace talretra.cs.core.net.Models
{
    /// <summary>
    /// Generated Class.  Do not make any changes to this class since they will be overwritten!
    /// 
    /// A data region is meant to execute a search against a certain server
    /// that specializes in that one data region.
    /// 
    /// For instance.  There could be a data region (US General) against
    /// other the Americas related data (Canada, South American, Mexico etc)
    /// or history data or tax etc.  The aim is to take the load off the (EU) site
    /// since they typically have a huge load.
    /// </summary>
    public class CSDataRegion : CSModelBaseT<CSDataRegion>, ICSDataRegion
    {
        /// <summary>
        /// Override this method when you want a different UI display for lists or drop downs
        /// </summary>
        public override string GetUIListName()
        {
            // Lists and drop-downs show the region by its name alone, so regions that share a name
            // cannot be told apart there.
            return this.DataRegionName;
        }


        #region public static Properties

        /// <summary>
        /// CSModel Default Database to be persisted into if
        /// CSModels are created and saved or transported
        /// and returning and being saved in different location
        /// </summary>
        public static CSEnums.CSDatabaseEnum DefaultTargetPersistenceCSDatabaseEnum
        { 
            // Static so callers can find the target database without an instance. Regions are
            // stored in the App database.
            get
            {
                return CSEnums.CSDatabaseEnum.App;
            }
        }
        #endregion


        #region Static CRUD Methods

        #endregion


        #region public Instance Properties

        /// <summary>
        /// Name of the DataRegion.
        /// </summary>		
        public string DataRegionName
        {
            get { return this._DataRegionName; }
            set
            {
                // Goes through SetProperty, like every setter here, so change notification is
                // raised for bindings.
                SetProperty<string>(ref this._DataRegionName, value, nameof(this.DataRegionName));
            }
        }
        private string _DataRegionName;

        /// <summary>
        /// Base URL of where the DataRegion can be found.
        /// </summary>		
        public string DataRegionBaseUrl
        {
            get { return this._DataRegionBaseUrl; }
            set
            {
                SetProperty<string>(ref this._DataRegionBaseUrl, value, nameof(this.DataRegionBaseUrl));
            }
        }
        private string _DataRegionBaseUrl;

        /// <summary>
        /// Is this DataRegion currently in use?
        /// </summary>		
        public bool IsActive
        {
            get { return this._IsActive; }
            set
            {
                // Only a flag. Nothing in this class acts on IsActive or IsOnlyForDebug.
                SetProperty<bool>(ref this._IsActive, value, nameof(this.IsActive));
            }
        }
        private bool _IsActive;

        /// <summary>
        /// Is this DataRegion only intended for Debugging?
        /// </summary>		
        public bool IsOnlyForDebug
        {
            get { return this._IsOnlyForDebug; }
            set
            {
                SetProperty<bool>(ref this._IsOnlyForDebug, value, nameof(this.IsOnlyForDebug));
            }
        }
        private bool _IsOnlyForDebug;
        #endregion

        #region Constructors

        /// <summary>
        /// Default Constructor
        /// </summary>
        public CSDataRegion() : base()
        {
        }
        #endregion

        /// <summary>
        /// If an instance also implements ICSDeviceDataSyncRecord, the target it carries wins over
        /// the static default. Otherwise the region goes to the App database.
        /// </summary>
        public override CSEnums.CSDatabaseEnum GetDefaultTargetPersistenceCSDatabaseEnum()
		{
            // The is-check comes before the cast, so the cast below cannot throw.
            if (this is ICSDeviceDataSyncRecord)
            {
                ICSDeviceDataSyncRecord csDeviceDataSyncRecord = (ICSDeviceDataSyncRecord)this;
                return csDeviceDataSyncRecord.TargetCSDatabaseEnum;
            }
            else
            {
                return CSDataRegion.DefaultTargetPersistenceCSDatabaseEnum;
            }
        }
        
        #region Custom Code

        #endregion
    }
}
