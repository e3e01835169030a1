/*
 * Request frames are built by Frame and parsed into the sentinel-filled fields of Query. Reply
 * builders write into a byte buffer from offset Start and return the next free position, which
 * Reply uses to check the count byte and the final NUL before splitting the fields. Reset runs
 * before and after each test to return the touched tables to seed rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Control.STK;
using DBAccess.EAI;
using Xunit;

namespace WCSProject.Tests
{
    /// <summary>
    /// 手持终端实时通讯：AnalyseQueryData 解析请求帧，各应答函数调用主数据库的存储过程并写应答
    /// </summary>
    public class RealTimeTests : IDisposable
    {
        /// <summary>
        /// AnalyseQueryData returns 4 after copying four header bytes into SendData, so replies are
        /// written from this offset.
        /// </summary>
        private const int Start = 4;

        public RealTimeTests()
        {
            TestDb.Open();
            Reset();
        }

        public void Dispose()
        {
            Reset();
        }

        // 恢复本类用到的表到种子数据
        private static void Reset()
        {
            ClsDataConnect db = ClsGlobal.objDataConnect;
            db.DataExecute("delete from stockapply");
            db.DataExecute("delete from posserial");
            db.DataExecute("delete from supplierprice");
            // Seed bills DZ0001 and DZ0002 are kept. The IO0001 order line is restored so
            // insert_inorder's arithmetic starts from arrived 0.
            db.DataExecute("delete from discount where billno not in ('DZ0001','DZ0002')");
            db.DataExecute("update inorderline set arrived = 0, in_price = 2.2, present = 0, prodate = '2024-01-01', username = null" +
                " where ordno = 'IO0001' and gdscode = '100001'");
        }

        private static DataRow Row(string sql)
        {
            return ClsGlobal.objDataConnect.DataQuery(sql).Tables["default"].Rows[0];
        }

        // 请求帧：头 6 字节（通道 7，类型 type），识别号 9，resultflag，recordno 2，各字段长度，再各字段（UTF-8）
        private static byte[] Frame(byte type, byte resultflag, params string[] fields)
        {
            // The tests expect serial 9 as nSerial, resultflag as nDataType and 2 as recordno.
            // Each field length must fit in one byte, for example "收银1" is 10 UTF-8 bytes.
            List<byte> frame = new List<byte> { 0x10, 0x11, 7, 0x13, 0x14, type, 9, resultflag, 2 };
            byte[][] values = Array.ConvertAll(fields, field => Encoding.UTF8.GetBytes(field));
            foreach (byte[] value in values) frame.Add((byte)value.Length);
            foreach (byte[] value in values) frame.AddRange(value);
            return frame.ToArray();
        }

        // AnalyseQueryData 的全部 ref 参数，初值为哨兵值
        private class Query
        {
            /// <summary>
            /// Sentinels ("-", -1, 99) show which fields the parser actually wrote.
            /// </summary>
            public byte[] SendData = new byte[8];
            public string barcode = "-", shopCode = "-", posno = "-", discountno = "-", Serial_number = "-", applyer = "-",
                startdate = "-", enddate = "-", suppliercode = "-";
            public int nType = -1, nDataType = -1, recordno = -1, nChannel = -1, ShopType = -1, Can_uniongoods_apply = -1,
                discountflag = -1, appendflag = -1;
            public uint nSerial = 99;
            public double shopsendstd = -1, applyamount = -1, price = -1;

            public int Analyse(byte[] data)
            {
                // The whole array length is passed, so a truncated frame is parsed at its real
                // size.
                return ClsPRIRIZARealTimeControl.AnalyseQueryData(data, data.Length, SendData, ref barcode, ref nType, ref nDataType,
                    ref recordno, ref nChannel, ref nSerial, ref shopCode, ref posno, ref discountno, ref ShopType,
                    ref Can_uniongoods_apply, ref discountflag, ref Serial_number, ref shopsendstd, ref applyamount, ref applyer,
                    ref appendflag, ref startdate, ref enddate, ref suppliercode, ref price);
            }
        }

        // 解码应答：data[start] 为字节数，随后以 NUL 分隔的字段；返回值（下一写入位置）须与写入的字节数一致
        private static string[] Reply(byte[] data, int start, int end)
        {
            // The count byte covers every byte after it, including the final NUL, so it is end -
            // start - 1. Replies are decoded with Encoding.Default, while requests are built with
            // UTF-8.
            Assert.Equal(end - start - 1, data[start]);
            Assert.Equal(0, data[end - 1]);
            return Encoding.Default.GetString(data, start + 1, end - start - 2).Split('\0');
        }

        [Fact]
        public void AnalyseType21ReadsHeaderShopAndPos()
        {
            Query q = new Query();
            // The trailing space of "0001 " is expected to be trimmed, and for type 21 barcode is
            // overwritten with an empty string.
            Assert.Equal(4, q.Analyse(Frame(21, 0, "0001 ", "收银1")));
            Assert.Equal(new byte[] { 0x10, 0x11, 7, 0x14 }, new ArraySegment<byte>(q.SendData, 0, 4));
            Assert.Equal(new object[] { 7, 9u, 0, 2, 21 }, new object[] { q.nChannel, q.nSerial, q.nDataType, q.recordno, q.nType });
            Assert.Equal("0001", q.shopCode);
            Assert.Equal("收银1", q.posno);
            Assert.Equal("", q.barcode);
        }

        [Fact]
        public void AnalyseType25ReadsGoodsCheckAndDropsDiscountNoWithoutFlag()
        {
            Query q = new Query();
            Assert.Equal(4, q.Analyse(Frame(25, 0, "0001", "1", "100001", "1", "0001P010001", "1", "DZ0001", "2024-01-01", "2024-01-02")));
            Assert.Equal(new object[] { "0001", 1, "100001", 1, "0001P010001", 1, "DZ0001", "2024-01-01", "2024-01-02" },
                new object[] { q.shopCode, q.ShopType, q.barcode, q.Can_uniongoods_apply, q.Serial_number, q.discountflag, q.discountno,
                    q.startdate, q.enddate });

            // 折扣标志为 0 时清空订货单号；门店类型不是数字时为 0
            q = new Query();
            // Empty start and end date fields leave their "-" sentinels, so empty fields are not
            // written.
            Assert.Equal(4, q.Analyse(Frame(25, 0, "0001", "A", "100002", "0", "S2", "0", "DZ0002", "", "")));
            Assert.Equal(new object[] { 0, 0, 0, "", "-", "-" },
                new object[] { q.ShopType, q.Can_uniongoods_apply, q.discountflag, q.discountno, q.startdate, q.enddate });
        }

        [Fact]
        public void AnalyseType27ReadsStockApplySave()
        {
            Query q = new Query();
            Assert.Equal(4, q.Analyse(Frame(27, 0, "0001P010001", "0001", "1", "张三", "1", "DZ0001", "0")));
            Assert.Equal(new object[] { "0001P010001", "0001", 1, "张三", 1, "DZ0001", 0 },
                new object[] { q.Serial_number, q.shopCode, q.ShopType, q.applyer, q.discountflag, q.discountno, q.appendflag });
        }

        [Fact]
        public void AnalyseWithResultFlagLeavesTheFieldsUntouched()
        {
            Query q = new Query();
            // Result flag 3 ends up in nDataType; type and channel are parsed, but the body fields
            // are not.
            Assert.Equal(4, q.Analyse(Frame(21, 3, "0001", "P01")));
            Assert.Equal(new object[] { 21, 3, 7 }, new object[] { q.nType, q.nDataType, q.nChannel });
            Assert.Equal("-", q.shopCode);
            Assert.Equal("-", q.posno);
        }

        [Fact]
        public void AnalyseOfAShortFrameReturnsMinusOneAndLogs()
        {
            int logLength = TestDb.LogText().Length;
            byte[] frame = Frame(21, 0, "0001", "P01");
            // Cutting two bytes leaves the last field shorter than its length byte. The parser
            // catches the ArgumentOutOfRangeException, returns -1 and logs exactly one line.
            Array.Resize(ref frame, frame.Length - 2);
            Assert.Equal(-1, new Query().Analyse(frame));
            string log = TestDb.LogText().Substring(logLength);
            Assert.Single(log.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries));
            Assert.Contains("ArgumentOutOfRangeException", log);
        }

        [Fact]
        public void GlobalValueRepliesTheCurrentShop()
        {
            byte[] data = new byte[256];
            // The reply is the current shop's code, type and union flag from sysparam, then flag
            // "1", with the trailing NUL giving "".
            string[] reply = Reply(data, Start, ClsPRIRIZARealTimeControl.get_global_value(data, Start));
            DataRow shop = Row("select s.* from sysparam p join shop s on s.shopcode = p.cur_shopcode");
            Assert.Equal(new[] { shop["shopcode"].ToString(), shop["shoptype"].ToString(), shop["can_union"].ToString(), "1", "" }, reply);
        }

        [Fact]
        public void SerialNumberIncreasesBetweenCalls()
        {
            byte[] data = new byte[256];
            // posserial is emptied by Reset, so the first serial is "0001" + "P01" + "0001". The
            // second call raises lastno to 2 and gives 0002.
            Assert.Equal(new[] { "0001P010001", "1", "" },
                Reply(data, Start, ClsPRIRIZARealTimeControl.get_stockapply_serial_number(data, Start, "0001", "P01")));
            Assert.Equal(new[] { "0001P010002", "1", "" },
                Reply(data, Start, ClsPRIRIZARealTimeControl.get_stockapply_serial_number(data, Start, "0001", "P01")));
            Assert.Equal(2, Row("select lastno from posserial where shopcode = '0001' and pos = 'P01'")["lastno"]);
        }

        [Fact]
        public void DiscountNoAndNameAreFound()
        {
            byte[] data = new byte[256];
            Assert.Equal(new[] { "1", "" }, Reply(data, Start, ClsPRIRIZARealTimeControl.get_discountno(data, Start, "0001")));
            Assert.Equal(new[] { "中秋订货会", "1", "" },
                Reply(data, Start, ClsPRIRIZARealTimeControl.get_discountname(data, Start, "DZ0002")));
        }

        [Fact]
        public void DiscountNosListAllBillsOfTheShop()
        {
            // Reset deletes this third bill again after the test.
            ClsGlobal.objDataConnect.DataExecute("insert into discount values ('DZ0003', '0001', '年终订货会')");
            DataTable dt = ClsPRIRIZARealTimeControl.get_discountnos("0001");
            Assert.Equal(new[] { "DZ0001", "DZ0002", "DZ0003" }, Array.ConvertAll(dt.Select(), row => row["billno"].ToString()));

            // 字节版：data[start] 记录数，data[start+1] 字节数，再各条 billno、subjectname
            byte[] data = new byte[256];
            // With 3 bills the reply is a record byte of 3, a byte count, then billno and subject
            // name pairs, each NUL-terminated.
            int end = ClsPRIRIZARealTimeControl.get_discountnos(data, Start, "0001");
            Assert.Equal(3, data[Start]);
            Assert.Equal(end - Start - 2, data[Start + 1]);
            Assert.Equal(new[] { "DZ0001", "春节订货会", "DZ0002", "中秋订货会", "DZ0003", "年终订货会", "" },
                Encoding.Default.GetString(data, Start + 2, end - Start - 2).Split('\0'));

            // 单条：subjectname 在前，billno 在后
            data = new byte[256];
            // With row index 1 and a total of 3, the record byte holds the total, not 1, and the
            // subject name comes before billno.
            end = ClsPRIRIZARealTimeControl.get_discountnoChar(data, Start, dt, 1, dt.Rows.Count);
            Assert.Equal(3, data[Start]);
            Assert.Equal(end - Start - 2, data[Start + 1]);
            Assert.Equal(new[] { "中秋订货会", "DZ0002", "" }, Encoding.Default.GetString(data, Start + 2, end - Start - 2).Split('\0'));

            // 超过 255 字节时只发送放得下的单据
            for (int i = 4; i <= 20; i++)
            {
                ClsGlobal.objDataConnect.DataExecute("insert into discount values ('DZ00" + i.ToString("00") + "', '0001', '年终订货会')");
            }
            // Twenty bills no longer fit. Each bill written adds two NUL-terminated fields, so the
            // field count must equal twice the record byte.
            data = new byte[1024];
            end = ClsPRIRIZARealTimeControl.get_discountnos(data, Start, "0001");
            Assert.Equal(end - Start - 2, data[Start + 1]);
            Assert.Equal(data[Start] * 2, Encoding.Default.GetString(data, Start + 2, end - Start - 2).Split('\0').Length - 1);
        }

        [Fact]
        public void GoodsCheckRepliesTheGoodsStockAndAverageSale()
        {
            byte[] data = new byte[256];
            string[] reply = Reply(data, Start, ClsPRIRIZARealTimeControl.stockapply_goods_check(data, Start, "0001", 1, "100001",
                "0001P010001", 0, 1, "DZ0001", "2024-01-01", "2024-01-02"));
            // The reply is flag "1", an empty message, then name, dept, sendstd, sale price, own
            // stock, on-road stock and average sale.
            DataRow g = Row("select g.*, k.ownamount, k.onroad from goods g join shopstock k on k.gdscode = g.gdscode" +
                " where k.shopcode = '0001' and g.gdscode = '100001'");
            // The expected average is the summed sale quantity halved, formatted with ToString
            // like the reply.
            double average = Convert.ToDouble(Row("select sum(qty) from sale where gdscode = '100001'")[0]) / 2;
            Assert.Equal(new[] { "1", "", g["goodsname"].ToString(), g["dept"].ToString(), g["sendstd"].ToString(),
                g["sale_price"].ToString(), g["ownamount"].ToString(), g["onroad"].ToString(), average.ToString() }, reply);
        }

        [Fact]
        public void UnknownGoodsGivesFlag0AndTheMessage()
        {
            byte[] data = new byte[256];
            string[] reply = Reply(data, Start, ClsPRIRIZARealTimeControl.stockapply_goods_check(data, Start, "0001", 1, "999999",
                "", 0, 0, "", "", ""));
            // An unknown goods code keeps the same nine fields: flag 0, the message, and seven
            // empty values.
            Assert.Equal(new[] { "0", "商品不存在", "", "", "", "", "", "", "" }, reply);
        }

        [Fact]
        public void ChangedStockAmountRepliesTheMoney()
        {
            byte[] data = new byte[256];
            // With amount 10, the expected money values are the goods' send_price and in_price
            // each multiplied by 10.
            DataRow g = Row("select send_price * 10 as s, in_price * 10 as i from goods where gdscode = '100002'");
            Assert.Equal(new[] { g["s"].ToString(), g["i"].ToString(), "1", "" },
                Reply(data, Start, ClsPRIRIZARealTimeControl.changed_stockamount(data, Start, "0001", 1, "100002", 6, 10)));
        }

        [Fact]
        public void InsertStockApplyStoresTheApplication()
        {
            byte[] data = new byte[256];
            Assert.Equal(new[] { "1", "" }, Reply(data, Start,
                ClsPRIRIZARealTimeControl.insert_stockapply(data, Start, "0001", 1, "0001P010001", "张三", 1, "DZ0001", 0)));
            // appendflag 0 is expected to land in appendcount.
            DataRow row = Row("select shopcode, shoptype, applyuser, discflag, discno, appendcount from stockapply where serialno = '0001P010001'");
            Assert.Equal("0001|1|张三|1|DZ0001|0", string.Join("|", row.ItemArray));
        }

        [Fact]
        public void ChangedInOrderNoRepliesDeptAndSupplier()
        {
            byte[] data = new byte[256];
            Assert.Equal(new[] { "01", "S001", "华联饮料", "1", "" },
                Reply(data, Start, ClsPRIRIZARealTimeControl.changed_inorderno(data, Start, "0001", "IO0001")));
        }

        [Fact]
        public void InOrderCheckGoodsRepliesTheOrderLine()
        {
            byte[] data = new byte[256];
            // The order-line values match what Reset restores: arrived 0, in_price 2.2 and present
            // 0.
            Assert.Equal(new[] { "可乐", "100", "0", "2.2", "0", "2024-01-01", "合格", "1", "" },
                Reply(data, Start, ClsPRIRIZARealTimeControl.inorder_check_goods(data, Start, "IO0001", "100001")));
        }

        [Fact]
        public void ChangedInPriceStoresTheSuppliersPrice()
        {
            byte[] data = new byte[256];
            Assert.Equal(new[] { "1", "" }, Reply(data, Start, ClsPRIRIZARealTimeControl.changed_inprice(data, Start, "S001", "100001", 2.4)));
            // Reset empties supplierprice, so exactly one row for this supplier and goods must
            // appear.
            DataTable dt = ClsGlobal.objDataConnect.DataQuery("select supcode, gdscode, in_price from supplierprice").Tables["default"];
            Assert.Single(dt.Rows);
            Assert.Equal("S001|100001|2.4", dt.Rows[0][0] + "|" + dt.Rows[0][1] + "|" + dt.Rows[0][2]);
        }

        [Fact]
        public void InsertInOrderAddsUpOrReplacesTheArrivedAmount()
        {
            byte[] data = new byte[256];
            // Flag 1 adds to arrived: 0 + 5 + 3 = 8. The later call with flag 0 replaces the
            // amount with 2.
            Assert.Equal(new[] { "1", "" }, Reply(data, Start,
                ClsPRIRIZARealTimeControl.insert_inorder(data, Start, "IO0001", "100001", 1, 5, 1, 2.3, "2024-02-01", "李四")));
            ClsPRIRIZARealTimeControl.insert_inorder(data, Start, "IO0001", "100001", 1, 3, 1, 2.3, "2024-02-01", "李四");
            const string sql = "select arrived, present, in_price, to_char(prodate, 'YYYY-MM-DD'), username from inorderline" +
                " where ordno = 'IO0001' and gdscode = '100001'";
            Assert.Equal("8|1|2.3|2024-02-01|李四", string.Join("|", Row(sql).ItemArray));
            ClsPRIRIZARealTimeControl.insert_inorder(data, Start, "IO0001", "100001", 0, 2, 1, 2.3, "2024-02-01", "李四");
            Assert.Equal(2.0, Row(sql)["arrived"]);
        }
    }
}
