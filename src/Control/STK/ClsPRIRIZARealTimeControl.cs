/*
 * Bridges a binary request protocol and the database's stored procedures for shop settings, stock
 * applications, discount bills and purchase orders. AnalyseQueryData decodes an incoming frame. It
 * echoes header bytes into SendData and reads the channel, type, serial, result flag and record
 * number. Then, for each request type, it reads one length byte per field and the UTF-8 fields
 * they size, handing the values out through ref parameters. The other methods each run one
 * procedure through ClsGlobal.objDataConnect, write its outputs into a buffer at a given offset,
 * and return the index just past what they wrote. The class keeps no state of its own.
 */
using System;
using System.Data;
using System.Data.OleDb;
using Boundary.Comm;
using Boundary.EAI;
using DBAccess.EAI;
namespace Control.STK
{
	/// <summary>
	/// Every member is static, so nothing depends on an instance; the methods share only the global
	/// connection and error log reached through ClsGlobal.
	/// </summary>
	public class ClsPRIRIZARealTimeControl : ClsCOMMonitorControl
	{
		#region 获取全局设置参数
		
		#region 获取连锁版POS机参数
		/// <summary>
		/// Calls procedure_get_global_value with five output-only parameters and writes shop code,
		/// shop type, union-apply setting, flag and error text into data from start. Layout: one
		/// count byte, then each value as default-code-page bytes followed by a 0 terminator.
		/// Example: "A01", "1", "0", "1" and an empty message give 4+2+2+2+1 = 11, so data[start]
		/// becomes 11 and the method returns start+12, the first free index. Nothing here checks
		/// that data is long enough.
		/// </summary>
		public static int get_global_value(Byte[] data,int start)
		{
			// Keep this array order in step with the procedure's parameter list, because OleDb
			// binds parameters by position; moving one shifts every index read back after the
			// call.
			OleDbParameter[] myParameters = new OleDbParameter[5];
			OleDbParameter parameter = new OleDbParameter("@gShopcode",OleDbType.VarChar,20);
			parameter.Direction = ParameterDirection.Output;
			myParameters[0] = parameter;

			parameter = new OleDbParameter("@gShopType ",OleDbType.SmallInt,10);
			parameter.Direction = ParameterDirection.Output;
			myParameters[1] = parameter;

			parameter = new OleDbParameter("@gCan_uniongoods_apply",OleDbType.VarChar,10);
			parameter.Direction = ParameterDirection.Output;
			myParameters[2] = parameter;

			parameter = new OleDbParameter("@flag ",OleDbType.SmallInt,10);
			parameter.Direction = ParameterDirection.Output;
			parameter.Value =1;
			myParameters[3] = parameter;

			parameter = new OleDbParameter("@msgerr",OleDbType.VarChar,50);
			parameter.Direction = ParameterDirection.Output;
			parameter.Value ="";
			myParameters[4] = parameter;

			// The reads below take their Value from these same parameter objects, so they see
			// whatever the procedure returned through them.
			ClsGlobal.objDataConnect.CallSQLSP("procedure_get_global_value",CommandType.StoredProcedure,myParameters);
			int pointer_value = start ;
			// Only the shop code is trimmed; a DBNull output turns into an empty string through
			// ToString and then encodes to just its 0 terminator.
			string shopcode = myParameters[0].Value.ToString().Trim();
			string shoptype = myParameters[1].Value.ToString();
			string CanUnion = myParameters[2].Value.ToString();
			string flag = myParameters[3].Value.ToString();
			string msgerr = myParameters[4].Value.ToString();

			// The count byte is reserved as 0 here and overwritten at the end, once the total
			// length of the fields is known.
			data[start] = 0;
			pointer_value = start +1;
			int count=0;

			// Encoding.Default is the process's default code page, so count adds bytes rather than
			// characters; a character that takes two bytes adds 2.
			Byte[] value = System.Text.Encoding.Default.GetBytes(shopcode);
			for(int i=0;i<value.Length;i++)
			{
				data[pointer_value+i] = value[i];
			}
			pointer_value +=value.Length;
			count +=value.Length ;

			// Each field ends with a 0 byte, which is what separates the fields for the reader;
			// the terminator is included in count.
			data[pointer_value] = 0;
			pointer_value ++;
			count ++;
				
			value = System.Text.Encoding.Default.GetBytes(shoptype);
			for(int i=0;i<value.Length;i++)
			{
				data[pointer_value+i] = value[i];
			}
			pointer_value +=value.Length;
			count +=value.Length ;
			data[pointer_value] =0;
			pointer_value ++;
			count ++;
				
			value = System.Text.Encoding.Default.GetBytes(CanUnion);
			for(int i=0;i<value.Length;i++)
			{
				data[pointer_value+i] = value[i];
			}
			pointer_value +=value.Length;
			count +=value.Length ;
			data[pointer_value] =0;
			pointer_value ++;
			count ++;
			
			value = System.Text.Encoding.Default.GetBytes(flag);
			for(int i=0;i<value.Length;i++)
			{
				data[pointer_value+i] = value[i];
			}
			pointer_value +=value.Length;
			count +=value.Length ;
			data[pointer_value] =0;
			pointer_value ++;
			count ++;

			value = System.Text.Encoding.Default.GetBytes(msgerr);
			for(int i=0;i<value.Length;i++)
			{
				data[pointer_value+i] = value[i];
			}
			pointer_value +=value.Length;
			count +=value.Length ;
			data[pointer_value] =0;
			pointer_value ++;
			count ++;

			// Only the low 8 bits of count fit in this byte: a total of 300 would be stored as 44,
			// so the fields must total 255 bytes or fewer for the prefix to match.
			data[start] = (byte)count;
			// Returns the index just past the last terminator, where the next block can be
			// written.
			return pointer_value	;
		}
		#endregion

		#region 获取仓位申请单序号
		/// <summary>
		/// Sends the shop code and posno to procedure_get_stockapply_serial_number and writes back
		/// the serial number, flag and error text in the same count-byte-plus-terminated-fields
		/// layout. The serial number is read back as text whatever type the procedure returns.
		/// </summary>
		public static int get_stockapply_serial_number(Byte[] data,int start,string shopCode,string posno)
		{
			OleDbParameter[] myParameters = new OleDbParameter[5];
			OleDbParameter parameter = new OleDbParameter("@gShopcode ",OleDbType.VarChar,20);
			parameter.Direction = ParameterDirection.Input;
			parameter.Value =shopCode;
			myParameters[0] = parameter;

			parameter = new OleDbParameter("@posno ",OleDbType.VarChar,20);
			parameter.Direction = ParameterDirection.Input;
			parameter.Value =posno;
			myParameters[1] = parameter;

			parameter = new OleDbParameter("@Serial_number",OleDbType.VarChar,25);
			parameter.Direction = ParameterDirection.Output;
			parameter.Value =1;
			myParameters[2] = parameter;

			parameter = new OleDbParameter("@flag ",OleDbType.SmallInt,10);
			parameter.Direction = ParameterDirection.Output;
			parameter.Value =1;
			myParameters[3] = parameter;

			parameter = new OleDbParameter("@msgerr",OleDbType.VarChar,50);
			parameter.Direction = ParameterDirection.Output;
			parameter.Value ="";
			myParameters[4] = parameter;

			// The procedure gets shop code and posno as its only inputs; the three reads below
			// come from positions 2 to 4.
			ClsGlobal.objDataConnect.CallSQLSP("procedure_get_stockapply_serial_number",CommandType.StoredProcedure,myParameters);
			int pointer_value = start ;
			// Three fields follow the count byte, in this order: serial number, flag, msgerr.
			string serial_number = myParameters[2].Value.ToString();
			string flag = myParameters[3].Value.ToString();
			string msgerr = myParameters[4].Value.ToString();
			
			data[start] = 0;
			pointer_value = start +1;
			int count=0;

			Byte[] value = System.Text.Encoding.Default.GetBytes(serial_number);
			for(int i=0;i<value.Length;i++)
			{
				data[pointer_value+i] = value[i];
			}
			pointer_value +=value.Length;
			count +=value.Length ;

			data[pointer_value] = 0;
			pointer_value ++;
			count ++;
				
			value = System.Text.Encoding.Default.GetBytes(flag);
			for(int i=0;i<value.Length;i++)
			{
				data[pointer_value+i] = value[i];
			}
			pointer_value +=value.Length;
			count +=value.Length ;
			data[pointer_value] =0;
			pointer_value ++;
			count ++;
				
			value = System.Text.Encoding.Default.GetBytes(msgerr);
			for(int i=0;i<value.Length;i++)
			{
				data[pointer_value+i] = value[i];
			}
			pointer_value +=value.Length;
			count +=value.Length ;
			data[pointer_value] =0;
			pointer_value ++;
			count ++;
			// For a serial "S0001", flag "1" and no message the count is 6+2+1 = 9 and the method
			// returns start+10.
			data[start] = (byte)count;
			return pointer_value;
		}

