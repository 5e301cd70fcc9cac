/*
 * Costs a life when the character touches a road piece whose Renk_Degis Yolsayi isn't 1 and
 * reloads the level; at 0 lives it loads scene 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class Temas_Kontrol : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {



    }

    // Update is called once per frame
    void Update()
    {
        if (PlayerPrefs.GetInt("can") == 0)
        {
            SceneManager.LoadScene(0);
        }




    }
	


    private void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.name == "Karakter")
        { 
            if (gameObject.GetComponent<Renk_Degis>().Yolsayi - 1 != 0)
            {
                PlayerPrefs.SetInt("can", PlayerPrefs.GetInt("can") - 1);
                Debug.Log(PlayerPrefs.GetInt("can"));
                // The reload comes first; the reloaded scene's Update then sees 0 lives, e.g.
                // after 1 drops to 0, and loads scene 0.
                SceneManager.LoadScene(SceneManager.GetActiveScene().name); 
            }
        }
    }
}
