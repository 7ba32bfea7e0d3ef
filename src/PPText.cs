/*
 * Each frame, shows the saved PlayerPrefs integer stored under name in this Text.
 */
using UnityEngine.UI;

using UnityEngine;

public class PPText : MonoBehaviour
{

    public string name;

    void Update()
    {
        GetComponent<Text>().text = "" + PlayerPrefs.GetInt(name);
    }
}
