using UnityEngine;

public class audio : MonoBehaviour {

    
    public GameObject horn;



	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


    /// <summary>
    /// Sound comes from enabling the AudioSource and disabling it 1.5 s later; each click schedules
    /// its own StopSound.
    /// </summary>
    public void hornIsClicked()
    {
        horn.GetComponent<AudioSource>().enabled = true;

        Invoke("StopSound", 1.5f);
    }


    public void isClicked()
    {
        hornIsClicked();
       
    }

    public void StopSound()
    {
        horn.GetComponent<AudioSource>().enabled = false ;
    }
}
