/*
 * Tarayici posts the site's WebForms pages as a browser would, over one HttpClient whose cookie
 * container holds the session. Each request leaves the final address and body in Adres and Sayfa
 * for the next call to read. Gonder rebuilds the form from Sayfa, so it needs a prior Git or
 * Gonder. Yardim makes unique names, runs SQL and builds small PNG and BMP files.
 */
using System.Buffers.Binary;
using System.Diagnostics;
using System.IO.Compression;
using System.Net;
using System.Net.Http.Headers;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// A browser for the tests: keeps cookies, follows redirects and posts a page's form
// with its fields (hidden state, text, selected options, checked boxes, file inputs).
sealed class Tarayici
{
    /// <summary>
    /// Given to the handler, so every response's cookies are kept and sent again; tests also read
    /// and add cookies here.
    /// </summary>
    public readonly CookieContainer Cerezler = new();
    readonly HttpClient http;
    public string Sayfa = "";
    public Uri Adres;

    public Tarayici()
    {
        http = new HttpClient(new HttpClientHandler { CookieContainer = Cerezler }) { BaseAddress = new Uri("http://127.0.0.1:8080/") };
    }

    public static Tarayici Giris(string kadi = "admin", string sifre = "admin", bool hatirla = false)
    {
        var t = new Tarayici();
        // The login page is loaded first so its hidden form fields are posted back with the
        // credentials.
        t.Git("yoneticigirisi.aspx");
        var alanlar = new Dictionary<string, string> { ["kadi"] = kadi, ["sifre"] = sifre, ["Button1"] = "Giriş" };
        if (hatirla) alanlar["ckbHatirla"] = "on";
        t.Gonder(alanlar);
        return t;
    }

    public string Git(string yol) => Oku(http.GetAsync(yol).Result);

    public string Yol => Adres.AbsolutePath;

    // Posts the page's form; `degerler` overrides fields, `dosyalar` fills file inputs.
    public string Gonder(Dictionary<string, string> degerler, params (string ad, string dosya, byte[] veri)[] dosyalar)
    {
        var alanlar = new Dictionary<string, string>();
        // Submit buttons are skipped so only the button named in degerler is posted and the page
        // sees that one click; unchecked boxes are not sent, as in a browser.
        foreach (Match m in Regex.Matches(Sayfa, "<input ([^>]*)>"))
        {
            // Returns the attribute's double-quoted value, HTML-decoded, or null when the
            // attribute is absent.
            string Oz(string ad) { var o = Regex.Match(m.Groups[1].Value, ad + "=\"([^\"]*)\""); return o.Success ? WebUtility.HtmlDecode(o.Groups[1].Value) : null; }
            var tur = Oz("type");
            if (Oz("name") == null || tur is "submit" or "file" || (tur == "checkbox" && Oz("checked") == null)) continue;
            alanlar[Oz("name")] = Oz("value") ?? (tur == "checkbox" ? "on" : "");
        }
        // Leading line breaks after the opening tag are dropped, matching what a browser posts.
        foreach (Match m in Regex.Matches(Sayfa, "<textarea [^>]*name=\"([^\"]*)\"[^>]*>(.*?)</textarea>", RegexOptions.Singleline))
            alanlar[m.Groups[1].Value] = WebUtility.HtmlDecode(m.Groups[2].Value.TrimStart('\r', '\n'));
        foreach (Match m in Regex.Matches(Sayfa, "<select [^>]*name=\"([^\"]*)\"[^>]*>(.*?)</select>", RegexOptions.Singleline))
        {
            // The selected option wins; with none selected the first option is sent, as a browser
            // would.
            var secenek = Regex.Match(m.Groups[2].Value, "<option selected=\"selected\" value=\"([^\"]*)\"");
            if (!secenek.Success) secenek = Regex.Match(m.Groups[2].Value, "<option value=\"([^\"]*)\"");
            if (secenek.Success) alanlar[m.Groups[1].Value] = WebUtility.HtmlDecode(secenek.Groups[1].Value);
        }
        foreach (var d in degerler) alanlar[d.Key] = d.Value;

        var form = new MultipartFormDataContent();
        foreach (var a in alanlar) form.Add(new ByteArrayContent(Encoding.UTF8.GetBytes(a.Value)), a.Key);
        foreach (Match m in Regex.Matches(Sayfa, "<input type=\"file\" name=\"([^\"]*)\""))
        {
            var secilen = dosyalar.Where(d => d.ad == m.Groups[1].Value).ToList();
            // An empty file input still sends an empty part with no file name, as browsers do.
            if (secilen.Count == 0) secilen.Add((m.Groups[1].Value, "", Array.Empty<byte>()));
            foreach (var d in secilen)
            {
                var icerik = new ByteArrayContent(d.veri);
                icerik.Headers.ContentDisposition = new ContentDispositionHeaderValue("form-data") { Name = "\"" + d.ad + "\"", FileName = "\"" + d.dosya + "\"" };
                // The content type comes from the extension: "a.png" gives image/png and "c.bmp"
                // gives image/bmp.
                icerik.Headers.ContentType = new MediaTypeHeaderValue(d.dosya == "" ? "application/octet-stream" : "image/" + Path.GetExtension(d.dosya).TrimStart('.'));
                form.Add(icerik);
            }
        }
        var eylem = WebUtility.HtmlDecode(Regex.Match(Sayfa, "<form [^>]*action=\"([^\"]*)\"").Groups[1].Value);
        return Oku(http.PostAsync(new Uri(Adres, eylem), form).Result);
    }

