/*
 * Reacts when another collider enters this object's trigger: it reads an integer state from that
 * object's bonus component, applies the matching effect through Activate, then destroys the
 * object. Effects either change PlayerPrefs counters or set flags and call methods on objects
 * found by tag ("shar", "doge", "GameController", "defence"). The original local scale is captured
 * in Start so regrow can restore it after widen and narrow effects.
 */
using UnityEngine;

public class doge : MonoBehaviour
{
    public bool grow, cut;
    /// <summary>
    /// Holds the local scale as it was at Start, so regrow can return to it.
    /// </summary>
    Vector3 size;
    public GameObject shar;
    /// <summary>
    /// Indexed 0 to 5 by Activate, so the array needs at least six clips.
    /// </summary>
    public AudioClip[] sounds;

    // Use this for initialization
    void Start()
    {
        size = gameObject.GetComponent<Transform>().localScale;
    }

    void OnTriggerEnter(Collider other)
    {
        // Activate runs before Destroy, so the effect reads scene state while the bonus object
        // still exists.
        Activate(other.gameObject.GetComponent<bonus>().state);
        Destroy(other.gameObject);
    }
    public void regrow()
    {
        // Restores only this object's scale and leaves the grow and cut flags as they are.
        gameObject.GetComponent<Transform>().localScale = size;
    }
    void Activate(int bonus)
    {
        // States outside 0 to 10 match no case and do nothing, but the bonus is still destroyed.
        switch (bonus)
        {
            case 0:
                // PlayerPrefs.GetInt returns 0 for a missing key, so the first pickup stores 10.
                PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") + 10);
                GetComponent<AudioSource>().PlayOneShot(sounds[0]);
                break;
            case 1:
                GameObject.FindGameObjectWithTag("shar").GetComponent<shar>().flaming = true;
                GameObject.FindGameObjectWithTag("shar").GetComponent<shar>().ChangeView();
                break;
            case 2:
                // All three objects get grow set, so a second widen is ignored until a narrow
                // clears it.
                if (!grow)
                {
                    GetComponent<AudioSource>().PlayOneShot(sounds[3]);
                    GameObject[] dogs = GameObject.FindGameObjectsWithTag("doge");
                    // Only the first three objects returned by the tag search are changed, and
                    // each one's z scale is set to 0.
                    for (int i = 0; i < 3; i++)
                    {
                        dogs[i].transform.localScale = new Vector3(dogs[i].transform.localScale.x * 1.3f,
                                      dogs[i].transform.localScale.y / 1.22f, 0);
                        dogs[i].GetComponent<doge>().grow = true;
                        dogs[i].GetComponent<doge>().cut = false;
                    }
                }
                break;
            case 3:
                // The narrow case is skipped while cut is set, just as the widen case is skipped
                // while grow is set.
                if (!cut)
                {
                    GetComponent<AudioSource>().PlayOneShot(sounds[2]);
                    GameObject[] dogs = GameObject.FindGameObjectsWithTag("doge");
                    for (int i = 0; i < 3; i++)
                    {
                        // Width is divided by 1.3 and height multiplied by 1.22, so a widen
                        // followed by a narrow brings 2.6 x about 0.82 back to 2 x 1.
                        dogs[i].transform.localScale = new Vector3(dogs[i].transform.localScale.x / 1.3f, dogs[i].transform.localScale.y * 1.22f, 0);
                        dogs[i].GetComponent<doge>().grow = false;
                        dogs[i].GetComponent<doge>().cut = true;
                    }
                }
                break;
            case 4:
                // Returning here skips the whole effect, including the sound, unless the stored
                // "shar" value is exactly 1.
                if (PlayerPrefs.GetInt("shar") != 1) return;
                GetComponent<AudioSource>().PlayOneShot(sounds[1]);
                GameObject.FindGameObjectWithTag("shar").GetComponent<Rigidbody>().velocity = Vector2.zero;
                // Lives are decremented with no lower bound check, and then the "shar" object is
                // placed at (0, -4, 0).
                PlayerPrefs.SetInt("lives", PlayerPrefs.GetInt("lives") - 1);
                GameObject.FindGameObjectWithTag("GameController").transform.rotation = Quaternion.Euler(0, 0, 327);
                GameObject.FindGameObjectWithTag("shar").transform.position = new Vector3(0, -4, 0);
                GameObject.FindGameObjectWithTag("shar").GetComponent<shar>().set = true;
                break;
            case 5:
                GameObject.FindGameObjectWithTag("defence").GetComponent<defencetimer>().activated = true;
                GameObject.FindGameObjectWithTag("defence").GetComponent<defencetimer>().Switch();
                break;
            case 6:
                GetComponent<AudioSource>().PlayOneShot(sounds[5]);
                GameObject.FindGameObjectWithTag("GameController").GetComponent<maingame>().timelapse = true;
                break;
            case 7:
                GetComponent<AudioSource>().PlayOneShot(sounds[0]);
                // Adds one to the stored lives count with no upper bound check.
                PlayerPrefs.SetInt("lives", PlayerPrefs.GetInt("lives") + 1);
                break;
            case 8:
                GetComponent<AudioSource>().PlayOneShot(sounds[4]);
                GameObject.FindGameObjectWithTag("shar").GetComponent<shar>().bomb = true;
                GameObject.FindGameObjectWithTag("shar").GetComponent<shar>().ChangeView();
                break;
            case 9:
                GameObject.FindGameObjectWithTag("GameController").GetComponent<maingame>().win = true;
                break;
            case 10:
                GameObject.FindGameObjectWithTag("GameController").GetComponent<maingame>().SpeedUp();
                break;
        }
    }
}
