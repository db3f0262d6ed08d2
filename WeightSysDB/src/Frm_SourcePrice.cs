/*
 * Edits the price rules stored in T_SourcePrice. A grid lists the rules, and a set of text boxes
 * and two combos hold one rule at a time so it can be added, edited, copied, deleted, marked as
 * default or exported to an Excel template. Clicking a grid row loads that row by ID into the
 * boxes, stores its ID in nid and copies every trimmed box value into the old* snapshot fields.
 * The enabled state of the Add menu item acts as the mode flag: while Add is disabled, each
 * TextChanged or SelectedValueChanged handler compares its box with the snapshot and enables or
 * disables Save. Add and Save both run a three-step SoftKey check, reject a low moisture value
 * that is not below the high one, and refuse a moisture range that overlaps another rule with the
 * same pricing method, region, grade and product. Save then updates the row and writes one audit
 * entry for each changed field, using the snapshot as the old value.
 */
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using System.Reflection;
using WeightSysDB.WeightSysDBClass;

namespace WeightSysDB
{
    public partial class Frm_SourcePrice : Form
    {
        /// <summary>
        /// Every database call in the form goes through this one DBOperate instance. Bind fills the
        /// grid through it. The handlers use it to count, read, insert, update and delete rows, and
        /// Save and Delete use it to write their audit and log entries.
        /// </summary>
        DBOperate operate = new DBOperate();
        /// <summary>
        /// Holds the folder chosen in the export dialog. The export handler clears it before it
        /// shows the dialog, so a cancelled dialog leaves it empty and the export stops. When it is
        /// set, the saved workbook goes into this folder.
        /// </summary>
        public string path = "";
        /// <summary>
        /// Holds a snapshot of the loaded row: one trimmed text per box, taken by the grid click
        /// handler. All of them start empty, so until a row is clicked any non-empty box counts as
        /// changed. Save's audit entries use these as the old values. The snapshot is not refreshed
        /// after a Save, only by the next row click.
        /// </summary>
        public string oldWaterLow = "", oldWaterHigh = "", oldProductType = "", oldGrade = "", oldPrice = "",
           oldUnloadPrice = "", oldUnloadQty = "", oldWaterDTY = "", oldWaterDeductQTY = "", oldWaterAddQTY = "", oldInpSTD = "",
           oldInpDeductQTY = "", oldInpAddQTY = "", oldMildewSTD = "", oldMildewDeductQTY = "",
           oldDrySTD = "", oldDryDeductQTY = "", oldProductName = "", oldRegion = "", oldMailzeFrom = "",
           oldWaterDeductPrice = "", oldFullSunFees = "", oldInpDeductPrice = "";

        /// <summary>
        /// Only builds the controls. The combos, the grid and the region are filled later, in the
        /// Load handler.
        /// </summary>
        public Frm_SourcePrice()
        {
            InitializeComponent();

        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a '...' SQL literal; null becomes
        /// an empty string. For example, O'Neil becomes O''Neil.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Re-emits a number in invariant form for direct use in SQL text. Only an optional leading
        /// sign and a decimal point are accepted, so "12.50" gives "12.50" and "-0.5" gives "-0.5".
        /// An empty string, "1,200" or "1e3" throws FormatException, and the caller must already
        /// have rejected empty fields.
        /// </summary>
        private static string SqlNumber(string value)
        {
            // Worked example: "007.10" parses to the decimal 7.10 and is written back as "7.10",
            // and "5." becomes "5". These styles allow no leading or trailing spaces, which is why
            // every caller trims first. A lone "." also throws.
            return decimal.Parse(value, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }

        //绑定数据
        private void Bind()
        {
            // Both branches select the same columns in the same order, and only the region filter
            // differs. Column 0 is ID, and the click, delete and set-default handlers read it by
            // position.
            string strSql = "";
            // The admin user sees every region's rules. Other users see only the rules for their
            // own region.
            if (GlobalDefination.UserName=="admin")
            {
                // The quoted aliases become the grid headers. Sorting by product, region, pricing
                // method, type and grade keeps the rules of one product and region next to each
                // other in the grid.
                strSql = "select  ID as '编号',EffectedDate as '日期',MailzeFrom as '计价方式',Grade as '等级',WaterLow as '水分低',WaterHigh as '水分高',Price as '单价',WaterSTD as '水分标准',WaterADDQTY as '水分增量',WaterdeductQTY as '水分减量',InpSTD as '杂质标准',InpDeductQTY as '杂质减量',InpAddQTY as '杂质增量',MildewSTD as '霉变标准',MildewDeductQTY  as '霉变减量',DrySTD as '烘伤标准',DryDeductQTY as '烘伤减量',UnloadPrice as '卸车费',UnloadQTY as '卸车费最高量',SetBy as '设置人',DEfaultFlag as '标志位',ProductName as '产品名称'  From T_SourcePrice   order by ProductName,RegionName,MailzeFrom,Type,Grade ";
            }
            else
            {
                // Same query with a RegionName filter added. The region text goes through SqlText,
                // so a quote inside it is doubled and does not end the literal.
                strSql = "select  ID as '编号',EffectedDate as '日期',MailzeFrom as '计价方式',Grade as '等级',WaterLow as '水分低',WaterHigh as '水分高',Price as '单价',WaterSTD as '水分标准',WaterADDQTY as '水分增量',WaterdeductQTY as '水分减量',InpSTD as '杂质标准',InpDeductQTY as '杂质减量',InpAddQTY as '杂质增量',MildewSTD as '霉变标准',MildewDeductQTY  as '霉变减量',DrySTD as '烘伤标准',DryDeductQTY as '烘伤减量',UnloadPrice as '卸车费',UnloadQTY as '卸车费最高量',SetBy as '设置人',DEfaultFlag as '标志位',ProductName as '产品名称'  From T_SourcePrice where RegionName='" + SqlText(GlobalDefination.RegionName) + "'  order by ProductName,RegionName,MailzeFrom,Type,Grade ";
            }
            
            // The width, visibility and freeze settings that follow address grid columns by index.
            // They assume the grid now holds the select's columns in the same order.
            operate.BindDataGridView(dataGridView1, strSql);
            // Widths are set by position and follow the column order of the select above.
            dataGridView1.Columns[0].Width = 80;
            dataGridView1.Columns[1].Width = 100;
            dataGridView1.Columns[2].Width = 100;
            dataGridView1.Columns[3].Width = 100;
            dataGridView1.Columns[4].Width = 80;
            dataGridView1.Columns[5].Width = 80;
            // Column 2 is the pricing method column. The widths above are applied by position, so
            // they shift if this column order changes.
            if (!GlobalDefination.SS_FoodSourceInfo)
            {
                dataGridView1.Columns[2].Visible = false;
            }
        }

        /// <summary>
        /// The setup order matters. The combos are bound before the region text is set, and Bind
        /// runs before any column is frozen. Which controls are shown depends on
        /// GlobalDefination.SS_FoodSourceInfo and GlobalDefination.UserName, both read here.
        /// </summary>
        private void Frm_SourcePrice_Load(object sender, EventArgs e)
        {
            if (!GlobalDefination.SS_FoodSourceInfo)
            {
                // With the option off, the pricing method label and box are hidden. Add and Save
                // test the same flag, so they then skip the required check for this field and
                // leave GlobalDefination.MailzeFrom as it is.
                label20.Visible = false;
                txtName.Visible = false;
            }
            //下拉等级菜单
            string gradeSql = "SELECT * FROM T_DRTable order by Grade";
            // DisplayMember and ValueMember are set before DataSource. Add, Save and the overlap
            // checks read cmbGrade.Text, so the Grade text, not the ID value, is what reaches
            // T_SourcePrice. The export later parses that same text as an int.
            cmbGrade.DisplayMember = "Grade";
            cmbGrade.ValueMember = "ID";
            cmbGrade.DataSource = publ.getcombo(gradeSql);
            //下拉区域菜单
            string regionSql = "SELECT * FROM T_RegionClass";
            // Regions are bound the same way. The RegionName text is what the queries and the
            // insert use, not the ID.
            cmbRegionName.DisplayMember = "RegionName";
            cmbRegionName.ValueMember = "ID";
            cmbRegionName.DataSource = publ.getcombo(regionSql);

            // Only admin can pick another region. Other users keep the region set at the end of
            // Load, with the box disabled.
            if (GlobalDefination.UserName == "admin")
            {
                // For admin the box is made visible. Other users get it disabled, so their inserts
                // and updates carry the region set at the end of Load, or the region loaded from a
                // clicked row.
                cmbRegionName.Visible = true;
            }
            else
            {
                cmbRegionName.Enabled = false;
            }

            // First grid fill. It must come before the freeze below, because that step indexes
            // column 6.
            Bind();

            // Freezing is possible only after Bind has created the grid columns. Columns 0–6, up
            // to the price column, stay visible while scrolling.
            dataGridView1.Columns[6].Frozen = true;
            // Set after the combo is bound. Setting Text picks the item whose display text matches
            // the user's region.
            cmbRegionName.Text = GlobalDefination.RegionName;
            // Focus starts in the moisture low box, which is the head of the Enter chain driven by
            // the KeyPress handlers.
            txtLow.Focus();
        }

        /// <summary>
        /// Closes the form. Nothing is saved here, so box values that were not added or saved are
        /// dropped.
        /// </summary>
        private void 退出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void txtWaterDTY_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The same filter is used in every numeric KeyPress handler. A second '.' is refused,
            // and any key other than a digit, '.' or backspace (8) is swallowed. Enter ('\r') is
            // swallowed too, then moves focus to the next field in the entry chain.
            if (e.KeyChar == '.' && txtWaterDTY.Text.IndexOf(".") != -1)
            {
                // Blocks a second decimal point. A first '.' passes the test below, so this test
                // is the only one that can stop it. The '-' key is never let through, so typed
                // values are never negative.
                e.Handled = true;
            }
            // Blocks every character outside '0'–'9' except '.' and backspace (char 8). Text set
            // from code, such as a loaded row, does not pass through KeyPress.
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != '.' && e.KeyChar != 8)
            {
                e.Handled = true;
            }

            if (e.KeyChar == '\r')
            {
                // The Enter chain, traced through the handlers, runs txtLow → txtPrice →
                // txtUnloadPrice → txtUnloadQty → txtWaterDTY → txtWaterDeductQTY → txtWaterAddQTY
                // → txtInpSTD → txtInpDeductQTY → txtInpAddQTY → txtMildewSTD → txtMildewDeductQTY
                // → txtDrySTD → txtDryDeductQTY and ends there. txtWaterDeductPrice leads to
                // txtFullSunFees and then to txtInpSTD, and txtInpDeductPrice leads to
                // txtMildewSTD.
                this.txtWaterDeductQTY.Focus();
            }
        }

