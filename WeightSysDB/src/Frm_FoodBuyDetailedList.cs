/*
 * Exports purchase records from T_Record into an Excel workbook built from a template. On load,
 * the form fills its filter drop-downs. On the export click, it queries the filtered rows, asks
 * for a target folder, and then writes one of two layouts: a full 26-column layout, or an
 * 11-column one when checkBox1 is checked. Each layout gets a subtotal row after every 29 data
 * rows and a grand-total row at the end. Excel is driven through COM interop. The workbook is
 * saved under a timestamped name, the COM objects are released through NAR, and the form closes.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using WeightSysDB.WeightSysDBClass;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using Excel = Microsoft.Office.Interop.Excel;
namespace WeightSysDB
{
    public partial class Frm_FoodBuyDetailedList : Form
    {
        /// <summary>
        /// Used only for operate.GetSiSheWuRuNumber on the per-row price cells of both layouts.
        /// </summary>
        private DBOperate operate = new DBOperate();
        /// <summary>
        /// Created once with the form and shared by every export click; SqlDataAdapter.Fill opens
        /// and closes this connection itself when it starts closed.
        /// </summary>
        SqlConnection conn = DBConnection.MyConnection();
        /// <summary>
        /// Holds the folder picked in the last export; button1_Click resets it to empty before each
        /// dialog.
        /// </summary>
        public string path = "";

        public Frm_FoodBuyDetailedList()
        {
            InitializeComponent();

        }


        private void Frm_FoodBuyDetailedList_Load(object sender, EventArgs e)
        {


            // Each drop-down lists the distinct values it filters on. Their Text values are passed
            // straight into the export query, so whatever item is selected when the user clicks
            // export becomes the filter.
            string strproduct = "SELECT distinct ProductName FROM T_SourcePrice ";
            this.cmbProductName.DataSource = publ.getcombo(strproduct);
            this.cmbProductName.DisplayMember = "ProductName";

            // cmbDengJi is hidden by the designer, but it is still bound here, and its selected
            // text still filters the export through @DengJi.
            string cmbDengJiSQL = "SELECT  *  FROM  T_FoodProperties  order by Flag desc ";
            this.cmbDengJi.DisplayMember = "FoodProperties";
            this.cmbDengJi.ValueMember = "id";
            // DisplayMember and ValueMember are set before DataSource for this combo, so the
            // binding uses the right columns as soon as the data arrives.
            this.cmbDengJi.DataSource = publ.getcombo(cmbDengJiSQL);


            string strMailzeFrom = "SELECT distinct MailzeFrom FROM T_SourcePrice ";
            this.cmbMailzeFrom.DataSource = publ.getcombo(strMailzeFrom);
            this.cmbMailzeFrom.DisplayMember = "MailzeFrom";

        }

        private void button1_Click(object sender, EventArgs e)
        {
            DateTime start = dateTimePicker1.Value;
            DateTime end = dateTimePicker2.Value;
            // All six conditions must match, and only rows with TagBalance=1 are exported. Both
            // date bounds are inclusive. An empty combo text matches only rows whose column is the
            // empty string, and a null RegionName is sent as "" for the same comparison.
            string strSQL = " Select * from T_Record where TagBalance=1 and Date>=@Start and Date<=@End and MailzeFrom=@MailzeFrom and Region=@Region and  ProductName=@ProductName and freeitem01=@DengJi order by date ";


            SqlDataAdapter sda = new SqlDataAdapter(strSQL, conn);
            // Formatting as yyyy-MM-dd drops the pickers' time of day, so each bound is passed as
            // a plain day string.
            sda.SelectCommand.Parameters.AddWithValue("@Start", start.ToString("yyyy-MM-dd"));
            sda.SelectCommand.Parameters.AddWithValue("@End", end.ToString("yyyy-MM-dd"));
            sda.SelectCommand.Parameters.AddWithValue("@MailzeFrom", cmbMailzeFrom.Text.Trim());
            sda.SelectCommand.Parameters.AddWithValue("@Region", GlobalDefination.RegionName ?? "");
            sda.SelectCommand.Parameters.AddWithValue("@ProductName", cmbProductName.Text.Trim());
            sda.SelectCommand.Parameters.AddWithValue("@DengJi", cmbDengJi.Text.Trim());
            System.Data.DataTable dt = new System.Data.DataTable();
            sda.Fill(dt);
            // With no matching rows, no folder is asked for and Excel is never started.
            if (dt.Rows.Count > 0)
            {
                System.Windows.Forms.FolderBrowserDialog folder = new System.Windows.Forms.FolderBrowserDialog();

                // Cancelling the dialog leaves path empty, so nothing is exported.
                path = "";
                if (folder.ShowDialog() == DialogResult.OK)
                {
                    path = folder.SelectedPath;
                }
                if (path == "")
                {

                    MessageBox.Show("路径不正确！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);

                }
                else
                {

                    #region Excel
                    // Starts a separate Excel process through COM. Every COM object taken from it
                    // later must be released, or the process can stay alive after the export.
                    Excel.Application xlApp = new Excel.Application();

                    if (xlApp == null)
                    {
                        System.Windows.Forms.MessageBox.Show("服务器上缺少Excel组件，需要安装Office软件。");

                    }
                    else
                    {

                        // Excel runs hidden. UserControl=true hands the instance to user control,
                        // so the program does not tie Excel's lifetime to its own references.
                        xlApp.Visible = false;
                        xlApp.UserControl = true;

                        Excel.Workbooks wbs = xlApp.Workbooks;

                        // Workbooks.Add with a file path creates a new workbook based on
                        // Template01.xls in the application folder. The template itself is never
                        // written; the result is saved under a new name further down.
                        Excel._Workbook wb = wbs.Add(Application.StartupPath + "\\Template01.xls");
                        Excel.Sheets wss = wb.Sheets;
                        // COM sheet collections are 1-based, so index 1 is the template's first
                        // sheet.
                        Excel._Worksheet ws = (Excel._Worksheet)wss[1];
                        if (ws == null) return;



                        int rowCount = dt.Rows.Count;
                        if (rowCount < 1) return;


                        // Row 1 holds the report title across merged A1:J1, and row 2 holds the
                        // unit name and date range across merged A2:F2. Headers go on row 3, and
                        // data starts on row 4.
                        ws.get_Range(ws.Cells[1, 1], ws.Cells[1, 10]).Merge(Type.Missing);
                        ws.Cells[1, 1] = "粮食收购清单";



                        ws.get_Range(ws.Cells[2, 1], ws.Cells[2, 6]).Merge(Type.Missing);
                        ws.Cells[2, 1] = "单位名称:" + GlobalDefination.DWMC + "      报表日期:" + start.ToString("yyyy-MM-dd") + " 至 " + end.ToString("yyyy-MM-dd");
                        // Unchecked selects the full 26-column layout; checked selects the shorter
                        // layout in the else branch.
                        if (checkBox1.Checked == false)
                        {
                            ws.Cells[3, 1] = "序号";
                            ws.Cells[3, 2] = "日期";
                            ws.Cells[3, 3] = "姓名";
                            ws.Cells[3, 4] = "身份证号";
                            ws.Cells[3, 5] = "地址";
                            ws.Cells[3, 6] = "品种";
                            ws.Cells[3, 7] = "单位";
                            ws.Cells[3, 8] = "毛重";
                            ws.Cells[3, 9] = "皮重";
                            ws.Cells[3, 10] = "场地扣量";
                            ws.Cells[3, 11] = "扣前净重";
                            ws.Cells[3, 12] = "水分扣量";
                            ws.Cells[3, 13] = "杂质扣量";
                            ws.Cells[3, 14] = "扣后净重";
                            ws.Cells[3, 15] = "单价";
                            ws.Cells[3, 16] = "粮食价款";
                            ws.Cells[3, 17] = "扣卸车(整晒)费";
                            ws.Cells[3, 18] = "结算价款";
                            ws.Cells[3, 19] = "开户行";
                            ws.Cells[3, 20] = "银行卡号";
                            ws.Cells[3, 21] = "联系电话";
                            ws.Cells[3, 22] = "一口价";
                            ws.Cells[3, 23] = "水分";
                            ws.Cells[3, 24] = "杂质";
                            ws.Cells[3, 25] = "库位";
                            ws.Cells[3, 26] = "检质证号";

                            // rowint is the sheet row last written. blockFirstRow is the first
                            // data row of the current 29-row block. Each str* string collects the
                            // addresses of subtotal cells for one column; it starts as "0" so that
                            // appending "+K33" always forms a valid expression.
                            int rowint = 0;
                            int blockFirstRow = 4;
                            int subtotalCount = 0;
                            string strK = "0", strL = "0", strM = "0", strN = "0", strP = "0", strQ = "0", strR = "0";

                            // The progress bar counts data rows, so Maximum is rowCount. Since
                            // rowCount is at least 1 and Minimum stays 0, the percent division
                            // below never divides by zero.
                            pgBar1.Maximum = rowCount;
                            pgBar1.Value = 0;
                            groupBox6.Visible = true;
                            for (int i = 1; i <= rowCount; i++)
                            {
                                pgBar1.Value = i;

                                // Integer percent of rows written. For example, rowCount 58 at
                                // i=29 gives 100*29/58 = 50.
                                int percent = (100 * (pgBar1.Value - pgBar1.Minimum)) / (pgBar1.Maximum - pgBar1.Minimum);
                                this.label9.Text = "数据正在导出...,进度为:" + percent.ToString() + "%";

                                rowint = 3 + i + subtotalCount;
                                int j = i - 1;



                                // The sequence number counts data rows only, so it is not shifted
                                // by the inserted subtotal rows.
                                ws.Cells[rowint, 1] = i.ToString();

                                DateTime dtBuy = DateTime.Parse(dt.Rows[j]["Date"].ToString());
                                ws.Cells[rowint, 2] = dtBuy.ToString("yyyy-MM-dd");
                                ws.Cells[rowint, 3] = dt.Rows[j]["Seller"].ToString();
                                // The leading apostrophe makes Excel store the value as text, so
                                // long ID numbers keep every digit and are not turned into
                                // scientific notation. Columns T, U, V, W, X and Z use the same
                                // prefix.
                                ws.Cells[rowint, 4] = "'" + dt.Rows[j]["CerNo"].ToString();
                                ws.Cells[rowint, 5] = dt.Rows[j]["Address"].ToString();
                                ws.Cells[rowint, 6] = dt.Rows[j]["ProductName"].ToString();
                                ws.Cells[rowint, 7] = "公斤";
                                ws.Cells[rowint, 8] = dt.Rows[j]["MaoZhong"].ToString();
                                ws.Cells[rowint, 9] = dt.Rows[j]["PiZhong"].ToString();
                                ws.Cells[rowint, 10] = dt.Rows[j]["DQTY_EWai"].ToString();
                                ws.Cells[rowint, 11] = dt.Rows[j]["JingZhong"].ToString();
                                ws.Cells[rowint, 12] = dt.Rows[j]["DQTY_ShuiFen"].ToString();
                                ws.Cells[rowint, 13] = dt.Rows[j]["DQTY_ZaZhi"].ToString();
                                ws.Cells[rowint, 14] = dt.Rows[j]["Net_JingZhong"].ToString();
                                ws.Cells[rowint, 15] = dt.Rows[j]["Price"].ToString();

                                ws.Cells[rowint, 16] = dt.Rows[j]["Amount"].ToString();
                                ws.Cells[rowint, 17] = (Convert.ToDouble(dt.Rows[j]["UnloadExpense"].ToString()) + Convert.ToDouble(dt.Rows[j]["nfreeitem01"].ToString())).ToString();
                                ws.Cells[rowint, 18] = dt.Rows[j]["ActualAmount"].ToString();
                                ws.Cells[rowint, 19] = dt.Rows[j]["freeitem05"].ToString();
                                ws.Cells[rowint, 20] = "'" + dt.Rows[j]["freeitem06"].ToString();
                                ws.Cells[rowint, 21] = "'" + dt.Rows[j]["freeitem07"].ToString();
                                // Column V divides Amount by (JingZhong minus DQTY_ZaZhi), halves
                                // it, and passes the result to GetSiSheWuRuNumber with 4. For
                                // example, 1200/(500-20)/2 = 1.25. If the two weights are equal,
                                // the double division yields Infinity or NaN instead of throwing.
                                ws.Cells[rowint, 22] = "'" + operate.GetSiSheWuRuNumber(Convert.ToDouble(dt.Rows[j]["Amount"].ToString()) / (Convert.ToDouble(dt.Rows[j]["JingZhong"].ToString()) - Convert.ToDouble(dt.Rows[j]["DQTY_ZaZhi"].ToString())) / 2, 4).ToString();
                                ws.Cells[rowint, 23] = "'" + dt.Rows[j]["ShuiFen"].ToString();
                                ws.Cells[rowint, 24] = "'" + dt.Rows[j]["ZaZhi"].ToString();
                                ws.Cells[rowint, 25] = dt.Rows[j]["House"].ToString();
                                ws.Cells[rowint, 26] = "'" + dt.Rows[j]["Barcode"].ToString();


                                // Every 29 data rows get a subtotal row, which pushes later rows
                                // down one. subtotalCount counts the subtotal rows inserted so far, so data
                                // row i lands on sheet row 3 + i + subtotalCount. For example, i = 30 with subtotalCount
                                // = 1 lands on row 34, just after the first subtotal on row 33.
                                if ((i % 29) == 0)
                                {
                                    // The subtotal row sits directly under the block's 29th data
                                    // row. rowint moves onto it so that the totals after the loop
                                    // are placed relative to the last used row.
                                    rowint = rowint + 1;
                                    ws.Cells[rowint, 1] = "小计";
                                    // For the first block, blockFirstRow is 4 and rowint is 33,
                                    // giving =SUM(K4:K32). Columns K to N and P to R are summed
                                    // the same way.
                                    ws.Cells[rowint, 11] = "=SUM(K" + blockFirstRow + ":K" + (rowint - 1).ToString() + ")";
                                    ws.Cells[rowint, 12] = "=SUM(L" + blockFirstRow + ":L" + (rowint - 1).ToString() + ")";
                                    ws.Cells[rowint, 13] = "=SUM(M" + blockFirstRow + ":M" + (rowint - 1).ToString() + ")";
                                    ws.Cells[rowint, 14] = "=SUM(N" + blockFirstRow + ":N" + (rowint - 1).ToString() + ")";

                                    // The subtotal's unit price in O is recomputed from that row's
                                    // totals, not summed. It is P/K (amount over weight before
                                    // deductions) when APriceMethods is false, and P/N (amount
                                    // over net weight after deductions) when it is true.
                                    if (GlobalDefination.APriceMethods == false)
                                    {
                                        ws.Cells[rowint, 15] = "=P" + rowint.ToString() + "/K" + rowint.ToString();
                                    }
                                    else
                                    {
                                        ws.Cells[rowint, 15] = "=P" + rowint.ToString() + "/N" + rowint.ToString();

                                    }

                                    ws.Cells[rowint, 16] = "=SUM(P" + blockFirstRow + ":P" + (rowint - 1).ToString() + ")";
                                    ws.Cells[rowint, 17] = "=SUM(Q" + blockFirstRow + ":Q" + (rowint - 1).ToString() + ")";
                                    ws.Cells[rowint, 18] = "=SUM(R" + blockFirstRow + ":R" + (rowint - 1).ToString() + ")";
                                    // Each block takes 29 data rows plus one subtotal row, so the
                                    // next block starts 30 rows later, for example at 34 after 4.
                                    blockFirstRow = blockFirstRow + 30;

                                    subtotalCount = subtotalCount + 1;

                                    // After two full blocks, strK reads "0+K33+K63". These strings
                                    // later build the grand-total formulas from the subtotal cells
                                    // only, so no data row is counted twice.
                                    strK = strK + "+K" + rowint.ToString();
                                    strL = strL + "+L" + rowint.ToString();
                                    strM = strM + "+M" + rowint.ToString();
                                    strN = strN + "+N" + rowint.ToString();
                                    strP = strP + "+P" + rowint.ToString();
                                    strQ = strQ + "+Q" + rowint.ToString();
                                    strR = strR + "+R" + rowint.ToString();
                                }



                            }

                            // When the row count is not a multiple of 29, the last partial block
                            // still needs its own subtotal, placed at rowint + 1 and covering blockFirstRow
                            // to rowint. The grand total two rows below then adds that subtotal to
                            // all the earlier full-block subtotals.
                            if ((rowCount % 29) != 0)
                            {
                                // Example: with 30 rows, row 30 lands on sheet row 34, so rowint
                                // is 34 and this subtotal on row 35 is =SUM(K34:K34).
                                ws.Cells[rowint + 1, 1] = "小计";
                                ws.Cells[rowint + 1, 11] = "=SUM(K" + blockFirstRow + ":K" + rowint.ToString() + ")";
                                ws.Cells[rowint + 1, 12] = "=SUM(L" + blockFirstRow + ":L" + rowint.ToString() + ")";
                                ws.Cells[rowint + 1, 13] = "=SUM(M" + blockFirstRow + ":M" + rowint.ToString() + ")";
                                ws.Cells[rowint + 1, 14] = "=SUM(N" + blockFirstRow + ":N" + rowint.ToString() + ")";

                                if (GlobalDefination.APriceMethods == false)
                                {
                                    ws.Cells[rowint + 1, 15] = "=P" + (rowint + 1).ToString() + "/K" + (rowint + 1).ToString();
                                }
                                else
                                {
                                    ws.Cells[rowint + 1, 15] = "=P" + (rowint + 1).ToString() + "/N" + (rowint + 1).ToString();

                                }

                                ws.Cells[rowint + 1, 16] = "=SUM(P" + blockFirstRow + ":P" + rowint.ToString() + ")";
                                ws.Cells[rowint + 1, 17] = "=SUM(Q" + blockFirstRow + ":Q" + rowint.ToString() + ")";
                                ws.Cells[rowint + 1, 18] = "=SUM(R" + blockFirstRow + ":R" + rowint.ToString() + ")";
                                // The grand total sits two rows below the last subtotal, leaving
                                // one blank row. With 30 rows it lands on row 37 with =K35+0+K33.
                                ws.Cells[rowint + 3, 1] = "合计";
                                ws.Cells[rowint + 3, 11] = "=K" + (rowint + 1).ToString() + "+" + strK;
                                ws.Cells[rowint + 3, 12] = "=L" + (rowint + 1).ToString() + "+" + strL;
                                ws.Cells[rowint + 3, 13] = "=M" + (rowint + 1).ToString() + "+" + strM;
                                ws.Cells[rowint + 3, 14] = "=N" + (rowint + 1).ToString() + "+" + strN;

                                if (GlobalDefination.APriceMethods == false)
                                {
                                    // As on subtotal rows, the total's price is derived from the
                                    // total row's own amount and weight, using the same
                                    // APriceMethods switch.
                                    ws.Cells[rowint + 3, 15] = "=P" + (rowint + 3).ToString() + "/K" + (rowint + 3).ToString() + "";
                                }
                                else
                                {
                                    ws.Cells[rowint + 3, 15] = "=P" + (rowint + 3).ToString() + "/N" + (rowint + 3).ToString() + "";
                                }

                                ws.Cells[rowint + 3, 16] = "=P" + (rowint + 1).ToString() + "+" + strP;
                                ws.Cells[rowint + 3, 17] = "=Q" + (rowint + 1).ToString() + "+" + strQ;
                                ws.Cells[rowint + 3, 18] = "=R" + (rowint + 1).ToString() + "+" + strR;




                            }
                            else
                            {
                                // Here the row count is an exact multiple of 29, so rowint already
                                // points at the last subtotal row. With 29 rows, the subtotal is
                                // on 33 and the total on 36.
                                ws.Cells[rowint + 3, 1] = "合计";
                                // Substring(1) drops the leading "0" and keeps the plus sign, so
                                // "0+K33" becomes =+K33, which Excel evaluates as K33.
                                ws.Cells[rowint + 3, 11] = "=" + strK.Substring(1);
                                ws.Cells[rowint + 3, 12] = "=" + strL.Substring(1);
                                ws.Cells[rowint + 3, 13] = "=" + strM.Substring(1);
                                ws.Cells[rowint + 3, 14] = "=" + strN.Substring(1);

                                if (GlobalDefination.APriceMethods == false)
                                {
                                    ws.Cells[rowint + 3, 15] = "=P" + (rowint + 3).ToString() + "/K" + (rowint + 3).ToString() + "";
                                }
                                else
                                {
                                    ws.Cells[rowint + 3, 15] = "=P" + (rowint + 3).ToString() + "/N" + (rowint + 3).ToString() + "";
                                }





                                ws.Cells[rowint + 3, 16] = "=" + strP.Substring(1);
                                ws.Cells[rowint + 3, 17] = "=" + strQ.Substring(1);
                                ws.Cells[rowint + 3, 18] = "=" + strR.Substring(1);
                            }



                            // Hides the progress group again before the finishing touches; the
                            // form closes after a successful save anyway.
                            pgBar1.Enabled = false;
                            groupBox6.Visible = false;

                            // Borders run from the header row through the grand-total row across
                            // all 26 columns. The signature line at rowint+5 lies outside this
                            // range and stays unbordered.
                            Excel.Range rg = ws.Cells.get_Range("A3", ws.Cells[rowint + 3, 26]);


                            // The signature line sits two rows under the total. C:D is merged for
                            // the manager caption, and F:H for the preparer caption with the
                            // logged-in user's alias.
                            ws.get_Range(ws.Cells[rowint + 5, 3], ws.Cells[rowint + 5, 4]).Merge(Type.Missing);
                            ws.Cells[rowint + 5, 3] = "经理：";


                            ws.get_Range(ws.Cells[rowint + 5, 6], ws.Cells[rowint + 5, 8]).Merge(Type.Missing);
                            ws.Cells[rowint + 5, 6] = "制表人：" + GlobalDefination.UserAlias;




                            rg.Borders.LineStyle = 1;

                            // AutoFit runs after every cell is written, so column widths match the
                            // final contents.
                            ws.Columns.AutoFit();





                        }
                        else
                        {
                            ws.Cells[3, 1] = "序号";
                            ws.Cells[3, 2] = "车号";
                            ws.Cells[3, 3] = "毛重";
                            ws.Cells[3, 4] = "皮重";
                            ws.Cells[3, 5] = "扣量";
                            ws.Cells[3, 6] = "扣前净重";
                            ws.Cells[3, 7] = "单价";
                            ws.Cells[3, 8] = "粮食价款";
                            ws.Cells[3, 9] = "卸车（扣整晒）费";
                            ws.Cells[3, 10] = "结算价款";
                            ws.Cells[3, 11] = "库位";


                            int rowint = 0;
                            int blockFirstRow = 4;
                            int subtotalCount = 0;
                            string strE = "0", strF = "0", strH = "0", strI = "0", strJ = "0";

                            pgBar1.Maximum = rowCount;
                            pgBar1.Value = 0;
                            groupBox6.Visible = true;
                            for (int i = 1; i <= rowCount; i++)
                            {
                                pgBar1.Value = i;

                                int percent = (100 * (pgBar1.Value - pgBar1.Minimum)) / (pgBar1.Maximum - pgBar1.Minimum);
                                this.label9.Text = "数据正在导出...,进度为:" + percent.ToString() + "%";

                                rowint = 3 + i + subtotalCount;
                                int j = i - 1;



                                ws.Cells[rowint, 1] = i.ToString();


                                ws.Cells[rowint, 2] = dt.Rows[j]["VehicleNo"].ToString();

                                ws.Cells[rowint, 3] = dt.Rows[j]["MaoZhong"].ToString();
                                ws.Cells[rowint, 4] = dt.Rows[j]["PiZhong"].ToString();
                                ws.Cells[rowint, 5] = dt.Rows[j]["DQTY_EWai"].ToString();
                                ws.Cells[rowint, 6] = dt.Rows[j]["JingZhong"].ToString();
                                // Unlike column V in the full layout, this price is not halved.
                                // For example, 1200/(500-20) = 2.5 is passed to GetSiSheWuRuNumber
                                // with 4 and stored as text.
                                ws.Cells[rowint, 7] = "'" + operate.GetSiSheWuRuNumber(Convert.ToDouble(dt.Rows[j]["Amount"].ToString()) / (Convert.ToDouble(dt.Rows[j]["JingZhong"].ToString()) - Convert.ToDouble(dt.Rows[j]["DQTY_ZaZhi"].ToString())), 4).ToString();
                                ws.Cells[rowint, 8] = dt.Rows[j]["Amount"].ToString();                               
                                ws.Cells[rowint, 9] = (Convert.ToDouble(dt.Rows[j]["UnloadExpense"].ToString()) + Convert.ToDouble(dt.Rows[j]["nfreeitem01"].ToString())).ToString();//扣卸车(整晒)费
                                ws.Cells[rowint, 10] = dt.Rows[j]["ActualAmount"].ToString();
                                ws.Cells[rowint, 11] = dt.Rows[j]["House"].ToString();


                                // Same 29-row block rule as the full layout, so row positions and
                                // subtotal placement follow the same numbers.
                                if ((i % 29) == 0)
                                {
                                    rowint = rowint + 1;
                                    ws.Cells[rowint, 1] = "小计";

                                    ws.Cells[rowint, 5] = "=SUM(E" + blockFirstRow + ":E" + (rowint - 1).ToString() + ")";
                                    ws.Cells[rowint, 6] = "=SUM(F" + blockFirstRow + ":F" + (rowint - 1).ToString() + ")";

                                    // The price on a subtotal row divides that row's amount sum by
                                    // its weight sum, so it is a weighted average, not an average
                                    // of the row prices.
                                    ws.Cells[rowint, 7] = "=H" + rowint.ToString() + "/F" + rowint.ToString();

                                    ws.Cells[rowint, 8] = "=SUM(H" + blockFirstRow + ":H" + (rowint - 1).ToString() + ")";
                                    ws.Cells[rowint, 9] = "=SUM(I" + blockFirstRow + ":I" + (rowint - 1).ToString() + ")";
                                    ws.Cells[rowint, 10] = "=SUM(J" + blockFirstRow + ":J" + (rowint - 1).ToString() + ")";

                                    blockFirstRow = blockFirstRow + 30;

                                    subtotalCount = subtotalCount + 1;

                                    strE = strE + "+E" + rowint.ToString();
                                    strF = strF + "+F" + rowint.ToString();
                                    strH = strH + "+H" + rowint.ToString();
                                    strI = strI + "+I" + rowint.ToString();
                                    strJ = strJ + "+J" + rowint.ToString();

                                }



                            }

                            // Remainder case: the partial subtotal goes at rowint+1 and the total
                            // at rowint+3. The total adds the partial subtotal to the earlier
                            // subtotals collected in strE to strJ.
                            if ((rowCount % 29) != 0)
                            {
                                ws.Cells[rowint + 1, 1] = "小计";

                                ws.Cells[rowint + 1, 5] = "=SUM(E" + blockFirstRow + ":E" + rowint.ToString() + ")";
                                ws.Cells[rowint + 1, 6] = "=SUM(F" + blockFirstRow + ":F" + rowint.ToString() + ")";

                                ws.Cells[rowint + 1, 7] = "=H" + (rowint + 1).ToString() + "/F" + (rowint + 1).ToString();

                                ws.Cells[rowint + 1, 8] = "=SUM(H" + blockFirstRow + ":H" + rowint.ToString() + ")";
                                ws.Cells[rowint + 1, 9] = "=SUM(I" + blockFirstRow + ":I" + rowint.ToString() + ")";
                                ws.Cells[rowint + 1, 10] = "=SUM(J" + blockFirstRow + ":J" + rowint.ToString() + ")";

                                ws.Cells[rowint + 3, 1] = "合计";
                                ws.Cells[rowint + 3, 5] = "=E" + (rowint + 1).ToString() + "+" + strE;
                                ws.Cells[rowint + 3, 6] = "=F" + (rowint + 1).ToString() + "+" + strF;
                                ws.Cells[rowint + 3, 7] = "=H" + (rowint + 3).ToString() + "/F" + (rowint + 3).ToString();

                                ws.Cells[rowint + 3, 8] = "=H" + (rowint + 1).ToString() + "+" + strH;
                                ws.Cells[rowint + 3, 9] = "=I" + (rowint + 1).ToString() + "+" + strI;
                                ws.Cells[rowint + 3, 10] = "=J" + (rowint + 1).ToString() + "+" + strJ;
                            }
                            else
                            {

                                // Exact-multiple case: rowint is the last subtotal row, and the
                                // totals are built from the collected subtotal references alone.
                                ws.Cells[rowint + 3, 1] = "合计";
                                ws.Cells[rowint + 3, 5] = "=" + strE.Substring(1);
                                ws.Cells[rowint + 3, 6] = "=" + strF.Substring(1);
                                ws.Cells[rowint + 3, 7] = "=H" + (rowint + 3).ToString() + "/F" + (rowint + 3).ToString();


                                ws.Cells[rowint + 3, 8] = "=" + strH.Substring(1);
                                ws.Cells[rowint + 3, 9] = "=" + strI.Substring(1);
                                ws.Cells[rowint + 3, 10] = "=" + strJ.Substring(1);
                            }

                            pgBar1.Enabled = false;
                            groupBox6.Visible = false;


                            // The bordered range covers only the 11 columns used by this layout.
                            Excel.Range rg = ws.Cells.get_Range("A3", ws.Cells[rowint + 3, 11]);


                            ws.get_Range(ws.Cells[rowint + 5, 3], ws.Cells[rowint + 5, 4]).Merge(Type.Missing);
                            ws.Cells[rowint + 5, 3] = "经理：";


                            ws.get_Range(ws.Cells[rowint + 5, 6], ws.Cells[rowint + 5, 8]).Merge(Type.Missing);
                            ws.Cells[rowint + 5, 6] = "制表人：" + GlobalDefination.UserAlias;




                            rg.Borders.LineStyle = 1;

                            ws.Columns.AutoFit();
                        }



                        //路径和名称

                        string filename = path + "\\粮食收购清单(" + start.ToString("yyyy-MM-dd") + " 至 " + end.ToString("yyyy-MM-dd") + ")_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xls";
                        // The file name combines the chosen folder, the report date range and a
                        // timestamp down to the second, so repeated exports of the same range get
                        // different names. The workbook is saved in shared access mode.
                        wb.SaveAs(
                            filename,         //文件保存地址
                            Type.Missing,
                            Type.Missing,
                            Type.Missing,
                            Type.Missing,
                            Type.Missing,
                            Excel.XlSaveAsAccessMode.xlShared,
                            Type.Missing,
                            Type.Missing,
                            Type.Missing,
                            Type.Missing,
                            Type.Missing
                            );
                        // Child objects are released before their parents. Quit is called while
                        // xlApp is still referenced, and the application object is released last.
                        NAR(ws); NAR(wss); NAR(wb); NAR(wbs); xlApp.Quit(); NAR(xlApp);

                        MessageBox.Show("导出报表成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // The form closes only after a successful save; the earlier message paths
                        // leave it open.
                        Close();
                    }

                    #endregion


                }

            }
            else
            {
                // Shown when the filter query returns no rows.
                MessageBox.Show("没有要导出的数据");
            }


        }
        /// <summary>
        /// Releases one runtime callable wrapper around a COM object. Any exception, such as
        /// ArgumentException for a non-COM argument, is swallowed, so the chain of NAR calls
        /// continues even when one release fails.
        /// </summary>
        private void NAR(object o)
        {
            try
            {
                Marshal.ReleaseComObject(o);
            }
            catch { }
            finally { o = null; }
        }



        /// <summary>
        /// Closes the form without exporting.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }





    }
}
