using UnityEngine;
 
/// <summary>
/// Spawns the assigned note prefab at this position each time its key is pressed.
/// </summary>
public class notemaker : MonoBehaviour {
 
	public GameObject note;
	public KeyCode key;
 
       // Use this for initialization
       void Start()
       {
           // Only this spawner is turned to 120 degrees; notes spawn with identity rotation.
           transform.rotation = Quaternion.Euler(0f,0f,120f);
      }
 
       // Update is called once per frame
       void Update ()
       {
			if(Input.GetKeyDown (key)) 
			{
			  Instantiate(note,transform.position, Quaternion.identity);
			}
       }
 
}
