/*
 * Trigger zone that scores notes automatically. A note tagged red, yellow, blue or green that
 * enters is destroyed and replaced by the matching effect prefab at its position. Each such note
 * also adds to the streak and the saved score on the GameManager found at Start. A change_note is
 * scored the same way and activates Go_to. Every frame take_off is switched off.
 */
using UnityEngine;
 
 public class noteget : MonoBehaviour
 {
    GameObject gm;
    public GameObject red;
    public GameObject yellow;
    public GameObject blue;
    public GameObject green;

    public GameObject take_off;

    public GameObject Go_to;
     // Use this for initialization
     void Start()
     {
         // Found by name, so a scene object called GameManager must exist before any trigger
         // fires.
         gm = GameObject.Find("GameManager");
        
     }

     void Update()
     {
       take_off.SetActive(false);
     }
 
    void OnTriggerEnter2D (Collider2D coll)
     {

    if (coll.gameObject.tag == ("red"))
    {
           Destroy (coll.gameObject);
          // Destroy takes effect at the end of the frame, so the note's position can still be read
          // here.
          Instantiate(red, coll.transform.position, Quaternion.identity);
           gm.GetComponent<GameManager>().AddStreak();
           AddScore();
    }

         if (coll.gameObject.tag == ("yellow"))
    {
           Destroy (coll.gameObject);
          Instantiate(yellow, coll.transform.position, Quaternion.identity);
           gm.GetComponent<GameManager>().AddStreak();
           AddScore();
    }

        if (coll.gameObject.tag == ("blue"))
    {
          Destroy (coll.gameObject);
          Instantiate(blue, coll.transform.position, Quaternion.identity);
          gm.GetComponent<GameManager>().AddStreak();
          AddScore();
    }

        if (coll.gameObject.tag == ("green"))
    {
          Destroy (coll.gameObject);
          Instantiate(green, coll.transform.position, Quaternion.identity);
          gm.GetComponent<GameManager>().AddStreak();
          AddScore();
    }


	     if (coll.gameObject.tag == ("change_note"))
     {
          Destroy (coll.gameObject);
          Go_to.SetActive(true);
          gm.GetComponent<GameManager>().AddStreak();
           AddScore();
      }

     }

	/// <summary>
	/// Adds whatever GameManager.GetScore returns to the persisted Score total.
	/// </summary>
	private void AddScore()
 	{
 		PlayerPrefs.SetInt("Score",PlayerPrefs.GetInt("Score") + gm.GetComponent<GameManager>().GetScore());
 	}
 }
