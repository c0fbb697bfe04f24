/*
 * Shows one season's kit menu: it labels the home, away, third and back buttons in the given
 * language, colours the away and third buttons for that year, and opens a Camisa page for the
 * tapped kit. The constructor stores year and language before montaTela reads them. The picker
 * handler keeps the font field current, and each kit click reads it. All three kit handlers pass
 * the same year, language and font and differ only in kit type.
 */
using CamisaChelsea.Resources;

namespace CamisaChelsea;

public partial class Menu : ContentPage
{
    int year;
    string language;
    /// <summary>
    /// Text of the picker's selected item; the picker handler overwrites it and the kit click
    /// handlers pass it on.
    /// </summary>
    string font;

    public Menu(int ano, string idioma)
    {
        InitializeComponent();
        // Both fields must be set before montaTela runs, because it reads them to pick labels and
        // colours.
        year = ano;
        language = idioma;
        // Starts from the picker's shown choice: setting SelectedIndex to the index it already has
        // raises no SelectedIndexChanged. For seasons up to 2019 the picker is hidden, and their
        // kit pages ignore the font.
        font = PickerFont.SelectedItem.ToString();

        // Only seasons after 2019 show the font picker: 2020 shows it, 2019 hides it.
        if (year > 2019)
        {
            PickerFont.IsVisible = true;
            PickerFont.SelectedIndex = 0;
        }
        else
            PickerFont.IsVisible = false;

        // Called last, once year and language are stored and the picker's visibility and index are
        // set.
        montaTela();

    }

    /// <summary>
    /// Labels come from language and colours from year; the home button, and any year without a
    /// case such as 2019, keep the colours set in the markup.
    /// </summary>
    void montaTela() {

        // Matching is exact and case-sensitive, so any code besides "EN" or "ES", including "en"
        // or null, gets the Portuguese labels.
        if (language == "EN")
        {
            btnHome.Text = "Home";
            btnAway.Text = "Away";
            btnThird.Text = "Third";
            BotaoVoltar.Text = "Back";
        }
        else if(language == "ES")
        {
            btnHome.Text = "Local";
            btnAway.Text = "Visitante";
            btnThird.Text = "Tercera";
            BotaoVoltar.Text = "Volver";
        }
        else
        {
            btnHome.Text = "Tradicional";
            btnAway.Text = "Visitante";
            btnThird.Text = "Terceira";
            BotaoVoltar.Text = "Voltar";
        }

        // Only the away and third buttons are restyled, each with background, border and text
        // colour; with no default branch, unlisted years change nothing.
        switch(year)
        {
            case 2024:
                btnAway.BackgroundColor = Color.FromArgb("#EEDCD0");
                btnAway.BorderColor = Color.FromArgb("#2037a9");
                btnAway.TextColor = Color.FromArgb("#2037a9");

                btnThird.BackgroundColor = Color.FromArgb("#000");
                btnThird.BorderColor = Color.FromArgb("#fff");
                btnThird.TextColor = Color.FromArgb("#fff");
                break;

            case 2023:
                btnAway.BackgroundColor = Color.FromArgb("#000");
                btnAway.BorderColor = Color.FromArgb("#fff");
                btnAway.TextColor = Color.FromArgb("#fff");

                btnThird.BackgroundColor = Color.FromArgb("#B7D8CD");
                btnThird.BorderColor = Color.FromArgb("#000");
                btnThird.TextColor = Color.FromArgb("#000");
                break;

            case 2022:
                btnAway.BackgroundColor = Color.FromArgb("#fff");
                btnAway.BorderColor = Color.FromArgb("#247F91");
                btnAway.TextColor = Color.FromArgb("#247F91");

                btnThird.BackgroundColor = Color.FromArgb("#C8B99C");
                btnThird.BorderColor = Color.FromArgb("#000");
                btnThird.TextColor = Color.FromArgb("#000");
                break;

            case 2021:
                btnAway.BackgroundColor = Color.FromArgb("#F5EE7C");
                btnAway.BorderColor = Color.FromArgb("#000");
                btnAway.TextColor = Color.FromArgb("#000");

                btnThird.BackgroundColor = Color.FromArgb("#404E57");
                btnThird.BorderColor = Color.FromArgb("#fff");
                btnThird.TextColor = Color.FromArgb("#fff");
                break;

            case 2020:
                btnAway.BackgroundColor = Color.FromArgb("#A0C0E7"); 
                btnAway.BorderColor = Color.FromArgb("#142954");
                btnAway.TextColor = Color.FromArgb("#142954");

                btnThird.BackgroundColor = Color.FromArgb("#FC5870");
                btnThird.BorderColor = Color.FromArgb("#fff");
                btnThird.TextColor = Color.FromArgb("#fff");
                break;

            case 2004:
                btnAway.BackgroundColor = Color.FromArgb("#000");
                btnAway.BorderColor = Color.FromArgb("#fff");
                btnAway.TextColor = Color.FromArgb("#fff");

                btnThird.BackgroundColor = Color.FromArgb("#fff");
                btnThird.BorderColor = Color.FromArgb("#0854CE");
                btnThird.TextColor = Color.FromArgb("#000");

                break;

            case 1990:
                btnAway.BackgroundColor = Color.FromArgb("#fff");
                btnAway.BorderColor = Color.FromArgb("#BA1414");
                btnAway.TextColor = Color.FromArgb("#000");

                btnThird.BackgroundColor = Color.FromArgb("#fff");
                btnThird.BorderColor = Color.FromArgb("#000");
                btnThird.TextColor = Color.FromArgb("#000");

                break;

            case 2014:
                btnAway.BackgroundColor = Color.FromArgb("#F1E147");
                btnAway.BorderColor = Color.FromArgb("#021837");
                btnAway.TextColor = Color.FromArgb("#021837");

                btnThird.BackgroundColor = Color.FromArgb("#0b1d1f");
                btnThird.BorderColor = Color.FromArgb("#1A97B7");
                btnThird.TextColor = Color.FromArgb("#fff");

                break;

            case 2011:
                btnAway.BackgroundColor = Color.FromArgb("#000");
                btnAway.BorderColor = Color.FromArgb("#fff");
                btnAway.TextColor = Color.FromArgb("#fff");

                btnThird.BackgroundColor = Color.FromArgb("#fff");
                btnThird.BorderColor = Color.FromArgb("#000");
                btnThird.TextColor = Color.FromArgb("#000");

                break;
        }
    }

    /// <summary>
    /// Each kit button builds a new Camisa page with its TipoCamisa value cast to int and pushes it
    /// onto the navigation stack.
    /// </summary>
    private async void btnHome_Clicked(object sender, EventArgs e)
    {
        // The font is read at click time, so a later picker change reaches the next page.
        await Navigation.PushAsync(new Camisa(year, language, (int)TipoCamisa.Titular, font));
    }

    private async void btnAway_Clicked(object sender, EventArgs e)
    {
        await Navigation.PushAsync(new Camisa(year, language, (int)TipoCamisa.Away, font));
    }

    private async void btnThird_Clicked(object sender, EventArgs e)
    {
        await Navigation.PushAsync(new Camisa(year, language, (int)TipoCamisa.Third, font));
    }

    private async void BotaoVoltar_Clicked(object sender, EventArgs e)
    {
        // Removes this page from the navigation stack, returning to the page that pushed it.
        await Navigation.PopAsync();
    }

    private void PickerFont_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Runs for user choices and for a constructor change of SelectedIndex to a different
        // index, storing the selected item's text as the font.
        font = PickerFont.SelectedItem.ToString();
    }
}
