/*
 * Drives detaymodul and the detail picture pages through Tarayici: saving a cover's text,
 * uploading several pictures at once, deleting them two ways, and editing one picture's text and
 * file. Each check reads the database through Yardim and looks for the files under src/projeresim.
 */
using System.Text.RegularExpressions;
using Xunit;

public class DetayTestleri
{
    /// <summary>
    /// Where the site keeps detail pictures.
    /// </summary>
    static string Resim(string ad) => Path.Combine(Yardim.Kok, "projeresim", ad);

    // Logs in, makes a menu with one cover and chooses it in detaymodul; returns the cover's id.
    static string KapakSec(Tarayici t)
    {
        var menu = Yardim.Menu(1);
        Yardim.Vt($"insert into proje (katid, ad, katisim, resyol, menuid, engad) values (1, 'detay', 'Projeler', 'varsayilan.png', {menu}, 'detail')");
        t.Git("yoneticipaneli/detaymodul.aspx");
        t.Sec("DropDownList1", menu);
        // Choosing the menu posts back, so later posts on this page act on this cover.
        return Yardim.Vt($"select id from proje where menuid={menu}");
    }

    [Fact]
    public void KapakMetniKaydedilirGosterilirBosMetinReddedilir()
    {
        var t = Tarayici.Giris();
        var id = KapakSec(t);
        t.Gonder(new() { ["TextBox2"] = "", ["Button4"] = "Bilgiyi Kaydet" });
        Assert.Contains("Metinsel Bilgi Girişi Yapılmalıdır.", t.Sayfa);
        // A second save replaces the first text; the check below expects a single projebilgi row.
        t.Gonder(new() { ["TextBox2"] = "ilk", ["Button4"] = "Bilgiyi Kaydet" });
        t.Gonder(new() { ["TextBox2"] = "Türkçe metin", ["TextBox4"] = "English text", ["Button4"] = "Bilgiyi Kaydet" });
        Assert.Contains("Metinsel Bilgi Kaydedildi.", t.Sayfa);
        // The row's ad and engad come from the proje row seeded in KapakSec.
        Assert.Equal("1\tTürkçe metin\tEnglish text\tdetay\tdetail", Yardim.VtSatir($"select count(*), max(bilgi), max(engbilgi), max(ad), max(engad) from projebilgi where id={id}"));
        Assert.Matches(">\\s*Türkçe metin</textarea>", System.Net.WebUtility.HtmlDecode(t.Sayfa));
    }

    [Fact]
    public void DetayResimleriBirlikteYuklenirListelenirSilinir()
    {
        var t = Tarayici.Giris();
        t.Git("yoneticipaneli/detaymodul.aspx");
        // Posting before a cover is chosen is refused with a message.
        t.Gonder(new() { ["Button3"] = "Resim Ekle" }, ("FileUpload1", "a.png", Yardim.Png(20, 20)));
        Assert.Contains("Kategori Seçimi Yapmadınız.", t.Sayfa);
        var id = KapakSec(t);
        t.Gonder(new() { ["Button3"] = "Resim Ekle" });
        Assert.Contains("Resim Seçmediniz.", t.Sayfa);

        // Both files go under the same field name in one post, and both rows get the one
        // description.
        t.Gonder(new() { ["TextBox1"] = "açıklama", ["Button3"] = "Resim Ekle" },
            ("FileUpload1", "genis.png", Yardim.Png(2500, 60)), ("FileUpload1", "dar.png", Yardim.Png(300, 60)));
        var yollar = Regex.Matches(t.Sayfa, "src='../projeresim/([^']+)'").Select(m => m.Groups[1].Value).ToList();
        Assert.Equal(2, yollar.Count);
        // The 2500-wide picture comes back 1920 wide, while the 300-wide one keeps its width.
        Assert.Equal(new[] { 1920, 300 }, yollar.Select(y => Yardim.Genislik(Resim(y))).OrderDescending());
        Assert.Equal("2\taçıklama", Yardim.VtSatir($"select count(*), max(bilgi) from projeresim where id={id}"));

        // Takes the first delete postback target of the rptUrunler list; its quote may be written
        // as ' or as &#39;.
        var silme = Regex.Match(t.Sayfa, "__doPostBack\\((?:'|&#39;)(rptUrunler[^'&]+)").Groups[1].Value;
        t.Gonder(new() { ["__EVENTTARGET"] = silme, ["__EVENTARGUMENT"] = "" });
        Assert.Equal("1", Yardim.Vt($"select count(*) from projeresim where id={id}"));
        // Deleting a row also removes its file.
        Assert.False(File.Exists(Resim(yollar[0])));

        // detayresimsil answers with a script that sends the browser back to detaymodul.
        t.Tikla("detayresimsil.aspx?urunNo=" + yollar[1]);
        Assert.Contains("<script>AdreseGit('detaymodul.aspx');</script>", t.Sayfa);
        Assert.Equal("0", Yardim.Vt($"select count(*) from projeresim where id={id}"));
        Assert.False(File.Exists(Resim(yollar[1])));
    }

    [Fact]
    public void DetayResmininMetniVeDosyasiDegisir()
    {
        var eski = Yardim.Yeni("e") + ".png";
        File.WriteAllBytes(Resim(eski), Yardim.Png(10, 10));
        // Seeded straight into the table, so the edit page is tested without an upload; sayac is
        // read back as the row's key.
        Yardim.Vt($"insert into projeresim (id, resyol, bilgi) values (0, '{eski}', 'eski')");
        var sayac = Yardim.Vt($"select sayac from projeresim where resyol='{eski}'");

        var t = Tarayici.Giris();
        t.Git("yoneticipaneli/detayresimduzenle.aspx?urunNo=" + sayac);
        Assert.Contains("value=\"eski\"", t.Sayfa);
        // A file that is not an image fails the save (an error page) and keeps the old photo.
        Assert.Throws<Xunit.Sdk.TrueException>(() => t.Gonder(new() { ["Button3"] = "Kaydet" }, ("FileUpload1", "bozuk.png", "resim değil"u8.ToArray())));
        Assert.Equal(eski, Yardim.Vt($"select resyol from projeresim where sayac={sayac}"));
        Assert.True(File.Exists(Resim(eski)));

        t.Git("yoneticipaneli/detayresimduzenle.aspx?urunNo=" + sayac);
        t.Gonder(new() { ["TextBox1"] = "yeni", ["TextBox2"] = "new", ["Button3"] = "Kaydet" }, ("FileUpload1", "y.png", Yardim.Png(30, 10)));
        // A successful save redirects to the list.
        Assert.Equal("/yoneticipaneli/detaymodul.aspx", t.Yol);
        var satir = Yardim.VtSatir($"select resyol, bilgi, engbilgi from projeresim where sayac={sayac}").Split('\t');
        Assert.Equal(new[] { "yeni", "new" }, satir[1..]);
        Assert.False(File.Exists(Resim(eski)));
        Assert.Equal(30, Yardim.Genislik(Resim(satir[0])));

        t.Git("yoneticipaneli/detayresimduzenle.aspx?urunNo=" + sayac);
        // A BMP upload is accepted too; only the stored file's presence is checked, because
        // Genislik reads PNG headers only.
        t.Gonder(new() { ["Button3"] = "Kaydet" }, ("FileUpload1", "c.bmp", Yardim.Bmp(20, 10)));
        Assert.True(File.Exists(Resim(Yardim.Vt($"select resyol from projeresim where sayac={sayac}"))));
    }
}
