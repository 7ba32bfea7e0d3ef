using UnityEngine;
 
/// <summary>
/// Moves its object left at MoveSpeed units per second, independent of frame rate.
/// </summary>
public class dialeft : MonoBehaviour {
 
	public float MoveSpeed = 5;
 
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		transform.Translate(Vector3.left * Time.deltaTime * MoveSpeed);                        
    }
}
