/*
 * One goods line, mapped to XML by XmlSerializer. cID and cgoodsID become attributes of the
 * ClsGoodsInfo element, and the other fields become child elements. Prices and quantity are
 * doubles, and the dates stay as plain text.
 */
using System.Xml; 
using System.Xml.Serialization;

namespace Entity.STK
{
    [XmlRoot("ClsGoodsInfo")]
    public class ClsGoodsInfo
    {
        [XmlAttribute("cID")]
        public string cID;  //订单编号

        [XmlAttribute("cgoodsID")]
        public string cgoodsID;//商品编码

        [XmlElement("cbarcode")]
        public string cbarcode;//商品条码

        [XmlElement("cgoodsname")]
        public string cgoodsname;//商品名称

        [XmlElement("cspec")]
        public string cspec;//规格型号

        [XmlElement("cunits")]
        public string cunits;//单位

        [XmlElement("cBatch")]
        public string cBatch;//批号

        [XmlElement("cProductDate")]
        public string cProductDate;//生产日期

        [XmlElement("cExpireDate")]
        public string cExpireDate;//保质期 有效期

        [XmlElement("finprice")]
        public double  finprice;//采购价格

        [XmlElement("foutprice_1")]
        public double  foutprice_1;//零售价格

        [XmlElement("foutprice_2")]
        public double foutprice_2;//批发价格

        [XmlElement("famount")]
        public double famount;//数量

        [XmlElement("cRemark")]
        public string cRemark;//备注

        /// <summary>
        /// XmlSerializer calls this constructor before it sets values from the XML, so any element
        /// missing from the XML keeps these defaults: quantity 1, prices 0 and an empty batch.
        /// Other string fields stay null, and null fields are left out when the object is written.
        /// </summary>
        public ClsGoodsInfo()
        {
            this.famount = 1;
            this.finprice = 0;
            this.foutprice_1 = 0;
            this.foutprice_2 = 0;

            this.cBatch = string.Empty;
        }

        

    }
    

}
