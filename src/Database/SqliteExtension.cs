using Microsoft.Data.Sqlite;

namespace AlarmConfiguration.Database
{
    public static class SqliteExtension
    {
        // https://stackoverflow.com/questions/46960268/c-sharp-conn-open-vs-conn-opentopassword-pragma-key-sqlcipher
        public static void OpenWithPassword(this SqliteConnection connection, string password)
        {
            using var cmd = connection.CreateCommand();
            // SQLite3 Multiple Ciphers needs the key before any statement reads the file, so the
            // password is quoted here as quote() would, not by a SELECT.
            string quotedPassword = "'" + password.Replace("'", "''") + "'";

            cmd.CommandText = "PRAGMA key = " + quotedPassword;
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Re-keys a database that is already open and unlocked under its current key.
        /// </summary>
        public static void ChangePassword(this SqliteConnection connection, string password)
        {
            using var cmd = connection.CreateCommand();
            cmd.CommandText = "SELECT quote($password);";
            cmd.Parameters.AddWithValue("$password", password);

            string quotedPassword = (string)cmd.ExecuteScalar();

            cmd.CommandText = "PRAGMA rekey = " + quotedPassword;
            cmd.Parameters.Clear();
            cmd.ExecuteNonQuery();
        }

    }
}
