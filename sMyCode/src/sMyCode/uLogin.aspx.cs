/*
 * On button click, sets isnewtag to 1 for the named user in MySQL and writes a prefixed success or
 * error message to the response.
 */
using System;
using MySql.Data.MySqlClient;



using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
namespace sMyCode
{
    public partial class uLogin : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            string str = "Update myShele.sys_users set isnewtag=1 where username=@username;";
            MySqlConnection myConnection = new MySqlConnection(Conn.connString);
            try
            {
                myConnection.Open();
                // The row count is ignored, so an unmatched username still reports success.
                MySqlHelper.ExecuteNonQuery(myConnection, str, new MySqlParameter("@username", tname.Text.Trim()));
                myConnection.Close();
                Response.Write(string.Format("success:{0}", "更新成功！"));
                return;
            }
            catch (Exception ex)
            {
                Response.Write(string.Format("error:{0}", ex.Message));
            }
            finally
            {
                // Runs after the early return too, closing the connection even if Open or the
                // query throws.
                myConnection.Close();
            }
        }
    }
}
