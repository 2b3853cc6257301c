/*
 * Serves as one static sound player for the whole game. Start loads every clip from
 * Resources/Audio into static fields and grabs the AudioSource. The static methods then switch
 * background music, fire one-shot effects and set the volume. Start must have run before any
 * static call, since all of them use audioSource.
 */
using UnityEngine;

public class AudioManager : MonoBehaviour {
    private static AudioClip main_theme;
    private static AudioClip play_theme;
    private static AudioClip snd_cheer;
    private static AudioClip snd_click;
    private static AudioClip snd_slide;
    private static AudioClip snd_boing;
    private static AudioClip snd_coin;
    private static AudioClip snd_alright;
    private static AudioSource audioSource;
    private static float intense_time;

    private void Awake() {
    	DontDestroyOnLoad(gameObject);
    }

    private void Start () {
        audioSource = GetComponent<AudioSource>();
        main_theme = Resources.Load("Audio/main_theme") as AudioClip;
        play_theme = Resources.Load("Audio/play_theme") as AudioClip;
        snd_cheer = Resources.Load("Audio/cheer") as AudioClip;
        snd_click = Resources.Load("Audio/click") as AudioClip;
        snd_slide = Resources.Load("Audio/slide") as AudioClip;
        snd_boing = Resources.Load("Audio/boing") as AudioClip;
        snd_alright = Resources.Load("Audio/alright") as AudioClip;
        snd_coin = Resources.Load("Audio/coin") as AudioClip;
        intense_time = Time.time;
    }
    
    public static void music(string command) {
        if (command == "main") {
            // Asking for the theme already loaded returns early so it doesn't restart; an unknown
            // command reaches Play and restarts the current clip.
            if (audioSource.clip == main_theme) return;
            audioSource.clip = main_theme;
        }
        if (command == "play") {
            if (audioSource.clip == play_theme) return;
            audioSource.clip = play_theme;
        }
        if (command == "none") audioSource.clip = null;
        audioSource.Play();
    }

    public static void play(string command) {
        if (command == "cheer") audioSource.PlayOneShot(snd_cheer);
        if (command == "click") audioSource.PlayOneShot(snd_click);
        if (command == "slide") audioSource.PlayOneShot(snd_slide);
        if (command == "boing") audioSource.PlayOneShot(snd_boing);
        if (command == "alright") audioSource.PlayOneShot(snd_alright);
    }
    public static void play_intense(string command) {
        // Limits coin sounds to one per 0.16 s: calls at 1.00, 1.10 and 1.20 s play at 1.00 and
        // 1.20 only.
        if (Time.time - intense_time > 0.16f) {
            intense_time = Time.time;
            if (command == "coin") audioSource.PlayOneShot(snd_coin);
        }
    }
    
    public static void volume(float vol) {
        // Unity keeps AudioSource volume between 0 and 1.
        audioSource.volume = vol;
    }
}
