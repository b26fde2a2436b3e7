/*
 * Shows one candidate's resume to the signed-in job seeker. Page_Load continues only when the User
 * query value matches the session's SeekerID. It stores the ID and Check query values in fields
 * and calls showcandidateresume, which runs a stored procedure and copies its first row and two
 * more result sets into labels and grids. Any failure while filling sends the browser to
 * Error.aspx, and the close button emits script that closes the window.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using System.Data.SqlClient;

using Microsoft.Win32;


public partial class ShowCandidateResume : System.Web.UI.Page
{
    string str = System.Configuration.ConfigurationManager.ConnectionStrings["MyConnectionString"].ToString();
    private string id;
    string check;



    protected void Page_Load(object sender, EventArgs e)
    {
        // The page's Load runs before its child controls' Load, so this value is set before the
        // header's Page_Load reads it to mark its "OA" link.
        Header_Seeker1.choice = "OA";
        string user = null;
        // A missing or mismatched User value leaves every label and grid unfilled and shows no
        // error.
        if (Request.QueryString["User"] != null && Request.QueryString["User"] == Convert.ToString(Session["SeekerID"]))
        {
            user = Request.QueryString["User"];
            this.id = Request.QueryString["ID"];
            this.check = Request.QueryString["Check"];
            showcandidateresume(user);

        }
    }

    // Show Candidate Resume
    private void showcandidateresume(string user)
    {
        string strcheck;
        // Single quotes are doubled because the value is placed inside a quoted literal, e.g. ID
        // a'b becomes a''b; a missing ID gives an empty literal.
        string safeId = (this.id ?? string.Empty).Replace("'", "''");
        // Check "app" filters on A.ApplyID, e.g. ID 12 gives and A.ApplyID='12'; any other Check
        // value, or none, filters on R.SkillSet with the same ID.
        if (this.check == "app")
        {
            strcheck = "and A.ApplyID='" + safeId + "'";
        }

        else
        {
            strcheck = "and R.SkillSet='" + safeId + "'";
        }


        SqlConnection con = new SqlConnection(str);
        con.Open();
        string sqlstr = "exec sp_ShowCandidateResumeOther @User, @Check";
        SqlCommand cmd = new SqlCommand(sqlstr, con);
        cmd.Parameters.AddWithValue("@User", user);
        // The fragment is passed as a parameter value; how it is applied depends on
        // sp_ShowCandidateResumeOther.
        cmd.Parameters.AddWithValue("@Check", strcheck);
        SqlDataAdapter adp = new SqlDataAdapter(cmd);

        try
        {
            DataSet ds = new DataSet();
            adp.Fill(ds);
            // Needs three result sets: personal fields from the first row of table 0, then tables
            // 1 and 2 for the grids. A missing table throws and lands in the catch, while zero
            // rows leaves the page blank.
            if (ds.Tables[0].Rows.Count > 0)
            {
                Label1.Text = " " + ds.Tables[0].Rows[0]["ApplicantName"].ToString();
                Label8.Text = ds.Tables[0].Rows[0]["EmailId"].ToString();
                Label9.Text = ds.Tables[0].Rows[0]["MobileNumber"].ToString();
                Label10.Text = ds.Tables[0].Rows[0]["Address1"].ToString();
                Label11.Text = ds.Tables[0].Rows[0]["PinNumber"].ToString();
                Label12.Text = ds.Tables[0].Rows[0]["Objective"].ToString();
                Label13.Text = ds.Tables[0].Rows[0]["DateOfBirth"].ToString();
                Label14.Text = ds.Tables[0].Rows[0]["Nationality"].ToString();
                Label15.Text = ds.Tables[0].Rows[0]["JobCategory"].ToString();
                GridView1.DataSource = ds.Tables[1];
                GridView1.DataBind();
                Label16.Text = ds.Tables[0].Rows[0]["ITSkills"].ToString();
                Label18.Text = ds.Tables[0].Rows[0]["Language"].ToString();
                Label6.Text = ds.Tables[0].Rows[0]["Sex"].ToString();
                Label7.Text = ds.Tables[0].Rows[0]["Citizenship"].ToString();
                Label17.Text = ds.Tables[0].Rows[0]["CurrentEmpr"].ToString();
                GridView2.DataSource = ds.Tables[2];
                GridView2.DataBind();
            }
        }
        catch (Exception ex)
        {
            // Redirect ends the response by throwing, and the finally block still closes the
            // connection opened above.
            Response.Redirect("Error.aspx");
        }
        finally
        {
            con.Close();
        }
    }
    protected void lnkClose_Click(object sender, ImageClickEventArgs e)
    {
        // Registers a script that closes the browser window once the returned page loads.
        ClientScript.RegisterStartupScript(this.GetType(), "start", "<script>self.close()</script>");
    }
}
