using UnityEngine;
 
/// <summary>
/// Moves the bullet along its local up direction, so it flies the way it was rotated when spawned.
/// </summary>
public class BulletMove : MonoBehaviour {
 
	public float moveSpeed = 6;
 
	//an explosion effect to spawn after enemy destruction (drag your "StandardExplosion" prefab here)
	public GameObject explosionPrefab;
 
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
		// Without Time.deltaTime, bullet speed would depend on frame rate.
		transform.Translate(Vector3.up * Time.deltaTime * moveSpeed);        
	}
 
	/* OnTriggerEnter is called when th Collider other enters the trigger */
	private void OnTriggerEnter2D(Collider2D other)
	{
		//check if the object we've hit has a tag comparing to "Enemy"
		if(other.gameObject.tag.Equals("Enemy") && gameObject.tag=="bullet"){
			//destroy the bullet itself
			Destroy(gameObject);
		}
	}
}
