/*
 * Builds an Excel summary of T_Record totals for one report date, split into ShuiFen bands and
 * into three periods. On load, three combo boxes are filled from lookup queries. Their texts, the
 * picked date and the global region become the filters of every query. The export button first
 * checks that the day has any matching TagBalance = 1 rows and asks for a target folder. It then
 * opens a workbook based on Template04.xls and runs fifteen aggregate queries through one shared
 * connection and one parameter helper, each filling one sheet row. Finally it saves the workbook
 * under a timestamped name, releases the COM objects, quits Excel and closes the form.
 */
#region 引入命名空间
using System;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using WeightSysDB.WeightSysDBClass;
using Microsoft.Office.Interop.Excel;
using System.Data.SqlClient;
using DataTable = System.Data.DataTable;
#endregion

namespace WeightSysDB
{
    public partial class Frm_WaterSection : Form
    {
        /// <summary>
        /// The constructor only builds the designer controls. The combo lists are filled later by
        /// the Load handler, once the form is about to be shown.
        /// </summary>
        public Frm_WaterSection()
        {
            InitializeComponent();
        }

        private DBOperate operate = new DBOperate();
        /// <summary>
        /// One connection, obtained when the form is created, is shared by every SqlDataAdapter in
        /// the export. SqlDataAdapter.Fill opens a closed connection for the duration of the fill
        /// and closes it again, and it leaves an already open connection open, so no query below
        /// calls Open itself.
        /// </summary>
        private SqlConnection conn = DBConnection.MyConnection();

        /// <summary>
        /// Target folder of the export. Each export click resets it to empty, and it is set only
        /// when the folder dialog returns OK. Because the field is public, code holding the form
        /// can read the last chosen folder.
        /// </summary>
        public string path = "";

        /// <summary>
        /// Fills the three filter combos. The product and pricing-method lists come from distinct
        /// values in T_SourcePrice, and the hidden cmbDengJi list comes from T_FoodProperties. The
        /// displayed text of each selection, not a key, is what AddQueryParameters later sends to
        /// the database.
        /// </summary>
        private void Frm_WaterSection_Load(object sender, EventArgs e)
        {
            // DISTINCT lists each product name once, even when T_SourcePrice holds several price
            // rows for it. With the DropDownList style the user can only pick one of these values,
            // not type another.
            string productSql = "SELECT distinct ProductName FROM T_SourcePrice ";
            cmbProductName.DataSource = publ.getcombo(productSql);
            cmbProductName.DisplayMember = "ProductName";

            // Rows come back ordered by Flag descending, so the row with the highest Flag is first
            // in the list.
            string gradeSql = "SELECT  *  FROM  T_FoodProperties  order by Flag desc ";
            // Here DisplayMember and ValueMember are set before DataSource, so the binding shows
            // the FoodProperties column from the start. The combo's Text, not its id value, is
            // what is sent as @DengJi and compared with T_Record.freeitem01.
            cmbDengJi.DisplayMember = "FoodProperties";
            cmbDengJi.ValueMember = "id";
            // cmbDengJi and its label are hidden in the designer, so the user cannot change this
            // selection. Whatever item the binding leaves selected supplies @DengJi for every
            // export query.
            cmbDengJi.DataSource = publ.getcombo(gradeSql);


            // Uses the same DISTINCT pattern as the product list, applied to MailzeFrom. The
            // chosen text becomes @MailzeFrom in every query.
            string mailzeFromSql = "SELECT distinct MailzeFrom FROM T_SourcePrice ";
            cmbMailzeFrom.DataSource = publ.getcombo(mailzeFromSql);
            cmbMailzeFrom.DisplayMember = "MailzeFrom";
        }

        /// <summary>
        /// Holds the SQL text of the query being prepared. button1_Click overwrites it before each
        /// of its sixteen adapters, so between clicks it keeps the last year-to-date query text.
        /// </summary>
        private string reportSql = "";

        /// <summary>
        /// Target sheet row for the band queries from row 10 on; rows 4 to 9 use literal row
        /// numbers instead. After a completed export the field is left at 18.
        /// </summary>
        private int row = 0;

        /// <summary>
        /// Releases one reference held by an Excel interop wrapper. Marshal.ReleaseComObject throws
        /// for objects that are not COM wrappers, and the empty catch swallows that so cleanup goes
        /// on with the next object.
        /// </summary>
        private void NAR(object o)
        {
            try
            {
                // This decrements the runtime wrapper's reference count. The underlying Excel
                // object can be freed once that count reaches zero.
                Marshal.ReleaseComObject(o);
            }
            catch
            { }
            finally
            {
                // Assigning null only clears the parameter copy. The caller's variable still
                // refers to the released wrapper, so callers must not touch that object after this
                // call.
                o = null;
            }
        }

        /// <summary>
        /// Adds the same seven parameters to any export query, whether or not its SQL text mentions
        /// all of them. A parameter the text does not use is sent but changes nothing. Dates go in
        /// as yyyy-MM-dd text with no time part. The four filters come from the three combo texts
        /// and the global region name.
        /// </summary>
        private void AddQueryParameters(SqlDataAdapter sda, DateTime dt, DateTime monthStart, DateTime yearStart)
        {
            SqlParameterCollection ps = sda.SelectCommand.Parameters;
            // dt can carry the time of day from the picker. Formatting it as yyyy-MM-dd sends only
            // the calendar date, which is compared with the Date column.
            ps.AddWithValue("@Date", dt.ToString("yyyy-MM-dd"));
            ps.AddWithValue("@MonthStart", monthStart.ToString("yyyy-MM-dd"));
            ps.AddWithValue("@YearStart", yearStart.ToString("yyyy-MM-dd"));
            // Trim strips spaces around the combo text before it is compared with the MailzeFrom
            // column.
            ps.AddWithValue("@MailzeFrom", cmbMailzeFrom.Text.Trim());
            // A null RegionName is sent as empty text, so the filter then matches only rows whose
            // Region is empty.
            ps.AddWithValue("@Region", GlobalDefination.RegionName ?? "");
            ps.AddWithValue("@ProductName", cmbProductName.Text.Trim());
            // This is the display text of the hidden cmbDengJi, compared with freeitem01 in every
            // query.
            ps.AddWithValue("@DengJi", cmbDengJi.Text.Trim());
        }

        /// <summary>
        /// Builds and saves the report. An unbanded query for the day first checks that there is
        /// data, and then a folder is chosen. Next Excel opens the template and fifteen aggregate
        /// queries run, each summing thirteen columns plus a count over one ShuiFen band and one
        /// period. Each result fills columns 3 to 17 of one row. Band 14–20 goes to rows 4–6, 20–25
        /// to rows 7–9, 25–27 to rows 10–12, 27–30 to rows 13–15, and 30 and above to rows 16–18.
        /// Each trio runs day, month to date, year to date.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // The picker value makes a round trip through a string in the current culture. The
            // result is the picked date with its time, and only the calendar parts are used below.
            DateTime dt = DateTime.Parse(dateTimePicker1.Value.ToString());

            // First day of the picked month, sent as @MonthStart. The month-to-date rows therefore
            // cover day 1 through the picked day, both inclusive.
            DateTime monthStart = new DateTime(dt.Year, dt.Month, 1);

            // January 1 of the picked year, sent as @YearStart for the year-to-date rows.
            // dt.Date.Year equals dt.Year, so the time part plays no role here.
            DateTime yearStart = new DateTime(dt.Date.Year, 1, 1);
             

            // Existence check for the day. It uses the same TagBalance, date, MailzeFrom, region,
            // product and freeitem01 filters as the report queries, but no ShuiFen band, and it
            // returns raw rows instead of totals.
            reportSql = "Select * from T_Record where TagBalance=1 and Date=@Date and MailzeFrom=@MailzeFrom and Region=@Region and  ProductName=@ProductName and freeitem01=@DengJi order by date ";

