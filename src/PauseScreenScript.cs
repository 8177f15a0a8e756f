/*
 * Pause panel for gameplay: restores and toggles the sound and music settings, which share the
 * "sound" and "music" preference strings with the main menu, and resumes, restarts or leaves the
 * game. Start needs GameManager.instance and its music source to exist already. Music is muted by
 * setting the volume to 0, so the track keeps its place while off.
 */
using UnityEngine;

public class PauseScreenScript : ScreenScript {

	public UISprite musicSprite ;
	private bool isMusicOn;
	public UISprite soundSprite ;
	private bool isSoundOn;
	
	public GameManager gameManagerHandler;

	public void ToggleMusic()
	{
		if(!isMusicOn)
		{
			// Gameplay music plays at 0.7 instead of full volume. When Start found music off, no
			// track was started, so one is picked and started here.
			if (!GameManager.instance.musicAudioSource.isPlaying)
			{
				GameManager.instance.musicAudioSource.clip = GameManager.instance.audioMusics[UnityEngine.Random.Range (0 , GameManager.instance.audioMusics.Length)];
				GameManager.instance.musicAudioSource.Play();
			}
			GameManager.instance.musicAudioSource.volume = 0.7f;
			musicSprite.spriteName = "musicOn";
			
			isMusicOn = true ;
			
			PlayerPrefs.SetString("music" , isMusicOn.ToString());
		}
		else
		{
			// Muting keeps the track playing at volume 0, so switching music back on skips the
			// clip pick.
			GameManager.instance.musicAudioSource.volume = 0f;
			musicSprite.spriteName = "musicOff";
			isMusicOn = false ;

			PlayerPrefs.SetString("music" , isMusicOn.ToString());
		}
	}
	public void ToggleSound()
	{
		// AudioListener.volume scales all game audio, music included.
		if(!isSoundOn)
		{
			AudioListener.volume = 1f;
			soundSprite.spriteName = "SoundOn";
			isSoundOn = true ;
			
			PlayerPrefs.SetString("sound" , isSoundOn.ToString());
		}
		else
		{
			AudioListener.volume = 0f;
			soundSprite.spriteName = "soundOff";
			isSoundOn = false ;

			
			PlayerPrefs.SetString("sound" , isSoundOn.ToString());
		}
	}
	
	void Start () {
		
		if(PlayerPrefs.GetString("sound" , "True") == "True")
		{
			isSoundOn = true ;
			AudioListener.volume = 1;
			soundSprite.spriteName = "SoundOn";
		}
		else
		{
			isSoundOn = false;
			AudioListener.volume =0 ;
			soundSprite.spriteName = "soundOff";
		}
		
		if(PlayerPrefs.GetString("music" , "True") == "True")
		{

			// A random clip from audioMusics is started only when music is on; with music off,
			// nothing plays until ToggleMusic starts a track.
			GameManager.instance.musicAudioSource.clip = GameManager.instance.audioMusics[UnityEngine.Random.Range (0 , GameManager.instance.audioMusics.Length)];
			GameManager.instance.musicAudioSource.volume = 0.7f;
			GameManager.instance.musicAudioSource.Play();
			
			isMusicOn = true ;
			GameManager.instance.musicAudioSource.volume = 0.7f;
			musicSprite.spriteName = "musicOn";
		}
		else
		{
			isMusicOn = false;
			
			GameManager.instance.musicAudioSource.volume = 0f;
			musicSprite.spriteName = "musicOff";
		}
	}

	/// <summary>
	/// GameManager resumes its own timing first; then timeScale 1 restarts frame-based motion
	/// before the gameplay panel returns.
	/// </summary>
	public void onResume ()
	{
		hidePanel ();
		GameManager.instance.resumeTime ();
		Time.timeScale = 1;
		
		GameManager.instance.gameplayScreenScript.showPanel ();
	}
	
	/// <summary>
	/// Reloads the gameplay scene without saving orders or scores, unlike OnHome.
	/// </summary>
	public void onRestart ()
	{
		hidePanel ();
		Application.LoadLevel ("gameplay1");
	}
	
	public void OnHome ()
	{
		// Orders and scores are saved before MainMenu loads, so the profile panel can show the
		// updated totals.
		gameManagerHandler.saveOrdersServedAndScores ();
		Application.LoadLevel ("MainMenu");
	}
}
