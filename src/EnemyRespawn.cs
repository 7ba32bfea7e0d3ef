using UnityEngine;
 
/// <summary>
/// Spawns Enemy2 at once, then again each time respawnTime seconds pass.
/// </summary>
public class EnemyRespawn : MonoBehaviour {
 
	public GameObject Enemy2;
 
	private float time;
	public float respawnTime = 4f;
	
	// Use this for initialization
	void Start () {

	Instantiate(Enemy2, transform.position, transform.rotation);	
 
	}
	
	// Update is called once per frame
	void Update () {
		//increment time by the framerate to make it independent of our machine quality:
					time += Time.deltaTime;
 
		//if our time variable is greater than our own defined respawnTime (e.g. 4 seconds)
		//we'll create a clone of our Enemy and let it spawn at the spawn object's position / rotation
				if(time > respawnTime)
				{
				// Setting time to 0 drops the extra past respawnTime, so the gaps grow a little
				// longer than respawnTime.
				time = 0;
				Instantiate(Enemy2, transform.position, transform.rotation);
				}

		
	}
}
