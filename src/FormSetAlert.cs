// Shell until the alerts' issue fills it.
using System.Collections.Generic;
using System.Windows.Forms;

namespace LetsNumViewer
{
    public class FormSetAlert : Form
    {
        public AplSet.AlertSet Alert;
        public FormSetAlert(List<string> names, AplSet.AlertSet alert) { Alert = alert; }
    }
}
