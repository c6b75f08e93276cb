/*
 * Plays back a comma-separated queue of tone indices one tone at a time, mapping each index to an
 * object in soundSource and starting its AudioSource. While compControl is 0, the Button methods
 * append indices to the queue and to playerQueue. Update consumes the queue frame by frame, using
 * donePlayed to tell a tone that has not started yet from one that has finished. Three slots save
 * the current queue to PlayerPrefs and recall it, restarting playback from its first tone. The
 * queue text is written to scoreDisplay every frame and is cleared once its last tone ends.
 */
using UnityEngine;

public class SoundBoard : MonoBehaviour {
    
	[SerializeField] public int autoNext;
	
    /// <summary>
    /// Indexed directly by tone number, so it needs one more entry than the highest index queued
    /// (54 entries for button 54). Each entry must carry an AudioSource component, which Update
    /// fetches and uses on every playback frame.
    /// </summary>
    [SerializeField] public GameObject[] soundSource;
    
    /// <summary>
    /// Holds tokens such as "0,12,5," with a comma after every token, as the buttons append them.
    /// Update sets it back to "" when the last token finishes, so an empty string means nothing is
    /// queued.
    /// </summary>
    [SerializeField] public string soundQueue = "";
    
    /// <summary>
    /// Index into the split queue of the tone being played. It returns to 0 when the queue
    /// finishes or a pattern is recalled.
    /// </summary>
    [SerializeField] private int curPlay = 0;
    
    /// <summary>
    /// A per-frame copy of the current AudioSource's isPlaying. It is overwritten at the top of
    /// every playback frame, so the value it keeps between frames decides nothing.
    /// </summary>
    [SerializeField] private bool stillPlaying = false;
    
    /// <summary>
    /// Object for the token at curPlay. A token outside "0" to "53" matches no case in Update and
    /// leaves the previous object here.
    /// </summary>
    [SerializeField] private GameObject curKey;
    
    /// <summary>
    /// Two-phase flag for the current token. 0 means its tone has not been started. 1 means Play
    /// was called and Update is waiting for isPlaying to turn false before it advances. Without
    /// this flag, a silent source before its tone and after it would look the same.
    /// </summary>
    [SerializeField] private int donePlayed = 0;
    
    [SerializeField] private string compQueue = "";
    
    /// <summary>
    /// Receives the same token as soundQueue on each button press, but nothing in this class clears
    /// it. It therefore keeps every press even after playback empties soundQueue.
    /// </summary>
    [SerializeField] private string playerQueue = "";
    
    /// <summary>
    /// While this is 0, the buttons accept input and each started tone counts in queuePlayed. Any
    /// other value blocks button input. Update sets it back to 0 when a queue finishes.
    /// </summary>
    [SerializeField] private int compControl = 0;
    
    [SerializeField] private int checkedTone = 0;
    
    [SerializeField] private int gameLost = 0;
    
    /// <summary>
    /// Counts tones started while compControl is 0. Nothing in this class resets it, so it keeps
    /// growing across queues.
    /// </summary>
    [SerializeField] private int queuePlayed = 0;
    
    /// <summary>
    /// Shows the raw queue text, trailing comma included. It reads "" while nothing is queued.
    /// </summary>
    [SerializeField] public TextMesh scoreDisplay;
   
    #region == Unity Built-In Functions ==
      
      /* Start() ***[ Ran before Update() ]*** */
      void Start () {
      } // END Start()

