using UnityEngine;

public class Candir : MonoBehaviour
{
    // Use this for initialization
	public int yoket;
    void Start()
    {
      
    }

    // Update is called once per frame
    void Update()
    {
		// yoket 1 destroys this object once lives differ from 3, and yoket 2 once exactly 1
		// remains.
		if (yoket == 1)
		{
			if(PlayerPrefs.GetInt("can")!=3)
			{
				Destroy(this.gameObject);
			}
		}

		if (yoket == 2)
		{
			if(PlayerPrefs.GetInt("can")==1)
			{
				Destroy(this.gameObject);
			}
		}
    }
}
