using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Helpers;
using talretra.cs.core.net.Interfaces;

namespace talretra.cs.core.net.Models
{
    /// <summary>
    /// Generated Class.  Do not make any changes to this class since they will be overwritten!
    /// 
    /// DataSourceTypeName and description  being in Customer / Tenant DB 
    /// and having the FK Reference in CSDataSource to this
    /// model allow for customers using SERVER CLIENT PATTERN to have 
    /// custom ICSDataSource implementations and customers using
    /// client only to use UI Database driven DataSource.
    /// 	1.  Application Level :  SQLServerDBAsyncAPI : AsyncApi, UIDataSource or JSON
    /// 	2.  Default Level : ADO.NET Async API
    /// 	3.  File : DataAdapter
    /// 	4.  JSON WEBAPI : HTTPClientPort
    /// 	5.  SOAP
    /// 	6.  UI DataSource.
    /// </summary>
    public class CSDataSourceProviderType : CSModelBaseT<CSDataSourceProviderType>, ICSDataSourceProviderType
    {
        /// <summary>
        /// Override this method when you want a different UI display for lists or drop downs
        /// </summary>
        public override string GetUIListName()
        {
            // Lists and drop-downs show the provider type by DataSourceProviderTypeName.
            return this.DataSourceProviderTypeName;
        }


        #region public static Properties

        /// <summary>
        /// CSModel Default Database to be persisted into if
        /// CSModels are created and saved or transported
        /// and returning and being saved in different location
        /// </summary>
        public static CSEnums.CSDatabaseEnum DefaultTargetPersistenceCSDatabaseEnum
        { 
            // Unlike the other models here, provider types live in the CS database, not in App.
            get
            {
                // Any change here also moves where CSDataSourceProvider looks up its type, because
                // that lookup reads this property.
                return CSEnums.CSDatabaseEnum.CS;
            }
        }
        #endregion


        #region Static CRUD Methods

        #endregion


        #region public Instance Properties

        /// <summary>
        /// Fixed.  Segment Grain.
        /// </summary>		
        public string DataSourceProviderTypeName
        {
            get { return this._DataSourceProviderTypeName; }
            set
            {
                SetProperty<string>(ref this._DataSourceProviderTypeName, value, nameof(this.DataSourceProviderTypeName));
            }
        }
        private string _DataSourceProviderTypeName;

        /// <summary>
        /// Cosmetic.  Segment Grain.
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

        /// <summary>
        /// Usefed to determine if this is a file based datasource provider.
        /// </summary>		
        public bool IsFileBased
        {
            // The IsFileBased, IsRESTBased, IsSOAPBased and IsUIBased flags are independent
            // booleans. Nothing in this class keeps them mutually exclusive.
            get { return this._IsFileBased; }
            set
            {
                SetProperty<bool>(ref this._IsFileBased, value, nameof(this.IsFileBased));
            }
        }
        private bool _IsFileBased;

        /// <summary>
        /// Used to determine if this is a REST Based DataSourceProvider
        /// </summary>		
        public bool IsRESTBased
        {
            get { return this._IsRESTBased; }
            set
            {
                SetProperty<bool>(ref this._IsRESTBased, value, nameof(this.IsRESTBased));
            }
        }
        private bool _IsRESTBased;

        /// <summary>
        /// Used to determine if this is a SOAP Based DataSourceProvider
        /// </summary>		
        public bool IsSOAPBased
        {
            get { return this._IsSOAPBased; }
            set
            {
                SetProperty<bool>(ref this._IsSOAPBased, value, nameof(this.IsSOAPBased));
            }
        }
        private bool _IsSOAPBased;

        /// <summary>
        /// Used to determine if this is Directly accessing the DB
        /// </summary>		
        public bool IsUIBased
        {
            get { return this._IsUIBased; }
            set
            {
                SetProperty<bool>(ref this._IsUIBased, value, nameof(this.IsUIBased));
            }
        }
        private bool _IsUIBased;
        #endregion

        #region Constructors

        /// <summary>
        /// Default Constructor
        /// </summary>
        public CSDataSourceProviderType() : base()
        {
        }
        #endregion

        /// <summary>
        /// A type that implements ICSDeviceDataSyncRecord uses its own TargetCSDatabaseEnum.
        /// Otherwise it uses the CS default above.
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
                return CSDataSourceProviderType.DefaultTargetPersistenceCSDatabaseEnum;
            }
        }
        
        #region Custom Code

        #endregion
    }
}
