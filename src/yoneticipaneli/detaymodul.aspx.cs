/*
 * Admin page for a project's detail text and images. DropDownList1 lists menus. Picking one fills
 * DropDownList2 with that menu's proje rows and takes the first as the current project; picking in
 * DropDownList2 switches project. The current project's id and fields live in labels, which carry
 * them across postbacks and feed every insert: Label5 id, Label7 katid, Label8 ad, Label2 menuid.
 * Button3 adds images, Button4 replaces the text, and the repeater's Delete command removes an
 * image, each followed by a reload through kimlikgetir, bilgigetir and resimlerigetir.
 */
using System;
using System.Web;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing.Imaging;
using System.Drawing;
using System.Data.SqlClient;
using System.IO;

namespace adminpanel.yoneticipaneli
{
    public partial class detaymodul : System.Web.UI.Page
    {
        /// <summary>
        /// data1 and data2 hold the two parts of the repeater command argument for the current
        /// postback only. Page fields start empty on every request.
        /// </summary>
        private string data1;
        private string data2 = "";
        /// <summary>
        /// Name of the file most recently saved by Button3_Click.
        /// </summary>
        private string resimadi;

        /// <summary>
        /// Recursively walks the whole control tree and adds autocomplete=off to every TextBox. The
        /// test is an exact type match, so a subclass of TextBox is not changed.
        /// </summary>
        public void temizlik(Control parent)
        {

            foreach (Control c in parent.Controls)
            { //iç içe etiketlerin hepsini yakalar
                if (c.GetType() == typeof(TextBox))
                {
                    ((TextBox)c).Attributes.Add("autocomplete", "off");
                }

                if (c.HasControls()) { temizlik(c); }

            }
        }
        /// <summary>
        /// Reads the proje row whose id is in Label5 and copies its columns into labels that the
        /// inserts read back later. When no row matches, dv[0] throws and the catch shows the
        /// no-data message, leaving the labels holding their earlier values.
        /// </summary>
        public void kimlikgetir()
        {
            //downlist 2 de 0.index numarasını yakalamak için
            // sql sorguları
            string deger1 = Label5.Text;
            var ds = Baglan.Sec("select * from proje where id=@p1");
            ds.SelectParameters.Add("p1", deger1);
            var dv = (System.Data.DataView)ds.Select(DataSourceSelectArguments.Empty);
            try
            {
                Label4.Text = dv[0].Row["resyol"].ToString();
                Label5.Text = dv[0].Row["id"].ToString();
                Label7.Text = dv[0].Row["katid"].ToString();
                Label8.Text = dv[0].Row["ad"].ToString();
                Label9.Text = dv[0].Row["katisim"].ToString();
                Label3.Text = dv[0].Row["engad"].ToString();
                Label11.Text = dv[0].Row["engmad"].ToString();
            }
            catch
            {
                Label6.Text = "Seçilen Kategoride Kayıtlı Veri Bulunmamaktadır.";
            }
        }

        /// <summary>
        /// Binds the current project's projeresim rows to rptUrunler. Label5 is converted to Int32
        /// first, so only a number is placed in the query text. An empty or non-numeric Label5
        /// makes the conversion throw, and the catch reloads the page by redirect. Example: a menu
        /// with no projects leaves Label5 empty.
        /// </summary>
        public void resimlerigetir()
        {

            try
            {
                Int32 id = Convert.ToInt32(Label5.Text);
                var ds2 = Baglan.Sec("select * from projeresim where id=" + id);
                rptUrunler.DataSource = (ds2);
                rptUrunler.DataBind();
            }
            catch
            {
                Response.Redirect("detaymodul.aspx");
            }
        }
        /// <summary>
        /// Loads bilgi and engbilgi into TextBox2 and TextBox4. If the project has no projebilgi
        /// row, the catch clears both boxes so the previous project's text does not linger.
        /// </summary>
        public void bilgigetir()
        {
            string deger1 = Label5.Text;
            var ds = Baglan.Sec("select * from projebilgi where id=@p1");
            ds.SelectParameters.Add("p1", deger1);
            var dv = (System.Data.DataView)ds.Select(System.Web.UI.DataSourceSelectArguments.Empty);
            try
            {
                TextBox2.Text = dv[0].Row["bilgi"].ToString(); //[0] ifadesi 0.index numarasını yakalamak için
                TextBox4.Text = dv[0].Row["engbilgi"].ToString();
            }
            catch
            {
                TextBox2.Text = "";
                TextBox4.Text = "";
            }


        }
        /// <summary>
        /// Anyone without the session marker is sent to login before anything else runs.
        /// DropDownList1 is bound only on the first request, because rebinding on a postback would
        /// throw away the user's selection before SelectedIndexChanged reads it.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["oturum"] != "adminpanel@@@***2024")
            {
                Response.Redirect("~/yoneticigirisi.aspx");
                return;
            }
            temizlik(this);







            //ddl1 i tiplerine göre gruplara ayıran kod 