      /* Update() ***[ Ran before OnGUI() ]*** */
        void Update() {
            // ToString on a string returns that same string, so the display mirrors soundQueue
            // exactly. This line runs before the empty check, so the display also clears when the
            // queue does.
            scoreDisplay.text = soundQueue.ToString();
                   
             // An empty queue skips all playback work, so Update does nothing more until a button
             // or a recall adds tokens.
             if (soundQueue != "") {
                    // ","[0] is the char ','. Because of the trailing comma, "3,7," splits into
                    // "3", "7" and an empty last item, so items.Length is one more than the number
                    // of tones.
                    string[] items = soundQueue.Split(","[0]);
                    // curPlay stays below items.Length - 1 while playing, because it is reset at
                    // the end of the queue and by each recall. Tokens appended mid-playback only
                    // lengthen items.
                    string curItem = items[curPlay];
                    // Each case maps the token text to the soundSource entry with the same number,
                    // so "12" selects soundSource[12]. The empty trailing item is never looked up,
                    // because playback stops before curPlay reaches it.
                    switch(curItem) {
                        case "0":
                            curKey = soundSource[0];
                            break;
                        case "1":
                            curKey = soundSource[1];
                            break;
                        case "2":
                            curKey = soundSource[2];
                            break;
                        case "3":
                            curKey = soundSource[3];
                            break;
                        case "4":
                            curKey = soundSource[4];
                            break;
                        case "5":
                            curKey = soundSource[5];
                            break;
                        case "6":
                            curKey = soundSource[6];
                            break;
                        case "7":
                            curKey = soundSource[7];
                            break;
                        case "8":
                            curKey = soundSource[8];
                            break;
                        case "9":
                            curKey = soundSource[9];
                            break;
                        case "10":
                            curKey = soundSource[10];
                            break;
                        case "11":
                            curKey = soundSource[11];
                            break;
                        case "12":
                            curKey = soundSource[12];
                            break;
                        case "13":
                            curKey = soundSource[13];
                            break;
                        case "14":
                            curKey = soundSource[14];
                            break;
                        case "15":
                            curKey = soundSource[15];
                            break;
                        case "16":
                            curKey = soundSource[16];
                            break;
                        case "17":
                            curKey = soundSource[17];
                            break;
                        case "18":
                            curKey = soundSource[18];
                            break;
                        case "19":
                            curKey = soundSource[19];
                            break;
                        case "20":
                            curKey = soundSource[20];
                            break;
                        case "21":
                            curKey = soundSource[21];
                            break;
                        case "22":
                            curKey = soundSource[22];
                            break;
                        case "23":
                            curKey = soundSource[23];
                            break;
                        case "24":
                            curKey = soundSource[24];
                            break;
                        case "25":
                            curKey = soundSource[25];
                            break;
                        case "26":
                            curKey = soundSource[26];
                            break;
                        case "27":
                            curKey = soundSource[27];
                            break;
                        case "28":
                            curKey = soundSource[28];
                            break;
                        case "29":
                            curKey = soundSource[29];
                            break;
                        case "30":
                            curKey = soundSource[30];
                            break;
                        case "31":
                            curKey = soundSource[31];
                            break;
                        case "32":
                            curKey = soundSource[32];
                            break;
                        case "33":
                            curKey = soundSource[33];
                            break;
                        case "34":
                            curKey = soundSource[34];
                            break;
                        case "35":
                            curKey = soundSource[35];
                            break;
                        case "36":
                            curKey = soundSource[36];
                            break;
                        case "37":
                            curKey = soundSource[37];
                            break;
                        case "38":
                            curKey = soundSource[38];
                            break;     
                        case "39":
                            curKey = soundSource[39];
                            break;
                        case "40":
                            curKey = soundSource[40];
                            break;
                        case "41":
                            curKey = soundSource[41];
                            break;
                        case "42":
                            curKey = soundSource[42];
                            break;
                        case "43":
                            curKey = soundSource[43];
                            break;
                        case "44":
                            curKey = soundSource[44];
                            break;
                        case "45":
                            curKey = soundSource[45];
                            break;
                        case "46":
                            curKey = soundSource[46];
                            break;
                        case "47":
                            curKey = soundSource[47];
                            break;
                        case "48":
                            curKey = soundSource[48];
                            break;
                        case "49":
                            curKey = soundSource[49];
                            break;
                        case "50":
                            curKey = soundSource[50];
                            break;
                        case "51":
                            curKey = soundSource[51];
                            break;
                        case "52":
                            curKey = soundSource[52];
                            break;
                        case "53":
                            curKey = soundSource[53];
                            break;
                    }   
                    // Read from the selected source on every frame, so the branch below acts only
                    // on frames when that tone has not started or has already stopped.
                    stillPlaying = curKey.GetComponent<AudioSource>().isPlaying;    
                    /* Check to see if the tone is still playing. */
                    if (!stillPlaying) {
                        // The first silent frame for a token starts its tone. A later silent frame
                        // with donePlayed at 1 means the tone has ended, and playback moves on.
                        if (donePlayed == 0) {
                            curKey.GetComponent<AudioSource>().Play();
                            // Only tones started while input is open add to the count.
                            if (compControl == 0) {    
                                queuePlayed = queuePlayed + 1;
                            }
                            // Records the started state locally; the next frame reads isPlaying
                            // again anyway.
                            stillPlaying = true;
                            donePlayed = 1;
                        } else if (donePlayed != 0) {
                            // Advancing takes its own frame, and the next tone starts on the frame
                            // after, so consecutive tones are at least one frame apart. Repeated
                            // tokens such as "3,3," also play twice, because donePlayed returns to
                            // 0 for the next token even when it uses the same AudioSource.
                            curPlay = curPlay + 1;
                            donePlayed = 0;
                            // Comparing with Length - 1 skips the empty trailing item. Example
                            // with "3,7,": items has 3 entries, and after tone 7 ends curPlay
                            // becomes 2, which is >= 2, so playback ends.
                            if (curPlay >= items.Length - 1) {
                                curPlay = 0;
                                // Clearing the queue ends playback. A pattern must therefore be
                                // saved before this point, because a save made afterwards stores
                                // "".
                                soundQueue = "";
                                // Reopens button input once the queue is done, whatever value
                                // compControl held.
                                if (compControl != 0) {
                                    compControl = 0;
                                }
                            } 
                        }
                    } /* CLOSE IF: tone is still playing */
                } /*CLOSE IF: Queues is empty */
        } /* CLOSE FUNCTION Update() */
    #endregion
    
