/*
 * Runs each level's start: plays music if sound is on, counts down the on-screen timer, moves the
 * intro camera toward the character, then hands control to Hareket_Kodu and Kamere_Takip. It also
 * records the highest level reached under "Bolum tutucu".
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ZamanGerisayim : MonoBehaviour {

    public  float KameraHareketZamani;
     public int KactanKucukse;
    public float Zaman;
    public int Zamanint;
    public Text GeriSayim;
    public GameObject BolumGirisKamera;
    public GameObject Karakter_HareketKoduScript;
   
    public Transform Karakter;
    public GameObject Zamanobjesi;
    public AudioSource Oyunmuz;
    public string Bolumismi;
    public int BolumismiINT;
    // Use this for initialization
    void Start () {


        // Finds objects by name, so the scene needs "BolumGiris" and "Karakter".
        BolumGirisKamera = GameObject.Find("BolumGiris"); 
        Karakter_HareketKoduScript = GameObject.Find("Karakter");
        Karakter = GameObject.Find("Karakter").transform;

        if(PlayerPrefs.GetInt("Ses")==1)
		{
				   Oyunmuz.Play();
		}


    }
	
	// Update is called once per frame
	void Update () {

        Bolumismi = SceneManager.GetActiveScene().name;
        BolumismiINT = System.Convert.ToInt32(Bolumismi);

        // Keeps the maximum: with 3 stored, entering scene "4" writes 4; the scene name must parse
        // as an integer.
        if(BolumismiINT>PlayerPrefs.GetInt("Bolum tutucu"))
        {
            PlayerPrefs.SetInt("Bolum tutucu", BolumismiINT);
        }

		if(Input.GetKeyDown(KeyCode.Y))
		{
            PlayerPrefs.DeleteAll();
        }
        

         // Counts down while above 0.2 and shows whole seconds, e.g. 2.7 displays 2; once below
         // 0.25 it snaps to 0.
         if (Zaman > .2f)
        {
            Zaman -= Time.deltaTime;
            Zamanint = (int)Zaman;
            GeriSayim.text = Zamanint.ToString();
        }
        if (Zaman < .25f)
        {
            Zaman = 0f;
        }

        if (KameraHareketZamani>.2f)
        {
            KameraHareketZamani -= Time.deltaTime;
        }


        // When the camera time ends, movement is enabled and Zamanobjesi destroyed; this repeats
        // on every later frame.
        if (KameraHareketZamani < .25f)
        {
            KameraHareketZamani = 0f;
            Karakter_HareketKoduScript.GetComponent<Hareket_Kodu>().Izin = true;
            Destroy(Zamanobjesi);
        }
        // The intro camera only moves once the remaining time falls below KactanKucukse, stepping
        // 5 units per second toward the character in x and z.
        if(KameraHareketZamani >.2f && KameraHareketZamani <KactanKucukse)
        {
            if(BolumGirisKamera.transform.position.x>Karakter.position.x)
            {
                BolumGirisKamera.transform.position -= new Vector3(5, 0, 0) * Time.deltaTime;
            }
            if (BolumGirisKamera.transform.position.x < Karakter.position.x)
            {
                BolumGirisKamera.transform.position += new Vector3(5, 0, 0) * Time.deltaTime;
            }

            if (BolumGirisKamera.transform.position.y > 15 )
            {
                BolumGirisKamera.transform.position -= new Vector3(0, 2, 0) * Time.deltaTime;

            }
            // Lowers at 2 units per second until y drops under 15.5, then pins y at 15.
            if(BolumGirisKamera.transform.position.y < 15.5)
            {
                Vector3 v = BolumGirisKamera.transform.position;
                v.y = 15f;
                BolumGirisKamera.transform.position = v;
            }

            if (BolumGirisKamera.transform.position.z > Karakter.position.z)
            {
                BolumGirisKamera.transform.position -= new Vector3(0, 0, 5) * Time.deltaTime;
            }
            if (BolumGirisKamera.transform.position.z < Karakter.position.z)
            {
                BolumGirisKamera.transform.position += new Vector3(0, 0, 5) * Time.deltaTime;
            }
        }

    
        if(KameraHareketZamani ==0)
        {
            BolumGirisKamera.GetComponent<Kamere_Takip>().Izin = true;
        }
         
    }
}
