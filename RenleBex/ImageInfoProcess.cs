/*
 * Static helpers that work on a list of ImageInfo pages. ApplySilim paints every erase region in
 * Ayarlar.dt onto a copy of a bitmap and hands the copy back through the ref parameter. The other
 * helpers find or set the current page through the isCurrentPage flag. Lookups stop at the first
 * flagged entry. Page numbers are 1-based and indices are 0-based.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

namespace RenleBex
{
    class ImageInfoProcess
    {
        /// <summary>
        /// Each row gives its position and size as percentages of the bitmap, plus an RGB colour.
        /// On a 2000 pixel wide bitmap, left 10 and width 25 become a rectangle 200 pixels from the
        /// left edge and 500 pixels wide. A null or empty table leaves the bitmap untouched.
        /// </summary>
        public static void ApplySilim(ref Bitmap bitmap)
        {
            if (Ayarlar.dt == null || (Ayarlar.dt != null && Ayarlar.dt.Count == 0))
                return;

            Bitmap resized = new Bitmap(bitmap.Width, bitmap.Height);
            try
            {


                using (Graphics g2 = Graphics.FromImage(resized))
                {
                    // The source is copied first so that the erase rectangles are painted over the
                    // page and not onto a blank canvas.
                    g2.DrawImage(bitmap, 0, 0, resized.Width, resized.Height);

                    foreach (DataSet1.silimListesiRow p in Ayarlar.dt)
                    {
                        int left = (int)(bitmap.Width * (p.left * 0.01));
                        int width = (int)(bitmap.Width * p.width * 0.01);
                        int top = (int)(bitmap.Height * (p.top * 0.01));
                        int height = (int)(bitmap.Height * p.height * 0.01);
                        using (SolidBrush brush = new SolidBrush(Color.FromArgb(p.R, p.G, p.B)))
                            g2.FillRectangle(brush, new Rectangle(left, top, width, height));
                    }

                }

                // The original is disposed only after every region has been drawn. If an exception
                // occurs, the copy is disposed instead and the caller keeps the original bitmap.
                bitmap.Dispose();
                bitmap = resized;
                GC.Collect();

            }
            catch
            {
                resized.Dispose();
            }
        }

        public static Bitmap ResimdekiBolgeyiSil(Bitmap bitmap, Rectangle rectangle)
        {
            return null;
        }

        /// <summary>
        /// Returns the 1-based page number of the first flagged entry, or 0 when none is flagged.
        /// </summary>
        public static int getCurrentPage(List<ImageInfo> ImageInfoList)
        {
            for (int z = 0; z < ImageInfoList.Count; z++)
                if (ImageInfoList[z].isCurrentPage == true)
                    return z + 1;
            return 0;
        }
        /// <summary>
        /// Same search as getCurrentPage, but returns the 0-based index, or -1 when none is
        /// flagged.
        /// </summary>
        public static int getCurrentIndex(List<ImageInfo> ImageInfoList)
        {
            for (int z = 0; z < ImageInfoList.Count; z++)
                if (ImageInfoList[z].isCurrentPage == true)
                    return z;
            return -1;
        }

        public static Image getCurrentImage(List<ImageInfo> ImageInfoList)
        {
            for (int z = 0; z < ImageInfoList.Count; z++)
                if (ImageInfoList[z].isCurrentPage == true)
                    return ImageInfoList[z].image;
            return null;
        }

        /// <summary>
        /// Matches by reference, so only the exact Bitmap object held by an entry is found, not an
        /// equal copy.
        /// </summary>
        public static int getIndexFromImageID(List<ImageInfo> ImageInfoList,Image image)
        {
            for (int z = 0; z < ImageInfoList.Count; z++)
                if(ImageInfoList[z].image == image)
                    return z;
                
            return -1;
        }

        /// <summary>
        /// ImageInfo does not override Equals here, so this is a reference match.
        /// </summary>
        public static int getIndexFromImageInfo(List<ImageInfo> ImageInfoList,ImageInfo imageInfo)
        {
            for (int z = 0; z < ImageInfoList.Count; z++)
                if (ImageInfoList[z].Equals(imageInfo))
                    return z;

            return -1;
        }

        public static ImageInfo getCurrentImageInfo(List<ImageInfo> ImageInfoList)
        {
            for (int z = 0; z < ImageInfoList.Count; z++)
                if (ImageInfoList[z].isCurrentPage == true)
                    return ImageInfoList[z];
            return null;
        }

        /// <summary>
        /// PageNo is 1-based: in a five-page list, PageNo 3 flags index 2 and clears the rest. A
        /// number above Count changes nothing, while 0 or a negative number clears every flag.
        /// </summary>
        public static void setCurrentPage(List<ImageInfo> ImageInfoList, int PageNo)
        {
            if (PageNo > ImageInfoList.Count)
                return;

            for (int z = 0; z < ImageInfoList.Count; z++)
                if (z == PageNo - 1)
                    ImageInfoList[z].isCurrentPage = true;
                else
                    ImageInfoList[z].isCurrentPage = false;
        }

        /// <summary>
        /// An index at or beyond Count changes nothing, while a negative index clears every flag.
        /// </summary>
        public static void setCurrentIndex(List<ImageInfo> ImageInfoList, int Index)
        {
            if (Index >= ImageInfoList.Count)
                return;

            for (int z = 0; z < ImageInfoList.Count; z++)
                if (z ==  Index)
                    ImageInfoList[z].isCurrentPage = true;
                else
                    ImageInfoList[z].isCurrentPage = false;
        }
    }
}
