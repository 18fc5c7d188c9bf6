/*
 * Controls the ball: it waits for a tap to launch, keeps its speed above a floor, and tracks a
 * force value from 1 to 100. Force decays over time, grows on brick hits, and sets the ball's
 * colour, spike size, progress bar and damage tier. Brick damage is applied when contact ends,
 * while sounds, particles, force gain and bomb blasts happen when contact begins. Falling too far
 * from the origin costs a life and puts the ball back on its launch spot to wait for another tap.
 */
using System;
using UnityEngine;

// скрипт мяча: запуск, скорость, сила шипов, цвет и столкновения
public class shar : MonoBehaviour {
    public bool flaming = false;
    public GameObject particles;
    public GameObject particlesfire;
    public GameObject particlesexplose;
    public Sprite[] sprites;
    public bool bomb = false;
    /// <summary>
    /// True while the ball waits at its launch spot for a tap; it is cleared on launch and set
    /// again after a fall.
    /// </summary>
    public bool set = true;
    public AudioClip[] sounds;
    public GameObject ship;

    private AudioSource audio;
    
    /// <summary>
    /// Spike charge, which Update keeps between 1 and 100; it drives strikeforce, the colour and
    /// the progress bar.
    /// </summary>
    public float force = 1f;
    public Texture2D progressBackground;
    private Texture2D mainprog;
    public Texture2D[] progresses;
    public float k = 1f;
    public Color32[] colors;
    /// <summary>
    /// Damage tier from 0 to 3, derived from force every frame; tiers 0 and 1 both remove one hit
    /// from a brick.
    /// </summary>
    public int strikeforce = 1;
    float scrwidth;
    float scrheight;

    // Use this for initialization
    void Start () {
        scrwidth= Screen.width / 6;
		scrheight= Screen.height / 6;
        audio = gameObject.GetComponent<AudioSource>();
        // Increments the persistent shar counter each time a ball starts.
        PlayerPrefs.SetInt("shar",PlayerPrefs.GetInt("shar")+1);
	}
	
	// Update is called once per frame
	void FixedUpdate () {
        // Clears spin on every physics step so collisions do not leave the ball rotating.
        gameObject.GetComponent<Rigidbody>().angularVelocity = Vector3.zero;
        if (set == true)
        {
			// Launch needs the camera's orthographic size above 4.5; scenes up to index 10 launch
			// with 180 units of force, later scenes with 200.
			if (Application.loadedLevel <= 10 && Input.GetMouseButtonDown(0) && Camera.main.orthographicSize > 4.5f)
			{
				GetComponent<Rigidbody>().AddForce(Vector2.up * 180);
                set = false;
			}
			else if (Input.GetMouseButtonDown(0) && Camera.main.orthographicSize > 4.5f)
			{
				GetComponent<Rigidbody>().AddForce(Vector2.up * 200); // сила выпуска мяча
                set = false;
			}

		}

            if (Application.loadedLevel <= 10) // небольшой буст, что бы мяч не замедлялся и не залипал
            {
                // Speed floor: while |vx| + |vy| is under 4 (4.2 after scene 10), velocity grows
                // by 10% per physics step and z is zeroed; a sum of 3 becomes 3.3, 3.63, 3.99,
                // then 4.39 and stops growing.
                if (Math.Abs(gameObject.GetComponent<Rigidbody>().velocity.x) + Math.Abs(gameObject.GetComponent<Rigidbody>().velocity.y) < 4f && set == false)
                {
                    gameObject.GetComponent<Rigidbody>().velocity = new Vector3(gameObject.GetComponent<Rigidbody>().velocity.x * 1.1f, gameObject.GetComponent<Rigidbody>().velocity.y * 1.1f);
                }
            }
            else
            {
                if (Math.Abs(gameObject.GetComponent<Rigidbody>().velocity.x) + Math.Abs(gameObject.GetComponent<Rigidbody>().velocity.y) < 4.2f && set == false)
                {
                    gameObject.GetComponent<Rigidbody>().velocity = new Vector3(gameObject.GetComponent<Rigidbody>().velocity.x * 1.1f, gameObject.GetComponent<Rigidbody>().velocity.y * 1.1f);
                }
            }

    }
    /// <summary>
    /// Shows the bomb sprite or the fire particles for the active power-up; nothing here turns them
    /// off, which happens on a fall or when the bomb goes off.
    /// </summary>
    public void ChangeView()
    {
        if (bomb == true)
        {
            gameObject.GetComponent<SpriteRenderer>().sprite = sprites[2]; // спрайт бомбы
        }
        if (flaming == true)
        {
            particlesfire.SetActive(true);
        }
        
    }
    void Update() // изменения силы и цвета мяча и шипы
    {
        // Force falls by 2 per second, is pinned at 100 while flaming, then clamped to 1..100, so
        // the spike scale 0.5 + force / 250 ranges from 0.504 to 0.9.
        force -= (Time.deltaTime * 2f); // силу и цвет определяет этот блок, при падении через край сила обнуляется
        if (flaming == true) // когда сгорает не тратиться
        {
            force = 100;
        }
        if (force < 1)
        {
            force = 1;
        }
        if (force > 100) // лимит наполнения 100%
        {
            force = 100;
        }

		ship.transform.localScale = new Vector3(0.5f+force/250, 0.5f + force / 250, 1f); // отображаемый размер шипов зависит от силы мяча

        // Tiers: below 20 is 0, below 45 is 1, below 75 is 2, and anything else is 3; colors and
        // progresses each need at least four entries.
        if (force >= 1 && force < 20) // сила удара по кирпичу зависит от силы мяча
        {
            gameObject.GetComponent<SpriteRenderer>().color = colors[0]; // разные цвета при уменьшении или увеличении силы шипов, в зависимости от уровня
            strikeforce = 0;
            mainprog = progresses[0];
        }
        else if (force >= 20 && force < 45)
        {
            gameObject.GetComponent<SpriteRenderer>().color = colors[1]; // второй уровень шипов
            strikeforce = 1;
            mainprog = progresses[1];
        }
        else if (force >= 45 && force < 75)
        {
            gameObject.GetComponent<SpriteRenderer>().color = colors[2]; // третий уровень шипов
            strikeforce = 2;
            mainprog = progresses[2];
        }
        else
        {
            gameObject.GetComponent<SpriteRenderer>().color = colors[3]; // четвертый уровень шипов
            strikeforce = 3;
            mainprog = progresses[3];
        }

        ship.GetComponent<SpriteRenderer>().color = gameObject.GetComponent<SpriteRenderer>().color; // шипы меняют цвет под цвет мяча
        gameObject.GetComponent<TrailRenderer>().material.color = gameObject.GetComponent<SpriteRenderer>().color; // хвост меняет цвет под цвет мяча

        // Beyond 5.5 units from the origin the ball counts as lost: power-ups and force reset, a
        // life is taken, the loss sound plays only if lives remain, and each active doge-tagged
        // object is reset and regrown.
        if (Vector3.Distance(transform.position, Vector3.zero) > 5.5f)
        {
            force = 1;
            bomb = false;
            flaming = false;
            particlesfire.SetActive(false);
            gameObject.GetComponent<SpriteRenderer>().sprite = sprites[0];
            GetComponent<Rigidbody>().velocity = Vector3.zero;
            PlayerPrefs.SetInt("lives", PlayerPrefs.GetInt("lives") - 1);
            if (PlayerPrefs.GetInt("lives") != 0)
            {
                audio.PlayOneShot(sounds[2]);
            }
            transform.position = new Vector3(0, -4, 0);
            set = true;
            
            GameObject[] doges = GameObject.FindGameObjectsWithTag("doge");

            for (int i = 0; i < doges.GetLength(0); i++)
            {
                doges[i].GetComponent<doge>().grow = false;
                doges[i].GetComponent<doge>().cut = false;
                doges[i].GetComponent<doge>().regrow();
            }


        }


    }

