/*
 * Runs a level's countdown and its fail and complete sequences. Start copies Timer into the
 * countdown, resets the time scale and hides the end panels. Update counts down only while
 * ObjectiveDialogScript reports the game started, and triggers failure once time runs out. Both
 * endings show a text and play a sound, show an interstitial ad two seconds later, then show the
 * panel and pause time.
 */
using UnityEngine;
using UnityEngine.UI;

public class GaldelorBhaiKiFarmaish : MonoBehaviour {
    public Text TimeText;
    private int currentLevel;
    public float Timer;
    private float targetTime;
    private float startTime;
    public GameObject Gameover,GameComplete;
    public GameObject endposition;
    float BusSpeed;
    private bool gameOverStarted;

    // Use this for initialization
    void Start ()
    {
        Time.timeScale = 1;
        currentLevel = PlayerPrefs.GetInt("CurrentLeve1");
        targetTime = Timer;
        startTime = targetTime;
        GameComplete.SetActive(false);
        Gameover.SetActive(false);
        if (endposition != null)
        {
            endposition.SetActive(false);
        }
        
    }

    // Update is called once per frame
    void Update()
    {
        BusSpeed = PlayerPrefs.GetFloat("BusSpeed");
        GameObject ParkingPosition = GameObject.Find("ParkingPosition");
        // The countdown stops once startTime goes below zero; from then on the else branch handles
        // expiry.
        if (startTime >= 0 && FindObjectOfType<ObjectiveDialogScript>().isGameStarted)
        {
            startTime -= Time.deltaTime;
            // The end marker appears only while no object named "ParkingPosition" exists in the
            // scene.
            if (endposition != null && ParkingPosition == null)
            {
                if (!endposition.activeInHierarchy)
                    endposition.SetActive(true);
            }
        }
        else
        {
            // This branch is reached on every frame after expiry, so ShowGameOver relies on its
            // own guard.
            if (FindObjectOfType<ObjectiveDialogScript>().isGameStarted && !Gameover.activeInHierarchy)
            {
                ShowGameOver();
            }
        }
        // The timer text is not updated in the "FreeMode" scene.
        if (Application.loadedLevelName != "FreeMode")
        {
            TimeText.text = ToMinutesSeconds((int)startTime);
        }
       

    }

 /// <summary>
 /// For example, 125 gives 2 minutes and 5 seconds, shown as "2 : 5" with no zero padding.
 /// </summary>
 string ToMinutesSeconds(int noOfSeconds)
    {
        int minutes = noOfSeconds / 60;
        int seconds = noOfSeconds - (minutes * 60);
        return minutes + " : " + seconds;
    }

    public void ShowGameOver()
    {
        // Stops the sounds and delayed calls from repeating while Update keeps calling this before
        // the panel shows.
        if (gameOverStarted)
            return;
        gameOverStarted = true;
        GameObject.Find("levelfailedText").GetComponent<Text>().enabled = true;
        GameObject.Find("levelfailsound").GetComponent<AudioSource>().Play();
        GameObject.Find("crashsound").GetComponent<AudioSource>().Play();
        Invoke("ShowAdGamefail", 2f);
    } 
        public void ShowAdGamefail()
        {
        FindObjectOfType<GoogleMobileAdsDemoScript>().ShowInterstitial();
        Invoke("Gameovershow", 1.5f);
        }

        public void Gameovershow()
        {
        Gameover.SetActive(true);
        // Pausing time here leaves the panel as the last step of the failure sequence.
        Time.timeScale = 0;
        }

       public void ShowGameComplete()
    {
        GameObject.Find("levelCompleteText").GetComponent<Text>().enabled = true;
        Invoke("ShowCompleteAd", 2f);
        int oldTotalLevels = PlayerPrefs.GetInt("totalLevels", 1);
        int currentLevel = PlayerPrefs.GetInt("CurrentLeve1");
        currentLevel++;
        // For example, with totalLevels 3 and CurrentLeve1 2, the next level is 3, so totalLevels
        // becomes 4; it never grows past 10.
        if (currentLevel == oldTotalLevels && oldTotalLevels != 10)
        {
            oldTotalLevels++;
            PlayerPrefs.SetInt("totalLevels", oldTotalLevels);
        }
        GameObject.Find("levelwinsound").GetComponent<AudioSource>().Play();
    }
    void ShowCompleteAd() {
        FindObjectOfType<GoogleMobileAdsDemoScript>().ShowInterstitial();
        Invoke("GameComplt", 1.5f);
    }
    void GameComplt() {
        GameComplete.SetActive(true);
        Time.timeScale = 0;
    }
    void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.tag == "WaterTag")
        {
            // Failure starts two seconds after touching water.
            Invoke("ShowGameOver", 2f);
        }
    }
}
