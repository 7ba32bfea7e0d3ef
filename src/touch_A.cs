using UnityEngine;

public class touch_A : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Only the first touch is read.
        if(Input.touchCount > 0)
        {
            float touchY = Input.GetTouch(0).position.y;
        }
    }
}
