// Shell until the main window's issue fills it.
using System.Windows.Forms;

namespace LetsNumViewer
{
    public partial class FormMain : Form
    {
    }
}
