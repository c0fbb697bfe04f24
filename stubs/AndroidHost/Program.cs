// Start command of the stand-in for the phone (see Telefone): shows the first screen, then runs
// one command a line from standard input and shows the screen after each, to the end of input.
using AndroidHost;

var telefone = new Telefone(Console.Out);
telefone.Liga();
Console.Write(telefone.Tela());

string? linha;
while ((linha = Console.ReadLine()) != null)
{
    if (string.IsNullOrWhiteSpace(linha))
        continue;
    Console.WriteLine($"> {linha}");
    telefone.Executa(linha);
    Console.Write(telefone.Tela());
}
