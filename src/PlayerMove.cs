/*
 * Moves the player sideways and keeps it on screen. Enemy hits cost one life, and at zero the
 * player is destroyed and the named Canvas2 game-over objects are shown. Item tags change fields
 * on the BulletShoot component of bul and add to counters on the diereason component of sol. The
 * counter on sol goes up on every pickup, even when the BulletShoot change is blocked by its
 * limit.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class PlayerMove : MonoBehaviour
{
    public GameObject explosionPrefab; //폭발효과 프리팹
    public GameObject afdielanol;
    public Slider HPBar;
    public float moveSpead = 1f;
    public GameObject bul;
    public GameObject end;
    public GameObject boss;
    public GameObject skill;
    public GameObject sol;
    public int maxlife = 3;
    public int life = 3;




    void Start()
    {

    }
    void Update()
    {
        // Only the horizontal axis is read, and scaling by deltaTime makes moveSpead a speed in
        // units per second.
        Vector3 moveX = new Vector3( Input.GetAxis("Horizontal")* moveSpead * Time.deltaTime, 0f, 0f);
        transform.Translate(moveX);
        //ViewportPoint : 유니티에서 디스플레이의 좌 하단에서 (0,0), 우 상단 (1,1)
        Vector3 viewpos = Camera.main.WorldToViewportPoint(transform.position);
        // The position is clamped in viewport space and then converted back, which keeps the pivot
        // inside the camera view; a viewport x of 1.05 becomes 1.0.
        viewpos.x = Mathf.Clamp01 (viewpos.x);
        viewpos.y = Mathf.Clamp01 (viewpos.y);
        Vector3 worldPos = Camera.main.ViewportToWorldPoint(viewpos);
        transform.position = worldPos;
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag.Equals("Enemy"))
        {
            Destroy(other.gameObject);
            Instantiate(explosionPrefab, other.transform.position, Quaternion.identity);
            // Each Enemy contact removes one life, so with the default of 3 the third hit ends the
            // game.
            life--;
            Debug.Log(life);
            // Game over comes when life reaches 0.
            if (life == 0)
            {
                Destroy(gameObject);
                // Destroy takes effect at the end of the frame, so transform.position can still be
                // read for the explosion here.
                Instantiate(explosionPrefab, transform.position, Quaternion.identity);
                // GameObject.Find only finds active objects, so Canvas2 must be active, while
                // transform.Find also reaches its inactive children.
                GameObject.Find("Canvas2").transform.Find("Panel").gameObject.SetActive(true);
                GameObject.Find("Canvas2").transform.Find("Button").gameObject.SetActive(true);
                GameObject.Find("Canvas2").transform.Find("Button2").gameObject.SetActive(true);
                GameObject.Find("Canvas2").transform.Find("Text").gameObject.SetActive(true);
                GameObject.Find("Canvas2").transform.Find("Text3").gameObject.SetActive(true);
            }
        }

        if (other.gameObject.tag == "dieitem")
        {
            // afdielanol appears at the fixed world point (-1, 17, 0), not where the item was
            // picked up.
            Instantiate(afdielanol, new Vector3(-1, 17, 0), Quaternion.identity);
            sol.GetComponent<diereason>().ti = sol.GetComponent<diereason>().ti + 1;
        }
        if (other.gameObject.tag == "lamen")
        {
            // bulletnum only goes up while it is 0 or 1, so this path can raise it to at most 2.
            if (bul.GetComponent<BulletShoot>().bulletnum <= 1)
                bul.GetComponent<BulletShoot>().bulletnum = bul.GetComponent<BulletShoot>().bulletnum + 1;
            sol.GetComponent<diereason>().lamen = sol.GetComponent<diereason>().lamen + 1;
        }
        if (other.gameObject.tag == "pokari")
        {
            // shootTime is lowered only while it is at least 0.3, so a value below 0.3 is never
            // lowered further.
            if (bul.GetComponent<BulletShoot>().shootTime >= 0.3)
                bul.GetComponent<BulletShoot>().shootTime = bul.GetComponent<BulletShoot>().shootTime - 0.2f;
            sol.GetComponent<diereason>().poka = sol.GetComponent<diereason>().poka + 1;
        }
        if (other.gameObject.tag == "soju")
        {
            // The guard keeps bulletnum from going below 0.
            if (bul.GetComponent<BulletShoot>().bulletnum >= 1)
                bul.GetComponent<BulletShoot>().bulletnum = bul.GetComponent<BulletShoot>().bulletnum - 1;
            sol.GetComponent<diereason>().soju = sol.GetComponent<diereason>().soju + 1;
        }
        if (other.gameObject.tag == "energydrink")
        {
            // This uses the same 0.3 guard as pokari but adds 0.2 instead.
            if (bul.GetComponent<BulletShoot>().shootTime >= 0.3)
                bul.GetComponent<BulletShoot>().shootTime = bul.GetComponent<BulletShoot>().shootTime + 0.2f;
            sol.GetComponent<diereason>().energy = sol.GetComponent<diereason>().energy + 1;
        }
        if (other.gameObject.tag == "condition")
        {
            // skillnum goes up only while it is 3 or less, so pickups can raise it to at most 4.
            if (bul.GetComponent<BulletShoot>().skillnum <= 3)
                bul.GetComponent<BulletShoot>().skillnum = bul.GetComponent<BulletShoot>().skillnum + 1;
            sol.GetComponent<diereason>().condi = sol.GetComponent<diereason>().condi + 1;
        }
    }
}
