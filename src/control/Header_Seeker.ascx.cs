/*
 * Guards job-seeker pages and marks the current menu entry. The hosting page sets choice before
 * this control's Load runs. Page_Load sends visitors with no SeekerID in session to Index.aspx. On
 * a first request it matches choice against a fixed set of two-letter codes to style one hyperlink
 * as active and disable it.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;


public partial class control_Header_Seeker : System.Web.UI.UserControl
{
    /// <summary>
    /// Set by the hosting page, e.g. "OA" from ShowCandidateResume; null or an unknown code leaves
    /// every link in its default state.
    /// </summary>
    public string choice;
    protected void Page_Load(object sender, EventArgs e)
    {
        // The check also runs on postbacks, so a session that expires mid-visit is redirected on
        // the next request.
        if (Session["SeekerID"] == null)
        {
            Response.Redirect("Index.aspx");
        }
        else
        {
            // Link styling is applied only on the first request; postbacks skip this block.
            if (!Page.IsPostBack)
            {
                // Each code maps to one link, which gets the active CSS class and is disabled so
                // it renders without a working target; codes are compared case-sensitively.
                if (choice == "PR")
                {
                    HyperLink6.CssClass = "activehyperlink";
                    HyperLink6.Enabled = false;
                }
                else if (choice == "NV")
                {
                    HyperLink9.CssClass = "activehyperlink";

                    HyperLink9.Enabled = false;

                }
                else if (choice == "VC")
                {
                    HyperLink8.CssClass = "activehyperlink";
                    HyperLink8.Enabled = false;
                }
                else if (choice == "VE")
                {
                    HyperLink5.CssClass = "activehyperlink";
                    HyperLink5.Enabled = false;
                }
                else if (choice == "RA")
                {
                    HyperLink3.CssClass = "activehyperlink";
                    HyperLink3.Enabled = false;
                }
                else if (choice == "OA")
                {
                    HyperLink15.CssClass = "activehyperlink";
                    HyperLink15.Enabled = false;
                }
                else if (choice == "OR")
                {
                    HyperLink36.CssClass = "activehyperlink";
                    HyperLink36.Enabled = false;
                }
                else if (choice == "SS")
                {
                    HyperLink33.CssClass = "activehyperlink";
                    HyperLink33.Enabled = false;
                }
                else if (choice == "VS")
                {
                    HyperLink12.CssClass = "activehyperlink";
                    HyperLink12.Enabled = false;
                }
                else if (choice == "RV")
                {
                    HyperLink14.CssClass = "activehyperlink";
                    HyperLink14.Enabled = false;
                }
                else if (choice == "SM")
                {
                    HyperLink37.CssClass = "activehyperlink";
                    HyperLink37.Enabled = false;
                }
            }
        }
    }
}
