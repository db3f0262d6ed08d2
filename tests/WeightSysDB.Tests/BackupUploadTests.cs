/*
 * Drives the backup, restore and upload screens by clicking their items in the main window's menu,
 * answering dialogs and supplying file or folder paths through Ui.Answer. Results are checked by
 * querying the local WeightSysDBSingle and remote WeightSysDBRemote databases directly. Screen
 * opens a screen and hands its MDI child form to the test body, and Click presses one button and
 * collects the messages it raised. Import tests note MaxId first and delete the rows above it in
 * finally, while upload tests empty the remote tables before they start.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using WeightSysDB.WeightSysDBClass;
using Xunit;

namespace WeightSysDB.Tests
{
    // 备份数据到XML, 外库数据导入, 收购数据上传管理 and 数据云上传, each opened from the main window's menu.
    public class BackupUploadTests
    {
        /// <summary>
        /// Points the application's connection string at another catalog by replacing the name
        /// WeightSysDBSingle in it. Fill opens and closes the connection itself, so UPDATE and
        /// DELETE statements also run through here and return an empty table.
        /// </summary>
        static DataTable Sql(string catalog, string sql)
        {
            var t = new DataTable();
            new SqlDataAdapter(sql, GlobalDefination.KSCon_str.Replace("WeightSysDBSingle", catalog)).Fill(t);
            return t;
        }

        static DataTable Local(string sql) { return Sql("WeightSysDBSingle", sql); }
        static DataTable Remote(string sql) { return Sql("WeightSysDBRemote", sql); }
        /// <summary>
        /// Cell throws on a table with no rows. Column joins the first column of every row with
        /// commas and gives "" for no rows, which the upload test uses to assert that nothing
        /// reached the remote side.
        /// </summary>
        static string Cell(DataTable t) { return t.Rows[0][0].ToString(); }
        static string Column(DataTable t) { return string.Join(",", t.Rows.Cast<DataRow>().Select(r => r[0].ToString())); }

        /// <summary>
        /// Looks only at the drop-down items of the top-level menus. First throws if no item has
        /// the text, and Single throws unless exactly one open MDI child is of type T. The body
        /// runs while the main window is shown and open, and the window is disposed afterwards.
        /// </summary>
        static void Screen<T>(string menu, Action<T> body) where T : Form
        {
            Ui.Run(() =>
            {
                using (var main = new Frm_Main())
                {
                    main.Show();
                    main.MainMenuStrip.Items.Cast<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.Cast<ToolStripItem>()).First(i => i.Text == menu).PerformClick();
                    body(main.MdiChildren.OfType<T>().Single());
                }
            });
        }

        // Clicks a button of the screen with the given dialog answers (and file/folder path); returns the messages.
        static string Click(Form f, string button, string path, params DialogResult[] answers)
        {
            using (var d = Ui.Answer(answers))
            {
                d.Path = path;
                // PerformClick raises the Click handler synchronously, so d.All already holds
                // every message the click produced.
                Ui.Find<Button>(f, button).PerformClick();
                return d.All;
            }
        }

        /// <summary>
        /// Deletes and recreates one fixed temp folder on each call, so it holds only the new
        /// backup and any copies Edit makes from it. The returned name is built from the range;
        /// 2024-10-08 to 2024-10-09 gives "20241008至20241009BackUp.xml".
        /// </summary>
        static string Backup(Frm_BackupToXml f, DateTime from, DateTime to)
        {
            string dir = Path.Combine(Path.GetTempPath(), "WeightSysDB.BackupUploadTests");
            if (Directory.Exists(dir))
                Directory.Delete(dir, true);
            Directory.CreateDirectory(dir);
            Ui.Find<DateTimePicker>(f, "DTP1").Value = from;
            Ui.Find<DateTimePicker>(f, "DTP2").Value = to;
            Assert.Contains("BackUp.xml   成功", Click(f, "button1", dir));
            return Path.Combine(dir, from.ToString("yyyyMMdd") + "至" + to.ToString("yyyyMMdd") + "BackUp.xml");
        }

        /// <summary>
        /// Saves the changed document as a separate file in the backup's folder, so the original
        /// backup stays usable for later clicks in the same test.
        /// </summary>
        static string Edit(string file, string name, Action<XmlDocument> change)
        {
            var doc = new XmlDocument();
            doc.Load(file);
            change(doc);
            string copy = Path.Combine(Path.GetDirectoryName(file), name + ".xml");
            doc.Save(copy);
            return copy;
        }

        /// <summary>
        /// COALESCE yields 0 for an empty table. Rows added after this call have larger IDs, which
        /// is how the tests find and delete what an import inserted.
        /// </summary>
        static int MaxId() { return int.Parse(Cell(Local("SELECT COALESCE(MAX(ID), 0) FROM T_Record"))); }

        [Fact]
        public void BackupWritesTheRangeAndRestoreInsertsItAgain()
        {
            Screen<Frm_BackupToXml>("备份数据到XML", f =>
            {
                string file = Backup(f, new DateTime(2024, 10, 8), new DateTime(2024, 10, 9));
                var doc = new XmlDocument();
                doc.Load(file);
                XmlElement root = doc.DocumentElement, first = root["Record"];
                Assert.Equal(new[] { GlobalDefination.DWMC, "城南收购点", "2024-10-08", "2024-10-09", "5" },
                    new[] { "DWMC", "RegionName", "StartDate", "EndDate", "Num" }.Select(root.GetAttribute));
                // Each Record element carries 59 children, one per column that the restore
                // compares.
                Assert.Equal(59, first.ChildNodes.Count);
                Assert.Equal(new[] { "20241008001", "2024-10-08", "20080", "42775.42", "True" },
                    new[] { "Barcode", "Date", "JingZhong", "ActualAmount", "TagInV" }.Select(n => first[n].InnerText));
                int top = MaxId();
                try
                {
                    // The range is still in the database, so the restore first warns about
                    // existing data; answering Yes imports the five records again as new rows.
                    string said = Click(f, "button2", file, DialogResult.Yes);
                    Assert.Contains("系统中存在2024-10-08至2024-10-09期间的数据", said);
                    Assert.EndsWith("导入数据5条成功", said);
                    DataTable back = Local("SELECT * FROM T_Record WHERE ID>" + top + " ORDER BY ID");
                    // Selecting the original rows by ID at or below top, in ID order, pairs row i
                    // of orig with row i of back when the import kept the file's order.
                    DataTable orig = Local("SELECT * FROM T_Record WHERE ID<=" + top + " AND Date>='2024-10-08' AND Date<='2024-10-09' ORDER BY ID");
                    Assert.Equal(5, back.Rows.Count);
                    // Compares, as strings, every column named by the first record's child
                    // elements and reports the column name on a mismatch.
                    foreach (XmlNode e in first.ChildNodes)
                        for (int i = 0; i < 5; i++)
                            Assert.True(orig.Rows[i][e.Name].ToString() == back.Rows[i][e.Name].ToString(), e.Name);
                }
                finally { Local("DELETE FROM T_Record WHERE ID>" + top); }
            });
        }

        [Fact]
        public void RestoreRefusesAnotherDepotAsksBeforeDuplicatesAndKeepsNfreeitem02OnlyUnderItsFlag()
        {
            Screen<Frm_BackupToXml>("备份数据到XML", f =>
            {
                Ui.Find<DateTimePicker>(f, "DTP1").Value = new DateTime(2020, 1, 1);
                Ui.Find<DateTimePicker>(f, "DTP2").Value = new DateTime(2020, 1, 2);
                // Equal rather than Contains: an empty range shows only this message and produces
                // no file.
                Assert.Equal("该日没有数据导出，请重新核实！！！", Click(f, "button1", null));

                string file = Backup(f, new DateTime(2024, 10, 9), new DateTime(2024, 10, 9));
                // The copy with another DWMC is refused before any question. The mid copy sets
                // nfreeitem02 of the first record, 20241009001, to 1.5.
                string other = Edit(file, "other", d => d.DocumentElement.SetAttribute("DWMC", "别的粮库"));
                string mid = Edit(file, "mid", d => d.DocumentElement["Record"]["nfreeitem02"].InnerText = "1.5");
                int top = MaxId();
                // GlobalDefination is static and shared by all tests, so the flag is restored in
                // finally.
                string flag = GlobalDefination.MidDeductPriceFlag;
                try
                {
                    Assert.Equal("不是本库数据不能在这里做数据导入", Click(f, "button2", other));
                    // Answering No to the duplicate warning imports nothing, which MaxId confirms.
                    Assert.DoesNotContain("成功", Click(f, "button2", file, DialogResult.No));
                    Assert.Equal(top, MaxId());
                    Assert.EndsWith("导入数据2条成功", Click(f, "button2", mid, DialogResult.Yes));
                    GlobalDefination.MidDeductPriceFlag = "1";
                    Assert.EndsWith("导入数据2条成功", Click(f, "button2", mid, DialogResult.Yes));
                    // Pairs of barcode and nfreeitem02 for the four imported rows: the import
                    // without the flag stored 0 for 20241009001, and only the import under flag
                    // "1" kept 1.5.
                    Assert.Equal("20241009001,0,20241009002,0,20241009001,1.5,20241009002,0",
                        string.Join(",", Local("SELECT Barcode, nfreeitem02 FROM T_Record WHERE ID>" + top + " ORDER BY ID").Rows.Cast<DataRow>().Select(r => r[0] + "," + r[1])));
                }
                finally
                {
                    GlobalDefination.MidDeductPriceFlag = flag;
                    Local("DELETE FROM T_Record WHERE ID>" + top);
                }
            });
        }

        [Fact]
        public void RecoveryImportsAnotherDepotsBackupIntoRecordGDAndCountsEachImport()
        {
            string file = null;
            // Makes a one-day backup of three records, then relabels a copy as another depot and
            // region, including each record's Region element.
            Screen<Frm_BackupToXml>("备份数据到XML", f => file = Backup(f, new DateTime(2024, 10, 8), new DateTime(2024, 10, 8)));
            file = Edit(file, "east", d =>
            {
                d.DocumentElement.SetAttribute("RegionName", "东郊收购点");
                d.DocumentElement.SetAttribute("DWMC", "东郊粮库");
                foreach (XmlNode r in d.GetElementsByTagName("Region")) r.InnerText = "东郊收购点";
            });
            Screen<Frm_BackupDataTableRecovery>("外库数据导入", f =>
            {
                try
                {
                    // The external import accepts the foreign DWMC that the backup screen's
                    // restore refuses, and it writes into T_RecordGD.
                    Assert.Equal("导入数据3条成功", Click(f, "button2", file));
                    Assert.Equal("20241008001,20241008002,20241008003", Column(Local("SELECT Barcode FROM T_RecordGD WHERE Region='东郊收购点' AND Date='2024-10-08' ORDER BY Barcode")));
                    // The sum covers the whole table, which holds only these three rows at this
                    // point; 63760 is the same day total the upload test expects.
                    Assert.Equal("63760", Cell(Local("SELECT SUM(JingZhong) FROM T_RecordGD")));
                    // A repeated import warns with the region name first. Yes adds three more rows
                    // and No adds none, leaving 6.
                    string again = Click(f, "button2", file, DialogResult.Yes);
                    Assert.StartsWith("东郊收购点系统中存在2024-10-08至2024-10-08期间的数据", again);
                    Assert.EndsWith("导入数据3条成功", again);
                    Assert.DoesNotContain("成功", Click(f, "button2", file, DialogResult.No));
                    Assert.Equal("6", Cell(Local("SELECT COUNT(*) FROM T_RecordGD")));
                }
                finally { Local("DELETE FROM T_RecordGD"); }
            });
        }

        [Fact]
        public void UploadSettingsAreSavedAndTested()
        {
            Screen<WeightSysDBClass.Frm_DataUpload>("收购数据上传管理", f =>
            {
                // The ini is read before any change and written back in finally, because saving
                // the settings rewrites it.
                string ini = Path.Combine(Application.StartupPath, "WeightSysDB.ini"), kept = File.ReadAllText(ini);
                TextBox ip = Ui.Find<TextBox>(f, "txtIP");
                string server = ip.Text;
                Assert.Equal("WeightSysDBRemote", Ui.Find<TextBox>(f, "txtDB").Text);
                try
                {
                    // The spaces are trimmed on save, as the RServer entry and the connection
                    // string that starts with the bare address show. Port 1 is not listening, so
                    // the connection test fails and reports the connection state Closed.
                    ip.Text = " 127.0.0.1,1 ";
                    Assert.Equal("保存配置成功!", Click(f, "button1", null));
                    Assert.Contains("RServer=MTI3LjAuMC4xLDE=", File.ReadAllText(ini));
                    Assert.StartsWith("Data Source=127.0.0.1,1;Initial Catalog=WeightSysDBRemote;", GlobalDefination.RKSCon_str);
                    Assert.Equal("连接失败!Closed", Click(f, "button2", null));
                    // Saving the original address again must make the connection test succeed,
                    // which also leaves GlobalDefination.RKSCon_str pointing back at it.
                    ip.Text = server;
                    Click(f, "button1", null);
                    Assert.Equal("连接成功!", Click(f, "button2", null));
                }
                finally { File.WriteAllText(ini, kept); }
            });
        }

        // A day is uploaded once; a second upload is refused until the remote side authorises that day, and
        // the authorised upload replaces the day's rows and withdraws the authorisation. A quote in a text field
        // goes up as it stands; a record whose TagPrint is empty stops a purchase upload with nothing changed.
        [Theory]
        [InlineData("收购数据上传管理", "button4", "T_RecordGD", "upload_auth", "城南收购点", "20241008001,20241008002,20241008003", 63760)]
        [InlineData("收购数据上传管理", "button5", "T_TransferGD", "Tune_auth", "城北收购点", "T202410080001", 24330)]
        [InlineData("数据云上传", "button4", "T_Record", "upload_auth", "城南收购点", "20241008001,20241008002,20241008003", 63760)]
        [InlineData("数据云上传", "button5", "T_Transfer", "Tune_auth", "城南收购点", "T202410080001", 24330)]
        public void UploadsADayOnceAndAgainOnlyWhenAuthorised(string menu, string button, string table, string auth, string region, string barcodes, int kg)
        {
            // Each case starts with an empty remote table and no authorisation row, so its first
            // upload of the day is allowed.
            Remote("DELETE FROM " + table);
            Remote("DELETE FROM T_UploadAuth");
            bool purchase = button == "button4";
            // Purchase cases read T_Record and transfer cases read T_Transfer. first takes the
            // quoted vehicle number, and last is the purchase record whose TagPrint is emptied.
            string local = purchase ? "T_Record" : "T_Transfer", first = barcodes.Split(',')[0], last = barcodes.Split(',').Last();
            string vehicle = Cell(Local("SELECT VehicleNo FROM " + local + " WHERE Barcode='" + first + "'"));
            // The doubled quote stores 吉A'0001 locally; the value noted at 207 is restored in
            // finally.
            Local("UPDATE " + local + " SET VehicleNo=N'吉A''0001' WHERE Barcode='" + first + "'");
            Action<string> tagPrint = v => Local("UPDATE T_Record SET TagPrint=" + v + " WHERE Barcode='" + last + "'");
            try
            {
                Screen<Form>(menu, f =>
                {
                    ComboBox cmb = Ui.Find<ComboBox>(f, "cmbRegion");
                    cmb.SelectedIndex = cmb.FindStringExact(region);
                    DateTimePicker day = Ui.Find<DateTimePicker>(f, "dateTimePicker1");
                    day.Value = new DateTime(2020, 1, 1);
                    // A day without records is refused before any question is asked.
                    Assert.Equal("该日无要上传的记录!!!", Click(f, button, null));
                    day.Value = new DateTime(2024, 10, 8);
                    // The cloud upload tables are also filtered by the company name, because the
                    // rows are stored there with a CompanyName.
                    string select = "SELECT Barcode FROM " + table + " WHERE Date='2024-10-08' AND Region='" + region + "'" + (menu == "数据云上传" ? " AND CompanyName='" + GlobalDefination.DWMC + "'" : "") + " ORDER BY Barcode";

                    if (purchase)
                    {
                        // With TagPrint NULL on one record the upload stops with a message
                        // containing 连接失败, and the remote table stays empty.
                        tagPrint("NULL");
                        Assert.Contains("连接失败", Click(f, button, null, DialogResult.Yes));
                        Assert.Equal("", Column(Remote(select)));
                        tagPrint("0");
                    }
                    Assert.EndsWith("数据上传成功!!!", Click(f, button, null, DialogResult.Yes));
                    Assert.Equal(barcodes, Column(Remote(select)));
                    Assert.Equal("吉A'0001", Cell(Remote("SELECT VehicleNo FROM " + table + " WHERE Barcode='" + first + "'")));
                    // A successful upload writes an authorisation row carrying the region name.
                    Assert.Equal(region, Cell(Remote("SELECT RegionName FROM T_UploadAuth")));

                    string refused = Click(f, button, null);
                    // The refusal reports the day's count and weight, e.g. 3 records and 63760 Kg
                    // for the purchase cases.
                    Assert.Contains("记录条数为：" + barcodes.Split(',').Length + "条，扣前重量为" + kg + "Kg", refused);
                    Assert.Contains("不能重新上传", refused);
                    Assert.Equal(barcodes, Column(Remote(select)));

                    // Marks every remote row so the test can tell whether the next upload replaced
                    // them.
                    Remote("UPDATE " + table + " SET VehicleNo='改过'");
                    // Authorises 2024-10-08 for this kind of upload: upload_auth for purchases,
                    // Tune_auth for transfers.
                    Remote("UPDATE T_UploadAuth SET upload_date='2024-10-08', " + auth + "=1");
                    if (purchase)
                    {
                        tagPrint("NULL");
                        Assert.Contains("连接失败", Click(f, button, null, DialogResult.Yes));
                        // A failed authorised upload leaves the marked rows and the authorisation
                        // in place.
                        Assert.Equal(barcodes.Split(',').Length.ToString(), Cell(Remote("SELECT COUNT(*) FROM " + table + " WHERE VehicleNo='改过'")));
                        Assert.Equal("True", Cell(Remote("SELECT " + auth + " FROM T_UploadAuth")));
                        tagPrint("0");
                    }
                    Assert.EndsWith("数据上传成功!!!", Click(f, button, null, DialogResult.Yes));
                    Assert.Equal(barcodes, Column(Remote(select)));
                    // The authorised upload deleted the marked rows, reinserted the day and
                    // cleared the authorisation.
                    Assert.Equal("0", Cell(Remote("SELECT COUNT(*) FROM " + table + " WHERE VehicleNo='改过'")));
                    Assert.Equal("False", Cell(Remote("SELECT " + auth + " FROM T_UploadAuth")));
                });
            }
            finally
            {
                Local("UPDATE " + local + " SET VehicleNo=N'" + vehicle + "' WHERE Barcode='" + first + "'");
                // Resets TagPrint in case an assertion failed while it was still NULL.
                if (purchase) tagPrint("0");
            }
        }
    }
}