            if (!IsPostBack)
            {
                //downlist 1-proje
                var ds = Baglan.Sec("select * from menu order by kid asc");
                // Shown text is mad and the value is menuid. The selected value later becomes
                // Label2 and filters the proje query.
                DropDownList1.DataSource = (ds);
                DropDownList1.DataTextField = "mad";
                DropDownList1.DataValueField = "menuid";
                DropDownList1.DataBind();
            }
        }
        /// <summary>
        /// Logout: same steps as on the landing page.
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
        /// Requires both an uploaded file and a current project. A Label5 value of "0" is treated
        /// as no project chosen.
        /// </summary>
        protected void Button3_Click(object sender, EventArgs e)//görselekle butonuna tıklayınca çalışır ve resim ekleme kodu
        {
            if (!FileUpload1.HasFile)
            {
                Label6.Text = "Resim Seçmediniz.";
                return;
            }
            if (Label5.Text == "0")
            {
                Label6.Text = "Kategori Seçimi Yapmadınız.";
                return;
            }

            //resim upload ile alır 

            var files = Request.Files;
            //multiple upload için döngü
            for (int i = 0; i < files.Count; i++)
            {
                // Request.Files holds every file posted with the form, so each file of a multiple
                // upload gets its own pass.
                string uzanti = Path.GetExtension(files[i].FileName);
                // The name is built from day, month, year, hour, then seconds before minutes, then
                // milliseconds, followed by the loop index and the original extension. The index
                // keeps files from the same request apart even within one millisecond.
                resimadi = DateTime.Now.Day.ToString("00") + DateTime.Now.Month.ToString("00") + DateTime.Now.Year.ToString() + DateTime.Now.Hour.ToString("00") + DateTime.Now.Second.ToString("00") + DateTime.Now.Minute.ToString("00") + DateTime.Now.Millisecond.ToString("000") + "_" + i.ToString() + uzanti;

                Resim r = new Resim();
                // Fits the image inside 1920x1020, keeping its shape, and writes it into
                // projeresim. The empty watermark skips text drawing.
                r.Kaydet(files[i], 1920, 1020, Server.MapPath("../projeresim/" + resimadi), "");

                // Each image row copies the current project's id, katid, ad, engad and menuid from
                // the labels, with TextBox1 and TextBox3 as its two texts.
                var ds = Baglan.Ekle("INSERT INTO projeresim (id,katid,resyol,ad,menuid,bilgi,engad,engbilgi) VALUES (@p1, @p2, @p3, @p4, @p5, @p6,@p7,@p8)");
                ds.InsertParameters.Add("p1", Label5.Text);
                ds.InsertParameters.Add("p2", Label7.Text);
                ds.InsertParameters.Add("p3", resimadi);
                ds.InsertParameters.Add("p4", Label8.Text);//proje tablosundaki ad ile aynı isim
                ds.InsertParameters.Add("p5", Label2.Text);
                ds.InsertParameters.Add("p6", TextBox1.Text);
                ds.InsertParameters.Add("p7", Label3.Text);//proje tablosunda ingilizceye çevrilmiş ad ile aynı isim
                ds.InsertParameters.Add("p8", TextBox3.Text);
                ds.Insert();
            }
            // Only TextBox1 is cleared; TextBox3 keeps its text for the next upload.
            TextBox1.Text = "";//resim yüklenince resimdi textbox da kaydetmeyelim
            resimlerigetir();
        }
        protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
        {
            Label6.Text = "";
            Label2.Text = DropDownList1.SelectedValue;
            // Converting to Int32 keeps only a number in the concatenated proje query.
            Int32 deger = Convert.ToInt32(Label2.Text);

            var ds = Baglan.Sec("select * from proje where menuid=" + deger);
            DropDownList2.DataSource = (ds);
            DropDownList2.DataTextField = "ad";//textboxtaki yazı kısmı
            DropDownList2.DataValueField = "id";//direk yakaladığımız id
            DropDownList2.DataBind();
            // After DataBind the first item is selected, so this is the first project's id, or
            // empty when the menu has no projects.
            Label5.Text = DropDownList2.SelectedValue;
            kimlikgetir();
            bilgigetir();
            resimlerigetir();
        }
        /// <summary>
        /// Saves the text by deleting every projebilgi row for this id and inserting one new row.
        /// The other columns come from the project labels that kimlikgetir filled.
        /// </summary>
        protected void Button4_Click(object sender, EventArgs e)
        {
            if (Label5.Text == "0")
            {
                Label6.Text = "Kategori Seçimi Yapmadınız.";
            }
            else if (TextBox2.Text == "")
            { Label6.Text = "Kaydetme İşlemi Yapamazsınız. Metinsel Bilgi Girişi Yapılmalıdır."; }
            else
            {
                //bilgi silme kodu
                string silme = Label5.Text;
                var ds5 = Baglan.Sil("delete from projebilgi where id=@p1");
                ds5.DeleteParameters.Add("p1", silme);
                ds5.Delete();

                //bilgiyi tekrar ekleme kodu
                var ds = Baglan.Ekle("INSERT INTO projebilgi (id,katid,ad,katisim,bilgi,menuid,engad,engmad,engbilgi) VALUES (@p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9)");
                ds.InsertParameters.Add("p1", Label5.Text);
                ds.InsertParameters.Add("p2", Label7.Text);
                ds.InsertParameters.Add("p3", Label8.Text);
                ds.InsertParameters.Add("p4", Label9.Text);
                ds.InsertParameters.Add("p5", TextBox2.Text);
                ds.InsertParameters.Add("p6", Label2.Text);
                ds.InsertParameters.Add("p7", Label3.Text);
                ds.InsertParameters.Add("p8", Label11.Text);
                ds.InsertParameters.Add("p9", TextBox4.Text);
                ds.Insert();

                // TextBox2 is cleared here, but bilgigetir below runs on every branch and refills
                // it from the stored row.
                TextBox2.Text = "";
                Label6.Text = "Metinsel Bilgi Kaydedildi.";

            }
            bilgigetir();

        }
        protected void rptUrunler_ItemCommand(object source, RepeaterCommandEventArgs e)
        {
            // CommandArgument is expected to be two comma-separated values; the first is the
            // resyol that picks both the row and the file. An argument without a comma makes
            // degerler[1] throw.
            string[] degerler = e.CommandArgument.ToString().Split(',');

            data1 = degerler[0];
            data2 = degerler[1];
            //sayfadaki aspcommand ı bu kod yakalıyor
            if (e.CommandName == "Delete")
            {
                //denetimi sil
                var ds = Baglan.Sil("delete from projeresim where resyol=@p1");
                ds.DeleteParameters.Add("p1", data1);
                ds.Delete();
                //dosya sil
                System.IO.File.Delete(MapPath("../projeresim/" + data1));
                // Reloads the gallery and the text after the deletion.
                resimlerigetir();
                bilgigetir();
            }
        }
        /// <summary>
        /// Switches the current project. Label5 and Label8 take its id and shown name, then text,
        /// images and all project fields are reloaded. kimlikgetir runs last and overwrites Label8
        /// with the ad column.
        /// </summary>
        protected void DropDownList2_SelectedIndexChanged(object sender, EventArgs e)
        {
            Label6.Text = "";
            Label5.Text = DropDownList2.SelectedValue;
            Label8.Text = DropDownList2.SelectedItem.Text;
            bilgigetir();
            resimlerigetir();
            kimlikgetir();
        }
        public class Resim
        {
            /// <summary>
            /// Loads the upload as a Bitmap and shrinks it only if it exceeds a limit. It then
            /// draws the watermark when one is given and saves in a format chosen from ContentType.
            /// </summary>
            public void Kaydet(HttpPostedFile Dosya, int genislik, int yukseklik, string yol, string watermark)
            {
                //dosyayı bir stream e döndürüyorum
                System.Drawing.Bitmap orjinalResim = new Bitmap(Dosya.InputStream);
                if (orjinalResim.Width > genislik || orjinalResim.Height > yukseklik)//orjinal genişlik vs benim tanımladığım parametrelerden büyükse
                {
                    Size hedefBoyut = new Size(orjinalResim.Width, orjinalResim.Height);
                    // Width is capped first and height second, both scaled by this ratio. Example:
                    // 3000x2000 with limits 1920x1020 has a ratio of 1.5. The width step gives
                    // 1920x1280; since 1280 > 1020, the height step gives 1020 high and 1530 wide.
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
                    // new Bitmap(image, size) draws a scaled copy; the larger original is disposed
                    // once the copy exists.
                    orjinalResim = new Bitmap(eskiResim, hedefBoyut);
                    eskiResim.Dispose();

                }


                //yukarıda orijinal resmi boyutlandırmıştık şimdi ise üzerine logo yazdık
                if (!String.IsNullOrEmpty(watermark))//eğer string boş değilse
                {
                    Graphics graf = Graphics.FromImage(orjinalResim);//graf adıyla image diye yakala(logo için)
                    SolidBrush brs = new SolidBrush(System.Drawing.Color.FromArgb(50, 0, 0, 0));//50 e göre saydam yani 0-50- saydam
                    // The font size is the diagonal divided by the text length, and the rotation
                    // is the diagonal's angle. Example: 1530x1020 has a diagonal of about 1838.8.
                    // A 10-character text then gets size 183.9, X 183, Y -114, and an angle of
                    // about 33.7 degrees.
                    double kosegen = Math.Sqrt((orjinalResim.Width * orjinalResim.Width) + (orjinalResim.Height * orjinalResim.Height));//x*x+y*y den hipotenus bulma
                    Rectangle rect = new Rectangle();
                    rect.X = (int)(kosegen / 10);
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
                    // The saved format follows the browser-reported ContentType, not the extension
                    // already placed in the file name.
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
                    orjinalResim.Save(yol, orjinalResim.RawFormat);//diğer biçimler kendi biçimiyle (boyutlandırıldıysa png)
                }
                // Releases the final bitmap after saving.
                orjinalResim.Dispose();
            }

        }
    }
}
