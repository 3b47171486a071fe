/*
 * Reads a loaded custom native template ad's assets by key, and reports clicks and impressions
 * back to it.
 */
using System.Collections.Generic;

namespace GoogleMobileAds.Common
{
    public interface ICustomNativeTemplateClient
    {
        string GetTemplateId();

        byte[] GetImageByteArray(string key);

        List<string> GetAvailableAssetNames();

        string GetText(string key);
 
        void PerformClick(string assetName);
 
        void RecordImpression();
    }
}
