namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Interface for InAppPurchaseResult, result for a completed InAppPurchase
    /// request. This interface is available across both DefaultProcessor and
    /// CustomProcessor.
    /// </summary>
    public interface IInAppPurchaseResult
    {
        /// <summary>
        /// Gets the product identifier for completed purchase.
        /// </summary>
        /// <value>The product identifier.</value>
        string ProductId { get; }

        /// <summary>
        /// Finishs completed purchase and tells Play Store to consume this item.
        /// </summary>
        void FinishPurchase();
    }
}
