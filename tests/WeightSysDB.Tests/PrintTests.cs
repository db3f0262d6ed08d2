/*
 * Binds each slip handler of a new DBOperate to a white 600 × 800 bitmap through Render, and
 * judges the result only by its inked pixels: how many there are, their bounding box, or whether
 * the rows from 460 down match. Before drawing, the slip tests call Frm_Main.LoadLoginContext and
 * insert a record with Insert, then put its barcode into the barcode globals. ConvertSum and
 * UpdInvoicedTag are reached by reflection through Call because DBOperate is internal. The offset
 * test changes static globals that every test shares, and restores them in finally.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Linq;
using System.Runtime.InteropServices;
using WeightSysDB.WeightSysDBClass;
using Xunit;

namespace WeightSysDB.Tests
{
    // 收购检斤's printed slips, drawn onto a bitmap instead of a printer.
    public class PrintTests
    {
        /// <summary>
        /// Each name is a PrintPageEventHandler method of DBOperate. The slip for a fresh record
        /// must ink more than 2000 pixels. After ActualAmount and VehicleNo change, the part below
        /// row 460 must differ. With a barcode that no record has, nothing is drawn and the only
        /// message is the no-barcode text.
        /// </summary>
        [Theory]
        [InlineData("printDocument_PrintInvoice")]
        [InlineData("printDocument_PrintInvoiceNM")]
        [InlineData("printDocument_PrintInvoiceOLD")]
        [InlineData("printDocument_PrintInvoiceCustom")]
        [InlineData("printDocument_CustomGrainInvoice")]
        [InlineData("printDocument_PrintInvoicegc")]
        [InlineData("printDocument_PrintPage")]
        public void SlipDrawsTheRecordOfItsBarcodeInTheRegion(string handler)
        {
            Ui.Run(() =>
            {
                Frm_Main.LoadLoginContext();
                string code = Insert();
                GlobalDefination.TiaoMa = GlobalDefination.mzxptm = code;
                using (var dialogs = Ui.Answer())
                {
                    Bitmap page = Render(handler);
                    Assert.True(Inked(page) > 2000);
                    Db.Exec("UPDATE T_Record SET ActualAmount=1.5, VehicleNo=N'吉B99999' WHERE Barcode=@p0", code);
                    Assert.False(SameBelow460(page, Render(handler)));      // the figures come from the record

                    // Appending X gives a barcode no record carries, since Insert's codes end in
                    // digits.
                    GlobalDefination.TiaoMa = GlobalDefination.mzxptm = code + "X";
                    Assert.Equal(0, Inked(Render(handler)));
                    Assert.Equal("无要打印的条形码信息", dialogs.All);
                }
            });
        }

        /// <summary>
        /// The NM slip's ink box must move by exactly the offsets, 60 right and 40 down, and keep
        /// its size. The finally sets both offsets back to 0 so later renders are unshifted.
        /// </summary>
        [Fact]
        public void DocumentFormatIsShiftedByTheSetOffsets()
        {
            Ui.Run(() =>
            {
                Frm_Main.LoadLoginContext();
                GlobalDefination.TiaoMa = Insert();
                Rectangle plain = Bounds(Render("printDocument_PrintInvoiceNM"));
                GlobalDefination.SS_InvoiceLeft = 60;
                GlobalDefination.SS_InvoiceTop = 40;
                try
                {
                    Rectangle moved = Bounds(Render("printDocument_PrintInvoiceNM"));
                    Assert.Equal(new Rectangle(plain.X + 60, plain.Y + 40, plain.Width, plain.Height), moved);
                }
                finally { GlobalDefination.SS_InvoiceLeft = GlobalDefination.SS_InvoiceTop = 0; }
            });
        }

        /// <summary>
        /// Worked case 1000.05: the thousands give 壹仟, the empty hundreds, tens, units and 角 give
        /// no digits, 元 still appears, and 零 bridges to 伍分; because 分 is present there is no
        /// trailing 整.
        /// </summary>
        [Theory]
        [InlineData("1005.30", "壹仟零伍元叁角整")]
        [InlineData("100", "壹佰元整")]
        [InlineData("0.05", "伍分")]
        [InlineData("1000.05", "壹仟元零伍分")]
        [InlineData("100010", "壹拾万零壹拾元整")]
        [InlineData("10010000", "壹仟零壹万元整")]
        [InlineData("100000000", "壹亿元整")]
        [InlineData("32978.67", "叁万贰仟玖佰柒拾捌元陆角柒分")]
        public void ConvertSumWritesTheAmountInCapitals(string amount, string capitals)
        {
            Assert.Equal(capitals, Call("ConvertSum", amount));
        }

        /// <summary>
        /// Calls UpdInvoicedTag twice on one record. InvPrtTimes must read back as the text "2", so
        /// each call adds one; InvPerson must equal UserAlias, and InvTime must be within a minute
        /// of now.
        /// </summary>
        [Fact]
        public void UpdInvoicedTagMarksTheRecordPrinted()
        {
            Frm_Main.LoadLoginContext();
            string code = Insert();
            Call("UpdInvoicedTag", code);
            Call("UpdInvoicedTag", code);
            DataTable dt = Db.Table("SELECT * FROM T_Record WHERE Barcode=@p0", code);
            Assert.True(Convert.ToBoolean(dt.Rows[0]["TagPrint"]));
            Assert.Equal(GlobalDefination.UserAlias, dt.Rows[0]["InvPerson"]);
            Assert.Equal("2", dt.Rows[0]["InvPrtTimes"]);
            Assert.True(DateTime.Now - DateTime.Parse(dt.Rows[0]["InvTime"].ToString()) < TimeSpan.FromMinutes(1));
        }

        // A record with the figures CalcAmount leaves, in the login region. TagBalance stays 0: more than
        // ten settled records make 收购检斤 ask for the licence dongle.
        static string Insert()
        {
            // The barcode is P6 plus the time to the millisecond, e.g. P6083015123 at
            // 08:30:15.123. Sleeping 2 ms first keeps two inserts in a row from getting the same
            // code.
            System.Threading.Thread.Sleep(2);
            string code = "P6" + DateTime.Now.ToString("HHmmssfff");
            Db.Exec("INSERT INTO T_Record(Barcode,Date,Region,CompanyName,Seller,CerNo,Address,VehicleNo,ProductName,MailzeFrom," +
                "DengJi,RongZhong,ShuiFen,ZaZhi,MaoZhong,PiZhong,JingZhong,DQTY_ShuiFen,DQTY_ZaZhi,DQTY_MeiBian,DQTY_HongShang," +
                "DQTY_EWai,Net_JingZhong,Price,Amount,UnloadExpense,nfreeitem01,ActualAmount,InPerson,OutPerson,InTime,InBalance) VALUES (@p0,'2024-10-09',@p1,@p2,N'测试售粮人','220101199001011234',N'城南乡红旗村三屯',N'吉A00001'," +
                "N'玉米',N'本地',N'2',705,18.5,1.5,25000,9000,15980,862.92,79.9,159.8,79.9,20,14797.48,2.2563,33387.55,75,333.88," +
                "32978.67,N'检斤员甲',N'检斤员乙','2024-10-09 08:00:00',N'1号地磅')",
                code, GlobalDefination.RegionName, GlobalDefination.DWMC);
            return code;
        }

        static Bitmap Render(string handler)
        {
            var bmp = new Bitmap(600, 800);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                var e = new PrintPageEventArgs(g, new Rectangle(50, 50, 500, 700), new Rectangle(0, 0, 600, 800), new PageSettings());
                // CreateDelegate binds the handler named by the string to a new DBOperate
                // instance; it is invoked with a null sender, so it gets only e.
                var draw = (PrintPageEventHandler)Delegate.CreateDelegate(typeof(PrintPageEventHandler), Operate(), handler);
                draw(null, e);
            }
            return bmp;
        }

        // DBOperate is internal to the program: a new one, and a call of one of its methods.
        static object Operate()
        {
            return Activator.CreateInstance(typeof(Frm_Main).Assembly.GetType("WeightSysDB.WeightSysDBClass.DBOperate"), true);
        }

        static string Call(string method, string arg)
        {
            object op = Operate();
            return (string)op.GetType().GetMethod(method).Invoke(op, new object[] { arg });
        }

        // Pixels that are not the white page (the 毛重小票 clears its page to Honeydew first).
        static bool[] Ink(Bitmap bmp)
        {
            // Locking in Format32bppArgb gives one int per pixel and a stride of exactly four
            // bytes per column. Copying width × height ints therefore reads the image row by row,
            // and pixel (x, y) is index y × width + x.
            var data = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            var argb = new int[bmp.Width * bmp.Height];
            Marshal.Copy(data.Scan0, argb, 0, argb.Length);
            bmp.UnlockBits(data);
            return argb.Select(c => c != Color.White.ToArgb() && c != Color.Honeydew.ToArgb()).ToArray();
        }

        static int Inked(Bitmap bmp)
        {
            return Ink(bmp).Count(i => i);
        }

        static Rectangle Bounds(Bitmap bmp)
        {
            bool[] ink = Ink(bmp);
            // Recovers coordinates from the flat index: with width 600, index 1250 is x 50, y 2.
            // The +1 in FromLTRB makes the box include the last inked column and row; a page with
            // no ink makes Min throw.
            var xs = Enumerable.Range(0, ink.Length).Where(i => ink[i]).Select(i => i % bmp.Width).ToList();
            var ys = Enumerable.Range(0, ink.Length).Where(i => ink[i]).Select(i => i / bmp.Width).ToList();
            return Rectangle.FromLTRB(xs.Min(), ys.Min(), xs.Max() + 1, ys.Max() + 1);
        }

        // Compares the page below y=460: the 毛重小票 draws random arcs above it, all slips show
        // the settled amount or the vehicle there.
        static bool SameBelow460(Bitmap a, Bitmap b)
        {
            bool[] x = Ink(a), y = Ink(b);
            return x.Skip(460 * a.Width).SequenceEqual(y.Skip(460 * b.Width));
        }
    }
}
