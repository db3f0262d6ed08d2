using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using WeightSysDB.WeightSysDBClass;

namespace WeightSysDB
{
    /// <summary>
    /// 调拨出车 (second weighing of a transfer) for slip GlobalDefination.OPXH, the reading being
    /// GlobalDefination.JJZhongLiang. Load works out the weights and deductions the 已出车 list
    /// of Frm_TuneOutWeight shows; 保存 writes them and closes the slip (TagsInBalance=1).
    /// </summary>
    public partial class Frm_TuneOutWeightCC : Form
    {
        SqlConnection conn = DBConnection.MyConnection();
        DBOperate operate = new DBOperate();
        int GrossWeight = 0, Weight = 0, NetWeight = 0;
        int WaterDeduct = 0, InpurityDeduct = 0, MildewDeduct = 0, DryDeduct = 0, deduct = 0, NetTotal = 0;

        public Frm_TuneOutWeightCC()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Weights: the heavier of the two readings is the gross weight (毛重), the lighter the tare
        /// (皮重) and their difference the net weight before deductions (扣前净重), so 调出 (in
        /// empty, out loaded) and 调入 (in loaded, out empty) both come out right.
        /// Deductions: the slip's grade and moisture select the T_SourcePrice row of this region
        /// (the default row first). For each reading above its standard (WaterSTD, InpSTD,
        /// MildewSTD, DrySTD) the rate is (reading - standard) x 扣量% (WaterDeductQTY,
        /// InpDeductQTY, MildewDeductQTY, DryDeductQTY) and the deduction is that percentage of the
        /// net weight, rounded to whole kg. deduct (扣量) is the sum of the four deductions in kg and
        /// NetTotal (扣后净重) the net weight less that sum. Without such a row nothing is deducted.
        /// </summary>
        private void Frm_TuneOutWeightCC_Load(object sender, EventArgs e)
        {
            string sql = "select * from T_Transfer where BarCode=@BarCode AND Region=@Region and CompanyName=@CompanyName";
            SqlDataAdapter da = new SqlDataAdapter(sql, conn);
            da.SelectCommand.Parameters.AddWithValue("@BarCode", GlobalDefination.OPXH ?? "");
            da.SelectCommand.Parameters.AddWithValue("@Region", GlobalDefination.RegionName ?? "");
            da.SelectCommand.Parameters.AddWithValue("@CompanyName", GlobalDefination.DWMC ?? "");
            DataTable dt = new DataTable();
            da.Fill(dt);
            if (dt.Rows.Count == 0)
            {
                MessageBox.Show("单据号：" + GlobalDefination.OPXH + "未找到，请核实单据号是否正确！！！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                btnSave.Enabled = false;
                return;
            }
            DataRow row = dt.Rows[0];
            int jczl = int.Parse(row["JINCHEZHONGLIANG"].ToString());
            int cczl = GlobalDefination.JJZhongLiang;
            GrossWeight = Math.Max(jczl, cczl);
            Weight = Math.Min(jczl, cczl);
            NetWeight = GrossWeight - Weight;

            decimal water = Number(row["Water"]), inpurity = Number(row["Inpurity"]);
            decimal mildew = Number(row["Mildew"]), dry = Number(row["dry_injure"]);
            string sqlStd = "select * from T_SourcePrice where RegionName=@RegionName and Grade=@Grade"
                + " and WaterLow<=@Water and WaterHigh>@Water order by DefaultFlag desc";
            SqlDataAdapter daStd = new SqlDataAdapter(sqlStd, conn);
            daStd.SelectCommand.Parameters.AddWithValue("@RegionName", GlobalDefination.RegionName ?? "");
            daStd.SelectCommand.Parameters.AddWithValue("@Grade", row["Grade"].ToString().Trim());
            daStd.SelectCommand.Parameters.AddWithValue("@Water", water);
            DataTable dtStd = new DataTable();
            daStd.Fill(dtStd);
            decimal waterRate = 0, inpurityRate = 0, mildewRate = 0, dryRate = 0;
            if (dtStd.Rows.Count > 0)
            {
                DataRow std = dtStd.Rows[0];
                waterRate = Rate(water, Number(std["WaterSTD"]), Number(std["WaterDeductQTY"]));
                inpurityRate = Rate(inpurity, Number(std["InpSTD"]), Number(std["InpDeductQTY"]));
                mildewRate = Rate(mildew, Number(std["MildewSTD"]), Number(std["MildewDeductQTY"]));
                dryRate = Rate(dry, Number(std["DrySTD"]), Number(std["DryDeductQTY"]));
                lblSTD.Text = "扣量标准：水分" + std["WaterSTD"] + "% 杂质" + std["InpSTD"] + "% 生霉粒" + std["MildewSTD"] + "% 烘伤" + std["DrySTD"] + "%";
            }
            else
            {
                lblSTD.Text = "扣量标准：价格信息设置表中没有该等级、水分的标准，不扣量";
            }
            WaterDeduct = Kg(waterRate);
            InpurityDeduct = Kg(inpurityRate);
            MildewDeduct = Kg(mildewRate);
            DryDeduct = Kg(dryRate);
            deduct = WaterDeduct + InpurityDeduct + MildewDeduct + DryDeduct;
            NetTotal = NetWeight - deduct;

            txtBarCode.Text = GlobalDefination.OPXH;
            txtVehicleNo.Text = row["VehicleNo"].ToString();
            txtGrade.Text = row["Grade"].ToString();
            txtQuality.Text = "水分" + water + " 杂质" + inpurity + " 生霉粒" + mildew + " 烘伤" + dry;
            txtJCZL.Text = jczl.ToString();
            txtCCZL.Text = cczl.ToString();
            txtGross.Text = GrossWeight.ToString();
            txtTare.Text = Weight.ToString();
            txtNet.Text = NetWeight.ToString();
            txtDeducts.Text = "水分" + WaterDeduct + " 杂质" + InpurityDeduct + " 生霉粒" + MildewDeduct + " 烘伤" + DryDeduct;
            txtDeduct.Text = deduct.ToString();
            txtNetTotal.Text = NetTotal.ToString();
            txtWHLoc.Text = row["WHLoc"].ToString();
            btnSave.Focus();
        }

        private static decimal Number(object value)
        {
            return value == DBNull.Value || value.ToString().Trim() == "" ? 0 : Convert.ToDecimal(value);
        }

        private static decimal Rate(decimal reading, decimal standard, decimal deductQty)
        {
            return reading > standard ? (reading - standard) * deductQty : 0;
        }

        private int Kg(decimal rate)
        {
            return (int)operate.GetSiSheWuRuNumber(NetWeight * (double)rate / 100, 0);
        }

        /// <summary>
        /// 保存: writes the out-weighing and closes the slip, then returns to the weighing screen.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            string sql = "update T_Transfer set CHUCHEZHONGLIANG=@CHUCHEZHONGLIANG,outtime=@outtime,OutBalance=@OutBalance,OutInspector=@OutInspector,"
                + "GrossWeight=@GrossWeight,Weight=@Weight,NetWeight=@NetWeight,WaterDeduct=@WaterDeduct,InpurityDeduct=@InpurityDeduct,"
                + "MildewDeduct=@MildewDeduct,DryDeduct=@DryDeduct,NetTotal=@NetTotal,deduct=@deduct,WHLoc=@WHLoc,TagsInBalance=1"
                + " where BarCode=@BarCode AND Region=@Region and CompanyName=@CompanyName";
            SqlCommand cmd = new SqlCommand(sql, conn);
            cmd.Parameters.AddWithValue("@CHUCHEZHONGLIANG", GlobalDefination.JJZhongLiang);
            cmd.Parameters.AddWithValue("@outtime", DateTime.Now.ToString());
            cmd.Parameters.AddWithValue("@OutBalance", GlobalDefination.nBalance ?? "");
            cmd.Parameters.AddWithValue("@OutInspector", GlobalDefination.UserAlias ?? "");
            cmd.Parameters.AddWithValue("@GrossWeight", GrossWeight);
            cmd.Parameters.AddWithValue("@Weight", Weight);
            cmd.Parameters.AddWithValue("@NetWeight", NetWeight);
            cmd.Parameters.AddWithValue("@WaterDeduct", WaterDeduct);
            cmd.Parameters.AddWithValue("@InpurityDeduct", InpurityDeduct);
            cmd.Parameters.AddWithValue("@MildewDeduct", MildewDeduct);
            cmd.Parameters.AddWithValue("@DryDeduct", DryDeduct);
            cmd.Parameters.AddWithValue("@NetTotal", NetTotal);
            cmd.Parameters.AddWithValue("@deduct", deduct);
            cmd.Parameters.AddWithValue("@WHLoc", txtWHLoc.Text.Trim());
            cmd.Parameters.AddWithValue("@BarCode", GlobalDefination.OPXH ?? "");
            cmd.Parameters.AddWithValue("@Region", GlobalDefination.RegionName ?? "");
            cmd.Parameters.AddWithValue("@CompanyName", GlobalDefination.DWMC ?? "");
            conn.Open();
            cmd.ExecuteNonQuery();
            conn.Close();
            GlobalDefination.ZSetting = false;//称重后,重新置为未清零
            MessageBox.Show("出车检斤完成，扣后净重：" + NetTotal + "Kg", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            BackToWeighing();
        }

        private void button4_Click(object sender, EventArgs e)
        {
            BackToWeighing();
        }

        /// <summary>
        /// Opens the weighing screen again in the same MDI parent and closes this form.
        /// </summary>
        private void BackToWeighing()
        {
            Frm_TuneOutWeight Frm = new Frm_TuneOutWeight();
            Frm.WindowState = FormWindowState.Maximized;
            Frm.MdiParent = this.MdiParent;
            this.Close();
            Frm.Show();
        }
    }
}
