/*
 * Menu buttons: StartGame loads scene index 1, and Quitgame logs and quits.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SampleSceneControler : MonoBehaviour
{
    public void StartGame()
    {
        SceneManager.LoadScene(1);
    }

    public void Quitgame()
    {
        Debug.Log("o jogo fechoou");
        Application.Quit();
    }
}
