/*
 * Workspace email record holding the sender's user id, the address text and a sent flag. Each
 * setter passes its property name to SetProperty, and lists show EmailAddresses as the label.
 */
using talretra.cs.core.net.Attributes;
using System;

namespace talretra.cs.core.net.Models
{
	public class CSWorkspaceEmail : CSWorkspaceAppModelBaseT<CSWorkspaceEmail>
	{
		private Guid _fromCSUserId;
		private string _emailAddresses;
		private bool _isSent;

		[ForeignKey]
		public Guid FromCSUserId
		{
			get
			{
				return _fromCSUserId;
			}
			set
			{
				SetProperty<Guid>(ref _fromCSUserId, value, "FromCSUserId");
			}
		}

		public string EmailAddresses
		{
			get
			{
				return _emailAddresses;
			}
			set
			{
				SetProperty<string>(ref _emailAddresses, value, "EmailAddresses");
			}
		}

		public bool IsSent
		{
			get
			{
				return _isSent;
			}
			set
			{
				SetProperty<bool>(ref _isSent, value, "IsSent");
			}
		}

		public override string GetUIListName()
		{
			return EmailAddresses;
		}
	}
}
