// The start: does what Unity's editor scenes and player do. It fills the scenes, runs frames,
// turns each typed line into a UI button event, a wait or a key press, and prints a plain view.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    // Each level's path on its 3 by 3 floor, tile by tile ("xz"); the last, past the floor, is the finish.
    static readonly string[] Yollar = { "00 01 02 03", "00 01 11 21 31" };

    /// <summary>
    /// Kur runs one frame before any input is read, and after each input line Goster prints the
    /// state that line left behind.
    /// </summary>
    public static void Main()
    {
        Kur();
        for (string satir; (satir = Console.ReadLine()) != null; Goster()) Satir(satir);
    }

    public static void Kur()
    {
        Motor.Sahneler.Clear();
        Motor.Sahneler.Add(("Menu", Menu));
        // Level scenes are named by their index at the moment they are added, so the first path
        // becomes scene "1" and the second "2"; each lambda keeps its own path because foreach
        // gives a fresh variable on each pass.
        foreach (var yol in Yollar) Motor.Sahneler.Add((Motor.Sahneler.Count.ToString(), () => Bolum(yol)));
        // LoadScene only records the request, so the Kare below fills the menu at the end of its
        // frame, and the menu's Start waits for the next frame.
        SceneManager.LoadScene(0);
        Motor.Kare();
    }

    public static void Satir(string satir)
    {
        var s = satir.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (s.Length < 2) return;
        if (s[0] == "bekle")
        {
            // Seconds become frames of the fixed 0.02 s step, rounded, so "bekle 0.5" runs 25
            // frames.
            for (int i = (int)Math.Round(float.Parse(s[1], CultureInfo.InvariantCulture) / Time.deltaTime); i > 0; i--) Motor.Kare();
            return;
        }
        // The key counts as pressed only during the single frame run below, because Kare clears it
        // at the end of that frame.
        if (s[0] == "tus") Motor.Tus = Enum.Parse<KeyCode>(s[1]);
        else GameObject.Find(s[0])?.SendMessage(s[1], s.Length > 2 ? int.Parse(s[2]) : null);
        Motor.Kare();
    }

    public static void Goster()
    {
        Console.WriteLine("sahne " + SceneManager.GetActiveScene().name);
        foreach (var o in Motor.Nesneler.Where(o => o.activeSelf))
            Console.WriteLine($"  {o.name} {o.transform.position} {o.GetComponent<MeshRenderer>()?.material.name}{o.GetComponent<Text>()?.text}"
                + (o.GetComponent<AudioSource>()?.isPlaying == true ? " caliyor" : ""));
    }

    static T Nesne<T>(string isim, float x = 0, float y = 0, float z = 0) where T : Component, new()
    {
        var o = new GameObject(isim);
        o.transform.position = new Vector3(x, y, z);
        return o.AddComponent<T>();
    }

    static void Menu()
    {
        var can = Nesne<Can>("Menu");
        can.var = new GameObject("SesVar");
        can.yok = new GameObject("SesYok");
        can.Best = Nesne<Text>("Best");
        can.tik = Nesne<AudioSource>("Tik");
        can.girismuz = Nesne<AudioSource>("GirisMuzigi");
        // Both ad components sit on one object, so a message sent to "Reklam" reaches each of
        // them.
        Nesne<Ad_Manager>("Reklam").gameObject.AddComponent<Reklam_Yonetimi>();
    }

    static void Bolum(string yol)
    {
        Material sari = new Material { name = "Sari" }, kirmizi = new Material { name = "Kirmizi" };
        for (int x = 0; x < 3; x++)
            for (int z = 0; z < 3; z++)
            {
                var zemin = Nesne<MeshRenderer>($"Zemin{x}{z}", x, 0, z);
                zemin.material = sari;
                zemin.gameObject.AddComponent<BoxCollider>();
                var renk = zemin.gameObject.AddComponent<Renk_Degis>();
                renk.Sari = sari;
                renk.Kirmizi = kirmizi;
                // A tile is marked as path when its "xz" pair appears in the path text: Zemin01 is
                // on the first path, and Zemin11 is not.
                renk.KirmiziYolGoster = yol.Contains($"{x}{z}");
                zemin.gameObject.AddComponent<Temas_Kontrol>();
            }
        // The finish takes the last pair of digits, so for "00 01 02 03" it stands at x 0, z 3,
        // just past the floor.
        var bitis = Nesne<BitisScript>("Bitis", yol[^2] - '0', 0, yol[^1] - '0');
        bitis.gameObject.AddComponent<BoxCollider>();
        // The character starts one unit above the first tile; the stub's physics ignore height, so
        // it still touches the tile below.
        var karakter = Nesne<Rigidbody>("Karakter", yol[0] - '0', 1, yol[1] - '0').gameObject.AddComponent<Hareket_Kodu>();
        karakter.Hiz = 5; // units a second
        var kamera = Nesne<Kamere_Takip>("BolumGiris", 6, 20, 6);
        kamera.Karakter = karakter.transform;
        kamera.B = 15;
        var zaman = Nesne<ZamanGerisayim>("zamanev");
        zaman.Zaman = 3;
        zaman.KameraHareketZamani = 6;
        zaman.KactanKucukse = 3;
        zaman.GeriSayim = Nesne<Text>("GeriSayim");
        zaman.Zamanobjesi = zaman.GeriSayim.gameObject;
        zaman.Oyunmuz = Nesne<AudioSource>("Oyunmuz");
        foreach (var (isim, yoket) in new[] { ("Kalp1", 0), ("Kalp2", 2), ("Kalp3", 1) })
            Nesne<Candir>(isim).yoket = yoket;
    }
}
