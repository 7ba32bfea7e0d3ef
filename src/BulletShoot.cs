using UnityEngine;
using UnityEngine.UI;
 
/// <summary>
/// Fires bullets on a shared cooldown while Space is held; bulletnum picks the spread and C uses a
/// limited skill.
/// </summary>
public class BulletShoot : MonoBehaviour {
 
    public GameObject bullet;
	public GameObject bullet2;
    public GameObject bullet3;
	public GameObject skill;
 
	private float time = 0;
 
	public float shootTime = 0.5f;
    public int bulletnum;
    public int skillnum;

    public Text skillnumber;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		//increment time by the framerate to make it independent of our machine quality:
		time += Time.deltaTime;


        // bulletnum 0 fires one bullet, 1 fires three, 2 fires five; any other value fires
        // nothing.
        if ((time > shootTime) && Input.GetKey(KeyCode.Space) && bulletnum==0)
        {
            // The timer is reset inside each branch, so only one pattern fires per cooldown.
            time = 0;
            Instantiate(bullet, transform.position, transform.rotation);           
        }
        
        if ((time > shootTime) && Input.GetKey(KeyCode.Space) && bulletnum == 1)
        {
            time = 0;
            Instantiate(bullet, transform.position, transform.rotation);
            // Side bullets are 0.28 units apart and outer ones 0.56, along the world x axis.
            Instantiate(bullet2, transform.position + new Vector3(-0.28f,0,0), transform.rotation);
            Instantiate(bullet2, transform.position + new Vector3(0.28f,0,0), transform.rotation);
        }

        if ((time > shootTime) && Input.GetKey(KeyCode.Space) && bulletnum == 2)
        {
            time = 0;
            Instantiate(bullet, transform.position, transform.rotation);
            Instantiate(bullet2, transform.position + new Vector3(-0.28f, 0, 0), transform.rotation);
            Instantiate(bullet2, transform.position + new Vector3(0.28f, 0, 0), transform.rotation);
            Instantiate(bullet3, transform.position + new Vector3(0.56f,0,0), transform.rotation);
            Instantiate(bullet3, transform.position + new Vector3(-0.56f, 0, 0), transform.rotation);
        }
        
        // The skill uses the same timer, so firing it delays the next shot and the reverse.
        if ((time > shootTime) && Input.GetKey(KeyCode.C) && skillnum >=1)
        {
            time = 0;
			Instantiate(skill, transform.position, transform.rotation);
            skillnum--;
        }

        // Updated every frame so the label matches skillnum after a skill is used.
        skillnumber.text = ":" + skillnum;
        
        //when the space bar is clicked, create an instance of our bullet prefab which we'll drag into the "bullet" variable in
        //the editor. transform.position lets the new bullet spawn right where our player is at and transform.rotation lets the bullet
        //spawn rotated in the same way our player is rotated.

        
	}
}
