/*
 * Represents a user account: name, email, password, language, user type, primary device,
 * registration response, and status fields for activity, verification, failed logins, lock-out and
 * blocking. ApplyCustomDefaults gives new accounts their starting status, marking them active,
 * verified and unlocked with a zero failure count. GetCSModelIndexs adds an ascending index on
 * EmailAddress to whatever the base class declares. Four Selected_ properties turn the stored Guid
 * keys into related models through the context's CSModelHelper, each using its own short-lived
 * connection container from SimpleIoc. Persistence goes to the App database unless the instance
 * also implements ICSDeviceDataSyncRecord.
 */
using System;
using System.Collections.Generic;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Attributes;
using talretra.cs.core.net.Models;
using GalaSoft.MvvmLight.Ioc;
using static talretra.cs.core.net.Enums.CSEnums;

using Newtonsoft.Json;
using talretra.cs.core.net.Helpers;
using talretra.cs.core.net.Models.Helper;
using talretra.cs.core.net.UI.Icons;

namespace talretra.cs.core.net.Models
{
    [ClientDisableAccessControl]
    public class CSUser : CSModelBaseT<CSUser>, ICSUser
    {
        #region Persistent Properties and Foreign Key Properties
        /// <summary>
        /// These Guid keys are non-nullable, so an unset key is Guid.Empty rather than null, and
        /// that is the value the Selected_ lookups receive.
        /// </summary>
        private Guid _CSUserTypeId;
        private Guid _PrimaryCSDeviceId;
        private Guid _CSUserRegistrationResponseId;
        private string _FirstName;
        private string _LastName;
        private string _EmailAddress;
        private Guid _CSLanguageId;
        private string _Password;
        private bool _IsActive;
        private bool _IsVerified;
        /// <summary>
        /// This is a plain int with no bounds applied here; ApplyCustomDefaults starts it at zero.
        /// </summary>
        private int _IncorrectUserLoginCount;
        private bool _IsLockedOut;
        private bool _IsBlocked;
        #endregion

        #region Foreign key  model properties
        /// <summary>
        /// These cache the last models returned by the helper. Each is overwritten by its Selected_
        /// getter on every read.
        /// </summary>
        private ICSUserType _Selected_CSUserTypeId_CSUserType;
        private ICSDevice _Selected_PrimaryCSDeviceId_CSDevice;
        private ICSUserRegistrationResponse _Selected_CSUserRegistrationResponseId_CSUserRegistrationResponse;
        private ICSLanguage _Selected_CSLanguageId_CSLanguage;

        #endregion

        #region Methods

        /// <summary>
        /// Null strings concatenate as empty in C#. FirstName "Ann" with a null LastName gives "Ann
        /// ", and two nulls give a single space.
        /// </summary>
        public override string GetUIListName()
        {
            return this.FirstName + " " + this.LastName;
        }

        public override void ApplyCustomDefaults(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, ICSModel parentCSModel = null)
        {
            // The base call comes first, so the four status values set below replace anything it
            // assigned.
            base.ApplyCustomDefaults(csContext, existingCSPersistenceConnectionWrappersContainer, parentCSModel);
            // IsBlocked is not set here; it keeps whatever the base call or the field default
            // left.
            this.IsActive = true;
            this.IsVerified = true;
            this.IsLockedOut = false;
            this.IncorrectUserLoginCount = 0;
        }

        public override List<CSModelIndex> GetCSModelIndexs()
        {
            // The base list is extended, not replaced, so indexes declared further up are kept.
            List<CSModelIndex> result = base.GetCSModelIndexs();

            // The index covers a single aspect, EmailAddress, in ascending order.
            List<CSConceptAspectIndex> CSConceptAspectIndexs = new List<CSConceptAspectIndex>();
            CSConceptAspectIndex CSConceptAspectIndex0 = new CSConceptAspectIndex()
            {
                AspectName = nameof(CSUser.EmailAddress),
                IsAscending = true
            };
            CSConceptAspectIndexs.Add(CSConceptAspectIndex0);
            // The fixed Guid and the remaining arguments are passed to the helper as written. Only
            // the EmailAddress aspect list varies with this class.
            result.Add(CSModelIndexHelper.SharedInstance.GetCSModelIndex(new Guid(0x7C6DA383u, 0xB1E9, 17322, 0xBC, 0x76, 0x1A, 0xC0, 0xC2, 0x70, 0x5B, 0x95), true, CSConceptAspectIndexs, false, null, null, "ix"));
            return result;
        }
        #endregion

