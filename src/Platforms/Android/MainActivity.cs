/*
 * Android launcher activity that starts the MAUI app, then initialises the ad plugin and the
 * Mobile Ads SDK and puts its window in fullscreen.
 */
using Android.App;
using Android.Content.PM;
using Android.Gms.Ads;
using Android.OS;
using Android.Views;
using Android.Widget;
using Plugin.MauiMTAdmob;

namespace CamisaChelsea;

[Activity(Theme = "@style/Maui.SplashTheme", MainLauncher = true, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation | ConfigChanges.UiMode | ConfigChanges.ScreenLayout | ConfigChanges.SmallestScreenSize | ConfigChanges.Density, LaunchMode = LaunchMode.SingleTop)]
public class MainActivity : MauiAppCompatActivity
{
    protected override void OnCreate(Bundle? savedInstanceState)
    {
        base.OnCreate(savedInstanceState);
        CrossMauiMTAdmob.Current.Init(this, "ca-app-pub-XXXXXXXXXXXXXXXX~XXXXXXXXXX");
        MobileAds.Initialize(this);
        // Adding Fullscreen and clearing ForceNotFullscreen hides the status bar for this window.
        Window.AddFlags(WindowManagerFlags.Fullscreen);
        Window.ClearFlags(WindowManagerFlags.ForceNotFullscreen);


    }
}
