/*
 * Admin page that lists menu rows in DropDownList1. When one is picked, it shows the proje rows
 * with that menuid in rptUrunler and the menu's kid in Label4. Page_Load fills the list only on
 * the first request, so the selection survives postbacks. The selection handler keeps the menuid
 * in Label2 and reuses it in its second query. Button1 logs out and Button3 opens the add page.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
namespace adminpanel.yoneticipaneli { 
public partial class kapakresimmodul : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

        // Requests without the login marker in the session go to the login page; Response.Redirect
        // ends the request, so the binding below never runs for them.
        if (Session["oturum"] != "adminpanel@@@***2024")
        {
            Response.Redirect("~/yoneticigirisi.aspx");
        }
        else if (!IsPostBack)
        {

            SqlDataSource q1;
            q1 = Baglan.Sec("select * from menu order by kid asc");
            DropDownList1.DataSource = q1;
            DropDownList1.DataTextField = "mad";
            DropDownList1.DataValueField = "menuid";
            DropDownList1.DataBind();


        }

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
    protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
    {
    Label2.Text = DropDownList1.SelectedValue;
    Label3.Text = "";
    int menuid = Convert.ToInt32(DropDownList1.SelectedValue);
    SqlDataSource q1;
    q1 = Baglan.Sec("select * from proje where menuid=@p1");
    q1.SelectParameters.Add("p1", menuid.ToString());
    rptUrunler.DataSource = q1;
    rptUrunler.DataBind();
    SqlDataSource q3;
    q3 = Baglan.Sec("select * from menu where menuid=@p1");
    q3.SelectParameters.Add("p1", Label2.Text);
    DataView dv3 = (DataView)q3.Select(DataSourceSelectArguments.Empty);
    Label4.Text = dv3[0].Row["kid"].ToString();
    }
    protected void Button3_Click(object sender, EventArgs e)
    {
        Response.Redirect("yenikapakekle.aspx");
    }
}
}