		#endregion
		#region 取得单据名称

		/// <summary>
		/// Runs procedure_get_discountno for a shop and returns only its flag and error text, as a
		/// count byte and two 0-terminated fields; no bill data travels in this reply.
		/// </summary>
		public static int get_discountno(Byte[] data,int start,string shopCode)
		{
			OleDbParameter[] myParameters = new OleDbParameter[3];
			OleDbParameter parameter = new OleDbParameter("@gShopcode ",OleDbType.VarChar,20);
			parameter.Direction = ParameterDirection.Input;
			parameter.Value =shopCode;
			myParameters[0] = parameter;

			parameter = new OleDbParameter("@flag ",OleDbType.SmallInt,10);
			parameter.Direction = ParameterDirection.Output;
			parameter.Value =1;
			myParameters[1] = parameter;

			parameter = new OleDbParameter("@msgerr",OleDbType.VarChar,50);
			parameter.Direction = ParameterDirection.Output;
			parameter.Value ="";
			myParameters[2] = parameter;

			// After the call only flag and msgerr, at positions 1 and 2, are read.
			ClsGlobal.objDataConnect.CallSQLSP("procedure_get_discountno",CommandType.StoredProcedure,myParameters);
			int pointer_value = start ;
			string flag = myParameters[1].Value.ToString();
			string msgerr = myParameters[2].Value.ToString();
			
			data[start] = 0;
			pointer_value = start +1;
			int count=0;

			// With flag "0" and message "ok" the block is 2+3 = 5 bytes after the count byte, so
			// the method returns start+6.
			Byte[] value = System.Text.Encoding.Default.GetBytes(flag);
			for(int i=0;i<value.Length;i++)
			{
				data[pointer_value+i] = value[i];
			}
			pointer_value +=value.Length;
			count +=value.Length ;
			data[pointer_value] =0;
			pointer_value ++;
			count ++;

			value = System.Text.Encoding.Default.GetBytes(msgerr);
			for(int i=0;i<value.Length;i++)
			{
				data[pointer_value+i] = value[i];
			}
			pointer_value +=value.Length;
			count +=value.Length ;
			data[pointer_value] =0;
			pointer_value ++;
			count ++;

			data[start] = (byte)count;
			return pointer_value	;
		}
		#endregion

		#region 新修改换一样
		/// <summary>
		/// Fills a DataSet from procedure_get_discountnos and returns its first table, or null when
		/// no table was produced. A failure inside the try is logged and not rethrown, so the
		/// caller receives null when the exception left the DataSet without tables and must check
		/// for null before indexing.
		/// </summary>
		public static DataTable get_discountnos(string shopCode)
		{
			DataSet ds=new DataSet();
			// Fill opens the connection itself when it is closed and closes it again afterwards; a
			// connection that is already open is left open.
			OleDbCommand comm=new OleDbCommand("procedure_get_discountnos",ClsGlobal.objDataConnect.getConnection());
			try
			{
				comm.CommandType=CommandType.StoredProcedure;
				OleDbParameter param = comm.Parameters.Add("@gShopcode",OleDbType.Char,20);
				param.Direction=ParameterDirection.Input;
				param.Value=shopCode;
				OleDbDataAdapter adapter=new OleDbDataAdapter(comm);
				adapter.Fill(ds);
			}
			catch(Exception ex)
			{
				// The exception text is logged under code EU0001009 with the configured type name,
				// and execution then continues to the table check below.
				ClsGlobal.objErrorControl.WriteErrorLog("EU0001009","存储过程发生错误",ex.Message,ClsGlobal.objDataConnect.configTypeName);
			}
			// ds is created above and is never null here; the real test is Tables.Count, which
			// stays 0 when Fill failed before producing a result set.
			if(ds!=null&&ds.Tables.Count>0)
			{
				return ds.Tables[0];
			}
			else
				return null;
		}
		/// <summary>
		/// Writes one row of a table from get_discountnos(string) into data as a two-byte header
		/// plus two terminated fields: subject name first, then bill number. data[start] holds
		/// recordcount as supplied by the caller, and data[start+1] holds the byte length of this
		/// row alone. Example: name "Spring" (6 bytes) and bill "B12" give 7+4 = 11, so the method
		/// returns start+13. recordno must be a valid row index or the Rows indexer throws.
		/// </summary>
		public static int get_discountnoChar(Byte[] data,int start,DataTable dtData,int recordno,int recordcount)
		{
			int pointer_value=start;
			// Header byte 0 is the caller's record total, not anything derived from dtData.
			data[start]=(byte)recordcount;
			data[start+1]=0;
			pointer_value=start+2;
			int count=0;
			Byte[] value;
			string billno=string.Empty;
			string discountname=string.Empty;
			// Columns are read by name, so the result must carry billno and subjectname; a missing
			// column throws, and a DBNull cell becomes an empty string.
			billno=dtData.Rows[recordno]["billno"].ToString();
			discountname=dtData.Rows[recordno]["subjectname"].ToString();
			value=System.Text.Encoding.Default.GetBytes(discountname);
			for(int j=0;j<value.Length;j++)
			{
				data[pointer_value+j]=value[j];
			}
			pointer_value+=value.Length;
			count+=value.Length;
			data[pointer_value]=0;
			pointer_value++;
			count++;
				
			value=System.Text.Encoding.Default.GetBytes(billno);
			for(int j=0;j<value.Length;j++)
			{
				data[pointer_value+j]=value[j];
			}
			pointer_value+=value.Length;
			count+=value.Length;
			data[pointer_value]=0;
			pointer_value++;
			count++;
			// The length byte is filled last, after both fields are in place, and covers only this
			// row's bytes, not the two header bytes.
			data[start+1]=(byte)count;
			return pointer_value;
		}
		/// <summary>
		/// Packs as many bills from procedure_get_discountnos as fit into one block. Byte start
		/// holds how many were written, byte start+1 their total byte length, and each bill follows
		/// as its number then its subject name, each 0-terminated. Because the length must fit one
		/// byte, the loop stops before a bill that would push the total past 255. On a database
		/// error the method logs the error, writes nothing and returns start unchanged.
		/// </summary>
		public static int get_discountnos(Byte[] data,int start,string shopCode)
		{
			DataSet ds=new DataSet();
			OleDbCommand comm=new OleDbCommand("procedure_get_discountnos",ClsGlobal.objDataConnect.getConnection());
			try
			{
				comm.CommandType=CommandType.StoredProcedure;
				OleDbParameter param = comm.Parameters.Add("@gShopcode",OleDbType.Char,20);
				param.Direction=ParameterDirection.Input;
				param.Value=shopCode;
				OleDbDataAdapter adapter=new OleDbDataAdapter(comm);
				adapter.Fill(ds);
			}
			catch(Exception ex)
			{
				ClsGlobal.objErrorControl.WriteErrorLog("EU0001009","存储过程发生错误",ex.Message,ClsGlobal.objDataConnect.configTypeName);
				// Returning start leaves the buffer untouched, including both header bytes.
				return start;
			}
			// Stays 0 when Fill produced no table, in which case only a 0, 0 header is written and
			// start+2 is returned.
			int recordCount=0;
			if(ds!=null&&ds.Tables.Count>0)
			{
				recordCount=ds.Tables[0].Rows.Count;
			}
			
			int pointer_value=start;
			// These are preliminary values; both header bytes are rewritten after the loop,
			// because records may be dropped.
			data[start]=(byte)recordCount;
			data[start+1]=0;
			pointer_value=start+2;
			int count=0;
			Byte[] value;
			string billno=string.Empty;
			string discountname=string.Empty;
			// Rows are packed in result order; no row is skipped or reordered, and rows are only
			// cut off by stopping early.
			for(int i=0;i<recordCount;i++)
			{
				billno=ds.Tables[0].Rows[i]["billno"].ToString();
				discountname=ds.Tables[0].Rows[i]["subjectname"].ToString();
				//字节数只占一个字节，放不下的单据不再发送
				if(count+System.Text.Encoding.Default.GetByteCount(billno+discountname)+2>255)
				{
					recordCount=i;
					break;
				}
				// In this block the bill number comes first and its name second.
				value=System.Text.Encoding.Default.GetBytes(billno);
				for(int j=0;j<value.Length;j++)
				{
					data[pointer_value+j]=value[j];
				}
				pointer_value+=value.Length;
				count+=value.Length;
				data[pointer_value]=0;
				pointer_value++;
				count++;
				
				value=System.Text.Encoding.Default.GetBytes(discountname);
				for(int j=0;j<value.Length;j++)
				{
					data[pointer_value+j]=value[j];
				}
				pointer_value+=value.Length;
				count+=value.Length;
				data[pointer_value]=0;
				pointer_value++;
				count++;
				
			}
			// A loop that ran to the end leaves recordCount at the row count; a break leaves it at
			// the number actually packed.
			data[start]=(byte)recordCount;
			data[start+1]=(byte)count;
			return pointer_value;
		}

