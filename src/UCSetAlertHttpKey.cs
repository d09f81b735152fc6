// Shell until the alerts' issue fills it.
using System;
using System.Windows.Forms;

namespace LetsNumViewer
{
    public class UCSetAlertHttpKey : UserControl
    {
        public int Idx;
        public new (string, string)? Tag;
        public Action<int, string, string> TextChangedAction;
        public Action<int> DelClickedAction;
        public void SetText(string key, string value) { }
        public void SetFocusKey() { }
        public void AddValueText(string text) { }
    }
}
