// Stand-in for the AdMob plug-in, not the real one: there is no ad network, so it writes what it would show.
using System;

namespace admob
{
    public enum AdSize { SmartBanner }
    public enum AdPosition { TOP_CENTER, BOTTOM_CENTER }

    public class Admob
    {
        static readonly Admob tek = new();
        bool hazir;
        public static Admob Instance() => tek;
        /// <summary>
        /// Loading is ready at once here; a real interstitial first loads over the network.
        /// </summary>
        public void initAdmob(string appId, string bannerId) => Console.WriteLine("AdMob: baslatildi " + appId);
        public void setTesting(bool testing) { }
        public void loadInterstitial() => hazir = true;
        public bool isInterstitialReady() => hazir;
        public void showInterstitial()
        {
            hazir = false;
            Console.WriteLine("AdMob: gecis reklami gosterildi");
        }
        public void showBannerRelative(AdSize size, AdPosition position, int marginY, string instanceName) =>
            Console.WriteLine($"AdMob: banner {size} {position}");
        public void removeAllBanner() => Console.WriteLine("AdMob: bannerlar kaldirildi");
    }
}
