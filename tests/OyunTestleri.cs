/*
 * Drives the game end to end through Program.Satir, with the same typed lines the console start
 * reads: button messages, key presses and waits. The tests then check objects found by name,
 * PlayerPrefs values and the active scene's name. Every wait is counted in the stub's fixed 0.02 s
 * frames, so the timings and distances the tests assert rest on that step. The ad test swaps
 * Console output for a StringWriter to read what the Admob stub prints.
 */
using System;
using System.IO;
using admob;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The engine stand-in is shared state: one class, so the tests run one at a time, each from a fresh start.
public class OyunTestleri
{
    /// <summary>
    /// xUnit makes a new instance for each test, so each test starts with no saved values and a
    /// freshly loaded menu.
    /// </summary>
    public OyunTestleri()
    {
        PlayerPrefs.DeleteAll();
        Basla();
    }

    static void Basla()
    {
        Program.Kur();
        // Two frames: the first runs the menu's Start and its first Update, and the second runs
        // one more Update.
        S("bekle 0.04");
    }

    static void S(params string[] satirlar) { foreach (var s in satirlar) Program.Satir(s); }
    /// <summary>
    /// N finds only active objects, so N(...) == null in the tests means the object is gone or
    /// inactive, and the helpers below throw in that case.
    /// </summary>
    static GameObject N(string isim) => GameObject.Find(isim);
    static string Yazi(string isim) => N(isim).GetComponent<Text>().text;
    static bool Caliyor(string isim) => N(isim).GetComponent<AudioSource>().isPlaying;
    static Vector3 Yer(string isim) => N(isim).transform.position;
    static string Renk(string isim) => N(isim).GetComponent<MeshRenderer>().material.name;
    static int Can => PlayerPrefs.GetInt("can");
    static string Sahne => SceneManager.GetActiveScene().name;

    [Fact]
    public void Menu_en_iyi_bolumu_gosterir_canlari_kurar_ve_bolum_1i_yukler()
    {
        PlayerPrefs.SetInt("Bolum tutucu", 2);
        PlayerPrefs.SetInt("can", 0);
        // The values are saved before Basla, so the menu reads them when it starts.
        Basla();
        Assert.Equal(("2", 3), (Yazi("Best"), Can));
        S("Menu Yukle");
        Assert.Equal("1", Sahne);
    }

    [Fact]
    public void Ses_simgeleri_ayari_ve_muzigi_acar_kapatir_tik_calar()
    {
        Assert.True(Caliyor("GirisMuzigi"));
        S("Menu Ses", "bekle 0.02");
        Assert.True(N("SesVar") == null && N("SesYok") != null && PlayerPrefs.GetInt("Ses") == 0);
        Assert.False(Caliyor("GirisMuzigi"));
        Assert.True(Caliyor("Tik"));
        Basla();
        Assert.True(N("SesVar") == null && !Caliyor("GirisMuzigi"));
        S("Menu Ses", "bekle 0.02");
        Assert.True(N("SesVar") != null && PlayerPrefs.GetInt("Ses") == 1 && Caliyor("GirisMuzigi"));
    }

    [Fact]
    public void Y_kayitli_ayarlari_menude_ve_bolumde_siler()
    {
        PlayerPrefs.SetInt("Bolum tutucu", 2);
        S("tus Y");
        Assert.Equal((0, 0), (PlayerPrefs.GetInt("Bolum tutucu"), Can));
        Basla();
        S("Menu Yukle", "bekle 0.1", "tus Y");
        Assert.Equal(0, Can);
    }

    [Fact]
    public void Bolum_basi_geri_sayar_en_iyiyi_tutar_muzigi_sesle_calar()
    {
        S("Menu Yukle", "bekle 0.5");
        Assert.Equal(("2", 1), (Yazi("GeriSayim"), PlayerPrefs.GetInt("Bolum tutucu")));
        Assert.True(Caliyor("Oyunmuz"));
        S("bekle 1");
        Assert.Equal("1", Yazi("GeriSayim"));

        Basla();
        PlayerPrefs.SetInt("Bolum tutucu", 2);
        // Sound is switched off before the level loads, and the saved best of 2 must not drop back
        // to 1.
        S("Menu Ses", "Menu Yukle", "bekle 0.1");
        Assert.Equal(2, PlayerPrefs.GetInt("Bolum tutucu"));
        Assert.False(Caliyor("Oyunmuz"));
    }

