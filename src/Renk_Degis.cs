/*
 * Each frame, paints road pieces flagged KirmiziYolGoster red and gives them Yolsayi 1, then
 * switches to yellow once the countdown on "zamanev" drops below 0.6.
 */
using UnityEngine;

public class Renk_Degis : MonoBehaviour
{
    MeshRenderer YolMesh;

   public Material Sari;
     public Material Kirmizi;

    public bool KirmiziYolGoster;
    public int Yolsayi;
    public GameObject Zaman;

    // Use this for initialization
    void Start()
    {

        Zaman = GameObject.Find("zamanev");
        YolMesh = GetComponent<MeshRenderer>();
    }


    // Update is called once per frame
    void Update()
    {
        YolGoster();
    }

    void YolGoster()
    {
        if (KirmiziYolGoster == true)
        {
            YolMesh.material = Kirmizi;
            Yolsayi = 1;
        }
        if (Zaman.GetComponent<ZamanGerisayim>().Zaman < .6f)
        {
            // Runs after the red step, so from then on yellow wins every frame while Yolsayi stays
            // 1.
            YolMesh.material = Sari;
        }
    }
}
