namespace Ber
{
    /// <summary>
    /// One payroll row of a period (month).
    /// </summary>
    public class SZAMFEJT
    {
        public int IDOSZAK { get; set; }
        public bool AKTUALIS { get; set; }
        public bool HOKOZI { get; set; }
    }
}
