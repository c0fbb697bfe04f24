// Stand-in for the phone and MAUI's Android platform layer, which can't run here. It does the
// host's part only: starts the app as Android does (MauiProgram.CreateMauiApp(), the App and its
// window), gives the window and each page a plain handler so that navigation completes and alerts
// reach it, shows the top page as text, and hands the page taps, typing and picks. It draws
// nothing; every page and every answer comes from the app's own code.
using System.Collections.Concurrent;
using System.Text;
using CamisaChelsea;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Handlers;

namespace AndroidHost;

public class Telefone
{
    readonly TextWriter saida;
    readonly FilaDaTela fila = new();
    Window? janela;

    public Telefone(TextWriter saida) => this.saida = saida;

    /// <summary>The page on top, as the person sees it.</summary>
    public Page Topo
    {
        get
        {
            var pagina = janela!.Page!;
            while (pagina is NavigationPage navegacao)
                pagina = navegacao.CurrentPage;
            return pagina;
        }
    }

    public void Liga()
    {
        SynchronizationContext.SetSynchronizationContext(fila);
        var app = MauiProgram.CreateMauiApp();
        var contexto = new MauiContext(new Servicos(app.Services, Alerta));
        var aplicacao = contexto.Services.GetRequiredService<IApplication>();
        janela = (Window)aplicacao.CreateWindow(new ActivationState(contexto));
        janela.Handler = new JanelaHandler(contexto);
        janela.Page!.Handler = new PaginaHandler(contexto);
        fila.Esvazia();
    }

    /// <summary>Runs one command: "tap TEXT", "type N TEXT" (entry N as shown) or "choose ITEM".</summary>
    public void Executa(string comando)
    {
        var partes = comando.Trim().Split(' ', 2);
        var resto = partes.Length > 1 ? partes[1] : "";
        var vistas = Visiveis(Topo).ToList();
        switch (partes[0])
        {
            case "tap":
                var botao = vistas.OfType<Button>().FirstOrDefault(b => b.Text == resto);
                if (botao == null)
                    saida.WriteLine($"no button \"{resto}\" on this screen");
                else
                    botao.SendClicked();
                break;
            case "type":
                var numeroETexto = resto.Split(' ', 2);
                var entradas = vistas.OfType<Entry>().ToList();
                if (!int.TryParse(numeroETexto[0], out var n) || n < 1 || n > entradas.Count)
                    saida.WriteLine($"no entry \"{numeroETexto[0]}\" on this screen");
                else
                    entradas[n - 1].Text = numeroETexto.Length > 1 ? numeroETexto[1] : "";
                break;
            case "choose":
                var picker = vistas.OfType<Picker>().FirstOrDefault(p => p.Items.Contains(resto));
                if (picker == null)
                    saida.WriteLine($"no choice \"{resto}\" on this screen");
                else
                    picker.SelectedIndex = picker.Items.IndexOf(resto);
                break;
            default:
                saida.WriteLine($"unknown command \"{partes[0]}\" (tap, type, choose)");
                break;
        }
        fila.Esvazia();
    }

    /// <summary>The top page as text: its background, then each visible view in order.</summary>
    public string Tela()
    {
        var pagina = Topo;
        var texto = new StringBuilder($"=== {pagina.GetType().Name} ===\n");
        texto.AppendLine(pagina.BackgroundImageSource is FileImageSource imagem
            ? $"background image {imagem.File}"
            : $"background {Cor(pagina.BackgroundColor)}");
        var entrada = 0;
        foreach (var vista in Visiveis(pagina))
        {
            var linha = vista switch
            {
                Label l => $"label \"{l.Text}\" {Cor(l.TextColor)} font {l.FontFamily ?? "default"} {l.FontSize}",
                Entry e => $"entry {++entrada} \"{e.Text}\" {Cor(e.TextColor)} font {e.FontFamily ?? "default"} {e.FontSize}",
                Button b => $"button \"{b.Text}\" background {Cor(b.BackgroundColor)} text {Cor(b.TextColor)} border {Cor(b.BorderColor)}",
                Picker p => $"picker \"{p.SelectedItem}\" of {string.Join(" | ", p.Items)}",
                Image i => $"image {(i.Source as FileImageSource)?.File}",
                Plugin.MauiMTAdmob.Controls.MTAdView a => $"ad banner {a.AdsId}",
                _ => null
            };
            if (linha != null)
                texto.AppendLine(linha);
        }
        return texto.ToString();
    }

