/*
 * Edits one detail image row, picked by the sayac value in the urunNo query. The first request
 * loads the row into labels, the preview image and two text boxes. Label5 (file name) and Label2
 * (sayac) then carry the row across the postback. Button3 writes resyol, bilgi and engbilgi,
 * replacing the file when a new one is uploaded, and returns to detaymodul.aspx. Resim resizes and
 * saves uploads with the same rules as on that page.
 */
using adminpanel;
using System;
using System.Web;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing.Imaging;
using System.Drawing;

namespace adminpanel.yoneticipaneli
{
    public partial class detayresimduzenle : System.Web.UI.Page
    {
        /// <summary>
        /// Set only on the first request. Button3's postback reads Label2 instead, because this
        /// field starts empty on every request.
        /// </summary>
        private string id = "";
        private string resimadi;
        /// <summary>
        /// Recursively adds autocomplete=off to every TextBox at any depth.
        /// </summary>
        public void temizlik(Control parent)
        {

            foreach (Control c in parent.Controls)
            {
                if (c.GetType() == typeof(TextBox))
                {
                    ((TextBox)c).Attributes.Add("autocomplete", "off");
                }

                if (c.HasControls()) { temizlik(c); }

            }
        }
        /// <summary>
        /// Session check first. Loading runs only on the first request, so a postback keeps the
        /// user's edits in TextBox1 and TextBox2 instead of overwriting them from the database.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["oturum"] != "adminpanel@@@***2024")
            {
                Response.Redirect("~/yoneticigirisi.aspx");
                return;
            }
            temizlik(this);

            if (!IsPostBack)
            {
                //parametre
                id = Request.QueryString.Get("urunNo");
                var ds2 = Baglan.Sec("select * from projeresim where sayac=@p1");
                ds2.SelectParameters.Add("p1", id);
                var dv2 = (System.Data.DataView)ds2.Select(DataSourceSelectArguments.Empty);
                // dv2[0] throws when no row has this sayac, for example when urunNo is missing or
                // unknown.
                Label5.Text = dv2[0].Row["resyol"].ToString();//veri tabanındaki resyol ismini buraya aktarıyoruz 
                // The preview URL is relative to this page, pointing into projeresim one level up.
                Image1.ImageUrl = "../projeresim/" + Label5.Text;
                Label2.Text = dv2[0].Row["sayac"].ToString();//veri tabanındaki sayac ismini buraya aktarıyoruz 
                Label3.Text = dv2[0].Row["menuid"].ToString();//veri tabanındaki menuid ismini buraya aktarıyoruz 
                TextBox1.Text = dv2[0].Row["bilgi"].ToString();
                TextBox2.Text = dv2[0].Row["engbilgi"].ToString();


            }
        }//Page load dan çıkar
        /// <summary>
        /// The update command is built first. Its p1 depends on the branch: the new file name after
        /// an upload, otherwise the current name from Label5. p2 to p4 are added afterwards in
        /// order.
        /// </summary>
        protected void Button3_Click(object sender, EventArgs e)
        {
            var ds = Baglan.Duzenle("update projeresim set resyol=@p1,bilgi=@p2,engbilgi=@p3 where sayac=@p4");

            //eğer fileupload içinde daki buton tıklandıysa çalışan kod,tıklanmadıysa çalışmayan kod
            if (FileUpload1.HasFile)
            {
                string uzanti = System.IO.Path.GetExtension(FileUpload1.PostedFile.FileName);
                // Same timestamp naming as on detaymodul, without an index because only one file
                // is saved.
                resimadi = DateTime.Now.Day.ToString("00") + DateTime.Now.Month.ToString("00") + DateTime.Now.Year.ToString() + DateTime.Now.Hour.ToString("00") + DateTime.Now.Second.ToString("00") + DateTime.Now.Minute.ToString("00") + DateTime.Now.Millisecond.ToString("000") + uzanti;

                detayresimduzenle.Resim r = new Resim();
                // The new file is written before the old one is deleted, so if Kaydet throws, the
                // old file and row stay as they were.
                r.Kaydet(FileUpload1.PostedFile, 1920, 1020, Server.MapPath("../projeresim/" + resimadi), "");

                //eski resim silme kodu
                System.IO.File.Delete(MapPath("../projeresim/" + Label5.Text));

                //parametreler
                //burda vereceğim değerler veri tabanına database doğru gitsin. 
                ds.UpdateParameters.Add("p1", resimadi);//resim yolu parametresi
            }
            else
            {
                ds.UpdateParameters.Add("p1", Label5.Text);//resim yolu parametresi

            }
            ds.UpdateParameters.Add("p2", TextBox1.Text);//bilgi parametresi
            ds.UpdateParameters.Add("p3", TextBox2.Text);//engbilgi parametresi
            // sayac from Label2 selects the row loaded on the first request.
            ds.UpdateParameters.Add("p4", Label2.Text);//sayac parametresi
            ds.Update();
            // Returns to the gallery page once the update has run.
            Response.Redirect("detaymodul.aspx");//geri buton
        }

