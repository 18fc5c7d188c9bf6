using UnityEngine;

// щит вокруг кольца: включается бонусом и гаснет по таймеру
public class defencetimer : MonoBehaviour {
    public bool activated;
    /// <summary>
    /// How many scaled seconds the shield lasts.
    /// </summary>
    public float time = 10;
    float timer;

    void Start () {
        Switch();
    }

    /// <summary>
    /// Shows or hides the shield as activated says and restarts the countdown. The object stays
    /// active so that the "defence" tag still finds it.
    /// </summary>
    public void Switch()
    {
        GetComponent<Collider>().enabled = activated;
        GetComponent<SpriteRenderer>().enabled = activated;
        timer = time;
    }

    void Update () {
        if (activated == true)
        {
            timer -= Time.deltaTime;
            if (timer < 0)
            {
                activated = false;
                Switch();
            }
        }
    }
}
