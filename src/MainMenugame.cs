using UnityEngine;
using UnityEngine.UI;
public class MainMenugame : MonoBehaviour {
	//GUIStyle for main menu
	public GUIStyle menu;
	//GUIStyle for play button 
	public GUIStyle play ;
	public bool mainMenu1 = false ;
	public GoogleMobileAdsDemoScript googleMobileAdsDemoScript;

	private bool hasShownInter = false;
	public AudioClip btnClick;

	void Start () {
		// Overwrites any inspector assignment and throws unless a scene object named Ads carries
		// GoogleMobileAdsDemoScript.
		googleMobileAdsDemoScript = GameObject.Find ( "Ads" ).GetComponent<GoogleMobileAdsDemoScript>();
		googleMobileAdsDemoScript.bannerView.Show();
		googleMobileAdsDemoScript.ShowInterstitial();
	}

	public void LoadLevelSelection(){ //function to load level selection using public in button option
		// Needs an AudioSource on this object.
		audio.PlayOneShot(btnClick);
		googleMobileAdsDemoScript.ShowInterstitial();
		UnityEngine.Application.LoadLevel ("levelMenu");

	}
}
