/*
 * Opens a store page when the object is clicked. The developer field picks the row of a 2 by 3
 * link table, and GV.appstore picks the column: ios 0, google 1, amazon 2.
 */
using UnityEngine;

public class OpenStore : MonoBehaviour {
    /// <summary>
    /// Any value other than "garnevio" opens the second row of links.
    /// </summary>
    public string developer; // garnevio, jalrazo
    private string[,] url;
    void Start () {
    	url = new string[2,3];
        url[0,0] = "https://ios-store.example/artist/developer-one";
        url[0,1] = "https://android-store.example/developer?id=DeveloperOne";
        url[0,2] = "https://kindle-store.example/apps?brand=DeveloperOne";
        
        url[1,0] = "https://ios-store.example/artist/developer-two";
        url[1,1] = "https://android-store.example/developer?id=DeveloperTwo";
        url[1,2] = "https://kindle-store.example/apps?brand=DeveloperTwo";
	}
    private void OnMouseDown() {
    	if (developer == "garnevio") {
	    	if (GV.appstore == GV.STORE.ios) {
	    		Application.OpenURL(url[0,0]);
	    	} else if (GV.appstore == GV.STORE.google) {
	    		Application.OpenURL(url[0,1]);
	    	} else if (GV.appstore == GV.STORE.amazon) {
	    		Application.OpenURL(url[0,2]);
	    	} else {
	    		// Random.Range with int bounds excludes the upper one, so other stores open column
	    		// 0 or 1 at random, never column 2.
	    		Application.OpenURL(url[0,Random.Range(0,2)]);
	    	}
	    } else {
	    	if (GV.appstore == GV.STORE.ios) {
	    		Application.OpenURL(url[1,0]);
	    	} else if (GV.appstore == GV.STORE.google) {
	    		Application.OpenURL(url[1,1]);
	    	} else if (GV.appstore == GV.STORE.amazon) {
	    		Application.OpenURL(url[1,2]);
	    	} else {
	    		// The same random choice applies to row 1.
	    		Application.OpenURL(url[1,Random.Range(0,2)]);
	    	}
	    }
    }
}
