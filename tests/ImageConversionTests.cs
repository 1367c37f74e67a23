using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using BrimeVo;
using Xunit;

namespace QuaveDor.Tests
{
    /// <summary>
    /// EPDDevice.ImageToMatrix: the panel data sent to the board and written as a C array.
    /// </summary>
    public class ImageConversionTests
    {
        static string Picture(int width, int height, Func<int, int, Color> color)
        {
            string file = Path.Combine(Path.GetTempPath(), "picture-" + Guid.NewGuid().ToString("N") + ".png");
            using (Bitmap bmp = new Bitmap(width, height))
            {
                for (int y = 0; y < height; y++)
                {
                    for (int x = 0; x < width; x++)
                    {
                        bmp.SetPixel(x, y, color(x, y));
                    }
                }
                bmp.Save(file);
            }
            return file;
        }

        static PanelImage_Info_t Custom(int width, int height, ImageType_t type)
        {
            // No flip: libgdiplus drops it, so left and right stay put under Mono as on Windows.
            return new PanelImage_Info_t("Custom", PanelSize.sCustom, width, height, BPP_t.BPP1, type, RotateFlipType.RotateNoneFlipNone, RotateFlipType.RotateNoneFlipNone, false);
        }

        static byte[] Convert(string file, PanelImage_Info_t panel, int payload)
        {
            return new EPDDevice().ImageToMatrix(file, panel, payload).SelectMany(p => p).ToArray();
        }

        [Fact]
        public void TwoAndThreeColourPanels_GiveTheBlackAndRedBitsInPayloadPackets()
        {
            // Black over the first and last 5 bytes of a row, red over bytes 8 to 10: columns stay
            // where they are whether or not libgdiplus does the panel's flip.
            string file = Picture(152, 152, (x, y) => x < 40 || x >= 112 ? Color.Black : x >= 64 && x < 88 ? Color.Red : Color.White);
            byte[] black = Enumerable.Range(0, 19).Select(i => i < 5 || i >= 14 ? (byte)0xFF : (byte)0).ToArray();
            byte[] red = Enumerable.Range(0, 19).Select(i => i >= 8 && i < 11 ? (byte)0xFF : (byte)0).ToArray();
            PanelImage_Info_t bw = EPDDevice.SupportPanelParameters.First(p => p.SizeIndex == PanelSize.EPD_154_BW);
            PanelImage_Info_t bwr = EPDDevice.SupportPanelParameters.First(p => p.SizeIndex == PanelSize.EPD_154_BWR);

            // 152 rows of 19 bytes: 90 full packets and one of 8 bytes. Both colours are ink.
            List<byte[]> two = new EPDDevice().ImageToMatrix(file, bw, Memory_Map.PayloadLen);
            Assert.Equal(91, two.Count);
            Assert.All(two, p => Assert.Equal(Memory_Map.PayloadLen, p.Length));
            byte[] ink = black.Zip(red, (k, r) => (byte)(k | r)).ToArray();
            Assert.Equal(Enumerable.Repeat(ink, 152).SelectMany(r => r).Concat(new byte[24]), two.SelectMany(p => p));

            // The black plane, then the red plane: 180.5 packets.
            List<byte[]> three = new EPDDevice().ImageToMatrix(file, bwr, Memory_Map.PayloadLen);
            Assert.Equal(181, three.Count);
            Assert.Equal(Enumerable.Repeat(black, 152).Concat(Enumerable.Repeat(red, 152)).SelectMany(r => r).Concat(new byte[16]), three.SelectMany(p => p));
        }

