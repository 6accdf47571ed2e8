namespace Ber
{
    /// <summary>
    /// One entry of a finished payroll's table; entries of the same EGYEBAZ belong together.
    /// </summary>
    public class SZEJUT
    {
        public int ID { get; set; }
        public int EGYEBAZ { get; set; }
    }
}
