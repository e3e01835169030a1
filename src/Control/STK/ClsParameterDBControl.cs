/*
 * Keeps five groups of scan parameters in the application's user settings: input, output,
 * take-stock, bad and fill, each with a bill type, ID, stock, operator, collaborator and three
 * remarks. It also copies those values into the ScanInfo table reached through
 * ClsGlobal.objTempDataConnect. The static properties read and write Settings.Default directly, so
 * a change is visible at once to every caller and to the update methods, but it lasts past the
 * process only after Savevalues runs. The three update methods each issue five separate UPDATE
 * statements, one per group in the same fixed order. UpdateAllTempData picks rows by nType,
 * UpdateAllTempData2 picks rows by nOrginType and also rewrites nType, and UpdateAllTempDataType
 * rewrites only nType.
 */
using DBAccess.EAI;

namespace Control.STK
{
    /// <summary>
    /// Every member that carries data is static and backed by Settings.Default, so instances hold
    /// no state of their own and any instance or static call sees the same values.
    /// </summary>
    public class ClsParameterDBControl
    {

        /// <summary>
        /// Does nothing; creating an instance has no effect on the settings or the table.
        /// </summary>
        public ClsParameterDBControl()
        {

        }
        /// <summary>
        /// Start of the input group, whose values go to ScanInfo rows of the input kind. The update
        /// methods write this value into nSubType; setting it changes Settings.Default in memory
        /// only until Savevalues is called.
        /// </summary>
        public static string ssINBillType
        {
            get { return BRATENO.Properties.Settings.Default.ssINBillType ; }
            set { BRATENO.Properties.Settings.Default.ssINBillType = value; }
        }
        /// <summary>
        /// The update methods write the input group's ID into the cBill column.
        /// </summary>
        public static string ssINID
        {
            get { return BRATENO.Properties.Settings.Default.ssINID; }
            set { BRATENO.Properties.Settings.Default.ssINID = value; }
        }
        /// <summary>
        /// The update methods write the input group's stock into cStock.
        /// </summary>
        public static string ssINStock
        {
            get { return BRATENO.Properties.Settings.Default.ssINStock; }
            set { BRATENO.Properties.Settings.Default.ssINStock = value; }
        }
        /// <summary>
        /// The update methods write the input group's operator into cOperator.
        /// </summary>
        public static string ssINOPer
        {
            get { return BRATENO.Properties.Settings.Default.ssINOPer; }
            set { BRATENO.Properties.Settings.Default.ssINOPer = value; }
        }
        /// <summary>
        /// The update methods write the input group's collaborator into cComrade; the column name
        /// differs from the property suffix, so keep the two in step when editing the SQL.
        /// </summary>
        public static string ssINColl
        {
            get { return BRATENO.Properties.Settings.Default.ssINColl; }
            set { BRATENO.Properties.Settings.Default.ssINColl = value; }
        }
        /// <summary>
        /// The update methods write the three remark properties into cRemark1, cRemark2 and
        /// cRemark3, in that order.
        /// </summary>
        public static string ssINRemark1
        {
            get { return BRATENO.Properties.Settings.Default.ssINRemark1; }
            set { BRATENO.Properties.Settings.Default.ssINRemark1 = value; }
        }
        public static string ssINRemark2
        {
            get { return BRATENO.Properties.Settings.Default.ssINRemark2; }
            set { BRATENO.Properties.Settings.Default.ssINRemark2 = value; }
        }
        public static string ssINRemark3
        {
            get { return BRATENO.Properties.Settings.Default.ssINRemark3; }
            set { BRATENO.Properties.Settings.Default.ssINRemark3 = value; }
        }
        /// <summary>
        /// Start of the output group, with the same eight fields and column mapping as the input
        /// group; its rows are matched by rsOutputName or by nOrginType = 1.
        /// </summary>
        public static string ssOUTBillType
        {
            get { return BRATENO.Properties.Settings.Default.ssOUTBillType; }
            set { BRATENO.Properties.Settings.Default.ssOUTBillType = value; }
        }
        public static string ssOUTID
        {
            get { return BRATENO.Properties.Settings.Default.ssOUTID; }
            set { BRATENO.Properties.Settings.Default.ssOUTID = value; }
        }
        public static string ssOUTStock
        {
            get { return BRATENO.Properties.Settings.Default.ssOUTStock; }
            set { BRATENO.Properties.Settings.Default.ssOUTStock = value; }
        }
        public static string ssOUTOPer
        {
            get { return BRATENO.Properties.Settings.Default.ssOUTOPer; }
            set { BRATENO.Properties.Settings.Default.ssOUTOPer = value; }
        }
        public static string ssOUTColl
        {
            get { return BRATENO.Properties.Settings.Default.ssOUTColl; }
            set { BRATENO.Properties.Settings.Default.ssOUTColl = value; }
        }
        public static string ssOUTRemark1
        {
            get { return BRATENO.Properties.Settings.Default.ssOUTRemark1; }
            set { BRATENO.Properties.Settings.Default.ssOUTRemark1 = value; }
        }
        public static string ssOUTRemark2
        {
            get { return BRATENO.Properties.Settings.Default.ssOUTRemark2; }
            set { BRATENO.Properties.Settings.Default.ssOUTRemark2 = value; }
        }
        public static string ssOUTRemark3
        {
            get { return BRATENO.Properties.Settings.Default.ssOUTRemark3; }
            set { BRATENO.Properties.Settings.Default.ssOUTRemark3 = value; }
        }
        /// <summary>
        /// Start of the take-stock group; its rows are matched by rsTakeStockName or by nOrginType
        /// = 2.
        /// </summary>
        public static string ssTSBillType
        {
            get { return BRATENO.Properties.Settings.Default.ssTSBillType; }
            set { BRATENO.Properties.Settings.Default.ssTSBillType = value; }
        }
        public static string ssTSID
        {
            get { return BRATENO.Properties.Settings.Default.ssTSID; }
            set { BRATENO.Properties.Settings.Default.ssTSID = value; }
        }
        public static string ssTSStock
        {
            get { return BRATENO.Properties.Settings.Default.ssTSStock; }
            set { BRATENO.Properties.Settings.Default.ssTSStock = value; }
        }
        public static string ssTSOPer
        {
            get { return BRATENO.Properties.Settings.Default.ssTSOPer; }
            set { BRATENO.Properties.Settings.Default.ssTSOPer = value; }
        }
        public static string ssTSColl
        {
            get { return BRATENO.Properties.Settings.Default.ssTSColl; }
            set { BRATENO.Properties.Settings.Default.ssTSColl = value; }
        }
        public static string ssTSRemark1
        {
            get { return BRATENO.Properties.Settings.Default.ssTSRemark1; }
            set { BRATENO.Properties.Settings.Default.ssTSRemark1 = value; }
        }
        public static string ssTSRemark2
        {
            get { return BRATENO.Properties.Settings.Default.ssTSRemark2; }
            set { BRATENO.Properties.Settings.Default.ssTSRemark2 = value; }
        }
        public static string ssTSRemark3
        {
            get { return BRATENO.Properties.Settings.Default.ssTSRemark3; }
            set { BRATENO.Properties.Settings.Default.ssTSRemark3 = value; }
        }
        /// <summary>
        /// Start of the bad group; its rows are matched by rsBadName or by nOrginType = 3.
        /// </summary>
        public static string ssBADBillType
        {
            get { return BRATENO.Properties.Settings.Default.ssBADBillType; }
            set { BRATENO.Properties.Settings.Default.ssBADBillType = value; }
        }
        public static string ssBADID
        {
            get { return BRATENO.Properties.Settings.Default.ssBADID; }
            set { BRATENO.Properties.Settings.Default.ssBADID = value; }
        }
        public static string ssBADStock
        {
            get { return BRATENO.Properties.Settings.Default.ssBADStock; }
            set { BRATENO.Properties.Settings.Default.ssBADStock = value; }
        }
        public static string ssBADOPer
        {
            get { return BRATENO.Properties.Settings.Default.ssBADOPer; }
            set { BRATENO.Properties.Settings.Default.ssBADOPer = value; }
        }
        public static string ssBADColl
        {
            get { return BRATENO.Properties.Settings.Default.ssBADColl; }
            set { BRATENO.Properties.Settings.Default.ssBADColl = value; }
        }
        public static string ssBADRemark1
        {
            get { return BRATENO.Properties.Settings.Default.ssBADRemark1; }
            set { BRATENO.Properties.Settings.Default.ssBADRemark1 = value; }
        }
        public static string ssBADRemark2
        {
            get { return BRATENO.Properties.Settings.Default.ssBADRemark2; }
            set { BRATENO.Properties.Settings.Default.ssBADRemark2 = value; }
        }
        public static string ssBADRemark3
        {
            get { return BRATENO.Properties.Settings.Default.ssBADRemark3; }
            set { BRATENO.Properties.Settings.Default.ssBADRemark3 = value; }
        }
        /// <summary>
        /// Start of the fill group; its rows are matched by rsFillName or by nOrginType = 4.
        /// </summary>
        public static string ssFILLBillType
        {
            get { return BRATENO.Properties.Settings.Default.ssFILLBillType; }
            set { BRATENO.Properties.Settings.Default.ssFILLBillType = value; }
        }
        public static string ssFILLID
        {
            get { return BRATENO.Properties.Settings.Default.ssFILLID; }
            set { BRATENO.Properties.Settings.Default.ssFILLID = value; }
        }
        public static string ssFILLStock
        {
            get { return BRATENO.Properties.Settings.Default.ssFILLStock; }
            set { BRATENO.Properties.Settings.Default.ssFILLStock = value; }
        }
        public static string ssFILLOPer
        {
            get { return BRATENO.Properties.Settings.Default.ssFILLOPer; }
            set { BRATENO.Properties.Settings.Default.ssFILLOPer = value; }
        }
        public static string ssFILLColl
        {
            get { return BRATENO.Properties.Settings.Default.ssFILLColl; }
            set { BRATENO.Properties.Settings.Default.ssFILLColl = value; }
        }
        public static string ssFILLRemark1
        {
            get { return BRATENO.Properties.Settings.Default.ssFILLRemark1; }
            set { BRATENO.Properties.Settings.Default.ssFILLRemark1 = value; }
        }
        public static string ssFILLRemark2
        {
            get { return BRATENO.Properties.Settings.Default.ssFILLRemark2; }
            set { BRATENO.Properties.Settings.Default.ssFILLRemark2 = value; }
        }
        public static string ssFILLRemark3
        {
            get { return BRATENO.Properties.Settings.Default.ssFILLRemark3; }
            set { BRATENO.Properties.Settings.Default.ssFILLRemark3 = value; }
        }
        /// <summary>
        /// Persists every current Settings.Default value, including values set through the
        /// properties above, to the user settings store. Without this call, changes made through
        /// the setters are lost when the process exits.
        /// </summary>
        public static void Savevalues()
        {
            // The update methods read Settings.Default directly, so they already see unsaved
            // values. Calling this before or after them changes what survives a restart, not what
            // the SQL writes.
            BRATENO.Properties.Settings.Default.Save();
        }
        /// <summary>
        /// Copies all five groups onto existing ScanInfo rows, choosing rows by their current nType
        /// text. A row is updated only if its stored nType equals the group's CommResource name
        /// after that name passes through GetSqlString. Rows whose nType matches none of the five
        /// names are left as they are.
        /// </summary>
        public static void UpdateAllTempData()
        {
            string str;
            // Builds the input-group statement by concatenation, passing each value through
            // ClsCommon.GetSqlString. For example, a row whose nType equals rsInputName ends up
            // with cBill holding ssINID, cStock holding ssINStock and nSubType holding
            // ssINBillType.
            str = "update ScanInfo set nSubType = "
                + ClsCommon.GetSqlString(BRATENO.Properties.Settings.Default.ssINBillType)
                + ",cBill = " + ClsCommon.GetSqlString(BRATENO.Properties.Settings.Default.ssINID)
                + ",cComrade = " + ClsCommon.GetSqlString(BRATENO.Properties.Settings.Default.ssINColl)
                + ",cOperator = " + ClsCommon.GetSqlString(BRATENO.Properties.Settings.Default.ssINOPer)
                + ",cStock = " + ClsCommon.GetSqlString(BRATENO.Properties.Settings.Default.ssINStock)
                + ",cRemark1 = " + ClsCommon.GetSqlString(BRATENO.Properties.Settings.Default.ssINRemark1)
                + ",cRemark2 = " + ClsCommon.GetSqlString(BRATENO.Properties.Settings.Default.ssINRemark2)
                + ",cRemark3 = " + ClsCommon.GetSqlString(BRATENO.Properties.Settings.Default.ssINRemark3)
                + " where nType = " + ClsCommon.GetSqlString(BRATENO.Properties.CommResource.rsInputName);
            // Each statement is executed on its own. This method catches nothing, so an exception
            // here stops the output, take-stock, bad and fill statements below from running, while
            // this update has already been executed.
            ClsGlobal.objTempDataConnect.DataExecute(str);

            // Same shape for the output group, matched on rsOutputName. Only the settings prefix
            // and the resource name in the WHERE clause change between the five blocks.
            str = "update ScanInfo set nSubType = "
                + ClsCommon.GetSqlString(BRATENO.Properties.Settings.Default.ssOUTBillType)
                + ",cBill = " + ClsCommon.GetSqlString(BRATENO.Properties.Settings.Default.ssOUTID)
                + ",cComrade = " + ClsCommon.GetSqlString(BRATENO.Properties.Settings.Default.ssOUTColl)
                + ",cOperator = " + ClsCommon.GetSqlString(BRATENO.Properties.Settings.Default.ssOUTOPer)
                + ",cStock = " + ClsCommon.GetSqlString(BRATENO.Properties.Settings.Default.ssOUTStock)
                + ",cRemark1 = " + ClsCommon.GetSqlString(BRATENO.Properties.Settings.Default.ssOUTRemark1)
                + ",cRemark2 = " + ClsCommon.GetSqlString(BRATENO.Properties.Settings.Default.ssOUTRemark2)
                + ",cRemark3 = " + ClsCommon.GetSqlString(BRATENO.Properties.Settings.Default.ssOUTRemark3)
                + " where nType = " + ClsCommon.GetSqlString(BRATENO.Properties.CommResource.rsOutputName);
            ClsGlobal.objTempDataConnect.DataExecute(str);

            // The take-stock group uses the TS-prefixed settings and is matched on
            // rsTakeStockName.
            str = "update ScanInfo set nSubType = "
                + ClsCommon.GetSqlString(BRATENO.Properties.Settings.Default.ssTSBillType)
                + ",cBill = " + ClsCommon.GetSqlString(BRATENO.Properties.Settings.Default.ssTSID)
                + ",cComrade = " + ClsCommon.GetSqlString(BRATENO.Properties.Settings.Default.ssTSColl)
                + ",cOperator = " + ClsCommon.GetSqlString(BRATENO.Properties.Settings.Default.ssTSOPer)
                + ",cStock = " + ClsCommon.GetSqlString(BRATENO.Properties.Settings.Default.ssTSStock)
                + ",cRemark1 = " + ClsCommon.GetSqlString(BRATENO.Properties.Settings.Default.ssTSRemark1)
                + ",cRemark2 = " + ClsCommon.GetSqlString(BRATENO.Properties.Settings.Default.ssTSRemark2)
                + ",cRemark3 = " + ClsCommon.GetSqlString(BRATENO.Properties.Settings.Default.ssTSRemark3)
                + " where nType = " + ClsCommon.GetSqlString(BRATENO.Properties.CommResource.rsTakeStockName);
            ClsGlobal.objTempDataConnect.DataExecute(str);

            // The bad group uses the BAD-prefixed settings and is matched on rsBadName.
            str = "update ScanInfo set nSubType = "
                + ClsCommon.GetSqlString(BRATENO.Properties.Settings.Default.ssBADBillType)
                + ",cBill = " + ClsCommon.GetSqlString(BRATENO.Properties.Settings.Default.ssBADID)
                + ",cComrade = " + ClsCommon.GetSqlString(BRATENO.Properties.Settings.Default.ssBADColl)
                + ",cOperator = " + ClsCommon.GetSqlString(BRATENO.Properties.Settings.Default.ssBADOPer)
                + ",cStock = " + ClsCommon.GetSqlString(BRATENO.Properties.Settings.Default.ssBADStock)
                + ",cRemark1 = " + ClsCommon.GetSqlString(BRATENO.Properties.Settings.Default.ssBADRemark1)
                + ",cRemark2 = " + ClsCommon.GetSqlString(BRATENO.Properties.Settings.Default.ssBADRemark2)
                + ",cRemark3 = " + ClsCommon.GetSqlString(BRATENO.Properties.Settings.Default.ssBADRemark3)
                + " where nType = " + ClsCommon.GetSqlString(BRATENO.Properties.CommResource.rsBadName);
            ClsGlobal.objTempDataConnect.DataExecute(str);

            // The fill group uses the FILL-prefixed settings and is matched on rsFillName. It runs
            // last, after the four statements above.
            str = "update ScanInfo set nSubType = "
                + ClsCommon.GetSqlString(BRATENO.Properties.Settings.Default.ssFILLBillType)
                + ",cBill = " + ClsCommon.GetSqlString(BRATENO.Properties.Settings.Default.ssFILLID)
                + ",cComrade = " + ClsCommon.GetSqlString(BRATENO.Properties.Settings.Default.ssFILLColl)
                + ",cOperator = " + ClsCommon.GetSqlString(BRATENO.Properties.Settings.Default.ssFILLOPer)
                + ",cStock = " + ClsCommon.GetSqlString(BRATENO.Properties.Settings.Default.ssFILLStock)
                + ",cRemark1 = " + ClsCommon.GetSqlString(BRATENO.Properties.Settings.Default.ssFILLRemark1)
                + ",cRemark2 = " + ClsCommon.GetSqlString(BRATENO.Properties.Settings.Default.ssFILLRemark2)
                + ",cRemark3 = " + ClsCommon.GetSqlString(BRATENO.Properties.Settings.Default.ssFILLRemark3)
                + " where nType = " + ClsCommon.GetSqlString(BRATENO.Properties.CommResource.rsFillName);
            ClsGlobal.objTempDataConnect.DataExecute(str);

        }
        /// <summary>
        /// Same five copies as UpdateAllTempData, but rows are chosen by the numeric nOrginType,
        /// and nType is rewritten from CommResource in the same statement. Rows whose nType text no
        /// longer matches a resource name are therefore still reached and realigned. Rows with an
        /// nOrginType outside 0 to 4 are not touched.
        /// </summary>
        public static void UpdateAllTempData2()
        {
            string str;
            // nOrginType 0 maps to the input group. For example, a row with nOrginType = 0 and any
            // nType gets the ss IN values and nType = rsInputName.
            str = "update ScanInfo set nSubType = "
                + ClsCommon.GetSqlString(BRATENO.Properties.Settings.Default.ssINBillType)
                + ",cBill = " + ClsCommon.GetSqlString(BRATENO.Properties.Settings.Default.ssINID)
                + ",cComrade = " + ClsCommon.GetSqlString(BRATENO.Properties.Settings.Default.ssINColl)
                + ",cOperator = " + ClsCommon.GetSqlString(BRATENO.Properties.Settings.Default.ssINOPer)
                + ",cStock = " + ClsCommon.GetSqlString(BRATENO.Properties.Settings.Default.ssINStock)
                + ",cRemark1 = " + ClsCommon.GetSqlString(BRATENO.Properties.Settings.Default.ssINRemark1)
                + ",cRemark2 = " + ClsCommon.GetSqlString(BRATENO.Properties.Settings.Default.ssINRemark2)
                + ",cRemark3 = " + ClsCommon.GetSqlString(BRATENO.Properties.Settings.Default.ssINRemark3)
                + ",nType = " + ClsCommon.GetSqlString(BRATENO.Properties.CommResource.rsInputName)
                + " where nOrginType = 0";
            // The five statements are independent; an exception here leaves the input rows updated
            // and skips groups 1 to 4 below.
            ClsGlobal.objTempDataConnect.DataExecute(str);

            // nOrginType 1 maps to the output group and to rsOutputName. The number-to-group
            // mapping must stay the same as in UpdateAllTempDataType.
            str = "update ScanInfo set nSubType = "
                + ClsCommon.GetSqlString(BRATENO.Properties.Settings.Default.ssOUTBillType)
                + ",cBill = " + ClsCommon.GetSqlString(BRATENO.Properties.Settings.Default.ssOUTID)
                + ",cComrade = " + ClsCommon.GetSqlString(BRATENO.Properties.Settings.Default.ssOUTColl)
                + ",cOperator = " + ClsCommon.GetSqlString(BRATENO.Properties.Settings.Default.ssOUTOPer)
                + ",cStock = " + ClsCommon.GetSqlString(BRATENO.Properties.Settings.Default.ssOUTStock)
                + ",cRemark1 = " + ClsCommon.GetSqlString(BRATENO.Properties.Settings.Default.ssOUTRemark1)
                + ",cRemark2 = " + ClsCommon.GetSqlString(BRATENO.Properties.Settings.Default.ssOUTRemark2)
                + ",cRemark3 = " + ClsCommon.GetSqlString(BRATENO.Properties.Settings.Default.ssOUTRemark3)
                + ",nType = " + ClsCommon.GetSqlString(BRATENO.Properties.CommResource.rsOutputName)
                + " where nOrginType = 1";
            ClsGlobal.objTempDataConnect.DataExecute(str);

            // nOrginType 2 maps to the take-stock group and to rsTakeStockName.
            str = "update ScanInfo set nSubType = "
                + ClsCommon.GetSqlString(BRATENO.Properties.Settings.Default.ssTSBillType)
                + ",cBill = " + ClsCommon.GetSqlString(BRATENO.Properties.Settings.Default.ssTSID)
                + ",cComrade = " + ClsCommon.GetSqlString(BRATENO.Properties.Settings.Default.ssTSColl)
                + ",cOperator = " + ClsCommon.GetSqlString(BRATENO.Properties.Settings.Default.ssTSOPer)
                + ",cStock = " + ClsCommon.GetSqlString(BRATENO.Properties.Settings.Default.ssTSStock)
                + ",cRemark1 = " + ClsCommon.GetSqlString(BRATENO.Properties.Settings.Default.ssTSRemark1)
                + ",cRemark2 = " + ClsCommon.GetSqlString(BRATENO.Properties.Settings.Default.ssTSRemark2)
                + ",cRemark3 = " + ClsCommon.GetSqlString(BRATENO.Properties.Settings.Default.ssTSRemark3)
                + ",nType = " + ClsCommon.GetSqlString(BRATENO.Properties.CommResource.rsTakeStockName)
                + " where nOrginType = 2";
            ClsGlobal.objTempDataConnect.DataExecute(str);

            // nOrginType 3 maps to the bad group and to rsBadName.
            str = "update ScanInfo set nSubType = "
                + ClsCommon.GetSqlString(BRATENO.Properties.Settings.Default.ssBADBillType)
                + ",cBill = " + ClsCommon.GetSqlString(BRATENO.Properties.Settings.Default.ssBADID)
                + ",cComrade = " + ClsCommon.GetSqlString(BRATENO.Properties.Settings.Default.ssBADColl)
                + ",cOperator = " + ClsCommon.GetSqlString(BRATENO.Properties.Settings.Default.ssBADOPer)
                + ",cStock = " + ClsCommon.GetSqlString(BRATENO.Properties.Settings.Default.ssBADStock)
                + ",cRemark1 = " + ClsCommon.GetSqlString(BRATENO.Properties.Settings.Default.ssBADRemark1)
                + ",cRemark2 = " + ClsCommon.GetSqlString(BRATENO.Properties.Settings.Default.ssBADRemark2)
                + ",cRemark3 = " + ClsCommon.GetSqlString(BRATENO.Properties.Settings.Default.ssBADRemark3)
                + ",nType = " + ClsCommon.GetSqlString(BRATENO.Properties.CommResource.rsBadName)
                + " where nOrginType = 3";
            ClsGlobal.objTempDataConnect.DataExecute(str);

            // nOrginType 4 maps to the fill group and to rsFillName.
            str = "update ScanInfo set nSubType = "
                + ClsCommon.GetSqlString(BRATENO.Properties.Settings.Default.ssFILLBillType)
                + ",cBill = " + ClsCommon.GetSqlString(BRATENO.Properties.Settings.Default.ssFILLID)
                + ",cComrade = " + ClsCommon.GetSqlString(BRATENO.Properties.Settings.Default.ssFILLColl)
                + ",cOperator = " + ClsCommon.GetSqlString(BRATENO.Properties.Settings.Default.ssFILLOPer)
                + ",cStock = " + ClsCommon.GetSqlString(BRATENO.Properties.Settings.Default.ssFILLStock)
                + ",cRemark1 = " + ClsCommon.GetSqlString(BRATENO.Properties.Settings.Default.ssFILLRemark1)
                + ",cRemark2 = " + ClsCommon.GetSqlString(BRATENO.Properties.Settings.Default.ssFILLRemark2)
                + ",cRemark3 = " + ClsCommon.GetSqlString(BRATENO.Properties.Settings.Default.ssFILLRemark3)
                + ",nType = " + ClsCommon.GetSqlString(BRATENO.Properties.CommResource.rsFillName)
                + " where nOrginType = 4";
            ClsGlobal.objTempDataConnect.DataExecute(str);

        }
        /// <summary>
        /// Re-derives only the nType text from nOrginType and leaves nSubType, cBill, cStock,
        /// cOperator, cComrade and the remarks unchanged. After it runs, the nType lookup in
        /// UpdateAllTempData matches rows against the current CommResource values.
        /// </summary>
        public static void UpdateAllTempDataType()
        {
            string str;

            // nOrginType 0 becomes the input name; this uses the same numbering as
            // UpdateAllTempData2.
            str = "update ScanInfo set nType = "
                + ClsCommon.GetSqlString(BRATENO.Properties.CommResource.rsInputName)
                + " where nOrginType = 0";
            ClsGlobal.objTempDataConnect.DataExecute(str);

            // nOrginType 1 becomes the output name.
            str = "update ScanInfo set nType = "
                + ClsCommon.GetSqlString(BRATENO.Properties.CommResource.rsOutputName)
                + " where nOrginType = 1";
            ClsGlobal.objTempDataConnect.DataExecute(str);

            // nOrginType 2 becomes the take-stock name.
            str = "update ScanInfo set nType = "
                + ClsCommon.GetSqlString(BRATENO.Properties.CommResource.rsTakeStockName)
                + " where nOrginType = 2";
            ClsGlobal.objTempDataConnect.DataExecute(str);

            // nOrginType 3 becomes the bad name.
            str = "update ScanInfo set nType = "
                + ClsCommon.GetSqlString(BRATENO.Properties.CommResource.rsBadName)
                + " where nOrginType = 3";
            ClsGlobal.objTempDataConnect.DataExecute(str);

            // nOrginType 4 becomes the fill name; rows with any other nOrginType keep their
            // existing nType.
            str = "update ScanInfo set nType = "
                + ClsCommon.GetSqlString(BRATENO.Properties.CommResource.rsFillName)
                + " where nOrginType = 4";
            // Last of the five separate executions; as in the other methods, an earlier exception
            // would keep this line from being reached.
            ClsGlobal.objTempDataConnect.DataExecute(str);
        }
    }
}
