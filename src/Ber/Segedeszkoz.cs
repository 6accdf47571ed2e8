using System;

namespace Ber
{
    public static class Segedeszkoz
    {
        /// <summary>
        /// A date that no expiry reaches, for a missing one.
        /// </summary>
        public static readonly DateTime TavoliJovo = new DateTime(9999, 12, 31);
    }
}
