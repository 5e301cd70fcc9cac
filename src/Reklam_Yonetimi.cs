/*
 * Lets a UI event show the top banner through the first Ad_Manager found in the scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Reklam_Yonetimi : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
    }
    public void BannerGoster()
    {
        FindObjectOfType<Ad_Manager>().Show_Banner_Top();
    }


}
