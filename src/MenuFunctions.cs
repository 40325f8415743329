/*
 * Runs the main menu screen. It reads the saved MUSIC and SOUND settings from PlayerPrefs, where 1
 * means on and is the default, and applies them to the audio and the icons. Button handlers flip
 * those settings, load scene 1 or quit. Update shows the interstitial ad once, as soon as one is
 * available, and Escape toggles a quit dialog whose visibility is tracked in showQuitDialog.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuFunctions : MonoBehaviour {

	public GameObject MenuButtons;
	public GameObject QuitDialog;
	public GameObject Loading;
	bool showQuitDialog = false;
	public Image music;
	public Image sound;
	public Sprite MusicOff;
	public Sprite MusicOn;
	public Sprite SoundOff;
	public Sprite SoundOn;
	bool showAd = true;

	void Awake()
	{
		HeyzapAds.start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
	}
    
    

    void Start () 
	{
		// Only music affects audio here, by pausing the global listener; the sound setting only
		// picks an icon.
		if (PlayerPrefs.GetInt("MUSIC",1) == 0) 
		{
			AudioListener.pause = true;
			music.sprite = MusicOff;
		}
		else
		{
			AudioListener.pause = false;
			music.sprite = MusicOn;
		}

		if (PlayerPrefs.GetInt("SOUND",1) == 0) 
		{
			sound.sprite = SoundOff;
		}
		else
		{
			sound.sprite = SoundOn;
		}


    }
	
	void Update () 
	{
		// The check runs every frame until an ad is ready; clearing showAd then limits this
		// component to one interstitial and one banner call.
		if (HZInterstitialAd.isAvailable("default") && showAd)
		{
			HZInterstitialAd.show("default");
			showAd = false;
			HZBannerAd.show(HZBannerAd.POSITION_BOTTOM);
		}
		
		if(Input.GetKeyDown ( KeyCode.Escape ))
		{
			QuitDialogSwitch();
		}
    }

	public void Play()
	{
		Loading.SetActive(true);
		Application.LoadLevel(1);
		// Mutes this object's own audio source while the next level loads.
		audio.mute = true;
	}

	public void RateUs()
	{
		Application.OpenURL("market://details?id=com.example.racinggame");

	}

	public void More()
	{
		Application.OpenURL("https://play.google.com/store/search?q=examplestudio&hl=en");
	}

	public void Music()
	{
		// Since a missing key reads as 1, the first press on a fresh install turns music off.
		if (PlayerPrefs.GetInt("MUSIC",1) == 1)
		{
			PlayerPrefs.SetInt("MUSIC",0);
			AudioListener.pause = true;
			music.sprite = MusicOff;
		}
		else
		{
			PlayerPrefs.SetInt("MUSIC",1);
			AudioListener.pause = false;
			music.sprite = MusicOn;
		}
	}

	public void Sound()
	{
		if (PlayerPrefs.GetInt("SOUND",1) == 1)
		{
			PlayerPrefs.SetInt("SOUND",0);
			sound.sprite = SoundOff;
		}
		else
		{
			PlayerPrefs.SetInt("SOUND",1);
			sound.sprite = SoundOn;
		}
	}

	public void Yes()
	{
    	Application.Quit();
	}

	public void No()
	{
    	QuitDialogSwitch();
	}

	private void QuitDialogSwitch()
	{
		// Escape and No both come through here, so the shown panel always matches the flag.
		showQuitDialog = ! showQuitDialog;
		if (showQuitDialog) 
		{
			MenuButtons.SetActive(false);
			QuitDialog.SetActive(true);
		} 
		else 
		{
			MenuButtons.SetActive(true);
			QuitDialog.SetActive(false);
		}
    }
}
