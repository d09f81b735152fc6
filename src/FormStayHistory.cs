// Shell until the event store's issue fills it.
using System.Collections.Generic;
using System.Windows.Forms;

namespace LetsNumViewer
{
    public class FormStayHistory : Form
    {
        public FormStayHistory(NumberInfo num, List<(EventLog.LogInfo Enter, EventLog.LogInfo Exit)> stays) { }
    }
}
