using Microsoft.Extensions.Logging;
using Plugin.MauiMTAdmob;
#if ANDROID
using CamisaChelsea.Platforms.Android;
#endif
using Microsoft.Extensions.DependencyInjection;

namespace CamisaChelsea;

public static class MauiProgram
{
    public static MauiApp CreateMauiApp()
    {
        var builder = MauiApp.CreateBuilder();
        builder
            .UseMauiApp<App>()
            .UseMauiMTAdmob()
            .ConfigureFonts(fonts =>
            {
                fonts.AddFont("OpenSans-Regular.ttf", "OpenSansRegular");
                fonts.AddFont("OpenSans-Semibold.ttf", "OpenSansSemibold");
                fonts.AddFont("Chelsea90.otf", "Chelsea90");
                fonts.AddFont("Chelsea24.ttf", "Chelsea24");
                fonts.AddFont("PremierLeagueLionNumbers.ttf", "PLLion");
                fonts.AddFont("PremierLeague07-17.ttf", "PL2007");
                fonts.AddFont("PremierLeague2024.ttf", "PL2024");
            });

#if ANDROID
        // Registre a implementação concreta da interface
        builder.Services.AddSingleton<IScreenshotService, ScreenshotService>();
#endif

        return builder.Build();
    }
}
