/*
 * Spawns one note prefab for each key press, offset along x from this object: Q yellow at -4, E
 * blue at -1, A red at +2, D green at +5. This gives four lanes 3 units apart, and keys pressed in
 * the same frame each spawn.
 */
using UnityEngine;
 
public class notemake : MonoBehaviour
{

	public GameObject red;
	public GameObject blue;
	public GameObject green;
	public GameObject yellow;
 
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown (KeyCode.Q)) 
        {
            Instantiate(yellow,transform.position + new Vector3(-4,0,0), Quaternion.identity);
        }

		if(Input.GetKeyDown (KeyCode.E)) 
        {
            Instantiate(blue,transform.position+ new Vector3(-1,0,0), Quaternion.identity);
        }

		if(Input.GetKeyDown (KeyCode.A)) 
        {
            Instantiate(red,transform.position+ new Vector3(2,0,0), Quaternion.identity);
        }
        if(Input.GetKeyDown (KeyCode.D)) 
        {
            Instantiate(green,transform.position+ new Vector3(5,0,0), Quaternion.identity);
        }


	}
}
