-- Sample data for WeightSysDBSingle, run after WeightSysDBSingle.sql. Enough to try every screen:
-- regions, grades, price rules, food properties, suppliers, the meter and scale rows, the settings row,
-- settled purchase records on 2024-10-08 and 2024-10-09, and two transfer slips.
-- The scale row has CName WEIGHBRIDGE-PC, standing for the name of this computer (the start scripts replace it).

INSERT INTO T_RegionClass (RegionName) VALUES (N'城南收购点'), (N'城北收购点'), (N'东郊收购点');

-- Grades by density (容重, g/L): RZD <= density < RZG. Grade 2 is the default (see T_SourcePrice).
INSERT INTO T_DRTable (Grade, RZD, RZG, DefaultFlag) VALUES
    (N'1', 720, 9999, 0),
    (N'2', 690, 720, 1),
    (N'3', 660, 690, 0),
    (N'4', 630, 660, 0),
    (N'5', 600, 630, 0);

-- Price rules for 散收 玉米: per grade, moisture bands [WaterLow, WaterHigh). One default (grade 2, 14-25).
-- Price 元/公斤, UnloadPrice 元/吨, the other figures are percentages.
INSERT INTO T_SourcePrice (EffectedDate, RegionName, MailzeFrom, Type, Grade, Price, WaterSTD, WaterAddQTY, WaterDeductQTY, InpSTD, InpDeductQTY, InpAddQTY, MildewSTD, MildewDeductQTY, DrySTD, DryDeductQTY, UnloadPrice, UnloadQty, SetBy, DefaultFlag, ProductName, WaterLow, WaterHigh, WaterDeductPrice, FullSunFees, InpDeductPrice) VALUES
    (N'2024-10-01 08:00:00', N'城南收购点', N'散收', N'新', N'1', 2.40, 14, 0, 1.2, 1, 1, 0, 2, 1, 0.5, 1, 5, 100000, N'管理员', 0, N'玉米', 0, 14, 0, 0, 0),
    (N'2024-10-01 08:00:00', N'城南收购点', N'散收', N'新', N'1', 2.30, 14, 0, 1.2, 1, 1, 0, 2, 1, 0.5, 1, 5, 100000, N'管理员', 0, N'玉米', 14, 25, 0, 0, 0),
    (N'2024-10-01 08:00:00', N'城南收购点', N'散收', N'新', N'1', 2.20, 14, 0, 1.2, 1, 1, 0, 2, 1, 0.5, 1, 5, 100000, N'管理员', 0, N'玉米', 25, 40, 0, 0, 0),
    (N'2024-10-01 08:00:00', N'城南收购点', N'散收', N'新', N'2', 2.36, 14, 0, 1.2, 1, 1, 0, 2, 1, 0.5, 1, 5, 100000, N'管理员', 0, N'玉米', 0, 14, 0, 0, 0),
    (N'2024-10-01 08:00:00', N'城南收购点', N'散收', N'新', N'2', 2.26, 14, 0, 1.2, 1, 1, 0, 2, 1, 0.5, 1, 5, 100000, N'管理员', 1, N'玉米', 14, 25, 0, 0, 0),
    (N'2024-10-01 08:00:00', N'城南收购点', N'散收', N'新', N'2', 2.16, 14, 0, 1.2, 1, 1, 0, 2, 1, 0.5, 1, 5, 100000, N'管理员', 0, N'玉米', 25, 40, 0, 0, 0),
    (N'2024-10-01 08:00:00', N'城南收购点', N'散收', N'新', N'3', 2.32, 14, 0, 1.2, 1, 1, 0, 2, 1, 0.5, 1, 5, 100000, N'管理员', 0, N'玉米', 0, 14, 0, 0, 0),
    (N'2024-10-01 08:00:00', N'城南收购点', N'散收', N'新', N'3', 2.22, 14, 0, 1.2, 1, 1, 0, 2, 1, 0.5, 1, 5, 100000, N'管理员', 0, N'玉米', 14, 25, 0, 0, 0),
    (N'2024-10-01 08:00:00', N'城南收购点', N'散收', N'新', N'3', 2.12, 14, 0, 1.2, 1, 1, 0, 2, 1, 0.5, 1, 5, 100000, N'管理员', 0, N'玉米', 25, 40, 0, 0, 0),
    (N'2024-10-01 08:00:00', N'城南收购点', N'散收', N'新', N'4', 2.28, 14, 0, 1.2, 1, 1, 0, 2, 1, 0.5, 1, 5, 100000, N'管理员', 0, N'玉米', 0, 14, 0, 0, 0),
    (N'2024-10-01 08:00:00', N'城南收购点', N'散收', N'新', N'4', 2.18, 14, 0, 1.2, 1, 1, 0, 2, 1, 0.5, 1, 5, 100000, N'管理员', 0, N'玉米', 14, 25, 0, 0, 0),
    (N'2024-10-01 08:00:00', N'城南收购点', N'散收', N'新', N'4', 2.08, 14, 0, 1.2, 1, 1, 0, 2, 1, 0.5, 1, 5, 100000, N'管理员', 0, N'玉米', 25, 40, 0, 0, 0),
    (N'2024-10-01 08:00:00', N'城南收购点', N'散收', N'新', N'5', 2.24, 14, 0, 1.2, 1, 1, 0, 2, 1, 0.5, 1, 5, 100000, N'管理员', 0, N'玉米', 0, 14, 0, 0, 0),
    (N'2024-10-01 08:00:00', N'城南收购点', N'散收', N'新', N'5', 2.14, 14, 0, 1.2, 1, 1, 0, 2, 1, 0.5, 1, 5, 100000, N'管理员', 0, N'玉米', 14, 25, 0, 0, 0),
    (N'2024-10-01 08:00:00', N'城南收购点', N'散收', N'新', N'5', 2.04, 14, 0, 1.2, 1, 1, 0, 2, 1, 0.5, 1, 5, 100000, N'管理员', 0, N'玉米', 25, 40, 0, 0, 0),
    (N'2024-10-01 08:00:00', N'城北收购点', N'散收', N'新', N'2', 2.36, 14, 0, 1.2, 1, 1, 0, 2, 1, 0.5, 1, 5, 100000, N'管理员', 0, N'玉米', 0, 14, 0, 0, 0),
    (N'2024-10-01 08:00:00', N'城北收购点', N'散收', N'新', N'2', 2.26, 14, 0, 1.2, 1, 1, 0, 2, 1, 0.5, 1, 5, 100000, N'管理员', 0, N'玉米', 14, 25, 0, 0, 0);

