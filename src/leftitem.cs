using UnityEngine;
 
/// <summary>
/// Moves right and is destroyed when it touches a "crt" object or leaves the view.
/// </summary>
public class leftitem : MonoBehaviour {
 
	public float MoveSpeed = 5;
 
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		transform.Translate(Vector3.right * Time.deltaTime * MoveSpeed);                        
    }

    	void OnTriggerEnter2D (Collider2D coll)
     {
          if (coll.gameObject.tag == "crt")
          {
               Destroy (gameObject);
          }
     }


     void OnBecameInvisible() 
     {
         Destroy(gameObject);
     }



}
