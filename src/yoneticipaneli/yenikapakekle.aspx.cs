/*
 * Code-behind of the panel page that adds a cover. It sends visitors without the expected session
 * value to the login page and fills the menu list on first load. On save it stores an optional
 * uploaded picture under projefoto, then inserts a proje row built from the chosen menu. Button1
 * logs out instead.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
namespace adminpanel.yoneticipaneli { 
public partial class yenikapakekle : System.Web.UI.Page
{
    /// <summary>
    /// Name written to resyol; Button3_Click sets it before the insert reads it.
    /// </summary>
    string resimadi = "";
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["oturum"] != "adminpanel@@@***2024")
        {
            Response.Redirect("~/yoneticigirisi.aspx");
        }
        else if (!IsPostBack)
        {
            // Bound only on the first load, so a postback keeps the menu the user picked.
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
            // Expiring the cookie a day back makes the browser drop it, so it cannot bring the
            // session back.
            Response.Cookies["cerez"].Expires = DateTime.Now.AddDays(-1);
        }
        Response.Redirect("~/yoneticigirisi.aspx");
    }
    protected void Button3_Click(object sender, EventArgs e)
    {
        if (DropDownList1.SelectedValue == "0")
        {
            Response.Write("<script language='javascript'>alert('Menü Seçiniz.');</script>");
        }
        else
        {
            if (FileUpload1.HasFile == false)
            {
                resimadi = "varsayilan.png";
            }
            else
            {
                string fileext = System.IO.Path.GetExtension(FileUpload1.PostedFile.FileName);
                // Timestamp name: two-digit day and month, four-digit year, hour, second, minute,
                // three-digit millisecond, then the upload's extension; day 5 is written as "05".
                resimadi = DateTime.Now.Day.ToString("00") + DateTime.Now.Month.ToString("00") + DateTime.Now.Year.ToString() + DateTime.Now.Hour.ToString("00") + DateTime.Now.Second.ToString("00") + DateTime.Now.Minute.ToString("00") + DateTime.Now.Millisecond.ToString("000") + fileext;
                menumodul.Resim re = new menumodul.Resim();
                re.Kaydet(FileUpload1.PostedFile, 1366, 768, Server.MapPath("../projefoto/" + resimadi), "");
            }
            //katid, katisim ve engmad seçilen menüden gelir
            SqlDataSource q1;
            // If no menu row has the posted menuid, the SELECT yields nothing, no row is inserted,
            // and the redirect still happens.
            q1 = Baglan.Ekle("INSERT INTO proje (katid,ad,katisim,resyol,menuid,engad,engmad,sira) SELECT kid, @p1, mad, @p2, menuid, @p3, engmad, @p4 FROM menu WHERE menuid=@p5");
            q1.InsertParameters.Add("p1", TextBox1.Text);
            q1.InsertParameters.Add("p2", resimadi);
            q1.InsertParameters.Add("p3", TextBox2.Text);
            q1.InsertParameters.Add("p4", TextBox3.Text);
            q1.InsertParameters.Add("p5", DropDownList1.SelectedValue);
            q1.Insert();
            Response.Redirect("kapakresimmodul.aspx");
        }
    }
}
}