	#region == BUTTONS ==
	/* BUTTON 01 - D1 */
	public void Button01() {
		// Presses are ignored while compControl is nonzero. If the queue was empty, the appended
		// token starts playing on the next Update; otherwise it waits its turn at the end.
		if (compControl == 0) {
		
		// Button01 queues token "0", the first soundSource entry. Every ButtonNN appends NN - 1,
		// so its token is one below the button number and matches the switch case and array index
		// of that value.
		soundQueue = soundQueue + "0," ;
		playerQueue = playerQueue + "0,";
		
		/* Re-test button */
		checkedTone = 0;
    }
	} /* END Button01() */
	
	
	/* BUTTON 02 - E1 */
	public void Button02() {
		if (compControl == 0) {
		
		soundQueue = soundQueue + "1," ;
		playerQueue = playerQueue + "1,";
		
		checkedTone = 0;
    }
	} /* END Button02() */
	
	
	/* BUTTON 03 - Fm1 */
	public void Button03() {
		if (compControl == 0) {
		
		soundQueue = soundQueue + "2," ;
		playerQueue = playerQueue + "2,";
		
		checkedTone = 0;
    }
	} /* END Button03() */
	
	
	/* BUTTON 04 - F1 */
	public void Button04() {
		if (compControl == 0) {
		
		soundQueue = soundQueue + "3," ;
		playerQueue = playerQueue + "3,";
		
		checkedTone = 0;
    }
	} /* END Button04() */
	
	
	/* BUTTON 05 - G1 */
	public void Button05() {
		if (compControl == 0) {
		
		soundQueue = soundQueue + "4," ;
		playerQueue = playerQueue + "4,";
		
		checkedTone = 0;
    }
	} /* END Button05() */
	
	
	/* BUTTON 06 - Am1 */
	public void Button06() {
		if (compControl == 0) {
		
		soundQueue = soundQueue + "5," ;
		playerQueue = playerQueue + "5,";
		
		checkedTone = 0;
    }
	} /* END Button06() */
	
	
	/* BUTTON 07 - A1 */
	public void Button07() {
		if (compControl == 0) {
		
		soundQueue = soundQueue + "6," ;
		playerQueue = playerQueue + "6,";
		
		checkedTone = 0;
    }
	} /* END Button07() */
	
	
	/* BUTTON 08 - Bm1 */
	public void Button08() {
		if (compControl == 0) {
		
		soundQueue = soundQueue + "7," ;
		playerQueue = playerQueue + "7,";
		
		checkedTone = 0;
    }
	} /* END Button08() */
	
	
	/* BUTTON 09 - B1 */
	public void Button09() {
		if (compControl == 0) {
		
		// Token "8" plays soundSource[8]. Like every button press, it only extends the queue and
		// does not cut off the tone already sounding.
		soundQueue = soundQueue +"8," ;
		playerQueue = playerQueue + "8,";
		
		checkedTone = 0;
    }
	} /* END Button09() */
	
	
	/* BUTTON 10 - D2 */
	public void Button10() {
		if (compControl == 0) {
		
		soundQueue = soundQueue + "9," ;
		playerQueue = playerQueue + "9,";
		
		checkedTone = 0;
    }
	} /* END Button10() */
	
	
	/* BUTTON 11 - E2 */
	public void Button11() {
		if (compControl == 0) {
		
		// From here on, tokens have two digits. The comma separator keeps "10," distinct from
		// "1,0," once Update splits the queue.
		soundQueue = soundQueue + "10," ;
		playerQueue = playerQueue + "10,";
		
		checkedTone = 0;
    }
	} /* END Button11() */
	
	
	/* BUTTON 12 - Fm2 */
	public void Button12() {
		if (compControl == 0) {
		
		soundQueue = soundQueue + "11," ;
		playerQueue = playerQueue + "11,";
		
		checkedTone = 0;
    }
	} /* END Button12() */
	
	
	/* BUTTON 13 - F2 */
	public void Button13() {
		if (compControl == 0) {
		
		soundQueue = soundQueue + "12," ;
		playerQueue = playerQueue + "12,";
		
		checkedTone = 0;
    }
	} /* END Button13() */
	
	
	/* BUTTON 14 - G2 */
	public void Button14() {
		if (compControl == 0) {
		
		soundQueue = soundQueue + "13," ;
		playerQueue = playerQueue + "13,";
		
		checkedTone = 0;
    }
	} /* END Button14() */
	
	
	/* BUTTON 15 - Am2 */
	public void Button15() {
		if (compControl == 0) {
		
		soundQueue = soundQueue + "14," ;
		playerQueue = playerQueue + "14,";
		
		checkedTone = 0;
    }
	} /* END Button15() */
	
	
	/* BUTTON 16 - A2 */
	public void Button16() {
		if (compControl == 0) {
		
		soundQueue = soundQueue + "15," ;
		playerQueue = playerQueue + "15,";
		
		checkedTone = 0;
    }
	} /* END Button16() */
	
	
	/* BUTTON 17 - B2 */
	public void Button17() {
		if (compControl == 0) {
		
		soundQueue = soundQueue + "16," ;
		playerQueue = playerQueue + "16,";
		
		checkedTone = 0;
    }
	} /* END Button17() */
	
	
	/* BUTTON 18 - Bm2 */
	public void Button18() {
		if (compControl == 0) {
		
		soundQueue = soundQueue + "17," ;
		playerQueue = playerQueue + "17,";
		
		checkedTone = 0;
    }
	} /* END Button18() */
	