		#endregion
		#region 获取订货单单号
		/// <summary>
		/// Calls procedure_get_discountname, passing the shopCode argument as its first input, and
		/// writes the returned name, flag and error text as a count byte plus three terminated
		/// fields. The name output is declared with room for 200 characters, so a long name can
		/// take the total past what the one-byte count can hold.
		/// </summary>
		public static int get_discountname(Byte[] data,int start ,string shopCode)
		{
			OleDbParameter[] myParameters = new OleDbParameter[4];
			OleDbParameter parameter = new OleDbParameter("@discountno ",OleDbType.VarChar,20);
			parameter.Direction = ParameterDirection.Input;
			parameter.Value =shopCode;
			myParameters[0] = parameter;

			parameter = new OleDbParameter("@discountname",OleDbType.VarChar,200);
			parameter.Direction = ParameterDirection.Output;
			myParameters[1] = parameter;

			parameter = new OleDbParameter("@flag ",OleDbType.SmallInt,10);
			parameter.Direction = ParameterDirection.Output;
			parameter.Value =1;
			myParameters[2] = parameter;

			parameter = new OleDbParameter("@msgerr",OleDbType.VarChar,50);
			parameter.Direction = ParameterDirection.Output;
			parameter.Value ="";
			myParameters[3] = parameter;

			ClsGlobal.objDataConnect.CallSQLSP("procedure_get_discountname",CommandType.StoredProcedure,myParameters);
			int pointer_value = start ;
			string discountname = myParameters[1].Value.ToString();
			string flag = myParameters[2].Value.ToString();
			string msgerr = myParameters[3].Value.ToString();
			
			data[start] = 0;
			pointer_value = start +1;
			int count=0;

			// The name goes first, so the first terminated field after the count byte is the name.
			Byte[] value = System.Text.Encoding.Default.GetBytes(discountname);
			for(int i=0;i<value.Length;i++)
			{
				data[pointer_value+i] = value[i];
			}
			pointer_value +=value.Length;
			count +=value.Length ;
			data[pointer_value] =0;
			pointer_value ++;
			count ++;

			value = System.Text.Encoding.Default.GetBytes(flag);
			for(int i=0;i<value.Length;i++)
			{
				data[pointer_value+i] = value[i];
			}
			pointer_value +=value.Length;
			count +=value.Length ;
			data[pointer_value] =0;
			pointer_value ++;
			count ++;

			value = System.Text.Encoding.Default.GetBytes(msgerr);
			for(int i=0;i<value.Length;i++)
			{
				data[pointer_value+i] = value[i];
			}
			pointer_value +=value.Length;
			count +=value.Length ;
			data[pointer_value] =0;
			pointer_value ++;
			count ++;

			data[start] = (byte)count;
			return pointer_value	;
		}
		#endregion
		#region 检查货号是否存在
		/// <summary>
		/// Looks up an item for a stock application. Nine inputs go to
		/// procedure_stockapply_goods_check: shop code and type, item code, union-apply setting,
		/// serial number, discount flag and number, start and end dates. AnalyseQueryData's type 25
		/// branch yields these same fields. Nine outputs come back as text after one count byte,
		/// each 0-terminated, in this order: flag, msgerr, gdsname, goodsdept, shopsendstd,
		/// saleprice, ownnowamount, roadamount, avesaleamount.
		/// </summary>
		public static int stockapply_goods_check(Byte[] data,int start ,string Shopcode,int ShopType,string barcode,string Serial_number,
			int Can_uniongoods_apply,int discountflag,string discountno,string startdate,string enddate)
		{
			OleDbParameter[] myParameters = new OleDbParameter[18];
			OleDbParameter parameter = new OleDbParameter("@gShopcode ",OleDbType.VarChar,20);
			parameter.Direction = ParameterDirection.Input;
			parameter.Value =Shopcode;
			myParameters[0] = parameter;

			parameter = new OleDbParameter("@gShopType ",OleDbType.SmallInt,10);
			parameter.Direction = ParameterDirection.Input;
			parameter.Value =ShopType;
			myParameters[1] = parameter;
			
			parameter = new OleDbParameter("@gdsincode",OleDbType.VarChar,100);
			parameter.Direction = ParameterDirection.Input;
			parameter.Value =barcode;
			myParameters[2] = parameter;

			parameter = new OleDbParameter("@gCan_uniongoods_apply ",OleDbType.SmallInt,10);
			parameter.Direction = ParameterDirection.Input;
			parameter.Value =Can_uniongoods_apply;
			myParameters[3] = parameter;
			parameter = new OleDbParameter("@Serial_number ",OleDbType.VarChar,20);
			parameter.Direction = ParameterDirection.Input;
			parameter.Value =Serial_number;
			myParameters[4] = parameter;
			parameter = new OleDbParameter("@discountflag ",OleDbType.SmallInt,10);
			parameter.Direction = ParameterDirection.Input;
			parameter.Value =discountflag;
			myParameters[5] = parameter;
			parameter = new OleDbParameter("@discountno ",OleDbType.VarChar,20);
			parameter.Direction = ParameterDirection.Input;
			parameter.Value =discountno;
			myParameters[6] = parameter;

			parameter = new OleDbParameter("@startdate ",OleDbType.VarChar,20);
			parameter.Direction = ParameterDirection.Input;
			parameter.Value =startdate;
			myParameters[7] = parameter;
			parameter = new OleDbParameter("@enddate ",OleDbType.VarChar,20);
			parameter.Direction = ParameterDirection.Input;
			parameter.Value =enddate;
			myParameters[8] = parameter;
			
			parameter = new OleDbParameter("@flag ",OleDbType.SmallInt,10);
			parameter.Direction = ParameterDirection.Output;
			parameter.Value =1;
			myParameters[9] = parameter;

			parameter = new OleDbParameter("@msgerr",OleDbType.VarChar,50);
			parameter.Direction = ParameterDirection.Output;
			parameter.Value ="";
			myParameters[10] = parameter;

			parameter = new OleDbParameter("@gdsname",OleDbType.VarChar,50);
			parameter.Direction = ParameterDirection.Output;
			myParameters[11] = parameter;
			parameter = new OleDbParameter("@goodsdept",OleDbType.VarChar,20);
			parameter.Direction = ParameterDirection.Output;
			myParameters[12] = parameter;
			parameter = new OleDbParameter("@shopsendstd",OleDbType.Double,20);
			parameter.Direction = ParameterDirection.Output;
			myParameters[13] = parameter;
			parameter = new OleDbParameter("@saleprice",OleDbType.Double,20);
			parameter.Direction = ParameterDirection.Output;
			myParameters[14] = parameter;
			parameter = new OleDbParameter("@ownnowamount",OleDbType.Double,20);
			parameter.Direction = ParameterDirection.Output;
			myParameters[15] = parameter;
			parameter = new OleDbParameter("@roadamount",OleDbType.Double,20);
			parameter.Direction = ParameterDirection.Output;
			myParameters[16] = parameter;
			parameter = new OleDbParameter("@avesaleamount",OleDbType.Double,20);
			parameter.Direction = ParameterDirection.Output;
			myParameters[17] = parameter;


			// Positions 9 to 17 are read back below and must stay in step with the positions
			// assigned above.
			ClsGlobal.objDataConnect.CallSQLSP("procedure_stockapply_goods_check",CommandType.StoredProcedure,myParameters);
			int pointer_value = start ;
			string flag = myParameters[9].Value.ToString();
			string msgerr = myParameters[10].Value.ToString();
			string gdsname = myParameters[11].Value.ToString();
			string goodsdept = myParameters[12].Value.ToString();
			// Numeric outputs pass through ToString, so their text follows the current culture;
			// 2.5 may arrive as "2.5" or "2,5" depending on the machine's settings.
			string shopsendstd = myParameters[13].Value.ToString();
			string saleprice = myParameters[14].Value.ToString();
			string ownnowamount = myParameters[15].Value.ToString();
			string roadamount = myParameters[16].Value.ToString();
			string avesaleamount = myParameters[17].Value.ToString();
			
			data[start] = 0;
			pointer_value = start +1;
			int count=0;

			Byte[] value = System.Text.Encoding.Default.GetBytes(flag);
			for(int i=0;i<value.Length;i++)
			{
				data[pointer_value+i] = value[i];
			}
			pointer_value +=value.Length;
			count +=value.Length ;
			data[pointer_value] =0;
			pointer_value ++;
			count ++;

			value = System.Text.Encoding.Default.GetBytes(msgerr);
			for(int i=0;i<value.Length;i++)
			{
				data[pointer_value+i] = value[i];
			}
			pointer_value +=value.Length;
			count +=value.Length ;
			data[pointer_value] =0;
			pointer_value ++;
			count ++;

			value = System.Text.Encoding.Default.GetBytes(gdsname);
			for(int i=0;i<value.Length;i++)
			{
				data[pointer_value+i] = value[i];
			}
			pointer_value +=value.Length;
			count +=value.Length ;
			data[pointer_value] =0;
			pointer_value ++;
			count ++;
				
			value = System.Text.Encoding.Default.GetBytes(goodsdept);
			for(int i=0;i<value.Length;i++)
			{
				data[pointer_value+i] = value[i];
			}
			pointer_value +=value.Length;
			count +=value.Length ;
			data[pointer_value] =0;
			pointer_value ++;
			count ++;
				
			value = System.Text.Encoding.Default.GetBytes(shopsendstd);
			for(int i=0;i<value.Length;i++)
			{
				data[pointer_value+i] = value[i];
			}
			pointer_value +=value.Length;
			count +=value.Length ;
			data[pointer_value] =0;
			pointer_value ++;
			count ++;
				
			value = System.Text.Encoding.Default.GetBytes(saleprice);
			for(int i=0;i<value.Length;i++)
			{
				data[pointer_value+i] = value[i];
			}
			pointer_value +=value.Length;
			count +=value.Length ;
			data[pointer_value] =0;
			pointer_value ++;
			count ++;
				
			value = System.Text.Encoding.Default.GetBytes(ownnowamount);
			for(int i=0;i<value.Length;i++)
			{
				data[pointer_value+i] = value[i];
			}
			pointer_value +=value.Length;
			count +=value.Length ;
			data[pointer_value] =0;
			pointer_value ++;
			count ++;

			value = System.Text.Encoding.Default.GetBytes(roadamount);
			for(int i=0;i<value.Length;i++)
			{
				data[pointer_value+i] = value[i];
			}
			pointer_value +=value.Length;
			count +=value.Length ;
			data[pointer_value] =0;
			pointer_value ++;
			count ++;
				
			value = System.Text.Encoding.Default.GetBytes(avesaleamount);
			for(int i=0;i<value.Length;i++)
			{
				data[pointer_value+i] = value[i];
			}
			pointer_value +=value.Length;
			count +=value.Length ;
			data[pointer_value] =0;
			pointer_value ++;
			count ++;
			// Example: all fields empty except flag "1" gives 2+8 = 10 bytes and a return of
			// start+11.
			data[start] = (byte)count;
			return pointer_value	;
		}
		#endregion
		#region 更相应的订货数量
		/// <summary>
		/// Sends shop code and type, item code, the send standard and the applied amount to
		/// pro_changed_stockamount. It writes back two money values, applysendmoney and
		/// applyinmoney, then flag and error text. AnalyseQueryData's type 26 branch produces the
		/// same five inputs, parsing the two numbers with double.Parse and falling back to 0.
		/// </summary>
		public static int changed_stockamount(Byte[] data,int start ,string Shopcode,int ShopType,string barcode,double shopsendstd,double applyamount)
		{
			OleDbParameter[] myParameters = new OleDbParameter[9];
			OleDbParameter parameter = new OleDbParameter("@gShopcode ",OleDbType.VarChar,20);
			parameter.Direction = ParameterDirection.Input;
			parameter.Value =Shopcode;
			myParameters[0] = parameter;

			parameter = new OleDbParameter("@gShopType ",OleDbType.SmallInt,10);
			parameter.Direction = ParameterDirection.Input;
			parameter.Value =ShopType;
			myParameters[1] = parameter;
			
			parameter = new OleDbParameter("@gdsincode",OleDbType.VarChar,100);
			parameter.Direction = ParameterDirection.Input;
			parameter.Value =barcode;
			myParameters[2] = parameter;

			parameter = new OleDbParameter("@shopsendstd",OleDbType.Double,20);
			parameter.Direction = ParameterDirection.Input;
			parameter.Value =shopsendstd;
			myParameters[3] = parameter;
			parameter = new OleDbParameter("@applyamount",OleDbType.Double,20);
			parameter.Direction = ParameterDirection.Input;
			parameter.Value =applyamount;
			myParameters[4] = parameter;

			parameter = new OleDbParameter("@applysendmoney",OleDbType.Double,20);
			parameter.Direction = ParameterDirection.Output;
			myParameters[5] = parameter;
			parameter = new OleDbParameter("@applyinmoney",OleDbType.Double,20);
			parameter.Direction = ParameterDirection.Output;
			myParameters[6] = parameter;
			
			parameter = new OleDbParameter("@flag",OleDbType.SmallInt,10);
			parameter.Direction = ParameterDirection.Output;
			parameter.Value =1;
			myParameters[7] = parameter;

			parameter = new OleDbParameter("@msgerr",OleDbType.VarChar,50);
			parameter.Direction = ParameterDirection.Output;
			parameter.Value ="";
			myParameters[8] = parameter;

			ClsGlobal.objDataConnect.CallSQLSP("pro_changed_stockamount",CommandType.StoredProcedure,myParameters);
			int pointer_value = start ;
			// The money outputs are doubles turned into culture-formatted text; a DBNull result
			// becomes an empty field.
			string applysendmoney = myParameters[5].Value.ToString();
			string applyinmoney = myParameters[6].Value.ToString();
			string flag = myParameters[7].Value.ToString();
			string msgerr = myParameters[8].Value.ToString();
			
			data[start] = 0;
			pointer_value = start +1;
			int count=0;

			Byte[] value = System.Text.Encoding.Default.GetBytes(applysendmoney);
			for(int i=0;i<value.Length;i++)
			{
				data[pointer_value+i] = value[i];
			}
			pointer_value +=value.Length;
			count +=value.Length ;
			data[pointer_value] =0;
			pointer_value ++;
			count ++;

			value = System.Text.Encoding.Default.GetBytes(applyinmoney);
			for(int i=0;i<value.Length;i++)
			{
				data[pointer_value+i] = value[i];
			}
			pointer_value +=value.Length;
			count +=value.Length ;
			data[pointer_value] =0;
			pointer_value ++;
			count ++;

			
			value = System.Text.Encoding.Default.GetBytes(flag);
			for(int i=0;i<value.Length;i++)
			{
				data[pointer_value+i] = value[i];
			}
			pointer_value +=value.Length;
			count +=value.Length ;
			data[pointer_value] =0;
			pointer_value ++;
			count ++;
				
			value = System.Text.Encoding.Default.GetBytes(msgerr);
			for(int i=0;i<value.Length;i++)
			{
				data[pointer_value+i] = value[i];
			}
			pointer_value +=value.Length;
			count +=value.Length ;
			data[pointer_value] =0;
			pointer_value ++;
			count ++;
			data[start] = (byte)count;
			return pointer_value	;
		}
		#endregion

