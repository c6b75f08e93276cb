/*
 * Runs a four-key memory game: the computer sounds a random pattern, the player repeats it, and
 * each cleared round adds one key. Patterns are digit strings with a comma after each key.
 * soundQueue is what Update is sounding, compQueue is the pattern and playerQueue holds the
 * presses. Update sounds one key over several frames, and after each finished player tone it calls
 * CheckTone and then CheckDone. compControl blocks input while the computer plays, and the best
 * score is kept in PlayerPrefs.
 */
using System;

using UnityEngine;

[System.Serializable]
public class ClassicCore : MonoBehaviour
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
    /// Keys waiting to sound, e.g. "2,0,". Splitting it leaves a trailing empty entry, which is why
    /// lengths are read minus one.
    /// </summary>
    public string soundQueue;

    public AudioClip badSound;

    public GameObject startButton;

    public GameObject nextButton;

    private int curPlay;

    private bool stillPlaying;

    private GameObject curKey;

    private Material curMaterial;

    /// <summary>
    /// 0 before the current key has started and 1 after, so Update can tell starting a key from
    /// finishing it.
    /// </summary>
    private int donePlayed;

    private string compQueue;

    private string playerQueue;

    /// <summary>
    /// 1 while the computer plays its pattern; presses and new or next requests are ignored until
    /// that playback ends.
    /// </summary>
    private int compControl;

    /// <summary>
    /// 1 once the entered keys have matched the pattern; each new press resets it so the next
    /// finished tone is checked.
    /// </summary>
    private int checkedTone;

    private int gameLost;

    /// <summary>
    /// Tones the player has sounded this round; this is compared with the pattern length and saved
    /// as the score.
    /// </summary>
    private int queuePlayed;

    private int succeeded;

    private float zPos;

    public TextMesh scoreDisplay;

    public TextMesh currDisplay;

    public ClassicCore ()
    {
        soundQueue = string.Empty;
        compQueue = string.Empty;
        playerQueue = string.Empty;
    }

    public virtual void Start()
    {
        zPos = startButton.transform.localPosition.z;
        int dispScore = PlayerPrefs.GetInt("ClassicScore");
        scoreDisplay.text = dispScore.ToString();
    }

    public virtual void Update()
    {
        if (soundQueue != string.Empty)
        {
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
            }

            // While the key's clip is still sounding, the frame does nothing more.
            stillPlaying = curKey.audio.isPlaying;

            if (!stillPlaying)
            {
                // First phase: light the key and start its clip. Only tones sounded during the
                // player's turn add to queuePlayed.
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
                    // Second phase, on a later frame after the clip has stopped: unlight the key,
                    // move on to the next one and judge the player's input.
                    if (donePlayed != 0)
                    {
                        curPlay++;
                        curMaterial.SetColor("_Color", offColor);
                        donePlayed = 0;

                        // playerQueue is empty during the computer's playback, because newPattern
                        // and NextPattern clear it and the buttons are blocked then, so only
                        // player tones are judged.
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

                        // For ["1","3",""] the length is 3, so once curPlay reaches 2 both keys
                        // have sounded and the player gets control back.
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
    /// Queues key 0 both to sound and to be compared; Button02 to Button04 do the same for keys 1
    /// to 3.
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

    public virtual void newPattern()
    {
        if (compControl == 0)
        {
            queuePlayed = 0;
            gameLost = 0;
            soundQueue = string.Empty;
            playerQueue = string.Empty;
            compControl = 1;

            compQueue = UnityEngine.Random.Range(0, 4) + ",";

            soundQueue = compQueue;

            curPlay = 0;

            // Pushes the start button to z -40 and, unless rounds chain, brings the next button to
            // z 0; CheckTone reverses both.
            Vector3 startPosition = startButton.transform.localPosition;
            startPosition.z = -40;

            startButton.transform.localPosition = startPosition;

            if (autoNext == 0)
            {
                Vector3 nextPosition = nextButton.transform.localPosition;
                nextPosition.z = 0;

                nextButton.transform.localPosition = nextPosition;
            }
        }
    }

    public virtual void NextPattern()
    {
        if (compControl == 0)
        {
            // A cleared round grows the pattern by one key, e.g. "2,0," becomes "2,0,3,".
            if (succeeded == 1)
            {
                succeeded = 0;
                queuePlayed = 0;
                gameLost = 0;
                soundQueue = string.Empty;
                playerQueue = string.Empty;
                compControl = 1;

                compQueue = compQueue + UnityEngine.Random.Range(0, 4) + ",";

                soundQueue = compQueue;

                curPlay = 0;
            }
            else if (succeeded == 0)
            {
                // With no cleared round, the same pattern is replayed so the player can try it
                // again from the start.
                curPlay = 0;
                queuePlayed = 0;
                playerQueue = string.Empty;
                soundQueue = compQueue;

                // The replay is the computer's, so it neither takes presses nor counts as played.
                if (compQueue != string.Empty)
                {
                    compControl = 1;
                }
            }
        }
    }

    /// <summary>
    /// Compares each entered key with the same position in the pattern and skips the trailing empty
    /// entry. A pattern of "1,3," against an input of "1,2," differs at index 1 and ends the game.
    /// </summary>
    public virtual void CheckTone(String[] goalQueue, String[] curQueue)
    {
        for (int i = 0; i < (curQueue.Length - 1); i++)
        {
            if (goalQueue[i] != curQueue[i])
            {
                // A mismatch clears every queue, sounds badSound, puts the start button back and
                // marks the game lost.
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
                // Stays 1 after a full match, so later tones skip the check until another press.
                checkedTone = 1;
            }
        }
    }

    public virtual void CheckDone(String[] goalQueue)
    {
        // A round ends when the player has sounded as many tones as the pattern has keys: "1,3,"
        // splits to length 3, so queuePlayed must be 2.
        if (queuePlayed == (goalQueue.Length - 1) && gameLost == 0)
        {
            playerQueue = string.Empty;
            soundQueue = string.Empty;

            curMaterial.SetColor("_Color", offColor);

            succeeded = 1;
            checkedTone = 0;

            var prevScore = PlayerPrefs.GetInt("ClassicScore");
            int dispScore = prevScore;

            if (queuePlayed > prevScore)
            {
                PlayerPrefs.SetInt("ClassicScore", queuePlayed);
                dispScore = queuePlayed;
            }

            currDisplay.text = queuePlayed.ToString();
            scoreDisplay.text = dispScore.ToString();

            // compControl is 0 during the player's turn, so NextPattern goes ahead at once with a
            // longer pattern.
            if (autoNext != 0)
            {
                NextPattern();
            }
        }
    }

    public virtual void Main()
    {
    }
}
