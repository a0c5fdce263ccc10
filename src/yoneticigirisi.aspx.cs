/*
 * Admin login page. A form post checks the name and password against kullanicilar. On a match it
 * sets the session marker, kadi and a fresh jeton, and if remember-me is ticked it writes a cookie
 * holding a MachineKey-protected token. On a later visit Page_Load passes that token to
 * HatirlaCoz, and an intact, unexpired token rebuilds the same session without a password.
 */
using System;
using System.Web;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Security;
using System.Text;

namespace adminpanel
{
    public partial class yoneticigirisi : System.Web.UI.Page
    {
        /// <summary>
        /// Purpose string given to both Protect and Unprotect. A token protected under one purpose
        /// will not unprotect under another, so changing this value invalidates every issued
        /// remember cookie.
        /// </summary>
        private const string HatirlaAmac = "yoneticigirisi.hatirla";

        private static string HatirlaKoru(string kullanici, DateTime bitis)
        {
            // The payload is the expiry in UTC ticks, a pipe, then the user name, e.g.
            // <ticks>|admin. The reader splits at the first pipe, so a name containing pipes still
            // comes back whole.
            byte[] veri = Encoding.UTF8.GetBytes(bitis.ToUniversalTime().Ticks.ToString() + "|" + kullanici);
            return HttpServerUtility.UrlTokenEncode(MachineKey.Protect(veri, HatirlaAmac));
        }

        private static string HatirlaCoz(string deger)
        {
            if (string.IsNullOrEmpty(deger)) return null;
            // Every failure ends in null: empty input, a bad URL token, a tampered or foreign
            // token (Unprotect throws), a missing pipe, unparsable ticks, or an expiry already
            // passed.
            try
            {
                byte[] ham = HttpServerUtility.UrlTokenDecode(deger);
                if (ham == null) return null;
                string metin = Encoding.UTF8.GetString(MachineKey.Unprotect(ham, HatirlaAmac));
                int ayrac = metin.IndexOf('|');
                if (ayrac < 0) return null;
                long bitis = long.Parse(metin.Substring(0, ayrac));
                // Both sides of this comparison are UTC ticks, so the server's time zone does not
                // shift the expiry.
                if (DateTime.UtcNow.Ticks > bitis) return null;
                return metin.Substring(ayrac + 1);
            }
            catch
            {
                return null;
            }
        }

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

        protected void Page_Load(object sender, EventArgs e)
        {
            temizlik(this);
            if (Session["oturum"] == "adminpanel@@@***2024")
            {
                Response.Redirect("~/default.aspx");
            }
            HttpCookie cerez = Request.Cookies["cerez"];
            // Only the protected token can log a user in; the plain kadi value stored in the same
            // cookie is never read here.
            string cerezKadi = cerez != null ? HatirlaCoz(cerez["2024adminpanel"]) : null;
            if (cerezKadi != null)
            {
                //sessionu aktif etme ve cerezdeki değerleri sessiondaki parantezlere verme 
                Session["oturum"] = "adminpanel@@@***2024"; //oturum sessiona aktardım 
                Session["kadi"] = cerezKadi; //cerezden gelen kullanıcı adı 
                // A new jeton for each session; the delete pages compare it with their jeton query
                // value.
                Session["jeton"] = Guid.NewGuid().ToString("N"); //silme bağlantılarının jetonu
                Response.Redirect("yoneticipaneli/admindefault.aspx");
            }
        }//orasındaki kodlar yüklenirken oluyor
         //butona basınca çalışan kodlar-denetime bakma

        protected void Button1_Click(object sender, EventArgs e)
        {
            if (kadi.Text == "" || sifre.Text == "")
            {
                Response.Write("<script language='javascript'>alert('Kullanıcı Adı veya Şifre Boş Geçilemez.');</script>");
                return;
            }
            //kadi:user name verildeki textbox ismi 
            //sifre:parola verilen textbox
            HttpCookie cerez = new HttpCookie("cerez");
            var kullanici = kadi.Text;
            var parola = sifre.Text;
            var ds = Baglan.Sec("select * from kullanicilar where k_adi=@p1 and k_sifre=@p2");
            ds.SelectParameters.Add("p1", kullanici);
            ds.SelectParameters.Add("p2", parola);
            // Any row matching both parameters counts as a successful login.
            if (Baglan.SatirSayisi(ds) > 0)
            {
                Session["oturum"] = "adminpanel@@@***2024"; //oturum sessiona aktardım 
                Session["kadi"] = kullanici;
                Session["jeton"] = Guid.NewGuid().ToString("N"); //silme bağlantılarının jetonu
                //ckbhatirla tıklandıysa cerezi aktif et 
                if (ckbHatirla.Checked)
                {
                    // Local time plus two hours. HatirlaKoru converts this same instant to UTC and
                    // it also becomes the cookie's Expires, so the browser copy and the token
                    // lapse together.
                    DateTime bitis = DateTime.Now.AddHours(2);
                    cerez["2024adminpanel"] = HatirlaKoru(kullanici, bitis);
                    cerez["kadi"] = kullanici; //kadı
                    cerez.Expires =bitis;
                    Response.Cookies.Add(cerez); //çerezleri kopyalar

                }
                Response.Redirect("yoneticipaneli/admindefault.aspx");//giriş yapınca oturumu default a bağlar

            }
            else
            {
                Response.Write("<script language='javascript'>alert('Kullanıcı Adını veya Şifreyi Yanlış Girdiniz. ');</script>");


            }
        }
    }
}
