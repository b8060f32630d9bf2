/*
 * Plays background music while the saved Sound setting is on, and in scene 0 acts as a click
 * toggle whose texture shows that setting.
 */
using UnityEngine;

public class Music : MonoBehaviour {
	public Texture2D Sound_ON;
	public Texture2D Sound_OFF;
	public static int Sound;
	// Use this for initialization
	void Start () {
		// First run defaults sound to on.
		if (PlayerPrefs.GetInt("FirstSound") != 1) {
			PlayerPrefs.SetInt("FirstSound", 1);
			PlayerPrefs.SetInt("Sound", 1);
		}
		if (PlayerPrefs.GetInt("Sound") == 1 && Application.loadedLevel == 0) {
			audio.Play();
			gameObject.renderer.material.mainTexture = Sound_ON;
		} 
		if (PlayerPrefs.GetInt("Sound") != 1 && Application.loadedLevel == 0) {
			gameObject.renderer.material.mainTexture = Sound_OFF;
		} 
		Sound = PlayerPrefs.GetInt("Sound");
	}
	void Update () 
	{
		// The static Sound is polled every frame, so every instance follows a toggle.
		if (Sound == 1  && !audio.isPlaying) {
			audio.Play();
		}
		if (Sound == 0) {
			audio.Stop();
		}
	}
		
	void OnMouseUp() 
	
	{ 
		if (audio.isPlaying && Application.loadedLevel == 0) {
			PlayerPrefs.SetInt("Sound", 0);
			Sound = 0;
			gameObject.renderer.material.mainTexture = Sound_OFF;
		}
		// Audio is still playing after the branch above, because Stop waits for Update, so one
		// click cannot undo itself.
		if (!audio.isPlaying && Application.loadedLevel == 0) {
			PlayerPrefs.SetInt("Sound", 1);
			Sound = 1;
			gameObject.renderer.material.mainTexture = Sound_ON;
		}
	} 
}
