using UnityEngine;
 
/// <summary>
/// Moves along its local up direction and is destroyed when it touches a "crt" object or leaves the
/// view.
/// </summary>
public class downitem : MonoBehaviour {
 
	public float MoveSpeed = 5;
 
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		transform.Translate(Vector3.up * Time.deltaTime * MoveSpeed);                        
    }

	void OnTriggerEnter2D (Collider2D coll)
     {
          if (coll.gameObject.tag == "crt")
          {
               Destroy (gameObject);
          }
     }

     /// <summary>
     /// Called only when no camera sees the object, including the Scene view camera in the editor.
     /// </summary>
     void OnBecameInvisible() 
     {
         Destroy(gameObject);
     }


}
