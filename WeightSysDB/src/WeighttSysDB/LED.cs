/*
 * Shows a number on six LEDdisplay.LED digit controls placed side by side, led1 leftmost at x=1
 * and led6 rightmost at x=276, each 55 pixels wide. The constructor runs InitializeComponent,
 * which creates and positions these digits. A caller then passes a string to setLED. It stores the
 * parsed value for LEDnum, resets every digit to 0, and writes the characters so that strings of
 * up to six are right-aligned.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using LEDdisplay;
using System.Data.Common;

namespace WeighttSysDB
{
    public class LED : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Value from the last setLED call; it stays 0 until the first call.
        /// </summary>
        private int iLEDnum = 0;
        private LEDdisplay.LED led6;
        private LEDdisplay.LED led3;
        private LEDdisplay.LED led2;
        private LEDdisplay.LED led1;
        private LEDdisplay.LED led4;
        private LEDdisplay.LED led5;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Its IsInteger check decides whether setLED writes any digits after zeroing them.
        /// </summary>
        private RegularFun rf = new RegularFun();
        public LED()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        public int LEDnum
        {
            get { return iLEDnum; }
        }

        /// <summary>
        /// Null is treated as "0". A seven-character string loses its first character, so "1234567"
        /// shows 234567 across all six digits and LEDnum becomes 234567.
        /// </summary>
        public void setLED(string sNum)
        {
            if (sNum == null)
                sNum = "0";
            if (sNum.Length == 7)
            {
                sNum = sNum.Substring(1);
            }
            iLEDnum = int.Parse(sNum);
            // Every digit is zeroed first, so positions left of a short number read 0: "42"
            // displays as 000042.
            led1.SetNumber(0);
            led2.SetNumber(0);
            led3.SetNumber(0);
            led4.SetNumber(0);
            led5.SetNumber(0);
            led6.SetNumber(0);
            // When this check fails, the display stays all zeros while LEDnum still holds the
            // value parsed above.
            if (!rf.IsInteger(sNum))
                return;

            char[] digits = sNum.ToCharArray();

            // The length picks where writing starts: a string of length n from 1 to 6 fills
            // led(7-n) through led6, one character per digit.
            switch (sNum.Length)
            {
                case 1:
                    led6.SetNumber(int.Parse(digits[0].ToString()));
                    break;
                case 2:
                    led5.SetNumber(int.Parse(digits[0].ToString()));
                    led6.SetNumber(int.Parse(digits[1].ToString()));
                    break;
                case 3:
                    led4.SetNumber(int.Parse(digits[0].ToString()));
                    led5.SetNumber(int.Parse(digits[1].ToString()));
                    led6.SetNumber(int.Parse(digits[2].ToString()));
                    break;
                case 4:
                    led3.SetNumber(int.Parse(digits[0].ToString()));
                    led4.SetNumber(int.Parse(digits[1].ToString()));
                    led5.SetNumber(int.Parse(digits[2].ToString()));
                    led6.SetNumber(int.Parse(digits[3].ToString()));
                    break;
                case 5:
                    led2.SetNumber(int.Parse(digits[0].ToString()));
                    led3.SetNumber(int.Parse(digits[1].ToString()));
                    led4.SetNumber(int.Parse(digits[2].ToString()));
                    led5.SetNumber(int.Parse(digits[3].ToString()));
                    led6.SetNumber(int.Parse(digits[4].ToString()));
                    break;
                case 6:
                    led1.SetNumber(int.Parse(digits[0].ToString()));
                    led2.SetNumber(int.Parse(digits[1].ToString()));
                    led3.SetNumber(int.Parse(digits[2].ToString()));
                    led4.SetNumber(int.Parse(digits[3].ToString()));
                    led5.SetNumber(int.Parse(digits[4].ToString()));
                    led6.SetNumber(int.Parse(digits[5].ToString()));
                    break;
                // Seven or more characters show only the first six, left to right.
                default:
                    led1.SetNumber(int.Parse(digits[0].ToString()));
                    led2.SetNumber(int.Parse(digits[1].ToString()));
                    led3.SetNumber(int.Parse(digits[2].ToString()));
                    led4.SetNumber(int.Parse(digits[3].ToString()));
                    led5.SetNumber(int.Parse(digits[4].ToString()));
                    led6.SetNumber(int.Parse(digits[5].ToString()));
                    break;
            }
        }

        private delegate void SetTextCallback(string text);

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer components are released only when disposing is true; the base call runs
            // in both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.led6 = new LEDdisplay.LED();
            this.led3 = new LEDdisplay.LED();
            this.led2 = new LEDdisplay.LED();
            this.led1 = new LEDdisplay.LED();
            this.led4 = new LEDdisplay.LED();
            this.led5 = new LEDdisplay.LED();
            this.SuspendLayout();
            // 
            // led6
            // 
            this.led6.Location = new System.Drawing.Point(276, 0);
            this.led6.Name = "led6";
            this.led6.Size = new System.Drawing.Size(55, 88);
            this.led6.TabIndex = 14;
            // 
            // led3
            // 
            this.led3.Location = new System.Drawing.Point(111, 0);
            this.led3.Name = "led3";
            this.led3.Size = new System.Drawing.Size(55, 88);
            this.led3.TabIndex = 11;
            // 
            // led2
            // 
            this.led2.Location = new System.Drawing.Point(56, 0);
            this.led2.Name = "led2";
            this.led2.Size = new System.Drawing.Size(55, 88);
            this.led2.TabIndex = 10;
            // 
            // led1
            // 
            this.led1.Location = new System.Drawing.Point(1, 0);
            this.led1.Name = "led1";
            this.led1.Size = new System.Drawing.Size(55, 88);
            this.led1.TabIndex = 9;
            // 
            // led4
            // 
            this.led4.Location = new System.Drawing.Point(166, 0);
            this.led4.Name = "led4";
            this.led4.Size = new System.Drawing.Size(55, 88);
            this.led4.TabIndex = 12;
            // 
            // led5
            // 
            this.led5.Location = new System.Drawing.Point(221, 0);
            this.led5.Name = "led5";
            this.led5.Size = new System.Drawing.Size(55, 88);
            this.led5.TabIndex = 13;
            // 
            // LED
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.led6);
            this.Controls.Add(this.led3);
            this.Controls.Add(this.led2);
            this.Controls.Add(this.led1);
            this.Controls.Add(this.led4);
            this.Controls.Add(this.led5);
            this.DoubleBuffered = true;
            this.Name = "LED";
            this.Size = new System.Drawing.Size(332, 89);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