		#region 插入仓位申请单
		/// <summary>
		/// Saves a stock application through procedure_insert_stockapply using serial number, shop
		/// code, type, applicant, discount flag and number, and appendflag. It replies with flag
		/// and error text only. AnalyseQueryData's type 27 branch reads these same fields in the
		/// same order as this parameter array.
		/// </summary>
		public static int insert_stockapply(Byte[] data,int start ,string Shopcode,int ShopType,
			string Serial_number,string applyer,int discountflag,string discountno,int appendflag)
		{
			OleDbParameter[] myParameters = new OleDbParameter[9];
			// The serial number leads here, whereas most other procedures in this class take the
			// shop code first; position is what the procedure sees.
			OleDbParameter parameter = new OleDbParameter("@Serial_number",OleDbType.VarChar,20);
			parameter.Direction = ParameterDirection.Input;
			parameter.Value =Serial_number;
			myParameters[0] = parameter;
			parameter = new OleDbParameter("@gShopcode",OleDbType.VarChar,20);
			parameter.Direction = ParameterDirection.Input;
			parameter.Value =Shopcode;
			myParameters[1] = parameter;

			parameter = new OleDbParameter("@gShopType ",OleDbType.SmallInt,10);
			parameter.Direction = ParameterDirection.Input;
			parameter.Value =ShopType;
			myParameters[2] = parameter;
			parameter = new OleDbParameter("@applyer ",OleDbType.VarChar,100);
			parameter.Direction = ParameterDirection.Input;
			parameter.Value =applyer;
			myParameters[3] = parameter;
			
			parameter = new OleDbParameter("@discountflag ",OleDbType.SmallInt,10);
			parameter.Direction = ParameterDirection.Input;
			parameter.Value =discountflag;
			myParameters[4] = parameter;
			parameter = new OleDbParameter("@discountno ",OleDbType.VarChar,20);
			parameter.Direction = ParameterDirection.Input;
			parameter.Value =discountno;
			myParameters[5] = parameter;
			parameter = new OleDbParameter("@appendflag ",OleDbType.SmallInt,10);
			parameter.Direction = ParameterDirection.Input;
			parameter.Value =appendflag;
			myParameters[6] = parameter;

			parameter = new OleDbParameter("@flag ",OleDbType.SmallInt,10);
			parameter.Direction = ParameterDirection.Output;
			parameter.Value =1;
			myParameters[7] = parameter;

			parameter = new OleDbParameter("@msgerr",OleDbType.VarChar,50);
			parameter.Direction = ParameterDirection.Output;
			parameter.Value ="";
			myParameters[8] = parameter;

			ClsGlobal.objDataConnect.CallSQLSP("procedure_insert_stockapply",CommandType.StoredProcedure,myParameters);
			int pointer_value = start ;
			string flag = myParameters[7].Value.ToString();
			string msgerr = myParameters[8].Value.ToString();
			
			data[start] = 0;
			pointer_value = start +1;
			int count=0;

			Byte[] value = System.Text.Encoding.Default.GetBytes(flag);
			for(int i=0;i<value.Length;i++)
			{
				data[pointer_value+i] = value[i];
			}
			pointer_value +=value.Length;
			count +=value.Length ;
			data[pointer_value] =0;
			pointer_value ++;
			count ++;

			value = System.Text.Encoding.Default.GetBytes(msgerr);
			for(int i=0;i<value.Length;i++)
			{
				data[pointer_value+i] = value[i];
			}
			pointer_value +=value.Length;
			count +=value.Length ;
			data[pointer_value] =0;
			pointer_value ++;
			count ++;
			// Example: flag "0" with message "saved" gives 2+6 = 8 and a return of start+9.
			data[start] = (byte)count;
			return pointer_value;
		}
		#endregion
		#endregion

