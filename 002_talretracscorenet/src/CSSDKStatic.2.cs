/*
 * Holds a process-wide SDK flag that can be set only once. A second assignment throws
 * BreakoutException. Reads are unrestricted and return false until the flag is set.
 */
using talretra.cs.core.net.Attributes;
using talretra.cs.core.net.Interfaces;

namespace talretra.cs.core.net
{
	public static class CSSDKStatic
	{
		private static bool _isSDK;
		public static bool IsSDK
		{
			get
			{
				return _isSDK;
			}
			set
			{
				if (_isSDKSet == false)
				{
					_isSDK = value;
					_isSDKSet = true;
				}
				else
				{
					throw new Exceptions.BreakoutException("Cannot set IsSDK as it has already been called");
				}
			}

		}
		private static bool _isSDKSet;
	}
}
