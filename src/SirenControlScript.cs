/*
 * Toggles the siren sound: the counter cycles between 1 and 2, so odd presses start it and even
 * presses stop it.
 */
using UnityEngine;

public class SirenControlScript : MonoBehaviour {
	public GameObject SirenBTN;
	int sirencount = 1;


	public void OnSirenBtnClicked()
		{
		if (sirencount == 1) {
			SirenBTN.GetComponent<AudioSource> ().Play ();
		}
		sirencount++;
		if (sirencount == 3) {
			SirenBTN.GetComponent<AudioSource> ().Stop ();

			sirencount = 1;

		}
		}
}
