/*
 * Models one step of an app process, with a number, a name and a description. Its parent must be a
 * CSAppProcess, whose Id becomes CSAppProcessId. UI lists show the step name together with its
 * description.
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
	public class CSAppProcessStep : CSModelBaseT<CSAppProcessStep>
	{
		#region CSModelBase Members

		/// <summary>
		/// Throws ArgumentNullException for a null parent or one that is not a CSAppProcess, after
		/// the base defaults have run. The parent's Id is copied even when it is empty.
		/// </summary>
		public override void ApplyCustomDefaults(ICSContext csContext, ICSPersistenceConnectionWrappersContainer existingCSPersistenceConnectionWrappersContainer, ICSModel parentCSModel = null)
		{
			base.ApplyCustomDefaults(csContext, existingCSPersistenceConnectionWrappersContainer, parentCSModel);

			var parentCSAppProcess = parentCSModel as CSAppProcess;

			if (parentCSAppProcess == null)
			{
				throw new ArgumentNullException("parentCSModel", "The parentCSModel MUST be an object of type CSAppProcess for this class!");
			}

			this.CSAppProcessId = parentCSAppProcess.Id;
		}

		public override string GetUIListName()
		{
			return this.AppProcessStepName;
		}

		/// <summary>
		/// Unlike the other app models shown, a step supplies its own list description. That
		/// description is null if it was never set.
		/// </summary>
		public override string GetUIListDescription()
		{
			return this.AppProcessStepDescription;
		}
		#endregion

		#region Persisted

		private Guid _csAppProcessId;
		[ForeignKey]
		public Guid CSAppProcessId
		{
			get
			{
				return this._csAppProcessId;
			}
			set
			{
				SetProperty(ref this._csAppProcessId, value, "CSAppProcessId");
			}
		}

		/// <summary>
		/// Starts at 0. This class does not check step numbers for uniqueness or order within a
		/// process.
		/// </summary>
		private int _appProcessStepNo;
		public int AppProcessStepNo
		{
			get
			{
				return this._appProcessStepNo;
			}
			set
			{
				SetProperty(ref this._appProcessStepNo, value, "AppProcessStepNo");
			}
		}

		private string _appProcessStepName;
		public string AppProcessStepName
		{
			get
			{
				return this._appProcessStepName;
			}
			set
			{
				SetProperty(ref this._appProcessStepName, value, "AppProcessStepName");
			}
		}


		private string _appProcessStepDescription;
		public string AppProcessStepDescription
		{
			get
			{
				return this._appProcessStepDescription;
			}
			set
			{
				SetProperty(ref this._appProcessStepDescription, value, "AppProcessStepDescription");
			}
		}
		#endregion

		#region Non-Persisted

		#endregion
	}
}