        /// <summary>
        /// Logout: drops the marker, expires the remember cookie and goes to login.
        /// </summary>
        protected void Button1_Click(object sender, EventArgs e)
        {
            //ayrıldığımızda kapat,çer
            Session.Remove("oturum");//sessionu yo
            if (Request.Cookies["cerez"] != null)//cerez parçalarına 
            {
                Response.Cookies["cerez"].Expires = DateTime.Now.AddDays(-1);//cerezin süresini bitirdik 
            }
            Response.Redirect("~/yoneticigirisi.aspx");
        }
        /// <summary>
        /// Resize, watermark and save routine used by Button3_Click.
        /// </summary>
        public class Resim
        {
            public void Kaydet(HttpPostedFile Dosya, int genislik, int yukseklik, string yol, string watermark)
            {
                System.Drawing.Bitmap orjinalResim = new Bitmap(Dosya.InputStream);
                if (orjinalResim.Width > genislik || orjinalResim.Height > yukseklik)//orjinal genişlik vs benim tanımladığım parametrelerden büyükse
                {
                    Size hedefBoyut = new Size(orjinalResim.Width, orjinalResim.Height);
                    // Example for a tall image: 1000x2000 with limits 1920x1020 has a ratio of
                    // 0.5. The width step is skipped because 1000 is not over 1920; the height
                    // step gives 1020 high and 510 wide. A limit of 0 skips its own step.
                    double enBoyOrani = (double)orjinalResim.Width / orjinalResim.Height;//en boy oranı(16/9) ; (double) tipini belirttik ,sadece daha spesifik
                    if (orjinalResim.Width > genislik && genislik > 0)//orjinal genişlik benim vermiş olduğum genişlik değerinden büyük ve benim belirlediğim genişlik sıfırdan büyükse
                    {
                        hedefBoyut.Width = genislik;
                        hedefBoyut.Height = (int)(genislik / enBoyOrani);

                    }


                    if (hedefBoyut.Height > yukseklik && yukseklik > 0)//yukseklik 0 dan büyükse
                    {
                        hedefBoyut.Height = yukseklik;
                        hedefBoyut.Width = (int)(yukseklik * enBoyOrani);
                    }
                    //resmi yeniden oluştur ve kaydet
                    System.Drawing.Bitmap eskiResim = orjinalResim;
                    // Draws the scaled copy and disposes the larger original.
                    orjinalResim = new Bitmap(eskiResim, hedefBoyut);
                    eskiResim.Dispose();
                }
                //yukarıda orijinal resmi boyutlandırmıştık şimdi ise üzerine logo yazdık
                if (!String.IsNullOrEmpty(watermark))//eğer string boş değilse
                {
                    Graphics graf = Graphics.FromImage(orjinalResim);//graf adıyla image diye yakala(logo için)
                    SolidBrush brs = new SolidBrush(System.Drawing.Color.FromArgb(50, 0, 0, 0));//50 e göre saydam yani 0-50- saydam
                    double kosegen = Math.Sqrt((orjinalResim.Width * orjinalResim.Width) + (orjinalResim.Height * orjinalResim.Height));//x*x+y*y den hipotenus bulma
                    Rectangle rect = new Rectangle();
                    rect.X = (int)(kosegen / 10);
                    // Font size is the diagonal over the text length. Example: 510x1020 has a
                    // diagonal of about 1140.4. An 8-character text gets size 142.5, and the
                    // rotation atan2(1020, 510) is about 63.4 degrees.
                    float font_size = (float)(kosegen / watermark.Length * 1);//font size
                    rect.Y = -(int)(font_size / 1.6);
                    Font fnt = new Font("times new roman", font_size, FontStyle.Bold);
                    float egim = (float)(Math.Atan2(orjinalResim.Height, orjinalResim.Width) * 180 / Math.PI);//burda 180 den çarpıp  ve 3.14 e böldük"Math.PI"
                    graf.RotateTransform(egim);
                    StringFormat frm = new StringFormat();
                    graf.DrawString(watermark, fnt, brs, rect, frm);//logoyu belirtilen yerlere çizme(boya da diyebiliriz)
                    graf.Dispose(); brs.Dispose(); fnt.Dispose(); frm.Dispose();

                }

                //resim formatı kontrolü (uzantı)

                if (Dosya.ContentType == "image/jpeg" || Dosya.ContentType == "image/pjpeg")
                {
                    // JPEG is chosen from the reported ContentType, whatever extension the file
                    // name carries.
                    orjinalResim.Save(yol, System.Drawing.Imaging.ImageFormat.Jpeg);//jpg
                }
                else if (Dosya.ContentType == "image/gif")
                {
                    orjinalResim.Save(yol, System.Drawing.Imaging.ImageFormat.Gif);//gif
                }
                else if (Dosya.ContentType == "image/png" || Dosya.ContentType == "image/x-png")
                {
                    orjinalResim.Save(yol, System.Drawing.Imaging.ImageFormat.Png);//png
                }
                else
                {
                    // Other content types keep the bitmap's RawFormat.
                    orjinalResim.Save(yol, orjinalResim.RawFormat);//diğer biçimler kendi biçimiyle (boyutlandırıldıysa png)
                }
                // Releases the final bitmap after it has been saved.
                orjinalResim.Dispose();
            }
        }
    }
}
