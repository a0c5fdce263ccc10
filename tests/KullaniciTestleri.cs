/*
 * Walks a panel user through adding, listing, editing, logging in with the old and new
 * credentials, and deleting.
 */
using System.Text.RegularExpressions;
using Xunit;

public class KullaniciTestleri
{
    [Fact]
    public void KullaniciEklenirListelenirDuzenlenirSilinir()
    {
        var t = Tarayici.Giris();
        t.Git("yoneticipaneli/kullanicimodul.aspx");
        t.Gonder(new() { ["Button3"] = "Yeni Kullanıcı" });
        Assert.Equal("/yoneticipaneli/kullaniciekle.aspx", t.Yol);
        var ad = Yardim.Yeni("k");
        t.Gonder(new() { ["TextBox1"] = ad, ["TextBox2"] = "s1", ["Button3"] = "Kaydet" });
        Assert.Contains("Yeni Kullanıcı Eklendi.", t.Sayfa);

        t.Gonder(new() { ["Button2"] = "Geri" });
        // The user's id is read from the edit link that follows the name in the list.
        var no = Regex.Match(t.Sayfa, ad + "</td>\\s*<td><a href='kullaniciduzenle.aspx\\?urunNo=(\\d+)'").Groups[1].Value;
        Assert.NotEqual("", no);

        t.Git("yoneticipaneli/kullaniciduzenle.aspx?urunNo=" + no);
        Assert.Contains("value=\"" + ad + "\"", t.Sayfa);
        var yeniAd = Yardim.Yeni("y");
        t.Gonder(new() { ["TextBox1"] = yeniAd, ["TextBox2"] = "s2", ["Button3"] = "Kaydet" });
        Assert.Equal("/yoneticipaneli/kullanicimodul.aspx", t.Yol);
        Assert.Contains(yeniAd, t.Sayfa);
        Assert.Equal("/yoneticipaneli/admindefault.aspx", Tarayici.Giris(yeniAd, "s2").Yol);
        // The old name and password no longer log in.
        Assert.Equal("/yoneticigirisi.aspx", Tarayici.Giris(ad, "s1").Yol);

        // The trailing & keeps an id like 1 from matching the link of 12.
        t.Tikla($"kullanicisil.aspx?urunNo={no}&");
        Assert.Contains("<script>AdreseGit('kullanicimodul.aspx');</script>", t.Sayfa);
        // The delete page answers with a script call and also defines the function it calls.
        Assert.Contains("function AdreseGit(adres)", t.Sayfa);
        t.Git("yoneticipaneli/kullanicimodul.aspx");
        Assert.DoesNotContain(yeniAd, t.Sayfa);
    }
}
