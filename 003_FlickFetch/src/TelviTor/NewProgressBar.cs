/*
 * A ProgressBar that paints itself: a white trough with a thin gray frame, a filled part as wide
 * as Value/Maximum of the control, and ProgressText centered near the top. The fill is a red or
 * green vertical gradient with a translucent glow over its upper half, chosen by ForeColor.
 * Everything is drawn into an off-screen bitmap and copied to the screen in one DrawImage call,
 * and background erasing is suppressed, so the bar is redrawn without flicker.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace FlickFetch
{
    public class NewProgressBar : ProgressBar
    {

        public String ProgressText { get; set; }

        public NewProgressBar()
        {
            // UserPaint makes WinForms call OnPaint instead of letting the native control draw the
            // bar; without it the overrides below would not run.
            this.SetStyle(ControlStyles.UserPaint, true);
        }

        /// <summary>
        /// Left empty so the background is not erased before OnPaint, which covers the whole client
        /// area itself.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            using (Image buffer = new Bitmap(this.Width, this.Height))
            {
                using (Graphics backbuffer = Graphics.FromImage(buffer))
                {

                    Rectangle rec = new Rectangle(0, 0, this.Width, this.Height);

                    SolidBrush sb1 = new SolidBrush(Color.FromArgb(255, 220, 220, 220));
                    SolidBrush sb3 = new SolidBrush(Color.White);

                    //gray border
                    backbuffer.FillRectangle(sb3, 0, 0, rec.Width, rec.Height);
                    // White over everything, then a gray band from row 1 to Height-2, then white
                    // again inset one more pixel, leaving a one-pixel gray frame inside a white
                    // edge.
                    backbuffer.FillRectangle(sb1, 0, 1, rec.Width, rec.Height - 2);
                    backbuffer.FillRectangle(sb3, 1, 2, rec.Width - 2, rec.Height - 4);

                    // For example Width 200, Value 30 and Maximum 120 give 50 pixels; the width is
                    // kept at least 1 because a LinearGradientBrush cannot be built on a
                    // zero-width rectangle.
                    rec.Width = (int)(rec.Width * ((double)this.Value / (double)this.Maximum));
                    if (rec.Width == 0)
                        rec.Width = 1;

                    Color colorTop = Color.White;
                    Color colorBottom = Color.White;
                    Color colorGlow = Color.White;
                    // Only these two exact colors are recognised; any other ForeColor leaves all
                    // three colors white, so the fill is invisible against the white trough.
                    if (this.ForeColor == Color.Red)
                    {
                        colorTop = Color.FromArgb(200, 255, 0, 0);
                        colorBottom = Color.FromArgb(200, 255, 0, 0);
                        colorGlow = Color.FromArgb(80, 255, 155, 155);
                    }
                    if (this.ForeColor == Color.Green)
                    {
                        colorTop = Color.FromArgb(150, 0, 200, 0);
                        colorBottom = Color.FromArgb(255, 0, 200, 0);
                        colorGlow = Color.FromArgb(50, 255, 255, 255);
                    }

                    LinearGradientBrush brush = new LinearGradientBrush(rec, colorTop, colorBottom, LinearGradientMode.Vertical);
                    LinearGradientBrush brush2 = new LinearGradientBrush(rec, colorBottom, colorTop, LinearGradientMode.Vertical);
                    SolidBrush brush3 = new SolidBrush(colorGlow);
                    // The upper half uses the top-to-bottom gradient and the lower half the
                    // reversed one; a Value of 0 draws no fill, even though the width was raised
                    // to 1.
                    if (this.Value > 0)
                    {
                        backbuffer.FillRectangle(brush, 0, 1, rec.Width, rec.Height / 2);
                        backbuffer.FillRectangle(brush2, 0, 1 + rec.Height / 2, rec.Width, rec.Height / 2 + 1 - 2);
                        backbuffer.FillRectangle(brush3, 0, 1, rec.Width, rec.Height / 2 + 1 - 2);
                    }

                    using (var font = new Font(SystemFonts.DefaultFont.FontFamily, 8))
                    {
                        var size = backbuffer.MeasureString(ProgressText, font);
                        // Width 200 with text 40 pixels wide gives 100 - 20 - 1 = 79.
                        var pointEpisodes = new Point(Convert.ToInt32((this.Width / 2) - (size.Width / 2)) - 1, 2);

                        Brush progressTextBrush = Brushes.Black;
                        if (this.ForeColor == Color.Red)
                        {
                            progressTextBrush = Brushes.White;
                        }

                        backbuffer.DrawString(ProgressText, font, progressTextBrush, pointEpisodes);
                    }

                    e.Graphics.DrawImage(buffer, 0, 0);
                    buffer.Dispose();
                }
            }
        }
    }
}
