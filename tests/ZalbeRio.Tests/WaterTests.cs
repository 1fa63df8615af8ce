using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Xunit;
using ZalbeRio.AddWater;

namespace ZalbeRio.Tests
{
    /// <summary>
    /// Writes black JPEG and PNG images and a text file into a new temp folder, then runs
    /// AddWaterToFolder. It checks that the count is 2, the source is untouched, and the text file
    /// is skipped. Each output must keep its size and be marked only toward the bottom-right.
    /// </summary>
    public class WaterTests
    {
        [Fact]
        public void AddWaterToFolderMarksEveryImageIntoWater()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            SaveBlack(Path.Combine(folder, "a.jpg"), 200, 100, ImageFormat.Jpeg);
            SaveBlack(Path.Combine(folder, "b.png"), 120, 160, ImageFormat.Png);
            File.WriteAllText(Path.Combine(folder, "c.txt"), "not an image");
            byte[] jpg = File.ReadAllBytes(Path.Combine(folder, "a.jpg"));

            Assert.Equal(2, Water.AddWaterToFolder(folder, "ZalbeRio 水印"));

            Assert.Equal(jpg, File.ReadAllBytes(Path.Combine(folder, "a.jpg")));
            Assert.False(File.Exists(Path.Combine(folder, "water", "c.txt")));
            CheckMarked(Path.Combine(folder, "water", "a.jpg"), 200, 100);
            CheckMarked(Path.Combine(folder, "water", "b.png"), 120, 160);
            Directory.Delete(folder, true);
        }

        private static void SaveBlack(string file, int width, int height, ImageFormat format)
        {
            using (Bitmap bitmap = new Bitmap(width, height))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                    g.Clear(Color.Black);
                bitmap.Save(file, format);
            }
        }

        private static void CheckMarked(string file, int width, int height)
        {
            using (Bitmap bitmap = new Bitmap(file))
            {
                Assert.Equal(new Size(width, height), bitmap.Size);
                bool marked = false;
                // At least one pixel in the bottom-right quadrant must be bright (red above 60);
                // half-transparent white over black comes out near 128.
                for (int x = width / 2; x < width; x++)
                    for (int y = height / 2; y < height; y++)
                        marked |= bitmap.GetPixel(x, y).R > 60;
                Assert.True(marked);
                // The top-left quarter must stay near black; a limit of 20 rather than 0 allows
                // for JPEG noise. At 200x100, the font is 100/15 = 6, raised to 8 pixels, so the
                // text stays far from this corner.
                for (int x = 0; x < width / 4; x++)
                    for (int y = 0; y < height / 4; y++)
                        Assert.True(bitmap.GetPixel(x, y).R < 20);
            }
        }
    }
}
