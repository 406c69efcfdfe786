/*
 * Static check that an ICsModel exists and its Id is not Guid.Empty.
 */
using System;
using System.Net.WebSockets;
using talretra.cs.core.net.Interfaces;

namespace talretra.cs.core.net
{
	public class CsStatic
	{
		public static bool IsModelNotNullAndIdNotEmpty(ICsModel csModel)
		{
			return csModel != null && csModel.Id != Guid.Empty;
		}
	}
}
