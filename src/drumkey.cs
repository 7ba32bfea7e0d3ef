using UnityEngine;
 
 /// <summary>
 /// Plays hit effects at fixed offsets from this object, without checking for notes or score.
 /// </summary>
 public class drumkey : MonoBehaviour {
 
     public GameObject reddestroy;
     public GameObject yeldestroy;
     public GameObject bludestroy;
     public GameObject gredestroy;
 
     // FixedUpdate is called at a fixed interval and is independent of frame rate.
     // Put physics code here.
     void FixedUpdate ()
     {
         // Tap effects appear once per fixed step for as long as the button is held.
         if (Input.GetMouseButton(0))
           {
               // Origin of ray is the screen position where the user clicked/touched. The direction is the direction
               // of the camera facing and spawning out from the user clicked/touched.
               var ray = Camera.main.ScreenPointToRay(Input.mousePosition);
               // Shoots/casts a ray from the origin and outputs the first collider that collides with the raycast.
               RaycastHit2D hit = Physics2D.GetRayIntersection(ray, Mathf.Infinity);
               if (hit.collider && hit.collider.tag == ("tri_yellow"))
               {
                   // The yellow and green effects sit 2.1 units lower than red and blue, mirrored
                   // left and right at 4 and 7 units.
                   Instantiate(yeldestroy,transform.position + new Vector3(-4,-2.1f,0), Quaternion.identity);
               }
 
               else if (hit.collider && hit.collider.tag == ("tri_red"))
               {
                   Instantiate(reddestroy,transform.position + new Vector3(-7,0,0), Quaternion.identity);
               }
 
			   else if (hit.collider && hit.collider.tag == ("tri_green"))
               {
                   Instantiate(gredestroy,transform.position + new Vector3(4,-2.1f,0), Quaternion.identity);
               }


			   else if (hit.collider && hit.collider.tag == ("tri_blue"))
               {
                   Instantiate(bludestroy,transform.position + new Vector3(7,0,0), Quaternion.identity);
               }
           }

		   // GetKey fires on every step a key is held, not once per press, and only the first held
		   // key in the chain spawns.
		   if(Input.GetKey(KeyCode.S))
		   {
               Instantiate(yeldestroy,transform.position + new Vector3(-4,-2.1f,0), Quaternion.identity);
		   }

		   else if(Input.GetKey(KeyCode.A))
		   {
             Instantiate(reddestroy,transform.position + new Vector3(-7,0,0), Quaternion.identity);
		   }

		   else if(Input.GetKey(KeyCode.F))
		   {
             Instantiate(bludestroy,transform.position + new Vector3(7,0,0), Quaternion.identity);
		   }

		   else if(Input.GetKey(KeyCode.D))
		   {
             Instantiate(gredestroy,transform.position + new Vector3(4,-2.1f,0), Quaternion.identity);
		   }

     }
 }
