using UnityEngine;
 
 /// <summary>
 /// Scrolls the texture of the quad vertically so the background looks endless.
 /// </summary>
 public class BGscroll : MonoBehaviour {
 
    Renderer quadRenderer;
    public GameObject quadGameObject;
 
    public float Scroll_speed = 1f;
    // Use this for initialization
    void Start () {
        quadRenderer = quadGameObject.GetComponent<Renderer>();
    }
 
     // Update is called once per frame
     void Update () {
         
         // The offset is based on total game time, not on an added-up value; at speed 1 and 2.5
         // seconds it is (0, 2.5).
         Vector2 currentOffset = new Vector2(0, Time.time * Scroll_speed);
 
         // Using .material gives a per-renderer material copy, so other objects sharing the
         // material are left unchanged.
         quadRenderer.material.mainTextureOffset = currentOffset;
     }
 }
