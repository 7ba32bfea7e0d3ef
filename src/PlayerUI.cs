using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class PlayerUI : MonoBehaviour
{
	public Slider HPBar;
	public GameObject HeadUpPosition;
    PlayerMove attribute;

    // Start is called before the first frame update
    void Start()
    {
        attribute = gameObject.GetComponent<PlayerMove>();
    }

    // Update is called once per frame
    void Update()
    {
		// The value lies between 0 and 1 while life is between 0 and maxlife.
		HPBar.value = (float)attribute.life / attribute.maxlife;
		// This pins the bar at a fixed x of 650 on every frame, so no other code can move it.
		HPBar.transform.position = new Vector3(650f, 0f, 0f);
    }
}