            // Each adapter gets its own SelectCommand and parameter collection, so
            // AddQueryParameters is called once per adapter. Calling it twice on one adapter would
            // add duplicate parameter names.
            SqlDataAdapter sda0 = new SqlDataAdapter(reportSql, conn);
            AddQueryParameters(sda0, dt, monthStart, yearStart);
            DataTable dtab0 = new DataTable();
            // An exception from this first Fill leaves the handler before any dialog opens or
            // Excel starts.
            sda0.Fill(dtab0);
            // Stops the export when the picked day has no matching rows at all. Month and year
            // totals are not consulted, so a day without rows yields no report even if earlier
            // days of the month have some. Rows with ShuiFen below 14 count here, although no band
            // row includes them.
            if (dtab0.Rows.Count < 1)
            {
                MessageBox.Show("日期：" + dt.ToString("yyyy-MM-dd") + "无收购数据！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
              
            // The chosen folder is stored in the public field path. Cancelling the dialog leaves
            // path empty, and the export stops below.
            FolderBrowserDialog fd = new FolderBrowserDialog();
            path = "";
            if (fd.ShowDialog() == DialogResult.OK)
            {
                path = fd.SelectedPath;
            }
            // An empty path means the folder dialog was cancelled, so nothing is written.
            if (path == "")
            {
                MessageBox.Show("路径不正确！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            
            // Starts a separate Excel instance through COM interop. The workbook, sheets
            // collection, worksheet and application taken from it are released with NAR at the end
            // of the success path.
            Microsoft.Office.Interop.Excel.Application excel = new Microsoft.Office.Interop.Excel.Application();//lauch excel application
            if (excel == null)
                MessageBox.Show("服务器上缺少Excel组件，需要安装Office软件。");
            else
            {
                // Visible false keeps the Excel window hidden while cells are written, so the user
                // sees only this form and the final message.
                excel.Visible = false; excel.UserControl = true;
                // 以下语句打开指定文件模版
                Microsoft.Office.Interop.Excel.Workbooks workbooks = excel.Workbooks;
                // Workbooks.Add with a file path creates a new, unsaved workbook based on
                // Template04.xls in the program's startup folder. The template file is therefore
                // not changed. All row and column positions below depend on that template's
                // layout.
                Microsoft.Office.Interop.Excel._Workbook workbook = workbooks.Add(System.Windows.Forms.Application.StartupPath + "\\Template04.xls");//这里是excel模板的路径

                Microsoft.Office.Interop.Excel.Sheets sheets = workbook.Sheets;

                // Excel sheet indexes start at 1, so item 1 is the first worksheet of the new
                // workbook.
                Microsoft.Office.Interop.Excel._Worksheet xlWorksheetNew = (Worksheet)sheets.get_Item(1);

                // If no sheet is returned, the export stops here without saving a file.
                if (xlWorksheetNew == null)
                {
                    return;
                }
                // Row 2, column 1 receives one text line holding the unit name, the report date
                // and the reporter from GlobalDefination. The runs of spaces separate the three
                // parts inside the single cell.
                xlWorksheetNew.Cells[2, 1] = "单位名称：" + GlobalDefination.DWMC + "       报表日期：" + dt.ToString("yyyy-MM-dd") + "                报表人：" + GlobalDefination.UserAlias;


                // ShuiFen band from 14 up to but not including 20, picked day only, written to row
                // 4. COUNT(*) is aliased sgjl, and that count drives the guard below.
                reportSql = "SELECT SUM(QTY_ShuiFen) AS QTY_ShuiFen,SUM(QTY_ZaZhi) AS QTY_ZaZhi,SUM(DQTY_EWai) AS DQTY_EWai,SUM(JingZhong) AS JingZhong,SUM(DQTY_heji) AS DQTY_heji,SUM(DQTY_ShuiFen) AS DQTY_ShuiFen,SUM(DQTY_ZaZhi) AS DQTY_ZaZhi,SUM(DQTY_MeiBian) AS DQTY_MeiBian,SUM(DQTY_HongShang) AS DQTY_HongShang,SUM(Net_JingZhong) AS Net_JingZhong,SUM(Amount) AS Amount,SUM(UnloadExpense) AS UnloadExpense,SUM(ActualAmount) AS ActualAmount,COUNT(*) AS sgjl  FROM T_Record WHERE (TagBalance = 1)   and Date=@Date and MailzeFrom=@MailzeFrom and Region=@Region and  ProductName=@ProductName and freeitem01=@DengJi and ShuiFen>=14 and ShuiFen<20";

                SqlDataAdapter sda1 = new SqlDataAdapter(reportSql, conn);
                AddQueryParameters(sda1, dt, monthStart, yearStart);
                DataTable dtab1 = new DataTable();
                sda1.Fill(dtab1);
                // An aggregate query without GROUP BY always returns exactly one row, so this test
                // passes. The count check inside decides whether the row is written.
                if (dtab1.Rows.Count > 0)
                {
                    // With a zero count every SUM is NULL, so the row is skipped and row 4 keeps
                    // whatever the template holds. For example, three matching records give sgjl 3
                    // and the row is filled.
                    if (int.Parse(dtab1.Rows[0]["sgjl"].ToString()) > 0)
                    {
                        // Column 3 is the sum of QTY_ShuiFen divided by the sum of JingZhong. For
                        // example, sums of 150 and 6000 give 0.025, which reaches the cell as text
                        // from ToString.
                        xlWorksheetNew.Cells[4, 3] = (double.Parse(dtab1.Rows[0]["QTY_ShuiFen"].ToString()) / double.Parse(dtab1.Rows[0]["JingZhong"].ToString())).ToString();

                        // Column 4 is the same kind of ratio for QTY_ZaZhi over JingZhong. For
                        // example, sums of 90 and 6000 give 0.015.
                        xlWorksheetNew.Cells[4, 4] = (double.Parse(dtab1.Rows[0]["QTY_ZaZhi"].ToString()) / double.Parse(dtab1.Rows[0]["JingZhong"].ToString())).ToString();

                        // Columns 5 to 15 copy eleven sums unchanged, in order: DQTY_EWai,
                        // JingZhong, DQTY_heji, DQTY_ShuiFen, DQTY_ZaZhi, DQTY_MeiBian,
                        // DQTY_HongShang, Net_JingZhong, Amount, UnloadExpense and ActualAmount.
                        // QTY_ShuiFen and QTY_ZaZhi appear only inside the two ratios.
                        xlWorksheetNew.Cells[4, 5] = dtab1.Rows[0]["DQTY_EWai"].ToString();
                        xlWorksheetNew.Cells[4, 6] = dtab1.Rows[0]["JingZhong"].ToString();
                        xlWorksheetNew.Cells[4, 7] = dtab1.Rows[0]["DQTY_heji"].ToString();
                        xlWorksheetNew.Cells[4, 8] = dtab1.Rows[0]["DQTY_ShuiFen"].ToString();
                        xlWorksheetNew.Cells[4, 9] = dtab1.Rows[0]["DQTY_ZaZhi"].ToString();
                        xlWorksheetNew.Cells[4, 10] = dtab1.Rows[0]["DQTY_MeiBian"].ToString();
                        xlWorksheetNew.Cells[4, 11] = dtab1.Rows[0]["DQTY_HongShang"].ToString();
                        xlWorksheetNew.Cells[4, 12] = dtab1.Rows[0]["Net_JingZhong"].ToString();
                        xlWorksheetNew.Cells[4, 13] = dtab1.Rows[0]["Amount"].ToString();
                        xlWorksheetNew.Cells[4, 14] = dtab1.Rows[0]["UnloadExpense"].ToString();
                        xlWorksheetNew.Cells[4, 15] = dtab1.Rows[0]["ActualAmount"].ToString();
                        // Column 16 is total Amount divided by total Net_JingZhong over the whole
                        // group. For example, an Amount of 12000 over a Net_JingZhong of 5000
                        // gives 2.4.
                        xlWorksheetNew.Cells[4, 16] = (double.Parse(dtab1.Rows[0]["Amount"].ToString()) / double.Parse(dtab1.Rows[0]["Net_JingZhong"].ToString())).ToString();
                        // Column 17 is the number of records in the group, the sgjl count.
                        xlWorksheetNew.Cells[4, 17] = dtab1.Rows[0]["sgjl"].ToString();
                    }

                }


                // Same band, now summed from @MonthStart through @Date and written to row 5. Apart
                // from the date range and the target row, each of the fifteen blocks repeats the
                // row 4 logic. A change to a column or formula must therefore be made in all of
                // them.
                reportSql = "SELECT SUM(QTY_ShuiFen) AS QTY_ShuiFen,SUM(QTY_ZaZhi) AS QTY_ZaZhi,SUM(DQTY_EWai) AS DQTY_EWai,SUM(JingZhong) AS JingZhong,SUM(DQTY_heji) AS DQTY_heji,SUM(DQTY_ShuiFen) AS DQTY_ShuiFen,SUM(DQTY_ZaZhi) AS DQTY_ZaZhi,SUM(DQTY_MeiBian) AS DQTY_MeiBian,SUM(DQTY_HongShang) AS DQTY_HongShang,SUM(Net_JingZhong) AS Net_JingZhong,SUM(Amount) AS Amount,SUM(UnloadExpense) AS UnloadExpense,SUM(ActualAmount) AS ActualAmount,COUNT(*) AS sgjl  FROM T_Record WHERE (TagBalance = 1) and  date>=@MonthStart  and Date<=@Date and MailzeFrom=@MailzeFrom and Region=@Region and  ProductName=@ProductName and freeitem01=@DengJi and ShuiFen>=14 and ShuiFen<20";

                SqlDataAdapter sda2 = new SqlDataAdapter(reportSql, conn);
                AddQueryParameters(sda2, dt, monthStart, yearStart);
                DataTable dtab2 = new DataTable();
                sda2.Fill(dtab2);
                if (dtab2.Rows.Count > 0)
                {
                    if (int.Parse(dtab2.Rows[0]["sgjl"].ToString()) > 0)
                    {
                        xlWorksheetNew.Cells[5, 3] = (double.Parse(dtab2.Rows[0]["QTY_ShuiFen"].ToString()) / double.Parse(dtab2.Rows[0]["JingZhong"].ToString())).ToString();

                        xlWorksheetNew.Cells[5, 4] = (double.Parse(dtab2.Rows[0]["QTY_ZaZhi"].ToString()) / double.Parse(dtab2.Rows[0]["JingZhong"].ToString())).ToString();

                        xlWorksheetNew.Cells[5, 5] = dtab2.Rows[0]["DQTY_EWai"].ToString();
                        xlWorksheetNew.Cells[5, 6] = dtab2.Rows[0]["JingZhong"].ToString();
                        xlWorksheetNew.Cells[5, 7] = dtab2.Rows[0]["DQTY_heji"].ToString();
                        xlWorksheetNew.Cells[5, 8] = dtab2.Rows[0]["DQTY_ShuiFen"].ToString();
                        xlWorksheetNew.Cells[5, 9] = dtab2.Rows[0]["DQTY_ZaZhi"].ToString();
                        xlWorksheetNew.Cells[5, 10] = dtab2.Rows[0]["DQTY_MeiBian"].ToString();
                        xlWorksheetNew.Cells[5, 11] = dtab2.Rows[0]["DQTY_HongShang"].ToString();
                        xlWorksheetNew.Cells[5, 12] = dtab2.Rows[0]["Net_JingZhong"].ToString();
                        xlWorksheetNew.Cells[5, 13] = dtab2.Rows[0]["Amount"].ToString();
                        xlWorksheetNew.Cells[5, 14] = dtab2.Rows[0]["UnloadExpense"].ToString();
                        xlWorksheetNew.Cells[5, 15] = dtab2.Rows[0]["ActualAmount"].ToString();
                        xlWorksheetNew.Cells[5, 16] = (double.Parse(dtab2.Rows[0]["Amount"].ToString()) / double.Parse(dtab2.Rows[0]["Net_JingZhong"].ToString())).ToString();
                        xlWorksheetNew.Cells[5, 17] = dtab2.Rows[0]["sgjl"].ToString();
                    }

                }

                // Same band from @YearStart through @Date, written to row 6. This completes the
                // 14–20 trio.
                reportSql = "SELECT SUM(QTY_ShuiFen) AS QTY_ShuiFen,SUM(QTY_ZaZhi) AS QTY_ZaZhi,SUM(DQTY_EWai) AS DQTY_EWai,SUM(JingZhong) AS JingZhong,SUM(DQTY_heji) AS DQTY_heji,SUM(DQTY_ShuiFen) AS DQTY_ShuiFen,SUM(DQTY_ZaZhi) AS DQTY_ZaZhi,SUM(DQTY_MeiBian) AS DQTY_MeiBian,SUM(DQTY_HongShang) AS DQTY_HongShang,SUM(Net_JingZhong) AS Net_JingZhong,SUM(Amount) AS Amount,SUM(UnloadExpense) AS UnloadExpense,SUM(ActualAmount) AS ActualAmount,COUNT(*) AS sgjl  FROM T_Record WHERE (TagBalance = 1) and  date>=@YearStart and Date<=@Date and MailzeFrom=@MailzeFrom and Region=@Region and  ProductName=@ProductName and freeitem01=@DengJi and ShuiFen>=14 and ShuiFen<20";

                SqlDataAdapter sda3 = new SqlDataAdapter(reportSql, conn);
                AddQueryParameters(sda3, dt, monthStart, yearStart);
                DataTable dtab3 = new DataTable();
                sda3.Fill(dtab3);
                if (dtab3.Rows.Count > 0)
                {
                    if (int.Parse(dtab3.Rows[0]["sgjl"].ToString()) > 0)
                    {
                        // Because the ratios divide totals, a larger record weighs more. For
                        // example, two records with JingZhong 1000 and 3000 and QTY_ShuiFen 20 and
                        // 90 give 110 / 4000 = 0.0275, not the mean of 0.02 and 0.03, which is
                        // 0.025.
                        xlWorksheetNew.Cells[6, 3] = (double.Parse(dtab3.Rows[0]["QTY_ShuiFen"].ToString()) / double.Parse(dtab3.Rows[0]["JingZhong"].ToString())).ToString();

                        xlWorksheetNew.Cells[6, 4] = (double.Parse(dtab3.Rows[0]["QTY_ZaZhi"].ToString()) / double.Parse(dtab3.Rows[0]["JingZhong"].ToString())).ToString();

                        xlWorksheetNew.Cells[6, 5] = dtab3.Rows[0]["DQTY_EWai"].ToString();
                        xlWorksheetNew.Cells[6, 6] = dtab3.Rows[0]["JingZhong"].ToString();
                        xlWorksheetNew.Cells[6, 7] = dtab3.Rows[0]["DQTY_heji"].ToString();
                        xlWorksheetNew.Cells[6, 8] = dtab3.Rows[0]["DQTY_ShuiFen"].ToString();
                        xlWorksheetNew.Cells[6, 9] = dtab3.Rows[0]["DQTY_ZaZhi"].ToString();
                        xlWorksheetNew.Cells[6, 10] = dtab3.Rows[0]["DQTY_MeiBian"].ToString();
                        xlWorksheetNew.Cells[6, 11] = dtab3.Rows[0]["DQTY_HongShang"].ToString();
                        xlWorksheetNew.Cells[6, 12] = dtab3.Rows[0]["Net_JingZhong"].ToString();
                        xlWorksheetNew.Cells[6, 13] = dtab3.Rows[0]["Amount"].ToString();
                        xlWorksheetNew.Cells[6, 14] = dtab3.Rows[0]["UnloadExpense"].ToString();
                        xlWorksheetNew.Cells[6, 15] = dtab3.Rows[0]["ActualAmount"].ToString();
                        xlWorksheetNew.Cells[6, 16] = (double.Parse(dtab3.Rows[0]["Amount"].ToString()) / double.Parse(dtab3.Rows[0]["Net_JingZhong"].ToString())).ToString();
                        xlWorksheetNew.Cells[6, 17] = dtab3.Rows[0]["sgjl"].ToString();
                    }

                }

                // Band from 20 up to but not including 25, picked day, row 7. Band limits are
                // half-open, so a record with ShuiFen exactly 20 lands here and not in the 14–20
                // rows, and each record falls into at most one band.
                reportSql = "SELECT SUM(QTY_ShuiFen) AS QTY_ShuiFen,SUM(QTY_ZaZhi) AS QTY_ZaZhi,SUM(DQTY_EWai) AS DQTY_EWai,SUM(JingZhong) AS JingZhong,SUM(DQTY_heji) AS DQTY_heji,SUM(DQTY_ShuiFen) AS DQTY_ShuiFen,SUM(DQTY_ZaZhi) AS DQTY_ZaZhi,SUM(DQTY_MeiBian) AS DQTY_MeiBian,SUM(DQTY_HongShang) AS DQTY_HongShang,SUM(Net_JingZhong) AS Net_JingZhong,SUM(Amount) AS Amount,SUM(UnloadExpense) AS UnloadExpense,SUM(ActualAmount) AS ActualAmount,COUNT(*) AS sgjl  FROM T_Record WHERE (TagBalance = 1)   and Date=@Date and MailzeFrom=@MailzeFrom and Region=@Region and  ProductName=@ProductName and freeitem01=@DengJi and ShuiFen>=20 and ShuiFen<25";

                SqlDataAdapter sda4 = new SqlDataAdapter(reportSql, conn);
                AddQueryParameters(sda4, dt, monthStart, yearStart);
                DataTable dtab4 = new DataTable();
                sda4.Fill(dtab4);
                if (dtab4.Rows.Count > 0)
                {
                    if (int.Parse(dtab4.Rows[0]["sgjl"].ToString()) > 0)
                    {
                        xlWorksheetNew.Cells[7, 3] = (double.Parse(dtab4.Rows[0]["QTY_ShuiFen"].ToString()) / double.Parse(dtab4.Rows[0]["JingZhong"].ToString())).ToString();

                        xlWorksheetNew.Cells[7, 4] = (double.Parse(dtab4.Rows[0]["QTY_ZaZhi"].ToString()) / double.Parse(dtab4.Rows[0]["JingZhong"].ToString())).ToString();

                        xlWorksheetNew.Cells[7, 5] = dtab4.Rows[0]["DQTY_EWai"].ToString();
                        xlWorksheetNew.Cells[7, 6] = dtab4.Rows[0]["JingZhong"].ToString();
                        xlWorksheetNew.Cells[7, 7] = dtab4.Rows[0]["DQTY_heji"].ToString();
                        xlWorksheetNew.Cells[7, 8] = dtab4.Rows[0]["DQTY_ShuiFen"].ToString();
                        xlWorksheetNew.Cells[7, 9] = dtab4.Rows[0]["DQTY_ZaZhi"].ToString();
                        xlWorksheetNew.Cells[7, 10] = dtab4.Rows[0]["DQTY_MeiBian"].ToString();
                        xlWorksheetNew.Cells[7, 11] = dtab4.Rows[0]["DQTY_HongShang"].ToString();
                        xlWorksheetNew.Cells[7, 12] = dtab4.Rows[0]["Net_JingZhong"].ToString();
                        xlWorksheetNew.Cells[7, 13] = dtab4.Rows[0]["Amount"].ToString();
                        xlWorksheetNew.Cells[7, 14] = dtab4.Rows[0]["UnloadExpense"].ToString();
                        xlWorksheetNew.Cells[7, 15] = dtab4.Rows[0]["ActualAmount"].ToString();
                        xlWorksheetNew.Cells[7, 16] = (double.Parse(dtab4.Rows[0]["Amount"].ToString()) / double.Parse(dtab4.Rows[0]["Net_JingZhong"].ToString())).ToString();
                        xlWorksheetNew.Cells[7, 17] = dtab4.Rows[0]["sgjl"].ToString();
                    }
                }


                // Band 20–25, month to date, row 8.
                reportSql = "SELECT SUM(QTY_ShuiFen) AS QTY_ShuiFen,SUM(QTY_ZaZhi) AS QTY_ZaZhi,SUM(DQTY_EWai) AS DQTY_EWai,SUM(JingZhong) AS JingZhong,SUM(DQTY_heji) AS DQTY_heji,SUM(DQTY_ShuiFen) AS DQTY_ShuiFen,SUM(DQTY_ZaZhi) AS DQTY_ZaZhi,SUM(DQTY_MeiBian) AS DQTY_MeiBian,SUM(DQTY_HongShang) AS DQTY_HongShang,SUM(Net_JingZhong) AS Net_JingZhong,SUM(Amount) AS Amount,SUM(UnloadExpense) AS UnloadExpense,SUM(ActualAmount) AS ActualAmount,COUNT(*) AS sgjl  FROM T_Record WHERE (TagBalance = 1) and date>=@MonthStart and Date<=@Date and MailzeFrom=@MailzeFrom and Region=@Region and  ProductName=@ProductName and freeitem01=@DengJi and ShuiFen>=20 and ShuiFen<25";

                SqlDataAdapter sda5 = new SqlDataAdapter(reportSql, conn);
                AddQueryParameters(sda5, dt, monthStart, yearStart);
                DataTable dtab5 = new DataTable();
                sda5.Fill(dtab5);
                if (dtab5.Rows.Count > 0)
                {
                    if (int.Parse(dtab5.Rows[0]["sgjl"].ToString()) > 0)
                    {
                        xlWorksheetNew.Cells[8, 3] = (double.Parse(dtab5.Rows[0]["QTY_ShuiFen"].ToString()) / double.Parse(dtab5.Rows[0]["JingZhong"].ToString())).ToString();

                        xlWorksheetNew.Cells[8, 4] = (double.Parse(dtab5.Rows[0]["QTY_ZaZhi"].ToString()) / double.Parse(dtab5.Rows[0]["JingZhong"].ToString())).ToString();

                        xlWorksheetNew.Cells[8, 5] = dtab5.Rows[0]["DQTY_EWai"].ToString();
                        xlWorksheetNew.Cells[8, 6] = dtab5.Rows[0]["JingZhong"].ToString();
                        xlWorksheetNew.Cells[8, 7] = dtab5.Rows[0]["DQTY_heji"].ToString();
                        xlWorksheetNew.Cells[8, 8] = dtab5.Rows[0]["DQTY_ShuiFen"].ToString();
                        xlWorksheetNew.Cells[8, 9] = dtab5.Rows[0]["DQTY_ZaZhi"].ToString();
                        xlWorksheetNew.Cells[8, 10] = dtab5.Rows[0]["DQTY_MeiBian"].ToString();
                        xlWorksheetNew.Cells[8, 11] = dtab5.Rows[0]["DQTY_HongShang"].ToString();
                        xlWorksheetNew.Cells[8, 12] = dtab5.Rows[0]["Net_JingZhong"].ToString();
                        xlWorksheetNew.Cells[8, 13] = dtab5.Rows[0]["Amount"].ToString();
                        xlWorksheetNew.Cells[8, 14] = dtab5.Rows[0]["UnloadExpense"].ToString();
                        xlWorksheetNew.Cells[8, 15] = dtab5.Rows[0]["ActualAmount"].ToString();
                        xlWorksheetNew.Cells[8, 16] = (double.Parse(dtab5.Rows[0]["Amount"].ToString()) / double.Parse(dtab5.Rows[0]["Net_JingZhong"].ToString())).ToString();
                        xlWorksheetNew.Cells[8, 17] = dtab5.Rows[0]["sgjl"].ToString();
                    }

                }

                // Band 20–25, year to date, row 9.
                reportSql = "SELECT SUM(QTY_ShuiFen) AS QTY_ShuiFen,SUM(QTY_ZaZhi) AS QTY_ZaZhi,SUM(DQTY_EWai) AS DQTY_EWai,SUM(JingZhong) AS JingZhong,SUM(DQTY_heji) AS DQTY_heji,SUM(DQTY_ShuiFen) AS DQTY_ShuiFen,SUM(DQTY_ZaZhi) AS DQTY_ZaZhi,SUM(DQTY_MeiBian) AS DQTY_MeiBian,SUM(DQTY_HongShang) AS DQTY_HongShang,SUM(Net_JingZhong) AS Net_JingZhong,SUM(Amount) AS Amount,SUM(UnloadExpense) AS UnloadExpense,SUM(ActualAmount) AS ActualAmount,COUNT(*) AS sgjl  FROM T_Record WHERE (TagBalance = 1) and  date>=@YearStart and Date<=@Date and MailzeFrom=@MailzeFrom and Region=@Region and  ProductName=@ProductName and freeitem01=@DengJi and ShuiFen>=20 and ShuiFen<25";

                SqlDataAdapter sda6 = new SqlDataAdapter(reportSql, conn);
                AddQueryParameters(sda6, dt, monthStart, yearStart);
                DataTable dtab6 = new DataTable();
                sda6.Fill(dtab6);
                if (dtab6.Rows.Count > 0)
                {
                    if (int.Parse(dtab6.Rows[0]["sgjl"].ToString()) > 0)
                    {
                        xlWorksheetNew.Cells[9, 3] = (double.Parse(dtab6.Rows[0]["QTY_ShuiFen"].ToString()) / double.Parse(dtab6.Rows[0]["JingZhong"].ToString())).ToString();

                        xlWorksheetNew.Cells[9, 4] = (double.Parse(dtab6.Rows[0]["QTY_ZaZhi"].ToString()) / double.Parse(dtab6.Rows[0]["JingZhong"].ToString())).ToString();

                        xlWorksheetNew.Cells[9, 5] = dtab6.Rows[0]["DQTY_EWai"].ToString();
                        xlWorksheetNew.Cells[9, 6] = dtab6.Rows[0]["JingZhong"].ToString();
                        xlWorksheetNew.Cells[9, 7] = dtab6.Rows[0]["DQTY_heji"].ToString();
                        xlWorksheetNew.Cells[9, 8] = dtab6.Rows[0]["DQTY_ShuiFen"].ToString();
                        xlWorksheetNew.Cells[9, 9] = dtab6.Rows[0]["DQTY_ZaZhi"].ToString();
                        xlWorksheetNew.Cells[9, 10] = dtab6.Rows[0]["DQTY_MeiBian"].ToString();
                        xlWorksheetNew.Cells[9, 11] = dtab6.Rows[0]["DQTY_HongShang"].ToString();
                        xlWorksheetNew.Cells[9, 12] = dtab6.Rows[0]["Net_JingZhong"].ToString();
                        xlWorksheetNew.Cells[9, 13] = dtab6.Rows[0]["Amount"].ToString();
                        xlWorksheetNew.Cells[9, 14] = dtab6.Rows[0]["UnloadExpense"].ToString();
                        xlWorksheetNew.Cells[9, 15] = dtab6.Rows[0]["ActualAmount"].ToString();
                        xlWorksheetNew.Cells[9, 16] = (double.Parse(dtab6.Rows[0]["Amount"].ToString()) / double.Parse(dtab6.Rows[0]["Net_JingZhong"].ToString())).ToString();
                        xlWorksheetNew.Cells[9, 17] = dtab6.Rows[0]["sgjl"].ToString();
                    }

                }

                // From here on the target row comes from the row field instead of a literal. Its
                // values 10 to 18 continue the three-rows-per-band layout that starts at row 4.
                row = 10;

                // Band from 25 up to but not including 27, picked day, row 10.
                reportSql = "SELECT SUM(QTY_ShuiFen) AS QTY_ShuiFen,SUM(QTY_ZaZhi) AS QTY_ZaZhi,SUM(DQTY_EWai) AS DQTY_EWai,SUM(JingZhong) AS JingZhong,SUM(DQTY_heji) AS DQTY_heji,SUM(DQTY_ShuiFen) AS DQTY_ShuiFen,SUM(DQTY_ZaZhi) AS DQTY_ZaZhi,SUM(DQTY_MeiBian) AS DQTY_MeiBian,SUM(DQTY_HongShang) AS DQTY_HongShang,SUM(Net_JingZhong) AS Net_JingZhong,SUM(Amount) AS Amount,SUM(UnloadExpense) AS UnloadExpense,SUM(ActualAmount) AS ActualAmount,COUNT(*) AS sgjl  FROM T_Record WHERE (TagBalance = 1)   and Date=@Date and MailzeFrom=@MailzeFrom and Region=@Region and  ProductName=@ProductName and freeitem01=@DengJi and ShuiFen>=25 and ShuiFen<27";

                SqlDataAdapter sda7 = new SqlDataAdapter(reportSql, conn);
                AddQueryParameters(sda7, dt, monthStart, yearStart);
                DataTable dtab7 = new DataTable();
                sda7.Fill(dtab7);
                if (dtab7.Rows.Count > 0)
                {
                    if (int.Parse(dtab7.Rows[0]["sgjl"].ToString()) > 0)
                    {
                        // The column map is the same as in rows 4 to 9; only the row index comes
                        // from the field.
                        xlWorksheetNew.Cells[row, 3] = (double.Parse(dtab7.Rows[0]["QTY_ShuiFen"].ToString()) / double.Parse(dtab7.Rows[0]["JingZhong"].ToString())).ToString();

                        xlWorksheetNew.Cells[row, 4] = (double.Parse(dtab7.Rows[0]["QTY_ZaZhi"].ToString()) / double.Parse(dtab7.Rows[0]["JingZhong"].ToString())).ToString();

                        xlWorksheetNew.Cells[row, 5] = dtab7.Rows[0]["DQTY_EWai"].ToString();
                        xlWorksheetNew.Cells[row, 6] = dtab7.Rows[0]["JingZhong"].ToString();
                        xlWorksheetNew.Cells[row, 7] = dtab7.Rows[0]["DQTY_heji"].ToString();
                        xlWorksheetNew.Cells[row, 8] = dtab7.Rows[0]["DQTY_ShuiFen"].ToString();
                        xlWorksheetNew.Cells[row, 9] = dtab7.Rows[0]["DQTY_ZaZhi"].ToString();
                        xlWorksheetNew.Cells[row, 10] = dtab7.Rows[0]["DQTY_MeiBian"].ToString();
                        xlWorksheetNew.Cells[row, 11] = dtab7.Rows[0]["DQTY_HongShang"].ToString();
                        xlWorksheetNew.Cells[row, 12] = dtab7.Rows[0]["Net_JingZhong"].ToString();
                        xlWorksheetNew.Cells[row, 13] = dtab7.Rows[0]["Amount"].ToString();
                        xlWorksheetNew.Cells[row, 14] = dtab7.Rows[0]["UnloadExpense"].ToString();
                        xlWorksheetNew.Cells[row, 15] = dtab7.Rows[0]["ActualAmount"].ToString();
                        xlWorksheetNew.Cells[row, 16] = (double.Parse(dtab7.Rows[0]["Amount"].ToString()) / double.Parse(dtab7.Rows[0]["Net_JingZhong"].ToString())).ToString();
                        xlWorksheetNew.Cells[row, 17] = dtab7.Rows[0]["sgjl"].ToString();
                    }
                }

                // Row 11 takes the month-to-date totals of the 25–27 band.
                row = 11;

                reportSql = "SELECT SUM(QTY_ShuiFen) AS QTY_ShuiFen,SUM(QTY_ZaZhi) AS QTY_ZaZhi,SUM(DQTY_EWai) AS DQTY_EWai,SUM(JingZhong) AS JingZhong,SUM(DQTY_heji) AS DQTY_heji,SUM(DQTY_ShuiFen) AS DQTY_ShuiFen,SUM(DQTY_ZaZhi) AS DQTY_ZaZhi,SUM(DQTY_MeiBian) AS DQTY_MeiBian,SUM(DQTY_HongShang) AS DQTY_HongShang,SUM(Net_JingZhong) AS Net_JingZhong,SUM(Amount) AS Amount,SUM(UnloadExpense) AS UnloadExpense,SUM(ActualAmount) AS ActualAmount,COUNT(*) AS sgjl  FROM T_Record WHERE (TagBalance = 1) and date>=@MonthStart and Date<=@Date and MailzeFrom=@MailzeFrom and Region=@Region and  ProductName=@ProductName and freeitem01=@DengJi and ShuiFen>=25 and ShuiFen<27";

                SqlDataAdapter sda8 = new SqlDataAdapter(reportSql, conn);
                AddQueryParameters(sda8, dt, monthStart, yearStart);
                DataTable dtab8 = new DataTable();
                sda8.Fill(dtab8);
                if (dtab8.Rows.Count > 0)
                {
                    if (int.Parse(dtab8.Rows[0]["sgjl"].ToString()) > 0)
                    {
                        xlWorksheetNew.Cells[row, 3] = (double.Parse(dtab8.Rows[0]["QTY_ShuiFen"].ToString()) / double.Parse(dtab8.Rows[0]["JingZhong"].ToString())).ToString();

                        xlWorksheetNew.Cells[row, 4] = (double.Parse(dtab8.Rows[0]["QTY_ZaZhi"].ToString()) / double.Parse(dtab8.Rows[0]["JingZhong"].ToString())).ToString();

                        xlWorksheetNew.Cells[row, 5] = dtab8.Rows[0]["DQTY_EWai"].ToString();
                        xlWorksheetNew.Cells[row, 6] = dtab8.Rows[0]["JingZhong"].ToString();
                        xlWorksheetNew.Cells[row, 7] = dtab8.Rows[0]["DQTY_heji"].ToString();
                        xlWorksheetNew.Cells[row, 8] = dtab8.Rows[0]["DQTY_ShuiFen"].ToString();
                        xlWorksheetNew.Cells[row, 9] = dtab8.Rows[0]["DQTY_ZaZhi"].ToString();
                        xlWorksheetNew.Cells[row, 10] = dtab8.Rows[0]["DQTY_MeiBian"].ToString();
                        xlWorksheetNew.Cells[row, 11] = dtab8.Rows[0]["DQTY_HongShang"].ToString();
                        xlWorksheetNew.Cells[row, 12] = dtab8.Rows[0]["Net_JingZhong"].ToString();
                        xlWorksheetNew.Cells[row, 13] = dtab8.Rows[0]["Amount"].ToString();
                        xlWorksheetNew.Cells[row, 14] = dtab8.Rows[0]["UnloadExpense"].ToString();
                        xlWorksheetNew.Cells[row, 15] = dtab8.Rows[0]["ActualAmount"].ToString();
                        xlWorksheetNew.Cells[row, 16] = (double.Parse(dtab8.Rows[0]["Amount"].ToString()) / double.Parse(dtab8.Rows[0]["Net_JingZhong"].ToString())).ToString();
                        xlWorksheetNew.Cells[row, 17] = dtab8.Rows[0]["sgjl"].ToString();
                    }

                }

                // Row 12 takes the year-to-date totals of the 25–27 band.
                row = 12;

                reportSql = "SELECT SUM(QTY_ShuiFen) AS QTY_ShuiFen,SUM(QTY_ZaZhi) AS QTY_ZaZhi,SUM(DQTY_EWai) AS DQTY_EWai,SUM(JingZhong) AS JingZhong,SUM(DQTY_heji) AS DQTY_heji,SUM(DQTY_ShuiFen) AS DQTY_ShuiFen,SUM(DQTY_ZaZhi) AS DQTY_ZaZhi,SUM(DQTY_MeiBian) AS DQTY_MeiBian,SUM(DQTY_HongShang) AS DQTY_HongShang,SUM(Net_JingZhong) AS Net_JingZhong,SUM(Amount) AS Amount,SUM(UnloadExpense) AS UnloadExpense,SUM(ActualAmount) AS ActualAmount,COUNT(*) AS sgjl  FROM T_Record WHERE (TagBalance = 1) and  date>=@YearStart and Date<=@Date and MailzeFrom=@MailzeFrom and Region=@Region and  ProductName=@ProductName and freeitem01=@DengJi and ShuiFen>=25 and ShuiFen<27";

                SqlDataAdapter sda9 = new SqlDataAdapter(reportSql, conn);
                AddQueryParameters(sda9, dt, monthStart, yearStart);
                DataTable dtab9 = new DataTable();
                sda9.Fill(dtab9);
                if (dtab9.Rows.Count > 0)
                {
                    if (int.Parse(dtab9.Rows[0]["sgjl"].ToString()) > 0)
                    {
                        xlWorksheetNew.Cells[row, 3] = (double.Parse(dtab9.Rows[0]["QTY_ShuiFen"].ToString()) / double.Parse(dtab9.Rows[0]["JingZhong"].ToString())).ToString();

                        xlWorksheetNew.Cells[row, 4] = (double.Parse(dtab9.Rows[0]["QTY_ZaZhi"].ToString()) / double.Parse(dtab9.Rows[0]["JingZhong"].ToString())).ToString();

                        xlWorksheetNew.Cells[row, 5] = dtab9.Rows[0]["DQTY_EWai"].ToString();
                        xlWorksheetNew.Cells[row, 6] = dtab9.Rows[0]["JingZhong"].ToString();
                        xlWorksheetNew.Cells[row, 7] = dtab9.Rows[0]["DQTY_heji"].ToString();
                        xlWorksheetNew.Cells[row, 8] = dtab9.Rows[0]["DQTY_ShuiFen"].ToString();
                        xlWorksheetNew.Cells[row, 9] = dtab9.Rows[0]["DQTY_ZaZhi"].ToString();
                        xlWorksheetNew.Cells[row, 10] = dtab9.Rows[0]["DQTY_MeiBian"].ToString();
                        xlWorksheetNew.Cells[row, 11] = dtab9.Rows[0]["DQTY_HongShang"].ToString();
                        xlWorksheetNew.Cells[row, 12] = dtab9.Rows[0]["Net_JingZhong"].ToString();
                        xlWorksheetNew.Cells[row, 13] = dtab9.Rows[0]["Amount"].ToString();
                        xlWorksheetNew.Cells[row, 14] = dtab9.Rows[0]["UnloadExpense"].ToString();
                        xlWorksheetNew.Cells[row, 15] = dtab9.Rows[0]["ActualAmount"].ToString();
                        xlWorksheetNew.Cells[row, 16] = (double.Parse(dtab9.Rows[0]["Amount"].ToString()) / double.Parse(dtab9.Rows[0]["Net_JingZhong"].ToString())).ToString();
                        xlWorksheetNew.Cells[row, 17] = dtab9.Rows[0]["sgjl"].ToString();
                    }

                }

                // Row 13 starts the 27–30 trio.
                row = 13;


                // Band from 27 up to but not including 30, picked day only.
                reportSql = "SELECT SUM(QTY_ShuiFen) AS QTY_ShuiFen,SUM(QTY_ZaZhi) AS QTY_ZaZhi,SUM(DQTY_EWai) AS DQTY_EWai,SUM(JingZhong) AS JingZhong,SUM(DQTY_heji) AS DQTY_heji,SUM(DQTY_ShuiFen) AS DQTY_ShuiFen,SUM(DQTY_ZaZhi) AS DQTY_ZaZhi,SUM(DQTY_MeiBian) AS DQTY_MeiBian,SUM(DQTY_HongShang) AS DQTY_HongShang,SUM(Net_JingZhong) AS Net_JingZhong,SUM(Amount) AS Amount,SUM(UnloadExpense) AS UnloadExpense,SUM(ActualAmount) AS ActualAmount,COUNT(*) AS sgjl  FROM T_Record WHERE (TagBalance = 1)   and Date=@Date and MailzeFrom=@MailzeFrom and Region=@Region and  ProductName=@ProductName and freeitem01=@DengJi and ShuiFen>=27 and ShuiFen<30";

                SqlDataAdapter sda10 = new SqlDataAdapter(reportSql, conn);
                AddQueryParameters(sda10, dt, monthStart, yearStart);
                DataTable dtab10 = new DataTable();
                sda10.Fill(dtab10);
                if (dtab10.Rows.Count > 0)
                {
                    if (int.Parse(dtab10.Rows[0]["sgjl"].ToString()) > 0)
                    {
                        xlWorksheetNew.Cells[row, 3] = (double.Parse(dtab10.Rows[0]["QTY_ShuiFen"].ToString()) / double.Parse(dtab10.Rows[0]["JingZhong"].ToString())).ToString();

                        xlWorksheetNew.Cells[row, 4] = (double.Parse(dtab10.Rows[0]["QTY_ZaZhi"].ToString()) / double.Parse(dtab10.Rows[0]["JingZhong"].ToString())).ToString();

                        xlWorksheetNew.Cells[row, 5] = dtab10.Rows[0]["DQTY_EWai"].ToString();
                        xlWorksheetNew.Cells[row, 6] = dtab10.Rows[0]["JingZhong"].ToString();
                        xlWorksheetNew.Cells[row, 7] = dtab10.Rows[0]["DQTY_heji"].ToString();
                        xlWorksheetNew.Cells[row, 8] = dtab10.Rows[0]["DQTY_ShuiFen"].ToString();
                        xlWorksheetNew.Cells[row, 9] = dtab10.Rows[0]["DQTY_ZaZhi"].ToString();
                        xlWorksheetNew.Cells[row, 10] = dtab10.Rows[0]["DQTY_MeiBian"].ToString();
                        xlWorksheetNew.Cells[row, 11] = dtab10.Rows[0]["DQTY_HongShang"].ToString();
                        xlWorksheetNew.Cells[row, 12] = dtab10.Rows[0]["Net_JingZhong"].ToString();
                        xlWorksheetNew.Cells[row, 13] = dtab10.Rows[0]["Amount"].ToString();
                        xlWorksheetNew.Cells[row, 14] = dtab10.Rows[0]["UnloadExpense"].ToString();
                        xlWorksheetNew.Cells[row, 15] = dtab10.Rows[0]["ActualAmount"].ToString();
                        xlWorksheetNew.Cells[row, 16] = (double.Parse(dtab10.Rows[0]["Amount"].ToString()) / double.Parse(dtab10.Rows[0]["Net_JingZhong"].ToString())).ToString();
                        xlWorksheetNew.Cells[row, 17] = dtab10.Rows[0]["sgjl"].ToString();
                    }

                }

                // Row 14 takes the month-to-date totals of the 27–30 band.
                row = 14;

                // The extra space before the upper bound in this text does not change the query.
                reportSql = "SELECT SUM(QTY_ShuiFen) AS QTY_ShuiFen,SUM(QTY_ZaZhi) AS QTY_ZaZhi,SUM(DQTY_EWai) AS DQTY_EWai,SUM(JingZhong) AS JingZhong,SUM(DQTY_heji) AS DQTY_heji,SUM(DQTY_ShuiFen) AS DQTY_ShuiFen,SUM(DQTY_ZaZhi) AS DQTY_ZaZhi,SUM(DQTY_MeiBian) AS DQTY_MeiBian,SUM(DQTY_HongShang) AS DQTY_HongShang,SUM(Net_JingZhong) AS Net_JingZhong,SUM(Amount) AS Amount,SUM(UnloadExpense) AS UnloadExpense,SUM(ActualAmount) AS ActualAmount,COUNT(*) AS sgjl  FROM T_Record WHERE (TagBalance = 1) and  date>=@MonthStart and Date<=@Date and MailzeFrom=@MailzeFrom and Region=@Region and  ProductName=@ProductName and freeitem01=@DengJi and ShuiFen>=27  and ShuiFen<30";

                SqlDataAdapter sda11 = new SqlDataAdapter(reportSql, conn);
                AddQueryParameters(sda11, dt, monthStart, yearStart);
                DataTable dtab11 = new DataTable();
                sda11.Fill(dtab11);
                if (dtab11.Rows.Count > 0)
                {
                    if (int.Parse(dtab11.Rows[0]["sgjl"].ToString()) > 0)
                    {
                        xlWorksheetNew.Cells[row, 3] = (double.Parse(dtab11.Rows[0]["QTY_ShuiFen"].ToString()) / double.Parse(dtab11.Rows[0]["JingZhong"].ToString())).ToString();

                        xlWorksheetNew.Cells[row, 4] = (double.Parse(dtab11.Rows[0]["QTY_ZaZhi"].ToString()) / double.Parse(dtab11.Rows[0]["JingZhong"].ToString())).ToString();

                        xlWorksheetNew.Cells[row, 5] = dtab11.Rows[0]["DQTY_EWai"].ToString();
                        xlWorksheetNew.Cells[row, 6] = dtab11.Rows[0]["JingZhong"].ToString();
                        xlWorksheetNew.Cells[row, 7] = dtab11.Rows[0]["DQTY_heji"].ToString();
                        xlWorksheetNew.Cells[row, 8] = dtab11.Rows[0]["DQTY_ShuiFen"].ToString();
                        xlWorksheetNew.Cells[row, 9] = dtab11.Rows[0]["DQTY_ZaZhi"].ToString();
                        xlWorksheetNew.Cells[row, 10] = dtab11.Rows[0]["DQTY_MeiBian"].ToString();
                        xlWorksheetNew.Cells[row, 11] = dtab11.Rows[0]["DQTY_HongShang"].ToString();
                        xlWorksheetNew.Cells[row, 12] = dtab11.Rows[0]["Net_JingZhong"].ToString();
                        xlWorksheetNew.Cells[row, 13] = dtab11.Rows[0]["Amount"].ToString();
                        xlWorksheetNew.Cells[row, 14] = dtab11.Rows[0]["UnloadExpense"].ToString();
                        xlWorksheetNew.Cells[row, 15] = dtab11.Rows[0]["ActualAmount"].ToString();
                        xlWorksheetNew.Cells[row, 16] = (double.Parse(dtab11.Rows[0]["Amount"].ToString()) / double.Parse(dtab11.Rows[0]["Net_JingZhong"].ToString())).ToString();
                        xlWorksheetNew.Cells[row, 17] = dtab11.Rows[0]["sgjl"].ToString();
                    }

                }

                // Row 15 takes the year-to-date totals of the 27–30 band.
                row = 15;

                reportSql = "SELECT SUM(QTY_ShuiFen) AS QTY_ShuiFen,SUM(QTY_ZaZhi) AS QTY_ZaZhi,SUM(DQTY_EWai) AS DQTY_EWai,SUM(JingZhong) AS JingZhong,SUM(DQTY_heji) AS DQTY_heji,SUM(DQTY_ShuiFen) AS DQTY_ShuiFen,SUM(DQTY_ZaZhi) AS DQTY_ZaZhi,SUM(DQTY_MeiBian) AS DQTY_MeiBian,SUM(DQTY_HongShang) AS DQTY_HongShang,SUM(Net_JingZhong) AS Net_JingZhong,SUM(Amount) AS Amount,SUM(UnloadExpense) AS UnloadExpense,SUM(ActualAmount) AS ActualAmount,COUNT(*) AS sgjl  FROM T_Record WHERE (TagBalance = 1) and  date>=@YearStart and Date<=@Date and MailzeFrom=@MailzeFrom and Region=@Region and  ProductName=@ProductName and freeitem01=@DengJi and ShuiFen>=27 and ShuiFen<30";

                SqlDataAdapter sda12 = new SqlDataAdapter(reportSql, conn);
                AddQueryParameters(sda12, dt, monthStart, yearStart);
                DataTable dtab12 = new DataTable();
                sda12.Fill(dtab12);
                if (dtab12.Rows.Count > 0)
                {
                    if (int.Parse(dtab12.Rows[0]["sgjl"].ToString()) > 0)
                    {
                        xlWorksheetNew.Cells[row, 3] = (double.Parse(dtab12.Rows[0]["QTY_ShuiFen"].ToString()) / double.Parse(dtab12.Rows[0]["JingZhong"].ToString())).ToString();

                        xlWorksheetNew.Cells[row, 4] = (double.Parse(dtab12.Rows[0]["QTY_ZaZhi"].ToString()) / double.Parse(dtab12.Rows[0]["JingZhong"].ToString())).ToString();

                        xlWorksheetNew.Cells[row, 5] = dtab12.Rows[0]["DQTY_EWai"].ToString();
                        xlWorksheetNew.Cells[row, 6] = dtab12.Rows[0]["JingZhong"].ToString();
                        xlWorksheetNew.Cells[row, 7] = dtab12.Rows[0]["DQTY_heji"].ToString();
                        xlWorksheetNew.Cells[row, 8] = dtab12.Rows[0]["DQTY_ShuiFen"].ToString();
                        xlWorksheetNew.Cells[row, 9] = dtab12.Rows[0]["DQTY_ZaZhi"].ToString();
                        xlWorksheetNew.Cells[row, 10] = dtab12.Rows[0]["DQTY_MeiBian"].ToString();
                        xlWorksheetNew.Cells[row, 11] = dtab12.Rows[0]["DQTY_HongShang"].ToString();
                        xlWorksheetNew.Cells[row, 12] = dtab12.Rows[0]["Net_JingZhong"].ToString();
                        xlWorksheetNew.Cells[row, 13] = dtab12.Rows[0]["Amount"].ToString();
                        xlWorksheetNew.Cells[row, 14] = dtab12.Rows[0]["UnloadExpense"].ToString();
                        xlWorksheetNew.Cells[row, 15] = dtab12.Rows[0]["ActualAmount"].ToString();
                        xlWorksheetNew.Cells[row, 16] = (double.Parse(dtab12.Rows[0]["Amount"].ToString()) / double.Parse(dtab12.Rows[0]["Net_JingZhong"].ToString())).ToString();
                        xlWorksheetNew.Cells[row, 17] = dtab12.Rows[0]["sgjl"].ToString();
                    }

                }

                // Row 16 starts the last trio.
                row = 16;

                // The last band has only a lower bound, so every ShuiFen of 30 or more, however
                // high, is summed into rows 16 to 18.
                reportSql = "SELECT SUM(QTY_ShuiFen) AS QTY_ShuiFen,SUM(QTY_ZaZhi) AS QTY_ZaZhi,SUM(DQTY_EWai) AS DQTY_EWai,SUM(JingZhong) AS JingZhong,SUM(DQTY_heji) AS DQTY_heji,SUM(DQTY_ShuiFen) AS DQTY_ShuiFen,SUM(DQTY_ZaZhi) AS DQTY_ZaZhi,SUM(DQTY_MeiBian) AS DQTY_MeiBian,SUM(DQTY_HongShang) AS DQTY_HongShang,SUM(Net_JingZhong) AS Net_JingZhong,SUM(Amount) AS Amount,SUM(UnloadExpense) AS UnloadExpense,SUM(ActualAmount) AS ActualAmount,COUNT(*) AS sgjl  FROM T_Record WHERE (TagBalance = 1)   and Date=@Date and MailzeFrom=@MailzeFrom and Region=@Region and  ProductName=@ProductName and freeitem01=@DengJi and ShuiFen>=30";

                SqlDataAdapter sda13 = new SqlDataAdapter(reportSql, conn);
                AddQueryParameters(sda13, dt, monthStart, yearStart);
                DataTable dtab13 = new DataTable();
                sda13.Fill(dtab13);
                if (dtab13.Rows.Count > 0)
                {
                    if (int.Parse(dtab13.Rows[0]["sgjl"].ToString()) > 0)
                    {
                        xlWorksheetNew.Cells[row, 3] = (double.Parse(dtab13.Rows[0]["QTY_ShuiFen"].ToString()) / double.Parse(dtab13.Rows[0]["JingZhong"].ToString())).ToString();

                        xlWorksheetNew.Cells[row, 4] = (double.Parse(dtab13.Rows[0]["QTY_ZaZhi"].ToString()) / double.Parse(dtab13.Rows[0]["JingZhong"].ToString())).ToString();

                        xlWorksheetNew.Cells[row, 5] = dtab13.Rows[0]["DQTY_EWai"].ToString();
                        xlWorksheetNew.Cells[row, 6] = dtab13.Rows[0]["JingZhong"].ToString();
                        xlWorksheetNew.Cells[row, 7] = dtab13.Rows[0]["DQTY_heji"].ToString();
                        xlWorksheetNew.Cells[row, 8] = dtab13.Rows[0]["DQTY_ShuiFen"].ToString();
                        xlWorksheetNew.Cells[row, 9] = dtab13.Rows[0]["DQTY_ZaZhi"].ToString();
                        xlWorksheetNew.Cells[row, 10] = dtab13.Rows[0]["DQTY_MeiBian"].ToString();
                        xlWorksheetNew.Cells[row, 11] = dtab13.Rows[0]["DQTY_HongShang"].ToString();
                        xlWorksheetNew.Cells[row, 12] = dtab13.Rows[0]["Net_JingZhong"].ToString();
                        xlWorksheetNew.Cells[row, 13] = dtab13.Rows[0]["Amount"].ToString();
                        xlWorksheetNew.Cells[row, 14] = dtab13.Rows[0]["UnloadExpense"].ToString();
                        xlWorksheetNew.Cells[row, 15] = dtab13.Rows[0]["ActualAmount"].ToString();
                        xlWorksheetNew.Cells[row, 16] = (double.Parse(dtab13.Rows[0]["Amount"].ToString()) / double.Parse(dtab13.Rows[0]["Net_JingZhong"].ToString())).ToString();
                        xlWorksheetNew.Cells[row, 17] = dtab13.Rows[0]["sgjl"].ToString();
                    }

                }

                // Row 17 takes the month-to-date totals for ShuiFen of 30 and above.
                row = 17;

                reportSql = "SELECT SUM(QTY_ShuiFen) AS QTY_ShuiFen,SUM(QTY_ZaZhi) AS QTY_ZaZhi,SUM(DQTY_EWai) AS DQTY_EWai,SUM(JingZhong) AS JingZhong,SUM(DQTY_heji) AS DQTY_heji,SUM(DQTY_ShuiFen) AS DQTY_ShuiFen,SUM(DQTY_ZaZhi) AS DQTY_ZaZhi,SUM(DQTY_MeiBian) AS DQTY_MeiBian,SUM(DQTY_HongShang) AS DQTY_HongShang,SUM(Net_JingZhong) AS Net_JingZhong,SUM(Amount) AS Amount,SUM(UnloadExpense) AS UnloadExpense,SUM(ActualAmount) AS ActualAmount,COUNT(*) AS sgjl  FROM T_Record WHERE (TagBalance = 1) and  date>=@MonthStart and Date<=@Date and MailzeFrom=@MailzeFrom and Region=@Region and  ProductName=@ProductName and freeitem01=@DengJi and ShuiFen>=30";

                SqlDataAdapter sda14 = new SqlDataAdapter(reportSql, conn);
                AddQueryParameters(sda14, dt, monthStart, yearStart);
                DataTable dtab14 = new DataTable();
                sda14.Fill(dtab14);
                if (dtab14.Rows.Count > 0)
                {
                    if (int.Parse(dtab14.Rows[0]["sgjl"].ToString()) > 0)
                    {
                        xlWorksheetNew.Cells[row, 3] = (double.Parse(dtab14.Rows[0]["QTY_ShuiFen"].ToString()) / double.Parse(dtab14.Rows[0]["JingZhong"].ToString())).ToString();

                        xlWorksheetNew.Cells[row, 4] = (double.Parse(dtab14.Rows[0]["QTY_ZaZhi"].ToString()) / double.Parse(dtab14.Rows[0]["JingZhong"].ToString())).ToString();

                        xlWorksheetNew.Cells[row, 5] = dtab14.Rows[0]["DQTY_EWai"].ToString();
                        xlWorksheetNew.Cells[row, 6] = dtab14.Rows[0]["JingZhong"].ToString();
                        xlWorksheetNew.Cells[row, 7] = dtab14.Rows[0]["DQTY_heji"].ToString();
                        xlWorksheetNew.Cells[row, 8] = dtab14.Rows[0]["DQTY_ShuiFen"].ToString();
                        xlWorksheetNew.Cells[row, 9] = dtab14.Rows[0]["DQTY_ZaZhi"].ToString();
                        xlWorksheetNew.Cells[row, 10] = dtab14.Rows[0]["DQTY_MeiBian"].ToString();
                        xlWorksheetNew.Cells[row, 11] = dtab14.Rows[0]["DQTY_HongShang"].ToString();
                        xlWorksheetNew.Cells[row, 12] = dtab14.Rows[0]["Net_JingZhong"].ToString();
                        xlWorksheetNew.Cells[row, 13] = dtab14.Rows[0]["Amount"].ToString();
                        xlWorksheetNew.Cells[row, 14] = dtab14.Rows[0]["UnloadExpense"].ToString();
                        xlWorksheetNew.Cells[row, 15] = dtab14.Rows[0]["ActualAmount"].ToString();
                        xlWorksheetNew.Cells[row, 16] = (double.Parse(dtab14.Rows[0]["Amount"].ToString()) / double.Parse(dtab14.Rows[0]["Net_JingZhong"].ToString())).ToString();
                        xlWorksheetNew.Cells[row, 17] = dtab14.Rows[0]["sgjl"].ToString();
                    }

                }

                // Row 18 takes the year-to-date totals and is the last row written.
                row = 18;

                reportSql = "SELECT SUM(QTY_ShuiFen) AS QTY_ShuiFen,SUM(QTY_ZaZhi) AS QTY_ZaZhi,SUM(DQTY_EWai) AS DQTY_EWai,SUM(JingZhong) AS JingZhong,SUM(DQTY_heji) AS DQTY_heji,SUM(DQTY_ShuiFen) AS DQTY_ShuiFen,SUM(DQTY_ZaZhi) AS DQTY_ZaZhi,SUM(DQTY_MeiBian) AS DQTY_MeiBian,SUM(DQTY_HongShang) AS DQTY_HongShang,SUM(Net_JingZhong) AS Net_JingZhong,SUM(Amount) AS Amount,SUM(UnloadExpense) AS UnloadExpense,SUM(ActualAmount) AS ActualAmount,COUNT(*) AS sgjl  FROM T_Record WHERE (TagBalance = 1) and  date>=@YearStart and Date<=@Date and MailzeFrom=@MailzeFrom and Region=@Region and  ProductName=@ProductName and freeitem01=@DengJi and ShuiFen>=30";

                SqlDataAdapter sda15 = new SqlDataAdapter(reportSql, conn);
                AddQueryParameters(sda15, dt, monthStart, yearStart);
                DataTable dtab15 = new DataTable();
                sda15.Fill(dtab15);
                if (dtab15.Rows.Count > 0)
                {
                    if (int.Parse(dtab15.Rows[0]["sgjl"].ToString()) > 0)
                    {
                        xlWorksheetNew.Cells[row, 3] = (double.Parse(dtab15.Rows[0]["QTY_ShuiFen"].ToString()) / double.Parse(dtab15.Rows[0]["JingZhong"].ToString())).ToString();

                        xlWorksheetNew.Cells[row, 4] = (double.Parse(dtab15.Rows[0]["QTY_ZaZhi"].ToString()) / double.Parse(dtab15.Rows[0]["JingZhong"].ToString())).ToString();

                        xlWorksheetNew.Cells[row, 5] = dtab15.Rows[0]["DQTY_EWai"].ToString();
                        xlWorksheetNew.Cells[row, 6] = dtab15.Rows[0]["JingZhong"].ToString();
                        xlWorksheetNew.Cells[row, 7] = dtab15.Rows[0]["DQTY_heji"].ToString();
                        xlWorksheetNew.Cells[row, 8] = dtab15.Rows[0]["DQTY_ShuiFen"].ToString();
                        xlWorksheetNew.Cells[row, 9] = dtab15.Rows[0]["DQTY_ZaZhi"].ToString();
                        xlWorksheetNew.Cells[row, 10] = dtab15.Rows[0]["DQTY_MeiBian"].ToString();
                        xlWorksheetNew.Cells[row, 11] = dtab15.Rows[0]["DQTY_HongShang"].ToString();
                        xlWorksheetNew.Cells[row, 12] = dtab15.Rows[0]["Net_JingZhong"].ToString();
                        xlWorksheetNew.Cells[row, 13] = dtab15.Rows[0]["Amount"].ToString();
                        xlWorksheetNew.Cells[row, 14] = dtab15.Rows[0]["UnloadExpense"].ToString();
                        xlWorksheetNew.Cells[row, 15] = dtab15.Rows[0]["ActualAmount"].ToString();
                        xlWorksheetNew.Cells[row, 16] = (double.Parse(dtab15.Rows[0]["Amount"].ToString()) / double.Parse(dtab15.Rows[0]["Net_JingZhong"].ToString())).ToString();
                        xlWorksheetNew.Cells[row, 17] = dtab15.Rows[0]["sgjl"].ToString();
                    }

                }


                // The file name combines the report date with the current time to the second.
                // Repeated exports of one date into the same folder therefore get different names,
                // unless two finish within the same second.
                string savePath = path + "\\粮食质量水分统计表(" + dt.ToString("yyyy-MM-dd") + ")_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".xls";
                // Missing.Value is passed for every optional argument, so Excel uses its own
                // defaults for them. xlNoChange keeps the workbook's access mode as it is.
                workbook.SaveAs(savePath, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, XlSaveAsAccessMode.xlNoChange, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);

                // Releases run child before parent: worksheet, then sheets collection, workbook
                // and workbooks collection. Quit follows, and the application comes last.
                // References left alive can keep the Excel process running after Quit.
                this.NAR(xlWorksheetNew);
                this.NAR(sheets);
                this.NAR(workbook);
                this.NAR(workbooks);
                // Quit closes the hidden instance. The workbook has just been saved, so no save
                // prompt is expected.
                excel.Quit();
                // The Application wrapper is released last, because the Quit call above still
                // needed it.
                this.NAR(excel);
                // This is reached only after SaveAs returned, so the message follows a completed
                // write to savePath.
                MessageBox.Show("导出报表成功！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // Closing the form after a successful export means a further export needs the form
                // opened again. The new instance then gets a fresh connection from its field
                // initializer.
                this.Close();
            }  
        }

        /// <summary>
        /// Exit button: closes the form without exporting anything.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
