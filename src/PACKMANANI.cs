/*
 * Runs the start screen's minigame. After a 5-second delay, a sprite runs laps around a rectangle,
 * turning at each corner when its position enters a small box. Holding the mouse button over it
 * loads scene 1, and it destroys anything that enters its trigger. The coroutine and Update share
 * side, and while side is 0, Update only checks for clicks.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

//게임 시작창의 미니게임.
public class PACKMANANI : MonoBehaviour
{
    public float MoveSpeed = 5f;
    /// <summary>
    /// side starts at the default 0, which matches no branch, so nothing moves until the coroutine
    /// sets it.
    /// </summary>
    int side;

    void Start()
    {
        // The character stays still for 5 seconds, until WaitToStart sets side to 1.
        StartCoroutine("WaitToStart");
    }

    void Update()
    {
        // side is the side of a rectangular path being run: 1 goes right, 2 goes down, 3 goes
        // left and 4 goes up.
        if (side == 1)
        {
            transform.rotation = Quaternion.Euler(0, 0, 0);
            // Translate works in local space by default, so moving right after the rotation above
            // moves the sprite the way it faces; at 270 degrees, local right points down in world
            // space.
            transform.Translate(Vector3.right * Time.deltaTime * MoveSpeed);
            // A corner fires only when both coordinates fall inside a box; here y must already lie
            // between -1.2 and -1, so a sprite running at y = -1.1 turns as soon as x passes 7.
            if (transform.position.x > 7)
            {
                if (transform.position.x < 9)
                {
                    if (transform.position.y < -1)
                    {
                        if (transform.position.y > -1.2)
                        {
                            side = 2;
                        }
                    }
                }
            }
        }

        else if (side == 2)
        {
            transform.rotation = Quaternion.Euler(0, 0, 270);
            transform.Translate(Vector3.right * Time.deltaTime * MoveSpeed);
            // Going down, x stays fixed, so the turn happens once y falls into the window between
            // -5 and -4.
            if (transform.position.x > 7)
            {
                if (transform.position.x < 9)
                {
                    if (transform.position.y < -4)
                    {
                        if (transform.position.y > -5)
                        {
                            side = 3;
                        }
                    }
                }
            }
        }

        else if (side == 3)
        {
            transform.rotation = Quaternion.Euler(0, 0, 180);
            transform.Translate(Vector3.right * Time.deltaTime * MoveSpeed);
            // Going left, y stays near the bottom edge, and the turn comes once x drops into the
            // window between -9 and -7.
            if (transform.position.x < -7)
            {
                if (transform.position.x > -9)
                {
                    if (transform.position.y < -4)
                    {
                        if (transform.position.y > -5)
                        {
                            side = 4;
                        }
                    }
                }
            }
        }
     else if (side == 4)
        {
            transform.rotation = Quaternion.Euler(0, 0, 90);
            transform.Translate(Vector3.right * Time.deltaTime * MoveSpeed);
            if (transform.position.x < -7)
            {
                if (transform.position.x > -9)
                {
                    if (transform.position.y < -1)
                    {
                        // This y window is slightly wider than the side 1 window, and the sprite
                        // must cross it while climbing to start the next lap.
                        if (transform.position.y > -1.22)
                        {
                            side = 1;
                        }
                    }
                }
            }
     }





        // GetMouseButton is true on every frame the button is held, so the raycast runs each frame
        // and not just on the press.
        if (Input.GetMouseButton(0))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            //Physics는 3D, Physics2D는 2D.
            RaycastHit2D hit = Physics2D.GetRayIntersection(ray, Mathf.Infinity);
            //Physics는 Raycasthit.
            if (hit.collider && hit.collider.tag == "pacman")
            {
                // This loads by build index, so it depends on the build settings order.
                SceneManager.LoadScene(1);
            }
        }
    }

    IEnumerator WaitToStart()
    {
               yield return new WaitForSeconds(5.0f);
                side = 1;
    }

    private void OnTriggerEnter2D(Collider2D coll)
    {
        // The tag is not checked, so every collider that triggers against this object is
        // destroyed.
        Destroy(coll.gameObject);
    }
    
}
