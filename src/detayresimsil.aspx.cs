/*
 * Deletes one detail image. It runs only when the session holds the admin marker and the jeton
 * query value equals the session's jeton; any other request is redirected to the login page. On
 * success a script literal sends the browser back to detaymodul.aspx.
 */
using adminpanel;
using System;
using System.Web;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace adminpanel
{
    public partial class detayresimsil : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            //eğer sitede oturum veriliyorsa 
            if (Session["oturum"] == "adminpanel@@@***2024" && Request.QueryString.Get("jeton") == (string)Session["jeton"])
            {

                string deger = Request.QueryString.Get("urunNo");
                //denetimi sil
                var ds = Baglan.Sil("delete from projeresim where resyol=@p1");
                ds.DeleteParameters.Add("p1", deger);
                // The row goes first, matched on urunNo exactly as sent. The file is then removed
                // using only the file-name part of that value, looked up inside projeresim.
                ds.Delete();
                //dosya sil
                System.IO.File.Delete(MapPath("../projeresim/" + System.IO.Path.GetFileName(deger)));
                ltrmesaj.Text = "<script>AdreseGit('detaymodul.aspx');</script>";
            }
            else
            {
                Response.Redirect("~/yoneticigirisi.aspx");
            }


        }
    }
}