		#region 解析前段后段口数据
		/// <summary>
		/// Decodes one request frame. In the fixed header, bytes 0 to 2 and byte 4 are echoed into
		/// SendData[0..3]; byte 2 is the channel, 5 the type, 6 the serial, 7 a result flag and 8
		/// the record number. Type-specific parsing starts at byte 9: each branch reads one length
		/// byte per field, then the fields in the same order, skipping any field whose length is 0.
		/// Returns 4, or -1 after logging any exception, including a short buffer or an unparseable
		/// number.
		/// </summary>
		public static int AnalyseQueryData(Byte[] data,int nBytesCount, Byte[] SendData,
			ref string barcode,ref int nType,ref int nDataType,ref int recordno,ref int nChannel, ref UInt32 nSerial,ref string shopCode, ref string posno,ref string discountno,
			ref int ShopType, ref int Can_uniongoods_apply,ref int discountflag, ref string Serial_number,  ref double shopsendstd, 
			ref double applyamount, ref string applyer, ref int appendflag,ref string startdate,ref string enddate,ref string suppliercode,
			ref double price)
		{
			int pointer_value = 0;
			int i;
			Byte temp1;
			Byte resultflag;
            // Incoming text is decoded as UTF-8, while the writers in this class encode replies
            // with the default code page; a field's length byte counts UTF-8 bytes, so a
            // three-byte character needs 3.
            System.Text.Encoding encoding = System.Text.Encoding.UTF8;
			int int_temp1,int_temp2,int_temp3,discountnoLen,int_temp4,int_temp5,int_temp6;	
			try
			{
				// pointer_value is still 0 here, so these header positions are absolute from the
				// start of the frame.
				nChannel = data[2+pointer_value];
				temp1 = data[3+pointer_value];
				// nSerial and barcode are reset before parsing, so they never carry a caller's old
				// value; other ref outputs keep theirs when their field is absent.
				nSerial = 0; 
				barcode = string.Empty;
				Byte type=data[5 + pointer_value];
				// SendData receives bytes 0, 1, 2 and then 4; bytes 3 and 5 are not echoed.
				for(i=0;i<3;i++)
				{
					SendData[i] = data[i+pointer_value];
				}
				SendData[3] =data[4 + pointer_value];
				
				// Skips the six header bytes; the serial, result flag and record number follow at
				// one byte each.
				pointer_value += 6;
                // The serial is a single byte, so nSerial lies in 0 to 255 despite its 32-bit
                // type.
                nSerial = data[pointer_value];			// 识别号
                pointer_value += 1;

                resultflag = data[pointer_value];
                pointer_value += 1;

                string value = string.Empty;
                recordno = data[pointer_value];
                pointer_value += 1;

				
				// nType and nDataType are set even when the result flag is non-zero, so a caller
				// still learns the request type when no fields were parsed.
				nType = type;
				nDataType = resultflag;
				// A non-zero result flag ends parsing after the header, and the method still
				// returns 4.
				if(resultflag==0)
				{
					// Types without a case here, for example 40 or 41, match nothing and, like the
					// listed body-less types, return 4 with only header values filled.
					switch(type)
					{
						case 9://获取电脑单据名称
						case 28://检查单据是否存在
						case 29://检查账套是否存在
						case 30://检查仓位申请单号是否存在
						case 31://获取选定的仓位申请单
						case 32://保存仓位申请单
						case 33://获取货号信息
						case 34://更改缺货量
						case 35://发送选定货到门店
						case 36://发货时获取选定仓位申请文件
							// These types carry no body that this method reads; anything after the
							// header is ignored here.
							break;
						case 21://获取全局参数
							// Type 21 layout: length of shop code, length of posno, then the two
							// strings. Example: bytes 3, 2, 'A', '0', '1', '0', '7' yield shopCode
							// "A01" and posno "07" and leave pointer_value at 9+2+5 = 16.
							int_temp1 = data[pointer_value];
							pointer_value ++;
							int_temp2 = data[pointer_value];
							pointer_value ++;

							if(int_temp1 >0)
							{
								value = encoding.GetString(data,pointer_value,int_temp1);
								// Trim runs before Replace, so spaces sitting before a 0 byte
								// survive: "A01 \0" becomes "A01 ".
								shopCode= value.Trim().Replace("\0","");
								pointer_value += int_temp1;
							}

							if(int_temp2 >0)
							{
								value = encoding.GetString(data,pointer_value,int_temp2);
								// posno is only trimmed; any 0 bytes inside it stay in the string.
								posno= value.Trim();
								pointer_value += int_temp2;
							}
							break;
						case 22://根据账套获取可用订货单号
						case 23://根据账套获取可用补货单号
							// Types 22 and 23 share one layout: a single length byte and the shop
							// code.
							int_temp1 = data[pointer_value];
							pointer_value ++;
							if(int_temp1 >0)
							{
								value = encoding.GetString(data,pointer_value,int_temp1);
								shopCode= value.Trim().Replace("\0","");
								pointer_value += int_temp1;
							}
							break;
						case 24://根据账套及订货单号获取桌面序号
							// Type 24 carries only a discount number.
							int_temp1 = data[pointer_value];
							pointer_value ++;
							if(int_temp1 >0)
							{
								value = encoding.GetString(data,pointer_value,int_temp1);
								discountno = value.Trim().Replace("\0","");
								pointer_value += int_temp1;
							}
							break;
						case 25://检查货号是否存在
							// Type 25 has nine length bytes in this order: shop code, shop type,
							// item code, union-apply setting, serial number, discount flag,
							// discount number, start date, end date; the strings follow in the
							// same order.
							int_temp1 = data[pointer_value];
							pointer_value ++;
							int_temp2 = data[pointer_value];
							pointer_value ++;
							int_temp3 = data[pointer_value];
							pointer_value ++;
							int_temp4 = data[pointer_value];
							pointer_value ++;
							int_temp5 = data[pointer_value];
							pointer_value ++;
							int_temp6 = data[pointer_value];
							pointer_value ++;
							discountnoLen = data[pointer_value];
							pointer_value ++;
							// int_temp7 and int_temp8 are declared inside this case, but a switch
							// block is one scope in C#, so cases 27 and 42 assign and use the same
							// variables.
							int int_temp7 = data[pointer_value];
							pointer_value ++;
							int int_temp8 = data[pointer_value];
							pointer_value ++;
							if(int_temp1 >0)
							{
								value = encoding.GetString(data,pointer_value,int_temp1);
								shopCode= value.Trim().Replace("\0","");
								pointer_value += int_temp1;
							}
							if(int_temp2 >0)
							{
								// A shop type that does not parse as an integer becomes 0 rather
								// than failing the whole frame.
								value = encoding.GetString(data,pointer_value,int_temp2);
								try
								{
									ShopType= int.Parse(value);
								}
								catch
								{
									ShopType=0;
								}
								pointer_value += int_temp2;
							}
							if(int_temp3 >0)
							{
								value = encoding.GetString(data,pointer_value,int_temp3);
								barcode= value.Trim().Replace("\0","");
								pointer_value += int_temp3;
							}
							if(int_temp4 >0)
							{
								value = encoding.GetString(data,pointer_value,int_temp4);
								try
								{
									Can_uniongoods_apply= int.Parse(value);
								}
								catch
								{
									Can_uniongoods_apply=0;
								}
								pointer_value += int_temp4;
							}
							if(int_temp5 >0)
							{
								value = encoding.GetString(data,pointer_value,int_temp5);
								Serial_number= value.Trim().Replace("\0","");
								pointer_value += int_temp5;
							}
							if(int_temp6 >0)
							{
								value = encoding.GetString(data,pointer_value,int_temp6);
								// Unlike the neighbouring fields, the discount flag is parsed
								// without a local catch, so non-numeric text ends the method
								// through the outer catch with -1.
								discountflag = int.Parse(value);
								pointer_value += int_temp6;
							}
							if(discountnoLen >0)
							{
								value = encoding.GetString(data,pointer_value,discountnoLen);
								discountno= value.Trim().Replace("\0","");
								pointer_value += discountnoLen;
							}
							// When the discount flag is 0, any discount number sent with the frame
							// is discarded; discountflag may still hold the caller's value here if
							// its length byte was 0.
							if(discountflag==0)
							{
								discountno=string.Empty;
							}
							if(int_temp7 >0)
							{
								value = encoding.GetString(data,pointer_value,int_temp7);
								startdate= value.Trim().Replace("\0","");
								pointer_value += int_temp7;
							}
							if(int_temp8 >0)
							{
								value = encoding.GetString(data,pointer_value,int_temp8);
								enddate= value.Trim().Replace("\0","");
								pointer_value += int_temp8;
							}
							break;
						case 26://更改货号订货数量
							// Type 26 layout: five lengths, then shop code, shop type, item code,
							// send standard and applied amount.
							int_temp1 = data[pointer_value];
							pointer_value ++;
							int_temp2 = data[pointer_value];
							pointer_value ++;
							int_temp3 = data[pointer_value];
							pointer_value ++;
							int_temp4 = data[pointer_value];
							pointer_value ++;
							int_temp5 = data[pointer_value];
							pointer_value ++;
							if(int_temp1 >0)
							{
								value = encoding.GetString(data,pointer_value,int_temp1);
								shopCode= value.Trim().Replace("\0","");
								pointer_value += int_temp1;
							}
							if(int_temp2 >0)
							{
								value = encoding.GetString(data,pointer_value,int_temp2);
								// ShopType has no local catch here: int.Parse accepts surrounding
								// spaces but not letters or a trailing 0 byte, and either of those
								// makes the method return -1.
								ShopType= int.Parse(value)	;
								pointer_value += int_temp2;
							}
							if(int_temp3 >0)
							{
								value = encoding.GetString(data,pointer_value,int_temp3);
								barcode= value.Trim();
								pointer_value += int_temp3;
								barcode= barcode.Replace("\0","");
							}
							if(int_temp4 >0)
							{
								value = encoding.GetString(data,pointer_value,int_temp4);
								try
								{
									// double.Parse uses the current culture, so "1.5" can fail on
									// a machine that expects a comma, and the catch then sets 0.
									shopsendstd= double.Parse(value)	;
								}
								catch
								{
									shopsendstd=0;
								}
								pointer_value += int_temp4;
							}
							if(int_temp5 >0)
							{
								value = encoding.GetString(data,pointer_value,int_temp5);
								try
								{
									applyamount= double.Parse(value);
								}
								catch
								{
									applyamount=0;
								}
								pointer_value += int_temp5;
							}
							break;
						case 27://保存仓位申请单时使用
							// Type 27 layout: seven lengths, then serial number, shop code, shop
							// type, applicant, discount flag, discount number and appendflag, the
							// order insert_stockapply passes them.
							int_temp1 = data[pointer_value];
							pointer_value ++;
							int_temp2 = data[pointer_value];
							pointer_value ++;
							int_temp3 = data[pointer_value];
							pointer_value ++;
							int_temp4 = data[pointer_value];
							pointer_value ++;
							int_temp5 = data[pointer_value];
							pointer_value ++;
							int_temp6 = data[pointer_value];
							pointer_value ++;
							int_temp7 = data[pointer_value];
							pointer_value ++;

							if(int_temp1 >0)
							{
								value = encoding.GetString(data,pointer_value,int_temp1);
								Serial_number= value.Trim().Replace("\0","");
								pointer_value += int_temp1;
							}
							if(int_temp2 >0)
							{
								value = encoding.GetString(data,pointer_value,int_temp2);
								shopCode= value.Trim().Replace("\0","");
								pointer_value += int_temp2;
							}
							if(int_temp3 >0)
							{
								value = encoding.GetString(data,pointer_value,int_temp3);
								// ShopType, discountflag and appendflag in this branch have no
								// local catch; any of them failing to parse makes the method
								// return -1.
								ShopType= int.Parse(value);
								pointer_value += int_temp3;
							}
							if(int_temp4 >0)
							{
								value = encoding.GetString(data,pointer_value,int_temp4);
								applyer= value.Trim().Replace("\0","");
								pointer_value += int_temp4;
							}
							if(int_temp5 >0)
							{
								value = encoding.GetString(data,pointer_value,int_temp5);
								discountflag = int.Parse(value);
								pointer_value += int_temp5;
							}
							if(int_temp6 >0)
							{
								value = encoding.GetString(data,pointer_value,int_temp6);
								discountno= value.Trim().Replace("\0","");
								pointer_value += int_temp6;
							}
							if(int_temp7 >0)
							{
								value = encoding.GetString(data,pointer_value,int_temp7);
								appendflag= int.Parse(value);
								pointer_value += int_temp7;
							}
							break;
						case 37://获取系统桌面结构
							// Type 37 carries a shop code and a serial number.
							int_temp1 = data[pointer_value];
							pointer_value ++;
							int_temp2 = data[pointer_value];
							pointer_value ++;
							if(int_temp1 >0)
							{
								value = encoding.GetString(data,pointer_value,int_temp1);
								shopCode= value.Trim().Replace("\0","");
								pointer_value += int_temp1;
							}
							if(int_temp2 >0)
							{
								value = encoding.GetString(data,pointer_value,int_temp2);
								Serial_number= value.Trim().Replace("\0","");
								pointer_value += int_temp2;
							}
							break;
						case 38://获取删除的商品
							// Type 38 carries a serial number followed by an item code.
							int_temp1 = data[pointer_value];
							pointer_value ++;
							int_temp2 = data[pointer_value];
							pointer_value ++;
							if(int_temp1 >0)
							{
								value = encoding.GetString(data,pointer_value,int_temp1);
								Serial_number= value.Trim().Replace("\0","");
								pointer_value += int_temp1;
							}
							if(int_temp2 >0)
							{
								value = encoding.GetString(data,pointer_value,int_temp2);
								barcode= value.Trim().Replace("\0","");
								pointer_value += int_temp2;
							}
							break;
						case 39://插入订单表
							// Type 39 carries supplier code, item code and a price; a price that
							// does not parse becomes 0.
							int_temp1 = data[pointer_value];
							pointer_value ++;
							int_temp2 = data[pointer_value];
							pointer_value ++;
							int_temp3 = data[pointer_value];
							pointer_value ++;
							if(int_temp1 >0)
							{
								value = encoding.GetString(data,pointer_value,int_temp1);
								suppliercode= value.Trim().Replace("\0","");
								pointer_value += int_temp1;
							}
							if(int_temp2 >0)
							{
								value = encoding.GetString(data,pointer_value,int_temp2);
								barcode= value.Trim().Replace("\0","");
								pointer_value += int_temp2;
							}
							if(int_temp3 >0)
							{
								value = encoding.GetString(data,pointer_value,int_temp3);
								try
								{
									price= double.Parse(value);
								}
								catch
								{
									price=0;
								}
								pointer_value += int_temp3;
							}
							break;
						case 42://采购收货整单保存时用到订货单的参数
							// Type 42 has eight lengths: serial number, item code, appendflag,
							// applied amount, send standard, price, start date, applicant. The
							// three numbers fall back to 0 on bad text, but appendflag does not,
							// so a bad appendflag returns -1.
							int_temp1 = data[pointer_value];
							pointer_value ++;
							int_temp2 = data[pointer_value];
							pointer_value ++;
							int_temp3 = data[pointer_value];
							pointer_value ++;
							int_temp4 = data[pointer_value];
							pointer_value ++;
							int_temp5 = data[pointer_value];
							pointer_value ++;
							int_temp6 = data[pointer_value];
							pointer_value ++;
							int_temp7 = data[pointer_value];
							pointer_value ++;
							int_temp8 = data[pointer_value];
							pointer_value ++;
							if(int_temp1 >0)
							{
								value = encoding.GetString(data,pointer_value,int_temp1);
								Serial_number= value.Trim().Replace("\0","");
								pointer_value += int_temp1;
							}
							if(int_temp2 >0)
							{
								value = encoding.GetString(data,pointer_value,int_temp2);
								barcode= value.Trim().Replace("\0","");
								pointer_value += int_temp2;
							}
							if(int_temp3 >0)
							{
								value = encoding.GetString(data,pointer_value,int_temp3);
								appendflag= int.Parse(value);
								pointer_value += int_temp3;
							}
							if(int_temp4 >0)
							{
								value = encoding.GetString(data,pointer_value,int_temp4);
								try
								{
									applyamount= double.Parse(value);
								}
								catch
								{
									applyamount=0;
								}
								pointer_value += int_temp4;
							}
							if(int_temp5 >0)
							{
								value = encoding.GetString(data,pointer_value,int_temp5);
								try
								{
									shopsendstd= double.Parse(value);
								}
								catch
								{
									shopsendstd=0;
								}
								pointer_value += int_temp5;
							}
							if(int_temp6 >0)
							{
								value = encoding.GetString(data,pointer_value,int_temp6);
								try
								{
									price= double.Parse(value);
								}
								catch
								{
									price=0;
								}
								pointer_value += int_temp6;
							}
							if(int_temp7 >0)
							{
								value = encoding.GetString(data,pointer_value,int_temp7);
								startdate=value.Trim().Replace("\0","");
								pointer_value += int_temp7;
							}
							if(int_temp8 >0)
							{
								value = encoding.GetString(data,pointer_value,int_temp8);
								applyer=value.Trim().Replace("\0","");
								pointer_value += int_temp8;
							}
							break;
					}

				}
			}
			catch(Exception ex)
			{
				// Any exception during decoding, including a read past the end of data, is logged
				// and reported as -1; ref values assigned before the failure keep their new
				// contents.
				ClsFormInfo.LogError(ex);
				return -1;
			}
			// 4 is the number of bytes placed into SendData above.
			return 4;
		}
		#endregion


