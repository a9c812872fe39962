using UnityEngine;
using UnityEngine.UI;

public class InputFieldTestScript : MonoBehaviour {
	public InputField inputfromuser;
	public GameObject Ok;

	// Use this for initialization
	void Start () {
	
	}
	
	public void OkButtonClicked()
	{
		// Shows the typed text on the first child of the button, which must carry a Text
		// component.
		Ok.transform.GetChild(0).GetComponent<Text>().text = inputfromuser.text;
	} 
	// Update is called once per frame
	void Update () {
	
	}
}
