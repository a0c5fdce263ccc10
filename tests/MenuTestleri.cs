/*
 * Tests menus through menumodul and its edit and delete pages: a category must be chosen, pictures
 * are optional and wide ones shrink, editing changes category, text and photo, and a menu that
 * still has a cover stays.
 */
using System.Text.RegularExpressions;
using Xunit;

public class MenuTestleri
{
    /// <summary>
    /// Menu photos live under src/projefoto, next to the covers.
    /// </summary>
    static string Foto(string ad) => Path.Combine(Yardim.Kok, "projefoto", ad);

    /// <summary>
    /// Returns a logged-in browser on menumodul with the category chosen, which posts back; the
    /// list value is the category name itself.
    /// </summary>
    static Tarayici Kategori(string kategori)
    {
        var t = Tarayici.Giris();
        t.Git("yoneticipaneli/menumodul.aspx");
        t.Sec("DropDownList1", kategori);
        return t;
    }

    [Fact]
    public void MenuKategoriSecilmedenKaydedilmez()
    {
        var t = Tarayici.Giris();
        t.Git("yoneticipaneli/menumodul.aspx");
        var ad = Yardim.Yeni("m");
        t.Gonder(new() { ["TextBox1"] = ad, ["Button3"] = "Kaydet" });
        Assert.Contains("alert('Kategori Seçiniz.')", t.Sayfa);
        // The refused save writes no row.
        Assert.Equal("0", Yardim.Vt($"select count(*) from menu where mad='{ad}'"));
    }

    [Fact]
    public void MenuResimsizVeBuyukResimleEklenirKategorideListelenir()
    {
        var t = Kategori("Hizmetler");
        var ad1 = Yardim.Yeni("m");
        t.Gonder(new() { ["TextBox1"] = ad1, ["TextBox2"] = "1", ["Button3"] = "Kaydet" });
        var ad2 = Yardim.Yeni("m");
        t.Gonder(new() { ["TextBox1"] = ad2, ["TextBox2"] = "2", ["TextBox3"] = "Services", ["Button3"] = "Kaydet" }, ("FileUpload1", "buyuk.png", Yardim.Png(2000, 100)));

        // The category Hizmetler is stored as kid 2, with its name in menuad.
        Assert.Equal("2\tHizmetler\tvarsayilan.png", Yardim.VtSatir($"select kid, menuad, yol from menu where mad='{ad1}'"));
        var yol = Yardim.Vt($"select yol from menu where mad='{ad2}'");
        // The 2000-wide upload is stored 1366 wide.
        Assert.Equal(1366, Yardim.Genislik(Foto(yol)));

        t = Kategori("Hizmetler");
        Assert.Contains(ad1, t.Sayfa);
        Assert.Contains("src='../projefoto/" + yol + "'", t.Sayfa);
        // A menu is listed only under its own category.
        Assert.DoesNotContain(ad1, Kategori("Projeler").Sayfa);
    }

    [Fact]
    public void MenuDuzenlenirResmiDegisir()
    {
        var t = Kategori("Ürünler");
        var ad = Yardim.Yeni("m");
        t.Gonder(new() { ["TextBox1"] = ad, ["Button3"] = "Kaydet" }, ("FileUpload1", "a.png", Yardim.Png(40, 20)));
        var no = Yardim.Vt($"select menuid from menu where mad='{ad}'");
        var eski = Yardim.Vt($"select yol from menu where menuid={no}");

        t.Git("yoneticipaneli/menuduzenle.aspx?urunNo2=" + no);
        // The edit page is filled in with the saved name.
        Assert.Contains("value=\"" + ad + "\"", t.Sayfa);
        // A file that is not an image fails the save (an error page) and keeps the old photo.
        Assert.Throws<Xunit.Sdk.TrueException>(() => t.Gonder(new() { ["Button3"] = "Kaydet" }, ("FileUpload1", "bozuk.png", "resim değil"u8.ToArray())));
        Assert.Equal(eski, Yardim.Vt($"select yol from menu where menuid={no}"));
        Assert.True(File.Exists(Foto(eski)));

        t.Git("yoneticipaneli/menuduzenle.aspx?urunNo2=" + no);
        // Changing the category posts back before the save, so the page sees the new choice.
        t.Sec("DropDownList1", "Hakkımızda");
        var yeniAd = Yardim.Yeni("d");
        t.Gonder(new() { ["TextBox1"] = yeniAd, ["TextBox6"] = "About", ["Button3"] = "Kaydet" }, ("FileUpload1", "b.png", Yardim.Png(30, 20)));
        Assert.Equal("/yoneticipaneli/menumodul.aspx", t.Yol);

        // Hakkımızda is stored as kid 4; on this page TextBox6 holds engmad.
        Assert.Equal($"4\tHakkımızda\t{yeniAd}\tAbout", Yardim.VtSatir($"select kid, menuad, mad, engmad from menu where menuid={no}"));
        var yeni = Yardim.Vt($"select yol from menu where menuid={no}");
        // Saving a new photo deletes the old file.
        Assert.False(File.Exists(Foto(eski)));
        Assert.Equal(30, Yardim.Genislik(Foto(yeni)));

        t.Git("yoneticipaneli/menuduzenle.aspx?urunNo2=" + no);
        // A BMP upload is accepted; only the stored file's presence is checked.
        t.Gonder(new() { ["Button3"] = "Kaydet" }, ("FileUpload1", "c.bmp", Yardim.Bmp(20, 10)));
        Assert.True(File.Exists(Foto(Yardim.Vt($"select yol from menu where menuid={no}"))));
    }

    [Fact]
    public void MenuSilinirKapagiVarkenSilinmez()
    {
        var t = Kategori("Projeler");
        var ad = Yardim.Yeni("m");
        t.Gonder(new() { ["TextBox1"] = ad, ["Button3"] = "Kaydet" }, ("FileUpload1", "a.png", Yardim.Png(40, 20)));
        var no = Yardim.Vt($"select menuid from menu where mad='{ad}'");
        var yol = Yardim.Vt($"select yol from menu where menuid={no}");

        // A cover that points at the menu blocks its deletion.
        Yardim.Vt($"insert into proje (katid, ad, menuid, resyol) values (1, 'kapak', {no}, 'varsayilan.png')");
        t.Tikla($"menusil.aspx?urunNo={no}&");
        // The refusal is reported through AdreseGit2 instead of AdreseGit, and the menu row stays.
        Assert.Contains("<script>AdreseGit2('menumodul.aspx');</script>", t.Sayfa);
        Assert.Equal("1", Yardim.Vt($"select count(*) from menu where menuid={no}"));

        Yardim.Vt($"delete from proje where menuid={no}");
        // A fresh list page is needed to get a delete link again.
        t = Kategori("Projeler");
        t.Tikla($"menusil.aspx?urunNo={no}&");
        Assert.Contains("<script>AdreseGit('menumodul.aspx');</script>", t.Sayfa);
        Assert.Equal("0", Yardim.Vt($"select count(*) from menu where menuid={no}"));
        // Deleting the menu removes its own photo but keeps the shared varsayilan.png.
        Assert.False(File.Exists(Foto(yol)));
        Assert.True(File.Exists(Foto("varsayilan.png")));
    }

}
