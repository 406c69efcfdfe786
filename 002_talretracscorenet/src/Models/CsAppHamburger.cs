/*
 * Defines a record owned by a CsApp. It holds the owner's Id, a HamburgerName, a GroupName, target
 * concept and view Ids, and two flags that are kept out of JSON. Its defaults can only be applied
 * with a CsApp parent: ApplyCustomDefaultsAsync copies the parent's Id into CsAppId and throws for
 * any other parent.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Threading.Tasks;
using FluentValidation.Results;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models.Helper;
using talretra.cs.core.net.Helpers;
using talretra.cs.core.net.Enums;
using static talretra.cs.core.net.Enums.CsEnums;
using talretra.cs.core.net.Extensions;
using talretra.cs.core.net.Attributes;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Linq.Expressions;
using GalaSoft.MvvmLight.Messaging;
#nullable enable
namespace talretra.cs.core.net.Models
{
    public  class CsAppHamburger : CsModelBaseT<talretra.cs.core.net.Models.CsAppHamburger>
    {
      

        #region properties



        private Guid _csAppId = Guid.Empty ;
        
        /// <summary>
        /// Carries the ForeignKey attribute. On a new record, its value is set from the parent
        /// CsApp in ApplyCustomDefaultsAsync.
        /// </summary>
        [ForeignKey()]
        public Guid CsAppId
        {
            get => _csAppId;
            set => SetProperty(ref _csAppId, value);
        }
        private string _hamburgerName;
        
        public string HamburgerName
        {
            get => _hamburgerName;
            set => SetProperty(ref _hamburgerName, value);
        }
        private string _groupName;
        
        public string GroupName
        {
            get => _groupName;
            set => SetProperty(ref _groupName, value);
        }
        /// <summary>
        /// Both target Ids start at Guid.Empty and nothing in this class sets them.
        /// </summary>
        private Guid _targetCsAppConceptId = Guid.Empty ;
        
        public Guid TargetCsAppConceptId
        {
            get => _targetCsAppConceptId;
            set => SetProperty(ref _targetCsAppConceptId, value);
        }
        private Guid _targetCsViewId = Guid.Empty ;
        
        public Guid TargetCsViewId
        {
            get => _targetCsViewId;
            set => SetProperty(ref _targetCsViewId, value);
        }
        /// <summary>
        /// IsMultiple and IsActive carry JsonIgnore, so Newtonsoft serialization leaves them out
        /// and deserialization leaves them at their initial false.
        /// </summary>
        private bool _isMultiple = false ;
        [JsonIgnore()]
        public bool IsMultiple
        {
            get => _isMultiple;
            set => SetProperty(ref _isMultiple, value);
        }
        private bool _isActive = false ;
        [JsonIgnore()]
        public bool IsActive
        {
            get => _isActive;
            set => SetProperty(ref _isActive, value);
        }
        #endregion

        #region methods
#region initialize
        public CsAppHamburger() : base()
        {
  
        }
#endregion

         /// <summary>
         /// Base defaults run before the type check, so they have already been applied when the
         /// exception is thrown. A null parent and a parent of any other model type both end in
         /// ArgumentNullException.
         /// </summary>
         public override async Task ApplyCustomDefaultsAsync( talretra.cs.core.net.Interfaces.ICsContext csContext ,talretra.cs.core.net.Interfaces.ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer, talretra.cs.core.net.Interfaces.ICsModel parentCsModel = null)
         {
             await base.ApplyCustomDefaultsAsync(csContext , existingCsPersistenceConnectionWrappersContainer , parentCsModel) ;
            var localCsApp = parentCsModel as Models.CsApp;
            if (localCsApp == null) throw new ArgumentNullException("parentCsModel" , "The parentCsModel MUST be an object of type CsApp for this class!");
            CsAppId = localCsApp.Id;
         }

        /// <summary>
        /// Uses HamburgerName as the list name, which is null until it is set because its backing
        /// field has no initializer.
        /// </summary>
        public override async Task<string> GetUiListNameAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
        {
            return HamburgerName;
        }


        #endregion
    }
}
