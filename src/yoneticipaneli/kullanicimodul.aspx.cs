/*
 * Lists every kullanicilar row in rptUrunler and links to the add form. Page_Load checks the
 * session marker, then rebinds through getir on every request, postbacks included, so the list
 * always reflects the table.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
namespace adminpanel.yoneticipaneli { 
public partial class kullanicimodul : System.Web.UI.Page
{
    public void getir()
    {
        SqlDataSource q;
        // The repeater binds straight to this data source, so the query runs inside DataBind.
        q = Baglan.Sec("select * from kullanicilar");
        rptUrunler.DataSource = q;
        rptUrunler.DataBind();
    }
    protected void Page_Load(object sender, EventArgs e)
    {



        if (Session["oturum"] != "adminpanel@@@***2024")
        {
            Response.Redirect("~/yoneticigirisi.aspx");
        }

        getir();

    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        Session.Remove("oturum");
        if (Request.Cookies["cerez"] != null)
        {
            Response.Cookies["cerez"].Expires = DateTime.Now.AddDays(-1);
        }
        Response.Redirect("~/yoneticigirisi.aspx");
    }
    protected void Button2_Click(object sender, EventArgs e)
    {
        Response.Redirect("kullaniciekle.aspx");
    }
}
}