-- 粮食性质: the reports filter T_Record.freeitem01 on the one with the highest Flag.
INSERT INTO T_FoodProperties (FoodProperties, Flag) VALUES (N'商品粮', 2);
INSERT INTO T_FoodProperties (FoodProperties, Flag) VALUES (N'最低收购价粮', 1);

INSERT INTO T_Supplier (Supplier, CreateDate) VALUES (N'城南粮库', '2024-09-01 09:00:00');
INSERT INTO T_Supplier (Supplier, CreateDate) VALUES (N'北方粮食储备库', '2024-09-01 09:05:00');
INSERT INTO T_Supplier (Supplier, CreateDate) VALUES (N'宏达饲料有限公司', '2024-09-02 10:30:00');

-- Indicator frames: XK3190 sends = and six digits, XK3106 sends STX, a sign and six digits.
INSERT INTO T_Meter (Bsign, Bstart, Blen, Bflow, TimerInterval, Biao) VALUES (N'=', 1, 6, 1, 500, N'XK3190');
INSERT INTO T_Meter (Bsign, Bstart, Blen, Bflow, TimerInterval, Biao) VALUES (CHAR(2), 2, 6, 1, 500, N'XK3106');

-- The scale of this computer, on the port of the scale stand-in.
INSERT INTO T_Balance (BalanceName, CName, CIP, BaudRate, DataBits, Parity, StopBits, Port, Biao) VALUES (N'1号地磅', N'WEIGHBRIDGE-PC', N'127.0.0.1', 9600, 8, N'None', N'One', N'/dev/ttyUSB9', N'XK3190');

