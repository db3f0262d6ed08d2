/*
 * Builds a daily summary workbook of weighed purchase records from balanced T_Record rows and cash
 * totals from T_PullIntoCapital. Load fills the product, grade and source combos and sets fkflag
 * from a T_Menu lookup. button1_Click then runs a chain of aggregate queries, each through a fresh
 * SqlDataAdapter given its filters by AddQueryParameters, and writes the results into a copy of
 * Template02.xls. Every query shares the one SqlConnection field, and the combos' current text
 * filters every T_Record query, so Load must have bound the combos before a report is built. The
 * workbook is saved under a timestamped name in a folder the user picks, the Excel COM objects are
 * released through NAR, and the form closes.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Windows.Forms;
using WeightSysDB.WeightSysDBClass;

namespace WeightSysDB
{
    public partial class Frm_FoodBuyGeneralReport : Form
    {
        #region 定义窗体变量
        /// <summary>
        /// 自定义业务操作类对象
        /// </summary>
        DBOperate operate = new DBOperate();
        //SQL数据库连接对象
        SqlConnection conn = DBConnection.MyConnection();
        /// <summary>
        /// Written only by button1_Click with the folder picked for the export. It is cleared
        /// before each dialog, so an empty value means no folder was chosen on the latest click.
        /// </summary>
        public string path = "";
        /// <summary>
        /// Set once in Load and read by button1_Click to decide whether the paid and cash queries
        /// run at all.
        /// </summary>
        public bool fkflag = false;//是否有预售模块
        #endregion

        /// <summary>
        /// Only builds the designer controls; the combos and fkflag are filled later, in Load.
        /// </summary>
        public Frm_FoodBuyGeneralReport()
        {
            // The controls named in Load and button1_Click (the three combos and dateTimePicker1)
            // exist only after this call.
            InitializeComponent();
        }

        /// <summary>
        /// Binds the three filter combos and then reads T_Menu to set fkflag. It opens and closes
        /// the shared connection itself because it runs a SqlCommand directly rather than through
        /// an adapter.
        /// </summary>
        private void Frm_FoodBuyGeneralReport_Load(object sender, EventArgs e)
        {
            // distinct keeps each product name once in the list, however many price rows share it.
            string productSql = "SELECT distinct ProductName FROM T_SourcePrice ";
            // The first bound item becomes the selected text, which later feeds @ProductName, so
            // the default report is for whichever name this query returns first.
            cmbProductName.DataSource = publ.getcombo(productSql);
            cmbProductName.DisplayMember = "ProductName";

            // Ordered by Flag descending, so the item selected first, and used while the combo
            // stays hidden, is the one with the highest Flag.
            string foodPropertiesSql = "SELECT  *  FROM  T_FoodProperties  order by Flag desc ";
            // Members are set before DataSource, so the list is bound with them from the first
            // fill. The id value is kept, but the report queries use the shown text.
            cmbDengJi.DisplayMember = "FoodProperties";
            cmbDengJi.ValueMember = "id";
            // The combo's Text at report time is what AddQueryParameters sends as @DengJi.
            cmbDengJi.DataSource = publ.getcombo(foodPropertiesSql);

            // Same distinct pattern as the product list; the selected text becomes @MailzeFrom.
            string mailzeFromSql = "SELECT distinct MailzeFrom FROM T_SourcePrice ";
            // DataSource is set before DisplayMember here, the reverse of the grade combo, so the
            // shown column is chosen after binding.
            cmbMailzeFrom.DataSource = publ.getcombo(mailzeFromSql);
            cmbMailzeFrom.DisplayMember = "MailzeFrom";

            //是否有预售模块
            conn.Open();
            // The result of this scalar decides fkflag. fkflag controls whether the paid-amount
            // and cash-drawn cells (rows 15 and 17) are filled.
            SqlCommand cm = new SqlCommand("SELECT * FROM T_Menu where MenuID in ('206','207','406','321')", conn);
            // ExecuteScalar returns the first column of the first matching row, or null when no
            // menu row matches; Convert.ToInt32 turns null into 0, which leaves fkflag false.
            if (Convert.ToInt32(cm.ExecuteScalar()) > 0)
            {
                // fkflag stays true for the life of the form, because Load runs once.
                fkflag = true;
            }
            else
            {
                // Any scalar of 0 or below also lands here, so only a positive value turns the
                // paid and cash rows on.
                fkflag = false;
            }
            // Closed straight away, so every adapter in button1_Click finds the connection closed
            // and opens and closes it around its own Fill.
            conn.Close();

        }

        /// <summary>
        /// 释放EXCEL进程
        /// </summary>
        /// <param name="o"></param>
        private void NAR(object o)
        {
            // Release errors are swallowed so cleanup goes on for the remaining objects. Setting o
            // to null affects only this local copy of the reference.
            try
            {
                // Decrements the interop wrapper's reference count for the COM object; the Excel
                // process can end only once the wrappers held for it are released.
                System.Runtime.InteropServices.Marshal.ReleaseComObject(o);
            }
            catch
            {
            }
            finally
            {
                o = null;
            }
        }

        /// <summary>
        /// 添加查询条件参数
        /// </summary>
        /// <param name="adapter"></param>
        /// <param name="date"></param>
        private void AddQueryParameters(SqlDataAdapter adapter, DateTime date)
        {
            // Dates go in as "yyyy-MM-dd" strings. The paid-amount queries compare them with
            // Convert(char(10),PayTime,120), which gives the same ten-character form, so <, = and
            // <= order correctly as text.
            adapter.SelectCommand.Parameters.AddWithValue("@Date", date.ToString("yyyy-MM-dd"));
            // Trimmed so spaces around the combo text do not stop matches. An empty combo sends an
            // empty string and then matches only rows whose MailzeFrom is empty.
            adapter.SelectCommand.Parameters.AddWithValue("@MailzeFrom", cmbMailzeFrom.Text.Trim());
            // A null region becomes an empty string, so the report then matches only rows whose
            // Region is empty.
            adapter.SelectCommand.Parameters.AddWithValue("@Region", GlobalDefination.RegionName ?? "");
            // Trimmed the same way as @MailzeFrom, and an empty product text likewise matches only
            // empty ProductName values.
            adapter.SelectCommand.Parameters.AddWithValue("@ProductName", cmbProductName.Text.Trim());
            // The grade combo is hidden and set to DropDownList, so its Text is the shown
            // FoodProperties value of the selected item, not its id. freeitem01 is compared with
            // that text.
            adapter.SelectCommand.Parameters.AddWithValue("@DengJi", cmbDengJi.Text.Trim());
        }

        /// <summary>
        /// 生成报表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, EventArgs e)
        {
            // Only the date part is used afterwards; every query formats it as "yyyy-MM-dd".
            DateTime reportDate = dateTimePicker1.Value;
            //没有收购记录询问是否生成当日报表
            string sql = "Select * from T_Record where TagBalance=1 and Date=@Date and MailzeFrom=@MailzeFrom and Region=@Region"
                        + " and  ProductName=@ProductName and freeitem01=@DengJi order by date ";
            // All columns are fetched, but only the row count is used, to decide whether to warn
            // before exporting.
            SqlDataAdapter adapter1 = new SqlDataAdapter(sql, conn);
            // Each query gets its own new adapter, so the five parameters are added once per
            // command. Adding them twice to the same command would repeat the names.
            AddQueryParameters(adapter1, reportDate);
            DataTable dt = new DataTable();
            // Fill opens the shared connection when it is closed and closes it again afterwards,
            // which holds for every Fill below.
            adapter1.Fill(dt);
            // The prompt appears only when the date has no balanced purchase record. Choosing Yes
            // still produces a report from the other totals.
            if (dt.Rows.Count < 1)
            {
                // For example, a date with no TagBalance=1 rows for the chosen source, region,
                // product and grade shows this warning; choosing No stops before any folder dialog
                // or Excel work.
                if (MessageBox.Show("日期：" + reportDate.ToString("yyyy-MM-dd")+"无收购数据，确认继续生成当日报表吗？", "注意", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    // Returning here leaves path unchanged from any earlier click.
                    return;
                }
            }
            //生成Excel报表
            FolderBrowserDialog folder = new FolderBrowserDialog();
            // Cleared first so a folder chosen on an earlier click is not reused when this dialog
            // is cancelled.
            path = "";
            if (folder.ShowDialog() == DialogResult.OK)
            {
                // SelectedPath is taken only on OK; it is later joined with a backslash and the
                // file name.
                path = folder.SelectedPath;
            }

            // A cancelled dialog leaves path empty, and the check stops the export.
            if (path == "")
            {
                MessageBox.Show("路径不正确！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Returning here happens before Excel is started, so no Excel process needs
                // cleanup.
                return;
            }

            // Excel starts here as a separate process; in this branch it ends through the Quit and
            // NAR calls after the save.
            Microsoft.Office.Interop.Excel.Application excelApp = new Microsoft.Office.Interop.Excel.Application();
            if (excelApp == null)
            {
                MessageBox.Show("服务器上缺少Excel组件，需要安装Office软件。");
            }
            else
            {
                // Excel stays hidden while the cells are filled, so the message boxes are the only
                // feedback the user sees.
                excelApp.Visible = false;
                excelApp.UserControl = true;
                Microsoft.Office.Interop.Excel.Workbooks wbs;
                Microsoft.Office.Interop.Excel._Workbook wb;
                Microsoft.Office.Interop.Excel.Sheets wsc;
                Microsoft.Office.Interop.Excel._Worksheet ws01;
                // Workbooks, Sheets and the worksheet are each held in their own variable so that
                // each can be passed to NAR at the end.
                wbs = excelApp.Workbooks;
                // Adding with a template path opens a new workbook based on Template02.xls in the
                // program folder; the template file itself is not saved over.
                wb = wbs.Add(Application.StartupPath + "\\Template02.xls");
                wsc = wb.Sheets;
                // get_Item(1) takes the first sheet of the template; every cell written below goes
                // to this sheet, using Excel's 1-based row and column numbers.
                ws01 = (Microsoft.Office.Interop.Excel._Worksheet)wsc.get_Item(1);

                // The header text names the product as fixed text, whatever the product combo
                // shows.
                ws01.Cells[2, 1] = "品种：玉米" + "报表日期：" + reportDate.ToString("yyyy-MM-dd");

                //报表日之前累计
                string sql03 = "SELECT SUM(JingZhong) as JingZhong,SUM(DQTY_ShuiFen) as DQTY_ShuiFen,SUM(DQTY_ZaZhi) as DQTY_ZaZhi,SUM(Net_JingZhong) as Net_JingZhong,SUM(Amount) as Amount,SUM(UnloadExpense+nfreeitem01) as UnloadExpense,SUM(nfreeitem02) as nfreeitem02,SUM(ActualAmount) as ActualAmount,SUM(QTY_ShuiFen) as QTY_ShuiFen,count(*) as sgjl "
                             + "  FROM T_Record WHERE (TagBalance = 1)  and Date<@Date and MailzeFrom=@MailzeFrom"
                             + " and Region=@Region and  ProductName=@ProductName and freeitem01=@DengJi";

                // UnloadExpense here is UnloadExpense plus nfreeitem01 per record. The
                // moisture-band queries below sum UnloadExpense alone.
                SqlDataAdapter adap = new SqlDataAdapter(sql03, conn);
                AddQueryParameters(adap, reportDate);
                DataTable t = new DataTable();
                // An aggregate query with no GROUP BY returns one row even when nothing matches,
                // so the sgjl count, not the row count, decides whether cells are written.
                adap.Fill(t);
                if (t.Rows.Count > 0)
                {
                    // With no matching rows the SUMs come back NULL while count(*) is 0. This
                    // guard skips the block, so the template's own cell contents stay.
                    if (int.Parse(t.Rows[0]["sgjl"].ToString()) > 0)
                    {
                        // Column 2 holds totals before the date, column 4 totals on the date, and
                        // column 6 totals up to and including it. Rows 4 to 14 are the same fields
                        // in the same order in all three.
                        ws01.Cells[4, 2] = t.Rows[0]["JingZhong"].ToString();
                        ws01.Cells[5, 2] = t.Rows[0]["DQTY_ShuiFen"].ToString();
                        ws01.Cells[6, 2] = t.Rows[0]["DQTY_ZaZhi"].ToString();
                        ws01.Cells[7, 2] = t.Rows[0]["Net_JingZhong"].ToString();
                        ws01.Cells[8, 2] = t.Rows[0]["Amount"].ToString();
                        ws01.Cells[9, 2] = t.Rows[0]["UnloadExpense"].ToString();
                        ws01.Cells[10, 2] = t.Rows[0]["ActualAmount"].ToString();
                        // The average price is the amount over the gross weight, e.g. Amount 5000
                        // over JingZhong 2500 writes 2. Row 12 uses the net weight instead, and
                        // row 13 is the share of QTY_ShuiFen in JingZhong.
                        ws01.Cells[11, 2] = (double.Parse(t.Rows[0]["Amount"].ToString()) / double.Parse(t.Rows[0]["JingZhong"].ToString())).ToString();
                        ws01.Cells[12, 2] = (double.Parse(t.Rows[0]["Amount"].ToString()) / double.Parse(t.Rows[0]["Net_JingZhong"].ToString())).ToString();
                        ws01.Cells[13, 2] = (double.Parse(t.Rows[0]["QTY_ShuiFen"].ToString()) / double.Parse(t.Rows[0]["JingZhong"].ToString())).ToString();
                        // sgjl is count(*), so this cell is the number of balanced records before
                        // the report date.
                        ws01.Cells[14, 2] = t.Rows[0]["sgjl"].ToString();
                        // Row 19 takes the summed nfreeitem02 on its own, while nfreeitem01 is
                        // already folded into the row 9 figure.
                        ws01.Cells[19, 2] = t.Rows[0]["nfreeitem02"].ToString();
                        // In the before-date column, paid and cash-drawn figures are filled only
                        // when there are also purchase records before the date. The on-date column
                        // checks fkflag regardless of its record count.
                        if (fkflag)
                        {
                            //已交款金额
                            string sql0301 = "SELECT SUM(ActualAmount) as ActualAmount,count(*) as sgjl "
                                         + "  FROM T_Record WHERE (TagBalance = 1) and TagPay=1  and  Convert(char(10),PayTime,120)<@Date and MailzeFrom=@MailzeFrom"
                                         + " and Region=@Region and  ProductName=@ProductName and freeitem01=@DengJi";
                            // PayTime, not Date, selects these rows, so a record bought on one day
                            // and paid on another counts as paid on the payment day.
                            SqlDataAdapter adap0301 = new SqlDataAdapter(sql0301, conn);
                            AddQueryParameters(adap0301, reportDate);
                            DataTable t0301 = new DataTable();
                            adap0301.Fill(t0301);
                            if (t0301.Rows.Count > 0)
                            {
                                // A count of 0 leaves row 15 of column 2 as the template has it.
                                if (int.Parse(t0301.Rows[0]["sgjl"].ToString()) > 0)
                                {
                                    // This is the sum of ActualAmount for paid records only; row
                                    // 10 above sums it for all balanced records.
                                    ws01.Cells[15, 2] = t0301.Rows[0]["ActualAmount"].ToString();
                                }
                            }
                            //报表日之前拉现金
                            string sql0302 = "SELECT SUM(PullIntoCapital) as PullIntoCapital,count(*) as sgjl "
                                         + "  FROM T_PullIntoCapital WHERE PullIntoDate<@Date";
                            // Cash drawn is summed across all of T_PullIntoCapital before the
                            // date, with no source, region, product or grade filter, so it is the
                            // same for any combo selection.
                            SqlDataAdapter adap0302 = new SqlDataAdapter(sql0302, conn);
                            // Only @Date is added here, because this query names no other
                            // parameter.
                            adap0302.SelectCommand.Parameters.AddWithValue("@Date", reportDate.ToString("yyyy-MM-dd"));
                            DataTable t0302 = new DataTable();
                            // Runs on the same shared connection; Fill again opens and closes it
                            // around the query.
                            adap0302.Fill(t0302);
                            if (t0302.Rows.Count > 0)
                            {
                                if (int.Parse(t0302.Rows[0]["sgjl"].ToString()) > 0)
                                {
                                    // Row 17 is written only when at least one cash row exists
                                    // before the date; otherwise the template's cell remains.
                                    ws01.Cells[17, 2] = t0302.Rows[0]["PullIntoCapital"].ToString();
                                }
                            }
                        }
                    }
                }

                // The on-date total uses Date=@Date, so it and the before-date total together
                // should equal the cumulative total below.
                string sql04 = "SELECT SUM(JingZhong) as JingZhong,SUM(DQTY_ShuiFen) as DQTY_ShuiFen,SUM(DQTY_ZaZhi) as DQTY_ZaZhi,SUM(Net_JingZhong) as Net_JingZhong,SUM(Amount) as Amount,SUM(UnloadExpense+nfreeitem01) as UnloadExpense,SUM(nfreeitem02) as nfreeitem02,SUM(ActualAmount) as ActualAmount,SUM(QTY_ShuiFen) as QTY_ShuiFen,count(*) as sgjl "
                            + "  FROM T_Record WHERE (TagBalance = 1)and Date=@Date and MailzeFrom=@MailzeFrom"
                            + " and Region=@Region and  ProductName=@ProductName and freeitem01=@DengJi";

                SqlDataAdapter adap2 = new SqlDataAdapter(sql04, conn);
                AddQueryParameters(adap2, reportDate);
                DataTable t2 = new DataTable();
                // This run and the before-date run are independent, so a day with records still
                // fills column 4 even when column 2 stayed empty.
                adap2.Fill(t2);
                if (t2.Rows.Count > 0)
                {
                    if (int.Parse(t2.Rows[0]["sgjl"].ToString()) > 0)
                    {
                        // Column 4 follows the same row layout as column 2 and draws on the same
                        // nine sums.
                        ws01.Cells[4, 4] = t2.Rows[0]["JingZhong"].ToString();
                        ws01.Cells[5, 4] = t2.Rows[0]["DQTY_ShuiFen"].ToString();
                        ws01.Cells[6, 4] = t2.Rows[0]["DQTY_ZaZhi"].ToString();
                        ws01.Cells[7, 4] = t2.Rows[0]["Net_JingZhong"].ToString();
                        ws01.Cells[8, 4] = t2.Rows[0]["Amount"].ToString();
                        ws01.Cells[9, 4] = t2.Rows[0]["UnloadExpense"].ToString();
                        ws01.Cells[10, 4] = t2.Rows[0]["ActualAmount"].ToString();
                        // Same ratios as column 2; for example, QTY_ShuiFen 300 over JingZhong
                        // 2000 writes 0.15 in row 13.
                        ws01.Cells[11, 4] = (double.Parse(t2.Rows[0]["Amount"].ToString()) / double.Parse(t2.Rows[0]["JingZhong"].ToString())).ToString();
                        ws01.Cells[12, 4] = (double.Parse(t2.Rows[0]["Amount"].ToString()) / double.Parse(t2.Rows[0]["Net_JingZhong"].ToString())).ToString();
                        ws01.Cells[13, 4] = (double.Parse(t2.Rows[0]["QTY_ShuiFen"].ToString()) / double.Parse(t2.Rows[0]["JingZhong"].ToString())).ToString();
                        ws01.Cells[14, 4] = t2.Rows[0]["sgjl"].ToString();
                        // nfreeitem02 for the day alone, matching row 19 of the other two columns.
                        ws01.Cells[19, 4] = t2.Rows[0]["nfreeitem02"].ToString();
                    }
                }

                // This block sits outside the record-count check, so paid and cash figures for the
                // day appear even when nothing was bought that day.
                if (fkflag)
                {
                    //已交款金额
                    string sql0401 = "SELECT SUM(ActualAmount) as ActualAmount,count(*) as sgjl "
                                 + "  FROM T_Record WHERE (TagBalance = 1) and TagPay=1  and  Convert(char(10),PayTime,120)=@Date and MailzeFrom=@MailzeFrom"
                                 + " and Region=@Region and  ProductName=@ProductName and freeitem01=@DengJi";
                    // Equality with the ten-character PayTime text picks payments made on the
                    // report day, whatever their time of day.
                    SqlDataAdapter adap0401 = new SqlDataAdapter(sql0401, conn);
                    AddQueryParameters(adap0401, reportDate);
                    DataTable t0401 = new DataTable();
                    // Needs AddQueryParameters before Fill, since this query names all five
                    // parameters.
                    adap0401.Fill(t0401);
                    if (t0401.Rows.Count > 0)
                    {
                        if (int.Parse(t0401.Rows[0]["sgjl"].ToString()) > 0)
                        {
                            // Only payments recorded on the report day reach this cell, even for
                            // records bought earlier.
                            ws01.Cells[15, 4] = t0401.Rows[0]["ActualAmount"].ToString();
                        }
                    }
                    //本日拉现金
                    string sql0402 = "SELECT SUM(PullIntoCapital) as PullIntoCapital,count(*) as sgjl "
                                 + "  FROM T_PullIntoCapital WHERE PullIntoDate=@Date";
                    SqlDataAdapter adap0402 = new SqlDataAdapter(sql0402, conn);
                    adap0402.SelectCommand.Parameters.AddWithValue("@Date", reportDate.ToString("yyyy-MM-dd"));
                    DataTable t0402 = new DataTable();
                    // Same unfiltered table as the before-date cash query, here limited to the
                    // report day.
                    adap0402.Fill(t0402);
                    if (t0402.Rows.Count > 0)
                    {
                        if (int.Parse(t0402.Rows[0]["sgjl"].ToString()) > 0)
                        {
                            // Left as the template has it when no cash row has this PullIntoDate.
                            ws01.Cells[17, 4] = t0402.Rows[0]["PullIntoCapital"].ToString();
                        }
                    }
                }

                // Date<=@Date covers the same rows as the two queries above combined.
                string sql05 = "SELECT SUM(JingZhong) as JingZhong,SUM(DQTY_ShuiFen) as DQTY_ShuiFen,SUM(DQTY_ZaZhi) as DQTY_ZaZhi,SUM(Net_JingZhong) as Net_JingZhong,SUM(Amount) as Amount,SUM(UnloadExpense+nfreeitem01) as UnloadExpense,SUM(nfreeitem02) as nfreeitem02,SUM(ActualAmount) as ActualAmount,SUM(QTY_ShuiFen) as QTY_ShuiFen,count(*) as sgjl "
                    + "  FROM T_Record WHERE (TagBalance = 1) and Date<=@Date and MailzeFrom=@MailzeFrom"
                    + " and Region=@Region and  ProductName=@ProductName and freeitem01=@DengJi";

                SqlDataAdapter adap3 = new SqlDataAdapter(sql05, conn);
                AddQueryParameters(adap3, reportDate);
                DataTable t3 = new DataTable();
                // Because the cumulative block has one count check, a date with no balanced
                // records up to it leaves all of column 6, including its paid and cash rows,
                // untouched.
                adap3.Fill(t3);
                if (t3.Rows.Count > 0)
                {
                    if (int.Parse(t3.Rows[0]["sgjl"].ToString()) > 0)
                    {
                        // Column 6 covers every balanced record up to and including the report
                        // date.
                        ws01.Cells[4, 6] = t3.Rows[0]["JingZhong"].ToString();
                        ws01.Cells[5, 6] = t3.Rows[0]["DQTY_ShuiFen"].ToString();
                        ws01.Cells[6, 6] = t3.Rows[0]["DQTY_ZaZhi"].ToString();
                        ws01.Cells[7, 6] = t3.Rows[0]["Net_JingZhong"].ToString();
                        ws01.Cells[8, 6] = t3.Rows[0]["Amount"].ToString();
                        ws01.Cells[9, 6] = t3.Rows[0]["UnloadExpense"].ToString();
                        ws01.Cells[10, 6] = t3.Rows[0]["ActualAmount"].ToString();
                        ws01.Cells[11, 6] = (double.Parse(t3.Rows[0]["Amount"].ToString()) / double.Parse(t3.Rows[0]["JingZhong"].ToString())).ToString();
                        ws01.Cells[12, 6] = (double.Parse(t3.Rows[0]["Amount"].ToString()) / double.Parse(t3.Rows[0]["Net_JingZhong"].ToString())).ToString();
                        ws01.Cells[13, 6] = (double.Parse(t3.Rows[0]["QTY_ShuiFen"].ToString()) / double.Parse(t3.Rows[0]["JingZhong"].ToString())).ToString();
                        ws01.Cells[14, 6] = t3.Rows[0]["sgjl"].ToString();
                        ws01.Cells[19, 6] = t3.Rows[0]["nfreeitem02"].ToString();
                        // As in column 2, the paid and cash totals here sit inside the
                        // record-count check, unlike those of the on-date column.
                        if (fkflag)
                        {
                            //已交款金额
                            string sql0501 = "SELECT SUM(ActualAmount) as ActualAmount,count(*) as sgjl "
                                         + "  FROM T_Record WHERE (TagBalance = 1) and TagPay=1  and  Convert(char(10),PayTime,120)<=@Date and MailzeFrom=@MailzeFrom"
                                         + " and Region=@Region and  ProductName=@ProductName and freeitem01=@DengJi";
                            // <= on the PayTime text includes every payment up to the end of the
                            // report day.
                            SqlDataAdapter adap0501 = new SqlDataAdapter(sql0501, conn);
                            AddQueryParameters(adap0501, reportDate);
                            DataTable t0501 = new DataTable();
                            // The result goes to row 15 of column 6 only when at least one paid
                            // record matches.
                            adap0501.Fill(t0501);
                            if (t0501.Rows.Count > 0)
                            {
                                if (int.Parse(t0501.Rows[0]["sgjl"].ToString()) > 0)
                                {
                                    ws01.Cells[15, 6] = t0501.Rows[0]["ActualAmount"].ToString();
                                }
                            }
                            //累计拉现金
                            string sql0502 = "SELECT SUM(PullIntoCapital) as PullIntoCapital,count(*) as sgjl "
                                         + "  FROM T_PullIntoCapital WHERE PullIntoDate<=@Date";
                            SqlDataAdapter adap0502 = new SqlDataAdapter(sql0502, conn);
                            adap0502.SelectCommand.Parameters.AddWithValue("@Date", reportDate.ToString("yyyy-MM-dd"));
                            DataTable t0502 = new DataTable();
                            // Sums every cash row up to and including the report date, again
                            // without the combo filters.
                            adap0502.Fill(t0502);
                            if (t0502.Rows.Count > 0)
                            {
                                if (int.Parse(t0502.Rows[0]["sgjl"].ToString()) > 0)
                                {
                                    ws01.Cells[17, 6] = t0502.Rows[0]["PullIntoCapital"].ToString();
                                }
                            }
                        }
                    }
                }


                //按水分分类统计
                //14-20
                string sql17 = "SELECT SUM(QTY_ShuiFen) AS QTY_ShuiFen,SUM(QTY_ZaZhi) AS QTY_ZaZhi,SUM(DQTY_EWai) AS DQTY_EWai,SUM(JingZhong) AS JingZhong,SUM(DQTY_heji) AS DQTY_heji,SUM(DQTY_ShuiFen) AS DQTY_ShuiFen,SUM(DQTY_ZaZhi) AS DQTY_ZaZhi,SUM(DQTY_MeiBian) AS DQTY_MeiBian,SUM(DQTY_HongShang) AS DQTY_HongShang,SUM(Net_JingZhong) AS Net_JingZhong,SUM(Amount) AS Amount,SUM(UnloadExpense) AS UnloadExpense,SUM(ActualAmount) AS ActualAmount,COUNT(*) AS sgjl"
              + "  FROM T_Record WHERE (TagBalance = 1)   and Date=@Date and MailzeFrom=@MailzeFrom"
               + " and Region=@Region and  ProductName=@ProductName and freeitem01=@DengJi"
              + " and ShuiFen>=14 and ShuiFen<20";
                // Moisture bands are half-open: a value of exactly 20 falls in the 20-25 band, not
                // 14-20. Records below 14 fall in no band. Row 21 holds on-date weights and row 22
                // cumulative weights, with one column per band from 2 to 6.
                SqlDataAdapter adap4 = new SqlDataAdapter(sql17, conn);
                AddQueryParameters(adap4, reportDate);
                DataTable t4 = new DataTable();
                // The band queries share one connection and run one after another, on-date first
                // and then cumulative, for each band.
                adap4.Fill(t4);
                if (t4.Rows.Count > 0)
                {
                    if (int.Parse(t4.Rows[0]["sgjl"].ToString()) > 0)
                    {
                        // Only JingZhong is written from the band queries. The other sums they
                        // return are not used.
                        ws01.Cells[21, 2] = t4.Rows[0]["JingZhong"].ToString();
                    }
                }
                // Differs from the query above only in Date<=@Date, and feeds row 22 instead of
                // row 21.
                string sql171 = "SELECT SUM(QTY_ShuiFen) AS QTY_ShuiFen,SUM(QTY_ZaZhi) AS QTY_ZaZhi,SUM(DQTY_EWai) AS DQTY_EWai,SUM(JingZhong) AS JingZhong,SUM(DQTY_heji) AS DQTY_heji,SUM(DQTY_ShuiFen) AS DQTY_ShuiFen,SUM(DQTY_ZaZhi) AS DQTY_ZaZhi,SUM(DQTY_MeiBian) AS DQTY_MeiBian,SUM(DQTY_HongShang) AS DQTY_HongShang,SUM(Net_JingZhong) AS Net_JingZhong,SUM(Amount) AS Amount,SUM(UnloadExpense) AS UnloadExpense,SUM(ActualAmount) AS ActualAmount,COUNT(*) AS sgjl"
              + "  FROM T_Record WHERE (TagBalance = 1)  and Date<=@Date and MailzeFrom=@MailzeFrom"
               + " and Region=@Region and  ProductName=@ProductName and freeitem01=@DengJi"
              + " and ShuiFen>=14 and ShuiFen<20";
                SqlDataAdapter adap41 = new SqlDataAdapter(sql171, conn);
                AddQueryParameters(adap41, reportDate);
                DataTable t41 = new DataTable();
                // A band with no records up to the date leaves its row 22 cell as the template has
                // it.
                adap41.Fill(t41);
                if (t41.Rows.Count > 0)
                {
                    if (int.Parse(t41.Rows[0]["sgjl"].ToString()) > 0)
                    {
                        ws01.Cells[22, 2] = t41.Rows[0]["JingZhong"].ToString();
                    }
                }

                //20-25
                string sql27 = "SELECT SUM(QTY_ShuiFen) AS QTY_ShuiFen,SUM(QTY_ZaZhi) AS QTY_ZaZhi,SUM(DQTY_EWai) AS DQTY_EWai,SUM(JingZhong) AS JingZhong,SUM(DQTY_heji) AS DQTY_heji,SUM(DQTY_ShuiFen) AS DQTY_ShuiFen,SUM(DQTY_ZaZhi) AS DQTY_ZaZhi,SUM(DQTY_MeiBian) AS DQTY_MeiBian,SUM(DQTY_HongShang) AS DQTY_HongShang,SUM(Net_JingZhong) AS Net_JingZhong,SUM(Amount) AS Amount,SUM(UnloadExpense) AS UnloadExpense,SUM(ActualAmount) AS ActualAmount,COUNT(*) AS sgjl"
              + "  FROM T_Record WHERE (TagBalance = 1)   and Date=@Date and MailzeFrom=@MailzeFrom"
              + " and Region=@Region and  ProductName=@ProductName and freeitem01=@DengJi"
              + " and ShuiFen>=20 and ShuiFen<25";
                // The 20-25 band writes to column 3 of rows 21 and 22.
                SqlDataAdapter adap5 = new SqlDataAdapter(sql27, conn);
                AddQueryParameters(adap5, reportDate);
                DataTable t5 = new DataTable();
                adap5.Fill(t5);
                if (t5.Rows.Count > 0)
                {
                    if (int.Parse(t5.Rows[0]["sgjl"].ToString()) > 0)
                    {
                        ws01.Cells[21, 3] = t5.Rows[0]["JingZhong"].ToString();
                    }
                }
                string sql271 = "SELECT SUM(QTY_ShuiFen) AS QTY_ShuiFen,SUM(QTY_ZaZhi) AS QTY_ZaZhi,SUM(DQTY_EWai) AS DQTY_EWai,SUM(JingZhong) AS JingZhong,SUM(DQTY_heji) AS DQTY_heji,SUM(DQTY_ShuiFen) AS DQTY_ShuiFen,SUM(DQTY_ZaZhi) AS DQTY_ZaZhi,SUM(DQTY_MeiBian) AS DQTY_MeiBian,SUM(DQTY_HongShang) AS DQTY_HongShang,SUM(Net_JingZhong) AS Net_JingZhong,SUM(Amount) AS Amount,SUM(UnloadExpense) AS UnloadExpense,SUM(ActualAmount) AS ActualAmount,COUNT(*) AS sgjl"
              + "  FROM T_Record WHERE (TagBalance = 1) and  Date<=@Date and MailzeFrom=@MailzeFrom"
              + " and Region=@Region and  ProductName=@ProductName and freeitem01=@DengJi"
              + " and ShuiFen>=20 and ShuiFen<25";
                SqlDataAdapter adap51 = new SqlDataAdapter(sql271, conn);
                AddQueryParameters(adap51, reportDate);
                DataTable t51 = new DataTable();
                // This cumulative total for the 20-25 band goes to row 22 of column 3.
                adap51.Fill(t51);
                if (t51.Rows.Count > 0)
                {
                    if (int.Parse(t51.Rows[0]["sgjl"].ToString()) > 0)
                    {
                        ws01.Cells[22, 3] = t51.Rows[0]["JingZhong"].ToString();
                    }
                }

                //25-27
                string sql37 = "SELECT SUM(QTY_ShuiFen) AS QTY_ShuiFen,SUM(QTY_ZaZhi) AS QTY_ZaZhi,SUM(DQTY_EWai) AS DQTY_EWai,SUM(JingZhong) AS JingZhong,SUM(DQTY_heji) AS DQTY_heji,SUM(DQTY_ShuiFen) AS DQTY_ShuiFen,SUM(DQTY_ZaZhi) AS DQTY_ZaZhi,SUM(DQTY_MeiBian) AS DQTY_MeiBian,SUM(DQTY_HongShang) AS DQTY_HongShang,SUM(Net_JingZhong) AS Net_JingZhong,SUM(Amount) AS Amount,SUM(UnloadExpense) AS UnloadExpense,SUM(ActualAmount) AS ActualAmount,COUNT(*) AS sgjl"
              + "  FROM T_Record WHERE (TagBalance = 1)   and Date=@Date and MailzeFrom=@MailzeFrom"
              + " and Region=@Region and  ProductName=@ProductName and freeitem01=@DengJi"
              + " and ShuiFen>=25 and ShuiFen<27";
                // The 25-27 band writes to column 4 of rows 21 and 22.
                SqlDataAdapter adap6 = new SqlDataAdapter(sql37, conn);
                AddQueryParameters(adap6, reportDate);
                DataTable t6 = new DataTable();
                adap6.Fill(t6);
                if (t6.Rows.Count > 0)
                {
                    if (int.Parse(t6.Rows[0]["sgjl"].ToString()) > 0)
                    {
                        ws01.Cells[21, 4] = t6.Rows[0]["JingZhong"].ToString();
                    }
                }
                string sql371 = "SELECT SUM(QTY_ShuiFen) AS QTY_ShuiFen,SUM(QTY_ZaZhi) AS QTY_ZaZhi,SUM(DQTY_EWai) AS DQTY_EWai,SUM(JingZhong) AS JingZhong,SUM(DQTY_heji) AS DQTY_heji,SUM(DQTY_ShuiFen) AS DQTY_ShuiFen,SUM(DQTY_ZaZhi) AS DQTY_ZaZhi,SUM(DQTY_MeiBian) AS DQTY_MeiBian,SUM(DQTY_HongShang) AS DQTY_HongShang,SUM(Net_JingZhong) AS Net_JingZhong,SUM(Amount) AS Amount,SUM(UnloadExpense) AS UnloadExpense,SUM(ActualAmount) AS ActualAmount,COUNT(*) AS sgjl"
              + "  FROM T_Record WHERE (TagBalance = 1) and   Date<=@Date and MailzeFrom=@MailzeFrom"
              + " and Region=@Region and  ProductName=@ProductName and freeitem01=@DengJi"
              + " and ShuiFen>=25 and ShuiFen<27";
                SqlDataAdapter adap61 = new SqlDataAdapter(sql371, conn);
                AddQueryParameters(adap61, reportDate);
                DataTable t61 = new DataTable();
                // This cumulative total for the 25-27 band goes to row 22 of column 4.
                adap61.Fill(t61);
                if (t61.Rows.Count > 0)
                {
                    if (int.Parse(t61.Rows[0]["sgjl"].ToString()) > 0)
                    {
                        ws01.Cells[22,4] = t61.Rows[0]["JingZhong"].ToString();
                    }
                }

                //27-30
                string sql47 = "SELECT SUM(QTY_ShuiFen) AS QTY_ShuiFen,SUM(QTY_ZaZhi) AS QTY_ZaZhi,SUM(DQTY_EWai) AS DQTY_EWai,SUM(JingZhong) AS JingZhong,SUM(DQTY_heji) AS DQTY_heji,SUM(DQTY_ShuiFen) AS DQTY_ShuiFen,SUM(DQTY_ZaZhi) AS DQTY_ZaZhi,SUM(DQTY_MeiBian) AS DQTY_MeiBian,SUM(DQTY_HongShang) AS DQTY_HongShang,SUM(Net_JingZhong) AS Net_JingZhong,SUM(Amount) AS Amount,SUM(UnloadExpense) AS UnloadExpense,SUM(ActualAmount) AS ActualAmount,COUNT(*) AS sgjl"
              + "  FROM T_Record WHERE (TagBalance = 1)   and Date=@Date and MailzeFrom=@MailzeFrom"
              + " and Region=@Region and  ProductName=@ProductName and freeitem01=@DengJi"
              + " and ShuiFen>=27 and ShuiFen<30";
                // The 27-30 band writes to column 5 of rows 21 and 22.
                SqlDataAdapter adap7 = new SqlDataAdapter(sql47, conn);
                AddQueryParameters(adap7, reportDate);
                DataTable t7 = new DataTable();
                adap7.Fill(t7);
                if (t7.Rows.Count > 0)
                {
                    if (int.Parse(t7.Rows[0]["sgjl"].ToString()) > 0)
                    {
                        ws01.Cells[21, 5] = t7.Rows[0]["JingZhong"].ToString();
                    }
                }
                string sql471 = "SELECT SUM(QTY_ShuiFen) AS QTY_ShuiFen,SUM(QTY_ZaZhi) AS QTY_ZaZhi,SUM(DQTY_EWai) AS DQTY_EWai,SUM(JingZhong) AS JingZhong,SUM(DQTY_heji) AS DQTY_heji,SUM(DQTY_ShuiFen) AS DQTY_ShuiFen,SUM(DQTY_ZaZhi) AS DQTY_ZaZhi,SUM(DQTY_MeiBian) AS DQTY_MeiBian,SUM(DQTY_HongShang) AS DQTY_HongShang,SUM(Net_JingZhong) AS Net_JingZhong,SUM(Amount) AS Amount,SUM(UnloadExpense) AS UnloadExpense,SUM(ActualAmount) AS ActualAmount,COUNT(*) AS sgjl"
              + "  FROM T_Record WHERE (TagBalance = 1) and  Date<=@Date and MailzeFrom=@MailzeFrom"
              + " and Region=@Region and  ProductName=@ProductName and freeitem01=@DengJi"
              + " and ShuiFen>=27 and ShuiFen<30";
                SqlDataAdapter adap71 = new SqlDataAdapter(sql471, conn);
                AddQueryParameters(adap71, reportDate);
                DataTable t71 = new DataTable();
                // This cumulative total for the 27-30 band goes to row 22 of column 5.
                adap71.Fill(t71);
                if (t71.Rows.Count > 0)
                {
                    if (int.Parse(t71.Rows[0]["sgjl"].ToString()) > 0)
                    {
                        ws01.Cells[22, 5] = t71.Rows[0]["JingZhong"].ToString();
                    }
                }


                //>=30
                string sql57 = "SELECT SUM(QTY_ShuiFen) AS QTY_ShuiFen,SUM(QTY_ZaZhi) AS QTY_ZaZhi,SUM(DQTY_EWai) AS DQTY_EWai,SUM(JingZhong) AS JingZhong,SUM(DQTY_heji) AS DQTY_heji,SUM(DQTY_ShuiFen) AS DQTY_ShuiFen,SUM(DQTY_ZaZhi) AS DQTY_ZaZhi,SUM(DQTY_MeiBian) AS DQTY_MeiBian,SUM(DQTY_HongShang) AS DQTY_HongShang,SUM(Net_JingZhong) AS Net_JingZhong,SUM(Amount) AS Amount,SUM(UnloadExpense) AS UnloadExpense,SUM(ActualAmount) AS ActualAmount,COUNT(*) AS sgjl"
              + "  FROM T_Record WHERE (TagBalance = 1)   and Date=@Date and MailzeFrom=@MailzeFrom"
              + " and Region=@Region and  ProductName=@ProductName and freeitem01=@DengJi"
              + " and ShuiFen>=30";
                // The top band has no upper bound, so every record with moisture of 30 or more is
                // counted here.
                SqlDataAdapter adap8 = new SqlDataAdapter(sql57, conn);
                AddQueryParameters(adap8, reportDate);
                DataTable t8 = new DataTable();
                // This on-date total for 30 or more goes to row 21 of column 6.
                adap8.Fill(t8);
                if (t8.Rows.Count > 0)
                {
                    if (int.Parse(t8.Rows[0]["sgjl"].ToString()) > 0)
                    {
                        ws01.Cells[21, 6] = t8.Rows[0]["JingZhong"].ToString();
                    }
                }
                string sql571 = "SELECT SUM(QTY_ShuiFen) AS QTY_ShuiFen,SUM(QTY_ZaZhi) AS QTY_ZaZhi,SUM(DQTY_EWai) AS DQTY_EWai,SUM(JingZhong) AS JingZhong,SUM(DQTY_heji) AS DQTY_heji,SUM(DQTY_ShuiFen) AS DQTY_ShuiFen,SUM(DQTY_ZaZhi) AS DQTY_ZaZhi,SUM(DQTY_MeiBian) AS DQTY_MeiBian,SUM(DQTY_HongShang) AS DQTY_HongShang,SUM(Net_JingZhong) AS Net_JingZhong,SUM(Amount) AS Amount,SUM(UnloadExpense) AS UnloadExpense,SUM(ActualAmount) AS ActualAmount,COUNT(*) AS sgjl"
              + "  FROM T_Record WHERE (TagBalance = 1)  and Date<=@Date and MailzeFrom=@MailzeFrom"
              + " and Region=@Region and  ProductName=@ProductName and freeitem01=@DengJi"
              + " and ShuiFen>=30";
                SqlDataAdapter adap81 = new SqlDataAdapter(sql571, conn);
                AddQueryParameters(adap81, reportDate);
                DataTable t81 = new DataTable();
                // This cumulative total for 30 or more goes to row 22 of column 6, the last cell
                // the report fills.
                adap81.Fill(t81);
                if (t81.Rows.Count > 0)
                {
                    if (int.Parse(t81.Rows[0]["sgjl"].ToString()) > 0)
                    {
                        ws01.Cells[22,6] = t81.Rows[0]["JingZhong"].ToString();
                    }
                }


                //导出EXCEL后另存
                string fileName = path + "\\粮食收购汇总表(" + reportDate.ToString("yyyy-MM-dd") + ")_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xls";
                // Writes a new .xls at fileName. xlNoChange keeps the access mode, and each
                // Missing.Value is an optional COM argument left at its default.
                wb.SaveAs(fileName, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
                // COM objects are released from the innermost (sheet) outward to the workbook
                // collection, then Excel quits before the application object is released, so no
                // reference keeps the Excel process alive.
                NAR(ws01);
                // The Sheets collection is released after the sheet taken from it, following the
                // inward-to-outward order.
                NAR(wsc);
                NAR(wb);
                NAR(wbs);
                // Quit runs after the workbook objects are released but before excelApp's own
                // wrapper, since Quit is called through that reference.
                excelApp.Quit();
                // After this release the form holds no Excel references, which lets the Excel
                // process end.
                NAR(excelApp);

                // Reached only after SaveAs returns, so the message follows a completed write.
                MessageBox.Show("导出报表成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // The form closes after a successful export, so another report needs the form
                // opened again.
                this.Close();
            }

        }

        /// <summary>
        /// 退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button2_Click(object sender, EventArgs e)
        {
            // Closes the form without querying or exporting anything; an Excel process is started
            // only in button1_Click.
            this.Close();
        }

    }
}
