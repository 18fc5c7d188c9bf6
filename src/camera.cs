using UnityEngine;

// подсказка управления на камере
public class camera : MonoBehaviour {
    /// <summary>
    /// One hint per "controls" value: 0 touch, 1 buttons, 2 swipe.
    /// </summary>
    public GameObject[] hints;

    void Start () {
        ChangeControl();
    }

    /// <summary>
    /// Shows only the hint of the stored "controls" value.
    /// </summary>
    public void ChangeControl()
    {
        for (int i = 0; i < hints.Length; i++)
        {
            hints[i].SetActive(i == PlayerPrefs.GetInt("controls"));
        }
    }
}
