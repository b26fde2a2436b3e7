// Sign-in stand-in: the site's own sign-in page is not among these files. No password, no database.
using System;
using System.Web.UI;

public partial class Index : System.Web.UI.Page
{
    protected void Button1_Click(object sender, EventArgs e)
    {
        // An empty name signs no one in; any other text becomes SeekerID.
        if (TextBox1.Text != "")
        {
            Session["SeekerID"] = TextBox1.Text;
            Label1.Text = "Signed in as " + TextBox1.Text;
        }
    }
}
