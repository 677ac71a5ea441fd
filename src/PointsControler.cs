/*
 * Keeps both scores solely as text in two labels, starts them at zero, adds a point per goal, and
 * loads the end scene at three. The object is kept across scene loads so the end screen can read
 * the final text.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;

public class PointsControler : MonoBehaviour
{
    [SerializeField]
    TextMeshProUGUI LeftPointsText;
    [SerializeField]
    TextMeshProUGUI RightPointsText;

    public string GetLeftPoinsText()
    {
        return LeftPointsText.text;
    }

    public string GetRightPoinsText()
    {
        return RightPointsText.text;
    }

    // Start is called before the first frame update
    void Start()
    {
        LeftPointsText.text = "0";
        RightPointsText.text = "0";    

    }

    // Update is called once per frame
    void Update()
    {
        // Called every frame, though one call is enough to keep the object across later scene
        // loads.
        DontDestroyOnLoad(this.gameObject);
    }

    public void ManagePoints(bool isLeftSide)
    {
        int Points;

        if (isLeftSide)
        {
            // isLeftSide true means the ball reached the left side, so the right player scores:
            // "2" becomes 3 and scene 2 loads.
            Points = System.Convert.ToInt32(RightPointsText.text) + 1;
            RightPointsText.text = Points.ToString();
        }
        else
        {
            Points = System.Convert.ToInt32(LeftPointsText.text) + 1;
            LeftPointsText.text = Points.ToString();
        }

        if (Points == 3)
        {
            SceneManager.LoadScene(2);
        }
    }


}
