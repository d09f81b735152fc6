// Shell until the alerts' issue fills it.
using System;
using System.Drawing;

namespace LetsNumViewer
{
    public partial class FormMain
    {
        internal void FireGateAlerts(EventLog.LogInfo info, Bitmap snapshot) { }
        internal void CheckLongStayAlerts(DateTime now) { }
    }
}
