/*
 * Contract for a loaded custom-template native ad: it gives its template id and text or image
 * assets by key, and it records clicks and impressions.
 */
using System;
using System.Collections.Generic;

namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;

    public interface ICustomNativeTemplateClient
    {
        String GetTemplateId();

        byte[] GetImageByteArray( string key );

        List< String > GetAvailableAssetNames();

        String GetText( string key );

        void PerformClick( string assetName );

        void RecordImpression();
    }
}
