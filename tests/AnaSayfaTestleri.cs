/*
 * Seeds covers of categories 1, 4 and 2 and three slides, then checks what the site's home page
 * shows of each.
 */
using System.Text.RegularExpressions;
using Xunit;

public class AnaSayfaTestleri
{
    [Fact]
    public void AnaSayfaMenuKapaklariniEtkinSlaytlariVeHakkimizdaKapaklariniGosterir()
    {
        var menu = Yardim.Yeni("m");
        var hakkimizda = Yardim.Yeni("h");
        var baska = Yardim.Yeni("b");
        Yardim.Vt($"insert into proje (katid, ad, resyol, sira) values (1, '{menu}', 'varsayilan.png', 1), (4, '{hakkimizda}', 'varsayilan.png', 1), (2, '{baska}', 'varsayilan.png', 1)");
        var s = Yardim.Yeni("s");
        Yardim.Vt($"insert into slider (resyol, durum, sira) values ('{s}2.png', 1, 2), ('{s}0.png', 0, 0), ('{s}1.png', 1, 1)");

        var sayfa = new Tarayici().Git("");
        Assert.Equal(3, Regex.Matches(sayfa, menu).Count);
        // The category 4 cover appears only after the element with id hakkimizda.
        Assert.Contains(hakkimizda, sayfa[sayfa.IndexOf("id=\"hakkimizda\"")..]);
        Assert.DoesNotContain(hakkimizda, sayfa[..sayfa.IndexOf("id=\"hakkimizda\"")]);
        Assert.DoesNotContain(baska, sayfa);
        // Only slides with durum 1 are shown, ordered by sira, so the one with durum 0 is missing.
        Assert.Equal(new[] { s + "1.png", s + "2.png" }, Regex.Matches(sayfa, "projefoto/(" + s + "\\d.png)").Select(m => m.Groups[1].Value));
    }
}