		#region 更新订单编号
		/// <summary>
		/// Looks up an order number for a shop through pro_changed_inorderno and writes department
		/// code, supplier code, supplier name, flag and error text as a count byte plus five
		/// terminated fields. The supplier name is declared for up to 100 characters, so a long
		/// name can take the total past what the one-byte count holds.
		/// </summary>
		public static int changed_inorderno(Byte[] data,int start ,string Shopcode,string orderno)
		{
			OleDbParameter[] myParameters = new OleDbParameter[7];
			OleDbParameter parameter = new OleDbParameter("@gShopcode",OleDbType.VarChar,20);
			parameter.Direction = ParameterDirection.Input;
			parameter.Value =Shopcode;
			myParameters[0] = parameter;
			parameter = new OleDbParameter("@orderno ",OleDbType.VarChar,20);
			parameter.Direction = ParameterDirection.Input;
			parameter.Value =orderno;
			myParameters[1] = parameter;

			parameter = new OleDbParameter("@deptcode ",OleDbType.VarChar,20);
			parameter.Direction = ParameterDirection.Output;
			myParameters[2] = parameter;

			parameter = new OleDbParameter("@suppliercode ",OleDbType.VarChar,10);
			parameter.Direction = ParameterDirection.Output;
			myParameters[3] = parameter;

			
			parameter = new OleDbParameter("@suppliername ",OleDbType.VarChar,100);
			parameter.Direction = ParameterDirection.Output;
			myParameters[4] = parameter;

			parameter = new OleDbParameter("@flag ",OleDbType.SmallInt,10);
			parameter.Direction = ParameterDirection.Output;
			parameter.Value =1;
			myParameters[5] = parameter;

			parameter = new OleDbParameter("@msgerr",OleDbType.VarChar,50);
			parameter.Direction = ParameterDirection.Output;
			parameter.Value ="";
			myParameters[6] = parameter;

			ClsGlobal.objDataConnect.CallSQLSP("pro_changed_inorderno",CommandType.StoredProcedure,myParameters);
			int pointer_value = start ;
			// Outputs are read from positions 2 to 6; reordering the array above would swap these
			// fields without any error.
			string deptcode = myParameters[2].Value.ToString();
			string suppliercode = myParameters[3].Value.ToString();
			string suppliername = myParameters[4].Value.ToString();
			string flag = myParameters[5].Value.ToString();
			string msgerr = myParameters[6].Value.ToString();
			
			data[start] = 0;
			pointer_value = start +1;
			int count=0;

			Byte[] value = System.Text.Encoding.Default.GetBytes(deptcode);
			for(int i=0;i<value.Length;i++)
			{
				data[pointer_value+i] = value[i];
			}
			pointer_value +=value.Length;
			count +=value.Length ;
			data[pointer_value] =0;
			pointer_value ++;
			count ++;

			value = System.Text.Encoding.Default.GetBytes(suppliercode);
			for(int i=0;i<value.Length;i++)
			{
				data[pointer_value+i] = value[i];
			}
			pointer_value +=value.Length;
			count +=value.Length ;
			data[pointer_value] =0;
			pointer_value ++;
			count ++;

			value = System.Text.Encoding.Default.GetBytes(suppliername);
			for(int i=0;i<value.Length;i++)
			{
				data[pointer_value+i] = value[i];
			}
			pointer_value +=value.Length;
			count +=value.Length ;
			data[pointer_value] =0;
			pointer_value ++;
			count ++;
				
			value = System.Text.Encoding.Default.GetBytes(flag);
			for(int i=0;i<value.Length;i++)
			{
				data[pointer_value+i] = value[i];
			}
			pointer_value +=value.Length;
			count +=value.Length ;
			data[pointer_value] =0;
			pointer_value ++;
			count ++;
				
			value = System.Text.Encoding.Default.GetBytes(msgerr);
			for(int i=0;i<value.Length;i++)
			{
				data[pointer_value+i] = value[i];
			}
			pointer_value +=value.Length;
			count +=value.Length ;
			data[pointer_value] =0;
			pointer_value ++;
			count ++;
			// Example: "D1", "S01", a 6-byte name, "1" and "" give 3+4+7+2+1 = 17, so the method
			// returns start+18.
			data[start] = (byte)count;
			return pointer_value	;
		}
		#endregion