-- Settings: plain path, no invoice hardware (Sing03 off), no camera (Sign06, Sign26 off), printed slip type 1.
INSERT INTO T_SystemSetting (RegionID, RegionName, DWMC, RegionAddress, InvoiceCode, InvoiceNumber, InvoicePrinter, BatchNumber, Registrar, Checker, InPerson, Reckoner, Payment, SS_InvoiceType, SS_InvoiceLeft, SS_InvoiceTop, SS_WeightLimit, SS_ReSetBalance, SS_FoodSourceInfo, CardMustFill, RecordInVFunction, DefTransferDirection, APriceMethods, Sign06, Sign17, Sign22, Sign25, Sign26, Sing03, Sing14)
    VALUES (1, N'城南收购点', N'宏丰粮食购销有限公司', N'城南路18号', N'122000000000', N'00000001', N'', N'202410', N'李明', N'王芳', N'赵强', N'刘洋', N'孙丽', 1, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0);

-- Report modules present (Frm_FoodBuyGeneralReport then also totals payments and cash drawn).
INSERT INTO T_Menu (MenuID, MenuName) VALUES (N'206', N'资金兑付');
INSERT INTO T_PullIntoCapital (PullIntoDate, PullIntoCapital) VALUES (N'2024-10-08', 100000);

-- Settled purchase records. JingZhong = MaoZhong - PiZhong, moisture over 14% and impurity over 1%
-- deducted at 1.2% and 1% of JingZhong per point, Amount = Net_JingZhong * Price,
-- UnloadExpense = 5 元/吨, ActualAmount = Amount - UnloadExpense, QTY_x = x * JingZhong.
INSERT INTO T_Record (Barcode, Date, VehicleNo, VehicleType, MailzeFrom, ProductName, RongZhong, DengJi, MaoZhong, PiZhong, JingZhong, ShuiFen, DQTY_ShuiFen, ZaZhi, DQTY_ZaZhi, MeiBian, DQTY_heji, Net_JingZhong, Price, Amount, UnloadExpense, ActualAmount, QTY_ShuiFen, QTY_ZaZhi, QTY_MeiBian, Region, CompanyName, House, InTime, InBalance, InPerson, OutTime, OutBalance, OutPerson, Seller, CerNo, Address, xiang, TagBalance, TagInV, TagPay, PayTime, PayPerson, Vbatchcode, freeitem01, freeitem02, freeitem05, freeitem06, freeitem07) VALUES
    (N'20241008001', N'2024-10-08', N'吉A12345', N'货车', N'散收', N'玉米', 705, N'2', 32560, 12480, 20080, 18.6, 1108.4, 0.8, 0.0, 1.0, 1108.4, 18971.6, 2.26, 42875.82, 100.40, 42775.42, 373488.0, 16064.0, 20080.0, N'城南收购点', N'宏丰粮食购销有限公司', N'1号仓', N'2024-10-08 08:15:32', N'1号地磅', N'张丽', N'2024-10-08 08:52:10', N'1号地磅', N'张丽', N'张国富', N'220102196503120011', N'城南乡', N'城南乡', 1, 1, 1, N'2024-10-08 16:30:00', N'孙丽', N'202410', N'商品粮', N'否', N'农村信用社', N'6217000000000000001', N'13900000001'),
    (N'20241008002', N'2024-10-08', N'吉A67890', N'农用车', N'散收', N'玉米', 722, N'1', 28340, 10260, 18080, 15.2, 260.4, 1.2, 36.2, 0.5, 296.6, 17783.4, 2.30, 40901.82, 90.40, 40811.42, 274816.0, 21696.0, 9040.0, N'城南收购点', N'宏丰粮食购销有限公司', N'1号仓', N'2024-10-08 09:03:45', N'1号地磅', N'张丽', N'2024-10-08 09:31:20', N'1号地磅', N'张丽', N'李春生', N'220102197011050023', N'城南乡', N'城南乡', 1, 1, 1, N'2024-10-08 16:30:00', N'孙丽', N'202410', N'商品粮', N'否', N'农村信用社', N'6217000000000000002', N'13900000002'),
    (N'20241008003', N'2024-10-08', N'吉B24680', N'货车', N'散收', N'玉米', 684, N'3', 41200, 15600, 25600, 22.4, 2580.5, 1.5, 128.0, 1.2, 2708.5, 22891.5, 2.22, 50819.13, 128.00, 50691.13, 573440.0, 38400.0, 30720.0, N'城南收购点', N'宏丰粮食购销有限公司', N'1号仓', N'2024-10-08 10:20:05', N'1号地磅', N'张丽', N'2024-10-08 10:58:41', N'1号地磅', N'张丽', N'王德林', N'220103196808210035', N'新民乡', N'新民乡', 1, 1, 0, NULL, NULL, N'202410', N'商品粮', N'否', N'农村信用社', N'6217000000000000003', N'13900000003'),
    (N'20241009001', N'2024-10-09', N'吉A13579', N'农用车', N'散收', N'玉米', 698, N'2', 25880, 9720, 16160, 26.1, 2346.4, 0.9, 0.0, 0.8, 2346.4, 13813.6, 2.16, 29837.38, 80.80, 29756.58, 421776.0, 14544.0, 12928.0, N'城南收购点', N'宏丰粮食购销有限公司', N'1号仓', N'2024-10-09 08:40:12', N'1号地磅', N'张丽', N'2024-10-09 09:12:36', N'1号地磅', N'张丽', N'赵玉梅', N'220103197502140046', N'新民乡', N'新民乡', 1, 1, 0, NULL, NULL, N'202410', N'商品粮', N'否', N'农村信用社', N'6217000000000000004', N'13900000004'),
    (N'20241009002', N'2024-10-09', N'吉C11223', N'货车', N'散收', N'玉米', 712, N'2', 36420, 13340, 23080, 28.3, 3960.5, 1.1, 23.1, 1.5, 3983.6, 19096.4, 2.16, 41248.22, 115.40, 41132.82, 653164.0, 25388.0, 34620.0, N'城南收购点', N'宏丰粮食购销有限公司', N'1号仓', N'2024-10-09 09:55:48', N'1号地磅', N'张丽', N'2024-10-09 10:30:02', N'1号地磅', N'张丽', N'刘长海', N'220104196911300057', N'城南乡', N'城南乡', 1, 1, 0, NULL, NULL, N'202410', N'商品粮', N'否', N'农村信用社', N'6217000000000000005', N'13900000005');

