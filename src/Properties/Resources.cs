/*
 * The program's pictures, embedded in the assembly. num_guide is a blank placeholder: the guide
 * picture of a plate's parts is not part of the sources.
 */
using System.Drawing;

namespace LetsNumViewer.Properties
{
    internal static class Resources
    {
        /// <summary>ナンバーの各部の説明画像</summary>
        internal static Bitmap num_guide =>
            new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("LetsNumViewer.Properties.num_guide.png"));
    }
}
