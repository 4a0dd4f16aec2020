using System.Collections.Generic;

namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Assets are addressed by name. GetAvailableAssetNames lists the names that the key and
    /// assetName parameters take.
    /// </summary>
    public interface ICustomNativeTemplateClient
    {
        // Returns the template id.
        string GetTemplateId();

        // Returns the image as a byte array.
        byte[] GetImageByteArray(string key);

        // Returns the list of asset names in the ad.
        List<string> GetAvailableAssetNames();

        // Returns text asset as a string.
        string GetText(string key);

        // Simulates a click action on the asset.
        void PerformClick(string assetName);

        // Tells the ad view that an impression is recorded.
        void RecordImpression();
   }
}  // namespace GoogleMobileAds.Common
