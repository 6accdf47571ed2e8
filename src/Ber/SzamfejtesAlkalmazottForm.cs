/*
 * Part of a form class built on SzamfejtesAlapForm that adds a shared logger and a parameterless
 * delegate type for close-event handlers.
 */
using Ber;
using log4net;
using System.Reflection;
using System.Windows.Forms;
using System.Data.Entity;
using System.Xml.Serialization;
using System.Timers;

namespace Ber
{
    public partial class SzamfejtesAlkalmazottForm : SzamfejtesAlapForm
    {
        /// <summary>
        /// Static, so one logger serves every instance; its name comes from the declaring type
        /// found by reflection, so entries are labelled with this class.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// A számfejtés bezárásakor bekövetkező esemény eseménykezelő.
        /// </summary>
        public delegate void SzamfejtesBezarEventHandler();

    }
}
