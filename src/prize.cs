/*
 * Offers a one-time rewarded video: when the object is tapped and the ad is ready, it shows the
 * ad, adds 1000 to score and clears the prize flag, so the object stays hidden from then on.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class prize : MonoBehaviour {

	// Use this for initialization
	void Start () {
        if (PlayerPrefs.GetInt("prize") == 0)
        {
            gameObject.SetActive(false);
        }
        else
        {
            Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);
        }
	}

    void OnMouseDown()
    {
        if (Advertisement.IsReady("rewardedVideo") == true)
        {
            Advertisement.Show("rewardedVideo",null);

            PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") + 1000);
            PlayerPrefs.SetInt("prize", 0);
            gameObject.SetActive(false);
        }


    }
}
