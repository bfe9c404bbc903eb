// Stands in for the program's own IFS2008_Controls.DragHelper: the drag image of a tree node through the
// ImageList drag functions of comctl32. Where that library is missing (Mono), the drag goes on without its image.
using System;
using System.Runtime.InteropServices;

namespace IFS2008_Controls
{
    public class DragHelper
    {
        [DllImport("comctl32.dll", EntryPoint = "ImageList_BeginDrag")]
        private static extern bool BeginDrag(IntPtr himlTrack, int iTrack, int dxHotspot, int dyHotspot);
        [DllImport("comctl32.dll", EntryPoint = "ImageList_DragMove")]
        private static extern bool DragMove(int x, int y);
        [DllImport("comctl32.dll", EntryPoint = "ImageList_EndDrag")]
        private static extern void EndDrag();
        [DllImport("comctl32.dll", EntryPoint = "ImageList_DragEnter")]
        private static extern bool DragEnter(IntPtr hwndLock, int x, int y);
        [DllImport("comctl32.dll", EntryPoint = "ImageList_DragLeave")]
        private static extern bool DragLeave(IntPtr hwndLock);
        [DllImport("comctl32.dll", EntryPoint = "ImageList_DragShowNolock")]
        private static extern bool DragShowNolock(bool fShow);

        /// <summary>
        /// Set the first time a native call fails because comctl32 or its entry point can't be
        /// loaded; after that, every wrapper returns without calling the native function for the
        /// rest of the process.
        /// </summary>
        private static bool m_blNoNative = false;

        /// <summary>
        /// Runs f and returns its result. If the library or function can't be found, it records
        /// that and returns true, so callers see success and the drag carries on without its image.
        /// Any other exception still reaches the caller.
        /// </summary>
        private static bool call(Func<bool> f)
        {
            if (m_blNoNative) return true;
            try
            {
                return f();
            }
            catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException)
            {
                m_blNoNative = true;
                return true;
            }
        }

        /// <summary>
        /// Starts dragging image iTrack of the image list himlTrack, with the hotspot offset from
        /// the image's top-left corner. Like the other wrappers, it returns true whenever the
        /// native library is unavailable.
        /// </summary>
        public static bool ImageList_BeginDrag(IntPtr himlTrack, int iTrack, int dxHotspot, int dyHotspot)
        {
            return call(() => BeginDrag(himlTrack, iTrack, dxHotspot, dyHotspot));
        }

        public static bool ImageList_DragMove(int x, int y)
        {
            return call(() => DragMove(x, y));
        }

        public static void ImageList_EndDrag()
        {
            // EndDrag returns nothing, so the lambda returns true only to fit the Func<bool> that
            // call expects.
            call(() => { EndDrag(); return true; });
        }

        public static bool ImageList_DragEnter(IntPtr hwndLock, int x, int y)
        {
            // Locks updates to hwndLock and shows the drag image at x, y in that window's
            // coordinates.
            return call(() => DragEnter(hwndLock, x, y));
        }

        public static bool ImageList_DragLeave(IntPtr hwndLock)
        {
            return call(() => DragLeave(hwndLock));
        }

        public static bool ImageList_DragShowNolock(bool fShow)
        {
            return call(() => DragShowNolock(fShow));
        }
    }
}
