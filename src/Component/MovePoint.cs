/*
 * Round marker control kept square with even sides, so it has an exact centre; CenterLocation
 * reads and moves it by that centre instead of the top-left corner. Each layout clips the control
 * to a circle and paints a new bitmap with a disc in CenterColor inside a ring in BackColor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace EvdaRen.ElsaRenSDK.CameraArea.Component
{
    /// <summary>
    /// 自定义标记点控件
    ///</summary>
    [Description("自定义标记点控件")]
    public partial class MovePoint : UserControl
    {
        /// <summary>
        /// 中心的颜色
        /// </summary>
        [Description("中心的颜色")]
        public Color CenterColor { get; set; }

        // 上一次的尺寸
        private Size lastSize = new Size(100, 100);

        /// <summary>
        /// Centre in parent coordinates, exact because the sides are even; e.g. Location (40,60) at
        /// size 20 gives (50,70), and setting (50,70) puts Location back at (40,60).
        /// </summary>
        public Point CenterLocation
        {
            get => new Point()
            {
                X = Location.X + Width / 2,
                Y = Location.Y + Height / 2,
            };
            set
            {
                Location = new Point()
                {
                    X = value.X - Width / 2,
                    Y = value.Y - Height / 2,
                };
            }
        }

        public MovePoint()
        {
            DoubleBuffered = true;
            InitializeComponent();
            // Set after InitializeComponent so they replace its transparent BackColor.
            BackColor = Color.FromArgb(155, 191, 253);
            CenterColor = Color.FromArgb(55, 127, 252);
        }

        protected override void OnResize(EventArgs ea)
        {
            // Odd sides are rounded up, e.g. 31 becomes 32, so Width / 2 has no remainder.
            if (Width % 2 != 0)
            {
                Width++;
            }
            if (Height % 2 != 0)
            {
                Height++;
            }
            // The side that changed since the last resize sets the square: 40x40 resized to 60x40
            // or to 40x60 both become 60x60, and Width wins when both changed.
            if (Width != lastSize.Width)
            {
                Height = Width;
            }
            else if (Height != lastSize.Height)
            {
                Width = Height;
            }
            lastSize = new Size(Width, Height);
            base.OnResize(ea);
        }

        /// <summary>
        /// Drawn after the base layout so Width and Height are final; a zero size makes the Bitmap
        /// constructor throw.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            // 创建绘图对象
            using GraphicsPath path = new GraphicsPath();
            // 创建椭圆的路径
            path.AddEllipse(new RectangleF(0, 0, Width, Height));
            Region?.Dispose();
            // 设置控件的Region属性，将控件裁剪成椭圆形的外观
            Region = new Region(path);

            //创建一个透明背景的图片
            Bitmap canvas = new Bitmap(Width, Height);
            using (Graphics g = Graphics.FromImage(canvas))
            {
                //设置高质量绘制
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.CompositingQuality = CompositingQuality.HighQuality;
                // 创建一个笔刷
                using SolidBrush brush = new SolidBrush(BackColor);
                // 填充椭圆形区域
                g.FillPath(brush, path);

                // 定义图形对象
                using SolidBrush centerBrush = new SolidBrush(CenterColor);
                // 中心圆的起始坐标
                int centerX = (int)Math.Round(Width * 0.175);
                // 中心圆的直径
                int radiusSize = (int)Math.Round(Width * 0.65);

                // 绘制椭圆
                g.FillEllipse(centerBrush, new Rectangle(centerX, centerX, radiusSize, radiusSize));
                using Pen pen = new Pen(BackColor, Width - radiusSize);
                // The inner disc starts at 17.5% and spans 65% of the width; at 40 px it starts at
                // 7 with diameter 26. The pen is 14 px wide, half of it inside the edge, so this
                // arc repaints exactly the 7 px ring around the disc.
                g.DrawArc(pen, new RectangleF(0, 0, Width, Height), 0, 360);
            }
            // Rebuilt on every layout, so color or size changes show after the next layout pass;
            // the image and the region that they replace are disposed.
            BackgroundImage?.Dispose();
            BackgroundImage = canvas;
        }
    }
}
