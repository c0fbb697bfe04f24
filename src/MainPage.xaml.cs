/*
 * Sets up the start page: the constructor derives a two-letter language code from the current
 * thread's culture and translates the description label and classics button into English, Spanish
 * or, by default, Portuguese. Each season button and the classics button loads an interstitial ad,
 * pushes a Menu page for that year or a Classicos page, and then shows the ad. The code is kept in
 * idioma and passed to every pushed page, so TraduzTela has to run before any click.
 */
namespace CamisaChelsea;

public partial class MainPage : ContentPage
{
    private string? idioma;

    public MainPage()
    {
        InitializeComponent();
        TraduzTela();
    }

    private void TraduzTela()
    {
        // Takes the first two letters of the culture name in upper case, so "en-US" gives "EN" and
        // "pt-BR" gives "PT", which falls to the Portuguese branch.
        idioma = Thread.CurrentThread.CurrentCulture.ToString().ToUpper().Substring(0, 2);

          if (idioma == "EN")
        {
            lbl_descricao.Text = $"Create personalized wallpapers with your name and number on the Chelsea jersey!";
            btnClassicos.Text = $"Classic Models";
        }
        else if (idioma == "ES")
        {
            lbl_descricao.Text = $"¡Creá fondos de pantalla personalizados con tu nombre y número en la camiseta de Chelsea!";
            btnClassicos.Text = $"Modelos Clássicos";
        }
        else
        {
            lbl_descricao.Text = $"Crie papéis de parede personalizados com seu nome e número na camisa do Chelsea!";
            btnClassicos.Text = $"Modelos Clássicos";
        }
    }

    /// <summary>
    /// Keeps LoadInterstitial to a single call per MainPage instance, however many buttons are
    /// clicked.
    /// </summary>
    private bool anuncioCarregado = false;
    /* Carrega 1o anúncio */
    private void CarregaAnuncio()
    {
        if (!anuncioCarregado)
        {
            Plugin.MauiMTAdmob.CrossMauiMTAdmob.Current.LoadInterstitial("INTERSTITIAL_AD_UNIT_ID");
            anuncioCarregado = true;
        }
    }

    /* Ao apertar o botão carrega o anúncio, mostra a temporada e mostra o anúncio */
    private async void btn2024_Clicked(object sender, EventArgs e)
    {
        CarregaAnuncio();
        // ShowInterstitial only runs after the push finishes, so the ad is shown once the new page
        // is on the navigation stack.
        await Navigation.PushAsync(new Menu(2024, idioma));
        Plugin.MauiMTAdmob.CrossMauiMTAdmob.Current.ShowInterstitial(); // Mostra anúncio
    }   

    private async void btn2023_Clicked(object sender, EventArgs e)
    {
        CarregaAnuncio();
        await Navigation.PushAsync(new Menu(2023, idioma));
        Plugin.MauiMTAdmob.CrossMauiMTAdmob.Current.ShowInterstitial(); // Mostra anúncio
    }   

    private async void btn2022_Clicked(object sender, EventArgs e)
    {
        CarregaAnuncio();
        await Navigation.PushAsync(new Menu(2022, idioma));
        Plugin.MauiMTAdmob.CrossMauiMTAdmob.Current.ShowInterstitial(); // Mostra anúncio
    }

    private async void btn2021_Clicked(object sender, EventArgs e)
    {
        CarregaAnuncio();
        await Navigation.PushAsync(new Menu(2021, idioma));
        Plugin.MauiMTAdmob.CrossMauiMTAdmob.Current.ShowInterstitial(); // Mostra anúncio
    }       

    private async void btn2020_Clicked(object sender, EventArgs e)
    {
        CarregaAnuncio();
        await Navigation.PushAsync(new Menu(2020, idioma));
        Plugin.MauiMTAdmob.CrossMauiMTAdmob.Current.ShowInterstitial(); // Mostra anúncio
    }

    private async void btnClassicos_Clicked(object sender, EventArgs e)
    {
        CarregaAnuncio();
        await Navigation.PushAsync(new Classicos(idioma));
        Plugin.MauiMTAdmob.CrossMauiMTAdmob.Current.ShowInterstitial(); // Mostra anúncio
    }
  
}
