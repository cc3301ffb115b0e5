using System;
using System.Drawing;
using System.IO;
using System.Linq;
using Xunit;
using static MIS.Tests.Helpers;

namespace MIS.Tests
{
    /// <summary>
    /// The readers, writers and picture state that the preview and Convert rest on.
    /// </summary>
    public class PictureTests
    {
        [Theory]
        [InlineData(24, false, false)]
        [InlineData(32, true, true)]
        [InlineData(24, false, true)]
        public void Targa_decodes_to_the_right_size_and_corner_colours(int bits, bool topFirst, bool rle)
        {
            byte[] tga = Targa(Corners(5, 3), bits, topFirst, rle);
            AssertCorners(TFFTGA.GetFromStream(new MemoryStream(tga)), 5, 3);

            string ozt = Path.Combine(NewFolder(), "a.ozt");
            File.WriteAllBytes(ozt, new byte[] { 1, 2, 3, 4 }.Concat(tga).ToArray());
            AssertCorners(TMUIMG.GetFromOZT(ozt), 5, 3);
        }

        [Fact]
        public void Unreadable_or_short_sources_fail_without_writing()
        {
            string folder = NewFolder();
            string ozj = Path.Combine(folder, "a.ozj");
            File.WriteAllBytes(ozj, new byte[10]);
            Assert.False(TMUIMG.Set_OZJ_TO_JPG(ozj, null));
            Assert.False(File.Exists(Path.Combine(folder, "a.jpg")));
            Assert.Null(TMUIMG.GetFromOZJ(ozj));
            Assert.Null(TFFTGA.GetFromFile(ozj));
        }

        [Fact]
        public void Delete_removes_a_read_only_file_and_reports_a_missing_one()
        {
            string file = Path.Combine(NewFolder(), "a.bmp");
            File.WriteAllText(file, "x");
            File.SetAttributes(file, FileAttributes.ReadOnly);
            Assert.True(TFile.DeleteFile(file));
            Assert.False(File.Exists(file));
            Assert.False(TFile.DeleteFile(file));
        }

        [Fact]
        public void Rotations_and_flips_move_the_corners_and_restore_brings_the_picture_back()
        {
            TSaveImage.SetAttributes(Corners(3, 2));

            TSaveImage.RotateFlip(90);
            Bitmap b = TSaveImage.img;
            Assert.Equal(new Size(2, 3), b.Size);
            Assert.Equal(Color.Red.ToArgb(), b.GetPixel(1, 0).ToArgb());
            Assert.Equal(Color.Blue.ToArgb(), b.GetPixel(0, 0).ToArgb());
            TSaveImage.RotateFlip(-90);
            AssertCorners(TSaveImage.img, 3, 2);

            TSaveImage.RotateFlip(180);
            Assert.Equal(Color.White.ToArgb(), TSaveImage.img.GetPixel(0, 0).ToArgb());
            TSaveImage.RotateFlip(180);

            TSaveImage.RotateFlipXY(true);
            Assert.Equal(Color.Lime.ToArgb(), TSaveImage.img.GetPixel(0, 0).ToArgb());
            TSaveImage.RotateFlipXY(true);
            TSaveImage.RotateFlipXY(false);
            Assert.Equal(Color.Blue.ToArgb(), TSaveImage.img.GetPixel(0, 0).ToArgb());
            Assert.Equal(Color.Blue.ToArgb(), TSaveImage.img_current.GetPixel(0, 0).ToArgb());

            TSaveImage.Image_Restore();
            AssertCorners(TSaveImage.img, 3, 2);
            AssertCorners(TSaveImage.img_current, 3, 2);
        }
    }
}
