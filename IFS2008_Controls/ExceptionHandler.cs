// Stands in for the program's error handler (WELTADOR.ExceptionHandler), missing from the first commit.
using System;
using System.Diagnostics;
using IFS2008_Controls;

namespace WELTADOR
{
    /// <summary>
    /// Where the forms hand their caught errors: Process tells the user through alert,
    /// ProcessNotShowMessage only writes the error to the trace.
    /// </summary>
    public static class ExceptionHandler
    {
        public static void Process(Exception ex)
        {
            ProcessNotShowMessage(ex);
            alert.showDialog(ex.Message, alertStyle.Error);
        }

        public static void ProcessNotShowMessage(Exception ex)
        {
            Trace.WriteLine(DateTime.Now.ToString("s") + " " + ex);
        }
    }
}
