/*
 * Just after start, shows an ad if the shared valuepasser's adint equals 2.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class UnityAdsButton : MonoBehaviour
{
	void Start () {
		Invoke("Adsstarter",0.35f);
	}
	public void Adsstarter()
	{
		if(valuepasser.instance.adint == 2)
		{
			Debug.Log("Launched");
			Advertisement.Show();
		}
		
	}
}
