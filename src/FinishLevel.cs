using UnityEngine;

public class FinishLevel : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    private void OnTriggerEnter(Collider other)
    {
        // Only objects tagged Player end the level. Other colliders pass through without effect.
        if (other.tag == "Player")
        {
            Debug.Log("FinishLevel");
             GameController.instance.CheckLevelComplete();
        }
    }
}
