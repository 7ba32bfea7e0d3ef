using UnityEngine;
 using UnityEngine.SceneManagement;
 using UnityEngine.UI;
 
/// <summary>
/// Hit zone that remembers the last note whose colour tag entered its trigger and clears it when
/// the matching key or triangle is pressed, or when that note leaves the trigger.
/// </summary>
public class diaget : MonoBehaviour
 {
    GameObject gm;
    public GameObject GO_TO;
    /// <summary>
    /// 0 means no note is waiting; 1 yellow, 2 red, 3 blue, 4 green, as set in OnTriggerEnter2D.
    /// </summary>
    int active = 0;
    /// <summary>
    /// Only the most recent note is kept, so a second note entering overwrites the first.
    /// </summary>
    GameObject note;
 
    public GameObject reddestroy;
    public GameObject yeldestroy;
    public GameObject bludestroy;
    public GameObject gredestroy;
 
    public KeyCode keyred;
    public KeyCode keyyellow;
    public KeyCode keyblue;
    public KeyCode keygreen;
 
    public int Go_scene;

    
 
     // Use this for initialization
     void Start()
     {
         // Needs an object named "GameManager" in the scene; every hit and marker below uses it.
         gm = GameObject.Find("GameManager");
    }
 
     // Update is called once per frame, so no one-frame key press is missed or seen twice.
     void Update()
     {
         // Mouse and touch input is checked first, so while the button is held, key presses in
         // this frame are ignored.
         if (Input.GetMouseButton(0))
         {
             // Origin of ray is the screen position where the user clicked/touched. The direction is the direction
             // of the camera facing and spawning out from the user clicked/touched.
             var ray = Camera.main.ScreenPointToRay(Input.mousePosition);
             // Shoots/casts a ray from the origin and outputs the first collider that collides with the raycast.
             RaycastHit2D hit = Physics2D.GetRayIntersection(ray, Mathf.Infinity);
             // The tap only counts when the triangle's colour matches the waiting note's colour.
             if (hit.collider && hit.collider.tag == ("tri_yellow") && active == 1)
             {
                Destroy(note);
                Instantiate(yeldestroy,transform.position, Quaternion.identity);
                // Resetting to 0 stops the same note from scoring twice on later steps.
                active = 0;
                AddScore();
               gm.GetComponent<GameManager>().AddStreak();
             }

             else if (hit.collider && hit.collider.tag == ("tri_red") && active == 2)
             {
                Destroy(note);
                Instantiate(reddestroy,transform.position, Quaternion.identity);
                active = 0;
                AddScore();
                gm.GetComponent<GameManager>().AddStreak();
             }
 
             else if (hit.collider && hit.collider.tag == ("tri_green") && active == 4)
             {
                Destroy(note);
                Instantiate(gredestroy,transform.position, Quaternion.identity);
                active = 0;
                AddScore();
                gm.GetComponent<GameManager>().AddStreak();
             }

             else if (hit.collider && hit.collider.tag == ("tri_blue") && active == 3)
             {
                Destroy(note);
                Instantiate(bludestroy,transform.position, Quaternion.identity);
                active = 0;
                AddScore();
                gm.GetComponent<GameManager>().AddStreak();
             }
         }

         else if(Input.GetKeyDown(keyred) && active == 2)
         {
            Destroy(note);
            Instantiate(reddestroy,transform.position, Quaternion.identity);
            active = 0;
            gm.GetComponent<GameManager>().AddStreak();
             AddScore();    
         }

         else if(Input.GetKeyDown(keyyellow) && active == 1)
         {
            Destroy(note);
            Instantiate(yeldestroy,transform.position, Quaternion.identity);
            active = 0;
            gm.GetComponent<GameManager>().AddStreak();
            AddScore();
         }

         else if(Input.GetKeyDown(keygreen) && active == 4)
         {
            Destroy(note);
            Instantiate(gredestroy,transform.position, Quaternion.identity);
            active = 0;
            gm.GetComponent<GameManager>().AddStreak();
             AddScore();
         }

         else if(Input.GetKeyDown(keyblue) && active == 3)
         {
            Destroy(note);
            Instantiate(bludestroy,transform.position, Quaternion.identity);
            active = 0;
            gm.GetComponent<GameManager>().AddStreak();
             AddScore();
         }
     }   
 
     private void OnTriggerEnter2D(Collider2D coll)
     {
         if (coll.gameObject.tag == "yellow")
         {
              active = 1;
             note = coll.gameObject;
         }
         else if (coll.gameObject.tag == "red")
         {
              active = 2;
             note = coll.gameObject;
         }
         else if (coll.gameObject.tag == "blue")
         {
              active = 3;
             note = coll.gameObject;
         }
         else if (coll.gameObject.tag == "green")
         {
              active = 4;
             note = coll.gameObject;
         }

         else if (coll.gameObject.tag == "change_note")
         {
            // A lane-change marker turns on GO_TO and also counts as a hit for streak and score.
            Destroy(coll.gameObject);
            GO_TO.SetActive(true);
            gm.GetComponent<GameManager>().AddStreak();
             AddScore();
         }

         else if (coll.gameObject.tag == "Last_game_note")
         {
            // Win is called before the scene changes, because loading the scene ends this object.
            gm.GetComponent<GameManager>().Win();
             Destroy(coll.gameObject);
            SceneManager.LoadScene(Go_scene);
             
         }
     }

     private void OnTriggerExit2D(Collider2D coll)
     {
         // A note that passed unhit can no longer be scored.
         if (coll.gameObject == note)
              active = 0;
     }

     /// <summary>
     /// Adds the GameManager's current score value to the saved "Score" total; a missing key reads
     /// as 0.
     /// </summary>
     private void AddScore()
 	{
 		PlayerPrefs.SetInt("Score",PlayerPrefs.GetInt("Score") + gm.GetComponent<GameManager>().GetScore());
 	}
 }
