/*
 * Shows a fixed thank-you note for the demo, asking the player to get the full version from an app
 * store.
 */
using UnityEngine;

public class DemoLanding : MonoBehaviour {
    private void Start() {
        string text = "Thank you for playing the demo of\n\n";
        text += "Deported Iguana\n\n";
        text += "Please download the free full version\n";
        text += "from one of these app stores:";
        GetComponent<TextMesh>().text = text;
    }
    private void Update() {
    
    }
}
