/*
 * Loading indicator. A coroutine hides one of four images at a time for 0.2 seconds each, then
 * starts a fresh copy of itself, so the cycle repeats while the object stays active.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class LoadingScript : MonoBehaviour {

	public GameObject[] LoadingImages;
	
	void Start () 
	{
		StartCoroutine(LoadingFun());
	}
	
	IEnumerator LoadingFun()
	{
		
		print("First Call");
		
		// LoadingImages needs at least four entries; each step leaves exactly one of them hidden.
		LoadingImages[0].SetActive(false);
		LoadingImages[1].SetActive(true);
		LoadingImages[2].SetActive(true);
		LoadingImages[3].SetActive(true);
		
		yield return new WaitForSeconds(0.2f);
		
		LoadingImages[0].SetActive(true);
		LoadingImages[1].SetActive(false);
		LoadingImages[2].SetActive(true);
		LoadingImages[3].SetActive(true);
		
		yield return new WaitForSeconds(0.2f);
		
		LoadingImages[0].SetActive(true);
		LoadingImages[1].SetActive(true);
		LoadingImages[2].SetActive(false);
		LoadingImages[3].SetActive(true);
		
		yield return new WaitForSeconds(0.2f);
		
		LoadingImages[0].SetActive(true);
		LoadingImages[1].SetActive(true);
		LoadingImages[2].SetActive(true);
		LoadingImages[3].SetActive(false);
		
		yield return new WaitForSeconds(0.2f);
		
		// Starting a new coroutine instead of looping lets this one finish; the next pass begins
		// in the same frame.
		StartCoroutine(LoadingFun());
		
		print("Again Call");
		

	}
	
}
