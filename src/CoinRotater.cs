/*
 * Spins the coin one degree per frame; when a Player-tagged collider enters its trigger, it plays
 * the shared sound, counts the coin and destroys itself.
 */
using UnityEngine;

public class CoinRotater : MonoBehaviour {
    AudioSource coinsound;
    // Use this for initialization
    void Start () {
        coinsound = GameController.instance.coinsound;
     }
	
	// Update is called once per frame
	void Update () {
        transform.Rotate(new Vector3(0, 1, 0));
    }
    private void OnTriggerEnter(Collider other)
    {
        print("Enter");
        if (other.tag == "Player")
        {
            coinsound.Play();
            GameController.instance.coin++;
            Destroy(gameObject);
        }
    }
}
