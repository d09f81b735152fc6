// Shell until the event store's issue fills it.
using System.Drawing;
using System.Windows.Forms;

namespace LetsNumViewer
{
    public class FormEditNum : Form
    {
        public NumberInfo Info;
        public FormEditNum(NumberInfo num, Bitmap snapshot, Bitmap plate) { }
    }
}