        #region Properties
        /// <summary>
        /// This default is also what CSUserDevice and CSRoleMember pass when they look up a CSUser.
        /// </summary>
        public static CSDatabaseEnum DefaultTargetPersistenceCSDatabaseEnum => CSDatabaseEnum.App;

        public Guid CSUserTypeId
        {
            get
            {
                return this._CSUserTypeId;
            }
            set
            {
                SetProperty(ref this._CSUserTypeId, value);
            }
        }

        public Guid PrimaryCSDeviceId
        {
            get
            {
                return this._PrimaryCSDeviceId;
            }
            set
            {
                SetProperty(ref this._PrimaryCSDeviceId, value);
            }
        }

        public Guid CSUserRegistrationResponseId
        {
            get
            {
                return this._CSUserRegistrationResponseId;
            }
            set
            {
                SetProperty(ref this._CSUserRegistrationResponseId, value);
            }
        }

        public string FirstName
        {
            get
            {
                return this._FirstName;
            }
            set
            {
                SetProperty(ref this._FirstName, value);
            }
        }

        public string LastName
        {
            get
            {
                return this._LastName;
            }
            set
            {
                SetProperty(ref this._LastName, value);
            }
        }

        public string EmailAddress
        {
            get
            {
                return this._EmailAddress;
            }
            set
            {
                SetProperty(ref this._EmailAddress, value);
            }
        }

        public Guid CSLanguageId
        {
            get
            {
                return this._CSLanguageId;
            }
            set
            {
                SetProperty(ref this._CSLanguageId, value);
            }
        }

        /// <summary>
        /// The setter stores the value exactly as given; this class does no processing of it.
        /// </summary>
        public string Password
        {
            get
            {
                return this._Password;
            }
            set
            {
                SetProperty(ref this._Password, value);
            }
        }

        public bool IsActive
        {
            get
            {
                return this._IsActive;
            }
            set
            {
                SetProperty(ref this._IsActive, value);
            }
        }

        public bool IsVerified
        {
            get
            {
                return this._IsVerified;
            }
            set
            {
                SetProperty(ref this._IsVerified, value);
            }
        }

        public int IncorrectUserLoginCount
        {
            get
            {
                return this._IncorrectUserLoginCount;
            }
            set
            {
                SetProperty(ref this._IncorrectUserLoginCount, value);
            }
        }

        /// <summary>
        /// IsLockedOut and IncorrectUserLoginCount are separate values, and this class never
        /// derives one from the other.
        /// </summary>
        public bool IsLockedOut
        {
            get
            {
                return this._IsLockedOut;
            }
            set
            {
                SetProperty(ref this._IsLockedOut, value);
            }
        }

        public bool IsBlocked
        {
            get
            {
                return this._IsBlocked;
            }
            set
            {
                SetProperty(ref this._IsBlocked, value);
            }
        }

        #endregion

        #region Foreign key properties

        /// <summary>
        /// JsonIgnore keeps Newtonsoft serialization from reading this getter, so serializing a
        /// user runs no lookups.
        /// </summary>
        [ServerIgnoreForPersistence, ClientIgnoreForPersistence, JsonIgnore]
        public ICSUserType Selected_CSUserTypeId_CSUserType
        {
            get
            {
                // Validation runs before CSContext is used for the lookup.
                this.ValidateIsInitialized();
                // The container is created uncached for this one read and disposed when the block
                // ends.
                using (ICSPersistenceConnectionWrappersContainer c2 = SimpleIoc.Default.GetInstanceWithoutCaching<ICSPersistenceConnectionWrappersContainer>())
                {
                    // The cached value and the key go in together, and the helper's result
                    // replaces the cache.
                    this._Selected_CSUserTypeId_CSUserType = (ICSUserType)this.CSContext.CSModelHelper.UpdateSelectedProperty<CSUserType>(CSContext, CSUserType.DefaultTargetPersistenceCSDatabaseEnum, c2, this._Selected_CSUserTypeId_CSUserType, this.CSUserTypeId);
                }
                return this._Selected_CSUserTypeId_CSUserType;
            }
        }



