/*
 * Builds the public home page on every request, with no session check and no postback test.
 * Page_Load calls menugetir, slidergetir and hakkgetir. Each one runs a query through Baglan.Sec
 * and binds the result to one or more repeaters.
 */
using adminpanel;
using System;
using System.Web;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing.Imaging;
using System.Data.SqlClient;

namespace adminpanel
{
    public partial class _default : System.Web.UI.Page
    {
        public void menugetir()
        {
            //metirdeki resimler 1 yani kategori kods
            var dsmenu = Baglan.Sec("select * from proje where katid=1 order by sira asc");

            // One result object feeds all three menu repeaters, so each renders the same katid=1
            // proje rows in ascending sira order.
            menux1.DataSource = (dsmenu);
            menux1.DataBind();
            menux2.DataSource = (dsmenu);
            menux2.DataBind();
            menux3.DataSource = (dsmenu);
            menux3.DataBind();
        }
        public void slidergetir()
        {
            //slider revolition 
            var dsmenu = Baglan.Sec("select * from slider where durum=1 order by sira asc");
            rptslider.DataSource = (dsmenu);
            rptslider.DataBind();
        }
        public void hakkgetir()
        {
            // hakkgetir has no ORDER BY, so the katid=4 rows reach listex in whatever order the
            // database returns them.
            var dsmenu = Baglan.Sec("select * from proje where katid=4");
            listex.DataSource = (dsmenu);
            listex.DataBind();

        }
        protected void Page_Load(object sender, EventArgs e)
        {
            menugetir();
            slidergetir();
            hakkgetir();
        }
    }
}
