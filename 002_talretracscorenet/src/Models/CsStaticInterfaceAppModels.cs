/*
 * Defines two sealed models for a device check: a request carrying Token and VendorId, and a
 * response that points back to its request by id and records an IsValid flag. Both types report
 * the App database as their default target. A response is expected to be created with its request
 * as the parent model. ApplyCustomDefaultsAsync then copies that request's Id into
 * iOSDeviceCheckRequestId. Each stored value is written through the base SetProperty.
 */
using System;
using System.Threading.Tasks;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Interfaces;

namespace talretra.cs.core.net.Models
{
    #region iOSDeviceCheckRequest
    public sealed class iOSDeviceCheckRequest : CsModelBaseT<iOSDeviceCheckRequest>, IiOSDeviceCheckRequest
    {
        /// <summary>
        /// Static, so code can pick this type's database before any instance exists. The override
        /// on the next line returns the same App value, so the static and instance answers always
        /// agree.
        /// </summary>
        public static CsEnums.CsDatabaseEnum StaticDefaultTargetPersistenceCsDatabaseEnum => CsEnums.CsDatabaseEnum.App;
        public override CsEnums.CsDatabaseEnum GetDefaultTargetPersistenceCsDatabaseEnum() => StaticDefaultTargetPersistenceCsDatabaseEnum;

        #region Serialized Properties
        private string _Token;
        /// <summary>
        /// Stored through SetProperty like every serialized value here. Nothing checks for null or
        /// empty text.
        /// </summary>
        public string Token
        {
            get
            {
                return this._Token;
            }
            set
            {
                this.SetProperty(ref this._Token, value);
            }
        }

        private string _VendorId;
        public string VendorId
        {
            get
            {
                return this._VendorId;
            }
            set
            {
                this.SetProperty(ref this._VendorId, value);
            }
        }
        #endregion
    }
    #endregion

    #region iOSDeviceCheckResponse
    public sealed class iOSDeviceCheckResponse : CsModelBaseT<iOSDeviceCheckResponse>, IiOSDeviceCheckResponse
    {
        /// <summary>
        /// Same pairing as the request: the static default and the instance override both return
        /// App.
        /// </summary>
        public static CsEnums.CsDatabaseEnum StaticDefaultTargetPersistenceCsDatabaseEnum => CsEnums.CsDatabaseEnum.App;
        public override CsEnums.CsDatabaseEnum GetDefaultTargetPersistenceCsDatabaseEnum() => StaticDefaultTargetPersistenceCsDatabaseEnum;
        /// <summary>
        /// Carries the Newtonsoft JsonIgnore attribute plus both persistence ignore attributes. The
        /// link that is stored and serialized is the iOSDeviceCheckRequestId Guid below.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore, Attributes.ServerIgnoreForPersistence, Attributes.ClientIgnoreForPersistence] public iOSDeviceCheckRequest Selected_iOSDeviceCheckRequestId_iOSDeviceCheckRequest { get; set; }

        #region Serialized Properties
        private Guid _iOSDeviceCheckRequestId;
        private bool _isValid;
        #endregion

        #region Serialized Property Accessors
        public Guid iOSDeviceCheckRequestId
        {
            get
            {
                return this._iOSDeviceCheckRequestId;
            }
            set
            {
                this.SetProperty(ref this._iOSDeviceCheckRequestId, value);
            }
        }

        /// <summary>
        /// Starts as false until something sets it.
        /// </summary>
        public bool IsValid
        {
            get
            {
                return this._isValid;
            }
            set
            {
                this.SetProperty(ref this._isValid, value);
            }
        }
        #endregion

        // Concrete overrides:

        public async override Task ApplyCustomDefaultsAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, ICsModel parentCsModel = null)
        {
            // Base defaults run first, so they are applied even when the parent check below then
            // throws.
            await base.ApplyCustomDefaultsAsync(csContext: csContext, existingCsPersistenceConnectionWrappersContainer: existingCsPersistenceConnectionWrappersContainer, parentCsModel: parentCsModel);

            // The type pattern fails for a null parent and for a parent of any other model type
            // alike. Both cases raise the same ArgumentNullException.
            if (parentCsModel is not iOSDeviceCheckRequest iOSDeviceCheckRequest)
            {
                throw new ArgumentNullException("parentCsModel", "The parentCsModel MUST be an object of type iOSDeviceCheckRequest for this class!");
            }

            // Links this response to the request it answers. Example: a parent request with Id G
            // leaves iOSDeviceCheckRequestId equal to G.
            this.iOSDeviceCheckRequestId = iOSDeviceCheckRequest.Id;
        }
    }
    #endregion
}