        [Fact]
        public void Rows_LeaveOutTheBmpPadding_AndOnlyAShortLastPacketIsZeroFilled()
        {
            // 40 pixels: 5 bytes a row, which a BMP pads to 8; black over the first byte.
            string file = Picture(40, 10, (x, y) => x < 8 ? Color.Black : Color.White);
            PanelImage_Info_t panel = Custom(40, 10, ImageType_t.TwoColor);
            byte[] rows = Enumerable.Repeat(new byte[] { 0x00, 0xFF, 0xFF, 0xFF, 0xFF }, 10).SelectMany(r => r).ToArray();

            List<byte[]> packets = new EPDDevice().ImageToMatrix(file, panel, 16);
            Assert.Equal(4, packets.Count);
            Assert.Equal(rows.Concat(new byte[14]), packets.SelectMany(p => p));

            packets = new EPDDevice().ImageToMatrix(file, panel, 10);
            Assert.Equal(5, packets.Count);
            Assert.Equal(rows, packets.SelectMany(p => p));

            // A payload of zero gives no data.
            Assert.Null(new EPDDevice().ImageToMatrix(file, panel, 0));
        }

        [Fact]
        public void Rows_OfAWidthThatIsNotAMultipleOf8_KeepTheirLastPixelsAndStayInStep()
        {
            // 100 pixels: 13 bytes a row, the last one half used; black over the left half.
            string file = Picture(100, 48, (x, y) => x < 50 ? Color.Black : Color.White);
            List<byte[]> rows = new EPDDevice().ImageToMatrix(file, Custom(100, 48, ImageType_t.TwoColor), 13);
            Assert.Equal(48, rows.Count);
            Assert.Equal(new byte[] { 0, 0, 0, 0, 0, 0, 0x3F, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF }, rows[0].Take(12));
            Assert.Equal(0xF0, rows[0][12] & 0xF0);
            Assert.All(rows, r => Assert.Equal(rows[0], r));
        }

        [Fact]
        public void ThreeColourPanels_TurnedAQuarter_GiveBothPlanesOfTheTurnedPicture()
        {
            string file = Picture(40, 10, (x, y) => x < 8 ? Color.Black : x < 16 ? Color.Red : Color.White);
            foreach (ImageType_t type in new[] { ImageType_t.ThreeColor, ImageType_t.ThreeColor_Ex })
            {
                PanelImage_Info_t panel = new PanelImage_Info_t("Custom", PanelSize.sCustom, 40, 10, BPP_t.BPP1, type, RotateFlipType.RotateNoneFlipNone, RotateFlipType.Rotate90FlipNone, false);
                // 40 rows of 2 bytes in each plane; 8 of them start with 8 pixels of the plane's colour.
                byte[] data = Convert(file, panel, 160);
                byte ink = type == ImageType_t.ThreeColor ? (byte)0x00 : (byte)0xFF;
                Assert.Equal(new[] { 8, 8 }, new[] { 0, 80 }.Select(plane => Enumerable.Range(0, 40).Count(r => data[plane + 2 * r] == ink)));
            }
        }

        [Fact]
        public void APicture_OpenElsewhereForReadingOnly_IsStillConverted()
        {
            string file = Picture(40, 10, (x, y) => x < 8 ? Color.Black : Color.White);
            using (new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                Assert.Equal(0x00, Convert(file, Custom(40, 10, ImageType_t.TwoColor), 50)[0]);
            }
        }

        [Fact]
        public void ExTypes_GiveTheInverseOfTheirPlainTypes()
        {
            string file = Picture(40, 10, (x, y) => x < 8 ? Color.Black : x < 16 ? Color.Red : Color.White);

            // Plain three colours: the black plane, then the red plane, 0 bits where the colour is.
            byte[] three = Convert(file, Custom(40, 10, ImageType_t.ThreeColor), 100);
            Assert.Equal(Enumerable.Repeat(new byte[] { 0x00, 0xFF, 0xFF, 0xFF, 0xFF }, 10)
                .Concat(Enumerable.Repeat(new byte[] { 0xFF, 0x00, 0xFF, 0xFF, 0xFF }, 10)).SelectMany(r => r), three);
            Assert.Equal(three.Select(b => (byte)~b), Convert(file, Custom(40, 10, ImageType_t.ThreeColor_Ex), 100));

            byte[] two = Convert(file, Custom(40, 10, ImageType_t.TwoColor), 50);
            Assert.Equal(0x00, two[0]);
            Assert.Equal(0xFF, two[4]);
            Assert.Equal(two.Select(b => (byte)~b), Convert(file, Custom(40, 10, ImageType_t.TwoColor_Ex), 50));
        }
    }
}
