/*
 * Settles purchase weighing records and stores camera snapshots. CalcAmount reads one T_Record row
 * by barcode and region and picks the matching T_SourcePrice rule. It derives weights, deductions
 * and money through DeductQty, Rule, Num and the shared GetSiSheWuRuNumber rounding, then writes
 * them back through Execute on the shared conn. The SaveImage methods read a JPEG file and write
 * its bytes into one column of T_SamplingPictures over a separate picture-database connection.
 * Both paths only update existing rows.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;

namespace WeightSysDB.WeightSysDBClass
{
    //数据操作类：收购检斤结算、抓拍照片
    partial class DBOperate
    {
        //结算：按记录的区域、计价方式、等级、品名及水分所在区间 [WaterLow, WaterHigh) 取价格规则(T_SourcePrice)
        //  扣前净重 JingZhong = 毛重 - 皮重 - 场地扣量(DQTY_EWai)
        //  水分扣量 = 扣前净重 × (水分 - 标准) × 扣量% / 100，低于标准为增量：-扣前净重 × (标准 - 水分) × 增量% / 100；杂质同
        //  霉变粒、烘伤粒扣量 = 扣前净重 × (实测 - 标准) × 扣量% / 100，不高于标准不扣
        //  扣量合计 DQTY_heji = 四项扣量之和，扣后净重 Net_JingZhong = 扣前净重 - 扣量合计
        //  单价 Price = 价格 × (1 - (水分超标 × 水分减价% + 杂质超标 × 杂质减价%) / 100)
        //  粮食价款 Amount = 扣后净重 × 单价；卸车费 UnloadExpense = 卸车费(元/吨) × min(扣前净重, 收费最高重量) / 1000
        //  扣整晒费 nfreeitem01 = 粮食价款 × 扣整晒费% / 100；结算价款 ActualAmount = 粮食价款 - 卸车费 - 扣整晒费
        //  QTY_ShuiFen、QTY_ZaZhi = 扣前净重 × 水分、杂质（报表以 QTY / JingZhong 求加权平均）
        //扣前净重取整公斤，扣量、金额保留 2 位，单价 4 位，均四舍五入
        public void CalcAmount(string barcode, string region)
        {
            SqlDataAdapter da = new SqlDataAdapter("select * from T_Record where Barcode=@Barcode and Region=@Region", conn);
            da.SelectCommand.Parameters.AddWithValue("@Barcode", barcode ?? "");
            da.SelectCommand.Parameters.AddWithValue("@Region", region ?? "");
            DataTable dt = new DataTable();
            da.Fill(dt);
            // With no T_Record row for this barcode and region, nothing is computed or written.
            if (dt.Rows.Count == 0)
            {
                return;
            }
            DataRow r = dt.Rows[0];
            double shuiFen = Num(r["ShuiFen"]);
            double zaZhi = Num(r["ZaZhi"]);
            double meiBian = Num(r["MeiBian"]);
            double hongShang = Num(r["HongShang"]);

            // The water interval is half-open: a rule with WaterLow 13 and WaterHigh 14.5 matches
            // 14.4 but not 14.5. With several matches the first returned row is used, and no ORDER
            // BY fixes which.
            SqlDataAdapter daPrice = new SqlDataAdapter("select * from T_SourcePrice where RegionName=@Region and MailzeFrom=@MailzeFrom and Grade=@Grade"
                + " and ProductName=@ProductName and WaterLow<=@ShuiFen and WaterHigh>@ShuiFen", conn);
            daPrice.SelectCommand.Parameters.AddWithValue("@Region", region ?? "");
            daPrice.SelectCommand.Parameters.AddWithValue("@MailzeFrom", r["MailzeFrom"].ToString().Trim());
            daPrice.SelectCommand.Parameters.AddWithValue("@Grade", r["DengJi"].ToString().Trim());
            daPrice.SelectCommand.Parameters.AddWithValue("@ProductName", r["ProductName"].ToString().Trim());
            daPrice.SelectCommand.Parameters.AddWithValue("@ShuiFen", shuiFen);
            DataTable dtPrice = new DataTable();
            daPrice.Fill(dtPrice);
            //没有对应规则时各参数按 0 计：不扣量、单价为 0
            DataRow p = dtPrice.Rows.Count > 0 ? dtPrice.Rows[0] : null;

            // Gross 30000, tare 10000 and site deduction 50 give 19950 kg, rounded to whole
            // kilograms before anything else uses it.
            double jingZhong = GetSiSheWuRuNumber(Num(r["MaoZhong"]) - Num(r["PiZhong"]) - Num(r["DQTY_EWai"]), 0);
            // Example: 19950 kg, with water 14.5 against standard 14 at 1.5%, gives 19950 × 0.5 ×
            // 1.5 / 100 = 149.625, stored as 149.63. Below standard, the add rate makes the value
            // negative, which raises the net weight.
            double dShuiFen = DeductQty(jingZhong, shuiFen, Rule(p, "WaterSTD"), Rule(p, "WaterDeductQTY"), Rule(p, "WaterAddQTY"));
            double dZaZhi = DeductQty(jingZhong, zaZhi, Rule(p, "InpSTD"), Rule(p, "InpDeductQTY"), Rule(p, "InpAddQTY"));
            // The add rate is 0 here, so mildew and dryness at or below standard deduct nothing.
            double dMeiBian = DeductQty(jingZhong, meiBian, Rule(p, "MildewSTD"), Rule(p, "MildewDeductQTY"), 0);
            double dHongShang = DeductQty(jingZhong, hongShang, Rule(p, "DrySTD"), Rule(p, "DryDeductQTY"), 0);
            double heji = GetSiSheWuRuNumber(dShuiFen + dZaZhi + dMeiBian + dHongShang, 2);
            double netJingZhong = GetSiSheWuRuNumber(jingZhong - heji, 2);

            // Only the excess over standard lowers the price. Water 0.5 over at rate 1 and
            // impurity 0.2 over at rate 2 give a cut of 0.9, so a price of 2.6 becomes 2.6 × 0.991
            // = 2.5766.
            double cut = Math.Max(0, shuiFen - Rule(p, "WaterSTD")) * Rule(p, "WaterDeductPrice") + Math.Max(0, zaZhi - Rule(p, "InpSTD")) * Rule(p, "InpDeductPrice");
            double price = GetSiSheWuRuNumber(Rule(p, "Price") * (1 - cut / 100), 4);
            double amount = GetSiSheWuRuNumber(netJingZhong * price, 2);
            // UnloadPrice applies per tonne on at most UnloadQty kg: 5 × min(19950, 15000) / 1000
            // = 75. An UnloadQty of 0, or no rule, gives no fee.
            double unload = GetSiSheWuRuNumber(Rule(p, "UnloadPrice") * Math.Min(jingZhong, Rule(p, "UnloadQty")) / 1000, 2);
            double fullSun = GetSiSheWuRuNumber(amount * Rule(p, "FullSunFees") / 100, 2);
            // Not clamped: fees above the grain amount leave a negative settlement.
            double actual = GetSiSheWuRuNumber(amount - unload - fullSun, 2);

            SqlCommand cmd = new SqlCommand("Update T_Record Set JingZhong=@JingZhong,QTY_ShuiFen=@QTY_ShuiFen,QTY_ZaZhi=@QTY_ZaZhi,DQTY_ShuiFen=@DQTY_ShuiFen"
                + ",DQTY_ZaZhi=@DQTY_ZaZhi,DQTY_MeiBian=@DQTY_MeiBian,DQTY_HongShang=@DQTY_HongShang,DQTY_heji=@DQTY_heji,Net_JingZhong=@Net_JingZhong"
                + ",Price=@Price,Amount=@Amount,UnloadExpense=@UnloadExpense,nfreeitem01=@nfreeitem01,ActualAmount=@ActualAmount"
                + " Where Barcode=@Barcode and Region=@Region", conn);
            cmd.Parameters.AddWithValue("@JingZhong", jingZhong);
            // Example: 19950 kg at water 14.5 gives 289275.
            cmd.Parameters.AddWithValue("@QTY_ShuiFen", GetSiSheWuRuNumber(jingZhong * shuiFen, 2));
            cmd.Parameters.AddWithValue("@QTY_ZaZhi", GetSiSheWuRuNumber(jingZhong * zaZhi, 2));
            cmd.Parameters.AddWithValue("@DQTY_ShuiFen", dShuiFen);
            cmd.Parameters.AddWithValue("@DQTY_ZaZhi", dZaZhi);
            cmd.Parameters.AddWithValue("@DQTY_MeiBian", dMeiBian);
            cmd.Parameters.AddWithValue("@DQTY_HongShang", dHongShang);
            cmd.Parameters.AddWithValue("@DQTY_heji", heji);
            cmd.Parameters.AddWithValue("@Net_JingZhong", netJingZhong);
            cmd.Parameters.AddWithValue("@Price", price);
            cmd.Parameters.AddWithValue("@Amount", amount);
            cmd.Parameters.AddWithValue("@UnloadExpense", unload);
            cmd.Parameters.AddWithValue("@nfreeitem01", fullSun);
            cmd.Parameters.AddWithValue("@ActualAmount", actual);
            cmd.Parameters.AddWithValue("@Barcode", barcode ?? "");
            cmd.Parameters.AddWithValue("@Region", region ?? "");
            Execute(cmd);
        }

        //高于标准按扣量%扣，低于标准按增量%增（负扣量）
        private double DeductQty(double jingZhong, double value, double std, double deductRate, double addRate)
        {
            // A value equal to the standard falls through and yields 0.
            if (value > std)
            {
                return GetSiSheWuRuNumber(jingZhong * (value - std) * deductRate / 100, 2);
            }
            return -GetSiSheWuRuNumber(jingZhong * (std - value) * addRate / 100, 2);
        }

        private static double Rule(DataRow p, string column)
        {
            // A rule row lacking the named column throws instead of giving 0.
            return p == null ? 0 : Num(p[column]);
        }

        private static double Num(object value)
        {
            if (value == null || value == DBNull.Value)
            {
                return 0;
            }
            string s = value as string;
            if (s != null)
            {
                // Blank text counts as 0. Other text goes through double.Parse with the current
                // culture, and non-numeric text throws before T_Record is updated.
                return s.Trim() == "" ? 0 : double.Parse(s.Trim());
            }
            return Convert.ToDouble(value);
        }

        //抓拍照片存入照片库 T_SamplingPictures：A、B 毛重两台摄像机，C、D 皮重两台摄像机
        public void SaveImageA(string barcode, string jpgPath)
        {
            SaveImage(barcode, jpgPath, "ImageA");
        }

        public void SaveImageB(string barcode, string jpgPath)
        {
            SaveImage(barcode, jpgPath, "ImageB");
        }

        public void SaveImageC(string barcode, string jpgPath)
        {
            SaveImage(barcode, jpgPath, "ImageC");
        }

        public void SaveImageD(string barcode, string jpgPath)
        {
            SaveImage(barcode, jpgPath, "ImageD");
        }

        private void SaveImage(string barcode, string jpgPath, string column)
        {
            // The file is read before connecting, so a missing or locked file throws before any
            // database work.
            byte[] image = File.ReadAllBytes(jpgPath);
            SqlConnection picconn = new SqlConnection(GlobalDefination.PicCon_str);
            // Only updates: a barcode without a T_SamplingPictures row in the current region
            // stores nothing and raises no error. The column name is joined into the SQL text and
            // comes from the four wrappers above.
            SqlCommand cmd = new SqlCommand("Update T_SamplingPictures Set " + column + "=@Picture Where Barcode=@Barcode and Region=@Region", picconn);
            // Typed as Image so the whole byte array is sent as binary.
            cmd.Parameters.Add("@Picture", SqlDbType.Image).Value = image;
            cmd.Parameters.AddWithValue("@Barcode", barcode ?? "");
            cmd.Parameters.AddWithValue("@Region", GlobalDefination.RegionName ?? "");
            picconn.Open();
            try
            {
                cmd.ExecuteNonQuery();
            }
            finally
            {
                picconn.Close();
            }
        }
    }
}
