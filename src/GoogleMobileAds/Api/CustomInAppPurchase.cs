namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Defines the callback interface for custom in-app purchases.
    /// </summary>
    public interface ICustomInAppPurchaseProcessor
    {
        /// <summary>
        /// Called when an in-app purchase has been initiated.
        /// An <see cref="ICustomInAppPurchase"/> object is passed
        /// to this method where availability can be determined,
        /// additional purchase parameters can be passed for tracking,
        /// etc. After purchase resoultion has occured,
        /// <see cref="ICustomInAppPurchase.RecordResolution(PurchaseResolutionType)"/>
        /// can be invoked recording the resolution and indicating
        /// the process is complete.
        /// </summary>
        /// <param name="purchase">Purchase.</param>
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }

    /// <summary>
    /// Interface for identifying a custom in-app purchase product.
    /// </summary>
    public interface ICustomInAppPurchase
    {
        /// <summary>
        /// Gets the product id requested.
        /// </summary>
        string ProductId { get; }

        /// <summary>
        /// Records the purchase resolution which indicates the corresponding
        /// UI flow was satisfied and allows the process to be completed.
        /// </summary>
        /// <param name="resolution">Resolution.</param>
        void RecordResolution(PurchaseResolutionType resolution);
    }
}
