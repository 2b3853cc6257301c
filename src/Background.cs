/*
 * Picks one sprite from bg at random at Start and shows it.
 */
using UnityEngine;

public class Background : MonoBehaviour {
    public Sprite[] bg;
	void Start () {
        int bgNum = Random.Range(0,bg.Length);
	    GetComponent<SpriteRenderer>().sprite = bg[bgNum];
	}
	
	void Update () {
	
	}
}
