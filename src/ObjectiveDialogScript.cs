/*
 * Objective dialog. The Extras stay hidden until OK, which sets isGameStarted, closes the dialog
 * and shows every extra.
 */
using UnityEngine;

public class ObjectiveDialogScript : MonoBehaviour {

	public GameObject ObjectiveDialog;
	public GameObject[] Extras;
	/// <summary>
	/// Public flag that stays false until OK is pressed.
	/// </summary>
	public bool isGameStarted;
	
	// Use this for initialization
	void Start ()
	{
		isGameStarted = false;
		HideAll();
	
	}
	
	private void HideAll()
	{
		foreach(GameObject g in Extras)
		{
			g.SetActive(false);
		}
	}
	
	private void ShowAll( )
	{
		foreach(GameObject g in Extras)
		{
			g.SetActive(true);
		}
	}
	
	public void OkButtonClicked()
	{
		isGameStarted = true;
		ObjectiveDialog.SetActive(false);
		ShowAll();
	}
	
	// Update is called once per frame
	void Update (){ }
}
