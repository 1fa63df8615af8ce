/*
 * Shows a machine code when the form loads, and registers it when CodeManager accepts the code the
 * user enters. Once registered, it stamps text onto every image in a folder. The handlers only
 * validate input and hand off: registration goes to CodeManager, and AddWaterToFolder does the
 * image work, which the tests call without the form.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ZalbeRio.Common;

namespace ZalbeRio.AddWater
{
    public partial class Water : Form
    {
        public Water()
        {
            InitializeComponent();
        }

        private void Water_Load(object sender, EventArgs e)
        {
            txtOrderCode.Text = CodeManager.GetNewRegeditOrderCode();
        }

        private void btnAddWater_Click(object sender, EventArgs e)
        {
            // Registration is checked before the inputs, so an unregistered user sees only this
            // message, whatever they typed.
            if (!CodeManager.CheckIsRegedit())
            {
                MessageBox.Show("软件未注册，请先注册！");
                return;
            }
            if (string.IsNullOrEmpty(txtText.Text) || !Directory.Exists(txtFolder.Text))
            {
                MessageBox.Show("请输入水印文字和存在的图片文件夹！");
                return;
            }
            int count = AddWaterToFolder(txtFolder.Text, txtText.Text);
            MessageBox.Show("已添加水印的图片：" + count + " 张，保存在 water 文件夹。");
        }

        private void btnRegedit_Click(object sender, EventArgs e)
        {
            string orderCode = txtOrderCode.Text;
            string regeditCode = txtRegeditCode.Text.Trim();
            // Both codes must pass CodeManager's format checks before any match is tried, and an
            // empty code is refused here.
            if (!CodeManager.CheckOrderCode(orderCode) || !CodeManager.CheckRegeditCode(regeditCode))
            {
                MessageBox.Show("请输入注册码！");
                return;
            }
            if (CodeManager.IsNewMatch(orderCode, regeditCode))
                MessageBox.Show("注册成功！");
            else
                MessageBox.Show("注册码错误！");
        }

        /// <summary>
        /// 给文件夹中每张图片的右下角加上文字水印，以同名保存到子文件夹 water
        /// </summary>
        /// <param name="folder">图片文件夹</param>
        /// <param name="text">水印文字</param>
        /// <returns>加了水印的图片数</returns>
        public static int AddWaterToFolder(string folder, string text)
        {
            string saveFolder = Path.Combine(folder, "water");
            Directory.CreateDirectory(saveFolder);
            int count = 0;
            // GetFiles lists only top-level files, so the water subfolder is never reread, and
            // earlier output with the same name is overwritten.
            foreach (string file in Directory.GetFiles(folder))
            {
                string ext = Path.GetExtension(file).ToLower();
                if (ext != ".jpg" && ext != ".jpeg" && ext != ".png" && ext != ".bmp")
                    continue;
                // The drawing goes onto a Bitmap copy, and only the copy is saved. The font height
                // is a fifteenth of the shorter side, with a floor of 8 pixels: 600x400 gives 26,
                // and 90x60 gives 4, which is raised to 8.
                using (Image source = Image.FromFile(file))
                using (Bitmap bitmap = new Bitmap(source))
                using (Graphics g = Graphics.FromImage(bitmap))
                using (Font font = new Font(FontFamily.GenericSansSerif, Math.Max(Math.Min(bitmap.Width, bitmap.Height) / 15, 8), GraphicsUnit.Pixel))
                using (Brush brush = new SolidBrush(Color.FromArgb(128, Color.White)))
                {
                    SizeF size = g.MeasureString(text, font);
                    // The text sits 5 pixels in from the bottom-right corner, in white at alpha
                    // 128. Text larger than the image starts at a negative offset and is clipped.
                    g.DrawString(text, font, brush, bitmap.Width - size.Width - 5, bitmap.Height - size.Height - 5);
                    bitmap.Save(Path.Combine(saveFolder, Path.GetFileName(file)), source.RawFormat);
                }
                count++;
            }
            return count;
        }
    }
}
