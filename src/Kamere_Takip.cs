using UnityEngine;

public class Kamere_Takip : MonoBehaviour {
    public bool Izin;
    public Transform Karakter;
    public float A;
    public float B;
    public float C;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        if (Izin)
        {
            // Follows only on X and Z, offset by A and C. Height stays fixed at B.
            transform.position = new Vector3(Karakter.position.x + A, B, Karakter.position.z + C);
        }

    }
}
