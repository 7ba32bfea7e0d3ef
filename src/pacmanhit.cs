/*
 * Destroys every object not tagged Player that enters its trigger and resets the streak on the
 * GameManager found at Start.
 */
using UnityEngine;
 
public class pacmanhit : MonoBehaviour {
     GameObject note;
    GameObject gm;
     public GameObject hit;
 public Animator animator;

	// Use this for initialization
	void Start () {
         gm = GameObject.Find("GameManager");
	}
	
	private void OnTriggerEnter2D(Collider2D coll)
	{
		if(coll.gameObject.tag != ("Player")) 
		{
			Destroy (coll.gameObject);
            gm.GetComponent<GameManager>().ResetStreak();
		}
	}
}
