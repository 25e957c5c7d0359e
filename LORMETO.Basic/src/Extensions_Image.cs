/*
 * Extension methods that copy pixel regions of an Image into new Bitmaps: one rectangle, an even
 * split into equal strips, or a full copy whose top-left pixel colour is made transparent. Each
 * result is a new Bitmap owned by the caller, and the source image is left unchanged.
 */
using System.Drawing;
using System.Drawing.Imaging;

namespace LORMETO.Basic
{
    /// <summary>
    /// 与System.Drawing.Image相关的拓展方法。
    /// </summary>
    public static class Extensions_Image
    {
        /// <summary>
        /// 获得该图片指定区域的子图片。
        /// </summary>
        /// <param name="sourceImage">源图片。</param>
        /// <param name="x">拷贝的原点横坐标。</param>
        /// <param name="y">拷贝的原点纵坐标。</param>
        /// <param name="width">子图片的宽度。</param>
        /// <param name="height">子图片的高度。</param>
        /// <returns></returns>
        public static Image GetSubImages(this Image sourceImage, int x, int y, int width, int height)
        {
            // The result is exactly width by height pixels. Any part of the source rectangle that
            // lies outside the image stays transparent, because a new Bitmap starts out empty.
            Bitmap map = new Bitmap(width, height);
            Graphics g = Graphics.FromImage(map);
            // Locking the source serialises this draw with other code that locks the same Image
            // object, since a GDI+ image can't be read from several threads at once.
            lock (sourceImage)
            {
                g.DrawImage(sourceImage, new Rectangle(0, 0, width, height), new Rectangle(x, y, width, height), GraphicsUnit.Pixel);
            }
            g.Dispose();
            return map;
        }

        /// <summary>
        /// 将图片裁剪为指定数量的子图片。
        /// </summary>
        /// <param name="sourceImage">源图片。</param>
        /// <param name="imageNum">子图片数量。</param>
        /// <param name="isVertical">是否以竖排方式裁剪子图片，若为false则以横排方式。</param>
        /// <returns></returns>
        public static Image[] GetSubImages(this Image sourceImage, int imageNum, bool isVertical)
        {
            Bitmap[] maps = new Bitmap[imageNum];
            int width = sourceImage.Width;
            int height = sourceImage.Height;
            // Integer division drops the remainder. For example, a 100-pixel-tall image split
            // vertically into 3 gives 33-pixel strips, and the last row is never copied. An
            // imageNum of zero throws here.
            if (isVertical)
            { height = height / imageNum; }
            else
            { width = width / imageNum; }
            Graphics g;
            Rectangle source, target;
            for (int i = 0; i < imageNum; ++i)
            {
                target = new Rectangle(0, 0, width, height);
                // Strip i starts at i times the strip size and is drawn at the origin of its own
                // bitmap. For example, strip 2 of 33-pixel vertical strips starts at y=66.
                source = isVertical ? new Rectangle(0, i * height, width, height) : new Rectangle(i * width, 0, width, height);
                maps[i] = new Bitmap(width, height);
                g = Graphics.FromImage(maps[i]);
                g.DrawImage(sourceImage, target, source, GraphicsUnit.Pixel);
                g.Dispose();
            }
            return maps;
        }

        /// <summary>
        /// 移除图像背景色。
        /// </summary>
        /// <param name="image">图片。</param>
        /// <returns></returns>
        public static Image SetTransparent(this Image image)
        {
            Bitmap map = new Bitmap(image);
            // The colour at (0,0) is treated as the background. Every pixel of exactly that colour
            // becomes transparent, not only the area connected to the corner.
            map.MakeTransparent(map.GetPixel(0, 0));
            return map;
        }
    }
}
