using UnityEngine;

public class upitem : MonoBehaviour
{
    public float MoveSpeed = 5f;
   
    // Start is called before the first frame update
    void Start()
    {
       
    }

    // Update is called once per frame
    void Update()
    {
        // Moves the item down at MoveSpeed world units per second.
        transform.Translate(Vector3.down * Time.deltaTime * MoveSpeed);
    }
}
