/*
 * Edit form for one menu row, chosen by the urunNo2 query value. The first load fills the form
 * from that row and shows its image. Button3 then updates the row and keeps the katisim and engmad
 * copies in proje and projebilgi in step. When a new image is uploaded, Button3 saves it resized
 * into projefoto and removes the old file. The category is tracked as a number in Label2: the
 * first load and the list's change handler write it, and Button3 reads it.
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
using System.Drawing;
namespace adminpanel.yoneticipaneli { 
public partial class menuduzenle : System.Web.UI.Page
{
    /// <summary>
    /// Set only during the first load; page fields do not persist across requests, so Button3 reads
    /// the id from TextBox3 instead.
    /// </summary>
    string id;
    string resimadi = "";
    /// <summary>
    /// Resizes an uploaded image to fit a box, optionally stamps a diagonal text watermark, and
    /// writes it to disk in a format picked from the upload's content type.
    /// </summary>
    public class Resim
    {

        public void Kaydet(HttpPostedFile Dosya, int genislik,
              int yukseklik, string yol, string watermark)
        {
            Bitmap BMP = new Bitmap(Dosya.InputStream);

            // Images within both limits keep their size. Otherwise width is fitted first, then
            // height, keeping the aspect ratio: 4000x3000 into 1920x1080 becomes 1920x1440, then
            // 1440x1080. A limit of 0 or less skips that side's step.
            if (BMP.Width > genislik || BMP.Height > yukseklik)
            {
                Size NewSize = new Size(BMP.Width, BMP.Height);
                double enBoyOrani = (double)BMP.Width / BMP.Height;
                if (BMP.Width > genislik && genislik > 0)
                {
                    NewSize.Width = genislik;
                    NewSize.Height = (int)(genislik / enBoyOrani);
                }
                if (NewSize.Height > yukseklik && yukseklik > 0)
                {
                    NewSize.Height = yukseklik;
                    NewSize.Width = (int)(yukseklik * enBoyOrani);
                }
                Bitmap EskiBMP = BMP;
                BMP = new Bitmap(EskiBMP, NewSize);
                EskiBMP.Dispose();
            }
            if (!string.IsNullOrEmpty(watermark))
            {
                Graphics G = Graphics.FromImage(BMP);
                SolidBrush B = new SolidBrush(Color.FromArgb(50, 0, 0, 0));
                // Size and position come from the diagonal. At 1440x1080 it is 1800, so R.X is
                // 180, a 10-character watermark gets a 180-point font and R.Y is -112. The text is
                // rotated about 36.9 degrees to run along the diagonal.
                double kosegen = Math.Sqrt(BMP.Width * BMP.Width + BMP.Height * BMP.Height);
                Rectangle R = new Rectangle();
                R.X = (int)(kosegen / 10);
                float FontSayisi = (float)(kosegen / watermark.Length * 1);
                R.Y = -(int)(FontSayisi / 1.6);
                Font F1 = new Font("times new roman", FontSayisi, FontStyle.Bold);
                float egim = (float)(Math.Atan2(BMP.Height, BMP.Width) * 180 / Math.PI);
                G.RotateTransform(egim);
                StringFormat stringFormat = new StringFormat();
                G.DrawString(watermark, F1, B, R, stringFormat);
                G.Dispose(); B.Dispose(); F1.Dispose(); stringFormat.Dispose();
            }
            // JPEG, GIF and PNG uploads, including the pjpeg and x-png types, are saved in that
            // format; any other type uses BMP.RawFormat.
            if (Dosya.ContentType == "image/jpeg" || Dosya.ContentType == "image/pjpeg")
            {
                BMP.Save(yol, System.Drawing.Imaging.ImageFormat.Jpeg);
            }
            else
            {
                if (Dosya.ContentType == "image/gif")
                {
                    BMP.Save(yol, System.Drawing.Imaging.ImageFormat.Gif);
                }
                else
                {
                    if (Dosya.ContentType == "image/png" || Dosya.ContentType == "image/x-png")
                    {
                        BMP.Save(yol, System.Drawing.Imaging.ImageFormat.Png);
                    }
                    else
                    {
                        BMP.Save(yol, BMP.RawFormat);
                    }
                }
            }
            BMP.Dispose();
        }
    }
    /// <summary>
    /// Maps a file name to its full path inside projefoto, or returns null when the resolved path
    /// leaves that folder, such as a name starting with ../. The trailing separator added to kok
    /// keeps a sibling like projefoto2 from passing the prefix test.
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
    public  void temizlik(Control parent)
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
        else if (!IsPostBack)
        {

            id = Request.QueryString.Get("urunNo2");
            SqlDataSource q3;
            q3 = Baglan.Sec("select * from menu where menuid=@p1");
            q3.SelectParameters.Add("p1", id);
            DataView dv3 = (DataView)q3.Select(DataSourceSelectArguments.Empty);
            // The image URL and TextBox4 both come from the stored file name; TextBox4 later tells
            // Button3 which file to replace.
            Image1.ImageUrl = "../projefoto/" + dv3[0].Row["yol"].ToString();
            Label2.Text = dv3[0].Row["kid"].ToString();
            // The stored kid is used directly as the list index, so item positions in
            // DropDownList1 must match kid values; the change handler writes the index back the
            // same way.
            DropDownList1.SelectedIndex = Convert.ToInt16(Label2.Text);
            TextBox1.Text = dv3[0].Row["mad"].ToString();
            TextBox3.Text = dv3[0].Row["menuid"].ToString();
            TextBox4.Text = dv3[0].Row["yol"].ToString();
            TextBox2.Text = dv3[0].Row["sira"].ToString();
            TextBox5.Text = dv3[0].Row["engmenuad"].ToString();
            TextBox6.Text = dv3[0].Row["engmad"].ToString();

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
    protected void Button3_Click(object sender, EventArgs e)
    {

        // A value of 0 means the first list entry is selected, which is treated as no category
        // chosen.
        if (Label2.Text == "0")
        {
            Response.Write("<script language='javascript'>alert('Kategori Seçiniz.');</script>");
        }
        else
        {

            string fileext;
            fileext = System.IO.Path.GetExtension(FileUpload1.PostedFile.FileName);
            // Built from day, month, full year, hour, second, minute and three-digit millisecond,
            // then the upload's extension. Hour 14, second 9, minute 7 and millisecond 42 give a
            // name ending 140907042.jpg for a .jpg file.
            resimadi = DateTime.Now.Day.ToString("00") + DateTime.Now.Month.ToString("00") + DateTime.Now.Year.ToString() + DateTime.Now.Hour.ToString("00") + DateTime.Now.Second.ToString("00") + DateTime.Now.Minute.ToString("00") + DateTime.Now.Millisecond.ToString("000") + fileext;

           Resim re = new Resim();




            SqlDataSource sql1, sql2, sql3;

            // The new name (TextBox1) and English name (TextBox6) are also copied into the proje
            // and projebilgi rows with the same menuid, so those tables keep matching katisim and
            // engmad values.
            sql1 = Baglan.Duzenle("update menu set kid=@p1,menuad=@p2,mad=@p3,yol=@p4,sira=@p5,engmenuad=@p6,engmad=@p7 where menuid=@p8");
            sql2 = Baglan.Duzenle("update proje set katisim=@p1,engmad=@p2 where menuid=@p3");
            sql3 = Baglan.Duzenle("update projebilgi set katisim=@p1,engmad=@p2 where menuid=@p3");

            sql1.UpdateParameters.Add("p1", Label2.Text);
            sql1.UpdateParameters.Add("p2", DropDownList1.SelectedItem.Text);
            sql1.UpdateParameters.Add("p3", TextBox1.Text);
            if (FileUpload1.HasFile)
            {
                // The new image is written, capped at 1920x1080, before the old file is removed;
                // varsayilan.png is the shared default image and is never deleted.
                re.Kaydet(FileUpload1.PostedFile, 1920, 1080, Server.MapPath("../projefoto/" + resimadi), "");
                if (TextBox4.Text != "varsayilan.png")
                {
                    string eskiResim = projefotoYolu(TextBox4.Text);
                    if (eskiResim != null)
                    {
                        File.Delete(eskiResim);
                    }
                }
                sql1.UpdateParameters.Add("p4", resimadi);
            }
            else
            {
                sql1.UpdateParameters.Add("p4", TextBox4.Text);
            }
            sql1.UpdateParameters.Add("p5", TextBox2.Text);
            sql1.UpdateParameters.Add("p6", TextBox5.Text);
            sql1.UpdateParameters.Add("p7", TextBox6.Text);
            sql1.UpdateParameters.Add("p8", TextBox3.Text);
            sql1.Update();

            sql2.UpdateParameters.Add("p1", TextBox1.Text);
            sql2.UpdateParameters.Add("p2", TextBox6.Text);
            sql2.UpdateParameters.Add("p3", TextBox3.Text);
            sql2.Update();

            sql3.UpdateParameters.Add("p1", TextBox1.Text);
            sql3.UpdateParameters.Add("p2", TextBox6.Text);
            sql3.UpdateParameters.Add("p3", TextBox3.Text);
            sql3.Update();

            Response.Redirect("menumodul.aspx");
        }
    }
    protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
    {
        Label2.Text = DropDownList1.SelectedIndex.ToString();
    }
}
}
