using UnityEngine;
using UnityEngine.UI;

public class Score : MonoBehaviour
{
    public Transform Player;
    public Text scoretext;
    
    // Update is called once per frame
    void Update()
    {
        // Ten world units of forward distance make one score point, e.g. z = 235 shows "24".
        scoretext.text = (Player.position.z/10).ToString("0");
    }
}
