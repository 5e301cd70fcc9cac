/*
 * Menu script: shows the saved best level, resets lives to 3, toggles sound and menu music through
 * the "Ses" preference, and Yukle loads build index 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Can : MonoBehaviour
{
    public int Sesvir;
    // Use this for initialization
	 public GameObject var;
	 public GameObject yok;

	public Text Best;
	public AudioSource tik;
	public AudioSource girismuz;
	public bool SesKontrol = true;
	public int Cal=1;
    void Start()
    {
		Best.text = PlayerPrefs.GetInt("Bolum tutucu").ToString();
		PlayerPrefs.SetInt("can",3); 
		SesKontrol = PlayerPrefs.GetInt("Ses", 1) == 1;
    }
	public void Yukle()
	{
		SceneManager.LoadScene(1);
	}
    // Update is called once per frame
    void Update()
    {

		if(PlayerPrefs.GetInt("Ses")==1)
		{
				   Sesvir =1;
		}
		// Cal latches so Play runs once after sound turns on; the Ses==0 branch sets Cal back to 1
		// so the music restarts on the next switch-on.
		if(Sesvir == 1 && Cal==1)
		{
			girismuz.Play();
			Cal=0;

		}
		if(PlayerPrefs.GetInt("Ses")==0)
		{
			Sesvir=0;
		}
		if(Sesvir == 0)
		{
		girismuz.Stop();
		Cal = 1;
		Sesvir = 2;
		}
		 if(Input.GetKeyDown(KeyCode.Y)){
            PlayerPrefs.DeleteAll();
        }

		// The toggle in Ses() reaches the "Ses" preference only here, so the music branches above
		// react one frame later.
		if(SesKontrol==true)
		{
			        PlayerPrefs.SetInt("Ses", 1);
			var.SetActive(true);
			yok.SetActive(false);
		}
		if(SesKontrol==false)
		{
			        PlayerPrefs.SetInt("Ses", 0);
			yok.SetActive(true);
			var.SetActive(false);
		}
    }

	public void Ses(){
		SesKontrol =!SesKontrol;
		tik.Play();
		}

}
