using Ber;
using log4net;
using System.Reflection;
using System.Windows.Forms;
using System.Data.Entity;
using Lorlevia.Admin;
using Lorlevia.Filkom;
using Lorlevia.Admin.Funkciok;
using Lorlevia.Admin.NAV;
using Ber.NAV65;
using Lorlevia.Defaults.Util;
using Lorlevia.Filkom.NAV;
using System.Xml.Serialization;
using Lorlevia.Filkom.NAV65;
using Ber.Filkom;
using System.Timers;

namespace Ber
{
    public partial class SzamfejtesAlkalmazottForm : SzamfejtesAlapForm
    {
        /// <summary>
        /// GetCurrentMethod().DeclaringType resolves to this form class, so log output is named
        /// after it; static means every open instance of the window writes through this one logger.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// A számfejtés bezárásakor bekövetkező esemény eseménykezelő.
        /// </summary>
        public delegate void SzamfejtesBezarEventHandler();

    }
}
