/*
 * Registers a user by inserting one row of name, phone, email and hashed password into the data
 * table. It uses the register connection string. The click handler binds each field as a parameter
 * and reports the result with a script alert. On success it redirects to the login page. Any
 * exception shows only a generic error alert.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using System.Configuration;
using System.Security.Cryptography;
using System.Web.Script.Serialization;



public class Register : System.Web.UI.Page
{
    protected TextBox name;
    protected TextBox tel;
    protected TextBox email;
    protected TextBox password;
    protected Button registerNew;

    public string query;

    protected void Page_Load(object sender, EventArgs e)
    {
       
    }
    protected void registerNew_Click1(object sender, EventArgs e)
    {
        try
        {
            SqlConnection con = new SqlConnection(ConfigurationManager.ConnectionStrings["register"].ConnectionString);
            SqlCommand cmd = new SqlCommand("insert into data values(@name,@tel,@email,@password)", con);
            cmd.Parameters.AddWithValue("@name", name.Text);
            cmd.Parameters.AddWithValue("@tel", tel.Text);
            cmd.Parameters.AddWithValue("@email", email.Text);
            // PBKDF2 with a random 16-byte salt, 100000 iterations and SHA-256.
            Rfc2898DeriveBytes hash = new Rfc2898DeriveBytes(password.Text, 16, 100000, HashAlgorithmName.SHA256);
            // Stored as base64 salt (24 chars) followed by base64 32-byte hash (44 chars), 68
            // chars in all, so a check must split at character 24.
            cmd.Parameters.AddWithValue("@password", Convert.ToBase64String(hash.Salt) + Convert.ToBase64String(hash.GetBytes(32)));
            con.Open();
            if (cmd.ExecuteNonQuery() > 0)
            {
                Response.Write("<script>alert('Record inserted')</script>");
                // Passing false keeps the request running, so con.Close below still executes.
                Response.Redirect("~/login.aspx", false);
            }
            else
            {
                Response.Write("<script>alert('Record not inserted')</script>");
            }
            con.Close();
        }
        catch(Exception err)
        {
            Response.Write("<script>alert('error')</script>");
        }

    }
}
