// Stand-in for the LEDdisplay seven-segment digit control (an outside library that cannot be had):
// a plain Control whose SetNumber(int) shows that digit.
using System.Drawing;
using System.Windows.Forms;

namespace LEDdisplay
{
    public class LED : Control
    {
        public LED()
        {
            BackColor = Color.Black;
            ForeColor = Color.Red;
            Text = "0";
        }

        public void SetNumber(int number)
        {
            Text = number.ToString();
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            using (var font = new Font(FontFamily.GenericMonospace, Height * 0.6f, FontStyle.Bold, GraphicsUnit.Pixel))
            using (var brush = new SolidBrush(ForeColor))
            {
                var format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
                e.Graphics.DrawString(Text, font, brush, ClientRectangle, format);
            }
        }
    }
}