        [ServerIgnoreForPersistence, ClientIgnoreForPersistence, JsonIgnore]
        public ICSDevice Selected_PrimaryCSDeviceId_CSDevice
        {
            get
            {
                this.ValidateIsInitialized();
                using (ICSPersistenceConnectionWrappersContainer c2 = SimpleIoc.Default.GetInstanceWithoutCaching<ICSPersistenceConnectionWrappersContainer>())
                {
                    // The device is looked up with CSDevice's own default database, not CSUser's.
                    this._Selected_PrimaryCSDeviceId_CSDevice = (ICSDevice)this.CSContext.CSModelHelper.UpdateSelectedProperty<CSDevice>(CSContext, CSDevice.DefaultTargetPersistenceCSDatabaseEnum, c2, this._Selected_PrimaryCSDeviceId_CSDevice, this.PrimaryCSDeviceId);
                }
                return this._Selected_PrimaryCSDeviceId_CSDevice;
            }
        }



        [ServerIgnoreForPersistence, ClientIgnoreForPersistence, JsonIgnore]
        public ICSUserRegistrationResponse Selected_CSUserRegistrationResponseId_CSUserRegistrationResponse
        {
            get
            {
                this.ValidateIsInitialized();
                using (ICSPersistenceConnectionWrappersContainer c2 = SimpleIoc.Default.GetInstanceWithoutCaching<ICSPersistenceConnectionWrappersContainer>())
                {
                    this._Selected_CSUserRegistrationResponseId_CSUserRegistrationResponse = (ICSUserRegistrationResponse)this.CSContext.CSModelHelper.UpdateSelectedProperty<CSUserRegistrationResponse>(CSContext, CSUserRegistrationResponse.DefaultTargetPersistenceCSDatabaseEnum, c2, this._Selected_CSUserRegistrationResponseId_CSUserRegistrationResponse, this.CSUserRegistrationResponseId);
                }
                return this._Selected_CSUserRegistrationResponseId_CSUserRegistrationResponse;
            }
        }

        [ServerIgnoreForPersistence, ClientIgnoreForPersistence, JsonIgnore]
        public ICSLanguage Selected_CSLanguageId_CSLanguage
        {
            get
            {
                this.ValidateIsInitialized();
                using (ICSPersistenceConnectionWrappersContainer c2 = SimpleIoc.Default.GetInstanceWithoutCaching<ICSPersistenceConnectionWrappersContainer>())
                {
                    // The language lookup follows the same pattern: validate, open a fresh
                    // container, pass cache and key, store the result.
                    this._Selected_CSLanguageId_CSLanguage = (ICSLanguage)this.CSContext.CSModelHelper.UpdateSelectedProperty<CSLanguage>(CSContext, CSLanguage.DefaultTargetPersistenceCSDatabaseEnum, c2, this._Selected_CSLanguageId_CSLanguage, this.CSLanguageId);
                }
                return this._Selected_CSLanguageId_CSLanguage;
            }
        }

        #endregion

        #region Constructors

        public CSUser() : base() { }

        #endregion

        #region Interface Implementations for ICSModelT<T>, ICSModelBase, ICSAppModelT<T> where T : CSAppModelBaseT<T>

        /// <summary>
        /// If the instance also implements ICSDeviceDataSyncRecord, its TargetCSDatabaseEnum is
        /// returned; otherwise the static App default is.
        /// </summary>
        public override CSDatabaseEnum GetDefaultTargetPersistenceCSDatabaseEnum()
        {
            if (this is ICSDeviceDataSyncRecord c1)
            {
                return c1.TargetCSDatabaseEnum;
            }

            return CSUser.DefaultTargetPersistenceCSDatabaseEnum;
        }
        #endregion
    }

}
