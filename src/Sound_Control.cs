using UnityEngine;
 
 
 /// <summary>
 /// Plays the attached AudioSource after a delay, given in seconds in time.
 /// </summary>
 public class Sound_Control : MonoBehaviour
 {
     private AudioSource myAudio;
 
     public float time;
     // Start is called before the first frame update
     void Start()
     {
         myAudio = GetComponent<AudioSource>();
          // Needs an AudioSource on the same object, or this line fails.
          myAudio.PlayDelayed(time);
     }

     void Update()
     {
     }


 }
