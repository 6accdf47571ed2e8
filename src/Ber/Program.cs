/*
 * Sets up basic log4net logging, then runs the employee payroll form until it closes.
 */
using System;
using System.Windows.Forms;

namespace Ber
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            log4net.Config.BasicConfigurator.Configure();
            Application.Run(new SzamfejtesAlkalmazottForm());
        }
    }
}
