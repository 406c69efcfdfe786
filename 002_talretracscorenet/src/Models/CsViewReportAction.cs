using talretra.cs.core.net.Attributes;
using talretra.cs.core.net.Enums;
using talretra.cs.core.net.Extensions;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Models.Helper;
using System;
using System.Threading.Tasks;
using Newtonsoft.Json;
using static talretra.cs.core.net.Enums.CsEnums;
using System.Net.Http;
using System.Net.Http.Headers; 
using Newtonsoft.Json.Serialization;
using talretra.cs.core.net.Models;
using talretra.cs.core.net.Helpers;

using Newtonsoft.Json.Linq;

namespace talretra.cs.core.net.Models
{
	/// <summary>
	/// Action within a report
	/// </summary>
    public class CsViewReportAction : CsModelBaseT<CsViewReportAction>
    {
		//BEGIN - Overrides
		
        /// <param name="csContext"><see cref="ICsContext"/></param>
        /// <param name="existingCsPersistenceConnectionWrappersContainer"><see cref="ICsPersistenceConnectionWrappersContainer"/></param>
        public async override Task ApplyCustomDefaultsAsync(ICsContext csContext
			, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer
			, ICsModel parentCsModel = null)
		{
			// Base defaults run first, so they are already applied even if the parent check below
			// throws.
			await base.ApplyCustomDefaultsAsync(csContext
				, existingCsPersistenceConnectionWrappersContainer
				, parentCsModel);
				
			// A view report action can only be created under a view. Its CsViewId is always taken
			// from that parent.
			CsView typedAsCsView = parentCsModel as CsView;
			
			if(typedAsCsView == null)
			{
				// A null parent and a parent of another type both end up here as
				// ArgumentNullException.
				throw new ArgumentNullException("parentCsModel", "The parentCsModel MUST be an object of type CsView for this class!");
			}

			//BEGIN - Assign Foreign Keys ---
			CsViewId = typedAsCsView.Id;

			//END - Assign Foreign Keys ---			
		}
			
		
        /// <summary>
        /// Gets the ui list name. This will be used by the select control on the front end where we need a unified method to call;
        /// in the base class this is null, but can be overriden to add the desired expression
        /// </summary>
        /// <param name="csContext"><see cref="ICsContext"/></param>
        /// <param name="existingCsPersistenceConnectionWrappersContainer"><see cref="ICsPersistenceConnectionWrappersContainer"/></param>
        public async override Task<string> GetUiListNameAsync(ICsContext csContext, ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer)
		{
			// Listed by Code. No name property of its own exists.
			return Code;
		}				
		
		//END - Overrides
		// BEGIN: Properties region
		
		
		// INFO: Do NOT auto-generate! This is intentionally manually written, please do not regenerate this property.
		Guid _csAppViewId = Guid.Empty; // the backing property
		/// <summary>
		/// Identifier for the view
		/// </summary>
		[ForeignKey]
		public Guid CsViewId
		{
			get 
			{
				// The backing field is named _csAppViewId but holds CsViewId.
				return _csAppViewId; 
			}
			
			set 
			{
				SetProperty(ref _csAppViewId, value);
			}
		}
		
		// INFO: Do NOT auto-generate! This is intentionally manually written, please do not regenerate this property.
		Guid _csAppReportId = Guid.Empty; // the backing property
		/// <summary>
		/// Identifier for the report
		/// </summary>
		[ForeignKey]
		public Guid CsAppReportId
		{
			get 
			{
				return _csAppReportId; 
			}
			
			set 
			{
				SetProperty(ref _csAppReportId, value);
			}
		}
		
		// INFO: Do NOT auto-generate! This is intentionally manually written, please do not regenerate this property.
		Guid _actionId = Guid.Empty; // the backing property
		/// <summary>
		/// Identifier for the action
		/// </summary>
		[ForeignKey]
		public Guid ActionId
		{
			get 
			{
				return _actionId; 
			}
			
			set 
			{
				SetProperty(ref _actionId, value);
			}
		}
		
		// END: Properties region
	}
}
