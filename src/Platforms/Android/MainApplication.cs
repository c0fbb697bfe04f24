/*
 * Android application entry point that hands building the shared MAUI app to
 * MauiProgram.CreateMauiApp.
 */
using Android.App;
using Android.Runtime;
using Plugin.MauiMTAdmob;

namespace CamisaChelsea;

[Application]
public class MainApplication : MauiApplication
{
    public MainApplication(IntPtr handle, JniHandleOwnership ownership)
        : base(handle, ownership)
    {
    }

    protected override MauiApp CreateMauiApp() => MauiProgram.CreateMauiApp();
}
