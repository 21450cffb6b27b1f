/*
 * Runs SQL text against a SQL Server database whose connection string comes from an application
 * setting. ExeSql, LookUp and GetDs each get a fresh connection from createConn, open it, run one
 * statement and close it, so no connection outlives a call. msgString only builds a string.
 */
using System;
using System.Data;
using System.Configuration;
using System.Data.SqlClient;
namespace person
{
	public class DB
	{  
		public DB()
		{
			 
		}
		#region 打開連結         
        /// <summary>
        /// Returns a new, unopened SqlConnection, so callers must open and close it. The connection
        /// string is read from appSettings on every call, under a key decoded from Base64 as UTF-16
        /// text.
        /// </summary>
        public static SqlConnection createConn()
        {
			string s = System.Configuration.ConfigurationSettings.AppSettings[((System.Text.Encoding.Unicode.GetString(System.Convert.FromBase64String(("RABCAFMAdAByAGkAbgBnAA=="))))).ToString()];
			SqlConnection conn=new SqlConnection(s);					
			return conn; 
        }

        public void ExeSql(string str1)
        {
            //連接資料庫
              SqlConnection conn=createConn();
            if(conn.State == System.Data.ConnectionState.Closed){
                conn.Open();
            }

            //創建SqlCommand對像
            SqlCommand cmd=new SqlCommand(str1,conn);
            //ExecuteNonQuery可用於不返回結果集的查詢，這個函數主要用於執行更新、插入或者刪除
            try{
              cmd.ExecuteNonQuery();
            }finally{
              // The finally closes the connection even when ExecuteNonQuery throws, and the
              // exception still reaches the caller.
              cmd.Connection.Close();
            conn.Close();
            }
        }
		
		//取值用
		public string LookUp(string strSql,string strField)
		{
			//連接資料庫
			SqlConnection conn=createConn();
			if(conn.State == System.Data.ConnectionState.Closed){
				conn.Open();
			}
			SqlDataAdapter myAdapter=new SqlDataAdapter(strSql,conn);
			DataSet myDataSet=new DataSet();
			try{
				myAdapter.Fill(myDataSet);
			}finally{
				conn.Close();
			}
			// No rows gives an empty string. Otherwise only the first row is read, and a DBNull
			// value in it also gives an empty string. A field name that is not a column throws.
			if(myDataSet.Tables[0].Rows.Count==0)
			{
				return "";
			}
			else
			{
				DataRow myRow=myDataSet.Tables[0].Rows[0];
				return myRow[strField].ToString();

			}
		}
        public DataSet GetDs(string sSql)
        {
             
            //連接資料庫
              SqlConnection conn=createConn();
            if(conn.State == System.Data.ConnectionState.Closed){
                conn.Open();
            }

            //創建SqlDataAdapter，用於填充DataSet
            SqlDataAdapter myAdapter=new SqlDataAdapter(sSql,conn);
            DataSet myDataSet=new DataSet();
            try{
                myAdapter.Fill(myDataSet);
            }finally{
                conn.Close();
            }
            return myDataSet;
        }
        #endregion

        #region 顯示信息框子程序
         /// <summary>
         /// Returns str1 placed between two strings decoded from Base64 as UTF-16 text.
         /// </summary>
         public string   msgString(string str1)
        {
      string msgStr=((System.Text.Encoding.Unicode.GetString(System.Convert.FromBase64String(("")))))+str1+((System.Text.Encoding.Unicode.GetString(System.Convert.FromBase64String(("JwApADsAPAAvAHMAYwByAGkAcAB0AD4A")))));
      return msgStr;
		}
        #endregion
     }
}
