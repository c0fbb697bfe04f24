namespace CamisaChelsea.Resources;

/// <summary>
/// Kit number that Menu passes to Camisa.
/// </summary>
public enum TipoCamisa
{
    Titular = 1,
    Away = 2,
    Third = 3
}
