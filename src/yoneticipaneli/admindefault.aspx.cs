/*
 * Admin landing page. Page_Load sends anyone without the session marker back to login. Button1
 * logs out: it removes the marker, expires the remember cookie and redirects to the login page.
 */
using System;
using System.Web;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace adminpanel.yoneticipaneli
{
    public partial class admindefault : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["oturum"] != "adminpanel@@@***2024")
            {
                Response.Redirect("~/yoneticigirisi.aspx");
            }
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            //ayrıldığımızda kapat,çer
            Session.Remove("oturum");//sessionu yo
            if(Request.Cookies["cerez"]!=null)//cerez parçalarına 
            {
                // A past expiry makes the browser discard the cookie, so the login page cannot
                // rebuild the session from it.
                Response.Cookies["cerez"].Expires = DateTime.Now.AddDays(-1);//cerezin süresini bitirdik 
            }
            Response.Redirect("~/yoneticigirisi.aspx");
        }
        public class Resim
        {

        }
    }
}
