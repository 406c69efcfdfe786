using talretra.cs.core.net.Attributes;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Helpers;
using talretra.cs.core.net.Interfaces;
using GalaSoft.MvvmLight.Ioc;
using Newtonsoft.Json;
using System;

namespace talretra.cs.core.net.Models
{
    /// <summary>
    /// Generated Class.  Do not make any changes to this class since they will be overwritten!
    /// 
    /// Used to determine on the type of ICSDataSourceProvider will be instantiated
    /// at runtime to provide a data source for ICSModels to work with.
    /// </summary>
    public class CSDataSourceProvider : CSModelBaseT<CSDataSourceProvider>, ICSDataSourceProvider
    {
        /// <summary>
        /// Override this method when you want a different UI display for lists or drop downs
        /// </summary>
        public override string GetUIListName()
        {
            // Lists and drop-downs show the provider by DataSourceProviderName.
            return this.DataSourceProviderName;
        }


        #region public static Properties

        /// <summary>
        /// CSModel Default Database to be persisted into if
        /// CSModels are created and saved or transported
        /// and returning and being saved in different location
        /// </summary>
        public static CSEnums.CSDatabaseEnum DefaultTargetPersistenceCSDatabaseEnum
        { 
            // Providers are stored in the App database. Their provider type is stored in the CS
            // database, so the FK property below crosses databases.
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
        /// FK Reference to CSDataSourceProviderType.
        /// </summary>		
        public Guid CSDataSourceProviderTypeId
        {
            get { return this._CSDataSourceProviderTypeId; }
            set
            {
                // Points at the CSDataSourceProviderType record. Guid.Empty is the unset default;
                // what the lookup below does with it is up to UpdateSelectedProperty.
                SetProperty<Guid>(ref this._CSDataSourceProviderTypeId, value, nameof(this.CSDataSourceProviderTypeId));
            }
        }
        private Guid _CSDataSourceProviderTypeId;

        /// <summary>
        /// The configuration File name.
        /// </summary>		
        public string ConfigurationFileName
        {
            get { return this._ConfigurationFileName; }
            set
            {
                SetProperty<string>(ref this._ConfigurationFileName, value, nameof(this.ConfigurationFileName));
            }
        }
        private string _ConfigurationFileName;

        /// <summary>
        /// The class name.
        /// </summary>		
        public string DataSourceProviderClassName
        {
            get { return this._DataSourceProviderClassName; }
            set
            {
                // Kept as a plain string. This class never resolves or loads it.
                SetProperty<string>(ref this._DataSourceProviderClassName, value, nameof(this.DataSourceProviderClassName));
            }
        }
        private string _DataSourceProviderClassName;

        /// <summary>
        /// The name.
        /// </summary>		
        public string DataSourceProviderName
        {
            get { return this._DataSourceProviderName; }
            set
            {
                SetProperty<string>(ref this._DataSourceProviderName, value, nameof(this.DataSourceProviderName));
            }
        }
        private string _DataSourceProviderName;

        /// <summary>
        /// Is app allowed to work offline for this data source?
        /// </summary>		
        public bool IsAppOfflineModeAllowed
        {
            get { return this._IsAppOfflineModeAllowed; }
            set
            {
                SetProperty<bool>(ref this._IsAppOfflineModeAllowed, value, nameof(this.IsAppOfflineModeAllowed));
            }
        }
        private bool _IsAppOfflineModeAllowed;

        /// <summary>
        /// Should this be the default DataSourceProvider?
        /// </summary>		
        public bool IsDefault
        {
            get { return this._IsDefault; }
            set
            {
                // Only a flag. Nothing here stops more than one provider from being marked
                // default.
                SetProperty<bool>(ref this._IsDefault, value, nameof(this.IsDefault));
            }
        }
        private bool _IsDefault;

        /// <summary>
        /// Is it used?
        /// </summary>		
        public bool IsActive
        {
            get { return this._IsActive; }
            set
            {
                SetProperty<bool>(ref this._IsActive, value, nameof(this.IsActive));
            }
        }
        private bool _IsActive;
        #endregion

        #region FK Properties

        /// <summary>
        /// This property points too the record and acts as a wrapper
        /// 
        /// Reference to the CSDataSourceProviderType where Id = CSDataSourceProviderTypeId
        /// 
        /// Since the referenced ICSModel usually has a lot of value
        /// to the surrounding code it is directly import to be able
        /// to reference these in a painless and easy way.
        /// 
        /// These need to be basically seen as a built-in extension method to
        /// the model containing the reference.
        /// 
        /// By using a Lazy Loading Paradigm combined with built-in Auditing
        /// one can send the models over the web without causing traffic problems
        /// since we will be only load the referenced records at the time 
        /// they are needed / requested.
        /// </summary>
        [ServerIgnoreForPersistence]
        [ClientIgnoreForPersistence]
        [JsonIgnore]
        public ICSDataSourceProviderType Selected_CSDataSourceProviderTypeId_CSDataSourceProviderType
        {
            // The record is reloaded through UpdateSelectedProperty on every read, and the cached
            // field is passed in and overwritten. Treat each read as a possible database call, not
            // as a plain field access.
            get
            {
                // Checked first because the lookup needs this.CSContext and its CSModelHelper.
                this.ValidateIsInitialized();

                // A fresh connection container is taken from the IoC container without caching and
                // disposed when the using block ends. No connection outlives a single read.
                using (ICSPersistenceConnectionWrappersContainer csPersistenceConnectionWrappersContainer = SimpleIoc.Default.GetInstanceWithoutCaching<ICSPersistenceConnectionWrappersContainer>())
                {
                    this._Selected_CSDataSourceProviderTypeId_CSDataSourceProviderType = (ICSDataSourceProviderType)this.CSContext.CSModelHelper.UpdateSelectedProperty<CSDataSourceProviderType>(this.CSContext,
                                                                                                                                                                 CSDataSourceProviderType.DefaultTargetPersistenceCSDatabaseEnum,
                                                                                                                                                                 csPersistenceConnectionWrappersContainer,
                                                                                                                                                                 this._Selected_CSDataSourceProviderTypeId_CSDataSourceProviderType,
                                                                                                                                                                 this.CSDataSourceProviderTypeId);
                }

                // Returns the value the helper just assigned. It can be whatever the helper gives
                // back for an unmatched Id.
                return this._Selected_CSDataSourceProviderTypeId_CSDataSourceProviderType;
            }
        }
        /// <summary>
        /// Backing cache for the lazy reference. The property carries persistence and JSON ignore
        /// attributes, so the referenced record is never stored or serialized with the provider.
        /// </summary>
        private ICSDataSourceProviderType _Selected_CSDataSourceProviderTypeId_CSDataSourceProviderType;

        #endregion
    
        #region Constructors

        /// <summary>
        /// Default Constructor
        /// </summary>
        public CSDataSourceProvider() : base()
        {
        }
        #endregion

        /// <summary>
        /// An instance that implements ICSDeviceDataSyncRecord supplies its own target database.
        /// Otherwise providers go to App.
        /// </summary>
        public override CSEnums.CSDatabaseEnum GetDefaultTargetPersistenceCSDatabaseEnum()
		{
            if (this is ICSDeviceDataSyncRecord)
            {
                ICSDeviceDataSyncRecord csDeviceDataSyncRecord = (ICSDeviceDataSyncRecord)this;
                return csDeviceDataSyncRecord.TargetCSDatabaseEnum;
            }
            else
            {
                return CSDataSourceProvider.DefaultTargetPersistenceCSDatabaseEnum;
            }
        }
        
        #region Custom Code

        #endregion
    }
}
