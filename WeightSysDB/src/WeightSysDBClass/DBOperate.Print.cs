/*
 * Prints the purchase settlement slip for the barcode in GlobalDefination.TiaoMa and marks it
 * printed. Each of the six PrintPage handlers only picks a title and, for the second, the offset
 * from system settings. It then calls PrintSettlement, which reads the T_Record row and draws
 * settlementRows as a dashed grid, and ConvertSum gives the amount in capital numerals.
 * PrintSettlement prints InvPerson and InvTime as stored, so they show the new issuer and time
 * only if UpdInvoicedTag ran before the page was drawn.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;

namespace WeightSysDB.WeightSysDBClass
{
    //数据操作类：收购检斤结算小票/发票打印
    partial class DBOperate
    {
        //专用发票（1）
        public void printDocument_PrintInvoice(object sender, PrintPageEventArgs e)
        {
            PrintSettlement(e, "粮食收购专用发票", 0, 0);
        }

        //单证格式（2）：按系统设置的左、上间距打印
        public void printDocument_PrintInvoiceNM(object sender, PrintPageEventArgs e)
        {
            PrintSettlement(e, "粮食收购单", GlobalDefination.SS_InvoiceLeft, GlobalDefination.SS_InvoiceTop);
        }

        //收购票（3）
        public void printDocument_PrintInvoiceOLD(object sender, PrintPageEventArgs e)
        {
            PrintSettlement(e, "粮食收购票", 0, 0);
        }

        //自定义格式（4）
        public void printDocument_PrintInvoiceCustom(object sender, PrintPageEventArgs e)
        {
            PrintSettlement(e, "粮食收购结算单", 0, 0);
        }

        //自定义粮食收购发票（5）
        public void printDocument_CustomGrainInvoice(object sender, PrintPageEventArgs e)
        {
            PrintSettlement(e, "粮食收购发票", 0, 0);
        }

        //结算小票（6）
        public void printDocument_PrintInvoicegc(object sender, PrintPageEventArgs e)
        {
            PrintSettlement(e, "售粮结算小票", 0, 0);
        }

        //结算单各行：左标签、左字段、右标签、右字段（右标签为空则左字段占整行）
        private static readonly string[,] settlementRows = {
            { "检质证号", "Barcode", "车辆号码", "VehicleNo" },
            { "售 粮 人", "Seller", "粮    源", "MailzeFrom" },
            { "身份证号", "CerNo", "", "" },
            { "住    址", "Address", "", "" },
            { "粮食品种", "ProductName", "等    级", "DengJi" },
            { "容    重", "RongZhong", "水    分", "ShuiFen" },
            { "杂    质", "ZaZhi", "场地扣量", "DQTY_EWai" },
            { "毛    重", "MaoZhong", "皮    重", "PiZhong" },
            { "扣前净重", "JingZhong", "扣后净重", "Net_JingZhong" },
            { "水分扣量", "DQTY_ShuiFen", "杂质扣量", "DQTY_ZaZhi" },
            { "霉变扣量", "DQTY_MeiBian", "烘伤扣量", "DQTY_HongShang" },
            { "单    价", "Price", "粮食价款", "Amount" },
            { "卸 车 费", "UnloadExpense", "整 晒 费", "nfreeitem01" },
            { "结算金额", "ActualAmount", "", "" },
            { "金额大写", "", "", "" },
            { "毛重检斤", "InPerson", "皮重检斤", "OutPerson" },
        };

        //打印 GlobalDefination.TiaoMa 在当前区域的结算记录，left/top 为整页偏移
        private void PrintSettlement(PrintPageEventArgs e, string title, float left, float top)
        {
            Graphics g = e.Graphics;
            SqlDataAdapter myda = new SqlDataAdapter("Select * from T_Record Where Barcode=@Barcode and Region=@Region", conn);
            myda.SelectCommand.Parameters.AddWithValue("@Barcode", GlobalDefination.TiaoMa ?? "");
            myda.SelectCommand.Parameters.AddWithValue("@Region", GlobalDefination.RegionName ?? "");
            DataTable dt = new DataTable();
            myda.Fill(dt);
            // The message box appears from inside the print handler, and nothing is drawn on this
            // page.
            if (dt.Rows.Count == 0)
            {
                MessageBox.Show("无要打印的条形码信息", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            DataRow row = dt.Rows[0];

            Font f1 = new Font("Tahoma", 16, FontStyle.Bold);
            Font f2 = new Font("Tahoma", 10, FontStyle.Bold);
            Pen dashLine = new Pen(Color.Black, 1);
            dashLine.DashStyle = DashStyle.Dash;

            g.DrawString(GlobalDefination.DWMC + title, f1, Brushes.Black, left + 90, top + 25);
            g.DrawString("日期：" + row["Date"].ToString().Trim() + "   单位：Kg、元", f2, Brushes.Black, left + 240, top + 60);
            // Grid rows are 30 units high from top + 90. The 16 rows end at top + 570, and the
            // issuer line is drawn 10 below that.
            float y = top + 90;
            g.DrawLine(dashLine, left + 8, y, left + 500, y);
            for (int i = 0; i < settlementRows.GetLength(0); i++)
            {
                // ConvertSum parses the stored text, so an empty ActualAmount throws and stops the
                // page.
                string value = settlementRows[i, 1] == "" ? ConvertSum(row["ActualAmount"].ToString()) : row[settlementRows[i, 1]].ToString().Trim();
                g.DrawString(settlementRows[i, 0], f2, Brushes.Black, left + 14, y + 5);
                g.DrawString(value, f2, Brushes.Black, left + 90, y + 5);
                if (settlementRows[i, 2] != "")
                {
                    g.DrawString(settlementRows[i, 2], f2, Brushes.Black, left + 260, y + 5);
                    g.DrawString(row[settlementRows[i, 3]].ToString().Trim(), f2, Brushes.Black, left + 350, y + 5);
                    // The inner separators are drawn only on two-column rows; the outer and
                    // label-column lines below span the whole grid.
                    g.DrawLine(dashLine, left + 254, y, left + 254, y + 30);
                    g.DrawLine(dashLine, left + 330, y, left + 330, y + 30);
                }
                y += 30;
                g.DrawLine(dashLine, left + 8, y, left + 500, y);
            }
            g.DrawLine(dashLine, left + 8, top + 90, left + 8, y);
            g.DrawLine(dashLine, left + 85, top + 90, left + 85, y);
            g.DrawLine(dashLine, left + 500, top + 90, left + 500, y);
            g.DrawString("开票人：" + row["InvPerson"].ToString().Trim() + "   开票时间：" + row["InvTime"].ToString().Trim(), f2, Brushes.Black, left + 14, y + 10);
        }

        //标记该检质证号的结算单已打印：打印标记、开票时间、开票人、打印次数
        public void UpdInvoicedTag(string barcode)
        {
            // COALESCE makes the first print of a NULL count 1. InvTime is stored as
            // current-culture text.
            SqlCommand cmd = new SqlCommand("Update T_Record Set TagPrint=1,InvTime=@InvTime,InvPerson=@InvPerson," +
                "InvPrtTimes=COALESCE(InvPrtTimes,0)+1 Where Barcode=@Barcode and Region=@Region", conn);
            cmd.Parameters.AddWithValue("@InvTime", DateTime.Now.ToString());
            cmd.Parameters.AddWithValue("@InvPerson", GlobalDefination.UserAlias ?? "");
            cmd.Parameters.AddWithValue("@Barcode", barcode ?? "");
            cmd.Parameters.AddWithValue("@Region", GlobalDefination.RegionName ?? "");
            Execute(cmd);
        }

        //金额转中文大写，如 1005.30 → 壹仟零伍元叁角整
        public string ConvertSum(string amount)
        {
            const string digits = "零壹贰叁肆伍陆柒捌玖";
            const string units = "元拾佰仟万拾佰仟亿拾佰仟万拾佰仟";
            // Parsed with the current culture, so empty or non-numeric text throws. Cents are
            // rounded away from zero, so 0.005 becomes 1 fen.
            decimal value = decimal.Parse(amount);
            long fen = (long)Math.Round(Math.Abs(value) * 100, MidpointRounding.AwayFromZero);
            string whole = (fen / 100).ToString();
            StringBuilder sb = new StringBuilder(value < 0 ? "负" : "");
            bool zero = false;
            // Skipped below 1 yuan, so 0.05 gives just 伍分, and whole parts of more than 16 digits
            // run past units and throw. For 万 and 亿 the check looks back over at most four digits
            // ending here. For 100000 the window is "10", giving 壹拾万元整; for 100000000 it is "0000"
            // at 万, so only 壹亿元整 is written.
            for (int i = 0; i < whole.Length && fen >= 100; i++)
            {
                int p = whole.Length - 1 - i;
                int d = whole[i] - '0';
                // A run of zeros writes a single 零 before the next nonzero digit. For example,
                // 1005 gives 壹仟, then 零伍 for the two zeros and the 5. 元, 万 and 亿 positions get
                // their unit only in the check below.
                if (d != 0)
                {
                    if (zero) sb.Append('零');
                    sb.Append(digits[d]);
                    if (p % 4 != 0) sb.Append(units[p]);
                }
                zero = d == 0;
                //元位总写；万、亿位在本组（至多四位）有非零数字时写出
                if (p % 4 == 0 && (p == 0 || whole.Substring(Math.Max(0, i - 3), Math.Min(4, i + 1)).Trim('0') != ""))
                    sb.Append(units[p]);
            }
            // For 1.05, jiao 0 and fen 5 give 壹元零伍分; an amount under 1 yuan gets no 零.
            int jiao = (int)(fen / 10 % 10), fn = (int)(fen % 10);
            if (jiao != 0)
                sb.Append(digits[jiao]).Append('角');
            else if (fn != 0 && fen >= 100)
                sb.Append('零');
            // A whole amount ends in 整, and 0 prints 零元整 because the loop wrote nothing.
            if (fn != 0)
                sb.Append(digits[fn]).Append('分');
            else
                sb.Append(fen == 0 ? "零元整" : "整");
            return sb.ToString();
        }
    }
}
