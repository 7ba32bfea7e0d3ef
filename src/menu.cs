using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Scene loaders for buttons; scene 1 is the game and scene 0 is the menu, by build index.
/// </summary>
public class menu : MonoBehaviour
{
    public int se;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void Startgame()
    {
       SceneManager.LoadScene(1);
    }

    public void endgame()
    {
        SceneManager.LoadScene(0);
    }
}