	/* SAVE ONE */
	public void SavePatternOne() {
		// Stores the queue text as it is now, with the trailing comma and any tokens already
		// played, because playback only moves curPlay and never trims the string. Saving while
		// nothing is queued stores "".
		PlayerPrefs.SetString("PatternOne", soundQueue);	
	}
	
	/* SAVE TWO */
	public void SavePatternTwo() {
		// Each slot has its own key, so a later save to this slot overwrites only the earlier
		// pattern in the same slot.
		PlayerPrefs.SetString("PatternTwo", soundQueue);
	}
	
	/* SAVE THREE */
	public void SavePatternThree() {
		// Saves under the third key. As with the other slots, it does not check compControl and
		// can be used during playback.
		PlayerPrefs.SetString("PatternThree", soundQueue);
	}
	
	/* Recall ONE */
	public void RecallPatternOne() {
		// Replaces the queue, and playback begins on the next Update. PlayerPrefs returns an empty
		// string for a missing key, so nothing plays. It starts from its first tone, also mid-queue.
		soundQueue = PlayerPrefs.GetString("PatternOne");
		// Recall does not check compControl and does not stop a tone that is already sounding. The
		// next Update selects the source of the new first token.
		curPlay = 0;
		// Left at 1, the next silent frame would advance past the first tone without playing it.
		donePlayed = 0;
	}
	
