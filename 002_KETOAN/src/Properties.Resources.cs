// Stands in for KETOAN's Properties/Resources.resx, which the first commit lacks: the toolbar and
// button images that the forms name, each a plain 16x16 image.
using System.Collections.Generic;
using System.Drawing;

namespace KETOAN.Properties
{
    internal class Resources
    {
        /// <summary>
        /// Keyed by the property name, so each property returns the same Bitmap object on every
        /// read.
        /// </summary>
        private static readonly Dictionary<string, Bitmap> images = new Dictionary<string, Bitmap>();

        /// <summary>
        /// Creates a blank 16x16 bitmap the first time a name is asked for, stores it, and returns
        /// that stored instance on every later call.
        /// </summary>
        private static Bitmap Image(string name)
        {
            Bitmap image;
            if (!images.TryGetValue(name, out image))
            {
                image = new Bitmap(16, 16);
                images[name] = image;
            }
            return image;
        }

        /// <summary>
        /// Each property passes its own distinct name as the key, so no two properties share a
        /// bitmap.
        /// </summary>
        internal static Bitmap a53 { get { return Image("a53"); } }
        internal static Bitmap cancel { get { return Image("cancel"); } }
        internal static Bitmap Cascade { get { return Image("Cascade"); } }
        internal static Bitmap closeButton { get { return Image("closeButton"); } }
        internal static Bitmap delete { get { return Image("delete"); } }
        internal static Bitmap excel { get { return Image("excel"); } }
        internal static Bitmap Exit { get { return Image("Exit"); } }
        internal static Bitmap folder { get { return Image("folder"); } }
        internal static Bitmap ico_quicksearch { get { return Image("ico_quicksearch"); } }
        internal static Bitmap loader { get { return Image("loader"); } }
        internal static Bitmap OpenedFolder { get { return Image("OpenedFolder"); } }
        internal static Bitmap print { get { return Image("print"); } }
        internal static Bitmap printpreview { get { return Image("printpreview"); } }
        internal static Bitmap save { get { return Image("save"); } }

        // The VAT-list templates of frmExportThueToExcel, embedded from 002_KETOAN/Resources.
        internal static byte[] Bangkebanra { get { return File("Bangkebanra.xls"); } }
        internal static byte[] Bangkemuavao { get { return File("Bangkemuavao.xls"); } }

        /// <summary>
        /// Returns a new byte array on every call, unlike the bitmaps, which are kept and reused.
        /// </summary>
        private static byte[] File(string name)
        {
            // The resource name is the namespace prefix plus the file name, so "Bangkebanra.xls"
            // becomes KETOAN.Resources.Bangkebanra.xls. GetManifestResourceStream returns null
            // when no resource has that name, and CopyTo then throws.
            using (System.IO.Stream s = typeof(Resources).Assembly.GetManifestResourceStream("KETOAN.Resources." + name))
            using (System.IO.MemoryStream m = new System.IO.MemoryStream())
            {
                // The whole stream is copied into memory, so both streams can be closed before the
                // bytes are returned.
                s.CopyTo(m);
                return m.ToArray();
            }
        }
    }
}
