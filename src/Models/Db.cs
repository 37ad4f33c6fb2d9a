using System.Configuration;
using System.Data;
using MySqlConnector;

namespace HelpDesk.Models
{
    public static class Db
    {
        // Runs the SQL with the values bound to @p0, @p1, ...; the DataSet holds one table for each SELECT.
        public static DataSet Query(string sql, params object[] values)
        {
            // Each call opens and disposes its own connection. The filled DataSet stays usable
            // after that.
            using (var connection = new MySqlConnection(ConfigurationManager.ConnectionStrings["HelpDesk"].ConnectionString))
            using (var command = new MySqlCommand(sql, connection))
            {
                for (int i = 0; i < values.Length; i++)
                {
                    // Values bind by position, so the third value is @p2.
                    command.Parameters.AddWithValue("@p" + i, values[i]);
                }
                var data = new DataSet();
                new MySqlDataAdapter(command).Fill(data);
                return data;
            }
        }
    }
}
