/*
 * Spawns one note prefab at this object's position for each key press: S yellow, F blue, A red, D
 * green. The checks are independent, so several keys pressed in the same frame each spawn a note.
 */
using UnityEngine;
 
public class dianotemaker : MonoBehaviour {
 
	public GameObject red;
	public GameObject blue;
	public GameObject green;
	public GameObject yellow;
 
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown (KeyCode.S)) 
        {
            Instantiate(yellow,transform.position, Quaternion.identity);
        }
 
		if(Input.GetKeyDown (KeyCode.F)) 
        {
            Instantiate(blue,transform.position, Quaternion.identity);
        }

		if(Input.GetKeyDown (KeyCode.A)) 
        {
            Instantiate(red,transform.position, Quaternion.identity);
        }
        if(Input.GetKeyDown (KeyCode.D)) 
        {
            Instantiate(green,transform.position, Quaternion.identity);
        }


	}
}
