namespace Com.Google.Android.Gms.Common.Api
{
	/// <summary>Provides access to the result of a transaction.</summary>
	/// <remarks>
	/// Provides access to the result of a transaction. Transactions may be
	/// synchronous or asynchronous. If the transaction is asynchronous, the
	/// &lt;code&gt;Result&lt;/code&gt; will be delivered to a callback, or can be explicitly
	/// retrieved via a blocking call.
	/// </remarks>
	public interface Result
	{
		/// <summary>Retrieve the status of the transaction.</summary>
		/// <returns>The status of the transaction.</returns>
		Status getStatus();
	}
}
