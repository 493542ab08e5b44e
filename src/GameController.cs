/*
 * Keeps a static newest instance and a coin count; CheckLevelComplete shows its panel and pauses
 * scaled time by setting timeScale to 0.
 */
using UnityEngine;

public class GameController : MonoBehaviour {
    public static GameController instance;
    public AudioSource coinsound;
    public int coin;
    public GameObject levelCompletePanel;

    void Awake () {
        instance = this;
    }

    public void CheckLevelComplete () {
        levelCompletePanel.SetActive(true);
        Time.timeScale = 0;
    }
}
