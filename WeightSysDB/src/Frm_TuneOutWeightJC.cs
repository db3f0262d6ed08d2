/*
 * Records the inbound weighing of a transfer vehicle. The load event shows the reading and
 * direction left in GlobalDefination and fills the grade list from T_DRTable. btnSave_Click checks
 * the typed quality figures and inserts one T_Transfer row with TagsInBalance 0 and a slip number
 * built from the time. Both it and button4 leave through BackToWeighing, which opens a maximized
 * Frm_TuneOutWeight in the same MDI parent and closes this form.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;
using WeightSysDB.WeightSysDBClass;

namespace WeightSysDB
{
    /// <summary>
    /// 调拨进车 (first weighing of a transfer). Frm_TuneOutWeight hands over the reading
    /// (JJZhongLiang), the direction (TuneType) and this scale (nBalance) and closes; this form
    /// takes the vehicle, grade, quality and warehouse, creates the pending T_Transfer slip
    /// (TagsInBalance=0) and goes back to the weighing screen.
    /// </summary>
    public partial class Frm_TuneOutWeightJC : Form
    {
        /// <summary>
        /// Created closed; only the insert in btnSave_Click opens it, and it is closed again right
        /// after.
        /// </summary>
        SqlConnection conn = DBConnection.MyConnection();

        public Frm_TuneOutWeightJC()
        {
            InitializeComponent();
        }

        private void Frm_TuneOutWeightJC_Load(object sender, EventArgs e)
        {
            // Only displays the handed-over reading: the insert takes
            // GlobalDefination.JJZhongLiang again, so editing this box does not change the stored
            // JINCHEZHONGLIANG.
            txtJCZL.Text = GlobalDefination.JJZhongLiang.ToString();
            txtTuneType.Text = GlobalDefination.TuneType;
            //下拉等级菜单
            string strSql = "SELECT * FROM T_DRTable order by Grade";
            cmbGrade.DisplayMember = "Grade";
            // The ID is bound as the value, yet btnSave_Click stores cmbGrade.Text, so T_Transfer
            // gets the grade name.
            cmbGrade.ValueMember = "ID";
            cmbGrade.DataSource = publ.getcombo(strSql);
            txtVehicleNo.Focus();
        }

        /// <summary>
        /// 保存: checks the entries, inserts the slip with a new number "T" + yyyyMMddHHmmss and
        /// returns to the weighing screen.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // txtWHLoc is not among the required boxes, so the warehouse may be saved empty.
            if (txtVehicleNo.Text.Trim() == "" || cmbGrade.Text.Trim() == "" || txtWater.Text.Trim() == "" ||
                txtInpurity.Text.Trim() == "" || txtMildew.Text.Trim() == "" || txtDry.Text.Trim() == "")
            {
                MessageBox.Show("文本框不能为空,请输入相应数据！！！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            decimal water, inpurity, mildew, dry;
            // Parsed with the invariant culture: the decimal mark must be '.', and with
            // NumberStyles.Number a comma is taken as a thousands separator, not a decimal mark.
            if (!decimal.TryParse(txtWater.Text.Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out water) ||
                !decimal.TryParse(txtInpurity.Text.Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out inpurity) ||
                !decimal.TryParse(txtMildew.Text.Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out mildew) ||
                !decimal.TryParse(txtDry.Text.Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out dry))
            {
                MessageBox.Show("水分、杂质、生霉粒、烘伤必须是数字！！！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            DateTime now = DateTime.Now;
            // The slip number is the time to the second, 'T' plus 14 digits; two saves within the
            // same second build the same slip number.
            string barcode = "T" + now.ToString("yyyyMMddHHmmss");
            string sql = "insert into T_Transfer(BarCode,VehicleNo,[Date],Intime,InBalance,Grade,Water,Inpurity,Mildew,dry_injure,WHLoc,"
                + "JINCHEZHONGLIANG,Sendreceive,TagsInBalance,InInspector,Region,CompanyName) values(@BarCode,@VehicleNo,@Date,@Intime,"
                + "@InBalance,@Grade,@Water,@Inpurity,@Mildew,@dry_injure,@WHLoc,@JINCHEZHONGLIANG,@Sendreceive,0,@InInspector,@Region,@CompanyName)";
            SqlCommand cmd = new SqlCommand(sql, conn);
            cmd.Parameters.AddWithValue("@BarCode", barcode);
            cmd.Parameters.AddWithValue("@VehicleNo", txtVehicleNo.Text.Trim());
            cmd.Parameters.AddWithValue("@Date", now.ToString("yyyy-MM-dd"));
            // Unlike Date, Intime is the current culture's full date-time text.
            cmd.Parameters.AddWithValue("@Intime", now.ToString());
            // Kept as InBalance so that at weigh-out DBOperate.ValidateBalance accepts the slip
            // only on a scale with the same trimmed name.
            cmd.Parameters.AddWithValue("@InBalance", GlobalDefination.nBalance ?? "");
            cmd.Parameters.AddWithValue("@Grade", cmbGrade.Text.Trim());
            cmd.Parameters.AddWithValue("@Water", water);
            cmd.Parameters.AddWithValue("@Inpurity", inpurity);
            cmd.Parameters.AddWithValue("@Mildew", mildew);
            cmd.Parameters.AddWithValue("@dry_injure", dry);
            cmd.Parameters.AddWithValue("@WHLoc", txtWHLoc.Text.Trim());
            cmd.Parameters.AddWithValue("@JINCHEZHONGLIANG", GlobalDefination.JJZhongLiang);
            cmd.Parameters.AddWithValue("@Sendreceive", GlobalDefination.TuneType ?? "");
            cmd.Parameters.AddWithValue("@InInspector", GlobalDefination.UserAlias ?? "");
            cmd.Parameters.AddWithValue("@Region", GlobalDefination.RegionName ?? "");
            cmd.Parameters.AddWithValue("@CompanyName", GlobalDefination.DWMC ?? "");
            conn.Open();
            cmd.ExecuteNonQuery();
            conn.Close();
            GlobalDefination.ZSetting = false;//称重后,重新置为未清零
            MessageBox.Show("进车检斤完成，单据号：" + barcode, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            BackToWeighing();
        }

        private void button4_Click(object sender, EventArgs e)
        {
            BackToWeighing();
        }

        /// <summary>
        /// Opens the weighing screen again in the same MDI parent, as Frm_TuneOutWeight opened this
        /// form, and closes this one.
        /// </summary>
        private void BackToWeighing()
        {
            // The new form takes MdiParent before this one closes, while this form is still a
            // child of that parent.
            Frm_TuneOutWeight Frm = new Frm_TuneOutWeight();
            Frm.WindowState = FormWindowState.Maximized;
            Frm.MdiParent = this.MdiParent;
            this.Close();
            Frm.Show();
        }
    }
}
