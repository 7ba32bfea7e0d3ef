using UnityEngine;
 
/// <summary>
/// Moves down at MoveSpeed and removes itself once no camera renders it.
/// </summary>
public class EnemyMove : MonoBehaviour {
 
 
	public float MoveSpeed = 5;
 
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		transform.Translate(Vector3.down * Time.deltaTime * MoveSpeed);                        
    }
	
	// if the enemy exits the screen, we'll destroy the clone again
    void OnBecameInvisible() 
    {
		// Destroy the current object.
        Destroy(gameObject);
    }
}
