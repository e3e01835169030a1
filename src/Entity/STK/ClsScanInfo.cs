using System;
using System.Xml.Serialization;

namespace Entity.STK
{
    /// <summary>
    /// 扫描结果
    /// </summary>
    [XmlRoot("ClsScanInfo")]
    public class ClsScanInfo
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ClsScanInfo()
        {
            // XmlSerializer runs this constructor before reading, so fields absent from the XML
            // keep these values; a scan counts as amount 1 unless the XML says otherwise.
            nAmount = 1;
            nOrginType = 0;
            // The flag is a string, "N" by default, so the XML holds that letter rather than true
            // or false.
            bUseFlag = "N";
            // Empty rather than null, so it is still written as an empty element; string fields
            // left null are omitted when serializing.
            cMachineNo = string.Empty;
        }

        /// <summary>
        /// 物品CODE
        /// [Attribute]
        /// </summary>
        [XmlAttribute(AttributeName = "ID")]
        public long ID;

        /// <summary>
        /// 自有编码
        /// </summary>
        [XmlElement("cSelfID")]
        public string cSelfID;

        /// <summary>
        /// 获取方式
        /// </summary>
        [XmlElement("nOrginType")]
        public int nOrginType;

        /// <summary>
        /// 系统类型-代码
        /// </summary>
        [XmlElement("nType")]
        public string nType;

        /// <summary>
        /// 系统类型-子代码
        /// </summary>
        [XmlElement("nSubType")]
        public string nSubType;

        /// <summary>
        /// 物品条码
        /// </summary>
        [XmlElement("cBarcode")]
        public string cBarcode;

        /// <summary>
        /// 批次
        /// </summary>
        [XmlElement("cBatch")]
        public string cBatch;

        /// <summary>
        /// 生产日期
        /// </summary>
        [XmlElement("cProductDate")]
        public string cProductDate;

        /// <summary>
        /// 有效日期
        /// </summary>
        [XmlElement("cExpireDate")]
        public string cExpireDate;

        /// <summary>
        /// 序列号
        /// </summary>
        [XmlElement("nSerial")]
        public uint nSerial;

        /// <summary>
        /// 总数量
        /// </summary>
        [XmlElement("nSumAmount")]
        public double nSumAmount;

        /// <summary>
        /// 金额单价
        /// </summary>
        [XmlElement("nPrice")]
        public double nPrice;

        /// <summary>
        /// 批次数量
        /// </summary>
        [XmlElement("nAmount")]
        public double nAmount;

        /// <summary>
        /// 接收日期
        /// </summary>
        [XmlElement("dtReceive")]
        public DateTime dtReceive;

        /// <summary>
        /// 出入单号
        /// </summary>
        [XmlElement("cBill")]
        public string cBill;

        /// <summary>
        /// 经手人
        /// </summary>
        [XmlElement("cComrade")]
        public string cComrade;

        /// <summary>
        /// 采集人
        /// </summary>
        [XmlElement("cOperator")]
        public string cOperator;

        /// <summary>
        /// 采集时间
        /// </summary>
        [XmlElement("cOPTime")]
        public string cOPTime;

        /// <summary>
        /// 仓库地址
        /// </summary>
        [XmlElement("cStock")]
        public string cStock;

        /// <summary>
        /// 采集通道
        /// </summary>
        [XmlElement("nChannel")]
        public int nChannel;

        /// <summary>
        /// 采集端口
        /// </summary>
        [XmlElement("nPort")]
        public string nPort;

        /// <summary>
        /// 采集人
        /// </summary>
        [XmlElement("cScanner")]
        public string cScanner;

        /// <summary>
        /// 使用标志
        /// 是不是光标内容
        /// </summary>
        [XmlElement("bUseFlag")]
        public string bUseFlag;

        /// <summary>
        /// 机器号
        /// </summary>
        [XmlElement("cMachineNo")]
        public string cMachineNo;

        /// <summary>
        /// 备用1
        /// </summary>
        [XmlElement("cRemark1")]
        public string cRemark1;

        /// <summary>
        /// 备用2
        /// </summary>
        [XmlElement("cRemark2")]
        public string cRemark2;

        /// <summary>
        /// 备用3
        /// </summary>
        [XmlElement("cRemark3")]
        public string cRemark3;

        /// <summary>
        /// 起始位置
        /// </summary>
        [XmlElement("nStartFlag")]
        public int nStartFlag;

        /// <summary>
        /// 结束位置
        /// </summary>
        [XmlElement("nEndFlag")]
        public int nEndFlag;
    }
}
