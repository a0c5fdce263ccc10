/*
 * Checks the admin login page and the session that guards the panel: empty and wrong credentials,
 * the landing page and its module links, redirects for visitors without a session, the remember-me
 * cookie, and logout.
 */
using System.Net;
using Xunit;

public class GirisTestleri
{
    /// <summary>
    /// Every panel page, some with the query values they take, must redirect a visitor without a
    /// session to the login page.
    /// </summary>
    static readonly string[] PanelSayfalari = {
        "yoneticipaneli/admindefault.aspx", "yoneticipaneli/kullanicimodul.aspx", "yoneticipaneli/kullaniciekle.aspx",
        "yoneticipaneli/kullaniciduzenle.aspx?urunNo=1", "yoneticipaneli/kullanicisil.aspx?urunNo=0", "yoneticipaneli/menumodul.aspx",
        "yoneticipaneli/menuduzenle.aspx?urunNo2=0", "yoneticipaneli/menusil.aspx?urunNo=0&urunNo2=x", "yoneticipaneli/kapakresimmodul.aspx",
        "yoneticipaneli/yenikapakekle.aspx", "yoneticipaneli/kapaksil.aspx?urunNo=0&urunNo2=x", "yoneticipaneli/detaymodul.aspx",
        "yoneticipaneli/detayresimduzenle.aspx?urunNo=0", "yoneticipaneli/detayresimsil.aspx?urunNo=x" };

    [Fact]
    public void BosAlanVeYanlisSifreUyariVerirOturumAcmaz()
    {
        var t = Tarayici.Giris("admin", "");
        Assert.Contains("alert('Kullanıcı Adı veya Şifre Boş Geçilemez.')", t.Sayfa);
        t = Tarayici.Giris("admin", "yanlis");
        Assert.Contains("alert('Kullanıcı Adını veya Şifreyi Yanlış Girdiniz. ')", t.Sayfa);
        // A failed login leaves no session, so the panel still redirects.
        t.Git("yoneticipaneli/admindefault.aspx");
        Assert.Equal("/yoneticigirisi.aspx", t.Yol);
    }

    [Fact]
    public void DogruGirisPaneleVeModullereGoturur()
    {
        var t = Tarayici.Giris();
        Assert.Equal("/yoneticipaneli/admindefault.aspx", t.Yol);
        foreach (var modul in new[] { "kullanicimodul", "menumodul", "kapakresimmodul", "detaymodul" })
            Assert.Contains("href=\"" + modul + ".aspx\"", t.Sayfa);
        // A logged-in user who opens the login page is sent on to the public default page.
        t.Git("yoneticigirisi.aspx");
        Assert.Equal("/default.aspx", t.Yol);
    }

    [Fact]
    public void OturumsuzPanelSayfasiGiriseGonderir()
    {
        var t = new Tarayici();
        foreach (var sayfa in PanelSayfalari)
        {
            t.Git(sayfa);
            // The page address is the failure message, naming the page that let the visitor in.
            Assert.True(t.Yol == "/yoneticigirisi.aspx", sayfa);
        }
    }

    [Fact]
    public void BeniHatirlaCerezIleYeniOturumAcar()
    {
        var t = Tarayici.Giris(hatirla: true);
        var cerez = t.Cerezler.GetCookies(t.Adres)["cerez"];
        Assert.NotNull(cerez);
        var yeni = new Tarayici();
        // Only the cookie value is copied into a browser that has no session, and that alone logs
        // it in.
        yeni.Cerezler.Add(new Cookie("cerez", cerez.Value, "/", "127.0.0.1"));
        yeni.Git("yoneticigirisi.aspx");
        Assert.Equal("/yoneticipaneli/admindefault.aspx", yeni.Yol);

        var sahte = new Tarayici();
        // A hand-written cookie value does not log in.
        sahte.Cerezler.Add(new Cookie("cerez", "2024adminpanel=admin&kadi=admin", "/", "127.0.0.1"));
        sahte.Git("yoneticigirisi.aspx");
        Assert.Equal("/yoneticigirisi.aspx", sahte.Yol);
    }

    [Fact]
    public void CikisOturumuVeCereziBitirir()
    {
        var t = Tarayici.Giris(hatirla: true);
        t.Gonder(new() { ["Button1"] = "Çıkış" });
        Assert.Equal("/yoneticigirisi.aspx", t.Yol);
        // The logout response expires the cookie, so the container no longer returns it.
        Assert.Null(t.Cerezler.GetCookies(t.Adres)["cerez"]);
        t.Git("yoneticipaneli/admindefault.aspx");
        Assert.Equal("/yoneticigirisi.aspx", t.Yol);
    }
}