    // Follows the page's link whose address starts with `adres`.
    public string Tikla(string adres)
    {
        // The prefix is HTML-encoded because links hold &amp;, so "kapaksil.aspx?urunNo=5&"
        // matches "kapaksil.aspx?urunNo=5&amp;urunNo2=x", which is decoded before the request.
        var m = Regex.Match(Sayfa, "href='(" + Regex.Escape(WebUtility.HtmlEncode(adres)) + "[^']*)'");
        Assert.True(m.Success, adres + " is not on " + Yol);
        return Git(new Uri(Adres, WebUtility.HtmlDecode(m.Groups[1].Value)).ToString());
    }

    // An AutoPostBack control's change, as the page's __doPostBack sends it.
    public string Sec(string ad, string deger) =>
        Gonder(new() { [ad] = deger, ["__EVENTTARGET"] = ad, ["__EVENTARGUMENT"] = "" });

    string Oku(HttpResponseMessage yanit)
    {
        // Address and body are stored before the check so the failure message can show them; a
        // non-success status throws TrueException, which some tests expect.
        Adres = yanit.RequestMessage.RequestUri;
        Sayfa = yanit.Content.ReadAsStringAsync().Result;
        Assert.True(yanit.IsSuccessStatusCode, Yol + ": " + (int)yanit.StatusCode + "\n" + Sayfa);
        return Sayfa;
    }
}

static class Yardim
{
    /// <summary>
    /// Four levels above the test binary folder, then src, where the site's picture folders are.
    /// </summary>
    public static readonly string Kok = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../../src"));

    /// <summary>
    /// Prefix plus eight hex characters of a new Guid, so "m" gives a nine-character name that is
    /// fresh on each run.
    /// </summary>
    public static string Yeni(string on) => on + Guid.NewGuid().ToString("N")[..8];

    // Runs SQL on the site's database as root, through the mysql client; returns the first value of the first row.
    public static string Vt(string sql) => VtSatir(sql).Split('\t')[0];

    // The first row, its values joined by tabs.
    public static string VtSatir(string sql)
    {
        var p = Process.Start(new ProcessStartInfo("mysql", new[] { "-uroot", "-N", "-B", "adminpanel", "-e", sql }) { RedirectStandardOutput = true, RedirectStandardError = true });
        var cikti = p.StandardOutput.ReadToEnd();
        p.WaitForExit();
        Assert.True(p.ExitCode == 0, p.StandardError.ReadToEnd());
        // Only the first line is returned; a query with no rows gives an empty string.
        return cikti.Split('\n')[0];
    }

    // A menu row of category `kid`; returns its menuid.
    public static string Menu(int kid)
    {
        var mad = Yeni("m");
        Vt($"insert into menu (kid, menuad, mad, yol, engmad) values ({kid}, 'Projeler', '{mad}', 'varsayilan.png', 'eng{mad}')");
        return Vt($"select menuid from menu where mad='{mad}'");
    }

    // A plain grey PNG of the given size.
    public static byte[] Png(int genislik, int yukseklik)
    {
        var ham = new MemoryStream();
        // Each row is filter byte 0 followed by three bytes of 128 per pixel, so width 20 gives 61
        // bytes a row.
        using (var z = new ZLibStream(ham, CompressionLevel.Fastest, true))
            for (int y = 0; y < yukseklik; y++) { z.WriteByte(0); z.Write(Enumerable.Repeat((byte)128, genislik * 3).ToArray()); }
        var png = new MemoryStream();
        png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
        void Parca(string tur, byte[] veri)
        {
            var tv = Encoding.ASCII.GetBytes(tur).Concat(veri).ToArray();
            uint crc = 0xFFFFFFFF;
            // The chunk CRC runs over type and data, is computed bit by bit, and is inverted when
            // written.
            foreach (var b in tv) { crc ^= b; for (int k = 0; k < 8; k++) crc = (crc >> 1) ^ (0xEDB88320 & (uint)-(int)(crc & 1)); }
            var sayi = new byte[4];
            BinaryPrimitives.WriteInt32BigEndian(sayi, veri.Length); png.Write(sayi);
            png.Write(tv);
            BinaryPrimitives.WriteUInt32BigEndian(sayi, ~crc); png.Write(sayi);
        }
        var ihdr = new byte[13];
        BinaryPrimitives.WriteInt32BigEndian(ihdr, genislik);
        BinaryPrimitives.WriteInt32BigEndian(ihdr.AsSpan(4), yukseklik);
        // Bit depth 8 and colour type 2 (RGB), matching the three bytes per pixel written above.
        ihdr[8] = 8; ihdr[9] = 2;
        Parca("IHDR", ihdr);
        Parca("IDAT", ham.ToArray());
        Parca("IEND", Array.Empty<byte>());
        return png.ToArray();
    }

    // A black 24-bit BMP of the given size.
    public static byte[] Bmp(int genislik, int yukseklik)
    {
        // 54 header bytes plus rows padded to four bytes: width 20 gives 60 bytes a row, and width
        // 2 gives 6 bytes padded to 8.
        var b = new byte[54 + (genislik * 3 + 3) / 4 * 4 * yukseklik];
        b[0] = (byte)'B'; b[1] = (byte)'M'; b[26] = 1; b[28] = 24;
        // Writes the file size, pixel data offset 54, header size 40, width and height; the pixel
        // bytes stay zero, hence black.
        foreach (var (yer, deger) in new[] { (2, b.Length), (10, 54), (14, 40), (18, genislik), (22, yukseklik) })
            BinaryPrimitives.WriteInt32LittleEndian(b.AsSpan(yer), deger);
        return b;
    }

    // The width of a PNG file that the site stored.
    public static int Genislik(string dosya) => BinaryPrimitives.ReadInt32BigEndian(File.ReadAllBytes(dosya).AsSpan(16));
}
