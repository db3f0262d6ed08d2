/*
 * Drives the purchase weighing screen Frm_ComPur on the UI thread; the scale reading is the number
 * written to the file named by SCALE_WEIGHT, and Weigh waits until the form shows it. A truck is
 * weighed twice with the same barcode: the first button2 click stores the gross weight, and the
 * second, when the button reads 皮重检斤, stores the tare and the settlement. Tests read the results
 * back from T_Record. Settle adds a price rule under its own pricing method and deletes it
 * afterwards. Flags on the static GlobalDefination and rows in T_Meter and T_Balance that a test
 * changes are reset in finally, because the other tests share them.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using WeightSysDB.WeightSysDBClass;
using Xunit;

namespace WeightSysDB.Tests
{
    // 收购检斤: the reading comes from the scale stand-in (weight file $SCALE_WEIGHT), dialogs are answered.
    public class ComPurTests
    {
        /// <summary>
        /// Settle inserts its rule rows under this pricing method, selects them by it on the form
        /// and deletes them by it.
        /// </summary>
        const string Rule = "检斤测试";   // pricing method of the rules these tests add
        /// <summary>
        /// Not readonly, because the XK3106 test points it at another file and sets it back.
        /// </summary>
        static string weightFile = Environment.GetEnvironmentVariable("SCALE_WEIGHT");

        public ComPurTests()
        {
            Frm_Main.LoadLoginContext();      // region and company, read before a form opens
        }

        [Fact]
        public void GrossWeighingOfANewTruckInsertsItsRecord()
        {
            Ui.Run(() =>
            {
                // Open writes 25000 before the form starts and waits until the label shows 025000.
                Form f = Open(25000);
                try
                {
                    string code = Barcode();
                    using (var dialogs = Ui.Answer())
                    {
                        // A barcode without a record leaves the button in gross mode, so Entry
                        // fills the fields of a new truck.
                        Entry(f, code, "18.5", "1.5");
                        Assert.Equal("毛重检斤", Ui.Find<Button>(f, "button2").Text);
                        Ui.Find<Button>(f, "button2").PerformClick();
                        Assert.Empty(dialogs.Texts);
                    }
                    DataRow r = Record(code);
                    Assert.Equal(25000, Convert.ToInt32(r["MaoZhong"]));
                    Assert.Equal("2", r["DengJi"]);                       // 容重 705 lies in grade 2 (690-720)
                    Assert.Equal("1号地磅", r["InBalance"]);
                    Assert.Equal(GlobalDefination.DWMC, r["CompanyName"]);
                    // TagBalance stays false until the tare weighing settles the record.
                    Assert.False(Convert.ToBoolean(r["TagBalance"]));
                    Assert.Equal("", Ui.Find<TextBox>(f, "txtBarcode").Text);   // cleared for the next truck
                }
                finally { f.Close(); }
            });
        }

        [Fact]
        public void TareWeighingSettlesByThePriceRule()
        {
            // Price 2.30 元/kg; moisture 14 % (扣量 1.2 %, 减价 0.4 % a point), impurity 1 % (扣量 1 %, 减价 0.2 %),
            // mildew 2 % and heat damage 0.5 % (扣量 1 % a point); unloading 5 元/t on at most 15000 kg; 整晒 1 %.
            DataRow r = Settle("18.5", "1.5", "3", "1", "20", 14, 25);
            Assert.Equal(15980, Convert.ToInt32(r["JingZhong"]));      // 25000 - 9000 - 20
            Assert.Equal(862.92, Num(r["DQTY_ShuiFen"]));               // 15980 * 4.5 * 1.2 %
            Assert.Equal(79.90, Num(r["DQTY_ZaZhi"]));                  // 15980 * 0.5 * 1 %
            Assert.Equal(159.80, Num(r["DQTY_MeiBian"]));               // 15980 * 1 * 1 %
            Assert.Equal(79.90, Num(r["DQTY_HongShang"]));              // 15980 * 0.5 * 1 %
            // 862.92 + 79.90 + 159.80 + 79.90.
            Assert.Equal(1182.52, Num(r["DQTY_heji"]));
            // 15980 - 1182.52.
            Assert.Equal(14797.48, Num(r["Net_JingZhong"]));
            Assert.Equal(2.2563, Num(r["Price"]));                      // 2.30 * (1 - (4.5*0.4 + 0.5*0.2) %)
            Assert.Equal(33387.55, Num(r["Amount"]));                   // 14797.48 * 2.2563
            Assert.Equal(75.00, Num(r["UnloadExpense"]));               // 5 * 15000 / 1000
            Assert.Equal(333.88, Num(r["nfreeitem01"]));                // 1 % of Amount
            // 33387.55 - 75 unloading - 333.88 整晒.
            Assert.Equal(32978.67, Num(r["ActualAmount"]));
            Assert.Equal(295630, Num(r["QTY_ShuiFen"]));                // weighted: QTY / JingZhong = 18.5
            Assert.Equal(9000, Convert.ToInt32(r["PiZhong"]));
            Assert.True(Convert.ToBoolean(r["TagBalance"]));
        }

        [Fact]
        public void MoistureAndImpurityBelowStandardAddWeight()
        {
            // Net weight 16000 (25000 - 9000). Moisture 13 falls in this rule's range of 0 to 14;
            // mildew and heat damage below their standards deduct nothing.
            DataRow r = Settle("13", "0.5", "0", "0", "0", 0, 14);
            Assert.Equal(-80, Num(r["DQTY_ShuiFen"]));                  // 16000 * 1 * 0.5 % added
            Assert.Equal(-40, Num(r["DQTY_ZaZhi"]));                    // 16000 * 0.5 * 0.5 % added
            Assert.Equal(0, Num(r["DQTY_MeiBian"]));
            // 16000 + 80 + 40.
            Assert.Equal(16120, Num(r["Net_JingZhong"]));
            Assert.Equal(2.30, Num(r["Price"]));                        // no 减价 below the standard
            Assert.Equal(37076.00, Num(r["Amount"]));
            Assert.Equal(36630.24, Num(r["ActualAmount"]));             // - 75 unloading - 370.76 整晒
        }

        [Fact]
        public void SettlementRoundsTheDecimalMidpointAwayFromZero()
        {
            // Impurity 2.3 %: 17455 kg * 1.3 points * 1 % = 226.915 (as a double 226.91499...), nothing else deducted.
            DataRow r = Settle("14", "2.3", "2", "0.5", "0", 0, 25, 26455);
            Assert.Equal(226.92, Num(r["DQTY_ZaZhi"]));
            // 17455 - 226.92. The price is 2.30 * (1 - 1.3 * 0.2 %) = 2.294.
            Assert.Equal(17228.08, Num(r["Net_JingZhong"]));
            Assert.Equal(39051.01, Num(r["ActualAmount"]));            // 17228.08 * 2.294 - 75 - 395.21
        }

        [Fact]
        public void RefusesNoReadingEmptyFieldTareAboveGrossAndUnzeroedScale()
        {
            Ui.Run(() =>
            {
                // The reading is 0, so the first click must be refused.
                Form f = Open(0);
                string code = Barcode();
                try
                {
                    using (var dialogs = Ui.Answer())
                    {
                        Entry(f, code, "18.5", "1.5");
                        Ui.Find<Button>(f, "button2").PerformClick();
                        Assert.Equal("仪表数据没有传过来,不能检斤！！！", dialogs.All);
                        Assert.Null(Record(code));

                        // With a reading present, an empty vehicle number is the next refusal;
                        // Texts[1] is the second message shown.
                        Weigh(f, 25000);
                        Ui.Find<TextBox>(f, "txtVehicleno").Text = "";
                        Ui.Find<Button>(f, "button2").PerformClick();
                        Assert.Equal("文本框不能为空,请输入相应数据！！！", dialogs.Texts[1]);
                        Assert.Null(Record(code));

                        Ui.Find<TextBox>(f, "txtVehicleno").Text = "吉A00001";
                        Ui.Find<Button>(f, "button2").PerformClick();            // gross 25000
                        // Tare 30000 against the stored gross 25000: the message shows the reading
                        // zero-padded to six digits.
                        Weigh(f, 30000);
                        Entry(f, code, "18.5", "1.5");
                        Ui.Find<Button>(f, "button2").PerformClick();
                        Assert.StartsWith("皮重：030000> 毛重：25000 不能取数", dialogs.Texts[2]);
                        // The refused tare leaves PiZhong at 0 on the gross record.
                        Assert.Equal(0, Convert.ToInt32(Record(code)["PiZhong"]));

                        GlobalDefination.SS_ReSetBalance = true;                // gross weighing cleared ZSetting
                        Entry(f, Barcode(), "18.5", "1.5");
                        Ui.Find<Button>(f, "button2").PerformClick();
                        Assert.Equal("检车前表上的数据必须清零，否则不能检斤。", dialogs.Texts[3]);
                        Weigh(f, 0);                                            // a reading under 200 re-arms it
                        Assert.True(GlobalDefination.ZSetting);
                        Assert.Equal(4, dialogs.Texts.Count);
                    }
                }
                finally { f.Close(); GlobalDefination.SS_ReSetBalance = false; }
            });
        }

        [Fact]
        public void AFrameWhoseFieldIsNoNumberAndAnEmptyGradeLeaveTheScreenRunning()
        {
            Db.Exec("UPDATE T_Meter SET Bstart=0 WHERE Biao=N'XK3190'");          // the field now starts at the frame's '='
            try
            {
                Ui.Run(() =>
                {
                    // 2500 is written, but with Bstart 0 the label shows "=00250", which is not a
                    // number. The loop waits up to 100 pumps of 50 ms for that text.
                    File.WriteAllText(weightFile, "2500");
                    Form f = new Frm_ComPur();
                    f.Show();
                    try
                    {
                        Label reading = Ui.Find<Label>(f, "lbJianJin");
                        for (int i = 0; i < 100 && reading.Text != "=00250"; i++)
                            Ui.Pump(50);
                        Assert.Equal("=00250", reading.Text);
                        Ui.Find<ComboBox>(f, "cmbGrade").SelectedIndex = -1;    // no grade: the density stays as typed
                        Ui.Find<TextBox>(f, "txtRongZhong").Text = "705";
                        // The private handlers are invoked by name; with no grade selected they
                        // return without changing the typed density.
                        Ui.Invoke(f, "cmbGrade_Click");
                        Ui.Invoke(f, "cmbGrade_Validated");
                        Assert.Equal("705", Ui.Find<TextBox>(f, "txtRongZhong").Text);
                    }
                    finally { f.Close(); }
                });
            }
            finally { Db.Exec("UPDATE T_Meter SET Bstart=1 WHERE Biao=N'XK3190'"); }
        }

        [Fact]
        public void Xk3106ZeroReadingAllowsTheNextWeighingUnderReSetBalance()
        {
            // This computer's scale switched to an XK3106 indicator: the second scale stand-in, on /dev/ttyUSB8.
            Db.Exec("UPDATE T_Balance SET Port=N'/dev/ttyUSB8', Biao=N'XK3106' WHERE CName=@p0", GlobalDefination.LoginCP);
            // The XK3106 reading is taken from xk3106.weight in the same folder; finally restores
            // both this path and the T_Balance row.
            weightFile = Path.Combine(Path.GetDirectoryName(weightFile), "xk3106.weight");
            try
            {
                Ui.Run(() =>
                {
                    Form f = Open(25000);
                    try
                    {
                        using (var dialogs = Ui.Answer())
                        {
                            GlobalDefination.SS_ReSetBalance = true;
                            Entry(f, Barcode(), "18.5", "1.5");
                            Ui.Find<Button>(f, "button2").PerformClick();         // gross 25000 clears ZSetting
                            // The 0 reading re-arms ZSetting after the gross weighing cleared it,
                            // so the 26000 gross of the next truck goes through with no dialog.
                            Weigh(f, 0);
                            Weigh(f, 26000);
                            string code = Barcode();
                            Entry(f, code, "18.5", "1.5");
                            Ui.Find<Button>(f, "button2").PerformClick();
                            Assert.Empty(dialogs.Texts);
                            Assert.Equal(26000, Convert.ToInt32(Record(code)["MaoZhong"]));
                        }
                    }
                    finally { f.Close(); GlobalDefination.SS_ReSetBalance = false; }
                });
            }
            finally
            {
                weightFile = Environment.GetEnvironmentVariable("SCALE_WEIGHT");
                Db.Exec("UPDATE T_Balance SET Port=N'/dev/ttyUSB9', Biao=N'XK3190' WHERE CName=@p0", GlobalDefination.LoginCP);
            }
        }

        [Fact]
        public void CamerasPhotographGrossAndTareIntoThePictureCatalog()
        {
            Ui.Run(() =>
            {
                Form f = Open(25000);
                try
                {
                    using (var dialogs = Ui.Answer())
                    {
                        // Sign26 turns on the camera capture for the weighings that follow;
                        // finally turns it off.
                        GlobalDefination.Sign26 = true;
                        Ui.Invoke(f, "button12_Click");                         // Start: the cameras of [IPCamer]
                        string code = Barcode();
                        Entry(f, code, "18.5", "1.5");
                        Ui.Find<Button>(f, "button2").PerformClick();
                        Weigh(f, 9000);
                        Entry(f, code, "18.5", "1.5");
                        Ui.Find<Button>(f, "button2").PerformClick();
                        Assert.Empty(dialogs.Texts);
                        var pictures = new DataTable();
                        // The pictures are stored in a separate database reached through
                        // PicCon_str. One row per barcode is read, and all four image columns must
                        // hold bytes.
                        new SqlDataAdapter("SELECT ImageA, ImageB, ImageC, ImageD FROM T_SamplingPictures WHERE Barcode='" + code + "'", GlobalDefination.PicCon_str).Fill(pictures);
                        Assert.All(pictures.Rows[0].ItemArray, image => Assert.NotEmpty((byte[])image));
                    }
                }
                finally { f.Close(); GlobalDefination.Sign26 = false; }
            });
        }

        [Fact]
        public void MoreThanTenSettledTrucksNeedTheDongleWhichIsNotFound()
        {
            // Eleven settled records under their own region and company push the count past ten;
            // finally deletes them by that region.
            for (int i = 0; i < 11; i++)
                Db.Exec("INSERT INTO T_Record (Barcode, Region, CompanyName, TagBalance) VALUES (@p0, N'授权测试', N'授权测试', 1)", Barcode());
            Ui.Run(() =>
            {
                Form f = Open(25000);
                try
                {
                    using (var dialogs = Ui.Answer())
                    {
                        string code = Barcode();
                        Entry(f, code, "18.5", "1.5");
                        Ui.Find<Button>(f, "button2").PerformClick();
                        Assert.StartsWith("该软件未注册", dialogs.All);
                        Assert.Null(Record(code));
                    }
                }
                finally { f.Close(); Db.Exec("DELETE FROM T_Record WHERE Region=N'授权测试'"); }
            });
        }

        [Fact]
        public void PerIdLimitsRefuseTheNextTruck()
        {
            Ui.Run(() =>
            {
                // The HHmm suffix gives a fresh ID number each minute, so earlier runs' records do
                // not count against it.
                string cerNo = "22010219990101" + DateTime.Now.ToString("HHmm");
                // One earlier delivery of 20000 kg net is already recorded for this ID.
                Db.Exec("INSERT INTO T_Record (Barcode, CerNo, Region, CompanyName, MaoZhong, PiZhong, JingZhong, TagInV) VALUES (@p0, @p1, @p2, @p3, 30000, 10000, 20000, 1)",
                    Barcode(), cerNo, GlobalDefination.RegionName, GlobalDefination.DWMC);
                Form f = Open(25000);
                try
                {
                    using (var dialogs = Ui.Answer())
                    {
                        GlobalDefination.SS_WeightLimit = 1;                    // Sign25: at most 1 truck per ID
                        GlobalDefination.Sign25 = true;
                        string code = Barcode();
                        Entry(f, code, "18.5", "1.5");
                        Ui.Find<TextBox>(f, "txtCerNo").Text = cerNo;
                        Ui.Find<Button>(f, "button2").PerformClick();
                        // The one earlier delivery already reaches the limit of 1, so no record is
                        // written.
                        Assert.StartsWith("此身份证号送粮次数：1  超过最大使用次数", dialogs.All);
                        Assert.Null(Record(code));

                        GlobalDefination.SS_WeightLimit = 30000;                // otherwise at most 30 t per ID
                        GlobalDefination.Sign25 = false;
                        // The 30 t limit does not stop the gross weighing; it applies at tare,
                        // when the net weight is known.
                        Ui.Find<Button>(f, "button2").PerformClick();            // gross 25000 is allowed
                        Weigh(f, 9000);
                        Entry(f, code, "18.5", "1.5");
                        Ui.Find<Button>(f, "button2").PerformClick();            // 20000 + 16000 kg
                        Assert.Equal("此身份证号送粮为：36吨，以超过送粮上限：30吨，请更换身份证！！！", dialogs.Texts[1]);
                        // The refused tare leaves the record unsettled.
                        Assert.False(Convert.ToBoolean(Record(code)["TagBalance"]));
                    }
                }
                finally { f.Close(); GlobalDefination.SS_WeightLimit = 0; GlobalDefination.Sign25 = false; }
            });
        }

        // Weighs a truck in at 25000 (or gross) and out at 9000 under a rule of this test's own pricing method.
        static DataRow Settle(string shuiFen, string zaZhi, string meiBian, string hongShang, string deduct, int low, int high, int gross = 25000)
        {
            DataRow result = null;
            // Rule values: price 2.30; moisture standard 14 with 1.2 % 扣量 and 0.4 % 减价 a point
            // above it and 0.5 % added a point below; impurity standard 1 with 1 %, 0.2 % and 0.5
            // %; mildew 2 and heat damage 0.5 at 1 % a point; unloading 5 元/t up to 15000 kg; 整晒 1
            // %.
            Db.Exec("INSERT INTO T_SourcePrice (RegionName, MailzeFrom, Type, Grade, ProductName, WaterLow, WaterHigh, Price, WaterSTD, WaterDeductQTY, WaterAddQTY, WaterDeductPrice,"
                + " InpSTD, InpDeductQTY, InpAddQTY, InpDeductPrice, MildewSTD, MildewDeductQTY, DrySTD, DryDeductQTY, UnloadPrice, UnloadQty, FullSunFees, DefaultFlag)"
                + " VALUES (@p0, @p1, N'新', N'2', N'玉米', @p2, @p3, 2.30, 14, 1.2, 0.5, 0.4, 1, 1, 0.5, 0.2, 2, 1, 0.5, 1, 5, 15000, 1, 0)",
                GlobalDefination.RegionName, Rule, low, high);
            Ui.Run(() =>
            {
                Form f = Open(gross);
                try
                {
                    string code = Barcode();
                    using (var dialogs = Ui.Answer())
                    {
                        Entry(f, code, shuiFen, zaZhi);
                        // Picks this test's rule by its pricing method before the gross weighing.
                        Ui.Find<ComboBox>(f, "cmbMailzeFrom").Text = Rule;
                        Ui.Find<TextBox>(f, "textBox6").Text = meiBian;
                        Ui.Find<TextBox>(f, "textBox7").Text = hongShang;
                        Ui.Find<Button>(f, "button2").PerformClick();
                        Weigh(f, 9000);
                        // For the second Entry, the existing record switches the button to 皮重检斤
                        // and Entry returns after the barcode. The form loads the stored gross
                        // into txtMZ.
                        Entry(f, code, shuiFen, zaZhi);
                        Assert.Equal("皮重检斤", Ui.Find<Button>(f, "button2").Text);
                        Assert.Equal(gross.ToString(), Ui.Find<TextBox>(f, "txtMZ").Text);
                        Ui.Find<TextBox>(f, "txtdeduct").Text = deduct;
                        Ui.Find<Button>(f, "button2").PerformClick();
                        Assert.Empty(dialogs.Texts);
                    }
                    result = Record(code);
                }
                finally
                {
                    f.Close();
                    Db.Exec("DELETE FROM T_SourcePrice WHERE MailzeFrom=@p0", Rule);
                }
            });
            // result is set inside the UI-thread closure and is null if the record was not found.
            return result;
        }

        static Form Open(int kg)
        {
            // Reloads the login context and marks the scale as zeroed, so each form starts without
            // the zeroing refusal.
            Frm_Main.LoadLoginContext();
            GlobalDefination.ZSetting = true;
            // The weight is written before the form is built, so its first reading is already kg.
            File.WriteAllText(weightFile, kg.ToString());
            Form f = new Frm_ComPur();
            f.Show();
            Weigh(f, kg);
            return f;
        }

        // Sets the scale stand-in's weight and waits until the form shows it.
        static void Weigh(Form f, int kg)
        {
            // The label shows the weight padded to six digits, e.g. 25000 as "025000". After 100
            // pumps of 50 ms without it, the assertion fails.
            File.WriteAllText(weightFile, kg.ToString());
            Label reading = Ui.Find<Label>(f, "lbJianJin");
            for (int i = 0; i < 100 && reading.Text != kg.ToString("000000"); i++)
                Ui.Pump(50);
            Assert.Equal(kg.ToString("000000"), reading.Text);
        }

        // Types the barcode and Enter, then the entry a new truck needs.
        static void Entry(Form f, string code, string shuiFen, string zaZhi)
        {
            Ui.Find<TextBox>(f, "txtBarcode").Text = code;
            // Calls the private KeyPress handler with '\r', the Enter key, which looks the barcode
            // up. Setting Text alone does not raise KeyPress.
            f.GetType().GetMethod("txtBarcode_KeyPress", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(f, new object[] { f, new KeyPressEventArgs('\r') });
            // A barcode that already has a gross record needs no entry fields.
            if (Ui.Find<Button>(f, "button2").Text == "皮重检斤")
                return;
            string[,] fields = { { "txtAddress", "城南乡" }, { "txtSeller", "测试售粮人" }, { "txtRongZhong", "705" },
                { "txtZaZhi", zaZhi }, { "txtShuiFen", shuiFen }, { "textBox5", "0" }, { "textBox6", "1" },
                { "textBox7", "0" }, { "textBox9", "0" }, { "txtVehicleno", "吉A00001" } };
            for (int i = 0; i < fields.GetLength(0); i++)
                Ui.Find<Control>(f, fields[i, 0]).Text = fields[i, 1];
        }

        static string Barcode()
        {
            // The 2 ms pause makes two calls in a row differ in their milliseconds; e.g.
            // 14:03:07.123 gives T5140307123.
            System.Threading.Thread.Sleep(2);
            return "T5" + DateTime.Now.ToString("HHmmssfff");
        }

        static double Num(object v)
        {
            // Rounding to 4 places lets double results from the database compare equal to decimal
            // literals such as 2.2563.
            return Math.Round(Convert.ToDouble(v), 4);
        }

        static DataRow Record(string code)
        {
            DataTable dt = Db.Table("SELECT * FROM T_Record WHERE Barcode=@p0", code);
            // null when no record has the barcode, which the refusal tests assert.
            return dt.Rows.Count > 0 ? dt.Rows[0] : null;
        }
    }
}
