/*
 * Runs the start screen by switching GameObjects on and off. Choosing a song shows that song's
 * objects and hides the other's; handclap also shows START and hides LOCK, and yeomyung does the
 * reverse. The play and stop methods swap each song's hand_Song or yeo_Song object with its _x
 * partner. Startgamesss loads scene index 2, and locked spawns a copy of x at this object's
 * position.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

//게임시작창과 관련된 코드
public class GAMESTART : MonoBehaviour
{
    public GameObject handclap;
    public GameObject yeomyung;
    public GameObject LOCK;
    public GameObject START;
    public GameObject x;
    //노래 관련
    public GameObject hand_Song;
    public GameObject yeo_Song;
    public GameObject hand_Song_x;
    public GameObject yeo_Song_x;
    public AudioSource music;

    //게임시작 Scene2로 넘어감
    public void Startgamesss()
    {
        // The scene is loaded by build index, so the scene order in the build settings decides
        // which scene opens.
        SceneManager.LoadScene(2);
    }

    //핸드클랩 선택했을 때
    public void HANDCLAPsong()
    {
          // Both selection handlers also set the two _x objects inactive, so a play state left
          // over from the other song does not carry into the new selection.
          handclap.SetActive(true);
                yeomyung.SetActive(false);
                LOCK.SetActive(false);
                START.SetActive(true);
                hand_Song.SetActive(true);
                yeo_Song.SetActive(false);
                hand_Song_x.SetActive(false);
                yeo_Song_x.SetActive(false);

    }

    //여명 선택했을 때
    public void YEOMYUNGsong()
    {
          handclap.SetActive(false);
                yeomyung.SetActive(true);
                // With yeomyung selected, LOCK is shown in place of START, so only one of the two
                // is visible at a time.
                LOCK.SetActive(true);
                START.SetActive(false);
                hand_Song.SetActive(false);
                yeo_Song.SetActive(true);
                hand_Song_x.SetActive(false);
                yeo_Song_x.SetActive(false);
    }

    //여명의 노래가 아직 비어있을 때
    public void locked()
    {
        // Each call spawns a new copy of x, and nothing in this class removes it.
        Instantiate(x, transform.position, Quaternion.identity);
    }

    //종료
    public void Quit()
    {
        Application.Quit();
    }

    public void handplay()
    {
        // handplay and handstop undo each other, and each leaves exactly one of hand_Song and
        // hand_Song_x active; the yeo pair below works the same way.
        hand_Song_x.SetActive(true);
        hand_Song.SetActive(false);
    }
    public void yeoplay()
    {
         yeo_Song_x.SetActive(true);
        yeo_Song.SetActive(false);
    }
    public void handstop()
    {
         hand_Song_x.SetActive(false);
        hand_Song.SetActive(true);
    }
    public void yeostop()
    {
         yeo_Song_x.SetActive(false);
        yeo_Song.SetActive(true);
    }
}
