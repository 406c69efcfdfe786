/*
 * Holds a login outcome as a settable authenticated flag plus an explanatory message.
 */
namespace talretra.cs.core.net.Models.Helper
{
	public class Cs2FALoginResult
	{
		#region Public Properties
		public bool IsAuthenticated
        {
            get; set;
        }

		public string AuthenticationMessage
        {
            get; set;
        }
        #endregion
	}
}
