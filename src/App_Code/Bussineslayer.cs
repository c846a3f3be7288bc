using System;
using System.Collections;
using System.Configuration;
using System.Data;
using Mono.Data.Sqlite;

/******data layer: every page's SQL on the site's database******/
public class Bussineslayer
{
    string connection_string = ConfigurationManager.ConnectionStrings["exam"].ConnectionString;

    /******run a query: its rows, or null when the database cannot be read******/
    private DataTable get_data(string query)
    {
        try
        {
            using (SqliteConnection con = new SqliteConnection(connection_string))
            using (SqliteDataAdapter da = new SqliteDataAdapter(query, con))
            {
                DataTable dt = new DataTable();
                da.Fill(dt);
                return dt;
            }
        }
        catch (SqliteException)
        {
            return null;
        }
    }

    /******run a command: the rows it changed, or -1 on failure******/
    private int execute(string command)
    {
        try
        {
            using (SqliteConnection con = new SqliteConnection(connection_string))
            using (SqliteCommand cmd = new SqliteCommand(command, con))
            {
                con.Open();
                return cmd.ExecuteNonQuery();
            }
        }
        catch (SqliteException)
        {
            return -1;
        }
    }

    /******logged in******/
    public bool logged_in(int user_id)
    {
        return user_id > 0;
    }

    /******insert a row******/
    public int registration(Hashtable detail)
    {
        return execute("INSERT INTO " + detail["TABLENAME"] + " (" + detail["COLUMN_NAME"] + ") VALUES (" + detail["COLUMN_VALUES"] + ")");
    }

    /******update rows******/
    public int update(Hashtable detail)
    {
        return execute("UPDATE " + detail["TABLENAME"] + " SET " + detail["UPDATEVALUE"] + " WHERE " + detail["CONDITION"]);
    }

    /******delete rows******/
    public int delete(Hashtable detail)
    {
        return execute("DELETE FROM " + detail["TABLENAME"] + " WHERE " + detail["CONDITION"]);
    }

    /******faculty login: the faculty row of that email and password hash******/
    public DataTable faculty_login(string email, string password)
    {
        return get_data("SELECT * FROM faculty WHERE email='" + email.Replace("'", "''") + "' AND password='" + password.Replace("'", "''") + "'");
    }
}
