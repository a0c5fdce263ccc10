/*
 * Deletes the menu row named by the urunNo query value, but only when no proje row still uses that
 * menuid. Access needs the session marker and a jeton query value matching the session's. On
 * deletion the row's image file, given by urunNo2, is removed unless it is the shared
 * varsayilan.png, and a client script returns to menumodul through AdreseGit. Otherwise AdreseGit2
 * is emitted and nothing is deleted.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;
namespace adminpanel.yoneticipaneli { 
public partial class menusil : System.Web.UI.Page
{
    /// <summary>
    /// Resolves a name inside projefoto and returns null for any path that leaves the folder, so
    /// File.Delete only ever receives paths under it.
    /// </summary>
    private string projefotoYolu(string ad)
    {
        string kok = Path.GetFullPath(MapPath("../projefoto"));
        if (!kok.EndsWith(Path.DirectorySeparatorChar.ToString()))
        {
            kok += Path.DirectorySeparatorChar;
        }
        string yol = Path.GetFullPath(MapPath("../projefoto/" + ad));
        return yol.StartsWith(kok, StringComparison.OrdinalIgnoreCase) ? yol : null;
    }
    protected void Page_Load(object sender, EventArgs e)
    {
        if (Session["oturum"] != "adminpanel@@@***2024" || Request.QueryString.Get("jeton") != (string)Session["jeton"])
        {
            Response.Redirect("~/yoneticigirisi.aspx");
        }
        else if (!IsPostBack)
        {

            Label2.Text = HttpUtility.HtmlEncode(Request.QueryString.Get("urunNo"));
            Label3.Text = HttpUtility.HtmlEncode(Request.QueryString.Get("urunNo2"));
            SqlDataSource q5 = Baglan.Sec("SELECT COUNT(menuid) FROM proje where menuid=@p1");
            q5.SelectParameters.Add("p1", Label2.Text);
            DataView dv5 = (DataView)q5.Select(DataSourceSelectArguments.Empty);
            // The single cell of the count query is the number of proje rows still linked to this
            // menu.
            string d = dv5[0][0].ToString();
            int i = Convert.ToInt16(d);

            if (i == 0)
            {
                SqlDataSource q1;

                q1 = Baglan.Sil("delete from menu where menuid=@p1");
                q1.DeleteParameters.Add("p1", Label2.Text);
                q1.Delete();

                if (Label3.Text != "varsayilan.png")
                {
                    string silinecek = projefotoYolu(Label3.Text);
                    if (silinecek != null)
                    {
                        File.Delete(silinecek);
                    }
                }
                ltrmesaj.Text = "<script>AdreseGit('menumodul.aspx');</script>";
            }
            else
            {
                ltrmesaj.Text = "<script>AdreseGit2('menumodul.aspx');</script>";
            }

        }
    }
}
}
