// Stand-in for Microsoft.Reporting.WinForms.ReportViewer (the WinForms report control): holds a
// LocalReport; it shows nothing on screen, the callers only render through it. It is a
// Component, not a Control: under mono a Control cannot even be constructed without an X
// display, and no caller puts the viewer on a form.
using System.ComponentModel;

namespace Microsoft.Reporting.WinForms
{
    public enum ProcessingMode
    {
        Local,
        Remote
    }

    public class ReportViewer : Component
    {
        public ReportViewer()
        {
            LocalReport = new LocalReport();
        }

        public ProcessingMode ProcessingMode { get; set; }

        public LocalReport LocalReport { get; private set; }

        /// <summary>Checks that the report can be processed with what is bound to it.</summary>
        public void RefreshReport()
        {
            if (ProcessingMode == ProcessingMode.Local && !string.IsNullOrEmpty(LocalReport.ReportPath))
            {
                LocalReport.Refresh();
            }
        }

        public void Reset()
        {
            LocalReport = new LocalReport();
        }
    }
}
