/*
 * Page for adding menu rows under a category chosen in DropDownList1. Choosing a category stores
 * its list index in Label2, and verigetir then lists the menu rows with that kid in rptUrunler.
 * Page_Load binds nothing itself, so the list appears only after a selection or an insert. Button3
 * saves an optional uploaded image to projefoto and inserts the row with the image name or
 * varsayilan.png. It then refreshes the list and clears the inputs.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;
using System.Drawing;
namespace adminpanel.yoneticipaneli { 
public partial class menumodul : System.Web.UI.Page
{
    /// <summary>
    /// Holds the image name chosen in Button3 for the insert; it starts empty on each request.
    /// </summary>
    string resimadi = "";
    /// <summary>
    /// Same routine as in menuduzenle: fits the image into the given box keeping its aspect ratio,
    /// can stamp a diagonal watermark, and saves by content type.
    /// </summary>
    public class Resim
    {

        public void Kaydet(HttpPostedFile Dosya, int genislik,
              int yukseklik, string yol, string watermark)
        {
            Bitmap BMP = new Bitmap(Dosya.InputStream);

            // With the 1366x768 limit used here, a 1920x1080 upload has a ratio of about 1.778.
            // Its width becomes 1366 and its height (int)(1366/1.778) = 768, which already fits,
            // so the height step is skipped.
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
    /// Recurses through every child control, setting autocomplete=off on each TextBox however
    /// deeply nested.
    /// </summary>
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
    }
    /// <summary>
    /// Label2 holds the category as kid, so the repeater shows only that category's menu rows.
    /// </summary>
    public void verigetir()
    {
        SqlDataSource q3;
        q3 = Baglan.Sec("select * from menu where kid=@p1");
        q3.SelectParameters.Add("p1", Label2.Text);
        rptUrunler.DataSource = q3;
        rptUrunler.DataBind();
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
     
        // 0 is the first list entry, treated as no category selected; the alert is written
        // straight into the response and nothing is saved.
        if (Label2.Text == "0")
        {
            Response.Write("<script language='javascript'>alert('Kategori Seçiniz.');</script>");
        }
        else
        {
            string fileext;
            // Without an upload the row points at the shared varsayilan.png, which the edit and
            // delete pages never remove.
            if (FileUpload1.HasFile == false)
            {
                resimadi = "varsayilan.png";
            }
            else
            {
                fileext = System.IO.Path.GetExtension(FileUpload1.PostedFile.FileName);
                // Same day, month, year, hour, second, minute and millisecond name format as in
                // menuduzenle, followed by the upload's extension.
                resimadi = DateTime.Now.Day.ToString("00") + DateTime.Now.Month.ToString("00") + DateTime.Now.Year.ToString() + DateTime.Now.Hour.ToString("00") + DateTime.Now.Second.ToString("00") + DateTime.Now.Minute.ToString("00") + DateTime.Now.Millisecond.ToString("000") + fileext;



                Resim re = new Resim();
                // The file is saved before the insert, so if Kaydet throws, no row is added that
                // names a missing file.
                re.Kaydet(FileUpload1.PostedFile, 1366, 768, Server.MapPath("../projefoto/" + resimadi), "");
            }

            SqlDataSource q1;

                q1 = Baglan.Ekle("INSERT INTO menu (kid,menuad,mad,yol,sira,engmenuad,engmad) VALUES (@p1, @p2, @p3, @p4, @p5, @p6, @p7)");
                q1.InsertParameters.Add("p1", Label2.Text);
                // menuad takes the visible text of the chosen category, while kid takes its index.
                q1.InsertParameters.Add("p2",DropDownList1.SelectedItem.Text);
                q1.InsertParameters.Add("p3",TextBox1.Text );
                q1.InsertParameters.Add("p4", resimadi);
                q1.InsertParameters.Add("p5", TextBox2.Text);
                // TextBox4 fills engmenuad and TextBox3 fills engmad.
                q1.InsertParameters.Add("p6", TextBox4.Text);
                q1.InsertParameters.Add("p7", TextBox3.Text);
                q1.Insert();
                // Rebinding here shows the new row at once, since Page_Load does not bind the
                // repeater.
                verigetir();
                TextBox1.Text = "";
                TextBox2.Text = "";
                TextBox2.Text = "";
                TextBox3.Text = "";
                TextBox4.Text = "";
           
        }
    }
    protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
    {
        Label2.Text = DropDownList1.SelectedIndex.ToString();
        verigetir();
    }
}
}
