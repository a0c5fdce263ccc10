/*
 * Deletes the kullanicilar row named by the urunNo query value, but only when the session holds
 * the login marker and the jeton query value equals the session's jeton value; otherwise it
 * redirects to login.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
namespace adminpanel.yoneticipaneli { 
public partial class kullanicisil : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["oturum"] == "adminpanel@@@***2024" && Request.QueryString.Get("jeton") == (string)Session["jeton"])
        {
            string re1 = Request.QueryString.Get("urunNo");
            SqlDataSource q1;

            q1 = Baglan.Sil("delete from kullanicilar where k_id=@p1");
            q1.DeleteParameters.Add("p1", re1);
            q1.Delete();

           
                // Returns to the list through a client script calling AdreseGit rather than a
                // server redirect.
                ltrmesaj.Text = "<script>AdreseGit('kullanicimodul.aspx');</script>";

        }
        else
        {
            Response.Redirect("~/yoneticigirisi.aspx");
        }

    }
}
}
