/*
 * Reads both final scores from the persisted PointsControler, shows the winner's message, and
 * offers restart and quit actions.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;
using UnityEngine.UI;

public class EndGameController : MonoBehaviour
{
    
    PointsControler PointsControler;

    [SerializeField]
    TextMeshProUGUI WinText;
    

    
    // Start is called before the first frame update
    void Start()
    {
        
        PointsControler = GameObject.FindGameObjectWithTag("PointsManager").GetComponent<PointsControler>();

        // The scores live only as label text, so they are parsed here; non-numeric text would make
        // Convert.ToInt32 throw.
        int LeftPoints = System.Convert.ToInt32(PointsControler.GetLeftPoinsText());
        int RightPoints = System.Convert.ToInt32(PointsControler.GetRightPoinsText());

        // A tie falls through to the right player's message.
        if(LeftPoints > RightPoints)
        {
            WinText.text = "O Jogador esquerdo ganhou!";
        }
        else
        {
            WinText.text = "O Jogador direito ganhou!";
        }

        // The scores object survives scene loads, so it is removed once its values are read.
        Destroy(PointsControler.gameObject);
    }

    public void StarOver()
    {
        SceneManager.LoadScene(1);
        
    }

    public void QuitApplication()
    {
        Debug.Log("O Jogo Fechou");
        Application.Quit();
    }
}
