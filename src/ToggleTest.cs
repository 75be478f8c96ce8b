using UnityEngine;

public class ToggleTest : MonoBehaviour {

    public int selectedToggleIndex = 0;

	// Use this for initialization
	void Start () {
	
	}

    /// <summary>
    /// The int overload records the chosen index; the bool overload only logs.
    /// </summary>
    public void TogglePressed(int value)
    {
        selectedToggleIndex = value;
        Debug.Log("Pressed" + value);
    }

    public void TogglePressed(bool value)
    {
        Debug.Log("Pressed" + value);
    }


    // Update is called once per frame
    void Update () {
	}
}
