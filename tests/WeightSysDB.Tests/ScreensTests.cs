/*
 * Drives each screen the way a user reaches it. Open clicks the main menu item and returns the new
 * MDI child, Menu finds the child's merged items, and Click and Raise reach the grid's and form's
 * protected handlers. Export sets the date pickers and presses button1. Reports go into a fresh
 * temporary folder from Folder; Sheet reads the single tab-separated file back, and Cell, Near and
 * Figure compare it with figures recomputed from T_Record through Records, D and Sum. Each test
 * also compares d.Texts with the messages it expects, in order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WeightSysDB.WeightSysDBClass;
using Xunit;

namespace WeightSysDB.Tests
{
    // 发货单位, 粮价设置, the three report exports and the LED, each opened as the main window's menu opens it.
    public class ScreensTests
    {
        /// <summary>
        /// The grid must start with one row per T_Supplier row. Of the three 增加 clicks only the
        /// first adds a row, because a repeated name and a blank name are refused. Row n is then
        /// loaded, renamed through 修改, loaded again and deleted. No 试验粮商 supplier may remain, and
        /// d.Texts must list the five messages in that order.
        /// </summary>
        [Fact]
        public void SupplierListAddRenameDelete()
        {
            Ui.Run(() =>
            {
                using (var main = Main())
                using (var d = Ui.Answer())
                {
                    var f = Open(main, "发货单位");
                    var g = Ui.Find<DataGridView>(f, "dataGridView1");
                    var name = Ui.Find<TextBox>(f, "txtRole");
                    int n = Db.Table("select * from T_Supplier").Rows.Count;
                    Assert.Equal(n, g.Rows.Count);
                    foreach (var text in new[] { "试验粮商", "试验粮商", " " })
                    {
                        name.Text = text;
                        Menu(f, "增加").PerformClick();
                    }
                    Assert.Equal(n + 1, g.Rows.Count);
                    Click(g, n);
                    Assert.Equal("试验粮商", name.Text);
                    name.Text = "试验粮商二";
                    Menu(f, "修改").PerformClick();
                    Assert.Equal("试验粮商二", g.Rows[n].Cells[1].Value);
                    Click(g, n);
                    g.CurrentCell = g.Rows[0].Cells[0];                              // the selection moves on: the loaded row is deleted
                    Menu(f, "删除").PerformClick();
                    Assert.Equal(n, g.Rows.Count);
                    Assert.Empty(Db.Table("select * from T_Supplier where Supplier like N'试验粮商%'").Rows);
                    Assert.Equal(new[] { "增加发货单位成功！", "发货单位已存在！", "信息不完整！", "信息修改成功！", "删除成功！" }, d.Texts);
                }
            });
        }

        /// <summary>
        /// Reflection wraps the SqlException from the unknown table in a TargetInvocationException.
        /// The next statement must still report one affected row, so a failed OperateData must not
        /// leave its connection unusable. The last call removes that row again.
        /// </summary>
        [Fact]
        public void AFailedStatementLeavesTheConnectionClosedForTheNext()
        {
            Type type = typeof(Frm_Main).Assembly.GetType("WeightSysDB.WeightSysDBClass.DBOperate");   // internal to the program
            object operate = Activator.CreateInstance(type, true);
            Func<string, object> run = sql => type.GetMethod("OperateData").Invoke(operate, new object[] { sql });
            var failed = Assert.Throws<TargetInvocationException>(() => run("insert into T_NoSuchTable(Supplier) values('x')"));
            Assert.IsType<System.Data.SqlClient.SqlException>(failed.InnerException);
            Assert.Equal(1, run("insert into T_Supplier(Supplier) values(N'试验粮商三')"));
            run("delete from T_Supplier where Supplier=N'试验粮商三'");
        }

        /// <summary>
        /// Loads the grade 3 rule with WaterLow 14 of 城南收购点 and checks the four boxes it fills.
        /// Changing the price enables 修改; 复制 then enables 增加. Both 修改 and 增加 end in the
        /// unregistered message, so the table keeps its row count and the price stays 2.22.
        /// </summary>
        [Fact]
        public void PriceRulesListLoadAndDongleRefusesAddAndSave()
        {
            Ui.Run(() =>
            {
                using (var main = Main())
                using (var d = Ui.Answer())
                {
                    var f = Open(main, "价格信息设置表");
                    var g = Ui.Find<DataGridView>(f, "dataGridView1");
                    int n = Db.Table("select * from T_SourcePrice").Rows.Count;
                    Assert.Equal(n, g.Rows.Count);
                    Assert.False(g.Columns[2].Visible); // 计价方式 is hidden while SS_FoodSourceInfo is off, as in Load
                    object id = PriceId("3", 14);
                    Click(g, RowOf(g, id));
                    Assert.Equal(new[] { "14", "25", "3", "2.22" }, new[] { "txtLow", "txtHigh", "cmbGrade", "txtPrice" }.Select(c => Ui.Find<Control>(f, c).Text));
                    // With a rule loaded and unedited, only 复制 and 设为默认 are enabled.
                    Assert.True(Menu(f, "复制").Enabled && Menu(f, "设为默认").Enabled && !Menu(f, "增加").Enabled && !Menu(f, "修改").Enabled);
                    Ui.Find<TextBox>(f, "txtPrice").Text = "2.5";
                    Assert.True(Menu(f, "修改").Enabled);
                    Menu(f, "修改").PerformClick();
                    Menu(f, "复制").PerformClick();
                    Assert.True(Menu(f, "增加").Enabled);
                    Menu(f, "增加").PerformClick();
                    string refused = "该软件未注册,如需注册请联系：" + GlobalDefination.SF_Tel;
                    Assert.Equal(new[] { refused, refused }, d.Texts);
                    Assert.Equal(n, Db.Table("select * from T_SourcePrice").Rows.Count);
                    Assert.Equal(2.22, Convert.ToDouble(Db.Table("select Price from T_SourcePrice where ID=" + id).Rows[0][0]));
                }
            });
        }

        /// <summary>
        /// Adds a rule in another region with WaterLow 40, so that a row can be deleted without
        /// touching the 城南收购点 rules. The first export comes before any rule is loaded and is
        /// refused. Setting grade 3 and then grade 2 as default shows the flag moving, and leaves
        /// def as the loaded rule that the export writes.
        /// </summary>
        [Fact]
        public void PriceRulesSetDefaultExportAndHiddenDelete()
        {
            Ui.Run(() =>
            {
                Db.Exec("insert into T_SourcePrice (RegionName, MailzeFrom, Type, Grade, Price, DefaultFlag, ProductName, WaterLow, WaterHigh) values (N'东郊收购点', N'散收', N'新', N'5', 1.5, 0, N'玉米', 40, 50)");
                using (var main = Main())
                using (var d = Ui.Answer())
                {
                    var f = Open(main, "价格信息设置表");
                    var g = Ui.Find<DataGridView>(f, "dataGridView1");
                    string dir = Folder(d);
                    Menu(f, "导出直秤价格表").PerformClick(); // no rule loaded yet
                    object def = PriceId("2", 14), other = PriceId("3", 14), extra = Db.Table("select ID from T_SourcePrice where WaterLow=40").Rows[0][0];
                    foreach (var id in new[] { other, def })
                    {
                        Click(g, RowOf(g, id));
                        Menu(f, "设为默认").PerformClick();
                        // After each 设为默认, exactly one rule of the region has DefaultFlag 1, and
                        // T_DRTable's default rows carry exactly that rule's grade.
                        Assert.Equal(new[] { id }, Db.Table("select ID from T_SourcePrice where DefaultFlag=1 and RegionName=N'城南收购点'").Select().Select(r => r[0]));
                        Assert.Equal(new object[] { Db.Table("select Grade from T_SourcePrice where ID=" + id).Rows[0][0] }, Db.Table("select Grade from T_DRTable where DefaultFlag=1").Select().Select(r => r[0]));
                    }
                    Menu(f, "导出直秤价格表").PerformClick(); // the rule of row def is loaded
                    var s = Sheet(dir);
                    var rule = Db.Table("select * from T_SourcePrice where ID=" + def).Rows[0];
                    var cols = new[] { "Grade", "Price", "WaterDeductQTY", "InpDeductQTY", "WaterSTD", "FullSunFees", "WaterDeductPrice", "MildewDeductQTY", "MildewSTD" };
                    // Range(2, 9) yields columns 2 to 10, which are paired in order with the nine
                    // fields of row 3.
                    Assert.Equal(cols.Select(c => Convert.ToString(rule[c])), Enumerable.Range(2, 9).Select(c => Cell(s, 3, c)));
                    Assert.Equal(new[] { rule["WaterLow"], rule["WaterLow"], rule["WaterHigh"] }.Select(Convert.ToString), new[] { 10, 11, 12 }.Select(r => Cell(s, r, 3)));
                    d.Path = null;                                  // the folder dialog cancelled: nothing is written
                    Menu(f, "导出直秤价格表").PerformClick();
                    // 删除 stays hidden until the form receives Ctrl+Alt+Shift+S. OnKeyDown is
                    // protected, so Raise calls it by reflection.
                    Assert.False(Menu(f, "删除").Available);
                    Raise(f, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.Alt | Keys.Shift | Keys.S));
                    Assert.True(Menu(f, "删除").Available);
                    Click(g, RowOf(g, extra));
                    Menu(f, "删除").PerformClick();
                    Assert.Empty(Db.Table("select * from T_SourcePrice where ID=" + extra).Rows);
                    // The newest 粮源价格记录删除 log entry must mention the deleted ID as #ID followed by
                    // a comma.
                    Assert.Contains("#" + extra + ",", (string)Db.Table("select Detail from T_SysLog where Action=N'粮源价格记录删除' order by ID desc").Rows[0][0]);
                    Assert.Equal(new[] { "没有选中要导出的对应的价格信息！", "设置默认成功!!!", "设置默认成功!!!", "导出直秤价格表成功！", "路径不正确！", "删除成功！" }, d.Texts);
                }
            });
        }

        /// <summary>
        /// Exporting a day without purchases writes no file. For the next day, each of the five
        /// moisture bands gets three rows: day, month to date and year to date, at row 4 + 3b + p.
        /// For example, band 2 (25 to 27) for the month is row 4 + 6 + 1 = 11.
        /// </summary>
        [Fact]
        public void WaterSectionExportsEachMoistureBandOfDayMonthAndYear()
        {
            Ui.Run(() =>
            {
                using (var main = Main())
                using (var d = Ui.Answer())
                {
                    var f = Open(main, "质量、水分统计表");
                    string dir = Folder(d);
                    Export(f, 7);
                    Assert.Empty(Directory.GetFiles(dir));
                    Export(f, 8);
                    Assert.Equal(new[] { "日期：2024-10-07无收购数据！", "导出报表成功！" }, d.Texts);
                    var s = Sheet(dir);
                    Assert.Equal("单位名称：" + GlobalDefination.DWMC + "       报表日期：2024-10-08                报表人：admin", Cell(s, 2, 1));
                    // Bands are half-open, with low inclusive and high exclusive; 1e9 leaves the
                    // last band without a top.
                    double[] low = { 14, 20, 25, 27, 30 }, high = { 20, 25, 27, 30, 1e9 };
                    string[] from = { "2024-10-08", "2024-10-01", "2024-01-01" };
                    Assert.NotEmpty(Records("2024-10-08", "2024-10-08"));
                    for (int b = 0; b < 5; b++)
                        for (int p = 0; p < 3; p++)
                        {
                            var r = Records(from[p], "2024-10-08").Where(x => D(x, "ShuiFen") >= low[b] && D(x, "ShuiFen") < high[b]).ToList();
                            int row = 4 + 3 * b + p;
                            Figure(r.Count, r.Count, Cell(s, row, 17));
                            // Column 3 is the band's water-deducted weight over its JingZhong.
                            // This is a weighted ratio, not a mean of per-record ratios.
                            Figure(r.Count, Sum(r, "QTY_ShuiFen") / Sum(r, "JingZhong"), Cell(s, row, 3));
                            Figure(r.Count, Sum(r, "JingZhong"), Cell(s, row, 6));
                            Figure(r.Count, Sum(r, "Net_JingZhong"), Cell(s, row, 12));
                            Figure(r.Count, Sum(r, "Amount") / Sum(r, "Net_JingZhong"), Cell(s, row, 16));
                        }
                }
            });
        }

        /// <summary>
        /// Opens the list twice. The first form exports the full layout, first for days without
        /// records (refused) and then for the two test days. The second form, with checkBox1 on,
        /// exports the brief layout into its own folder. Rows are matched by barcode or vehicle,
        /// not by position.
        /// </summary>
        [Fact]
        public void DetailedListExportsEachRecordInBothLayouts()
        {
            Ui.Run(() =>
            {
                using (var main = Main())
                using (var d = Ui.Answer())
                {
                    var recs = Records("2024-10-08", "2024-10-09");
                    int n = recs.Count;
                    var f = Open(main, "粮食收购明细清单");
                    string full = Folder(d);
                    Export(f, 1, 2);
                    Export(f, 8, 9);
                    f = Open(main, "粮食收购明细清单");
                    string brief = Folder(d);
                    Ui.Find<CheckBox>(f, "checkBox1").Checked = true;
                    Export(f, 8, 9);
                    Assert.Equal(new[] { "没有要导出的数据", "导出报表成功！", "导出报表成功！" }, d.Texts);
                    var s = Sheet(full);
                    Assert.Equal("单位名称:" + GlobalDefination.DWMC + "      报表日期:2024-10-08 至 2024-10-09", Cell(s, 2, 1));
                    for (int i = 1; i <= n; i++)
                    {
                        // Column 26 holds the barcode after a leading apostrophe, so the match
                        // prefixes one.
                        var r = recs.First(x => "'" + x["Barcode"] == Cell(s, 3 + i, 26));
                        Assert.Equal(new[] { i.ToString(), r["Date"], r["Seller"] }, new[] { 1, 2, 3 }.Select(c => Cell(s, 3 + i, c)));
                        Near(D(r, "JingZhong"), Cell(s, 3 + i, 11));
                        Near(D(r, "Net_JingZhong"), Cell(s, 3 + i, 14));
                        Near(D(r, "UnloadExpense") + D(r, "nfreeitem01"), Cell(s, 3 + i, 17));
                        // Column 22 is Amount over JingZhong less DQTY_ZaZhi, halved and rounded
                        // half away from zero to four places. For example, 33387.55 / (15980 −
                        // 79.9) ≈ 2.09983, halved 1.04992, expected as 1.0499.
                        Near(Math.Round(D(r, "Amount") / (D(r, "JingZhong") - D(r, "DQTY_ZaZhi")) / 2, 4, MidpointRounding.AwayFromZero), Cell(s, 3 + i, 22));
                    }
                    // The subtotal row comes right after the n records, and the total row two
                    // below it. With n = 5, row 9 holds =SUM(K4:K8) and row 11 holds =K9+0.
                    Assert.Equal(new[] { "小计", "=SUM(K4:K" + (3 + n) + ")", "=P" + (4 + n) + "/K" + (4 + n), "合计", "=K" + (4 + n) + "+0" },
                        new[] { Cell(s, 4 + n, 1), Cell(s, 4 + n, 11), Cell(s, 4 + n, 15), Cell(s, 6 + n, 1), Cell(s, 6 + n, 11) });
                    s = Sheet(brief);
                    for (int i = 1; i <= n; i++)
                    {
                        var r = recs.First(x => (string)x["VehicleNo"] == Cell(s, 3 + i, 2));
                        Near(D(r, "JingZhong"), Cell(s, 3 + i, 6));
                        Near(Math.Round(D(r, "Amount") / (D(r, "JingZhong") - D(r, "DQTY_ZaZhi")), 4, MidpointRounding.AwayFromZero), Cell(s, 3 + i, 7));
                        Near(D(r, "Amount"), Cell(s, 3 + i, 8));
                    }
                    Assert.Equal(new[] { "车号", "小计", "=H" + (4 + n) + "/F" + (4 + n), "合计", "=F" + (4 + n) + "+0" },
                        new[] { Cell(s, 3, 2), Cell(s, 4 + n, 1), Cell(s, 4 + n, 7), Cell(s, 6 + n, 1), Cell(s, 6 + n, 6) });
                }
            });
        }

        /// <summary>
        /// Inserts 31 settled records on one day, each with JingZhong 20000 and Amount 40000 + 1000
        /// × i, and exports them in the brief layout. The total must add the two page subtotals,
        /// and its unit price must divide the total row's own cells.
        /// </summary>
        [Fact]
        public void DetailedListCondensedTotalPriceIsItsAmountOverItsWeight()
        {
            Ui.Run(() =>
            {
                using (var main = Main())
                using (var d = Ui.Answer())
                {
                    // 31 records: 29 on the first page (小计 row 33), two on the second (小计 row 36), 合计 row 38.
                    for (int i = 0; i < 31; i++)
                        Db.Exec("insert into T_Record (Barcode, Date, VehicleNo, MailzeFrom, ProductName, freeitem01, Region, TagBalance, MaoZhong, PiZhong, DQTY_EWai,"
                            + " JingZhong, DQTY_ZaZhi, Amount, UnloadExpense, nfreeitem01, ActualAmount) values (@p0, N'2024-10-20', N'吉A20000', N'散收', N'玉米', N'商品粮', @p1,"
                            + " 1, 30000, 10000, 0, 20000, 0, @p2, 0, 0, @p2)", "T11" + i, GlobalDefination.RegionName, 40000 + 1000 * i);
                    // The finally removes every record of that day even when an assertion fails.
                    try
                    {
                        var f = Open(main, "粮食收购明细清单");
                        string dir = Folder(d);
                        Ui.Find<CheckBox>(f, "checkBox1").Checked = true;
                        Export(f, 20, 20);
                        var s = Sheet(dir);
                        Assert.Equal(new[] { "小计", "小计", "合计", "=H38/F38", "=H36+0+H33", "=F36+0+F33" },
                            new[] { Cell(s, 33, 1), Cell(s, 36, 1), Cell(s, 38, 1), Cell(s, 38, 7), Cell(s, 38, 8), Cell(s, 38, 6) });
                    }
                    finally { Db.Exec("delete from T_Record where Date=N'2024-10-20'"); }
                }
            });
        }

        /// <summary>
        /// When asked whether to continue with an empty day, the test answers No, so no file is
        /// written. For the exported day, columns 2, 4 and 6 hold the figures before, on and up to
        /// that day. Each is recomputed from all records by ordinally comparing the first ten
        /// characters of Date, PayTime or PullIntoDate.
        /// </summary>
        [Fact]
        public void GeneralReportExportsTotalsBeforeOnAndUpToTheDay()
        {
            Ui.Run(() =>
            {
                using (var main = Main())
                using (var d = Ui.Answer(DialogResult.No))
                {
                    var f = Open(main, "粮食收购总报表");
                    string dir = Folder(d);
                    Export(f, 7);
                    Assert.Empty(Directory.GetFiles(dir));
                    Export(f, 9);
                    Assert.Equal(new[] { "日期：2024-10-07无收购数据，确认继续生成当日报表吗？", "导出报表成功！" }, d.Texts);
                    var s = Sheet(dir);
                    Assert.Equal("品种：玉米报表日期：2024-10-09", Cell(s, 2, 1));
                    // Every date string sorts at or after the empty string and before 9999, so
                    // this fetches all matching records with no range.
                    var all = Records("", "9999");
                    Func<Func<int, bool>, string, IEnumerable<DataRow>, List<DataRow>> pick = (cmp, field, rows) =>
                        rows.Where(x => x[field] is string v && cmp(string.CompareOrdinal(v.Substring(0, 10), "2024-10-09"))).ToList();
                    foreach (var (col, cmp) in new (int, Func<int, bool>)[] { (2, c => c < 0), (4, c => c == 0), (6, c => c <= 0) })
                    {
                        var r = pick(cmp, "Date", all);
                        Figure(r.Count, r.Count, Cell(s, 14, col));
                        Figure(r.Count, Sum(r, "JingZhong"), Cell(s, 4, col));
                        Figure(r.Count, Sum(r, "UnloadExpense") + Sum(r, "nfreeitem01"), Cell(s, 9, col));
                        Figure(r.Count, Sum(r, "Amount") / Sum(r, "Net_JingZhong"), Cell(s, 12, col));
                        var paid = pick(cmp, "PayTime", all.Where(x => (bool)x["TagPay"]));
                        Figure(paid.Count, Sum(paid, "ActualAmount"), Cell(s, 15, col));
                        var drawn = pick(cmp, "PullIntoDate", Db.Table("select * from T_PullIntoCapital").Select());
                        Figure(drawn.Count, Sum(drawn, "PullIntoCapital"), Cell(s, 17, col));
                        double[] low = { 14, 20, 25, 27, 30 }, high = { 20, 25, 27, 30, 1e9 };
                        // Moisture bands appear only for the day (row 21) and up to it (row 22),
                        // in columns 2 to 6.
                        for (int b = 0; b < 5 && col > 2; b++)
                        {
                            var band = r.Where(x => D(x, "ShuiFen") >= low[b] && D(x, "ShuiFen") < high[b]).ToList();
                            Figure(band.Count, Sum(band, "JingZhong"), Cell(s, col == 4 ? 21 : 22, 2 + b));
                        }
                    }
                }
            });
        }

        /// <summary>
        /// setLED fills the six digit controls right-aligned with leading zeros, and keeps only the
        /// last six digits of a longer reading. So 1234567 shows 234567, which LEDnum then holds as
        /// a number.
        /// </summary>
        [Fact]
        public void LedShowsTheReadingRightAlignedOnSixDigits()
        {
            var led = new WeighttSysDB.LED();
            Func<string> shown = () => string.Concat(Enumerable.Range(1, 6).Select(i => Ui.Field<Control>(led, "led" + i).Text));
            led.setLED("12340");
            Assert.Equal("012340", shown());
            led.setLED("7");
            Assert.Equal("000007", shown());
            led.setLED("1234567");
            Assert.Equal("234567", shown());
            Assert.Equal(234567, led.LEDnum);
        }

        static Frm_Main Main()
        {
            var main = new Frm_Main();
            main.Show();
            return main;
        }

        /// <summary>
        /// Exactly one submenu item may carry the text. Last returns the newest child with that
        /// title, so a second Open of the same screen gets the new window.
        /// </summary>
        static Form Open(Frm_Main main, string text)
        {
            main.MainMenuStrip.Items.Cast<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.Cast<ToolStripItem>()).Single(i => i.Text == text).PerformClick();
            Ui.Pump(100);
            return main.MdiChildren.Last(c => c.Text == text);
        }

        // Under MDI the child's menu items are merged into the main window's menu.
        static ToolStripItem Menu(Form f, string text) => f.MdiParent.MainMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == text);

        /// <summary>
        /// Calls a non-public instance method by name, so protected handlers such as OnCellClick
        /// and OnKeyDown can be raised.
        /// </summary>
        static void Raise(object o, string on, EventArgs e) => o.GetType().GetMethod(on, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, new object[] { e });

        static void Click(DataGridView g, int row)
        {
            // The current cell is set before the click so that the screen's handler sees that row
            // as current.
            g.CurrentCell = g.Rows[row].Cells[0];
            Raise(g, "OnCellClick", new DataGridViewCellEventArgs(0, row));
        }

        static int RowOf(DataGridView g, object id) => g.Rows.Cast<DataGridViewRow>().Single(r => Equals(r.Cells[0].Value, id)).Index;

        static object PriceId(string grade, double low) => Db.Table("select ID from T_SourcePrice where RegionName=N'城南收购点' and Grade=N'" + grade + "' and WaterLow=" + low).Rows[0][0];

        // A new folder, the answer to the report forms' folder dialog.
        static string Folder(Dialogs d)
        {
            string dir = Path.Combine(Path.GetTempPath(), "screens-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            d.Path = dir;
            return dir;
        }

        /// <summary>
        /// The i-th day goes into dateTimePicker(i+1), all in the same month; button1 starts the
        /// export.
        /// </summary>
        static void Export(Form f, params int[] days)
        {
            for (int i = 0; i < days.Length; i++)
                Ui.Find<DateTimePicker>(f, "dateTimePicker" + (i + 1)).Value = new DateTime(2024, 10, days[i]);
            Ui.Find<Button>(f, "button1").PerformClick();
        }

        /// <summary>
        /// The folder must contain exactly one file; each of its lines is split on tabs into cells.
        /// </summary>
        static string[][] Sheet(string dir) => File.ReadAllLines(Directory.GetFiles(dir).Single()).Select(l => l.Split('\t')).ToArray();

        /// <summary>
        /// Rows and columns are 1-based, so Cell(s, 2, 1) is s[1][0]. A cell past the end of the
        /// sheet or of its line reads as empty.
        /// </summary>
        static string Cell(string[][] s, int r, int c) => r <= s.Length && c <= s[r - 1].Length ? s[r - 1][c - 1] : "";

        // The settled records the reports select (their filters: the first pricing method, product and food property).
        static List<DataRow> Records(string from, string to) =>
            Db.Table("select * from T_Record where TagBalance=1 and MailzeFrom=N'散收' and ProductName=N'玉米' and freeitem01=N'商品粮' and Region=N'" + GlobalDefination.RegionName + "'").Select()
                .Where(r => string.CompareOrdinal((string)r["Date"], from) >= 0 && string.CompareOrdinal((string)r["Date"], to) <= 0).ToList();

        static double D(DataRow r, string c) => Convert.ToDouble(r[c]);

        static double Sum(IEnumerable<DataRow> rows, string c) => rows.Sum(r => D(r, c));

        /// <summary>
        /// Leading apostrophes are stripped, and the values are compared to four decimal places.
        /// </summary>
        static void Near(double expected, string cell) => Assert.Equal(expected, double.Parse(cell.TrimStart('\'')), 4);

        /// <summary>
        /// A band or period without records must show an empty cell. Checking the count first also
        /// avoids expecting the NaN that 0 / 0 would give.
        /// </summary>
        static void Figure(int count, double expected, string cell)
        {
            if (count == 0)
                Assert.Equal("", cell);
            else
                Near(expected, cell);
        }
    }
}
