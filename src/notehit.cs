using UnityEngine;
 
/// <summary>
/// Miss zone: a coloured note reaching it is removed, an effect plays at a fixed offset, and the
/// streak resets.
/// </summary>
public class notehit : MonoBehaviour {
 
 
	public GameObject green;
	public GameObject red;
	public GameObject blue;
	public GameObject yellow;

	GameObject gm;

	public GameObject Go_to;
	public GameObject dia_note;
	public GameObject Go_to2;

	// Use this for initialization
	void Start () {
		gm = GameObject.Find("GameManager");
	}
 
	private void OnTriggerEnter2D(Collider2D coll)
	{
		if(coll.gameObject.tag == ("green")) 
		{
			//spawn a blast effect on our collision point:
			Destroy (coll.gameObject);
			// Effects go to the four corners around this zone, 1.5 units across and 1 unit up or
			// down, one corner per colour.
			Instantiate(green,transform.position + new Vector3(1.5f,-1,0), Quaternion.identity);
			gm.GetComponent<GameManager>().ResetStreak();
		}

		if(coll.gameObject.tag == ("blue")) 
		{
			//spawn a blast effect on our collision point:
			Destroy (coll.gameObject);
			Instantiate(blue,transform.position + new Vector3(1.5f,1,0), Quaternion.identity);
			gm.GetComponent<GameManager>().ResetStreak();
		}


		if(coll.gameObject.tag == ("red")) 
		{
			//spawn a blast effect on our collision point:
			Destroy (coll.gameObject);
			Instantiate(red,transform.position + new Vector3(-1.5f,-1,0), Quaternion.identity);
			gm.GetComponent<GameManager>().ResetStreak();
		}

		if(coll.gameObject.tag == ("yellow")) 
		{
			//spawn a blast effect on our collision point:
			Destroy (coll.gameObject);
			Instantiate(yellow,transform.position + new Vector3(-1.5f,1,0), Quaternion.identity);
			gm.GetComponent<GameManager>().ResetStreak();
		}

		// A marker here switches lanes without changing score or streak; the first type also turns
		// on dia_note.
		if(coll.gameObject.tag == ("change_note"))
		{
			Destroy(coll.gameObject);
			Go_to.SetActive(true);
			dia_note.SetActive(true);
		}
		if(coll.gameObject.tag == ("change_note2"))
		{
			Destroy(coll.gameObject);
			Go_to2.SetActive(true);
		}
	}
}
