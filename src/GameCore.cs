/*
 * Runs an eight-key memory game: the computer sounds a random pattern, the player repeats it, and
 * each cleared round adds one key. Keys are digits 0 to 7 with a comma after each. soundQueue is
 * what Update is sounding, compQueue is the pattern and playerQueue holds the presses. Update
 * sounds one key over several frames, and after each finished player tone it calls CheckTone and
 * then CheckDone. compControl blocks input while the computer plays, and the best score is kept in
 * PlayerPrefs under its own key.
 */
using System;

using UnityEngine;

[System.Serializable]
public class GameCore : MonoBehaviour
{
    /// <summary>
    /// When zero, the next button is shown on a new game and hidden on a loss; when nonzero,
    /// CheckDone starts the next round itself.
    /// </summary>
    public int autoNext;

    public GameObject[] soundSource;

    public Material[] keyMaterial;

    public Color onColor;

    public Color offColor;

    /// <summary>
    /// Keys waiting to sound, e.g. "7,4,". The split leaves a trailing empty entry, so the counts
    /// below use Length minus one.
    /// </summary>
    public string soundQueue;

    public AudioClip badSound;

    private int curPlay;

    private bool stillPlaying;

    private GameObject curKey;

    private Material curMaterial;

    /// <summary>
    /// 0 before the current key has started and 1 once its clip is running; this lets Update tell
    /// starting a key from finishing it.
    /// </summary>
    private int donePlayed;

    private string compQueue;

    private string playerQueue;

    /// <summary>
    /// 1 while the computer plays its pattern; the buttons, newPattern and NextPattern do nothing
    /// until it returns to 0.
    /// </summary>
    private int compControl;

    /// <summary>
    /// 1 once the entered keys have matched; every button press resets it so the next finished tone
    /// gets checked.
    /// </summary>
    private int checkedTone;

    private int gameLost;

    /// <summary>
    /// Tones sounded by the player this round; this becomes the score.
    /// </summary>
    private int queuePlayed;

    /// <summary>
    /// 1 only after a cleared round; NextPattern needs it and resets it.
    /// </summary>
    private int succeeded;

    public TextMesh scoreDisplay;

    public TextMesh curDisplay;

    public GameObject startButton;

    public GameObject nextButton;

    private float zPos;

    public GameCore ()
    {
        soundQueue = string.Empty;
        compQueue = string.Empty;
        playerQueue = string.Empty;
    }