-- Transfer slips (调入): one weighed out (TagsInBalance 1), one waiting for its second weighing.
INSERT INTO T_Transfer (BarCode, Date, VehicleNo, MailzeFrom, Grade, Water, Inpurity, Mildew, dry_injure, WHLoc, Deduct, Intime, OutTime, InBalance, OutBalance, JINCHEZHONGLIANG, CHUCHEZHONGLIANG, GrossWeight, Weight, NetWeight, WaterDeduct, NetTotal, TagsInBalance, InInspector, OutInspector, create_date, product_name, ReceUnit, Sendreceive, Region, CompanyName)
    VALUES (N'T202410080001', N'2024-10-08', N'吉A55667', N'散收', N'2', 14.5, 0.8, 0.5, N'0', N'2号仓', 146, N'2024-10-08 09:10:00', N'2024-10-08 09:40:00', N'1号地磅', N'1号地磅', 38650, 14320, 38650, 14320, 24330, 146, 24184, 1, N'张丽', N'张丽', N'2024-10-08 09:10:00', N'玉米', N'城南粮库', N'调入', N'城南收购点', N'宏丰粮食购销有限公司');
INSERT INTO T_Transfer (BarCode, Date, VehicleNo, MailzeFrom, Grade, Water, Inpurity, Mildew, dry_injure, Intime, InBalance, JINCHEZHONGLIANG, TagsInBalance, InInspector, create_date, product_name, ReceUnit, Sendreceive, Region, CompanyName)
    VALUES (N'T202410090001', N'2024-10-09', N'吉A99881', N'散收', N'1', 13.8, 0.6, 0.3, N'0', N'2024-10-09 10:05:00', N'1号地磅', 35210, 0, N'张丽', N'2024-10-09 10:05:00', N'玉米', N'城南粮库', N'调入', N'城南收购点', N'宏丰粮食购销有限公司');
