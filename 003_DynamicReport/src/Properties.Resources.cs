// Stands in for DynamicReport's Properties/Resources.resx, which the first commit lacks: the toolbar,
// button and tree images that the forms name, each a plain 16x16 image.
using System.Collections.Generic;
using System.Drawing;

namespace DynamicReport.Properties
{
    /// <summary>
    /// Hands out one bitmap per name. Every property below calls Image with its own name, so
    /// reading the same property twice returns the same Bitmap object rather than a new one.
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// The cache shared by all properties, keyed by the exact, case-sensitive name string.
        /// Entries are never removed, so each bitmap lives as long as the process. A caller must
        /// not dispose a returned image, because later readers receive that same object.
        /// </summary>
        private static readonly Dictionary<string, Bitmap> images = new Dictionary<string, Bitmap>();

        /// <summary>
        /// Builds a blank 16x16 bitmap on the first request for a name and stores it. Every later
        /// request for that name returns the stored instance.
        /// </summary>
        private static Bitmap Image(string name)
        {
            Bitmap image;
            // For example, the first read of save misses here, creates a bitmap and caches it. The
            // second read of save finds it and skips creation.
            if (!images.TryGetValue(name, out image))
            {
                image = new Bitmap(16, 16);
                images[name] = image;
            }
            return image;
        }

        /// <summary>
        /// Each property passes its own name as the key, so a property and its key string must stay
        /// spelled alike. Two properties given the same key would share one bitmap.
        /// </summary>
        internal static Bitmap _checked { get { return Image("_checked"); } }
        internal static Bitmap a27 { get { return Image("a27"); } }
        internal static Bitmap a37 { get { return Image("a37"); } }
        internal static Bitmap a39 { get { return Image("a39"); } }
        internal static Bitmap Add { get { return Image("Add"); } }
        internal static Bitmap backup { get { return Image("backup"); } }
        internal static Bitmap Baocao { get { return Image("Baocao"); } }
        internal static Bitmap button_edit { get { return Image("button_edit"); } }
        internal static Bitmap button_forward { get { return Image("button_forward"); } }
        internal static Bitmap calendarBlue { get { return Image("calendarBlue"); } }
        internal static Bitmap cancel1 { get { return Image("cancel1"); } }
        internal static Bitmap Cascade { get { return Image("Cascade"); } }
        internal static Bitmap Conference { get { return Image("Conference"); } }
        internal static Bitmap config { get { return Image("config"); } }
        internal static Bitmap Dangnhap { get { return Image("Dangnhap"); } }
        internal static Bitmap Dangxuat { get { return Image("Dangxuat"); } }
        internal static Bitmap Danhmuc { get { return Image("Danhmuc"); } }
        internal static Bitmap document { get { return Image("document"); } }
        internal static Bitmap Edit { get { return Image("Edit"); } }
        internal static Bitmap edit2 { get { return Image("edit2"); } }
        internal static Bitmap excel { get { return Image("excel"); } }
        internal static Bitmap Exit { get { return Image("Exit"); } }
        internal static Bitmap Folder2 { get { return Image("Folder2"); } }
        internal static Bitmap header { get { return Image("header"); } }
        internal static Bitmap HoadonNhap { get { return Image("HoadonNhap"); } }
        internal static Bitmap hoso { get { return Image("hoso"); } }
        internal static Bitmap ico_quicksearch { get { return Image("ico_quicksearch"); } }
        internal static Bitmap icon_acrobat { get { return Image("icon_acrobat"); } }
        internal static Bitmap icon_register { get { return Image("icon_register"); } }
        internal static Bitmap moveto { get { return Image("moveto"); } }
        internal static Bitmap nguoixanh { get { return Image("nguoixanh"); } }
        internal static Bitmap planer1 { get { return Image("planer1"); } }
        internal static Bitmap polls { get { return Image("polls"); } }
        internal static Bitmap print { get { return Image("print"); } }
        internal static Bitmap printpreview { get { return Image("printpreview"); } }
        internal static Bitmap save { get { return Image("save"); } }
        internal static Bitmap Security { get { return Image("Security"); } }
        internal static Bitmap view { get { return Image("view"); } }
        internal static Bitmap wmaximize { get { return Image("wmaximize"); } }
        internal static Bitmap word1 { get { return Image("word1"); } }
        internal static Bitmap xoa1 { get { return Image("xoa1"); } }
    }
}
