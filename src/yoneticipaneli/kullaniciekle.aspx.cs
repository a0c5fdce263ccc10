/*
 * Form that adds a user to kullanicilar. Page_Load disables autocomplete on every TextBox, on
 * postbacks too, then redirects when the session marker is missing. Button3 inserts the typed name
 * and password, clears both boxes and confirms in Label1 while staying on the page. Button2 goes
 * to the list and Button1 logs out.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
namespace adminpanel.yoneticipaneli { 
public partial class kullaniciekle : System.Web.UI.Page
{
    public void temizlik(Control parent)
    {
        foreach (Control cnt in parent.Controls)
        {
            if (cnt.GetType() == typeof(TextBox))
            {
                ((TextBox)(cnt)).Attributes.Add("autocomplete", "off");
            }
            if (cnt.HasControls())
            {
                temizlik(cnt);
            }
        }
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        temizlik(this);

        if (Session["oturum"] != "adminpanel@@@***2024")
        {
            Response.Redirect("~/yoneticigirisi.aspx");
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
    protected void Button2_Click(object sender, EventArgs e)
    {
        Response.Redirect("kullanicimodul.aspx");
    }
    protected void Button3_Click(object sender, EventArgs e)
    {
        SqlDataSource sql;
        // k_id is left out of the insert, so its value comes from the database; the new row then
        // appears in the select-all list of kullanicimodul.
        sql = Baglan.Ekle("INSERT INTO kullanicilar (k_adi,k_sifre) VALUES (@p1, @p2)");
        sql.InsertParameters.Add("p1", TextBox1.Text);
        sql.InsertParameters.Add("p2", TextBox2.Text);
        sql.Insert();
        TextBox1.Text = "";
        TextBox2.Text = "";
        Label1.Text = "Yeni Kullanıcı Eklendi.";
    }
}
}