    public virtual void Update()
    {
        if (soundQueue != string.Empty)
        {
            // "7,4," splits to ["7","4",""], so curPlay walks indices 0 and 1.
            var soundList = soundQueue.Split(',');
            string playKey = soundList[curPlay];
            switch (playKey)
            {
                case "0":
                    curKey = soundSource[0];
                    curMaterial = keyMaterial[0];
                    break;
                case "1":
                    curKey = soundSource[1];
                    curMaterial = keyMaterial[1];
                    break;
                case "2":
                    curKey = soundSource[2];
                    curMaterial = keyMaterial[2];
                    break;
                case "3":
                    curKey = soundSource[3];
                    curMaterial = keyMaterial[3];
                    break;
                case "4":
                    curKey = soundSource[4];
                    curMaterial = keyMaterial[4];
                    break;
                case "5":
                    curKey = soundSource[5];
                    curMaterial = keyMaterial[5];
                    break;
                case "6":
                    curKey = soundSource[6];
                    curMaterial = keyMaterial[6];
                    break;
                case "7":
                    curKey = soundSource[7];
                    curMaterial = keyMaterial[7];
                    break;
            }

            // While the clip is still sounding, this frame does nothing more.
            stillPlaying = curKey.audio.isPlaying;

            if (!stillPlaying)
            {
                // First phase: light the key and start its clip. A tone counts toward queuePlayed
                // only when compControl is 0, that is, during the player's turn.
                if (donePlayed == 0)
                {
                    curMaterial.SetColor("_Color", onColor);
                    curKey.audio.Play();
                    if (compControl == 0)
                    {
                        queuePlayed++;
                    }
                    stillPlaying = true;
                    donePlayed = 1;
                }
                else
                {
                    // Second phase, on a later frame after the clip ends: unlight the key, advance
                    // curPlay and judge the input.
                    if (donePlayed != 0)
                    {
                        curPlay++;
                        curMaterial.SetColor("_Color", offColor);
                        donePlayed = 0;
                        // Both queues are filled only in the player's turn, since starting a
                        // computer playback clears playerQueue.
                        if (compQueue != string.Empty && playerQueue != string.Empty)
                        {
                            var compString = compQueue.Split(',');
                            var playerString = playerQueue.Split(',');
                            if (checkedTone == 0 && !stillPlaying)
                            {
                                CheckTone(compString, playerString);
                            }

                            CheckDone(compString);
                        }

                        // With a split length of 3, reaching curPlay 2 means both keys have
                        // sounded; the queue is cleared and control returns to the player.
                        if (curPlay >= (soundList.Length - 1))
                        {
                            curPlay = 0;
                            soundQueue = string.Empty;

                            if (compControl != 0)
                            {
                                compControl = 0;
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Button01 to Button08 queue keys 0 to 7 for sound and for comparison, and are ignored while
    /// the computer plays.
    /// </summary>
    public virtual void Button01()
    {
        if (compControl == 0)
        {
            soundQueue = (soundQueue + "0,");
            playerQueue = (playerQueue + "0,");

            checkedTone = 0;
        }
    }

    public virtual void Button02()
    {
        if (compControl == 0)
        {
            soundQueue = (soundQueue + "1,");
            playerQueue = (playerQueue + "1,");

            checkedTone = 0;
        }
    }

    public virtual void Button03()
    {
        if (compControl == 0)
        {
            soundQueue = (soundQueue + "2,");
            playerQueue = (playerQueue + "2,");

            checkedTone = 0;
        }
    }

    public virtual void Button04()
    {
        if (compControl == 0)
        {
            soundQueue = (soundQueue + "3,");
            playerQueue = (playerQueue + "3,");

            checkedTone = 0;
        }
    }

    public virtual void Button05()
    {
        if (compControl == 0)
        {
            soundQueue = (soundQueue + "4,");
            playerQueue = (playerQueue + "4,");

            checkedTone = 0;
        }
    }

    public virtual void Button06()
    {
        if (compControl == 0)
        {
            soundQueue = (soundQueue + "5,");
            playerQueue = (playerQueue + "5,");

            checkedTone = 0;
        }
    }

    public virtual void Button07()
    {
        if (compControl == 0)
        {
            soundQueue = (soundQueue + "6,");
            playerQueue = (playerQueue + "6,");

            checkedTone = 0;
        }
    }

    public virtual void Button08()
    {
        if (compControl == 0)
        {
            soundQueue = (soundQueue + "7,");
            playerQueue = (playerQueue + "7,");

            checkedTone = 0;
        }
    }

    public virtual void newPattern()
    {
        if (compControl == 0)
        {
            queuePlayed = 0;
            gameLost = 0;
            soundQueue = string.Empty;
            playerQueue = string.Empty;
            compControl = 1;

            // Integer Range excludes 8, giving keys 0 to 7 to match the eight cases in Update.
            compQueue = UnityEngine.Random.Range(0, 8) + ",";

            // Hides the start button at z -40 and, unless rounds chain, shows the next button at z
            // 0; CheckTone reverses both on a loss.
            Vector3 startPosition = startButton.transform.localPosition;
            startPosition.z = -40;

            startButton.transform.localPosition = startPosition;

            if (autoNext == 0)
            {
                Vector3 nextPosition = nextButton.transform.localPosition;
                nextPosition.z = 0;

                nextButton.transform.localPosition = nextPosition;
            }

            soundQueue = compQueue;

            curPlay = 0;
        }
    }

    public virtual void NextPattern()
    {
        // Continues only after a cleared round; after a loss it does nothing, and a new game must
        // come from newPattern.
        if (compControl == 0 && succeeded == 1)
        {
            succeeded = 0;
            queuePlayed = 0;
            gameLost = 0;
            soundQueue = string.Empty;
            playerQueue = string.Empty;
            compControl = 1;

            // Appends one key: "7,4," becomes, say, "7,4,2,".
            compQueue = compQueue + UnityEngine.Random.Range(0, 8) + ",";

            soundQueue = compQueue;

            curPlay = 0;
        }
    }

    /// <summary>
    /// Checks each entered key against the same position in the pattern, up to the trailing empty
    /// entry. A pattern of "7,4," against an input of "7,1," fails at index 1.
    /// </summary>
    public virtual void CheckTone(String[] goalQueue, String[] curQueue)
    {
        for (int i = 0; i < (curQueue.Length - 1); i++)
        {

            if (goalQueue[i] != curQueue[i])
            {
                // A mismatch wipes every queue, sounds badSound, restores the start button and
                // sets gameLost so CheckDone ignores the round.
                compQueue = string.Empty;
                playerQueue = string.Empty;
                soundQueue = string.Empty;

                curMaterial.SetColor("_Color", offColor);

                audio.PlayOneShot(badSound);

                succeeded = 0;

                Vector3 startPosition = startButton.transform.localPosition;
                startPosition.z = zPos;

                startButton.transform.localPosition = startPosition;

                if (autoNext == 0)
                {
                    Vector3 nextPosition = nextButton.transform.localPosition;
                    nextPosition.z = -40;

                    nextButton.transform.localPosition = nextPosition;
                }

                checkedTone = 0;
                gameLost = 1;

                break;
            }
            else
            {
                // Stays 1 after a full match, so tones that follow without a new press are not
                // rechecked.
                checkedTone = 1;
            }
        }
    }

    public virtual void CheckDone(String[] goalQueue)
    {
        // A round is complete when the player has sounded as many tones as the pattern has keys:
        // "7,4," splits to length 3, so queuePlayed must be 2 and no mismatch may have occurred.
        if (queuePlayed == (goalQueue.Length - 1) && gameLost == 0)
        {
            playerQueue = string.Empty;
            soundQueue = string.Empty;

            curMaterial.SetColor("_Color", offColor);

            succeeded = 1;

            checkedTone = 0;

            var prevScore = PlayerPrefs.GetInt("BestScore");
            int dispScore = prevScore;

            // The stored best is replaced only by a strictly higher score.
            if (queuePlayed > prevScore)
            {
                PlayerPrefs.SetInt("BestScore", queuePlayed);
                dispScore = queuePlayed;
            }

            curDisplay.text = queuePlayed.ToString();
            scoreDisplay.text = dispScore.ToString();

            // compControl is still 0 here, so NextPattern starts the longer pattern right away.
            if (autoNext != 0)
            {
                NextPattern();
            }
        }
    }

    /// <summary>
    /// Opens a fixed store link with Application.OpenURL.
    /// </summary>
    public virtual void RemoveAds() => Application.OpenURL("http://itunes.apple.com/WebObjects/MZStore.woa/wa/viewSoftware?id=YOUR_APP_ID&mt=8");

    /// <summary>
    /// Opens a fixed web page in the same way.
    /// </summary>
    public virtual void MoreGames() => Application.OpenURL("http://www.gamestudio.example/iphone.htm");

    public virtual void Main()
    {
    }
}
