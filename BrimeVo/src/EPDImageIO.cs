/*
 * Renders a source image file into a small palette bitmap sized and oriented for one panel, and
 * scales images to fit a preview box. MakeEPDImage reads the file into a detached bitmap and
 * rotates it when its orientation differs from the panel. It then stretches the bitmap to the
 * panel size, applies a second rotation, and builds color planes or inverts according to the image
 * type. ConvertBitmapToGrayscale finishes every path by copying the result through GDI into a DIB
 * section with a 1, 4 or 8 bpp palette. EPDDevice reads the returned bitmap's BMP bytes, so the
 * pixel format set here decides the byte layout it sees.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.IO;
using System.Drawing.Imaging;

namespace BrimeVo
{
    public class EPDImageIO
    {
        /// <summary>
        /// Win32 raster operation that copies source pixels straight to the destination.
        /// </summary>
        static int SRCCOPY = 0xCC0020;
        /// <summary>
        /// Uncompressed DIB format, used for biCompression.
        /// </summary>
        uint BI_RGB = 0;
        /// <summary>
        /// Tells CreateDIBSection that the palette holds RGB values rather than indices.
        /// </summary>
        uint DIB_RGB_COLORS = 0;

        public EPDImageIO()
        {
        }

        public Image ReadImage(string imgPath)
        {
            Image img = null;
            // The picture is copied, since an image from a stream needs that stream while it lives.
            using (System.IO.FileStream ofile = new System.IO.FileStream(imgPath, System.IO.FileMode.Open, System.IO.FileAccess.Read, FileShare.ReadWrite, 8192))
            using (Image src = Image.FromStream(ofile))
            { img = new Bitmap(src); }
            // The file is opened with FileShare.ReadWrite, so another program holding it open for
            // writing does not block the read. A missing or non-image file throws.
            return img;
        }

        public Bitmap MakeEPDImage(string SourcePath, string SavePath, PanelImage_Info_t panelInfo)
        {
            Bitmap tmp, tmp_1;
            Byte Temp_r, Temp_g, Temp_b;

            Image img = null;
            // ReadImage returns its own Bitmap copy of the file, disposed at the end. It throws
            // rather than returning null.
            Bitmap bmp_Source = (Bitmap)ReadImage(SourcePath);

            try
            {
                //Source Img Rotate
                if (panelInfo.Width > panelInfo.Height)
                {
                    if (bmp_Source.Height > bmp_Source.Width)
                    {
                        bmp_Source.RotateFlip(panelInfo.BeforeRotate);
                    }
                }
                else
                {
                    if (bmp_Source.Height < bmp_Source.Width)
                    {
                        bmp_Source.RotateFlip(panelInfo.BeforeRotate);
                    }
                }
                //Source Img Resize
                Bitmap bmp_convert = new Bitmap(bmp_Source, panelInfo.Width, panelInfo.Height);

                //Source Img Rotate
                bmp_convert.RotateFlip(panelInfo.AfterRotate);

                // The output is twice as tall: the top half is the red plane and the bottom half
                // the black plane. A pixel is red when R > 127 and G and B are both < 128, and
                // black when all three are < 128. In this branch a hit is drawn black and a miss
                // white.
                if (panelInfo.Imagetype == ImageType_t.ThreeColor)
                {
                    tmp_1 = new Bitmap(bmp_convert.Width, bmp_convert.Height * 2);

                    for (int w = 0; w < bmp_convert.Width; w++)
                    {
                        for (int h = 0; h < bmp_convert.Height; h++)
                        {
                            System.Drawing.Color sourece_rgb = bmp_convert.GetPixel(w, h);
                            //red
                            Temp_r = (sourece_rgb.R > 0x7F && sourece_rgb.G < 0x80 && sourece_rgb.B < 0x80) ? (Byte)0 : (Byte)255;
                            Temp_g = (Byte)((Temp_r == 255) ? 255 : 0);
                            Temp_b = (Byte)((Temp_r == 255) ? 255 : 0);
                            //設定
                            tmp_1.SetPixel(w, h, Color.FromArgb(Temp_r, Temp_g, Temp_b));

                            //black
                            Temp_r = (Byte)((sourece_rgb.R < 0x80 && sourece_rgb.G < 0x80 && sourece_rgb.B < 0x80) ? 0 : 255);
                            Temp_g = (Byte)((Temp_r == 255) ? 255 : 0);
                            Temp_b = (Byte)((Temp_r == 255) ? 255 : 0);
                            //設定
                            tmp_1.SetPixel(w, h + bmp_convert.Height, Color.FromArgb(Temp_r, Temp_g, Temp_b));
                        }
                    }

                    tmp = ConvertBitmapToGrayscale(tmp_1, (byte)panelInfo.BPP);
                    tmp_1.Dispose();

                    img = (Image)tmp.Clone();
                    tmp.Dispose();
                }
                else if (panelInfo.Imagetype == ImageType_t.ThreeColor_Ex)
                {
                    // Same plane layout and tests as ThreeColor, but a hit is drawn white and a
                    // miss black. Example: pixel (200, 30, 30) is white in the top half and black
                    // in the bottom half here, the reverse of ThreeColor.
                    tmp_1 = new Bitmap(bmp_convert.Width, bmp_convert.Height * 2);

                    for (int w = 0; w < bmp_convert.Width; w++)
                    {
                        for (int h = 0; h < bmp_convert.Height; h++)
                        {
                            System.Drawing.Color sourece_rgb = bmp_convert.GetPixel(w, h);

                            //red
                            Temp_r = (sourece_rgb.R > 0x7F && sourece_rgb.G < 0x80 && sourece_rgb.B < 0x80) ? (Byte)(255) : (Byte)0;
                            Temp_g = (Byte)((Temp_r == 255) ? 255 : 0);
                            Temp_b = (Byte)((Temp_r == 255) ? 255 : 0);
                            //設定
                            tmp_1.SetPixel(w, h, Color.FromArgb(Temp_r, Temp_g, Temp_b));
                            //black
                            Temp_r = (Byte)((sourece_rgb.R < 0x80 && sourece_rgb.G < 0x80 && sourece_rgb.B < 0x80) ? 255 : 0);
                            Temp_g = (Byte)((Temp_r == 255) ? 255 : 0);
                            Temp_b = (Byte)((Temp_r == 255) ? 255 : 0);
                            //設定
                            tmp_1.SetPixel(w, h + bmp_convert.Height, Color.FromArgb(Temp_r, Temp_g, Temp_b));
                        }
                    }

                    tmp = ConvertBitmapToGrayscale(tmp_1, (byte)panelInfo.BPP);
                    tmp_1.Dispose();

                    img = (Image)tmp.Clone();
                    tmp.Dispose();
                }
                else if (panelInfo.Imagetype == ImageType_t.TwoColor_Ex)
                {
                    tmp = new Bitmap(bmp_convert.Width, bmp_convert.Height);
                    for (int w = 0; w < bmp_convert.Width; w++)
                    {
                        for (int h = 0; h < bmp_convert.Height; h++)
                        {
                            System.Drawing.Color sourece_rgb = bmp_convert.GetPixel(w, h);

                            byte tmpR, tmpG, tmpB;
                            // This inverts the colors so dark source pixels become light. The new
                            // pixel is fully opaque.
                            tmpR = (byte)Math.Abs(255 - sourece_rgb.R);
                            tmpG = (byte)Math.Abs(255 - sourece_rgb.G);
                            tmpB = (byte)Math.Abs(255 - sourece_rgb.B);
                            tmp.SetPixel(w, h, Color.FromArgb(tmpR, tmpG, tmpB));
                        }
                    }
                    // The inverted bitmap is kept in tmp_1 so it can be disposed after the
                    // conversion replaces tmp.
                    tmp_1 = tmp;
                    tmp = ConvertBitmapToGrayscale(tmp_1, (byte)panelInfo.BPP);
                    tmp_1.Dispose();

                    img = (Image)tmp.Clone();
                    tmp.Dispose();
                }
                else
                {

                    // TwoColor and any other type go straight to the palette conversion.
                    tmp = ConvertBitmapToGrayscale(bmp_convert, (byte)panelInfo.BPP);
                    img = (Image)tmp.Clone();
                    tmp.Dispose();
                }
                bmp_convert.Dispose();
                //儲存Bmp
                if (SavePath != null && SavePath != "")
                {
                    img.Save(SavePath, ImageFormat.Bmp);
                }

                return (Bitmap)img;
            }
            catch { return null; }
            finally { bmp_Source.Dispose(); }
        }
        /// <summary>
        /// Draws the whole source stretched into a new bitmap of the given size. A zero or negative
        /// size makes the constructor throw, and the method returns null.
        /// </summary>
        private Bitmap ScaleImage(Bitmap pBmp, int pWidth, int pHeight)
        {
            try
            {
                Bitmap bmp = new Bitmap(pWidth, pHeight);
                Graphics g = Graphics.FromImage(bmp);
                g.DrawImage(
                                            pBmp,           //來源image
                                            new Rectangle(0, 0, pWidth, pHeight),      //繪圖區塊
                                            new Rectangle(0, 0, pBmp.Width, pBmp.Height),    //來源影象的長寬
                                            GraphicsUnit.Pixel
                                           );
                g.Dispose();
                return bmp;
            }
            catch { return null; }
        }
        /// <summary>
        /// Fits the image inside the box less a 5-pixel margin, keeping the aspect ratio by taking
        /// the smaller of the two scale factors. Example: a 405 x 305 box and a 1000 x 500 image
        /// give zoom_x 0.4 and zoom_y 0.6, so 0.4 yields 400 x 200.
        /// </summary>
        public Bitmap ScalePicboxImage(string imagefile, int Width, int Height, out int orgWidth, out int orgHight)
        {
            Bitmap pBmp = null;
            Bitmap bmp = null;
            Image img = null;
            orgWidth = 0;
            orgHight = 0;
            try
            {
                img = this.ReadImage(imagefile);

                // Set before scaling, so these keep the source size even when the method later
                // returns null.
                orgWidth = img.Width;
                orgHight = img.Height;

                float zoomsize = 0;
                // With a Height of 0 or less, zoomsize stays 0 and ScaleImage gets a zero size and
                // returns null. The Clone below then throws into the catch, so the result is null.
                if (Height > 0)
                {
                    Width = Width - 5;
                    Height = Height - 5;
                    float zoom_x = (float)Width / (float)img.Width;
                    float zoom_y = (float)Height / (float)img.Height;

                    if (zoom_x > zoom_y)
                    {
                        zoomsize = zoom_y;
                    }
                    else
                    {
                        zoomsize = zoom_x;
                    }
                }
                pBmp = new Bitmap(img);
                bmp = ScaleImage(pBmp, (int)((float)img.Width * zoomsize), (int)((float)img.Height * zoomsize));
                pBmp.Dispose();
                // A clone is returned because the finally block disposes bmp.
                return (Bitmap)bmp.Clone();
            }
            catch { return null; }
            finally
            {
                if (pBmp != null) { pBmp.Dispose(); }
                if (bmp != null) { bmp.Dispose(); }
                if (img != null) { img.Dispose(); }
            }
        }
        public Bitmap ScalePicboxImage(string imagefile, int Width, int Height)
        {
            int a, b;
            return ScalePicboxImage(imagefile, Width, Height, out a, out b);
        }
        /// <summary>
        /// Creates a DIB section with a gray palette of the requested depth and BitBlts the source
        /// into it, so GDI turns each pixel into a palette index. The result is then copied back
        /// into a managed Bitmap.
        /// </summary>
        private Bitmap ConvertBitmapToGrayscale(Bitmap image, int bpp)
        {
            if (bpp != 1 && bpp != 4 && bpp != 8)
            {
                throw new ArgumentException("bpp must be 1, 4 or 8");
            }
            int i;
            int width = image.Width;
            int height = image.Height;

            // GetHbitmap makes a separate GDI bitmap of the source, which is selected below as the
            // BitBlt source.
            IntPtr h = image.GetHbitmap();

            BITMAPINFO bmi = new BITMAPINFO();

            bmi.biSize = 40;
            bmi.biWidth = width;
            bmi.biHeight = height;
            bmi.biPlanes = 1;
            bmi.biBitCount = Convert.ToInt16(bpp);
            bmi.biCompression = BI_RGB;
            // Width rounded up to a multiple of 8, times height, in bytes at one bit per pixel.
            // Example: width 200 and height 96 give 2400, and width 130 is counted as 136.
            bmi.biSizeImage = (uint)(((width + 7) & 0xFFFFFFF8) * height / 8);
            bmi.biXPelsPerMeter = 1000000;
            bmi.biYPelsPerMeter = 1000000;
            // The palette size is 2 to the power of bpp: 2, 16 or 256 entries.
            uint colorNum = 1u << bpp;
            bmi.biClrUsed = colorNum;
            bmi.biClrImportant = colorNum;
            bmi.cols = new UInt32[256];
            if (bpp == 1)
            {
                // At 1 bpp, index 0 is black and index 1 is white.
                bmi.cols[0] = (MAKERGB(0, 0, 0));
                bmi.cols[1] = (MAKERGB(255, 255, 255));
            }
            else if (bpp == 4)
            {
                bmi.biClrUsed = 16;
                bmi.biClrImportant = 16;
                int[] gray = new int[16] { 8, 24, 38, 56, 72, 88, 104, 120, 136, 152, 168, 184, 210, 216, 232, 248 };
                for (i = 0; i <= 15; i++)
                {
                    bmi.cols[i] = (MAKERGB(gray[i], gray[i], gray[i]));
                }
            }
            else
            {
                for (i = 0; i <= colorNum - 1; i++)
                {
                    bmi.cols[i] = (MAKERGB(i, i, i));
                }
            }
            IntPtr bits = new IntPtr();
            IntPtr dib = CreateDIBSection(IntPtr.Zero, ref bmi, DIB_RGB_COLORS, ref bits, IntPtr.Zero, 0);

            // Two memory DCs compatible with the screen hold the source bitmap and the DIB so
            // BitBlt can copy between them. Both DCs are deleted before the bitmaps they held.
            IntPtr hdc = GetDC(IntPtr.Zero);
            IntPtr srchdc = CreateCompatibleDC(hdc);
            SelectObject(srchdc, h);
            IntPtr desthdc = CreateCompatibleDC(hdc);
            SelectObject(desthdc, dib);
            BitBlt(desthdc, 0, 0, width, height, srchdc, 0, 0, SRCCOPY);

            Bitmap bmp2 = Image.FromHbitmap(dib);

            DeleteDC(srchdc);
            DeleteDC(desthdc);
            ReleaseDC(IntPtr.Zero, hdc);
            // GetHbitmap creates a new GDI bitmap that must be deleted here. FromHbitmap copies
            // the DIB, so dib can also be freed.
            DeleteObject(h);
            DeleteObject(dib);
            return bmp2;
        }
        /// <summary>
        /// Win32 entry points used by ConvertBitmapToGrayscale.
        /// </summary>
        [DllImport("gdi32.dll")]
        static extern bool DeleteObject(IntPtr hObject);
        [DllImport("user32.dll")]
        static extern IntPtr GetDC(IntPtr hwnd);
        [DllImport("gdi32.dll")]
        static extern IntPtr CreateCompatibleDC(IntPtr hdc);
        [DllImport("user32.dll")]
        static extern int ReleaseDC(IntPtr hwnd, IntPtr hdc);
        [DllImport("gdi32.dll")]
        static extern int DeleteDC(IntPtr hdc);
        [DllImport("gdi32.dll")]
        static extern IntPtr SelectObject(IntPtr hdc, IntPtr hgdiobj);
        [DllImport("gdi32.dll")]
        static extern int BitBlt(IntPtr hdcDst, int xDst, int yDst, int w, int h, IntPtr hdcSrc, int xSrc, int ySrc, int rop);

        /// <summary>
        /// Mirrors a 40-byte BITMAPINFOHEADER, matching biSize = 40, followed by 256 palette slots
        /// marshaled inline.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        struct BITMAPINFO
        {
            public uint biSize;
            public int biWidth;
            public int biHeight;
            public short biPlanes;
            public short biBitCount;
            public uint biCompression;
            public uint biSizeImage;
            public int biXPelsPerMeter;
            public int biYPelsPerMeter;
            public uint biClrUsed;
            public uint biClrImportant;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
            public uint[] cols;
        }

        [DllImport("gdi32.dll")]
        static extern IntPtr CreateDIBSection(IntPtr hdc, ref BITMAPINFO bmi, uint Usage, ref IntPtr bits, IntPtr hSection, uint dwOffset);

        /// <summary>
        /// Packs b into the low byte, r into the next and g into the third. Every caller passes a
        /// gray level v, so all three low bytes equal v; for example, MAKERGB(8, 8, 8) = 0x080808.
        /// </summary>
        static uint MAKERGB(int r, int g, int b)
        {
            return ((Convert.ToUInt32(b) & 0xFF) | ((Convert.ToUInt32(r) & 0xFF) << 8) | ((Convert.ToUInt32(g) & 0xFF) << 16));
        }
    }
}
