// Stand-in for the Plugin.MauiMTAdmob ad plugin, which NuGet does not serve here: it shows no
// ads. It holds only the members that the app calls; an interstitial it shows is one line on
// standard output.
namespace Plugin.MauiMTAdmob
{
    public class CrossMauiMTAdmob
    {
        public static CrossMauiMTAdmob Current { get; } = new();

        string? adUnit;

        public void LoadInterstitial(string adUnitId) => adUnit = adUnitId;

        public void ShowInterstitial()
        {
            if (adUnit != null)
                Console.WriteLine($"[interstitial ad: {adUnit}]");
        }
    }

    public static class MauiMTAdmobExtensions
    {
        public static MauiAppBuilder UseMauiMTAdmob(this MauiAppBuilder builder) => builder;
    }
}

namespace Plugin.MauiMTAdmob.Controls
{
    public class MTAdView : View
    {
        public string? AdsId { get; set; }
    }
}
