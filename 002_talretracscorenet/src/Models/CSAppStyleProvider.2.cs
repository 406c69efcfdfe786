/*
 * Model for a style provider record, carrying a class name, a display name and active/default
 * flags that back the ICSAppStyleProvider interface. Its default persistence target is resolved at
 * runtime. An instance whose type also implements ICSDeviceDataSyncRecord reports that record's
 * target database, and any other instance falls back to the static CS value. Lists show it by its
 * provider name.
 */
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Interfaces;

namespace talretra.cs.core.net.Models
{
    public class CSAppStyleProvider : CSModelBaseT<CSAppStyleProvider>, ICSAppStyleProvider
    {
        public override string GetUIListName()
        {
            return AppStyleProviderName;
        }

        /// <summary>
        /// Static, so callers can read the fallback database without an instance; the instance
        /// method below uses it when no sync-record target applies.
        /// </summary>
        public static CSEnums.CSDatabaseEnum DefaultTargetPersistenceCSDatabaseEnum
        {
            get
            {
                return CSEnums.CSDatabaseEnum.CS;
            }
        }

        #region field members  ////////////////////////////////// start of field members //////////////////////////////////

        private string _AppStyleProviderClassName = default(string);

        private string _AppStyleProviderName = default(string);

        /// <summary>
        /// Both flags start false, so a new provider is neither active nor default until they are
        /// set.
        /// </summary>
        private bool _IsActive = default(bool);

        private bool _IsDefault = default(bool);

        #endregion field members ////////////////////////////////// end of field members //////////////////////////////////

        #region constructors ////////////////////////////////// start of constructors //////////////////////////////////

        /// <summary>
        /// The parameterless constructor leaves every field at its default: null names and false
        /// flags.
        /// </summary>
        public CSAppStyleProvider() 
        { 
        }

        #endregion constructors ////////////////////////////////// end of constructors //////////////////////////////////

        #region Methods //////////////////////////////////

        public override CSEnums.CSDatabaseEnum GetDefaultTargetPersistenceCSDatabaseEnum()
        {
            ICSDeviceDataSyncRecord dataSyncRecord = this as ICSDeviceDataSyncRecord;
            // This class does not itself implement ICSDeviceDataSyncRecord, so the cast succeeds
            // only for a derived type that does; for example, a plain new CSAppStyleProvider()
            // returns CSDatabaseEnum.CS.
            return dataSyncRecord == null ? DefaultTargetPersistenceCSDatabaseEnum : dataSyncRecord.TargetCSDatabaseEnum;
        }

        #endregion Methods ////////////////////////////////// end of methods //////////////////////////////////

        #region ICSAppStyleProvider interface ////////////////////////////////// start of ICSAppStyleProvider

        public string AppStyleProviderClassName
        {
            get
            {
                return _AppStyleProviderClassName;
            }
            set
            {
                SetProperty(ref _AppStyleProviderClassName, value);
            }
        }

        public string AppStyleProviderName
        {
            get
            {
                return _AppStyleProviderName;
            }
            set
            {
                SetProperty(ref _AppStyleProviderName, value);
            }
        }

        public bool IsActive
        {
            get
            {
                return _IsActive;
            }
            set
            {
                SetProperty(ref _IsActive, value);
            }
        }

        public bool IsDefault
        {
            get
            {
                return _IsDefault;
            }
            set
            {
                SetProperty(ref _IsDefault, value);
            }
        }

        #endregion ICSAppStyleProvider interface ////////////////////////////////// end of ICSAppStyleProvider

    }
}
