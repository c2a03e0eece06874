/*
 * Finds barcodes in a Bitmap by passing its pixels to the native zbar library through P/Invoke.
 * getBarcodes creates a scanner and an image, fills the image with the one-byte-per-pixel buffer
 * that getY800 builds, and scans it. It then walks the resulting symbol list into managed Symbol
 * objects holding the type, UTF-8 text and location points. The native buffer, image and scanner
 * are all released before the list is returned.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;


namespace Zalrodex
{

    public class ZBar
    {
        [DllImport("libzbar-0.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr zbar_image_scanner_create();

        [DllImport("libzbar-0.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int zbar_image_scanner_set_config(IntPtr scanner, int symbology, int config, int value);

        [DllImport("libzbar-0.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr zbar_image_create();

        [DllImport("libzbar-0.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int zbar_image_set_format(IntPtr image, ulong format);

        [DllImport("libzbar-0.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int zbar_image_set_size(IntPtr image, int width, int height);

        [DllImport("libzbar-0.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int zbar_image_set_data(IntPtr image, IntPtr data, ulong data_byte_length, IntPtr cleanup_hndlr);

        [DllImport("libzbar-0.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int zbar_image_free_data(IntPtr image);

        [DllImport("libzbar-0.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int zbar_scan_image(IntPtr scanner, IntPtr image);

        [DllImport("libzbar-0.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr zbar_image_first_symbol(IntPtr image);

        [DllImport("libzbar-0.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr zbar_symbol_next(IntPtr symbol);

        [DllImport("libzbar-0.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int zbar_symbol_get_type(IntPtr symbol);

        [DllImport("libzbar-0.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int zbar_get_symbol_name(int symbol);

        [DllImport("libzbar-0.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr zbar_symbol_get_data(IntPtr symbol);

        [DllImport("libzbar-0.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int zbar_symbol_get_data_length(IntPtr symbol);

        [DllImport("libzbar-0.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int zbar_image_destroy(IntPtr image);

        [DllImport("libzbar-0.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int zbar_symbol_get_loc_size(IntPtr symbol);

        [DllImport("libzbar-0.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int zbar_symbol_get_loc_x(IntPtr symbol, uint index);

        [DllImport("libzbar-0.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int zbar_symbol_get_loc_y(IntPtr symbol, uint index);

        [DllImport("libzbar-0.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        private static extern int zbar_image_scanner_destroy(IntPtr scanner);



        /// <summary>
        /// Returns an empty list when image creation fails or the scan finds nothing; otherwise it
        /// returns one Symbol per detected code, in the order zbar links them.
        /// </summary>
        public static List<Symbol> getBarcodes(Bitmap bmp)
        {
            IntPtr scanner = ZBar.zbar_image_scanner_create();
            List<Symbol> syms = new List<Symbol>();

            ZBar.zbar_image_scanner_set_config(scanner, 0, 0, 1);
            IntPtr image = ZBar.zbar_image_create();
            if (image == IntPtr.Zero)
                return syms;
            byte[] data = ZBar.getY800(bmp);
            IntPtr data_ptr = Marshal.AllocHGlobal(data.Length);
            Marshal.Copy(data, 0, data_ptr, data.Length);
            ZBar.zbar_image_set_format(image, 808466521); // in decimal -> Y800
            ZBar.zbar_image_set_size(image, bmp.Width, bmp.Height);
            // A null cleanup handler means zbar is given no routine to release this buffer, so
            // managed code frees it later.
            ZBar.zbar_image_set_data(image, data_ptr, (ulong)data.Length, IntPtr.Zero);
            // Only a positive result walks the symbol list; zero or a negative value leaves the
            // list empty.
            if (ZBar.zbar_scan_image(scanner, image) > 0)
            {
                for (IntPtr symbol = ZBar.zbar_image_first_symbol(image); symbol != IntPtr.Zero;
                    symbol = ZBar.zbar_symbol_next(symbol))
                {
                    var s = new Symbol();
                    s.type = ZBar.zbar_symbol_get_type(symbol);
                    // The explicit length is used to copy the bytes, so embedded zero bytes are
                    // kept before the UTF-8 decode.
                    int data_length = ZBar.zbar_symbol_get_data_length(symbol);
                    IntPtr data_point = ZBar.zbar_symbol_get_data(symbol);
                    byte[] data_bytes = new byte[data_length];
                    Marshal.Copy(data_point, data_bytes, 0, data_length);
                    s.data = Encoding.UTF8.GetString(data_bytes);

                    // The xs and ys entries at the same index form one location point, so the two
                    // arrays always have equal length. A count of zero gives two empty arrays.
                    int loc_size = ZBar.zbar_symbol_get_loc_size(symbol);
                    s.xs = new int[loc_size];
                    s.ys = new int[loc_size];
                    for (uint i = 0; i < loc_size; i++)
                    {
                        s.xs[i] = ZBar.zbar_symbol_get_loc_x(symbol, i);
                        s.ys[i] = ZBar.zbar_symbol_get_loc_y(symbol, i);
                    }
                    syms.Add(s);
                }
            }
            // Teardown runs in this order: image data, image, scanner, and finally the
            // managed-allocated buffer.
            ZBar.zbar_image_free_data(image);
            ZBar.zbar_image_destroy(image);
            ZBar.zbar_image_scanner_destroy(scanner);
            Marshal.FreeHGlobal(data_ptr);

            return syms;
        }


        /// <summary>
        /// Packs four characters with the first character in the lowest byte. For example, "ABCD"
        /// becomes 0x44434241. A character above 0xFF in the first three positions would spill into
        /// the next byte. Any length other than 4 throws.
        /// </summary>
        private uint ToFourCC(string fourCC)
        {
            if (fourCC.Length != 4)
            {
                throw new ArgumentException(
                    string.Format(System.Globalization.CultureInfo.InvariantCulture,
                        "Invalid length for FourCC(\"{0}\". Must be be 4 characters long ", fourCC),
                    "fourCC");
            }

            return (uint)fourCC[3] << 24 | (uint)fourCC[2] << 16 | (uint)fourCC[1] << 8 | fourCC[0];
        }

        /// <summary>
        /// This is the inverse of ToFourCC: each byte becomes one character, lowest byte first, so
        /// 0x44434241 gives "ABCD".
        /// </summary>
        private string FromFourCC(uint fourCC)
        {
            return new string(new char[] {
                (char)(fourCC & 0xFF),
                (char)(fourCC >> 8 & 0xFF),
                (char)(fourCC >> 16 & 0xFF),
                (char)(fourCC >> 24 & 0xFF)
            });
        }

        /// <summary>
        /// Produces a tightly packed width*height byte array from the 8-bit copy made by
        /// IAlgClass.CopyToBpp. The copy is disposed by the using block after the bits are
        /// unlocked.
        /// </summary>
        private unsafe static byte[] getY800(Bitmap originalPic)
        {
            byte[] res = null;
            using (Bitmap bmp8 = IAlgClass.CopyToBpp(originalPic, 8))
            {
                BitmapData srcData = bmp8.LockBits(new Rectangle(0, 0, bmp8.Width, bmp8.Height),
                    ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format8bppIndexed);
                res = new byte[srcData.Width * srcData.Height];
                for (int i = 0; i < srcData.Height; i++)
                {
                    // Each row starts at Scan0 plus i*Stride, because a row in the locked bitmap
                    // can be padded past Width. With width 10 and stride 12, row 1 starts 12 bytes
                    // into the source but at index 10 in res, which drops the padding.
                    byte* srcPixel = (byte*)(void*)srcData.Scan0 + i * srcData.Stride;
                    for (int j = 0; j < srcData.Width; j++)
                    {
                        res[i * srcData.Width + j] = *srcPixel;
                        srcPixel++;
                    }
                }
                bmp8.UnlockBits(srcData);
            }
            return res;
        }
    }

    /// <summary>
    /// Holds one scan result: type is zbar's raw numeric symbol type, data is the decoded text, and
    /// xs/ys are parallel coordinate arrays.
    /// </summary>
    public class Symbol
    {
        public int type;
        public string data;
        public int[] xs;
        public int[] ys;
    }

    public struct EANYCHARCODE
    {
        public byte firstChar;
        public short position;
        public byte code;
        public int left;
        public int top;
        public int right;
        public int bottom;
        public float confidence;
    }

    public struct NativeResult
    {
        public int ulClientRC;
        public int ulClientReas;
        public int HostRC;
        public int HostReas;
    }




}