		#region 检查订单编号内是否存在相应的货号和获取相应的资料
		/// <summary>
		/// Checks an item code against an order through pro_inorder_check_goods and writes back
		/// item details plus flag and error text. Every output is declared VarChar, so the amounts,
		/// price and date arrive as whatever text the procedure returns.
		/// </summary>
		public static int inorder_check_goods(Byte[] data,int start ,string orderno,string gdsincode)
		{
			OleDbParameter[] myParameters = new OleDbParameter[11];
			OleDbParameter parameter = new OleDbParameter("@orderno ",OleDbType.VarChar,20);
			parameter.Direction = ParameterDirection.Input;
			parameter.Value =orderno;
			myParameters[0] = parameter;
			parameter = new OleDbParameter("@gdsincode",OleDbType.VarChar,20);
			parameter.Direction = ParameterDirection.Input;
			parameter.Value =gdsincode;
			myParameters[1] = parameter;

			parameter = new OleDbParameter("@gdsname ",OleDbType.VarChar,20);
			parameter.Direction = ParameterDirection.Output;
			myParameters[2] = parameter;

			parameter = new OleDbParameter("@amount",OleDbType.VarChar,20);
			parameter.Direction = ParameterDirection.Output;
			myParameters[3] = parameter;

			parameter = new OleDbParameter("@arriveamount ",OleDbType.VarChar,20);
			parameter.Direction = ParameterDirection.Output;
			myParameters[4] = parameter;

			parameter = new OleDbParameter("@inprice",OleDbType.VarChar,20);
			parameter.Direction = ParameterDirection.Output;
			myParameters[5] = parameter;

			parameter = new OleDbParameter("@presentamount ",OleDbType.VarChar,20);
			parameter.Direction = ParameterDirection.Output;
			myParameters[6] = parameter;

			parameter = new OleDbParameter("@producedate",OleDbType.VarChar,20);
			parameter.Direction = ParameterDirection.Output;
			myParameters[7] = parameter;

			parameter = new OleDbParameter("@qualitycontrol ",OleDbType.VarChar,20);
			parameter.Direction = ParameterDirection.Output;
			myParameters[8] = parameter;

			parameter = new OleDbParameter("@flag ",OleDbType.SmallInt,10);
			parameter.Direction = ParameterDirection.Output;
			parameter.Value =1;
			myParameters[9] = parameter;

			parameter = new OleDbParameter("@msgerr",OleDbType.VarChar,50);
			parameter.Direction = ParameterDirection.Output;
			parameter.Value ="";
			myParameters[10] = parameter;


			ClsGlobal.objDataConnect.CallSQLSP("pro_inorder_check_goods",CommandType.StoredProcedure,myParameters);
			int pointer_value = start ;
			// Reply order after the count byte: gdsname, amount, arriveamount, inprice,
			// presentamount, producedate, qualitycontrol, flag, msgerr.
			string gdsname = myParameters[2].Value.ToString();
			string amount = myParameters[3].Value.ToString();
			string arriveamount = myParameters[4].Value.ToString();
			string inprice = myParameters[5].Value.ToString();
			string presentamount = myParameters[6].Value.ToString();
			string producedate = myParameters[7].Value.ToString();
			string qualitycontrol = myParameters[8].Value.ToString();
			string flag = myParameters[9].Value.ToString();
			string msgerr = myParameters[10].Value.ToString();
			
			data[start] = 0;
			pointer_value = start +1;
			int count=0;

			Byte[] value = System.Text.Encoding.Default.GetBytes(gdsname);
			for(int i=0;i<value.Length;i++)
			{
				data[pointer_value+i] = value[i];
			}
			pointer_value +=value.Length;
			count +=value.Length ;
			data[pointer_value] =0;
			pointer_value ++;
			count ++;

			value = System.Text.Encoding.Default.GetBytes(amount);
			for(int i=0;i<value.Length;i++)
			{
				data[pointer_value+i] = value[i];
			}
			pointer_value +=value.Length;
			count +=value.Length ;
			data[pointer_value] =0;
			pointer_value ++;
			count ++;
				
			value = System.Text.Encoding.Default.GetBytes(arriveamount);
			for(int i=0;i<value.Length;i++)
			{
				data[pointer_value+i] = value[i];
			}
			pointer_value +=value.Length;
			count +=value.Length ;
			data[pointer_value] =0;
			pointer_value ++;
			count ++;
				
			value = System.Text.Encoding.Default.GetBytes(inprice);
			for(int i=0;i<value.Length;i++)
			{
				data[pointer_value+i] = value[i];
			}
			pointer_value +=value.Length;
			count +=value.Length ;
			data[pointer_value] =0;
			pointer_value ++;
			count ++;
				
			value = System.Text.Encoding.Default.GetBytes(presentamount);
			for(int i=0;i<value.Length;i++)
			{
				data[pointer_value+i] = value[i];
			}
			pointer_value +=value.Length;
			count +=value.Length ;
			data[pointer_value] =0;
			pointer_value ++;
			count ++;

			value = System.Text.Encoding.Default.GetBytes(producedate);
			for(int i=0;i<value.Length;i++)
			{
				data[pointer_value+i] = value[i];
			}
			pointer_value +=value.Length;
			count +=value.Length ;
			data[pointer_value] =0;
			pointer_value ++;
			count ++;
				
			value = System.Text.Encoding.Default.GetBytes(qualitycontrol);
			for(int i=0;i<value.Length;i++)
			{
				data[pointer_value+i] = value[i];
			}
			pointer_value +=value.Length;
			count +=value.Length ;
			data[pointer_value] =0;
			pointer_value ++;
			count ++;
				
			value = System.Text.Encoding.Default.GetBytes(flag);
			for(int i=0;i<value.Length;i++)
			{
				data[pointer_value+i] = value[i];
			}
			pointer_value +=value.Length;
			count +=value.Length ;
			data[pointer_value] =0;
			pointer_value ++;
			count ++;
				
			value = System.Text.Encoding.Default.GetBytes(msgerr);
			for(int i=0;i<value.Length;i++)
			{
				data[pointer_value+i] = value[i];
			}
			pointer_value +=value.Length;
			count +=value.Length ;
			data[pointer_value] =0;
			pointer_value ++;
			count ++;
			// Empty outputs still take one terminator each, so the smallest reply is nine 0 bytes
			// after a count of 9, with a return of start+10.
			data[start] = (byte)count;
			return pointer_value	;
		}
		#endregion

