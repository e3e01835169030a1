/*
 * Unit tests for ClsEncryption (reversible hex ciphertext and MD5 digests), for the padding,
 * substring, byte comparison and hex formatting helpers of ClsBitDataControl, and for XML
 * serialization round trips of the goods and scan entities, including the defaults of fields the
 * tests never set.
 */
using System.IO;
using System.Xml.Serialization;
using Control.STK;
using DBAccess.EAI;
using Entity.STK;
using Xunit;

namespace WCSProject.Tests
{
    public class UtilTests
    {
        [Fact]
        public void EncryptionRoundTripAndMD5()
        {
            string sText = "Provider=SQLOLEDB;Password=wcs";
            string sEncrypted = ClsEncryption.Encrypt(sText);
            // Ciphertext must consist only of uppercase hex digits, and Decrypt must restore the
            // exact input.
            Assert.Matches("^[0-9A-F]+$", sEncrypted);
            Assert.Equal(sText, ClsEncryption.Decrypt(sEncrypted));
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", ClsEncryption.StringToMD5Hash("abc"));
            // The 16-character form equals characters 8 to 23 of the 32-character digest, in
            // uppercase.
            Assert.Equal("3CD24FB0D6963F7D", ClsEncryption.StringToMD5Hash16("abc"));
        }

        [Fact]
        public void DecryptOfNonDesTextReturnsItUnchanged()
        {
            // Text that doesn't decrypt comes back unchanged; "ABCD" is valid hex yet still isn't
            // ciphertext, so it is returned as it is.
            Assert.Equal("not a cipher", ClsEncryption.Decrypt("not a cipher"));
            Assert.Equal("ABCD", ClsEncryption.Decrypt("ABCD"));
        }

        [Fact]
        public void BitDataControlFillsCutsAndCompares()
        {
            // Width 5 pads "ab" with three spaces, on the right for FillString and on the left for
            // FillStringLeft.
            Assert.Equal("ab   ", ClsBitDataControl.FillString("ab", 5));
            Assert.Equal("   ab", ClsBitDataControl.FillStringLeft("ab", 5));
            // The start index is zero-based: index 2 of "abcdef" is 'c', and three characters from
            // there give "cde".
            Assert.Equal("cde", ClsBitDataControl.getSubString("abcdef", 2, 3));
            Assert.Equal(0, ClsBitDataControl.MemoryCompareFore("ABC", new byte[] { 0x41, 0x42, 0x43 }, 3));
            // The bytes are the ASCII codes of "ABC" and "ABD"; the first difference is 'C' (0x43)
            // against 'D' (0x44), so the expected result is -1.
            Assert.Equal(-1, ClsBitDataControl.MemoryCompareFore("ABC", new byte[] { 0x41, 0x42, 0x44 }, 3));
            // Only the first 2 bytes are written, each as a space, "0x" and lowercase hex with no
            // leading zero, so 0x0a becomes "0xa".
            Assert.Equal(" 0x41 0xa", ClsBitDataControl.GetAsciiString(new byte[] { 0x41, 0x0a, 0x42 }, 2));
        }

        [Fact]
        public void BitDataControlRules()
        {
            // 超长输入被截断
            Assert.Equal("abc", ClsBitDataControl.FillString("abcdef", 3));
            Assert.Equal("abc", ClsBitDataControl.FillStringLeft("abcdef", 3));
            // 长度不足时比较长度差
            Assert.Equal(-1, ClsBitDataControl.MemoryCompareFore("AB", new byte[] { 0x41, 0x42, 0x43 }, 5));
            // 只比较前 length 个字节
            Assert.Equal(0, ClsBitDataControl.MemoryCompareFore("ABX", new byte[] { 0x41, 0x42, 0x43 }, 2));
            // 超出末尾
            Assert.Equal(string.Empty, ClsBitDataControl.getSubString("abc", 3, 2));
            // Start 4 leaves only "ef", so the requested length 5 is cut down to 2.
            Assert.Equal("ef", ClsBitDataControl.getSubString("abcdef", 4, 5));
        }

        [Fact]
        public void GoodsAndScanInfoXmlRoundTrip()
        {
            ClsGoodsInfo goods = new ClsGoodsInfo();
            goods.cID = "D001";
            goods.cgoodsID = "100001";
            goods.cgoodsname = "可乐";
            goods.finprice = 2.2;
            ClsGoodsInfo goodsBack = RoundTrip(goods);
            Assert.Equal("D001", goodsBack.cID);
            Assert.Equal("可乐", goodsBack.cgoodsname);
            Assert.Equal(2.2, goodsBack.finprice);
            // famount is never set, so 1 is its default value and survives the round trip.
            Assert.Equal(1, goodsBack.famount);

            ClsScanInfo scan = new ClsScanInfo();
            scan.ID = 7;
            scan.cBarcode = "6901234567892";
            scan.nAmount = 3.5;
            scan.nSerial = 9;
            ClsScanInfo scanBack = RoundTrip(scan);
            Assert.Equal(7, scanBack.ID);
            Assert.Equal("6901234567892", scanBack.cBarcode);
            Assert.Equal(3.5, scanBack.nAmount);
            Assert.Equal(9u, scanBack.nSerial);
            // bUseFlag is never set, so "N" comes from its default.
            Assert.Equal("N", scanBack.bUseFlag);
        }

        /// <summary>
        /// XmlSerializer writes only public read/write members and needs a public parameterless
        /// constructor, so a member that is lost on either side of the trip shows up as its default
        /// value in the asserts.
        /// </summary>
        private static T RoundTrip<T>(T value)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            StringWriter writer = new StringWriter();
            serializer.Serialize(writer, value);
            return (T)serializer.Deserialize(new StringReader(writer.ToString()));
        }
    }
}
