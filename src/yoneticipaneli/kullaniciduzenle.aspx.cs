/*
 * Edit form for one row of kullanicilar, picked by the urunNo query value. The first load checks
 * the session marker, turns off autocomplete on every TextBox and copies the row's name, password
 * and id into TextBox1, TextBox2 and TextBox3. Button3 writes the two editable values back with an
 * update keyed on the id posted in TextBox3, then returns to the user list. Button2 returns
 * without saving and Button1 logs out.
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
public partial class kullaniciduzenle : System.Web.UI.Page
{
    /// <summary>
    /// Recurses through the whole control tree, so TextBoxes nested in the form or in containers
    /// also get autocomplete=off.
    /// </summary>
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
        if (Session["oturum"] != "adminpanel@@@***2024")
        {
            Response.Redirect("~/yoneticigirisi.aspx");
        }
        else if (!IsPostBack)
        {
            temizlik(this);
            string re1 = Request.QueryString.Get("urunNo");

            SqlDataSource q2;
            q2 = Baglan.Sec("select * from kullanicilar where k_id=@p1");
            q2.SelectParameters.Add("p1", re1);

            // dv2[0] is the single row for that k_id; if no row matches, indexing it throws.
            DataView dv2 = (DataView)q2.Select(DataSourceSelectArguments.Empty);

            TextBox1.Text = dv2[0].Row["k_adi"].ToString();
            TextBox2.Text = dv2[0].Row["k_sifre"].ToString();
            TextBox3.Text = dv2[0].Row["k_id"].ToString();

        }
    }
    protected void Button2_Click(object sender, EventArgs e)
    {
        Response.Redirect("kullanicimodul.aspx");
    }
    protected void Button3_Click(object sender, EventArgs e)
    {


        SqlDataSource sql;
        sql = Baglan.Duzenle("update kullanicilar set k_adi=@p1,k_sifre=@p2 where k_id=@p3");
        sql.UpdateParameters.Add("p1", TextBox1.Text);
        sql.UpdateParameters.Add("p2", TextBox2.Text);
        sql.UpdateParameters.Add("p3", TextBox3.Text);
        sql.Update();

        Response.Redirect("kullanicimodul.aspx");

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
}
}
