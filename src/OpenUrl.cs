/*
 * Opens the configured url through Application.OpenURL when this object is clicked.
 */
using UnityEngine;

public class OpenUrl : MonoBehaviour {
	public string url;
	void Start () {
	}
	
	void Update () {
	}
	
	void OnMouseDown () {
		Application.OpenURL(url);
		
	}
}
