 /*
  * Moves a note straight down at a constant speed by setting its Rigidbody2D velocity every frame.
  */
 using UnityEngine;
 
 public class Note : MonoBehaviour
 {
     Rigidbody2D rb;
     public float speed;
     bool called;
 
     private void Awake() 
     {
         rb = GetComponent<Rigidbody2D>();
     }
     // Update is called once per frame
     void Update()
     {
         rb.velocity = new Vector2 (0f,-speed);
     }
 
 }