    /// <summary>
    /// Damage lands when the ball leaves a brick: a flaming ball destroys the brick outright;
    /// otherwise hit drops by strikeforce (at least 1) and the brick checks itself against the
    /// current tier.
    /// </summary>
    void OnCollisionExit(Collision other)
    {
        if (other.gameObject.tag == "brick")
        {
            audio.PlayOneShot(sounds[1]);
           
            if (flaming == true)
            {
                Instantiate(particlesexplose, transform.position, Quaternion.identity);
                other.gameObject.GetComponent<brick>().flamedestroy();
                audio.PlayOneShot(sounds[3]);
            }
            if (flaming == false)
            {
            if (strikeforce > 0)
            {
                other.gameObject.GetComponent<brick>().hit=other.gameObject.GetComponent<brick>().hit - strikeforce;
            }
            else
            {
            other.gameObject.GetComponent<brick>().hit--;
            }
                other.gameObject.GetComponent<brick>().check = true;
                other.gameObject.GetComponent<brick>().Check(strikeforce);
            }
        }
    }


    void OnCollisionEnter(Collision other)
    {
        if (other.gameObject.tag == "brick")
        {
            // hit still holds its value from before this contact, because damage is applied in
            // OnCollisionExit, so this sound plays when the brick has one hit left.
            if (other.gameObject.GetComponent<brick>().hit == 1)
            {
                audio.PlayOneShot(sounds[4]);
            }
            // Each brick contact adds 6 to force, which equals three seconds of decay.
            force += 6; // увеличение силы шипов при ударе о кирпич
            Instantiate(particles,transform.position,Quaternion.identity);
           
            // A bomb destroys every brick whose name matches the struck one, including that brick,
            // then reverts to the normal sprite and is used up.
            if (bomb == true)
            { 
                Instantiate(particlesexplose, transform.position, Quaternion.identity);
                bomb = false;
                audio.PlayOneShot(sounds[4]);
                string name = other.gameObject.name;
                GameObject[] bricks = GameObject.FindGameObjectsWithTag("brick");
                for (int i = 0; i < bricks.GetLength(0); i++)
                {
                    if (bricks[i].name == name)
                    {
                        bricks[i].GetComponent<brick>().flamedestroy();
                    }
                }
                gameObject.GetComponent<SpriteRenderer>().sprite = sprites[0];
                    
            }
        }
        else if (other.gameObject.tag == "doge")
        {
            audio.PlayOneShot(sounds[0]);
        }
        else if (other.gameObject.tag == "wall")
        {
            Instantiate(particles, transform.position, Quaternion.identity);
            audio.PlayOneShot(sounds[3]);
        }
        else if (other.gameObject.tag == "defence")
        {
            Instantiate(particles, transform.position, Quaternion.identity);
            audio.PlayOneShot(sounds[3]);
        }
    }


    void OnGUI()
    {
        // The progress bar is hidden while time is stopped; its fill width is force percent of the
        // background, so a force of 50 fills half of it.
        if(Time.timeScale > 0)
        {
        GUI.DrawTexture(new Rect(Screen.width-scrwidth*1.2f, scrheight/2, scrwidth, scrheight / 8), progressBackground);
        GUI.DrawTexture(new Rect(Screen.width - scrwidth*1.2f, scrheight / 2, (scrwidth * force/100), scrheight / 8), mainprog);
        }
    }
}
