using UnityEngine;
// застывшие в центре объекты на мишени
public class rotateobjects : MonoBehaviour {

    public bool right;
    public float speed = 2.0f;
	// Use this for initialization
	void Start () {
	
	}
	
    /// <summary>
    /// speed is in degrees per second around z. right selects the +z rotation, otherwise -z.
    /// </summary>
    private void Update()
    {
        if (right == true)
        {

            transform.Rotate(Vector3.forward * speed * Time.deltaTime);
        }else transform.Rotate(Vector3.back * speed * Time.deltaTime);

       

    }
}
