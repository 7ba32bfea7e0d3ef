/*
 * Turns the object to one of four fixed angles, chosen by clicking a colored triangle or by a key.
 * Q, A, E and D give the same angles as yellow, red, blue and green. A clicked triangle also has
 * Young_shake called on its camerashake component.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class player : MonoBehaviour
{
    /// <summary>
    /// Input is polled in FixedUpdate, which may run zero or several times in a rendered frame.
    /// </summary>
    void FixedUpdate()
    {
        if(Input.GetMouseButton(0))
        {
           Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
           RaycastHit2D hit = Physics2D.GetRayIntersection(ray, Mathf.Infinity);
            // When the ray misses, hit.collider is null, so it is checked before its tag is read.
            if (hit.collider && hit.collider.tag == "tri_yellow") {
                transform.rotation = Quaternion.Euler(0, 0, 155);
                // The clicked triangle must carry a camerashake component for this call to work.
                hit.collider.GetComponent<camerashake>().Young_shake();
            }
            else if (hit.collider && hit.collider.tag == "tri_red") {
                transform.rotation = Quaternion.Euler(0, 0, 205);
                hit.collider.GetComponent<camerashake>().Young_shake();
            }
            else if (hit.collider && hit.collider.tag == "tri_blue") {
                transform.rotation = Quaternion.Euler(0, 0, 25);
                hit.collider.GetComponent<camerashake>().Young_shake();
            }
            else if (hit.collider && hit.collider.tag == "tri_green") {
                transform.rotation = Quaternion.Euler(0, 0, 335);
                hit.collider.GetComponent<camerashake>().Young_shake();
            }
        }
        // Keys are checked after the mouse, so a held key sets the final angle in the same step;
        // among keys, Q is checked first.
        if(Input.GetKey(KeyCode.Q))
        {
            transform.rotation = Quaternion.Euler(0, 0, 155);
        }
        else if(Input.GetKey(KeyCode.A))
        {
            transform.rotation = Quaternion.Euler(0, 0, 205);
        }
        else if(Input.GetKey(KeyCode.E))
        {
            transform.rotation = Quaternion.Euler(0, 0, 25);
        }
        else if(Input.GetKey(KeyCode.D))
        {
            transform.rotation = Quaternion.Euler(0, 0, 335);
        }
    }
}
