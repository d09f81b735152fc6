// Shell until the users' issue fills it.
using System.Windows.Forms;

namespace LetsNumViewer
{
    public class FormUserList : Form
    {
    }
}
