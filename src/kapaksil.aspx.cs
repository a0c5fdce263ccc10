/*
 * Deletes a project together with all of its pictures, after the same session and jeton check as
 * the image delete page. The id from urunNo and the cover file name from urunNo2 are parked in
 * labels and read back from there. Deletion runs in this order: each projeresim row and its file,
 * then the projebilgi row, then the proje row matched by cover name. Last comes the cover file
 * itself, unless it is varsayilan.png, and then a redirect to kapakresimmodul.aspx.
 */
using adminpanel;
using System;
using System.Web;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace adminpanel
{
    public partial class kapaksil : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["oturum"] != "adminpanel@@@***2024" || Request.QueryString.Get("jeton") != (string)Session["jeton"])
            {
                Response.Redirect("~/yoneticigirisi.aspx");
                return;
            }
            Label2.Text = Request.QueryString.Get("urunNo");
            // Path.GetFileName keeps only the last path segment, so the proje delete and the cover
            // file path both use a bare file name.
            Label3.Text = System.IO.Path.GetFileName(Request.QueryString.Get("urunNo2"));
            Label4.Text = Request.QueryString.Get("urunNo3");
            //sayı saydıran kod
            var ds1 = Baglan.Sec("SELECT COUNT(id) FROM projeresim where id=@p1");
            ds1.SelectParameters.Add("p1", Label2.Text);
            var dv1 = (System.Data.DataView)ds1.Select(DataSourceSelectArguments.Empty);
            string adet = dv1[0][0].ToString();
            //sayı sayısının numeric yapma 

            int sayi = Convert.ToInt16(adet);
            // adet is the number of image rows for this id. Each pass re-queries and deletes the
            // first remaining row, so the rows go one by one. With 3 rows there are 3 passes, each
            // taking dv2[0] of a list that shrinks by one.
            for (int i = 1; i <= sayi; i++)
            {
                var ds2 = Baglan.Sec("select * from projeresim where id=@p1");
                ds2.SelectParameters.Add("p1", Label2.Text);
                var dv2 = (System.Data.DataView)ds2.Select(DataSourceSelectArguments.Empty);

                //dosya sil
                System.IO.File.Delete(MapPath("../projeresim/" + dv2[0].Row["resyol"].ToString()));//burda data tablodaki sütunun ismine göre aşağıya yazmak gerekiyor

                //denetimi sil
                var ds = Baglan.Sil("delete from projeresim where resyol=@p1");
                ds.DeleteParameters.Add("p1", dv2[0].Row["resyol"].ToString());
                ds.Delete();
            }
            //projebilgi bilgi silme
            var ds4 = Baglan.Sil("delete from projebilgi where id=@p1");
            ds4.DeleteParameters.Add("p1", Label2.Text);
            ds4.Delete();

            //proje tablosuna giden kod ve sayfa yönlendirme
            var ds3 = Baglan.Sil("delete from proje where resyol=@p1");
            ds3.DeleteParameters.Add("p1", Label3.Text);
            ds3.Delete();
            //kapak fotoğrafını silen kod
            if (Label3.Text != "varsayilan.png")
            System.IO.File.Delete(MapPath("../projefoto/" + Label3.Text));//burda data tablodaki sütunun ismine göre aşağıya yazmak gerekiyor

            Response.Redirect("kapakresimmodul.aspx?");
        }
    }
}
