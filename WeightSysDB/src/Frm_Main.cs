/*
 * The main window hosts every function window as an MDI child. On load it fills the static
 * GlobalDefination values that the other windows read: the machine name, the operator saved in the
 * ini file beside the executable, and settings copied from the first T_SystemSetting row by
 * reflection. Each menu item's Click handler builds a new child form and hands it to ShowChild.
 */
using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using WeightSysDB.WeightSysDBClass;

namespace WeightSysDB
{
    //主窗口：各功能窗口的MDI父窗口
    public partial class Frm_Main : Form
    {
        public Frm_Main()
        {
            InitializeComponent();
        }

        private void Frm_Main_Load(object sender, EventArgs e)
        {
            LoadLoginContext();
        }

        //设置登录后各窗口读取的全局值：本机名、保存的操作员、系统设置
        public static void LoadLoginContext()
        {
            GlobalDefination.LoginCP = Environment.MachineName;
            string ini = Application.StartupPath + "\\WeightSysDB.ini";
            // Reads key SaveUser from section SaveUserPass, passing "" as the default.
            GlobalDefination.UserName = DBOperate.GetIniFileString("SaveUserPass", "SaveUser", "", ini);
            GlobalDefination.UserAlias = GlobalDefination.UserName;
            try
            {
                // Only the first row is used, so with several rows the one with the lowest
                // RegionID supplies every setting.
                DataTable dt = new DBOperate().GetTable("SELECT * FROM T_SystemSetting ORDER BY RegionID").Tables[0];
                // An empty table leaves every global setting as it was.
                if (dt.Rows.Count == 0)
                    return;
                foreach (DataColumn col in dt.Columns)
                {
                    // A column is copied only when a public static field has exactly its name;
                    // other columns are skipped.
                    FieldInfo field = typeof(GlobalDefination).GetField(col.ColumnName, BindingFlags.Public | BindingFlags.Static);
                    // Null cells are skipped, so the field keeps its previous value. A failed
                    // conversion throws into the catch below, which stops the loop; fields already
                    // set stay set.
                    if (field != null && !dt.Rows[0].IsNull(col))
                        field.SetValue(null, Convert.ChangeType(dt.Rows[0][col], field.FieldType));
                }
            }
            catch (Exception ex)
            {
                // The error is only reported, and the main window still opens.
                MessageBox.Show("读取系统设置失败：" + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// MdiParent is set before Show so the child opens inside this window. Each click builds a
        /// fresh form, so clicking the same item twice opens two copies.
        /// </summary>
        private void ShowChild(Form child)
        {
            child.MdiParent = this;
            child.Show();
        }

        private void 收购检斤ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowChild(new Frm_ComPur());
        }

        private void 备份数据到XMLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowChild(new Frm_BackupToXml());
        }

        private void 外库数据导入ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowChild(new Frm_BackupDataTableRecovery());
        }

        private void 收购数据上传管理ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowChild(new Frm_DataUpload());
        }

        private void 数据云上传ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowChild(new Frm_DataUploadCloudDiskServer());
        }

        private void 粮食收购明细清单ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowChild(new Frm_FoodBuyDetailedList());
        }

        private void 粮食收购总报表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowChild(new Frm_FoodBuyGeneralReport());
        }

        private void 价格信息设置表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowChild(new Frm_SourcePrice());
        }

        private void 发货单位ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowChild(new Frm_Supplier());
        }

        private void 质量水分统计表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowChild(new Frm_WaterSection());
        }

        private void 调拨检斤ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowChild(new Frm_TuneOutWeight());
        }
    }
}
