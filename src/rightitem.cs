using UnityEngine;

public class rightitem : MonoBehaviour
{
    public float MoveSpeed = 5f;
   
    // Start is called before the first frame update
    void Start()
    {
       
    }

    // Update is called once per frame
    void Update()
    {
        // Moves the item left at MoveSpeed world units per second.
        transform.Translate(Vector3.left * Time.deltaTime * MoveSpeed);
    }

    /// <summary>
    /// The item is removed when it touches a crt-tagged collider or when it leaves every camera's
    /// view.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.tag == "crt")
        {
            Destroy(gameObject);
        }
    }
    void OnBecameInvisible()
    {
        Destroy(gameObject);

    }
}
class UIText
{
    
}
