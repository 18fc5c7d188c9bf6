using UnityEngine;

public class sharmenu : MonoBehaviour {
	// Use this for initialization
	void Start () {
        // The integer Range excludes 5, giving -5 to 4 per axis. A roll of (0, 0) gives no push.
        Vector2 main = new Vector3(Random.Range(-5, 5), Random.Range(-5, 5), 0);
        GetComponent<Rigidbody2D>().AddForce(main, ForceMode2D.Impulse);
    }
	
	// Update is called once per frame
	void Update () {
        }
}
