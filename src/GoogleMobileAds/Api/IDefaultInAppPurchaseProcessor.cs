/*
 * Callbacks for default purchase handling: vet a SKU, handle finished results, supply a key.
 */
namespace GoogleMobileAds.Api
{
    public interface IDefaultInAppPurchaseProcessor
    {
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);
        bool IsValidPurchase(string sku);

        string AndroidPublicKey{get;}
    }
}
