using Com.Google.Android.Gms.Common.Api;

namespace Com.Google.Android.Gms.Common.Api
{
	/// <summary>An interface for monitoring results from a pending transaction.</summary>
	/// <remarks>
	/// An interface for monitoring results from a pending transaction. The
	/// callback will be delivered if a transaction is asynchronous (e.g. an
	/// &lt;code&gt;PendingResult or Batch&lt;/code&gt; request).
	/// </remarks>
	/// <seealso cref="Result">the Result interface</seealso>
	public interface ResultCallback<R> where R : Result
	{
		/// <summary>Called when a transaction completes.</summary>
		/// <remarks>
		/// Called when a transaction completes. The result of the transaction can
		/// be directly accessed by calling &lt;code&gt;getStatus()&lt;/code&gt; on
		/// &lt;code&gt;result&lt;/code&gt;
		/// </remarks>
		/// <param name="result">
		/// The &lt;code&gt;Result&lt;/code&gt; of the
		/// transaction. This will not be &lt;code&gt;null&lt;/code&gt;.
		/// </param>
		void onResult(R result);
	}
}
