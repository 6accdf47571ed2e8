using System;
using System.Windows.Forms;

namespace Ber
{
    /// <summary>
    /// Shows the wait cursor while it lives; Dispose brings back the earlier cursor.
    /// </summary>
    public class HourGlass : IDisposable
    {
        private readonly Cursor elozoKurzor;

        public HourGlass()
        {
            elozoKurzor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
        }

        public void Dispose()
        {
            Cursor.Current = elozoKurzor;
        }
    }
}
