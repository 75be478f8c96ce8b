/*
 * Makes four toggles act as one group: selecting one clears the other three. Each frame, the
 * sprite is set to match isSelected.
 */
using UnityEngine;

public class SimpleToggle : MonoBehaviour {


	public Sprite selected;

	public Sprite unselected;

	public bool isSelected = false;

	public GameObject otherToggle1;

	public GameObject otherToggle2;
	public GameObject otherToggle3;


	// Use this for initialization
	void Start () {
		}

	void Update () {
		switch (isSelected) {
		case true:
			GetComponent<SpriteRenderer>().sprite = selected;
			break;
		case false:
			GetComponent<SpriteRenderer>().sprite = unselected;
			
			break;
		}
		}


	/// <summary>
	/// Each of the three other toggle objects must carry a SimpleToggle component.
	/// </summary>
	public void ChangeToggle(){
		isSelected = true;
		otherToggle1.GetComponent<SimpleToggle>().isSelected = false;
		otherToggle2.GetComponent<SimpleToggle>().isSelected = false;
		otherToggle3.GetComponent<SimpleToggle>().isSelected = false;
	}
}
