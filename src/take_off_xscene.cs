using UnityEngine;

public class take_off_xscene : MonoBehaviour
{
    public GameObject take_off;
  
    // Start is called before the first frame update
    void Start()
    {
       
    }

    // Update is called once per frame
    void Update()
    {
        // Hides take_off on every frame, so anything that turns it back on is undone the next
        // frame.
        take_off.SetActive(false);
    }
}
