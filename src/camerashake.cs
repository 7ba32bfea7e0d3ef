using UnityEngine;
 
/// <summary>
/// Shakes the camera around its position from when the component was enabled, but only while A, E,
/// Q, D or the mouse is held, and puts it back when they are let go.
/// </summary>
public class camerashake : MonoBehaviour
{
    public Transform camTransform;
 
    // How long the object should shake for.
    public float shake;
 
    // Amplitude of the shake. A larger value shakes the camera harder.
    public float shakeAmount = 0.7f;
    public float decreaseFactor = 1.0f;
 
    Vector3 originalPos;
 
    void Awake()
    {
        if (camTransform == null)
        {
            // With no transform assigned, the shake moves this object itself.
            camTransform = transform;
        }
    }
 
    void OnEnable()
    {
        // Saved here, so moving the camera while the component is enabled is undone by the shake.
        originalPos = camTransform.localPosition;
    }
    public void Young_shake()
	{
		 if (Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.E) ||Input.GetKey(KeyCode.Q) ||Input.GetKey(KeyCode.D) || Input.GetMouseButton(0))
        {
            if (shake > 0)
        {
            // insideUnitSphere also offsets z, so the camera's depth moves too.
            camTransform.localPosition = originalPos + Random.insideUnitSphere * shakeAmount;
 
            // shake is set to one frame's time, not decreased, so it stays above zero and the
            // shake goes on while input is held.
            shake = Time.deltaTime * decreaseFactor;
        }
        else
        {
            shake = 0f;
            camTransform.localPosition = originalPos;
		}
     }
        else
            camTransform.localPosition = originalPos;
	}
     void Update()
    {
            Young_shake();
    }
}
