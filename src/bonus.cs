using UnityEngine;

// бонус: его вид ловит ракетка (doge.Activate)
public class bonus : MonoBehaviour {
    /// <summary>
    /// The kind of bonus, 0 to 10, that doge.Activate switches on.
    /// </summary>
    public int state;
}
