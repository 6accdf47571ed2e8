namespace Ber
{
    /// <summary>
    /// The payroll of employees (Szamfejtes.Tipus.Alkalmazott).
    /// </summary>
    public class SzamfejtesAlkalmazott : Szamfejtes
    {
    }
}
