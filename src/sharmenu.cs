using UnityEngine;

public class sharmenu : MonoBehaviour {
	// Use this for initialization
	void Start () {
        // The integer Range excludes 5, giving -5 to 4 per axis. A roll of (0, 0) gives no push.
        Vector2 push = new Vector2(Random.Range(-5, 5), Random.Range(-5, 5));
        GetComponent<Rigidbody2D>().AddForce(push, ForceMode2D.Impulse);
    }
	
	// Update is called once per frame
	void Update () {
        }
}
