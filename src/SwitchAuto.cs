using UnityEngine;

/// <summary>
/// Keeps the auto-advance flags of the two cores in sync with PlayerPrefs and with their Yes/No
/// labels.
/// </summary>
public class SwitchAuto : MonoBehaviour {

	[SerializeField] public GameObject saysScript;
	
	[SerializeField] public GameObject clasScript;
	
	string yesVar = "Yes";

	string noVar = "No";
	
	 private GameCore saysCore;
	 
	 private ClassicCore clasCore;
	 
	/* Says stuff variables */
	[SerializeField] public TextMesh saysText;
	
	private int saysPref;
	
	/*Classic stuff variables */
	[SerializeField] public TextMesh clasText;
	
	private int clasPref;
	
	/* START Function */
	void Start () {
		/* Make sure a preference exists for both types of soundboard. Set if it doesn't exist. */
		
		if (!PlayerPrefs.HasKey("saysAuto")) {
			// Defaults to 1 on first run, so auto-advance starts enabled.
			PlayerPrefs.SetInt("saysAuto", 1);
		} 

		if (!PlayerPrefs.HasKey("clasAuto")) {
			PlayerPrefs.SetInt("clasAuto", 1);
		}
		
		/* Pull the stable values from our preferences */
		saysPref = PlayerPrefs.GetInt("saysAuto");
		clasPref = PlayerPrefs.GetInt("clasAuto");
	

		/* Get auto values from cores */
		saysCore = saysScript.GetComponent(typeof(GameCore)) as GameCore;
		clasCore = clasScript.GetComponent(typeof(ClassicCore)) as ClassicCore;
		
		/* Make sure we intialize with our stable values */
		saysCore.autoNext = saysPref;
		clasCore.autoNext = clasPref;
	}

	/* UPDATE FUNCTION */
	void Update () {
		/* For each core, check to see if our autoNext is toggled and changed the display. */
		if (saysCore.autoNext == 1) {
			saysText.text = yesVar;
		} else if (saysCore.autoNext == 0) {
			saysText.text = noVar;
		}
				
		if (clasCore.autoNext == 1) {
			clasText.text = yesVar;
		} else if (clasCore.autoNext == 0) {
			clasText.text = noVar;
		}
	}
	
	/* SwitchSays() Function */
	public void SwitchSays() {
		// Only 0 and 1 toggle. Any other value is left as is and is not saved.
		if (saysCore.autoNext == 1) {
			 saysCore.autoNext = 0;
			 /* Save the changes to our preferences */
			 PlayerPrefs.SetInt("saysAuto", 0);
			 
			 }
			 else if(saysCore.autoNext == 0){
				 saysCore.autoNext = 1;
				 /* Save the changes to our preferences */
			     PlayerPrefs.SetInt("saysAuto", 1);
			 }
		}
	
	/* SwitchClas() Function */
	public void SwitchClas() {
		// Same toggle for the classic core, saved under its own key.
		if (clasCore.autoNext == 1) {
			 clasCore.autoNext = 0;
			 /* Save the changes to our preferences */
		     PlayerPrefs.SetInt("clasAuto", 0);
			 }
			 else if(clasCore.autoNext == 0){
				 clasCore.autoNext = 1;
				 /* Save the changes to our preferences */
			     PlayerPrefs.SetInt("clasAuto", 1);
			 }
		}
	


}
