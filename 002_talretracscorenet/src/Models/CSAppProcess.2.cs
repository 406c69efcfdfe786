/*
 * Models a named process owned by an app and tied to a process provider. Creating one requires a
 * CSApp parent, whose Id is copied into CSAppId. UI lists label each process by AppProcessName.
 */
using Newtonsoft.Json;
using System;


using talretra.cs.core.net.Models;
using talretra.cs.core.net.Helpers;

using GalaSoft.MvvmLight.Ioc;

using talretra.cs.core.net.Attributes;
using talretra.cs.core.net.Exceptions;
using talretra.cs.core.net.Models.Helper;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Enums;

namespace talretra.cs.core.net.Models
{
	public class CSAppProcess : CSModelBaseT<CSAppProcess>
	{
		#region CSModelBase Members

		/// <summary>
		/// The base defaults run before the parent check. A missing or wrongly typed parent
		/// therefore throws ArgumentNullException only after they have been applied.
		/// </summary>
		public override void ApplyCustomDefaults(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, ICSModel parentCSModel = null)
		{
			base.ApplyCustomDefaults(csContext, existingCSPersistenceConnectionWrappersContainer, parentCSModel);

			var parentCSApp = parentCSModel as CSApp;

			if (parentCSApp == null)
			{
				throw new ArgumentNullException("parentCSModel", "The parentCSModel MUST be an object of type CSApp for this class!");
			}

			this.CSAppId = parentCSApp.Id;
		}

		public override string GetUIListName()
		{
			return this.AppProcessName;
		}
		#endregion

		#region Persisted

		private Guid _csAppId;
		[ForeignKey]
		public Guid CSAppId
		{
			get
			{
				return this._csAppId;
			}
			set
			{
				SetProperty(ref this._csAppId, value, "CSAppId");
			}
		}

		/// <summary>
		/// The defaults never set this Id, so it stays Guid.Empty until it is assigned.
		/// </summary>
		private Guid _csProcessProviderId;
		[ForeignKey]
		public Guid CSProcessProviderId
		{
			get
			{
				return this._csProcessProviderId;
			}
			set
			{
				SetProperty(ref this._csProcessProviderId, value, "CSProcessProviderId");
			}
		}

		private string _appProcessName;
		public string AppProcessName
		{
			get
			{
				return this._appProcessName;
			}
			set
			{
				SetProperty(ref this._appProcessName, value, "AppProcessName");
			}
		}
		#endregion

		#region Non-Persisted

		#endregion
	}
}
