// Shell until the event store's issue fills it.
using System.Windows.Forms;

namespace LetsNumViewer
{
    public class UCNumber : UserControl
    {
        public NumberInfo Info;
        public void Set(NumberInfo num, NumberInfo numChanged) => Info = numChanged ?? num;
        public void Clear() => Info = null;
    }
}