    [Fact]
    public void Giris_kamerasi_karaktere_ucar_sonra_onu_izler()
    {
        S("Menu Yukle", "bekle 3.5");
        var kamera = Yer("BolumGiris");
        Assert.True(kamera.x < 6 && kamera.y < 20 && kamera.z < 6);
        S("bekle 2.5");
        Assert.True(N("Karakter").GetComponent<Hareket_Kodu>().Izin);
        Assert.Null(N("GeriSayim"));
        S("Karakter Dikey_Eks 1", "bekle 0.2", "Karakter DikeySifirla", "bekle 0.04");
        Assert.Equal(Yer("Karakter") + new Vector3(0, 14, 0), Yer("BolumGiris"));
    }

    [Fact]
    public void Yol_geri_sayimda_kirmizi_sonra_sari()
    {
        S("Menu Yukle", "bekle 1");
        Assert.Equal(("Kirmizi", "Sari"), (Renk("Zemin01"), Renk("Zemin11")));
        S("bekle 2");
        Assert.Equal("Sari", Renk("Zemin01"));
    }

    [Fact]
    public void Karakter_giristen_once_durur_dugmeyle_yurur_sifirlayinca_durur()
    {
        S("Menu Yukle", "Karakter Dikey_Eks 1", "bekle 0.2");
        Assert.Equal(0f, Yer("Karakter").z);
        // Each message line runs a frame of its own, so Dikey_Eks plus "bekle 0.18" makes 10
        // frames of 0.02 s at 5 units a second, which is 1 unit; the backward step is 5 frames,
        // half a unit.
        S("Karakter DikeySifirla", "bekle 5.8", "Karakter Dikey_Eks 1", "bekle 0.18");
        Assert.Equal(1f, Yer("Karakter").z, 3);
        S("Karakter Dikey_Eks -1", "bekle 0.08", "Karakter DikeySifirla", "bekle 0.2");
        Assert.Equal(0.5f, Yer("Karakter").z, 3);
        Assert.Equal(3, Can);
    }

    [Fact]
    public void Yanlis_zemin_can_alir_bolumu_yeniler_kalp_siler_can_bitince_menu()
    {
        // Six seconds end the intro; one step along x lands on tile 10, which is not on the first
        // path.
        S("Menu Yukle", "bekle 6", "Karakter Yatay_Eks 1", "bekle 0.2");
        Assert.Equal((2, "1", 0f), (Can, Sahne, Yer("Karakter").x));
        Assert.True(N("Kalp3") == null && N("Kalp2") != null);
        // With one life left, the next wrong tile must send the game back to the menu.
        PlayerPrefs.SetInt("can", 1);
        S("bekle 6");
        Assert.True(N("Kalp2") == null && N("Kalp1") != null);
        S("Karakter Yatay_Eks 1", "bekle 0.2");
        Assert.Equal("Menu", Sahne);
    }

    [Fact]
    public void Bitis_sonraki_bolumu_yukler()
    {
        // The 0.6 s wait plus the message frame makes 31 frames, about 3 units forward, onto the
        // finish just past the floor.
        S("Menu Yukle", "bekle 6", "Karakter Dikey_Eks 1", "bekle 0.6");
        Assert.Equal(("2", 3), (Sahne, Can));
    }

    [Fact]
    public void Reklamlar_admobu_baslatir_banner_ve_hazir_gecis_reklami_gosterir()
    {
        var yazilan = new StringWriter();
        Console.SetOut(yazilan);
        // The Admob stub is one static instance shared by all tests, so its ready flag is cleared
        // first; the assertion below then shows that starting the menu loaded an ad.
        Admob.Instance().showInterstitial();
        Basla();
        Assert.Contains("AdMob: baslatildi", yazilan.ToString());
        Assert.True(Admob.Instance().isInterstitialReady());
        S("Reklam BannerGoster", "Reklam Show_Video");
        Assert.Contains("banner SmartBanner TOP_CENTER", yazilan.ToString());
        Assert.Contains("gecis reklami gosterildi", yazilan.ToString());
        Assert.True(Admob.Instance().isInterstitialReady());
        // Using up the ad leaves none ready, so the next Show_Video must show nothing.
        Admob.Instance().showInterstitial();
        yazilan.GetStringBuilder().Clear();
        S("Reklam Show_Video", "Reklam Remove_Banner");
        Assert.DoesNotContain("gecis", yazilan.ToString());
        Assert.Contains("bannerlar kaldirildi", yazilan.ToString());
    }
}
