/*
 * Drives the main menu. On start it sets up ads, shows the privacy panel until the policy is
 * accepted, and applies the stored sound setting to the music. Button handlers open and close
 * panels, store settings in PlayerPrefs and show ads. Play shows the loading panel, shows an
 * interstitial and loads CarSelection asynchronously while filling the slider.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
 

public class button_click : MonoBehaviour
{
    public AudioSource mm;
    public GameObject playbtn;
    public GameObject privacyBtn;
    public GameObject loading;
    public GameObject settingpanel;
    public GameObject quitPanel;
    public GameObject image;
    public GameObject PrivacyPanel;

    public Slider loadingBar;
    AsyncOperation async;
    void Start()
    {
        AdManager.instence.InitialAds();
        // An unsaved "Privacy" key reads 0, so the panel stays up until AcceptPolicy stores 1; the
        // play button is only enabled here or there.
        if (PlayerPrefs.GetInt("Privacy") == 0)
        {
            PrivacyPanel.SetActive(true);
        }
        else
        {
            PrivacyPanel.SetActive(false);
            playbtn.GetComponent<Button>().interactable = true;
        }
        // An unsaved "sound" key reads 0, so music starts muted until soundyes stores 1; any other
        // value leaves the volume unchanged.
        if (PlayerPrefs.GetInt("sound") == 0)
        {
            mm.volume = 0;
        }
        if (PlayerPrefs.GetInt("sound") == 1)
        {
            mm.volume = 1;  
        }

        Screen.sleepTimeout = SleepTimeout.NeverSleep;
    }

    private void Update()
    {
        if (Input.GetKey(KeyCode.Escape))
        {
            quitPanel.SetActive(true);
        }
    }

    IEnumerator LoadScene(string scene)
    {

        async = SceneManager.LoadSceneAsync(scene);
        // timeScale persists across scene loads, so this restores normal speed for the next scene.
        Time.timeScale = 1;

        while (!async.isDone)
        {
            if (loadingBar)
            {
                // Unity reports progress only up to about 0.9 before activation, so the bar seldom
                // reaches full before the switch.
                loadingBar.value = async.progress;
            }
            yield return null;
        }
    }


    public void settingmethod()
    {
        settingpanel.SetActive(true);
    }
    public void quitYes()
    {
        Application.Quit();
    }

    public void AcceptPolicy()
    {
        PlayerPrefs.SetInt("Privacy",1);
        PrivacyPanel.SetActive(false);
        playbtn.GetComponent<Button>().interactable = true;
    }

    public void quitNo()
    {
        quitPanel.SetActive(false);
    }

    public void soundyes() {
        PlayerPrefs.SetInt("sound",1);
        mm.volume = 1;
    }
    public void soundno() {

        PlayerPrefs.SetInt("sound",0);
        mm.volume = 0;
        AdManager.instence.ShowUnityAd();
    }

    public void privacyBtnMethod()
    {
        PrivacyPanel.SetActive(true);
        if(PlayerPrefs.GetInt("Privacy") == 1)
        {
            privacyBtn.GetComponent<Button>().interactable = false;
        }
        else
        {
            privacyBtn.GetComponent<Button>().interactable = true;
        }
    }

    /// <summary>
    /// These three handlers each store 1 under their own key and never clear the others, so several
    /// control choices can be set at once.
    /// </summary>
    public void steeringwheel() {
        PlayerPrefs.SetInt("steering", 1);
    }
    public void Tilt() {

        PlayerPrefs.SetInt("tilt",1);

    }
  public  void Btn() {

        PlayerPrefs.SetInt("keyboard",1);

    }
    public void ok() {
        settingpanel.SetActive(false);
        AdManager.instence.ShowUnityAd();
    }
    public void Play()
    {
        loading.SetActive(true);
        AdManager.instence.ShowInterstitial();
        StartCoroutine(LoadScene("CarSelection"));
    }

    public void rateus()
    {

        Application.OpenURL("https://play.google.com/store/apps/details?id=com.cynenor.Wild.Car.Driving");

    }
    public void More_Apps()
    {
        Application.OpenURL("https://play.google.com/store/apps/dev?id=0000000000000000000");

    }

    public void namehide() {

        image.SetActive(false);
    }


    /// <summary>
    /// Hides whichever object the button passes in, then shows an ad.
    /// </summary>
    public void closedialogue(GameObject gm)
    {
        gm.SetActive(false);
        AdManager.instence.ShowUnityAd();
    }
}