        private void txtPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.' && txtPrice.Text.IndexOf(".") != -1)
            {
                e.Handled = true;
            }
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != '.' && e.KeyChar != 8)
            {
                e.Handled = true;
            }
            if (e.KeyChar == '\r')
            {
                // Next step of the chain: from the price box to the unload fee box.
                this.txtUnloadPrice.Focus();
            }
        }

        private void txtUnloadPrice_TextChanged(object sender, EventArgs e)
        {
            // The same pattern is used in every TextChanged and SelectedValueChanged handler
            // below. Save is toggled only in edit mode, that is, when a row is selected and Add is
            // disabled. Save is enabled only while this field differs from the snapshot, so
            // changing a field and then restoring it disables Save again even if another field
            // still differs.
            if (dataGridView1.SelectedCells.Count != 0 && 增加ToolStripMenuItem.Enabled == false)
            {
                if (String.Equals(txtUnloadPrice.Text.Trim(), oldUnloadPrice) == false)
                {
                    保存ToolStripMenuItem.Enabled = true;
                }
                else
                {
                    保存ToolStripMenuItem.Enabled = false;
                }
            }
        }

        private void txtUnloadPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.' && txtUnloadPrice.Text.IndexOf(".") != -1)
            {
                e.Handled = true;
            }
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != '.' && e.KeyChar != 8)
            {
                e.Handled = true;
            }
            if (e.KeyChar == '\r')
            {
                this.txtUnloadQty.Focus();
            }
        }

        private void txtUnloadQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.' && txtUnloadQty.Text.IndexOf(".") != -1)
            {
                e.Handled = true;
            }
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != '.' && e.KeyChar != 8)
            {
                e.Handled = true;
            }
            if (e.KeyChar == '\r')
            {
                // The unload maximum quantity box leads on to the moisture standard box.
                this.txtWaterDTY.Focus();
            }
        }

        private void txtWaterDeductQTY_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.' && txtWaterDeductQTY.Text.IndexOf(".") != -1)
            {
                e.Handled = true;
            }
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != '.' && e.KeyChar != 8)
            {
                e.Handled = true;
            }
            if (e.KeyChar == '\r')
            {
                this.txtWaterAddQTY.Focus();
            }
        }

        private void txtWaterAddQTY_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.' && txtWaterAddQTY.Text.IndexOf(".") != -1)
            {
                e.Handled = true;
            }
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != '.' && e.KeyChar != 8)
            {
                e.Handled = true;
            }
            if (e.KeyChar == '\r')
            {
                this.txtInpSTD.Focus();
            }
        }

        private void txtInpSTD_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.' && txtInpSTD.Text.IndexOf(".") != -1)
            {
                e.Handled = true;
            }
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != '.' && e.KeyChar != 8)
            {
                e.Handled = true;
            }
            if (e.KeyChar == '\r')
            {
                this.txtInpDeductQTY.Focus();
            }
        }

        private void txtInpDeductQTY_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.' && txtInpDeductQTY.Text.IndexOf(".") != -1)
            {
                e.Handled = true;
            }
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != '.' && e.KeyChar != 8)
            {
                e.Handled = true;
            }
            if (e.KeyChar == '\r')
            {
                this.txtInpAddQTY.Focus();
            }
        }

        private void txtInpAddQTY_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.' && txtInpAddQTY.Text.IndexOf(".") != -1)
            {
                e.Handled = true;
            }
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != '.' && e.KeyChar != 8)
            {
                e.Handled = true;
            }
            if (e.KeyChar == '\r')
            {
                // Impurity add quantity leads to the mildew standard box, the same target the
                // impurity deduct price box uses.
                this.txtMildewSTD.Focus();
            }
        }

        private void txtMildewSTD_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.' && txtMildewSTD.Text.IndexOf(".") != -1)
            {
                e.Handled = true;
            }
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != '.' && e.KeyChar != 8)
            {
                e.Handled = true;
            }
            if (e.KeyChar == '\r')
            {
                this.txtMildewDeductQTY.Focus();
            }
        }

        private void txtMildewDeductQTY_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.' && txtMildewDeductQTY.Text.IndexOf(".") != -1)
            {
                e.Handled = true;
            }
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != '.' && e.KeyChar != 8)
            {
                e.Handled = true;
            }
            if (e.KeyChar == '\r')
            {
                this.txtDrySTD.Focus();
            }
        }

        private void txtDrySTD_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.' && txtDrySTD.Text.IndexOf(".") != -1)
            {
                e.Handled = true;
            }
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != '.' && e.KeyChar != 8)
            {
                e.Handled = true;
            }
            if (e.KeyChar == '\r')
            {
                this.txtDryDeductQTY.Focus();
            }
        }

        /// <summary>
        /// Last box in the chain. There is no Enter branch, so Enter is only swallowed by the
        /// filter and focus stays here.
        /// </summary>
        private void txtDryDeductQTY_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.' && txtDryDeductQTY.Text.IndexOf(".") != -1)
            {
                e.Handled = true;
            }
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != '.' && e.KeyChar != 8)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Compares with oldDrySTD. Like the other change handlers, it does nothing in add mode,
        /// that is, while the Add item is enabled.
        /// </summary>
        private void txtDrySTD_TextChanged(object sender, EventArgs e)
        {
            if (dataGridView1.SelectedCells.Count != 0 && 增加ToolStripMenuItem.Enabled == false)
            {
                if (String.Equals(txtDrySTD.Text.Trim(), oldDrySTD) == false)
                {
                    保存ToolStripMenuItem.Enabled = true;
                }
                else
                {
                    保存ToolStripMenuItem.Enabled = false;
                }
            }
        }

        private void txtName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // txtLow uses this handler as well. Here Enter only jumps to the price field and no
            // character filter is applied, so the moisture low box accepts any text.
            if (e.KeyChar == '\r')
            {
                this.txtPrice.Focus();
            }
        }

        /// <summary>
        /// Result of the most recent SoftKey check. The Add and Save handlers share it, and each
        /// check overwrites it.
        /// </summary>
        public int ret;
        /// <summary>
        /// A new SoftKey instance is created at the start of every Add and every Save.
        /// </summary>
        SoftKey ytsoftkey;

        /// <summary>
        /// The add path runs three SoftKey checks, then the low/high order check, the overlap
        /// query, the pricing method and required-field checks, then the insert, clearing the boxes
        /// and a grid refresh. Any exception inside the try, whether from parsing or from a
        /// database call, ends in the single failure message.
        /// </summary>
        private void 增加ToolStripMenuItem_Click(object sender, EventArgs e)
        {

            ytsoftkey = new SoftKey();
            // The first check must return exactly 0. Any other result shows the unregistered
            // message and stops the add.
            if (ytsoftkey.CheckKeyByFindort_2() != 0)
            {
                MessageBox.Show("该软件未注册,如需注册请联系：" + GlobalDefination.SF_Tel, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // For this check and the next one, 0 continues silently, 1 shows an informational
            // message but still continues, and any other value shows the unregistered message and
            // returns.
            ret = ytsoftkey.CheckKeyByEncstring();
            if (ret == 1)
            {
                MessageBox.Show("你生成加密代码时没有设置该函数", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (ret == 0)
            {

            }
            else
            {
                MessageBox.Show("该软件未注册,如需注册请联系：" + GlobalDefination.SF_Tel, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Same three-way handling as the previous check.
            ret = ytsoftkey.CheckKeyByReadEprom();
            if (ret == 1)
            {
                MessageBox.Show("你生成加密代码时没有设置该函数", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (ret == 0)
            {

            }
            else
            {
                MessageBox.Show("该软件未注册,如需注册请联系：" + GlobalDefination.SF_Tel, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            try
            {
                // Checked before the overlap query, because that query assumes low < high. Empty
                // or non-numeric text throws here and is reported by the catch as a failed add.
                if (double.Parse(txtLow.Text.Trim()) >= double.Parse(txtHigh.Text.Trim()))
                {
                    MessageBox.Show("水分低值不能大于等于高值！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                //查询重复等级，水分是否重复
                string repeatsql = @"select count(*) from T_SourcePrice where MailzeFrom='" + SqlText(txtName.Text.Trim()) + @"' and  RegionName='"
                    + SqlText(cmbRegionName.Text.Trim()) + @"' and Grade='" + SqlText(cmbGrade.Text.Trim()) + @"' and ProductName='"
                    + SqlText(txtProductName.Text.Trim()) + @"' and ((WaterLow<=" + double.Parse(txtLow.Text.Trim()) + @" and  WaterHigh>"
                    + double.Parse(txtLow.Text.Trim()) + @") or (WaterLow<" + double.Parse(txtHigh.Text.Trim()) + @" and WaterHigh>"
                    + double.Parse(txtHigh.Text.Trim()) + @")  or (WaterLow>=" + double.Parse(txtLow.Text.Trim()) + @" and WaterLow<"
                    + double.Parse(txtHigh.Text.Trim()) + @")  or (WaterHigh>" + double.Parse(txtLow.Text.Trim()) + @" and WaterHigh<="
                    + double.Parse(txtHigh.Text.Trim()) + @") )";
                // Any count above zero means a duplicate rule or an overlapping moisture range,
                // and the insert is abandoned.
                if (operate.RecordCount(repeatsql) > 0)
                {
                    // Reached when any of the four range tests matches. Example: with an existing
                    // rule of 12–14, a new range of 13–15 matches the first test (12 <= 13 and 14
                    // > 13), so the add stops. A new range of 14–16 matches none of them, because
                    // 14 > 14 and 12 >= 14 are both false. Ranges that only share an endpoint are
                    // therefore allowed.
                    MessageBox.Show("粮源信息已存在或已设置水分低/高值在现有粮食价格水分范围内！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                //需要计价方式
                if (GlobalDefination.SS_FoodSourceInfo && txtName.Text.Trim() == "")
                {
                    // With the option on, an empty pricing method is refused. This check runs
                    // after the overlap query, so that query may already have compared against an
                    // empty MailzeFrom.
                    MessageBox.Show("需要填加计价方式信息！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // Low and high cannot be empty by this point: an empty box already threw in the
                // double.Parse above and went to the catch. This list catches the remaining empty
                // fields, which would otherwise throw later in SqlNumber.
                if (txtLow.Text.Trim() == "" || txtHigh.Text.Trim() == "" || txtPrice.Text.Trim() == ""
                    || txtUnloadPrice.Text.Trim() == ""
                    || txtUnloadQty.Text.Trim() == "" || txtWaterDTY.Text.Trim() == ""
                    || txtWaterDeductQTY.Text.Trim() == "" || txtWaterAddQTY.Text.Trim() == ""
                    || txtInpSTD.Text.Trim() == ""
                    || txtInpDeductQTY.Text.Trim() == "" || txtInpAddQTY.Text.Trim() == ""
                    || txtMildewSTD.Text.Trim() == "" || txtMildewDeductQTY.Text.Trim() == ""
                    || txtDrySTD.Text.Trim() == "" || txtDryDeductQTY.Text.Trim() == ""
                   || txtWaterDeductPrice.Text.Trim() == "" || txtFullSunFees.Text.Trim() == ""
                    || txtInpDeductPrice.Text.Trim() == "")
                {
                    MessageBox.Show("信息不完整！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                // The pricing method is copied to the shared global only when that option is on.
                // Otherwise the insert reuses whatever GlobalDefination.MailzeFrom already holds.
                if (GlobalDefination.SS_FoodSourceInfo)
                {
                    GlobalDefination.MailzeFrom = txtName.Text.Trim();
                }
                string Sql;
                Sql = "insert into T_SourcePrice(RegionName,MailzeFrom,Type,Grade,Price,WaterSTD,WaterAddQTY,WaterDeductQTY,InpSTD,InpDeductQTY,InpAddQTY,MildewSTD,MildewDeductQTY,DrySTD,DryDeductQTY,UnloadPrice,UnloadQty,SetBy,ProductName,WaterLow,WaterHigh,WaterDeductPrice,FullSunFees,InpDeductPrice) Values('";
                // The Type column is always written with the fixed text '新' here. Values must stay
                // in the same order as the column list on the line above.
                Sql += SqlText(this.cmbRegionName.Text.Trim()) + "','" + SqlText(GlobalDefination.MailzeFrom.Trim()) + "','新','" + SqlText(this.cmbGrade.Text.Trim()) + "'," + SqlNumber(txtPrice.Text.Trim()) + "," + SqlNumber(txtWaterDTY.Text.Trim()) + ",";
              
                Sql += SqlNumber(txtWaterAddQTY.Text.Trim()) + "," + SqlNumber(txtWaterDeductQTY.Text.Trim()) + "," + SqlNumber(txtInpSTD.Text.Trim()) + "," + SqlNumber(txtInpDeductQTY.Text.Trim()) + ",";
                Sql += SqlNumber(txtInpAddQTY.Text.Trim()) + "," + SqlNumber(txtMildewSTD.Text.Trim()) + "," + SqlNumber(txtMildewDeductQTY.Text.Trim()) + "," + SqlNumber(txtDrySTD.Text.Trim()) + ",";
               
                Sql += SqlNumber(txtDryDeductQTY.Text.Trim()) + "," + SqlNumber(txtUnloadPrice.Text.Trim()) + "," + SqlNumber(txtUnloadQty.Text.Trim()) + ",'" + SqlText(GlobalDefination.UserAlias) + "','";
                // WaterLow and WaterHigh are written as quoted text through SqlText rather than
                // through SqlNumber, so the typed text is stored as entered. SetBy comes from
                // GlobalDefination.UserAlias.
                Sql += SqlText(this.txtProductName.Text.Trim()) + "','" + SqlText(txtLow.Text.Trim()) + "','" + SqlText(txtHigh.Text.Trim()) + "'," + SqlNumber(txtWaterDeductPrice.Text.Trim()) + ",";

                Sql += SqlNumber(txtFullSunFees.Text.Trim()) + "," + SqlNumber(txtInpDeductPrice.Text.Trim()) + ")";

               
               
                // Runs the insert. If it throws, the catch shows the failure message and the boxes
                // keep their values, so the user can try again.
                operate.OperateData(Sql);

                // Clearing the boxes fires their TextChanged handlers, but Add is still enabled,
                // so Save is not touched. The product name box and both combos keep their values,
                // ready for the next rule of the same product.
                txtLow.Text = "";
                txtHigh.Text = "";
                txtPrice.Text = "";
                txtUnloadPrice.Text = "";
                txtUnloadQty.Text = "";
                txtWaterDTY.Text = "";
                txtWaterDeductQTY.Text = "";
                txtWaterAddQTY.Text = "";
                txtInpSTD.Text = "";
                txtInpDeductQTY.Text = "";
                txtInpAddQTY.Text = "";
                txtMildewSTD.Text = "";
                txtMildewDeductQTY.Text = "";
                txtDrySTD.Text = "";
                txtDryDeductQTY.Text = "";
                txtName.Text = "";
                txtWaterDeductPrice.Text = "";
                txtInpDeductPrice.Text = "";
                txtFullSunFees.Text = "";
             

                // After an add the form returns to add mode. Copy stays disabled until a grid row
                // is clicked again.
                复制toolStripMenuItem.Enabled = false;

                // The grid is rebound after this message, so the new row appears once the message
                // is closed.
                MessageBox.Show("粮源信息增加成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Bind();
                // nid is cleared because the form is back in add mode and no row is loaded.
                nid = "";
                this.txtLow.Focus();
            }
            catch
            {
                // Catches everything raised in the try, such as non-numeric low or high text, or a
                // failed count or insert.
                MessageBox.Show("粮源信息增加失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// ID text of the row last loaded by a grid click. Save parses it with int.Parse and uses
        /// it in the update and the audit entries. Add and a successful Save reset it to empty.
        /// </summary>
        public string nid = "";
        /// <summary>
        /// Loads the clicked row by ID into the boxes, switches the form to edit mode and takes the
        /// snapshot. Every click reads the row from the database again, so the boxes show table
        /// values rather than the grid cells.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            //判断点击是否有记录，如果不是则进行弹出对话框。

            if (dataGridView1.RowCount <= 0)
            {
                // An empty grid only shows this message. A header click, with row index -1, is
                // ignored by the next check.
                MessageBox.Show("列表中无记录！！！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Column 0 of the clicked row, which is ID; a header click loads nothing.
            if (e.RowIndex < 0) return;
            nid = this.dataGridView1.Rows[e.RowIndex].Cells[0].Value.ToString();
            // The grid ID is quoted and escaped, then read back with select *. The row positions
            // used below refer to this result.
            string sql = @"select * from T_SourcePrice where ID='" + SqlText(nid) + "'";
            DataSet ds = operate.GetTable(sql);
            ds.Dispose();
            // Edit mode: Delete, Copy and Set Default become available and Add is disabled. The
            // change handlers test the disabled Add item, so from here on each box edit is
            // compared with the snapshot.
            this.删除ToolStripMenuItem.Enabled = true;
            this.复制toolStripMenuItem.Enabled = true;
            this.增加ToolStripMenuItem.Enabled = false;
            this.toolStripMenuItem2.Enabled = true;
            // Positions index the columns returned by "select *" on T_SourcePrice, not the grid
            // aliases. Reordering or adding table columns shifts every index below (22/23 moisture
            // low/high, 5 grade, 24–26 the deduction price, full sun fee and impurity price).
            this.txtLow.Text = ds.Tables[0].Rows[0][22].ToString();
            this.txtHigh.Text = ds.Tables[0].Rows[0][23].ToString();
            this.cmbGrade.Text = ds.Tables[0].Rows[0][5].ToString();
            this.txtPrice.Text = ds.Tables[0].Rows[0][6].ToString();         
            this.txtUnloadPrice.Text = ds.Tables[0].Rows[0][17].ToString();
            this.txtUnloadQty.Text = ds.Tables[0].Rows[0][18].ToString();
            this.txtWaterDTY.Text = ds.Tables[0].Rows[0][7].ToString();
            this.txtWaterDeductQTY.Text = ds.Tables[0].Rows[0][9].ToString();
            this.txtWaterAddQTY.Text = ds.Tables[0].Rows[0][8].ToString();
            this.txtInpSTD.Text = ds.Tables[0].Rows[0][10].ToString();
            this.txtInpDeductQTY.Text = ds.Tables[0].Rows[0][11].ToString();
            this.txtInpAddQTY.Text = ds.Tables[0].Rows[0][12].ToString();
            this.txtMildewSTD.Text = ds.Tables[0].Rows[0][13].ToString();
            this.txtMildewDeductQTY.Text = ds.Tables[0].Rows[0][14].ToString();
            this.txtDrySTD.Text = ds.Tables[0].Rows[0][15].ToString();
            this.txtDryDeductQTY.Text = ds.Tables[0].Rows[0][16].ToString();
            this.txtProductName.Text = ds.Tables[0].Rows[0][21].ToString();
            // Index 2 is the region and index 3 the pricing method. The pricing method box is
            // filled even while it is hidden.
            cmbRegionName.Text = ds.Tables[0].Rows[0][2].ToString();
            this.txtName.Text = ds.Tables[0].Rows[0][3].ToString();
            this.txtWaterDeductPrice.Text = ds.Tables[0].Rows[0][24].ToString();
            this.txtFullSunFees.Text = ds.Tables[0].Rows[0][25].ToString();
            this.txtInpDeductPrice.Text = ds.Tables[0].Rows[0][26].ToString();
            
            // The snapshot is taken after all boxes are filled. The TextChanged handlers compare
            // against it to decide whether Save is enabled, and the audit log records these values
            // as the old values.
            oldWaterLow = this.txtLow.Text.Trim();
            oldWaterHigh = this.txtHigh.Text.Trim();
            oldGrade = this.cmbGrade.Text.Trim();
            oldPrice = this.txtPrice.Text.Trim();
            oldUnloadPrice = this.txtUnloadPrice.Text.Trim();
            oldUnloadQty = this.txtUnloadQty.Text.Trim();
            oldWaterDTY = this.txtWaterDTY.Text.Trim();
            oldWaterDeductQTY = this.txtWaterDeductQTY.Text.Trim();
            oldWaterAddQTY = this.txtWaterAddQTY.Text.Trim();
            oldInpSTD = this.txtInpSTD.Text.Trim();
            oldInpDeductQTY = this.txtInpDeductQTY.Text.Trim();
            oldInpAddQTY = this.txtInpAddQTY.Text.Trim();
            oldMildewSTD = this.txtMildewSTD.Text.Trim();
            oldMildewDeductQTY = this.txtMildewDeductQTY.Text.Trim();
            oldDrySTD = this.txtDrySTD.Text.Trim();
            oldDryDeductQTY = this.txtDryDeductQTY.Text.Trim();
            oldProductName = this.txtProductName.Text.Trim();
            oldRegion = cmbRegionName.Text.Trim();
            oldMailzeFrom = this.txtName.Text.Trim();
            oldWaterDeductPrice = this.txtWaterDeductPrice.Text.Trim();
            oldFullSunFees = this.txtFullSunFees.Text.Trim();
            oldInpDeductPrice = this.txtInpDeductPrice.Text.Trim();
            // Filling the boxes above fires TextChanged against the previous snapshot and can
            // leave Save enabled. This resets it so a freshly loaded row starts unchanged.
            保存ToolStripMenuItem.Enabled = false;
        }

        /// <summary>
        /// The save path runs the SoftKey checks, the required fields, the low/high order, an
        /// overlap check that leaves out the row itself, a confirmation and an existence check. It
        /// then runs the update, writes one audit entry per changed field, clears the boxes and
        /// refreshes the grid.
        /// </summary>
        private void 保存ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same SoftKey sequence and result handling as in Add.
            ytsoftkey = new SoftKey();
            if (ytsoftkey.CheckKeyByFindort_2() != 0)
            {
                MessageBox.Show("该软件未注册,如需注册请联系：" + GlobalDefination.SF_Tel, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            ret = ytsoftkey.CheckKeyByEncstring();
            if (ret == 1)
            {
                MessageBox.Show("你生成加密代码时没有设置该函数", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (ret == 0)
            {

            }
            else
            {
                MessageBox.Show("该软件未注册,如需注册请联系：" + GlobalDefination.SF_Tel, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            ret = ytsoftkey.CheckKeyByReadEprom();
            if (ret == 1)
            {
                MessageBox.Show("你生成加密代码时没有设置该函数", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (ret == 0)
            {

            }
            else
            {
                MessageBox.Show("该软件未注册,如需注册请联系：" + GlobalDefination.SF_Tel, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The order of these checks matters. Required fields are checked before double.Parse,
            // because this handler has no try/catch and an exception would escape to the caller.
            if (GlobalDefination.SS_FoodSourceInfo && txtName.Text.Trim() == "")
            {
                MessageBox.Show("需要填加计价方式信息！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (txtLow.Text.Trim() == "" || txtHigh.Text.Trim() == "" || txtPrice.Text.Trim() == ""
                || txtUnloadPrice.Text.Trim() == ""
                || txtUnloadQty.Text.Trim() == "" || txtWaterDTY.Text.Trim() == ""
                || txtWaterDeductQTY.Text.Trim() == "" || txtWaterAddQTY.Text.Trim() == ""
                || txtInpSTD.Text.Trim() == ""
                || txtInpDeductQTY.Text.Trim() == "" || txtInpAddQTY.Text.Trim() == ""
                || txtMildewSTD.Text.Trim() == "" || txtMildewDeductQTY.Text.Trim() == ""
                || txtDrySTD.Text.Trim() == "" || txtDryDeductQTY.Text.Trim() == ""
                || txtWaterDeductPrice.Text.Trim() == "" || txtFullSunFees.Text.Trim() == ""
                || txtInpDeductPrice.Text.Trim() == "")
            {
                MessageBox.Show("信息不完整！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The fields are non-empty here, but text such as a lone "." passes both the KeyPress
            // filter and the empty check, and double.Parse then throws.
            if (double.Parse(txtLow.Text.Trim()) >= double.Parse(txtHigh.Text.Trim()))
            {
                MessageBox.Show("水分低值不能大于等于高值！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }


            if (GlobalDefination.SS_FoodSourceInfo)
            {
                GlobalDefination.MailzeFrom = txtName.Text.Trim();
            }
            // Edit-time overlap check for the same pricing method, region, grade and product.
            // "ID<>" leaves out the row being edited, so it is not counted against itself. nid
            // must hold the numeric ID set by the grid click, or int.Parse throws.
            string repeatsql = "select count(*) from T_SourcePrice where MailzeFrom='" + SqlText(GlobalDefination.MailzeFrom.Trim()) + "' and RegionName='"
              + SqlText(cmbRegionName.Text.Trim()) + "' and Grade='" + SqlText(cmbGrade.Text.Trim()) + "' and ProductName='" + SqlText(txtProductName.Text.Trim()) + "' and ID<>" + int.Parse(nid) + @" and ((WaterLow<=" + double.Parse(txtLow.Text.Trim()) + @" and  WaterHigh>"
              + double.Parse(txtLow.Text.Trim()) + @") or (WaterLow<" + double.Parse(txtHigh.Text.Trim()) + @" and WaterHigh>"
              + double.Parse(txtHigh.Text.Trim()) + @")  or (WaterLow>=" + double.Parse(txtLow.Text.Trim()) + @" and WaterLow<"
              + double.Parse(txtHigh.Text.Trim()) + @")  or (WaterHigh>" + double.Parse(txtLow.Text.Trim()) + @" and WaterHigh<="
              + double.Parse(txtHigh.Text.Trim()) + @") )";
            // A positive count only shows the message. Nothing is written, and the boxes keep the
            // edits. Otherwise the user must answer Yes to the confirmation before anything is
            // written.
            if (operate.RecordCount(repeatsql) > 0)
            {
                MessageBox.Show("修改后价格信息中已设置水分低/高值在现有粮食价格水分范围内，请核实！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else if (MessageBox.Show("确认保存修改吗？", "注意", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                // The row may have been deleted since it was clicked. In that case the user is
                // told, and nothing is written or logged.
                string selectSql = @"select count(*)   from T_SourcePrice where  ID=" + int.Parse(nid);
                if (operate.RecordCount(selectSql) > 0)
                {
                    string Sql = "";
                    // The edited row's EffectedDate is set to the current local time in the
                    // current culture's format. WaterLow, WaterHigh and WaterDeductPrice are
                    // written as quoted text, unlike the other numeric fields.
                    Sql = "update T_SourcePrice set MailzeFrom='" + SqlText(GlobalDefination.MailzeFrom.Trim()) + "'"
                        + ",RegionName='" + SqlText(this.cmbRegionName.Text.Trim()) + "'"
                        + ",Grade='" + SqlText(this.cmbGrade.Text.Trim()) + "'"
                        + ",Price=" + SqlNumber(txtPrice.Text.Trim())
                        + ",WaterSTD=" + SqlNumber(txtWaterDTY.Text.Trim()) + ",WaterAddQTY=" + SqlNumber(txtWaterAddQTY.Text.Trim())
                        + ",WaterDeductQTY=" + SqlNumber(txtWaterDeductQTY.Text.Trim()) + ",FullSunFees=" + SqlNumber(txtFullSunFees.Text.Trim())
                        + ",InpSTD=" + SqlNumber(txtInpSTD.Text.Trim())
                        + ",InpDeductQTY=" + SqlNumber(txtInpDeductQTY.Text.Trim()) + ",InpAddQTY=" + SqlNumber(txtInpAddQTY.Text.Trim())
                        + ",InpDeductPrice=" + SqlNumber(txtInpDeductPrice.Text.Trim())
                        + ",MildewSTD=" + SqlNumber(txtMildewSTD.Text.Trim())
                        + ",MildewDeductQTY=" + SqlNumber(txtMildewDeductQTY.Text.Trim())
                        + ",DrySTD=" + SqlNumber(txtDrySTD.Text.Trim()) + ",DryDeductQTY=" + SqlNumber(txtDryDeductQTY.Text.Trim())
                        + ",UnloadPrice=" + SqlNumber(txtUnloadPrice.Text.Trim())
                        + ",UnloadQty=" + SqlNumber(txtUnloadQty.Text.Trim()) + ",SetBy='" + SqlText(GlobalDefination.UserAlias) + "'"
                        + ",ProductName='" + SqlText(this.txtProductName.Text.Trim()) + "'" + ",WaterLow='" + SqlText(txtLow.Text.Trim()) + "',WaterHigh='"
                        + SqlText(txtHigh.Text.Trim()) + "',WaterDeductPrice='" + SqlText(txtWaterDeductPrice.Text.Trim())
                        + "',EffectedDate='" + DateTime.Now.ToString() + "' where ID='" + SqlText(nid) + "'";
                    // The update's WHERE quotes nid as text, while the checks above use
                    // int.Parse(nid). Both address the row loaded by the last click. A changed
                    // product, region or grade is written as well, after it has passed the overlap
                    // check for its new values.
                    operate.OperateData(Sql);

                    //修改粮源信息写入到系统日志中
                    if (String.Equals(txtLow.Text.Trim(), oldWaterLow) == false)
                    {
                        // Each audit entry gives the ID and the current grade, a field label, the
                        // old snapshot value and the new value. The comparison is textual, so
                        // retyping 12 as 12.0 is logged as a change even though the number is the
                        // same.
                        operate.SysModify(nid+"=>等级:"+cmbGrade.Text.Trim(), "水分低值", oldWaterLow, txtLow.Text.Trim(), "", "价格设置");
                    }

                    if (String.Equals(txtHigh.Text.Trim(), oldWaterHigh) == false)
                    {
                        operate.SysModify(nid + "=>等级:" + cmbGrade.Text.Trim(), "水分高值", oldWaterHigh, txtHigh.Text.Trim(), "", "价格设置");
                    }

                    if (String.Equals(cmbGrade.Text.Trim(), oldGrade) == false)
                    {
                        operate.SysModify(nid + "=>等级:" + cmbGrade.Text.Trim(), "等级", oldGrade, cmbGrade.Text.Trim(), "", "价格设置");
                    }
                    if (String.Equals(txtPrice.Text.Trim(), oldPrice) == false)
                    {
                        operate.SysModify(nid + "=>等级:" + cmbGrade.Text.Trim(), "价格", oldPrice, txtPrice.Text.Trim(), "", "价格设置");
                    }
                    if (String.Equals(txtUnloadPrice.Text.Trim(), oldUnloadPrice) == false)
                    {
                        operate.SysModify(nid + "=>等级:" + cmbGrade.Text.Trim(), "卸车费", oldUnloadPrice, txtUnloadPrice.Text.Trim(), "", "价格设置");
                    }
                    if (String.Equals(txtUnloadQty.Text.Trim(), oldUnloadQty) == false)
                    {
                        operate.SysModify(nid + "=>等级:" + cmbGrade.Text.Trim(), "收费最高重量", oldUnloadQty, txtUnloadQty.Text.Trim(), "", "价格设置");
                    }
                    if (String.Equals(txtWaterDTY.Text.Trim(), oldWaterDTY) == false)
                    {
                        operate.SysModify(nid + "=>等级:" + cmbGrade.Text.Trim(), "水分标准", oldWaterDTY, txtWaterDTY.Text.Trim(), "", "价格设置");
                    }
                    if (String.Equals(txtWaterDeductQTY.Text.Trim(), oldWaterDeductQTY) == false)
                    {
                        operate.SysModify(nid + "=>等级:" + cmbGrade.Text.Trim(), "水分扣量", oldWaterDeductQTY, txtWaterDeductQTY.Text.Trim(), "", "价格设置");
                    }
                    if (String.Equals(txtWaterAddQTY.Text.Trim(), oldWaterAddQTY) == false)
                    {
                        operate.SysModify(nid + "=>等级:" + cmbGrade.Text.Trim(), "水分增量", oldWaterAddQTY, txtWaterAddQTY.Text.Trim(), "", "价格设置");
                    }
                    if (String.Equals(txtWaterDeductPrice.Text.Trim(), oldWaterDeductPrice) == false)
                    {
                        operate.SysModify(nid + "=>等级:" + cmbGrade.Text.Trim(), "水分减价", oldWaterDeductPrice, txtWaterDeductPrice.Text.Trim(), "", "价格设置");
                    }
                    if (String.Equals(txtFullSunFees.Text.Trim(), oldFullSunFees) == false)
                    {
                        operate.SysModify(nid + "=>等级:" + cmbGrade.Text.Trim(), "扣整晒费", oldFullSunFees, txtFullSunFees.Text.Trim(), "", "价格设置");
                    }
                    if (String.Equals(txtInpSTD.Text.Trim(), oldInpSTD) == false)
                    {
                        operate.SysModify(nid + "=>等级:" + cmbGrade.Text.Trim(), "杂质标准", oldInpSTD, txtInpSTD.Text.Trim(), "", "价格设置");
                    }
                    if (String.Equals(txtInpDeductQTY.Text.Trim(), oldInpDeductQTY) == false)
                    {
                        operate.SysModify(nid + "=>等级:" + cmbGrade.Text.Trim(), "杂质扣量", oldInpDeductQTY, txtInpDeductQTY.Text.Trim(), "", "价格设置");
                    }
                    if (String.Equals(txtInpAddQTY.Text.Trim(), oldInpAddQTY) == false)
                    {
                        operate.SysModify(nid + "=>等级:" + cmbGrade.Text.Trim(), "杂质增量", oldInpAddQTY, txtInpAddQTY.Text.Trim(), "", "价格设置");
                    }
                    if (String.Equals(txtInpDeductPrice.Text.Trim(), oldInpDeductPrice) == false)
                    {
                        operate.SysModify(nid + "=>等级:" + cmbGrade.Text.Trim(), "杂质减价", oldInpDeductPrice, txtInpDeductPrice.Text.Trim(), "", "价格设置");
                    }
                    if (String.Equals(txtMildewSTD.Text.Trim(), oldMildewSTD) == false)
                    {
                        operate.SysModify(nid + "=>等级:" + cmbGrade.Text.Trim(), "霉变标准", oldMildewSTD, txtMildewSTD.Text.Trim(), "", "价格设置");
                    }
                    if (String.Equals(txtMildewDeductQTY.Text.Trim(), oldMildewDeductQTY) == false)
                    {
                        operate.SysModify(nid + "=>等级:" + cmbGrade.Text.Trim(), "霉变扣量", oldMildewDeductQTY, txtMildewDeductQTY.Text.Trim(), "", "价格设置");
                    }
                    if (String.Equals(txtDrySTD.Text.Trim(), oldDrySTD) == false)
                    {
                        operate.SysModify(nid + "=>等级:" + cmbGrade.Text.Trim(), "烘伤标准", oldDrySTD, txtDrySTD.Text.Trim(), "", "价格设置");
                    }
                    if (String.Equals(txtDryDeductQTY.Text.Trim(), oldDryDeductQTY) == false)
                    {
                        operate.SysModify(nid + "=>等级:" + cmbGrade.Text.Trim(), "烘伤扣量", oldDryDeductQTY, txtDryDeductQTY.Text.Trim(), "", "价格设置");
                    }
                    if (String.Equals(txtProductName.Text.Trim(), oldProductName) == false)
                    {
                        operate.SysModify(nid + "=>等级:" + cmbGrade.Text.Trim(), "产品名称", oldProductName, txtProductName.Text.Trim(), "", "价格设置");
                    }
                    if (String.Equals(cmbRegionName.Text.Trim(), oldRegion) == false)
                    {
                        // A changed region is logged like the other fields, with the region box's
                        // text before and after the edit.
                        operate.SysModify(nid + "=>等级:" + cmbGrade.Text.Trim(), "区域名称", oldRegion, cmbRegionName.Text.Trim(), "", "价格设置");
                    }

                    // A change to the pricing method is logged only when that option is on,
                    // matching the point where the field is shown and required.
                    if (GlobalDefination.SS_FoodSourceInfo)
                    {
                        if (String.Equals(txtName.Text.Trim(), oldMailzeFrom) == false)
                        {
                            // Here the first argument carries the new pricing method instead of
                            // the grade.
                            operate.SysModify(nid+ "=>计件方式:" + txtName.Text.Trim(), "计价方式", oldMailzeFrom, txtName.Text.Trim(), "", "价格设置");
                        }
                    }

                    // The audit entries above read the boxes, so they must run before this
                    // clearing.
                    txtLow.Text = "";
                    txtHigh.Text = "";
                    txtPrice.Text = "";
                    txtUnloadPrice.Text = "";
                    txtUnloadQty.Text = "";
                    txtWaterDTY.Text = "";
                    txtWaterDeductQTY.Text = "";
                    txtWaterAddQTY.Text = "";
                    txtInpSTD.Text = "";
                    txtInpDeductQTY.Text = "";
                    txtInpAddQTY.Text = "";
                    txtMildewSTD.Text = "";
                    txtMildewDeductQTY.Text = "";
                    txtDrySTD.Text = "";
                    txtDryDeductQTY.Text = "";
                    txtName.Text = "";
                    txtWaterDeductPrice.Text = "";
                    txtFullSunFees.Text = "";
                    txtInpDeductPrice.Text = "";
                    // nid is cleared along with the boxes, so another Save needs a new row click
                    // to set it again.
                    nid = "";
                    this.txtLow.Focus();
                    // Here Bind runs before the success message, the reverse of Add's order.
                    Bind();
                    MessageBox.Show("信息修改成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    // Reached when the row no longer exists after it was clicked. The boxes and
                    // the snapshot stay as they were.
                    MessageBox.Show("指定的数据不存在,无法修改！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }


        }

        /// <summary>
        /// Copy keeps the loaded values in the boxes and switches to add mode. The next Add inserts
        /// them as a new rule, which still has to pass the overlap check.
        /// </summary>
        private void 复制toolStripMenuItem_Click(object sender, EventArgs e)
        {
            // nid and the snapshot are left as they are, and the insert in Add does not use them.
            复制toolStripMenuItem.Enabled = false;
            this.删除ToolStripMenuItem.Enabled = false;
            this.保存ToolStripMenuItem.Enabled = false;
            this.增加ToolStripMenuItem.Enabled = true;
        }
        //保存系统日志
        private void 删除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Deletes the row that owns the first selected grid cell without asking for
            // confirmation, logs it, then returns the form to add mode. The visibility of this
            // menu item is toggled by the key combinations in the KeyDown handler.
            if (this.dataGridView1.SelectedCells.Count == 0)
            {
                MessageBox.Show("请选择要删除的粮源价格记录", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // This local nid hides the form field of the same name.
            string nid = this.dataGridView1.SelectedCells[0].OwningRow.Cells[0].Value.ToString();
            // The ID is quoted and escaped, the same way as in the click handler.
            string Sql = "delete from T_SourcePrice where ID='" + SqlText(nid) + "'";
            operate.OperateData(Sql);
            // The log text is built from the form boxes, not from the deleted row. It therefore
            // describes whatever row was last loaded into the form, and it has to be written
            // before the boxes are cleared.
            operate.SysLog("粮源价格记录删除", "日期=>信息："+DateTime.Now.ToString("d")+"#"+nid+",等级、价格、水分扣量、杂质扣量=>" + cmbGrade.Text.Trim()
                + "、" + txtPrice.Text.Trim()+ "、" + txtWaterDeductQTY.Text.Trim() + "、" + txtInpDeductQTY.Text.Trim() + "");
            MessageBox.Show("删除成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Back to add mode: Add is enabled and Delete, Save and Copy are disabled, the same
            // state Copy sets, except that Copy is also switched off.
            this.删除ToolStripMenuItem.Enabled = false;
            this.保存ToolStripMenuItem.Enabled = false;
            this.增加ToolStripMenuItem.Enabled = true;
            this.复制toolStripMenuItem.Enabled = false;
            txtLow.Text = "";
            txtHigh.Text = "";
            txtPrice.Text = "";
            txtUnloadPrice.Text = "";
            txtUnloadQty.Text = "";
            txtWaterDTY.Text = "";
            txtWaterDeductQTY.Text = "";
            txtWaterAddQTY.Text = "";
            txtInpSTD.Text = "";
            txtInpDeductQTY.Text = "";
            txtInpAddQTY.Text = "";
            txtMildewSTD.Text = "";
            txtMildewDeductQTY.Text = "";
            txtDrySTD.Text = "";
            txtDryDeductQTY.Text = "";
            txtWaterDeductPrice.Text = "";
            txtInpDeductPrice.Text = "";
            txtFullSunFees.Text = "";
            txtName.Text = "";         
            // The grid is rebound so the deleted row disappears. The product name box and the
            // combos keep their last values.
            Bind();
            txtLow.Focus();
        }

        /// <summary>
        /// Compares the price box with oldPrice, following the same pattern as the unload fee
        /// handler.
        /// </summary>
        private void txtPrice_TextChanged(object sender, EventArgs e)
        {
            if (dataGridView1.SelectedCells.Count != 0 && 增加ToolStripMenuItem.Enabled == false)
            {
                if (String.Equals(txtPrice.Text.Trim(), oldPrice) == false)
                {
                    保存ToolStripMenuItem.Enabled = true;
                }
                else
                {
                    保存ToolStripMenuItem.Enabled = false;
                }
            }
        }

        private void txtUnloadQty_TextChanged(object sender, EventArgs e)
        {
            if (dataGridView1.SelectedCells.Count != 0 && 增加ToolStripMenuItem.Enabled == false)
            {
                if (String.Equals(txtUnloadQty.Text.Trim(), oldUnloadQty) == false)
                {
                    保存ToolStripMenuItem.Enabled = true;
                }
                else
                {
                    保存ToolStripMenuItem.Enabled = false;
                }
            }
        }

        private void txtWaterDTY_TextChanged(object sender, EventArgs e)
        {
            if (dataGridView1.SelectedCells.Count != 0 && 增加ToolStripMenuItem.Enabled == false)
            {
                if (String.Equals(txtWaterDTY.Text.Trim(), oldWaterDTY) == false)
                {
                    保存ToolStripMenuItem.Enabled = true;
                }
                else
                {
                    保存ToolStripMenuItem.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Drives Save from the moisture deduct quantity box. Restoring the loaded text disables
        /// Save again.
        /// </summary>
        private void txtWaterDeductQTY_TextChanged(object sender, EventArgs e)
        {
            if (dataGridView1.SelectedCells.Count != 0 && 增加ToolStripMenuItem.Enabled == false)
            {
                if (String.Equals(txtWaterDeductQTY.Text.Trim(), oldWaterDeductQTY) == false)
                {
                    保存ToolStripMenuItem.Enabled = true;
                }
                else
                {
                    保存ToolStripMenuItem.Enabled = false;
                }
            }
        }

        private void txtWaterAddQTY_TextChanged(object sender, EventArgs e)
        {
            if (dataGridView1.SelectedCells.Count != 0 && 增加ToolStripMenuItem.Enabled == false)
            {
                if (String.Equals(txtWaterAddQTY.Text.Trim(), oldWaterAddQTY) == false)
                {
                    保存ToolStripMenuItem.Enabled = true;
                }
                else
                {
                    保存ToolStripMenuItem.Enabled = false;
                }
            }
        }

        private void txtInpSTD_TextChanged(object sender, EventArgs e)
        {
            if (dataGridView1.SelectedCells.Count != 0 && 增加ToolStripMenuItem.Enabled == false)
            {
                if (String.Equals(txtInpSTD.Text.Trim(), oldInpSTD) == false)
                {
                    保存ToolStripMenuItem.Enabled = true;
                }
                else
                {
                    保存ToolStripMenuItem.Enabled = false;
                }
            }
        }

        private void txtInpDeductQTY_TextChanged(object sender, EventArgs e)
        {
            if (dataGridView1.SelectedCells.Count != 0 && 增加ToolStripMenuItem.Enabled == false)
            {
                if (String.Equals(txtInpDeductQTY.Text.Trim(), oldInpDeductQTY) == false)
                {
                    保存ToolStripMenuItem.Enabled = true;
                }
                else
                {
                    保存ToolStripMenuItem.Enabled = false;
                }
            }
        }

        private void txtInpAddQTY_TextChanged(object sender, EventArgs e)
        {
            if (dataGridView1.SelectedCells.Count != 0 && 增加ToolStripMenuItem.Enabled == false)
            {
                if (String.Equals(txtInpAddQTY.Text.Trim(), oldInpAddQTY) == false)
                {
                    保存ToolStripMenuItem.Enabled = true;
                }
                else
                {
                    保存ToolStripMenuItem.Enabled = false;
                }
            }
        }

        private void txtMildewSTD_TextChanged(object sender, EventArgs e)
        {
            if (dataGridView1.SelectedCells.Count != 0 && 增加ToolStripMenuItem.Enabled == false)
            {
                if (String.Equals(txtMildewSTD.Text.Trim(), oldMildewSTD) == false)
                {
                    保存ToolStripMenuItem.Enabled = true;
                }
                else
                {
                    保存ToolStripMenuItem.Enabled = false;
                }
            }
        }

        private void txtMildewDeductQTY_TextChanged(object sender, EventArgs e)
        {
            if (dataGridView1.SelectedCells.Count != 0 && 增加ToolStripMenuItem.Enabled == false)
            {
                if (String.Equals(txtMildewDeductQTY.Text.Trim(), oldMildewDeductQTY) == false)
                {
                    保存ToolStripMenuItem.Enabled = true;
                }
                else
                {
                    保存ToolStripMenuItem.Enabled = false;
                }
            }
        }

        private void txtDryDeductQTY_TextChanged(object sender, EventArgs e)
        {
            if (dataGridView1.SelectedCells.Count != 0 && 增加ToolStripMenuItem.Enabled == false)
            {
                if (String.Equals(txtDryDeductQTY.Text.Trim(), oldDryDeductQTY) == false)
                {
                    保存ToolStripMenuItem.Enabled = true;
                }
                else
                {
                    保存ToolStripMenuItem.Enabled = false;
                }
            }
        }

        /// <summary>
        /// The product name has no KeyPress filter, so any text, quotes included, can be typed.
        /// SqlText escapes it wherever it goes into SQL.
        /// </summary>
        private void txtProductName_TextChanged(object sender, EventArgs e)
        {
            if (dataGridView1.SelectedCells.Count != 0 && 增加ToolStripMenuItem.Enabled == false)
            {
                if (String.Equals(txtProductName.Text.Trim(), oldProductName) == false)
                {
                    保存ToolStripMenuItem.Enabled = true;
                }
                else
                {
                    保存ToolStripMenuItem.Enabled = false;
                }
            }
        }

        private void cmbProductType_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Empty. Grade changes are tracked in the SelectedValueChanged handler below.
        /// </summary>
        private void cmbGrade_SelectedIndexChanged(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// Compares cmbGrade.Text with oldGrade, so it tracks the displayed grade rather than the
        /// selected ID.
        /// </summary>
        private void cmbGrade_SelectedValueChanged(object sender, EventArgs e)
        {
            if (dataGridView1.SelectedCells.Count != 0 && 增加ToolStripMenuItem.Enabled == false)
            {
                if (String.Equals(cmbGrade.Text.Trim(), oldGrade) == false)
                {
                    保存ToolStripMenuItem.Enabled = true;
                }
                else
                {
                    保存ToolStripMenuItem.Enabled = false;
                }
            }
        }

        /// <summary>
        /// The region box is disabled for users other than admin, so for them its text changes only
        /// through code.
        /// </summary>
        private void cmbRegionName_SelectedValueChanged(object sender, EventArgs e)
        {
            if (dataGridView1.SelectedCells.Count != 0 && 增加ToolStripMenuItem.Enabled == false)
            {
                if (String.Equals(cmbRegionName.Text.Trim(), oldRegion) == false)
                {
                    保存ToolStripMenuItem.Enabled = true;
                }
                else
                {
                    保存ToolStripMenuItem.Enabled = false;
                }
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
        }

        private void cmbRegionName_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
       
        /// <summary>
        /// Moisture low is compared as text, so 12 and 12.0 differ and enable Save.
        /// </summary>
        private void txtLow_TextChanged(object sender, EventArgs e)
        {
            if (dataGridView1.SelectedCells.Count != 0 && 增加ToolStripMenuItem.Enabled == false)
            {
                if (String.Equals(txtLow.Text.Trim(), oldWaterLow) == false)
                {
                    保存ToolStripMenuItem.Enabled = true;
                }
                else
                {
                    保存ToolStripMenuItem.Enabled = false;
                }
            }
        }

        private void txtHigh_TextChanged(object sender, EventArgs e)
        {
            if (dataGridView1.SelectedCells.Count != 0 && 增加ToolStripMenuItem.Enabled == false)
            {
                if (String.Equals(txtHigh.Text.Trim(), oldWaterHigh) == false)
                {
                    保存ToolStripMenuItem.Enabled = true;
                }
                else
                {
                    保存ToolStripMenuItem.Enabled = false;
                }
            }
        }
        
        /// <summary>
        /// The export path checks three key fields and a non-zero price, asks for a folder, fills a
        /// new workbook based on the DRpriceLowHigh.xls template with the form values, and saves it
        /// under a timestamped name. It reads the boxes, not the database, so unsaved edits are
        /// exported as shown.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Only the price and the two deduction quantities are checked for emptiness. The other
            // exported boxes are parsed later inside the try, where an empty one throws and the
            // finally still closes Excel.
            if (txtPrice.Text.Trim() == "" || txtWaterDeductQTY.Text.Trim() == "" || txtInpDeductQTY.Text.Trim() == "")
            {
                MessageBox.Show("没有选中要导出的对应的价格信息！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // A zero price is refused. The check before it only ensures the three key fields are
            // non-empty, and double.Parse still throws on non-numeric text.
            if (double.Parse(txtPrice.Text.Trim()) == 0)
            {
                MessageBox.Show("导出价格信息为零,不能导出请核实！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            FolderBrowserDialog folderDialog = new FolderBrowserDialog();
            path = "";
            // Only an OK result sets path.
            if (folderDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                path = folderDialog.SelectedPath;
            }
            // Cancelling the dialog leaves path empty, and the export stops here.
            if (path == "")
            {
                MessageBox.Show("路径不正确！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
           
            // Starts a separate Excel instance through COM interop. The try/finally below ends it.
            Microsoft.Office.Interop.Excel.Application excel = new Microsoft.Office.Interop.Excel.ApplicationClass();
            if (excel == null)
            {
                MessageBox.Show("服务器上缺少Excel组件，需要安装Office软件。");
                return;
            }
           
            try
            {
                excel.Visible = false;//显示和隐藏excel
                excel.UserControl = true;
                Workbooks wbs = excel.Workbooks;
                // Workbooks.Add with a path opens a new workbook based on the template file in the
                // program folder. The cell coordinates below match that template's layout.
                Workbook wb = wbs.Add(System.Windows.Forms.Application.StartupPath+"\\DRpriceLowHigh.xls");
                Sheets sheets = wb.Sheets;
                // Excel collections start at 1, so sheets[1] is the first worksheet of the
                // template.
                Worksheet originalSheet = (Worksheet)sheets[1];
                // An early return still runs the finally, which quits Excel, but it skips the
                // success message after it.
                if (originalSheet == null)
                    return;
          
                //信息输入总览
                originalSheet.Cells[3, 2] = int.Parse(cmbGrade.Text.Trim());
                // Row 3, from column 2 onward, receives the grade parsed as an int, then the
                // price, moisture deduct quantity, impurity deduct quantity, moisture standard,
                // full sun fees, moisture deduct price, mildew deduct quantity and mildew
                // standard. A grade text that is not an integer throws on the line above.
                originalSheet.Cells[3, 3] = Double.Parse(txtPrice.Text.Trim());
                originalSheet.Cells[3, 4] = Double.Parse(txtWaterDeductQTY.Text.Trim());
                originalSheet.Cells[3, 5] = Double.Parse(txtInpDeductQTY.Text.Trim());
                originalSheet.Cells[3, 6] = Double.Parse(txtWaterDTY.Text.Trim());
                originalSheet.Cells[3, 7] = Double.Parse(txtFullSunFees.Text.Trim());
                originalSheet.Cells[3, 8] = Double.Parse(txtWaterDeductPrice.Text.Trim());
                originalSheet.Cells[3, 9] = Double.Parse(txtMildewDeductQTY.Text.Trim());
                originalSheet.Cells[3, 10] = Double.Parse(txtMildewSTD.Text.Trim());
           
                // The low moisture value is written to two rows of the template, and the high value to
                // a third.
                originalSheet.Cells[10, 3] = Double.Parse(txtLow.Text.Trim());
                originalSheet.Cells[11, 3] = Double.Parse(txtLow.Text.Trim());
                originalSheet.Cells[12, 3] = Double.Parse(txtHigh.Text.Trim());
          
                // The file name carries the moisture range and a timestamp to the second, so exports
                // made in different seconds do not overwrite each other.
                string savePath = path + "\\粮食直秤价格表(" + txtLow.Text.Trim() + "-" + txtHigh.Text.Trim() + ")_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xls";
                // xlNoChange keeps the workbook's access mode, and each Missing.Value lets Excel
                // use its default for that optional argument.
                wb.SaveAs(savePath, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, XlSaveAsAccessMode.xlNoChange, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
            
                // COM objects are released from the innermost to the outermost, and Quit is called
                // before the Application object is released, so the Excel process can end.
                NAR(originalSheet);
                NAR(sheets);
                NAR(wb);
                NAR(wbs);
            }
            finally
            {
                // Quit runs also when a value above does not parse, so no Excel is left running.
                excel.Quit();
                NAR(excel);
            }
            // Shown only after the try finished without an exception or an early return.
            MessageBox.Show("导出直秤价格表成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Releases one reference to a COM object and ignores errors, such as a value that is not a
        /// COM object. Setting the parameter to null affects only the local copy.
        /// </summary>
        private void NAR(object o)
        {
            try
            {
                // ReleaseComObject drops one reference count on the runtime callable wrapper. The
                // surrounding catch means a failure here never interrupts the cleanup sequence.
                System.Runtime.InteropServices.Marshal.ReleaseComObject(o);
            }
            catch { }
            finally { o = null; }
        }

        private void Frm_SourcePrice_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+Alt+Shift+S shows the Delete menu item and Ctrl+Alt+Shift+H hides it again.
            // This works from any control because KeyPreview is on.
            if (e.Alt && e.Control && e.Shift && e.KeyCode == Keys.S)
            {
                this.删除ToolStripMenuItem.Visible = true;
            }
            if (e.Alt && e.Control && e.Shift && e.KeyCode == Keys.H)
            {
                this.删除ToolStripMenuItem.Visible = false;
            }
        }

        /// <summary>
        /// Marks the row that owns the first selected cell as the default, then updates the grade
        /// defaults in T_DRTable.
        /// </summary>
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            if (dataGridView1.SelectedCells.Count == 0)
            {
                MessageBox.Show("请选择要设置默认的计价方式的记录", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            string nid = this.dataGridView1.SelectedCells[0].OwningRow.Cells[0].Value.ToString();
            // The selected row becomes the default. All other rows in the same region are then
            // cleared, so each region keeps exactly one default. Rows in other regions are not
            // touched.
            string Sql = "update T_SourcePrice set DefaultFlag=1  where ID='" + SqlText(nid) + "'";
            operate.OperateData(Sql);
            // The region used for clearing comes from the region box, so it is the region of the
            // last loaded row, not a value read from the selected row.
            Sql = "update T_SourcePrice set DefaultFlag=0  where ID<>'" + SqlText(nid) + "' and RegionName='" + SqlText(cmbRegionName.Text.Trim()) + "'";
            operate.OperateData(Sql);

            // T_DRTable defaults are set across all regions: the grade of the chosen row is
            // flagged and every other grade is cleared.
            Sql = "update T_DRTable Set DefaultFlag=1 Where Grade in (Select Grade From T_SourcePrice  where ID='" + SqlText(nid) + "')";
            operate.OperateData(Sql);
            Sql = "update T_DRTable Set DefaultFlag=0 Where Grade not in (Select Grade From T_SourcePrice  where ID='" + SqlText(nid) + "')";
            operate.OperateData(Sql);
            // GlobalDefination.DefPM takes the product name from the box, that is, from the last
            // loaded row.
            GlobalDefination.DefPM = txtProductName.Text.Trim();
            MessageBox.Show("设置默认成功!!!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Stays disabled until the next row click enables it again.
            this.toolStripMenuItem2.Enabled = false;           
            // Rebinds so that the grid's flag column shows the new default.
            Bind();
                    
        }

        private void txtWaterDeductPrice_TextChanged(object sender, EventArgs e)
        {
            if (dataGridView1.SelectedCells.Count != 0 && 增加ToolStripMenuItem.Enabled == false)
            {
                if (String.Equals(txtWaterDeductPrice.Text.Trim(), oldWaterDeductPrice) == false)
                {
                    保存ToolStripMenuItem.Enabled = true;
                }
                else
                {
                    保存ToolStripMenuItem.Enabled = false;
                }
            }
        }

        /// <summary>
        /// The moisture deduct price box has its own branch of the Enter chain: it leads to full
        /// sun fees, which leads on to impurity standard.
        /// </summary>
        private void txtWaterDeductPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.' && txtWaterDeductPrice.Text.IndexOf(".") != -1)
            {
                e.Handled = true;
            }
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != '.' && e.KeyChar != 8)
            {
                e.Handled = true;
            }
            if (e.KeyChar == '\r')
            {
                this.txtFullSunFees.Focus();
            }
        }

        private void txtFullSunFees_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.' && txtFullSunFees.Text.IndexOf(".") != -1)
            {
                e.Handled = true;
            }
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != '.' && e.KeyChar != 8)
            {
                e.Handled = true;
            }
            if (e.KeyChar == '\r')
            {
                this.txtInpSTD.Focus();
            }
        }

        private void txtFullSunFees_TextChanged(object sender, EventArgs e)
        {
            if (dataGridView1.SelectedCells.Count != 0 && 增加ToolStripMenuItem.Enabled == false)
            {
                if (String.Equals(txtFullSunFees.Text.Trim(), oldFullSunFees) == false)
                {
                    保存ToolStripMenuItem.Enabled = true;
                }
                else
                {
                    保存ToolStripMenuItem.Enabled = false;
                }
            }
        }

        /// <summary>
        /// On Enter, the impurity deduct price box jumps to mildew standard.
        /// </summary>
        private void txtInpDeductPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.' && txtInpDeductPrice.Text.IndexOf(".") != -1)
            {
                e.Handled = true;
            }
            if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != '.' && e.KeyChar != 8)
            {
                e.Handled = true;
            }
            if (e.KeyChar == '\r')
            {
                this.txtMildewSTD.Focus();
            }
        }

        private void txtInpDeductPrice_TextChanged(object sender, EventArgs e)
        {
            if (dataGridView1.SelectedCells.Count != 0 && 增加ToolStripMenuItem.Enabled == false)
            {
                if (String.Equals(txtInpDeductPrice.Text.Trim(), oldInpDeductPrice) == false)
                {
                    保存ToolStripMenuItem.Enabled = true;
                }
                else
                {
                    保存ToolStripMenuItem.Enabled = false;
                }
            }
        }

        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Tracks the pricing method box. When the option is off the box is hidden, but this
        /// handler still compares any text that a row click sets.
        /// </summary>
        private void txtName_TextChanged(object sender, EventArgs e)
        {
            if (dataGridView1.SelectedCells.Count != 0 && 增加ToolStripMenuItem.Enabled == false)
            {
                if (String.Equals(txtName.Text.Trim(), oldMailzeFrom) == false)
                {
                    保存ToolStripMenuItem.Enabled = true;
                }
                else
                {
                    保存ToolStripMenuItem.Enabled = false;
                }
            }
        }
    }
}
