/*
 * Every rotateRate seconds, shows a random sprite from the Resources folder named by dir and
 * copies it to the child Shadow renderer, so the two always match.
 */
using UnityEngine;
using System.Collections;

public class RandomSprite : MonoBehaviour {
    public string dir;
    public float rotateRate;
    private Sprite[] sprites;
    private SpriteRenderer render;
    private SpriteRenderer shadow;
    
    private void Start() {
        render = GetComponent<SpriteRenderer>();
        shadow = transform.Find("Shadow").GetComponent<SpriteRenderer>();
        // dir must hold at least one sprite, since the coroutine indexes this array on its first
        // pass.
        sprites = Resources.LoadAll<Sprite>(dir);
        StartCoroutine(rotate());
    }
    
    private IEnumerator rotate() {
        while (true) {
            render.sprite = sprites[Random.Range(0,sprites.Length)];
            shadow.sprite = render.sprite;
            yield return new WaitForSeconds(rotateRate);
        }
    }
}
