using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class Readystart : MonoBehaviour
{
    public GameObject UIText;


    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine("Blink");
    }

    /// <summary>
    /// Blinks UIText three times, half a second off and half a second on, about 3 seconds in all.
    /// </summary>
    IEnumerator Blink()
    {
        int i = 0;
        while (i < 3)
        {
            UIText.active = false;
            yield return new WaitForSeconds(0.5f);
            UIText.active = true;
            yield return new WaitForSeconds(0.5f);
            i++;
        }
    }
    // Update is called once per frame
    void Update()
    {

    }

}
