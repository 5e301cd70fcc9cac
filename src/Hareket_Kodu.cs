/*
 * Drives the character's Rigidbody from axis values set by input callbacks, applying them only
 * once Izin is true, which ZamanGerisayim sets after the intro.
 */
using UnityEngine;

public class Hareket_Kodu : MonoBehaviour {
    public float Hiz;
    float Yatay;
    float Dikey;
    Rigidbody Rigi;
    public bool Izin;
	// Use this for initialization
	
	void Start () {
        Rigi =GetComponent<Rigidbody>();
	}
	
	// Update is called once per frame
	void Update () {

        if (Izin)
        {
            Hareket_Et(Yatay, Dikey);
        }
		
	}
    void Hareket_Et(float YatayEksen, float DikeyEksen)
    {
        // Keeps the current y velocity so gravity still acts; e.g. Hiz 5 with Yatay 1 and Dikey -1
        // gives (5, y, -5).
        Rigi.velocity = new Vector3(YatayEksen * Hiz, Rigi.velocity.y, DikeyEksen * Hiz);

    }

    public void Dikey_Eks(int Yon)
    {
        // Values other than 1 or -1 leave the axis unchanged.
        if (Yon==1)
        {
            Dikey = 1;
        }
        if (Yon == -1)
        {
            Dikey = -1;
        }
    }
    public void Yatay_Eks(int Yon)
    {
        if (Yon == 1)
        {
            Yatay = 1;
        }
        if (Yon == -1)
        {
            Yatay = -1;
        }
    }
    public void YataySifirla()
    {
        Yatay = 0;
    }
    public void DikeySifirla()
    {
        Dikey = 0;
    }
}