    static IEnumerable<VisualElement> Visiveis(Element elemento)
    {
        foreach (var filho in ((IVisualTreeElement)elemento).GetVisualChildren().OfType<VisualElement>())
        {
            if (!filho.IsVisible)
                continue;
            yield return filho;
            foreach (var neto in Visiveis(filho))
                yield return neto;
        }
    }

    static string Cor(Color? cor) => cor?.ToArgbHex() ?? "none";

    Task<bool> Alerta(Page pagina, AlertArguments alerta)
    {
        var botao = alerta.Accept ?? alerta.Cancel;
        saida.WriteLine($"alert \"{alerta.Title}\": {alerta.Message} [{botao}]");
        return Task.FromResult(alerta.Accept != null);
    }

    /// <summary>The app's services, plus the alert dialog that the host shows.</summary>
    class Servicos(IServiceProvider app, Func<Page, AlertArguments, Task<bool>> alerta) : IKeyedServiceProvider
    {
        public object? GetService(Type tipo) => app.GetService(tipo);

        public object? GetKeyedService(Type tipo, object? chave) =>
            Equals(chave, "Microsoft.Maui.Controls.DisplayAlert") ? alerta : ((IKeyedServiceProvider)app).GetKeyedService(tipo, chave);

        public object GetRequiredKeyedService(Type tipo, object? chave) =>
            GetKeyedService(tipo, chave) ?? throw new InvalidOperationException($"no service {tipo} for {chave}");
    }

    class JanelaHandler : ElementHandler<IWindow, object>
    {
        public JanelaHandler(IMauiContext contexto) : base(new PropertyMapper<IWindow, JanelaHandler>()) => SetMauiContext(contexto);

        protected override object CreatePlatformElement() => new();
    }

    class PaginaHandler : ViewHandler<IView, object>
    {
        static readonly CommandMapper<IView, PaginaHandler> Comandos = new() { ["RequestNavigation"] = Navega };

        public PaginaHandler(IMauiContext contexto) : base(new PropertyMapper<IView, PaginaHandler>(), Comandos) => SetMauiContext(contexto);

        protected override object CreatePlatformView() => new();

        static void Navega(PaginaHandler handler, IView navegacao, object? argumento)
        {
            var pedido = (NavigationRequest)argumento!;
            foreach (var pagina in pedido.NavigationStack)
                pagina.Handler ??= new PaginaHandler(handler.MauiContext!);
            ((IStackNavigation)navegacao).NavigationFinished(pedido.NavigationStack);
        }
    }

    /// <summary>
    /// The phone's UI thread: continuations after an await run here, one at a time, and each
    /// command waits until the handlers it started have finished.
    /// </summary>
    class FilaDaTela : SynchronizationContext
    {
        readonly BlockingCollection<(SendOrPostCallback, object?)> trabalhos = new();
        int emAndamento;

        public override void Post(SendOrPostCallback d, object? state) => trabalhos.Add((d, state));

        public override void Send(SendOrPostCallback d, object? state) => d(state);

        public override void OperationStarted() => Interlocked.Increment(ref emAndamento);

        public override void OperationCompleted() => Interlocked.Decrement(ref emAndamento);

        public void Esvazia()
        {
            while (trabalhos.TryTake(out var trabalho, Volatile.Read(ref emAndamento) > 0 ? 5000 : 0))
                trabalho.Item1(trabalho.Item2);
        }
    }
}
