/*
 * Carousel. One entry of Objects is active at a time; Next and Previous hide the current entry,
 * step the index with wraparound, and show the new one.
 */
using UnityEngine;

public class ObjectSelection : MonoBehaviour {

	public GameObject[] Objects;
	
	private int selectedObject;
	
	// Use this for initialization
	void Start () 
	{
		selectedObject = 0;
		
		for (int i = 0; i < Objects.Length; i ++)
		{
			Objects[i].SetActive(false);
		}
		
		SelectObject();
	}
	
	private void SelectObject()
	{
		Objects[selectedObject].SetActive(true);
	}
	
	public void SelectNextObject()
	{
		Objects[selectedObject].SetActive(false);
		
		selectedObject = selectedObject + 1;
		
		if (selectedObject == Objects.Length)
		{
			selectedObject = 0;
		}
		
		SelectObject();
	}
	
	public void SelectPreviousObject()
	{
		Objects[selectedObject].SetActive(false);
		
		selectedObject = selectedObject - 1;
		
		// Stepping back from index 0 wraps to the last entry, for example 4 when there are five
		// objects.
		if (selectedObject == -1)
		{
			selectedObject = Objects.Length - 1;
		}
		
		SelectObject();
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
}
