/*
 * On start, has the AdmobManager object's ad component show its banner.
 */
using UnityEngine;

public class Admob_banner : MonoBehaviour {



	GoogleMobileAdsDemoScript _google;

	void Start(){
		_google = GameObject.Find ("AdmobManager").GetComponent<GoogleMobileAdsDemoScript> ();
		_google.ShowBanner ();
	}

	void Update(){
	}
}
