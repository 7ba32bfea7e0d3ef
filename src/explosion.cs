using UnityEngine;
 
/// <summary>
/// Removes this effect object 0.8 seconds after it is spawned.
/// </summary>
public class explosion : MonoBehaviour {
 
	// Use this for initialization
	void Start () {
		//destroy the clone after spawning
        Destroy(gameObject, 0.8f);
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
