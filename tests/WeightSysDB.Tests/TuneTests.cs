/*
 * Drives the transfer weighing screens end to end through their handlers on the shared UI thread
 * and checks the T_Transfer rows they write. Each test logs in to its own region, seeds rows with
 * PendingSlip or a T_SourcePrice insert, then opens the weighing screen under an MDI parent with
 * Weigh and finds the follow-up form among the parent's children. MessageBoxes are answered by a
 * Dialogs scope around each step. Assertions read the slips back through Slips, which filters by
 * the region Login set.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using WeightSysDB.WeightSysDBClass;
using Xunit;

namespace WeightSysDB.Tests
{
    // 调拨检斤: Frm_TuneOutWeight hands the reading to Frm_TuneOutWeightJC / Frm_TuneOutWeightCC;
    // the admin forms delete a slip or undo its second weighing. Each test uses its own region.
    public class TuneTests
    {
        // This computer's scale row, so the weighing screen each form goes back to opens the scale.
        private static void Login(string region)
        {
            GlobalDefination.LoginCP = Environment.MachineName;
            GlobalDefination.RegionName = region;
            GlobalDefination.DWMC = "调拨测试公司";
            // The scale name the forms compare with a slip's InBalance; the refusal test seeds a
            // slip with a different one.
            GlobalDefination.nBalance = "1号地磅";
            GlobalDefination.UserAlias = "张丽";
            // Clearing the region's slips and price standards first lets each test's Single() and
            // row-count assertions see only the rows it inserts itself.
            Db.Exec("delete from T_Transfer where Region=@p0", region);
            Db.Exec("delete from T_SourcePrice where RegionName=@p0", region);
        }

        private static DataTable Slips()
        {
            // Reads the region from the globals, so it must run after Login.
            return Db.Table("select * from T_Transfer where Region=@p0", GlobalDefination.RegionName);
        }

        private static double D(DataRow row, string col) { return Convert.ToDouble(row[col]); }

        private static void PendingSlip(string barcode, string inBalance, string grade, string direction, int inWeight, int done)
        {
            // done acts as a flag: 0 leaves a slip awaiting its second weighing, and 1 marks it
            // finished, with TagsInBalance set and a NetWeight of 1000. The first reading goes to
            // JINCHEZHONGLIANG and the direction to Sendreceive.
            Db.Exec("insert into T_Transfer(BarCode,[Date],VehicleNo,Grade,Water,Inpurity,Mildew,dry_injure,InBalance,JINCHEZHONGLIANG,NetWeight,TagsInBalance,Sendreceive,Region,CompanyName)"
                + " values(@p0,'2024-10-10','吉A00002',@p1,16,0.5,0,'0',@p2,@p3,@p4,@p5,@p6,@p7,'调拨测试公司')",
                barcode, grade, inBalance, inWeight, done * 1000, done, direction, GlobalDefination.RegionName);
        }

        // The weighing screen as an MDI child (btnOther_Click sizes the next form by its parent),
        // with the reading of the last timer tick and the slip number typed in.
        private static Frm_TuneOutWeight Weigh(Form main, string reading, string barcode)
        {
            // The handler runs without Show. In the tests below, an empty barcode leads to the
            // first-weighing form and a pending slip number leads to the second-weighing form.
            Frm_TuneOutWeight tow = new Frm_TuneOutWeight();
            tow.MdiParent = main;
            // The reading is a zero-padded string, e.g. "005000", which the first test expects
            // saved as 5000.
            tow.zhongliang = reading;
            Ui.Find<TextBox>(tow, "txtbarcode").Text = barcode;
            Ui.Invoke(tow, "btnOther_Click");
            return tow;
        }

        [Fact]
        public void TransferWeighedInThenOut()
        {
            Ui.Run(() =>
            {
                Login("调拨测试一区");
                Db.Exec("insert into T_SourcePrice(RegionName,MailzeFrom,Grade,WaterSTD,WaterDeductQTY,InpSTD,InpDeductQTY,MildewSTD,MildewDeductQTY,DrySTD,DryDeductQTY,DefaultFlag,WaterLow,WaterHigh)"
                    + " values(@p0,'散收','2',14,1.2,1,1,2,1,0.5,1,1,14,25)", GlobalDefination.RegionName);
                Form main = new Form { IsMdiContainer = true };
                main.Show();
                // No answers are queued, so every box shown while saving is closed with OK.
                using (Ui.Answer())
                {
                    Weigh(main, "005000", "");
                    // Single() also checks that exactly one first-weighing form was opened.
                    Frm_TuneOutWeightJC jc = main.MdiChildren.OfType<Frm_TuneOutWeightJC>().Single();
                    Ui.Find<TextBox>(jc, "txtVehicleNo").Text = "吉A00001";
                    ComboBox grade = Ui.Find<ComboBox>(jc, "cmbGrade");
                    // Grade 2 matches the seeded standard's Grade, so its deduction rates apply to
                    // this slip.
                    grade.SelectedIndex = grade.FindStringExact("2");
                    Ui.Find<TextBox>(jc, "txtWater").Text = "15.5";
                    Ui.Find<TextBox>(jc, "txtInpurity").Text = "1.5";
                    Ui.Find<TextBox>(jc, "txtMildew").Text = "1";
                    Ui.Find<TextBox>(jc, "txtDry").Text = "0";
                    Ui.Invoke(jc, "btnSave_Click");
                }
                DataRow slip = Slips().Rows.Cast<DataRow>().Single();
                string barcode = slip["BarCode"].ToString();
                // The slip number is generated, so only its T prefix and minimum length are
                // checked, and it is kept for the second weighing.
                Assert.True(barcode.StartsWith("T") && barcode.Length >= 10, barcode);
                Assert.Equal(5000, D(slip, "JINCHEZHONGLIANG"));
                Assert.Equal("调出", slip["Sendreceive"]);
                Assert.Equal("1号地磅", slip["InBalance"]);
                // After the first weighing the slip is still unfinished.
                Assert.False((bool)slip["TagsInBalance"]);

                using (Ui.Answer())
                {
                    // Second pass: the generated slip number plus a 25000 reading opens the
                    // second-weighing form.
                    Weigh(main, "025000", barcode);
                    Ui.Invoke(main.MdiChildren.OfType<Frm_TuneOutWeightCC>().Single(), "btnSave_Click");
                }
                slip = Slips().Rows[0];
                Assert.True((bool)slip["TagsInBalance"]);
                Assert.Equal(25000, D(slip, "CHUCHEZHONGLIANG"));
                Assert.Equal(25000, D(slip, "GrossWeight"));
                // Outbound slip: the 5000 first reading is the empty truck (Weight) and the 25000
                // second reading the loaded one, so NetWeight is 25000 − 5000 = 20000.
                Assert.Equal(5000, D(slip, "Weight"));
                Assert.Equal(20000, D(slip, "NetWeight"));
                // moisture 1.5 over 14 at 1.2 → 1.8 %, impurity 0.5 over 1 at 1 → 0.5 %, the rest within standard
                Assert.Equal(360, D(slip, "WaterDeduct"));
                Assert.Equal(100, D(slip, "InpurityDeduct"));
                Assert.Equal(0, D(slip, "MildewDeduct") + D(slip, "DryDeduct"));
                // Deductions are percentages of the 20000 net: 1.8 % gives 360 and 0.5 % gives
                // 100, totalling 460, so NetTotal is 20000 − 460 = 19540.
                Assert.Equal(460, D(slip, "Deduct"));
                Assert.Equal(19540, D(slip, "NetTotal"));
                Assert.Equal("1号地磅", slip["OutBalance"]);
                main.Close();
            });
        }

        [Fact]
        public void InboundSlipWithoutStandardKeepsItsNetWeight()
        {
            Ui.Run(() =>
            {
                Login("调拨测试二区");
                // Inbound slip already weighed in at 30000 and not finished; no T_SourcePrice row
                // exists for this region.
                PendingSlip("T202410100002", "1号地磅", "2", "调入", 30000, 0);
                Form main = new Form { IsMdiContainer = true };
                main.Show();
                using (Ui.Answer())
                {
                    Weigh(main, "010000", "T202410100002");
                    Ui.Invoke(main.MdiChildren.OfType<Frm_TuneOutWeightCC>().Single(), "btnSave_Click");
                }
                DataRow slip = Slips().Rows[0];
                // For an inbound slip the 30000 first reading is gross and the 10000 second
                // reading is the tare, giving 20000, and with no standard nothing is deducted.
                Assert.Equal(30000, D(slip, "GrossWeight"));
                Assert.Equal(10000, D(slip, "Weight"));
                Assert.Equal(20000, D(slip, "NetTotal"));
                Assert.Equal(0, D(slip, "Deduct"));
                main.Close();
            });
        }

        [Fact]
        public void SlipWeighedInOnAnotherScaleIsRefused()
        {
            Ui.Run(() =>
            {
                Login("调拨测试三区");
                // Weighed in on a different scale from the one Login sets.
                PendingSlip("T202410100003", "2号地磅", "2", "调出", 5000, 0);
                Form main = new Form { IsMdiContainer = true };
                main.Show();
                using (Dialogs d = Ui.Answer())
                {
                    Weigh(main, "020000", "T202410100003");
                    // Contains checks for a substring of all box texts joined by newlines.
                    Assert.Contains("该车不能从此秤出车", d.All);
                }
                // The refusal must leave no second-weighing form open and the slip unfinished.
                Assert.Empty(main.MdiChildren.OfType<Frm_TuneOutWeightCC>());
                Assert.False((bool)Slips().Rows[0]["TagsInBalance"]);
                main.Close();
            });
        }

        [Fact]
        public void MoreThanTenFinishedSlipsNeedTheDongleWhichIsNotFound()
        {
            Ui.Run(() =>
            {
                Login("调拨测试五区");
                // Eleven finished slips, one more than ten, numbered T202410100500 to
                // T202410100510.
                for (int i = 0; i < 11; i++)
                    PendingSlip("T2024101005" + i.ToString("00"), "1号地磅", "2", "调出", 5000, 1);
                Form main = new Form { IsMdiContainer = true };
                main.Show();
                using (Dialogs d = Ui.Answer())
                {
                    // An empty barcode asks for a new first weighing, which is expected to be
                    // blocked with the registration message before its form opens.
                    Weigh(main, "020000", "");
                    Assert.StartsWith("该软件未注册", d.All);
                }
                Assert.Empty(main.MdiChildren.OfType<Frm_TuneOutWeightJC>());
                // Blocking leaves the seeded rows untouched and adds none.
                Assert.Equal(11, Slips().Rows.Count);
                main.Close();
                Db.Exec("delete from T_Transfer where Region=@p0", GlobalDefination.RegionName);
            });
        }

        [Fact]
        public void UndoThenDelete()
        {
            Ui.Run(() =>
            {
                Login("调拨测试四区");
                // Slip 4 is finished, while slip 5 still awaits its second weighing.
                PendingSlip("T202410100004", "1号地磅", "2", "调出", 5000, 1);
                PendingSlip("T202410100005", "1号地磅", "2", "调出", 6000, 0);

                Frm_TuneDelDataR undo = new Frm_TuneDelDataR();
                undo.Show();
                ComboBox done = Ui.Find<ComboBox>(undo, "cmbBarCode");
                // Only finished slips are offered for undoing, so the list holds slip 4 alone.
                Assert.Equal(1, done.Items.Count);
                using (Ui.Answer(DialogResult.Yes))
                    Ui.Invoke(undo, "btnDel_Click");
                undo.Close();
                DataRow slip = Slips().Select("BarCode='T202410100004'")[0];
                // Undo clears the finish flag and NetWeight but keeps the first reading of 5000.
                Assert.False((bool)slip["TagsInBalance"]);
                Assert.Equal(0, D(slip, "NetWeight"));
                Assert.Equal(5000, D(slip, "JINCHEZHONGLIANG"));

                Frm_TuneDelData del = new Frm_TuneDelData();
                del.Show();
                ComboBox slips = Ui.Find<ComboBox>(del, "cmbBarCode");
                slips.SelectedIndex = slips.FindStringExact("T202410100005");
                // Answering No to the confirmation must leave both slips in place; the same
                // selection is then deleted with Yes.
                using (Ui.Answer(DialogResult.No))
                    Ui.Invoke(del, "btnDel_Click");
                Assert.Equal(2, Slips().Rows.Count);
                using (Ui.Answer(DialogResult.Yes))
                    Ui.Invoke(del, "btnDel_Click");
                del.Close();
                Assert.Equal("T202410100004", Slips().Rows.Cast<DataRow>().Single()["BarCode"]);
            });
        }
    }
}
