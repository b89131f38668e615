// Stand-in for the Polymer ad SDK (UPSDK), an ad service that is not rebuilt: it shows no ads, and
// its callbacks are static delegate fields that the game sets and the host raises as the SDK would.
using System;

namespace Polymer
{
    public class PolyBaseApi
    {
    }

    public class UPSDK : PolyBaseApi
    {
        public static Action<bool, string> UPSDKInitFinishedCallback;
        public static Action<string, string> UPRewardDidOpenCallback;
        public static Action<string, string> UPRewardDidClickCallback;
        public static Action<string, string> UPRewardDidCloseCallback;
        public static Action<string, string> UPRewardDidGivenCallback;
        public static Action<string, string> UPRewardDidAbandonCallback;
        public static Action<string, string> UPInterstitialDidShowCallback;
        public static Action<string, string> UPInterstitialDidCloseCallback;
        public static Action<string, string> UPInterstitialDidClickCallback;
        public static Action<string, string> UPBannerDidShowCallback;
        public static Action<string, string> UPBannerDidClickCallback;
        public static Action<string, string> UPBannerDidRemoveCallback;
    }
}
