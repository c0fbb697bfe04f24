/*
 * Starts the whole app through the Telefone host in a chosen culture, replays a person's commands,
 * and checks the screens the host reports as text. Liga sets the culture before the app starts, so
 * every string the app shows follows it. Each test then reads Tela for the rendered lines or Topo
 * for the page type. Test parallelization is turned off for the assembly.
 */
using System.Globalization;
using AndroidHost;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CamisaChelsea.Tests;

/// <summary>Each test starts the app as the phone does and uses it as a person would.</summary>
public class TelasTests
{
    /// <summary>
    /// Receives what the host reports besides the screen, such as alerts and unknown commands.
    /// xUnit builds a new instance for each test, so it starts empty every time.
    /// </summary>
    readonly StringWriter saida = new();

    Telefone Liga(string cultura, params string[] comandos)
    {
        // Set before the app starts so that it picks its texts from this culture; the fr-FR row
        // below expects the Portuguese texts.
        CultureInfo.CurrentCulture = new CultureInfo(cultura);
        var telefone = new Telefone(saida);
        telefone.Liga();
        // Executa drains the queued work before it returns, so each command sees the screen the
        // earlier ones led to.
        foreach (var comando in comandos)
            telefone.Executa(comando);
        return telefone;
    }

    [Theory]
    [InlineData("en-US", "Create personalized wallpapers with your name and number on the Chelsea jersey!", "Classic Models")]
    [InlineData("es-ES", "¡Creá fondos de pantalla personalizados con tu nombre y número en la camiseta de Chelsea!", "Modelos Clássicos")]
    [InlineData("fr-FR", "Crie papéis de parede personalizados com seu nome e número na camisa do Chelsea!", "Modelos Clássicos")]
    public void PrimeiraTelaFalaALinguaDoTelefone(string cultura, string descricao, string classicos)
    {
        var tela = Liga(cultura).Tela();

        Assert.StartsWith("=== MainPage ===", tela);
        Assert.Contains($"label \"{descricao}\"", tela);
        Assert.Contains($"button \"{classicos}\"", tela);
    }

    [Fact]
    public void TemporadaAtualAbreSeuMenuEVolta()
    {
        var telefone = Liga("en-US", "tap 2023/2024");

        var menu = telefone.Tela();
        Assert.StartsWith("=== Menu ===", menu);
        Assert.Contains("picker \"Champions League\"", menu);
        // Only the start of this button's line is checked, so its text and border colors are not
        // constrained here.
        Assert.Contains("button \"Home\" background #2E47A8", menu);
        Assert.Contains("button \"Away\" background #000000 text #FFFFFF border #FFFFFF", menu);
        Assert.Contains("button \"Third\" background #B7D8CD text #000000 border #000000", menu);

        telefone.Executa("tap Back");
        // Back pops Menu, and Topo then walks the navigation stack down to the MainPage beneath
        // it.
        Assert.IsType<MainPage>(telefone.Topo);
    }

    [Fact]
    public void ModelosClassicosAbremSuasTemporadasEVoltam()
    {
        var telefone = Liga("es-ES", "tap Modelos Clássicos");

        var classicos = telefone.Tela();
        Assert.StartsWith("=== Classicos ===", classicos);
        foreach (var temporada in new[] { "2013/2014", "2011/2012", "2004/2005", "1990/1991" })
            Assert.Contains($"button \"{temporada}\"", classicos);

        telefone.Executa("tap 1990/1991");
        var menu = telefone.Tela();
        // Unlike the current season's menu, the 1990/1991 menu shows no competition picker.
        Assert.DoesNotContain("picker", menu);
        Assert.Contains("button \"Visitante\" background #FFFFFF text #000000 border #BA1414", menu);
        Assert.Contains("button \"Tercera\" background #FFFFFF text #000000 border #000000", menu);

        // Two Volver taps unwind two pages: first Menu back to Classicos, then Classicos back to
        // MainPage.
        telefone.Executa("tap Volver");
        Assert.IsType<Classicos>(telefone.Topo);
        telefone.Executa("tap Volver");
        Assert.IsType<MainPage>(telefone.Topo);
    }

