using UnityEngine;

// кирпич: удары мяча, монеты и разрушение
public class brick : MonoBehaviour {
    /// <summary>
    /// Hits left, set per brick in the scene. The ball lowers it and then sets check and calls
    /// Check.
    /// </summary>
    public int hit = 1;
    public bool check;
    bool broken;

    /// <summary>
    /// A brick with no hits left breaks and pays 10 coins times the multiplier (strikeforce + 1)
    /// that the HUD shows.
    /// </summary>
    public void Check(int strikeforce)
    {
        check = false;
        if (hit <= 0 && broken == false)
        {
            PlayerPrefs.SetInt("score", PlayerPrefs.GetInt("score") + 10 * (strikeforce + 1));
            flamedestroy();
        }
    }

    /// <summary>
    /// Ends the brick whatever its hits (fire ball, bomb). It counts once, even when a bomb broke
    /// it before the ball's exit reaches it.
    /// </summary>
    public void flamedestroy()
    {
        if (broken == true) return;
        broken = true;
        GameObject.FindGameObjectWithTag("GameController").GetComponent<maingame>().bricks--;
        Destroy(gameObject);
    }
}