		#region 更新进价
		/// <summary>
		/// Updates a purchase price for a supplier and item through pro_changed_inprice, passing
		/// the price as a double parameter, and replies with flag and error text only.
		/// </summary>
		public static int changed_inprice(Byte[] data,int start ,string suppliercode,string gdsincode,double inprice)
		{
			OleDbParameter[] myParameters = new OleDbParameter[5];
			OleDbParameter parameter = new OleDbParameter("@suppliercode",OleDbType.VarChar,20);
			parameter.Direction = ParameterDirection.Input;
			parameter.Value =suppliercode;
			myParameters[0] = parameter;
			parameter = new OleDbParameter("@gdsincode ",OleDbType.VarChar,20);
			parameter.Direction = ParameterDirection.Input;
			parameter.Value =gdsincode;
			myParameters[1] = parameter;

			parameter = new OleDbParameter("@inprice ",OleDbType.Double,20);
			parameter.Direction = ParameterDirection.Input;
			parameter.Value =inprice;
			myParameters[2] = parameter;

			parameter = new OleDbParameter("@flag ",OleDbType.SmallInt,10);
			parameter.Direction = ParameterDirection.Output;
			parameter.Value =1;
			myParameters[3] = parameter;

			parameter = new OleDbParameter("@msgerr",OleDbType.VarChar,50);
			parameter.Direction = ParameterDirection.Output;
			parameter.Value ="";
			myParameters[4] = parameter;

			ClsGlobal.objDataConnect.CallSQLSP("pro_changed_inprice",CommandType.StoredProcedure,myParameters);
			int pointer_value = start ;
			string flag = myParameters[3].Value.ToString();
			string msgerr = myParameters[4].Value.ToString();
			
			data[start] = 0;
			pointer_value = start +1;
			int count=0;

			Byte[] value = System.Text.Encoding.Default.GetBytes(flag);
			for(int i=0;i<value.Length;i++)
			{
				data[pointer_value+i] = value[i];
			}
			pointer_value +=value.Length;
			count +=value.Length ;
			data[pointer_value] =0;
			pointer_value ++;
			count ++;
				
			value = System.Text.Encoding.Default.GetBytes(msgerr);
			for(int i=0;i<value.Length;i++)
			{
				data[pointer_value+i] = value[i];
			}
			pointer_value +=value.Length;
			count +=value.Length ;
			data[pointer_value] =0;
			pointer_value ++;
			count ++;
			data[start] = (byte)count;
			return pointer_value	;
		}
		#endregion

		#region 插入订单表
		/// <summary>
		/// Records one received item against an order through pro_insert_inorder. It sends the
		/// order number, item code, addup, arrived and present amounts, price, production date and
		/// user name, and replies with flag and error text. addup goes in as a small integer, and
		/// what it selects is decided inside the procedure.
		/// </summary>
		public static int insert_inorder(Byte[] data,int start ,string orderno,string gdsincode,int addup,double arriveamount,double presentamount,double inprice,string producedate,string username)
		{
			OleDbParameter[] myParameters = new OleDbParameter[10];
			OleDbParameter parameter = new OleDbParameter("@orderno ",OleDbType.VarChar,20);
			parameter.Direction = ParameterDirection.Input;
			parameter.Value =orderno;
			myParameters[0] = parameter;
			parameter = new OleDbParameter("@gdsincode",OleDbType.VarChar,20);
			parameter.Direction = ParameterDirection.Input;
			parameter.Value =gdsincode;
			myParameters[1] = parameter;

			parameter = new OleDbParameter("@addup",OleDbType.SmallInt,10);
			parameter.Direction = ParameterDirection.Input;
			parameter.Value =addup;
			myParameters[2] = parameter;

			parameter = new OleDbParameter("@arriveamount ",OleDbType.VarChar,20);
			parameter.Direction = ParameterDirection.Input;
			parameter.Value =arriveamount;
			myParameters[3] = parameter;

			parameter = new OleDbParameter("@presentamount ",OleDbType.VarChar,20);
			parameter.Direction = ParameterDirection.Input;
			parameter.Value =presentamount;
			myParameters[4] = parameter;

			parameter = new OleDbParameter("@inprice",OleDbType.VarChar,20);
			parameter.Direction = ParameterDirection.Input;
			parameter.Value =inprice;
			myParameters[5] = parameter;

			parameter = new OleDbParameter("@producedate",OleDbType.VarChar,20);
			parameter.Direction = ParameterDirection.Input;
			parameter.Value =producedate;
			myParameters[6] = parameter;

			parameter = new OleDbParameter("@username",OleDbType.VarChar,20);
			parameter.Direction = ParameterDirection.Input;
			parameter.Value =username;
			myParameters[7] = parameter;

			parameter = new OleDbParameter("@flag ",OleDbType.SmallInt,10);
			parameter.Direction = ParameterDirection.Output;
			parameter.Value =1;
			myParameters[8] = parameter;

			parameter = new OleDbParameter("@msgerr",OleDbType.VarChar,50);
			parameter.Direction = ParameterDirection.Output;
			parameter.Value ="";
			myParameters[9] = parameter;

			// Like the other writers, the method returns the offset past the msgerr terminator;
			// for flag "1" and an empty message that is start+4.
			ClsGlobal.objDataConnect.CallSQLSP("pro_insert_inorder",CommandType.StoredProcedure,myParameters);
			int pointer_value = start ;
			string flag = myParameters[8].Value.ToString();
			string msgerr = myParameters[9].Value.ToString();
			
			data[start] = 0;
			pointer_value = start +1;
			int count=0;

			Byte[] value = System.Text.Encoding.Default.GetBytes(flag);
			for(int i=0;i<value.Length;i++)
			{
				data[pointer_value+i] = value[i];
			}
			pointer_value +=value.Length;
			count +=value.Length ;
			data[pointer_value] =0;
			pointer_value ++;
			count ++;

			value = System.Text.Encoding.Default.GetBytes(msgerr);
			for(int i=0;i<value.Length;i++)
			{
				data[pointer_value+i] = value[i];
			}
			pointer_value +=value.Length;
			count +=value.Length ;
			data[pointer_value] =0;
			pointer_value ++;
			count ++;
			data[start] = (byte)count;
			return pointer_value	;
		}
		#endregion
	}
}
