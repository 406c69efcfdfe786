/*
 * Holds a message and an app deep link addressed to one user through CsUserId. Its list label is
 * the message itself. It refuses the screen-by-usage and edit actions, and defers every other
 * action to the base permission check.
 */
namespace talretra.cs.core.net.Models;
using System;
using System.Threading.Tasks;
using GalaSoft.MvvmLight.Ioc;

using talretra.cs.core.net.Exceptions;
using talretra.cs.core.net.Interfaces;
using static talretra.cs.core.net.Enums.CsEnums;
using Attributes;


public class CsUserNotification : CsModelBaseT<CsUserNotification>, ICsUserNotification
{
	/// <summary>
	/// Marked as a foreign key to the user who receives the notification.
	/// </summary>
	[ForeignKey]
	public Guid CsUserId
	{
		get { return this._csUserId; }
		set { SetProperty(ref this._csUserId, value); }
	}

	public string Message
	{
		get { return this._message; }
		set { SetProperty(ref this._message, value); }
	}

	public string AppDeepLink
	{
		get { return this._appDeepLink; }
		set { SetProperty(ref this._appDeepLink, value); }
	}

	/// <summary>
	/// ScreenByUsage, ScreenByUsagePluralised and Edit are always refused, without consulting the
	/// base class. Every other action, including those not listed, gets the base class answer.
	/// </summary>
	public override async Task<bool> IsCsActionAllowedAsync(ICsContext csContext,
		ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer,
		CsActionEnum csActionEnum,
		string overridedCsActionName, ICsConceptAspect csConceptAspect)
	{
		var toReturn = false;

		switch (csActionEnum)
		{
			case CsActionEnum.ScreenByUsage:
			case CsActionEnum.ScreenByUsagePluralised:
			case CsActionEnum.Edit:
				{
					toReturn = false;
				}
				break;
			default:
				{
					toReturn = await base.IsCsActionAllowedAsync(csContext, existingCsPersistenceConnectionWrappersContainer, csActionEnum, overridedCsActionName, csConceptAspect);
				}
				break;
		}
		return toReturn;
	}

	public override async System.Threading.Tasks.Task<string> GetUiListNameAsync(
		ICsContext csContext,
		ICsPersistenceConnectionWrappersContainer existingCsPersistenceConnectionWrappersContainer
		)
	{
		// Returns Message unchanged, so an unset message gives a null label.
		return this.Message;
	}

	#region private fields

	private Guid _csUserId;

	private string _message;

	private string _appDeepLink;

	#endregion
}
