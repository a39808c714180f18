using System;

namespace Cello.FxAPI
{
	/// <summary>
	/// The log of the payment processing API calls.
	/// </summary>
	public static class APILog
	{
		/// <summary>
		/// The entries logged since startTime. The caller disposes it.
		/// </summary>
		public static DataObject GetLogTail(DateTime startTime)
		{
			DataObject data = new DataObject();
			data.AddParameter("@StartTime", startTime);
			data.Open("APILog_ListSince");
			return data;
		}
	}

	/// <summary>
	/// What the provider answered for each payment of a trade.
	/// </summary>
	public class APIMessage
	{
		public class Message
		{
			public decimal ExchangeRate { get; set; }
			public string Reference { get; set; }
		}
	}
}
