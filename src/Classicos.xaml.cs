/*
 * Lists five past seasons; each button pushes a Menu page for that year and then shows an
 * interstitial ad. The language code from the constructor sets the back button caption and is
 * passed on to each Menu. The ad is requested once per page instance, before the first navigation.
 */
using Plugin.MauiMTAdmob;

namespace CamisaChelsea;

public partial class Classicos : ContentPage
{
    /// <summary>
    /// Set after the first load request and never reset on this page.
    /// </summary>
    private bool anuncioCarregado;
    private string idioma;

    public Classicos(string language)
    {
        InitializeComponent();

        this.idioma = language;
        MontaTela();
    }

    void MontaTela()
    {
        // Only "EN" and "ES" get their own caption; any other code, null included, gets the
        // Portuguese one.
        switch (this.idioma)
        {
            case "EN":
                BotaoVoltar.Text = "Back";
                break;

            case "ES":
                BotaoVoltar.Text = "Volver";
                break;

            default:
                BotaoVoltar.Text = "Voltar";
                break;
        }
    }

    private void CarregaAnuncio()
    {
        if(!anuncioCarregado)
        {
            CrossMauiMTAdmob.Current.LoadInterstitial("ca-app-pub-XXXXXXXXXXXXXXXX/INTERSTITIAL_AD_UNIT_ID");
            anuncioCarregado = true;
        }
    }

    private async void btn1998_Clicked(object sender, EventArgs e)
    {
        CarregaAnuncio();
        await Navigation.PushAsync(new Menu(1998, this.idioma));
        // Runs after the push completes, so the ad shows over the new Menu page.
        CrossMauiMTAdmob.Current.ShowInterstitial();
    }

    private async void BotaoVoltar_Clicked(object sender, EventArgs e)
    {
        await Navigation.PopAsync();
    }

    private async void btn2014_Clicked(object sender, EventArgs e)
    {
        CarregaAnuncio();
        await Navigation.PushAsync(new Menu(2014, this.idioma));
        CrossMauiMTAdmob.Current.ShowInterstitial();
    }

    private async void btn2011_Clicked(object sender, EventArgs e)
    {
        CarregaAnuncio();
        await Navigation.PushAsync(new Menu(2011, this.idioma));
        CrossMauiMTAdmob.Current.ShowInterstitial();
    }

    private async void btn2004_Clicked(object sender, EventArgs e)
    {
        CarregaAnuncio();
        await Navigation.PushAsync(new Menu(2004, this.idioma));
        CrossMauiMTAdmob.Current.ShowInterstitial();
    }

    private async void btn1990_Clicked(object sender, EventArgs e)
    {
        CarregaAnuncio();
        await Navigation.PushAsync(new Menu(1990, this.idioma));
        CrossMauiMTAdmob.Current.ShowInterstitial();
    }
}