    /// <summary>
    /// Each row gives a path to a kit as commands joined by '|', then the expected background line,
    /// then the name and number colors with their fonts and sizes. The background is a plain color
    /// for one kit and an image file for the others.
    /// </summary>
    [Theory]
    [InlineData("tap 2022/2023|choose Premiere League|tap Third", "background #C8B99C", "#000000 font PL2024 30", "#000000 font PL2024 350")]
    [InlineData("tap Classic Models|tap 2013/2014|tap Home", "background image home14.png", "#FFFFFF font PLLion 30", "#FFFFFF font PLLion 350")]
    [InlineData("tap Classic Models|tap 1990/1991|tap Away", "background image away90.png", "#000000 font Chelsea90 40", "#000000 font Chelsea90 370")]
    public void CamisaTemAsCoresEALetraDaTemporada(string comandos, string fundo, string nome, string numero)
    {
        var tela = Liga("en-US", comandos.Split('|')).Tela();

        // The "\n" on both sides pins the background to the line right after the page title.
        Assert.StartsWith($"=== Camisa ===\n{fundo}\n", tela);
        // Entries are counted in the order Telefone finds them: 1 is the name and 2 is the number,
        // and the number is drawn much larger.
        Assert.Contains($"entry 1 \"PUT YOUR NAME HERE\" {nome}", tela);
        Assert.Contains($"entry 2 \"10\" {numero}", tela);
    }

    [Fact]
    public void LetraDaCamisaEAEscolhidaNoMenu()
    {
        var telefone = Liga("en-US", "tap 2024/2025", "tap Home");
        Assert.Contains("entry 2 \"10\" #FFFFFF font Chelsea24 350", telefone.Tela());

        telefone.Executa("tap Back");
        // Same kit reached twice: the menu's default choice gives Chelsea24, and choosing Premiere
        // League switches the number font to PL2024.
        telefone.Executa("choose Premiere League");
        telefone.Executa("tap Home");
        Assert.Contains("entry 2 \"10\" #FFFFFF font PL2024 350", telefone.Tela());
    }

    [Fact]
    public void SalvarMostraOPapelDeParedeENaoAvisaSucessoSemSalvar()
    {
        // Entries are filled by their shown number before Guardar; the es-ES culture gives the
        // Spanish button names.
        var telefone = Liga("es-ES", "tap 2024/2025", "tap Local", "type 1 FERNANDO", "type 2 9", "tap Guardar");

        var tela = telefone.Tela();
        Assert.Contains("label \"FERNANDO\"", tela);
        Assert.Contains("label \"9\"", tela);
        // After saving, the typed text shows as labels, every entry and Guardar are hidden, and
        // only Compartir and Volver remain.
        Assert.DoesNotContain("entry", tela);
        Assert.DoesNotContain("button \"Guardar\"", tela);
        Assert.Contains("button \"Compartir\"", tela);
        Assert.Contains("button \"Volver\"", tela);
        // Alerts are written to saida by the host, and this text must not appear there after
        // Guardar.
        Assert.DoesNotContain("Sucesss", saida.ToString());
    }

    [Fact]
    public void CompartilharVoltaAEdicaoComONomePadrao()
    {
        var telefone = Liga("pt-BR", "tap 2021/2022", "tap Terceira", "type 1 JORGE", "type 2 5", "tap Salvar", "tap Compartilhar");

        var tela = telefone.Tela();
        // Sharing returns to editing with the default name and number rather than the typed JORGE
        // and 5.
        Assert.Contains("entry 1 \"DIGITE SEU NOME AQUI\"", tela);
        Assert.Contains("entry 2 \"10\"", tela);
        Assert.Contains("button \"Salvar\"", tela);
        Assert.DoesNotContain("button \"Compartilhar\"", tela);
    }

    [Fact]
    public void VoltarDaCamisaVoltaAoMenu()
    {
        var telefone = Liga("en-US", "tap 2020/2021", "tap Away", "tap Back");

        // Back on Camisa pops one page only, landing on Menu.
        Assert.IsType<Menu>(telefone.Topo);
    }
}