	/* Recall TWO */
	public void RecallPatternTwo() {
		// The stored string replaces the queue outright, discarding anything that buttons had
		// queued.
		soundQueue = PlayerPrefs.GetString("PatternTwo");
		curPlay = 0;
		// Reset together with curPlay, so the recalled pattern plays its first tone instead of
		// skipping it.
		donePlayed = 0;
	}
	
	/* Recall THREE */
	public void RecallPatternThree() {
		// If this slot was saved while the queue was empty, the queue becomes "" and nothing
		// plays.
		soundQueue = PlayerPrefs.GetString("PatternThree");
		curPlay = 0;
		donePlayed = 0;
	}
	/* BUTTON 19 - Fm3 */
	public void Button19() {
		// Token "18" needs soundSource to hold at least 19 entries, as every higher token needs
		// its own index to exist.
		if (compControl == 0) {
		
		soundQueue = soundQueue + "18," ;
		playerQueue = playerQueue + "18,";
		
		checkedTone = 0;
    }
	} /* END Button19() */
	
	
	/* BUTTON 20 - Gm1 */
	public void Button20() {
		if (compControl == 0) {
		
		soundQueue = soundQueue + "19," ;
		playerQueue = playerQueue + "19,";
		
		checkedTone = 0;
    }
	} /* END Button20() */
	
	
	/* BUTTON 21 - Cm2 */
	public void Button21() {
		if (compControl == 0) {
		
		soundQueue = soundQueue + "20,";
		playerQueue = playerQueue + "20,";
		
		checkedTone = 0;
    }
	} /* END Button21() */
	
	
	/* BUTTON 22 - Dm2 */
	public void Button22() {
		if (compControl == 0) {
		
		soundQueue = soundQueue + "21,";
		playerQueue = playerQueue + "21,";
		
		checkedTone = 0;
    }
	} /* END Button22() */
	
	
	/* BUTTON 23 - Em2 */
	public void Button23() {
		if (compControl == 0) {
		
		soundQueue = soundQueue + "22,";
		playerQueue = playerQueue + "22,";
		
		checkedTone = 0;
    }
	} /* END Button23() */
	
	
	/* BUTTON 24 - Fm3 */
	public void Button24() {
		if (compControl == 0) {
		
		soundQueue = soundQueue + "23,";
		playerQueue = playerQueue + "23,";
		
		checkedTone = 0;
    }
	} /* END Button24() */
	
	
	/* BUTTON 25 - Gm2 */
	public void Button25() {
		if (compControl == 0) {
		
		soundQueue = soundQueue + "24,";
		playerQueue = playerQueue + "24,";
		
		checkedTone = 0;
    }
	} /* END Button25() */
	
	
	/* BUTTON 26 - C3 */
	public void Button26() {
		if (compControl == 0) {
		
		// Token "25" selects soundSource[25] through the matching case in Update.
		soundQueue = soundQueue + "25,";
		playerQueue = playerQueue + "25,";
		
		checkedTone = 0;
    }
	} /* END Button26() */
	
	
	/* BUTTON 27 - D3 */
	public void Button27() {
		if (compControl == 0) {
		
		soundQueue = soundQueue + "26,";
		playerQueue = playerQueue + "26,";
		
		checkedTone = 0;
    }
	} /* END Button27() */
	
	
	/* BUTTON 28 - E3 */
	public void Button28() {
		if (compControl == 0) {
		
		soundQueue = soundQueue + "27,";
		playerQueue = playerQueue + "27,";
		
		checkedTone = 0;
    }
	} /* END Button28() */
	
	
	/* BUTTON 29 - F3 */
	public void Button29() {
		if (compControl == 0) {
		
		soundQueue = soundQueue + "28,";
		playerQueue = playerQueue + "28,";
		
		checkedTone = 0;
    }
	} /* END Button29() */
	
	
	/* BUTTON 30 - G3 */
	public void Button30() {
		if (compControl == 0) {
		
		soundQueue = soundQueue + "29,";
		playerQueue = playerQueue + "29,";
		
		checkedTone = 0;
    }
	} /* END Button30() */
	
	
	/* BUTTON 31 - Am3 */
	public void Button31() {
		if (compControl == 0) {
		
		soundQueue = soundQueue + "30,";
		playerQueue = playerQueue + "30,";
		
		checkedTone = 0;
    }
	} /* END Button31() */
	
	
	/* BUTTON 32 - A3 */
	public void Button32() {
		if (compControl == 0) {
		
		soundQueue = soundQueue + "31,";
		playerQueue = playerQueue + "31,";
		
		checkedTone = 0;
    }
	} /* END Button32() */
	
	
	/* BUTTON 33 - Bm3 */
	public void Button33() {
		if (compControl == 0) {
		
		soundQueue = soundQueue + "32,";
		playerQueue = playerQueue + "32,";
		
		checkedTone = 0;
    }
	} /* END Button33() */
	
	
	/* BUTTON 34 - B3 */
	public void Button34() {
		if (compControl == 0) {
		
		soundQueue = soundQueue + "33,";
		playerQueue = playerQueue + "33,";
		
		checkedTone = 0;
    }
	} /* END Button34() */
	
	
	/* BUTTON 35 - C4 */
	public void Button35() {
		// Token "34" is appended to both queues, so playerQueue keeps it even after playback
		// clears soundQueue.
		if (compControl == 0) {
		
		soundQueue = soundQueue + "34,";
		playerQueue = playerQueue + "34,";
		
		checkedTone = 0;
    }
	} /* END Button35() */
	
	
	/* BUTTON 36 - D4 */
	public void Button36() {
		if (compControl == 0) {
		
		soundQueue = soundQueue + "35,";
		playerQueue = playerQueue + "35,";
		
		checkedTone = 0;
    }
	} /* END Button36() */
	
	
	/* BUTTON 37 - E4 */
	public void Button37() {
		if (compControl == 0) {
		
		soundQueue = soundQueue + "36,";
		playerQueue = playerQueue + "36,";
		
		checkedTone = 0;
    }
	} /* END Button37() */
	
	
	/* BUTTON 38 - F4 */
	public void Button38() {
		if (compControl == 0) {
		
		soundQueue = soundQueue + "37,";
		playerQueue = playerQueue + "37,";
		
		checkedTone = 0;
    }
	} /* END Button38() */
	
	
	/* BUTTON 39 - G4 */
	public void Button39() {
		if (compControl == 0) {
		
		soundQueue = soundQueue + "38,";
		playerQueue = playerQueue + "38,";
		
		checkedTone = 0;
    }
	} /* END Button39() */
	
	
	/* BUTTON 40 - Am4 */
	public void Button40() {
		if (compControl == 0) {
		
		soundQueue = soundQueue + "39,";
		playerQueue = playerQueue + "39,";
		
		checkedTone = 0;
    }
	} /* END Button40() */
	
	
	/* BUTTON 41 - A4 */
	public void Button41() {
		if (compControl == 0) {
		
		soundQueue = soundQueue + "40,";
		playerQueue = playerQueue + "40,";
		
		checkedTone = 0;
    }
	} /* END Button41() */
	
	
	/* BUTTON 42 - Bm4 */
	public void Button42() {
		if (compControl == 0) {
		
		soundQueue = soundQueue + "41,";
		playerQueue = playerQueue + "41,";
		
		checkedTone = 0;
    }
	} /* END Button42() */
	
	
	/* BUTTON 43 - B4 */
	public void Button43() {
		if (compControl == 0) {
		
		soundQueue = soundQueue + "42,";
		playerQueue = playerQueue + "42,";
		
		checkedTone = 0;
    }
	} /* END Button43() */
	
	
	/* BUTTON 44 - B4 */
	public void Button44() {
		// Token "43" follows the same scheme: button number minus one.
		if (compControl == 0) {
		
		soundQueue = soundQueue + "43,";
		playerQueue = playerQueue + "43,";
		
		checkedTone = 0;
    }
	} /* END Button44() */
	
	
	/* BUTTON 45 - B4 */
	public void Button45() {
		if (compControl == 0) {
		
		soundQueue = soundQueue + "44,";
		playerQueue = playerQueue + "44,";
		
		checkedTone = 0;
    }
	} /* END Button45() */
	
	
	/* BUTTON 46 - B4 */
	public void Button46() {
		if (compControl == 0) {
		
		soundQueue = soundQueue + "45,";
		playerQueue = playerQueue + "45,";
		
		checkedTone = 0;
    }
	} /* END Button46() */
	
	
	/* BUTTON 47 - B4 */
	public void Button47() {
		if (compControl == 0) {
		
		soundQueue = soundQueue + "46,";
		playerQueue = playerQueue + "46,";
		
		checkedTone = 0;
    }
	} /* END Button47() */
	
	
	/* BUTTON 48 - B4 */
	public void Button48() {
		if (compControl == 0) {
		
		soundQueue = soundQueue + "47,";
		playerQueue = playerQueue + "47,";
		
		checkedTone = 0;
    }
	} /* END Button48() */
	
	
	/* BUTTON 49 - Gm5 */
	public void Button49() {
		if (compControl == 0) {
		
		soundQueue = soundQueue + "48,";
		playerQueue = playerQueue + "48,";
		
		checkedTone = 0;
    }
	} /* END Button49() */
	
	
	/* BUTTON 50 - Gm5 */
	public void Button50() {
		if (compControl == 0) {
		
		soundQueue = soundQueue + "49,";
		playerQueue = playerQueue + "49,";
		
		checkedTone = 0;
    }
	} /* END Button50() */
	
	
	/* BUTTON 51 - Gm5 */
	public void Button51() {
		if (compControl == 0) {
		
		soundQueue = soundQueue + "50,";
		playerQueue = playerQueue + "50,";
		
		checkedTone = 0;
    }
	} /* END Button51() */
	
	
	/* BUTTON 52 - Gm5 */
	public void Button52() {
		if (compControl == 0) {
		
		soundQueue = soundQueue + "51,";
		playerQueue = playerQueue + "51,";
		
		checkedTone = 0;
    }
	} /* END Button52() */
	
	
	/* BUTTON 53 - Gm5 */
	public void Button53() {
		if (compControl == 0) {
		
		soundQueue = soundQueue + "52,";
		playerQueue = playerQueue + "52,";
		
		checkedTone = 0;
    }
	} /* END Button53() */
	
	
	/* BUTTON 54 - Gm5 */
	public void Button54() {
		if (compControl == 0) {
		
		// Token "53" is the highest value that Update's switch handles, so soundSource needs 54
		// entries for this button to play.
		soundQueue = soundQueue + "53,";
		playerQueue = playerQueue + "53,";
		
		checkedTone = 0;
    }
	} /* END Button54() */	
	#endregion
		
} /* CLOSE CLASS: SoundBoard */
