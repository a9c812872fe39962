using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class TextAnimation : MonoBehaviour {
	public string objectiveText;
	string shownText;
	// Use this for initialization
	void Start () {
		
		StartCoroutine (TextAnim ());
		

	}

	/// <summary>
	/// Shows one more character every 0.1 seconds, so 20 characters take 2 seconds.
	/// </summary>
	IEnumerator TextAnim()
	{
	
		for (int i = 0; i < objectiveText.Length; i++) {
			// shownText starts as null, and C# joins null to a string as if it were empty.
			shownText = shownText + objectiveText [i];
			GetComponent<Text> ().text = shownText;
			yield return new WaitForSeconds (0.1f);
		}


	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
