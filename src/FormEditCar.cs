// Shell until the event store's issue fills it.
using System.Drawing;
using System.Windows.Forms;

namespace LetsNumViewer
{
    public class FormEditCar : Form
    {
        public FormEditCar(NumberInfo num, Bitmap snapshot) { }
    }
}
