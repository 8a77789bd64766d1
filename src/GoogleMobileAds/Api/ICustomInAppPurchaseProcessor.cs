namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Interface for developer implement In App Purchases.
    /// </summary>
    public interface ICustomInAppPurchaseProcessor
    {
        /// <summary>
        /// Called when an InAppPurchase is initiated.
        /// </summary>
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }
}
