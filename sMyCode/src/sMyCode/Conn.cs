namespace sMyCode
{
	using System.Configuration;

	/// <summary>
	/// The MySQL connection of the myShele database.
	/// </summary>
	public class Conn
	{
		public static string connString = ConfigurationManager.AppSettings["MyShele"];
	}
}
