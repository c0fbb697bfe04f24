using System.Globalization;
using Microsoft.Extensions.DependencyInjection;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CamisaChelsea.Tests;

public class TelasTests
{
    [Theory]
    [InlineData("en-US", "Create personalized wallpapers with your name and number on the Chelsea jersey!", "Classic Models")]
    [InlineData("es-ES", "¡Creá fondos de pantalla personalizados con tu nombre y número en la camiseta de Chelsea!", "Modelos Clássicos")]
    [InlineData("fr-FR", "Crie papéis de parede personalizados com seu nome e número na camisa do Chelsea!", "Modelos Clássicos")]
    public void PrimeiraTelaFalaALinguaDoTelefone(string cultura, string descricao, string classicos)
    {
        CultureInfo.CurrentCulture = new CultureInfo(cultura);
        var app = (App)MauiProgram.CreateMauiApp().Services.GetRequiredService<IApplication>();

        var tela = ((NavigationPage)app.MainPage!).CurrentPage;

        var vistas = Descendentes(tela).ToList();
        Assert.IsType<MainPage>(tela);
        Assert.Contains(vistas.OfType<Label>(), l => l.Text == descricao);
        Assert.Contains(vistas.OfType<Button>(), b => b.Text == classicos);
    }

    static IEnumerable<Element> Descendentes(IVisualTreeElement elemento) =>
        elemento.GetVisualChildren().OfType<Element>().SelectMany(e => Descendentes(e).Prepend(e));
}
