namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Outcome passed to RecordResolution after the developer has tried to process a purchase.
    /// </summary>
    public enum PurchaseResolutionType
    {
        /// <summary>
        /// Failure is the first member, so a default PurchaseResolutionType value reads as Failure.
        /// </summary>
        Failure,
        Success,
        Cancelled,
        InvalidProduct
    };

    /// <summary>
    /// Interface for developer implemented in app purchases.
    /// </summary>
    public interface ICustomInAppPurchase
    {
        /// <summary>
        /// Gets the product identifier for this item.
        /// </summary>
        /// <value>The product identifier.</value>
        string ProductId { get; }

        /// <summary>
        /// Record the resolution type for this purchase, called by the developer
        /// after attempting to process the purchase.
        /// </summary>
        /// <param name="resolution">Resolution to the purchase attempt.</param>
        void RecordResolution(PurchaseResolutionType resolution);
    }
}
