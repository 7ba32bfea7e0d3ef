/*
 * Flashes this sprite a translucent colour for 0.1 seconds when any of four configured keys is
 * pressed, then restores the colour saved in Start. Awake caches the SpriteRenderer so that Start
 * can read its colour. Each key press starts its own coroutine, so flashes can overlap.
 */
using System.Collections;
 using System.Collections.Generic;
 using UnityEngine;
 
 public class thirdbar : MonoBehaviour
 {
     SpriteRenderer sr;
     public KeyCode keyred;
     public KeyCode keyyellow;
     public KeyCode keyblue;
     public KeyCode keygreen;
     bool active;
    GameObject note;
	GameObject gm;

     Color old;


     private void Awake() 
     {
         sr = GetComponent<SpriteRenderer>();
     }
     // Start is called before the first frame update
     void Start()
     {
        // Captured before any flash can run, since Update, and so any coroutine, only starts after
        // Start.
        old = sr.color;
     }
 
     void Update()
     {
         if(Input.GetKeyDown(keyred))
         {
             StartCoroutine(RED());
         }
         if(Input.GetKeyDown(keyyellow))
         {
             StartCoroutine(YELLOW());
         }
 
 	if(Input.GetKeyDown(keygreen))
         {
             StartCoroutine(GREEN());
         }

	 if(Input.GetKeyDown(keyblue))
         {
             StartCoroutine(BLUE());
         }

     }

     IEnumerator RED()
     {
         sr.color = new Color(0.922f,0.56f,0.56f,0.398f);
         // If another flash starts within this 0.1 s, whichever coroutine ends last still restores
         // old, so the bar returns to its base colour.
         yield return new WaitForSeconds(0.1f);
         sr.color = old;
     }
 
     IEnumerator YELLOW()
     {
         sr.color = new Color(0.969f,0.945f,0.56f,0.398f);
         yield return new WaitForSeconds(0.1f);
         sr.color = old;
     }
	
	 IEnumerator GREEN()
     {
         sr.color = new Color(0.71f,0.914f,0.73f,0.398f);
         yield return new WaitForSeconds(0.1f);
         sr.color = old;
     }
 
     IEnumerator BLUE()
     {
         sr.color = new Color(0.586f,0.695f,0.855f,0.398f);
         yield return new WaitForSeconds(0.1f);
         sr.color = old;
     }

 }
