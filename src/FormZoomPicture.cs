/*
 * Shows an image in a fixed 1600x900 window, scaled to fit by the picture box's zoom mode, and
 * closes on any key press or mouse click.
 */
using System.Drawing;
using System.Windows.Forms;

namespace LetsNumViewer {
    public partial class FormZoomPicture : Form {
        public FormZoomPicture(Image image, bool num = false) {
            InitializeComponent();
            if (num) {
                // Halves the client area, e.g. to 800x450.
                ClientSize = new Size(ClientSize.Width / 2, ClientSize.Height / 2);
            }
            // Lets the form receive key presses before the picture box does, so any key closes it.
            KeyPreview = true;
            PictureBoxMain.Image = image;
        }

        private void FormZoomPicture_KeyDown(object sender, KeyEventArgs e) {
            Close();
        }

        private void PictureBoxMain_MouseDown(object sender, MouseEventArgs e) {
            Close();
        }
    }
}
