using Plugin.MauiMTAdmob;
using CamisaChelsea.Resources;
using Microsoft.Maui.Storage;
using System.Threading.Tasks;
using Microsoft.Maui.ApplicationModel;


namespace CamisaChelsea;

public partial class Camisa : ContentPage
{

    private readonly IScreenshotService _screenshotService;
    private int year;
    private string idioma;
    private int tipoCamisa;
    private string defaultname;
    private string sucessMessage;
    private string font;
    public Camisa(int ano, string language, int tipo, string? vFont = null)
	{
        InitializeComponent();
         year = ano;
         idioma = language;
         tipoCamisa = tipo;    
        font = vFont;

        CrossMauiMTAdmob.Current.LoadInterstitial("YOUR_INTERSTITIAL_AD_UNIT_ID");
        #if ANDROID || IOS
        _screenshotService = MauiApplication.Current.Services.GetService<IScreenshotService>();
        #endif
        
        AjustaCores();        
        AjustaFontes();
        TraduzTela();
    }


    private async void Btn_Share_Clicked(object sender, EventArgs e)
	{
        
       PreparaPrint();
        #if WINDOWS
            await DisplayAlert("Info", "You're using Windows, so you can just print screen, this function is only for your mobile device, ok?", "OK");
            await Navigation.PopAsync();
        #endif
        #if ANDROID || IOS
        if (_screenshotService != null)
        {
            try
            {
                byte[] imageData = await _screenshotService.CaptureScreenshotAsync();
                string tempFilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "temp_image.jpg");
                File.WriteAllBytes(tempFilePath, imageData);

                // Share the image
                await _screenshotService.ShareImage(tempFilePath, "image/jpeg");
                File.Delete(tempFilePath);
            }
            catch
            {
                await DisplayAlert("Error", "Ih Rapaz... something went wrong, restart your device and try again", "OK");
                Application.Current.MainPage = new Menu(year, idioma);
            }
        }
        #endif
        ResetaTela();
    }

    private async void Btn_Save_Clicked(object sender, EventArgs e)
	{
        PreparaPrint();
        #if WINDOWS
            await DisplayAlert("Info", "You're using Windows, so you can just print screen, this function is only for your mobile device, ok?", "OK");
            await Navigation.PopAsync();
        #endif
             // Esperar um pouco para garantir que as alterações fossem aplicadas
        await Task.Delay(10);
        bool salvo = false;
        #if ANDROID || IOS
            if (await RequestStoragePermissions())
            {
                byte[] imageData = await _screenshotService.CaptureScreenshotAsync();
                string fileName = $"screenshot_{DateTime.Now:yyyyMMdd_HHmmss}.jpg";
                await _screenshotService.SaveImageToGallery(imageData, fileName);
                salvo = true;
            }
        #endif
        Btn_Share.IsVisible = true;
        Btn_Voltar.IsVisible = true;
        admob.IsVisible = true;
        if (salvo)
            await DisplayAlert("Sucesss", sucessMessage, "OK");
        CrossMauiMTAdmob.Current.ShowInterstitial();
    }

    private async void Btn_Voltar_Clicked(object sender, EventArgs e)
    {
        
        await Navigation.PopAsync();
    }

    private async Task<bool> RequestStoragePermissions()
    {
        var status = await Permissions.CheckStatusAsync<Permissions.StorageWrite>();
        if (status != PermissionStatus.Granted)
        {
            status = await Permissions.RequestAsync<Permissions.StorageWrite>();
        }

        return status == PermissionStatus.Granted;
    }

    private void AjustaFontes(){
        #region Num fonts
        Entry_nro.FontSize = 350;
        Label_nro.FontSize = 350;
        #endregion
        #region nameFonts
        Entry_name.FontSize = 30;
        Label_name.FontSize = 30;
        #endregion
        #region Mudanças nas Fonts
        switch(year){    
            case 2024:
                if(font != null){
                    if(font == "Premiere League"){
                        Entry_name.FontFamily = "PL2024";
                        Label_name.FontFamily = "PL2024";
                        Entry_nro.FontFamily = "PL2024";
                        Label_nro.FontFamily = "PL2024";
                        break;
                    } 
                }  
                Entry_name.FontFamily = "Chelsea24";
                Label_name.FontFamily = "Chelsea24";
                Entry_nro.FontFamily = "Chelsea24";
                Label_nro.FontFamily = "Chelsea24";
                break; 
            case 2023:
                if(font != null){
                    if(font == "Premiere League"){
                        Entry_name.FontFamily = "PL2024";
                        Label_name.FontFamily = "PL2024";
                        Entry_nro.FontFamily = "PL2024";
                        Label_nro.FontFamily = "PL2024";
                        break;
                    } 
                }  
                Entry_name.FontFamily = "Chelsea24";
                Label_name.FontFamily = "Chelsea24";
                Entry_nro.FontFamily = "Chelsea24";
                Label_nro.FontFamily = "Chelsea24";
                break;            
            case 2022:
                if(font != null){
                    if(font == "Premiere League"){
                        Entry_name.FontFamily = "PL2024";
                        Label_name.FontFamily = "PL2024";
                        Entry_nro.FontFamily = "PL2024";
                        Label_nro.FontFamily = "PL2024";
                        break;
                    } 
                }  
                Entry_name.FontFamily = "Chelsea24";
                Label_name.FontFamily = "Chelsea24";
                Entry_nro.FontFamily = "Chelsea24";
                Label_nro.FontFamily = "Chelsea24";
                break;  
            case 2021:
                if(font != null){
                    if(font == "Premiere League"){
                        Entry_name.FontFamily = "PL2024";
                        Label_name.FontFamily = "PL2024";
                        Entry_nro.FontFamily = "PL2024";
                        Label_nro.FontFamily = "PL2024";
                        break;
                    } 
                }  
                Entry_name.FontFamily = "Chelsea24";
                Label_name.FontFamily = "Chelsea24";
                Entry_nro.FontFamily = "Chelsea24";
                Label_nro.FontFamily = "Chelsea24";
                break;   
            case 2020:
                if(font != null){
                    if(font == "Premiere League"){
                        Entry_name.FontFamily = "PL2024";
                        Label_name.FontFamily = "PL2024";
                        Entry_nro.FontFamily = "PL2024";
                        Label_nro.FontFamily = "PL2024";
                        break;
                    } 
                }  
                Entry_name.FontFamily = "Chelsea24";
                Label_name.FontFamily = "Chelsea24";
                Entry_nro.FontFamily = "Chelsea24";
                Label_nro.FontFamily = "Chelsea24";
                break;
            case 2014:
                Entry_name.FontFamily = "PLLion";
                Label_name.FontFamily = "PLLion";
                Entry_nro.FontFamily = "PLLion";
                Label_nro.FontFamily = "PLLion";
                break;  
            case 2011:
                Entry_name.FontFamily = "PLLion";
                Label_name.FontFamily = "PLLion";
                Entry_nro.FontFamily = "PLLion";
                Label_nro.FontFamily = "PLLion";
                break; 
            case 2006:
                Entry_name.FontFamily = "PLLion";
                Label_name.FontFamily = "PLLion";
                Entry_nro.FontFamily = "PLLion";
                Label_nro.FontFamily = "PLLion";
                break; 
            case 2004:
                Entry_name.FontFamily = "PLLion";
                Label_name.FontFamily = "PLLion";
                Entry_nro.FontFamily = "PLLion";
                Label_nro.FontFamily = "PLLion";
                break;
            case 2015:
            case 2016:
            case 2017:
            case 2018:
            case 2019:
                break;
            case 1990:
                Entry_nro.FontSize = 370;
                Label_nro.FontSize = 370;
                Entry_name.FontSize = 40;
                Label_name.FontSize = 40;
                Entry_name.FontFamily = "Chelsea90";
                Label_name.FontFamily = "Chelsea90";
                Entry_nro.FontFamily = "Chelsea90";
                Label_nro.FontFamily = "Chelsea90";
                break;
        }
        #endregion
    }

    private void AjustaCores()
    {

        switch(year){
        case 2024:
        switch(tipoCamisa)
            {
              case (int)TipoCamisa.Titular:
                BackgroundColor = Color.FromArgb("#2037a9");
                Entry_name.TextColor = Color.FromArgb("#fff");
                Label_name.TextColor = Color.FromArgb("#fff");
                Entry_nro.TextColor = Color.FromArgb("#fff");
                Label_nro.TextColor = Color.FromArgb("#fff");
                break;
              case (int)TipoCamisa.Away:
                BackgroundColor = Color.FromArgb("#EEDCD0");
                Entry_name.TextColor = Color.FromArgb("#2037a9");
                Label_name.TextColor = Color.FromArgb("#2037a9");
                Entry_nro.TextColor = Color.FromArgb("#2037a9");
                Label_nro.TextColor = Color.FromArgb("#2037a9");
                break;
                case (int)TipoCamisa.Third:
                BackgroundImageSource = "third24.png";
                Entry_name.TextColor = Color.FromArgb("#fff");
                Label_name.TextColor = Color.FromArgb("#fff");
                Entry_nro.TextColor = Color.FromArgb("#fff");
                Label_nro.TextColor = Color.FromArgb("#fff");
                break;
            }
            break;
        case 2023:
        switch(tipoCamisa)
            {
              case (int)TipoCamisa.Titular:
                BackgroundColor = Color.FromArgb("#2741B0");
                Entry_name.TextColor = Color.FromArgb("#fff");
                Label_name.TextColor = Color.FromArgb("#fff");
                Entry_nro.TextColor = Color.FromArgb("#fff");
                Label_nro.TextColor = Color.FromArgb("#fff");
                break;
              case (int)TipoCamisa.Away:
                BackgroundImageSource = "home23.png";
                Entry_name.TextColor = Color.FromArgb("#fff");
                Label_name.TextColor = Color.FromArgb("#fff");
                Entry_nro.TextColor = Color.FromArgb("#fff");
                Label_nro.TextColor = Color.FromArgb("#fff");
                break;
                case (int)TipoCamisa.Third:
                BackgroundColor = Color.FromArgb("#B7D8CD");
                Entry_name.TextColor = Color.FromArgb("#000");
                Label_name.TextColor = Color.FromArgb("#000");
                Entry_nro.TextColor = Color.FromArgb("#000");
                Label_nro.TextColor = Color.FromArgb("#000");
                break;
            }
            break;
        case 2022:
        switch(tipoCamisa)
            {
              case (int)TipoCamisa.Titular:
                BackgroundColor = Color.FromArgb("#075CC9");
                Entry_name.TextColor = Color.FromArgb("#fff");
                Label_name.TextColor = Color.FromArgb("#fff");
                Entry_nro.TextColor = Color.FromArgb("#fff");
                Label_nro.TextColor = Color.FromArgb("#fff");
                break;
              case (int)TipoCamisa.Away:
                BackgroundImageSource = "away22.png";
                Label_name.TextColor = Color.FromArgb("#313759");
                Entry_nro.TextColor = Color.FromArgb("#313759");
                Entry_name.TextColor = Color.FromArgb("#313759");
                Label_nro.TextColor = Color.FromArgb("#313759");
                break;
                case (int)TipoCamisa.Third:
                BackgroundColor = Color.FromArgb("#C8B99C");
                Entry_name.TextColor = Color.FromArgb("#000");
                Label_name.TextColor = Color.FromArgb("#000");
                Entry_nro.TextColor = Color.FromArgb("#000");
                Label_nro.TextColor = Color.FromArgb("#000");
                break;
            }
            break;
        case 2021:
        switch(tipoCamisa)
            {
              case (int)TipoCamisa.Titular:
                BackgroundImageSource = "home21.png";
                Entry_name.TextColor = Color.FromArgb("#fff");
                Label_name.TextColor = Color.FromArgb("#fff");
                Entry_nro.TextColor = Color.FromArgb("#fff");
                Label_nro.TextColor = Color.FromArgb("#fff");
                break;
              case (int)TipoCamisa.Away:
                BackgroundColor = Color.FromArgb("#F5EE7C");
                Entry_name.TextColor = Color.FromArgb("#000");
                Label_name.TextColor = Color.FromArgb("#000");
                Entry_nro.TextColor = Color.FromArgb("#000");
                Label_nro.TextColor = Color.FromArgb("#000");
                break;
                case (int)TipoCamisa.Third:
                BackgroundImageSource = "third21.png";
                Entry_name.TextColor = Color.FromArgb("#fff");
                Label_name.TextColor = Color.FromArgb("#fff");
                Entry_nro.TextColor = Color.FromArgb("#fff");
                Label_nro.TextColor = Color.FromArgb("#fff");
                break;
            }
            break;
        case 2020:
         switch(tipoCamisa)
            {
              case (int)TipoCamisa.Titular:
                BackgroundImageSource = "home20.png";
                Entry_name.TextColor = Color.FromArgb("#fff");
                Label_name.TextColor = Color.FromArgb("#fff");
                Entry_nro.TextColor = Color.FromArgb("#fff");
                Label_nro.TextColor = Color.FromArgb("#fff");
                break;
              case (int)TipoCamisa.Away:
                BackgroundColor = Color.FromArgb("#A0C0E7");
                Entry_name.TextColor = Color.FromArgb("#142954");
                Label_name.TextColor = Color.FromArgb("#142954");
                Entry_nro.TextColor = Color.FromArgb("#142954");
                Label_nro.TextColor = Color.FromArgb("#142954");
                break;
                case (int)TipoCamisa.Third:
                BackgroundColor = Color.FromArgb("#FC5870");
                Entry_name.TextColor = Color.FromArgb("#fff");
                Label_name.TextColor = Color.FromArgb("#fff");
                Entry_nro.TextColor = Color.FromArgb("#fff");
                Label_nro.TextColor = Color.FromArgb("#fff");
                break;
            }
            break;
        case 2014:
        switch(tipoCamisa)
            {
              case (int)TipoCamisa.Titular:
                BackgroundImageSource = "home14.png";
                Entry_name.TextColor = Color.FromArgb("#fff");
                Label_name.TextColor = Color.FromArgb("#fff");
                Entry_nro.TextColor = Color.FromArgb("#fff");
                Label_nro.TextColor = Color.FromArgb("#fff");
                break;
              case (int)TipoCamisa.Away:
                BackgroundColor = Color.FromArgb("#F1E147");
                Entry_name.TextColor = Color.FromArgb("#021837");
                Label_name.TextColor = Color.FromArgb("#021837");
                Entry_nro.TextColor = Color.FromArgb("#021837");
                Label_nro.TextColor = Color.FromArgb("#021837");
                break;
                case (int)TipoCamisa.Third:
                BackgroundImageSource = "away14.png";
                Entry_name.TextColor = Color.FromArgb("#fff");
                Label_name.TextColor = Color.FromArgb("#fff");
                Entry_nro.TextColor = Color.FromArgb("#fff");
                Label_nro.TextColor = Color.FromArgb("#fff");
                break;
            }
            break;
        case 2011:
        switch(tipoCamisa)
            {
              case (int)TipoCamisa.Titular:
                BackgroundColor = Color.FromArgb("#3D68BE");
                Entry_name.TextColor = Color.FromArgb("#fff");
                Label_name.TextColor = Color.FromArgb("#fff");
                Entry_nro.TextColor = Color.FromArgb("#fff");
                Label_nro.TextColor = Color.FromArgb("#fff");
                break;
              case (int)TipoCamisa.Away:
                BackgroundColor = Color.FromArgb("#000");
                Entry_name.TextColor = Color.FromArgb("#fff");
                Label_name.TextColor = Color.FromArgb("#fff");
                Entry_nro.TextColor = Color.FromArgb("#fff");
                Label_nro.TextColor = Color.FromArgb("#fff");
                break;
                case (int)TipoCamisa.Third:
                BackgroundColor = Color.FromArgb("#fff");
                Entry_name.TextColor = Color.FromArgb("#000");
                Label_name.TextColor = Color.FromArgb("#000");
                Entry_nro.TextColor = Color.FromArgb("#000");
                Label_nro.TextColor = Color.FromArgb("#000");
                break;
            }
            break;
        case 2004:
         switch(tipoCamisa)
            {
              case (int)TipoCamisa.Titular:
                BackgroundColor = Color.FromArgb("#0854CE");
                Entry_name.TextColor = Color.FromArgb("#fff");
                Label_name.TextColor = Color.FromArgb("#fff");
                Entry_nro.TextColor = Color.FromArgb("#fff");
                Label_nro.TextColor = Color.FromArgb("#fff");
                break;
              case (int)TipoCamisa.Away:
                BackgroundColor = Color.FromArgb("#000");
                Entry_name.TextColor = Color.FromArgb("#fff");
                Label_name.TextColor = Color.FromArgb("#fff");
                Entry_nro.TextColor = Color.FromArgb("#fff");
                Label_nro.TextColor = Color.FromArgb("#fff");
                break;
                case (int)TipoCamisa.Third:
                BackgroundImageSource = "third04.png";
                Entry_name.TextColor = Color.FromArgb("#000");
                Label_name.TextColor = Color.FromArgb("#000");
                Entry_nro.TextColor = Color.FromArgb("#000");
                Label_nro.TextColor = Color.FromArgb("#000");
                break;
            }
            break;

        case 1990:
         switch(tipoCamisa)
            {
              case (int)TipoCamisa.Titular:
                BackgroundColor = Color.FromArgb("#0854CE");
                Entry_name.TextColor = Color.FromArgb("#fff");
                Label_name.TextColor = Color.FromArgb("#fff");
                Entry_nro.TextColor = Color.FromArgb("#fff");
                Label_nro.TextColor = Color.FromArgb("#fff");
                break;
              case (int)TipoCamisa.Away:
                BackgroundImageSource = "away90.png";
                Entry_name.TextColor = Color.FromArgb("#000");
                Label_name.TextColor = Color.FromArgb("#000");
                Entry_nro.TextColor = Color.FromArgb("#000");
                Label_nro.TextColor = Color.FromArgb("#000");
                break;
                case (int)TipoCamisa.Third:
                BackgroundColor = Color.FromArgb("#fff");
                Entry_name.TextColor = Color.FromArgb("#000");
                Label_name.TextColor = Color.FromArgb("#000");
                Entry_nro.TextColor = Color.FromArgb("#000");
                Label_nro.TextColor = Color.FromArgb("#000");
                break;
            }
            break;
        }
       
        
    }

    private void PreparaPrint(){
        Entry_nro.IsVisible = false;
        Entry_name.IsVisible = false;        
        Label_name.IsVisible = true;
        Label_nro.IsVisible = true;
        Label_name.Text = Entry_name.Text;
        Label_nro.Text = Entry_nro.Text;
        admob.IsVisible = false;
        Btn_Save.IsVisible = false;
        Btn_Share.IsVisible = false;
        Btn_Voltar.IsVisible = false;
    }

    private void ResetaTela(){
        
        Entry_nro.IsVisible = true;
        Entry_name.IsVisible = true;        
        Label_name.IsVisible = false;
        Label_nro.IsVisible = false;
        Entry_name.Text = defaultname;
        Entry_nro.Text = "10";
        admob.IsVisible = true;
        Btn_Save.IsVisible = true;
        Btn_Share.IsVisible = false;
        Btn_Voltar.IsVisible = true;
    }

    private void InverterOrdem(){

            StackModerno.Children.Remove(Entry_name);
            StackModerno.Children.Remove(Label_name);
            StackModerno.Children.Remove(Entry_nro);
            StackModerno.Children.Remove(Label_nro);
            StackModerno.Children.Add(Entry_nro);
            StackModerno.Children.Add(Label_nro);
            StackModerno.Children.Add(Entry_name);
            StackModerno.Children.Add(Label_name);
        
    }

    private void TraduzTela(){
        if(idioma == "EN"){
            Btn_Save.Text = "Save"; 
            Btn_Share.Text = "Share";
            Btn_Voltar.Text = "Back";
            defaultname = "PUT YOUR NAME HERE";
            sucessMessage = "Wallpaper saved to gallery successfully.";
        }else if(idioma == "ES"){
            Btn_Save.Text = "Guardar"; 
            Btn_Share.Text = "Compartir";
            Btn_Voltar.Text = "Volver";
            defaultname = "INTRODUZCA SU NOMBRE AQUI";
            sucessMessage = "Fondo de pantalla guardado en la galería con éxito.";
        }else{
            Btn_Save.Text = "Salvar"; 
            Btn_Share.Text = "Compartilhar";
            Btn_Voltar.Text = "Voltar";
            defaultname = "DIGITE SEU NOME AQUI";
            sucessMessage = "Fundo de tela salvo na galeria com sucesso.";
        }
        Entry_name.Text = defaultname;
    }
}
