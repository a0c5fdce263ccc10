/*
 * Tests covers through the panel: adding one with and one without a picture and finding both under
 * their menu, then deleting a cover together with its detail pictures, text row and files.
 */
using Xunit;

public class KapakTestleri
{
    [Fact]
    public void KapakResimliVeResimsizEklenirMenusundeListelenir()
    {
        var menu = Yardim.Menu(1);
        var t = Tarayici.Giris();
        t.Git("yoneticipaneli/kapakresimmodul.aspx");
        t.Gonder(new() { ["Button3"] = "Yeni Kapak Ekle" });
        Assert.Equal("/yoneticipaneli/yenikapakekle.aspx", t.Yol);
        // DropDownList1 is left on its first option, which the page treats as no menu chosen.
        t.Gonder(new() { ["TextBox1"] = "hic", ["Button3"] = "Kaydet" });
        Assert.Contains("alert('Menü Seçiniz.')", t.Sayfa);

        var ad1 = Yardim.Yeni("k");
        // TextBox1 is the name, TextBox2 the English name and TextBox3 the order, as the
        // assertions below show.
        t.Gonder(new() { ["DropDownList1"] = menu, ["TextBox1"] = ad1, ["TextBox2"] = "Cover", ["TextBox3"] = "3", ["Button3"] = "Kaydet" },
            ("FileUpload1", "kapak.png", Yardim.Png(1500, 50)));
        Assert.Equal("/yoneticipaneli/kapakresimmodul.aspx", t.Yol);
        t.Git("yoneticipaneli/yenikapakekle.aspx");
        var ad2 = Yardim.Yeni("k");
        t.Gonder(new() { ["DropDownList1"] = menu, ["TextBox1"] = ad2, ["Button3"] = "Kaydet" });

        var mad = Yardim.Vt($"select mad from menu where menuid={menu}");
        // katid, katisim and engmad are copied from the menu row made by Yardim.Menu, whose engmad
        // is "eng" followed by mad.
        Assert.Equal($"1\t{mad}\tCover\teng{mad}\t3", Yardim.VtSatir($"select katid, katisim, engad, engmad, sira from proje where ad='{ad1}'"));
        var yol = Yardim.Vt($"select resyol from proje where ad='{ad1}'");
        // The 1500-wide upload is stored 1366 wide.
        Assert.Equal(1366, Yardim.Genislik(Path.Combine(Yardim.Kok, "projefoto", yol)));

        t.Sec("DropDownList1", menu);
        Assert.Contains(ad1, t.Sayfa);
        Assert.Contains("src='../projefoto/" + yol + "'", t.Sayfa);
        // The cover saved without a file shows the shared varsayilan.png.
        Assert.Contains("src='../projefoto/varsayilan.png' width=\"100\" alt=\"\" /></td><td>" + ad2, t.Sayfa);
    }

    [Fact]
    public void KapakDetayResimleriBilgisiVeFotografiylaSilinir()
    {
        var menu = Yardim.Menu(2);
        var kapak = Yardim.Yeni("kapak") + ".png";
        File.WriteAllBytes(Path.Combine(Yardim.Kok, "projefoto", kapak), Yardim.Png(4, 4));
        Yardim.Vt($"insert into proje (katid, ad, resyol, menuid) values (2, 'silinecek', '{kapak}', {menu})");
        var id = Yardim.Vt($"select id from proje where resyol='{kapak}'");
        var detaylar = new[] { Yardim.Yeni("d") + ".png", Yardim.Yeni("d") + ".png" };
        foreach (var d in detaylar)
        {
            File.WriteAllBytes(Path.Combine(Yardim.Kok, "projeresim", d), Yardim.Png(4, 4));
            Yardim.Vt($"insert into projeresim (id, resyol, menuid) values ({id}, '{d}', {menu})");
        }
        Yardim.Vt($"insert into projebilgi (id, bilgi, menuid) values ({id}, 'metin', {menu})");

        var t = Tarayici.Giris();
        t.Git("yoneticipaneli/kapakresimmodul.aspx");
        t.Sec("DropDownList1", menu);
        // The trailing & stops a prefix match on a longer id: for id 12 it cannot pick the link of
        // cover 123.
        t.Tikla($"kapaksil.aspx?urunNo={id}&");
        Assert.Equal("/yoneticipaneli/kapakresimmodul.aspx", t.Yol);
        // The cover, its projeresim rows and its projebilgi row are all gone.
        Assert.Equal("0\t0\t0", Yardim.VtSatir($"select (select count(*) from proje where id={id}), (select count(*) from projeresim where id={id}), (select count(*) from projebilgi where id={id})"));
        Assert.False(File.Exists(Path.Combine(Yardim.Kok, "projefoto", kapak)));
        foreach (var d in detaylar) Assert.False(File.Exists(Path.Combine(Yardim.Kok, "projeresim", d)));
    }
}
