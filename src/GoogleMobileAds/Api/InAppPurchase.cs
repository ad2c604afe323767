namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents the resolution of an in-app purchase.
    /// </summary>
    public enum PurchaseResolutionType
    {
        /// <summary>
        /// Dictates that the purchase was unsuccessful.
        /// </summary>
        Failure,

        /// <summary>
        /// Dictates that the purchase was successful and proper action
        /// should be taken to provide the user with its purchase.
        /// </summary>
        Success,

        /// <summary>
        /// Dictates that the purchase was cancelled and no action should be taken.
        /// </summary>
        Cancelled,

        /// <summary>
        /// Dictated when the product requested is invalid.
        /// </summary>
        InvalidProduct
    }

    /// <summary>
    /// The InAppPurchase callback interface.
    /// </summary>
    public interface IInAppPurchaseResult
    {
        /// <summary>
        /// Gets the ProductID of the incoming purchase request.
        /// </summary>
        string ProductId { get; }

        /// <summary>
        /// Flag that all in app purchase activity is completed.
        /// </summary>
        void FinishPurchase();
    }
}
