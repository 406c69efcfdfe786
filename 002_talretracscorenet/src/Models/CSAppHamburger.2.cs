/*
 * Models a menu entry that belongs to an app, linking a hamburger name and group to a target app
 * concept and a target view. It must be created under a CSApp parent, whose Id becomes CSAppId.
 * IsMultiple and IsActive are left out of JSON serialization.
 */
using Newtonsoft.Json;
using System;
using System.Linq;

using talretra.cs.core.net.Models;
using talretra.cs.core.net.Helpers;

using GalaSoft.MvvmLight.Ioc;

using talretra.cs.core.net.Attributes;
using talretra.cs.core.net.Models.Helper;
using talretra.cs.core.net.Exceptions;
using talretra.cs.core.net.Interfaces;
using talretra.cs.core.net.Enums;

namespace talretra.cs.core.net.Models
{
	/// <summary>
	/// This class is used to define Menu's within the a Android/iOS app.  There is a 1-to-Many Mapping from the HamburgerName to the App Concepts that belong to this Hamburger Group.
	/// </summary>
	public class CSAppHamburger : CSModelBaseT<CSAppHamburger>
	{
		#region CSModelBase Members

		/// <summary>
		/// The base defaults run first. Afterwards, ArgumentNullException is thrown when
		/// parentCSModel is null or is not a CSApp, so both cases fail the same way. The parent's
		/// Id is copied as is, even when it is empty.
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

		/// <summary>
		/// List entries are labelled by HamburgerName, which may be null if it was never set.
		/// </summary>
		public override string GetUIListName()
		{
			return this.HamburgerName;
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

		private string _hamburgerName;
		public string HamburgerName
		{
			get
			{
				return this._hamburgerName;
			}
			set
			{
				SetProperty(ref this._hamburgerName, value, "HamburgerName");
			}
		}

		private string _groupName;
		public string GroupName
		{
			get
			{
				return this._groupName;
			}
			set
			{
				SetProperty(ref this._groupName, value, "GroupName");
			}
		}

		/// <summary>
		/// The target concept and view Ids are plain Guids without the ForeignKey attribute that
		/// CSAppId carries. They start as Guid.Empty.
		/// </summary>
		private Guid _targetCSAppConceptId;
		public Guid TargetCSAppConceptId
		{
			get
			{
				return this._targetCSAppConceptId;
			}
			set
			{
				SetProperty(ref this._targetCSAppConceptId, value, "TargetCSAppConceptId");
			}
		}

		private Guid _targetCSViewId;
		public Guid TargetCSViewId
		{
			get
			{
				return this._targetCSViewId;
			}
			set
			{
				SetProperty(ref this._targetCSViewId, value, "TargetCSViewId");
			}
		}

		private bool _isMultiple;

		/// <summary>
		/// Excluded from JSON, but unlike the non-persisted properties elsewhere it carries no
		/// attribute that skips it for persistence.
		/// </summary>
		[JsonIgnore]
		public bool IsMultiple
		{
			get
			{
				return this._isMultiple;
			}
			set
			{
				SetProperty(ref this._isMultiple, value, "IsMultiple");
			}
		}


		private bool _isActive;

		[JsonIgnore]
		public bool IsActive
		{
			get
			{
				return this._isActive;
			}
			set
			{
				SetProperty(ref this._isActive, value, "IsActive");
			}
		}

		#endregion
	}
}
