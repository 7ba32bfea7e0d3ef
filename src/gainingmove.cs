using UnityEngine;
 
/// <summary>
/// Moves down at moveSpeed and is destroyed once no camera renders it.
/// </summary>
public class gainingmove : MonoBehaviour {
 
	public float moveSpeed = 2;
 
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
		transform.Translate(Vector3.down * Time.deltaTime * moveSpeed);        
	}
	
	// if the object exits the screen, we'll destroy it
    void OnBecameInvisible() 
    {
		// Destroy the current object.
        Destroy(gameObject);
    }
}
