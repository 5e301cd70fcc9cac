/*
 * On contact with the object named "Karakter", loads the scene whose build index is one above this
 * scene's numeric name.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class BitisScript : MonoBehaviour
{
    string BolumStr;
    int Bolum;
    // Use this for initialization
    void Start()
    {
        BolumStr = SceneManager.GetActiveScene().name;
        // The scene name must be an integer string, or ToInt32 throws.
        Bolum = System.Convert.ToInt32(BolumStr);
    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.name =="Karakter")
        {
            SceneManager.LoadScene(Bolum+1);
        }
    }
}
