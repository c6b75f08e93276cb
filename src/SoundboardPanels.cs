using UnityEngine;

/// <summary>
/// Switches between three panels by moving them along local z only. x and y are preserved.
/// </summary>
public class SoundboardPanels : MonoBehaviour {
    
	[SerializeField] public Transform panelOne;
	
	[SerializeField] public Transform panelTwo;
	
	[SerializeField] public Transform panelThree;
    
	/* Move one to two */
	public void FromOneTwo() {
		
		// z = -40 is the hidden position and z = 0 the shown one. All four methods use only these
		// two values.
		int off = -40;
		Vector3 newOff = panelOne.localPosition;
		newOff.z = off;
		panelOne.localPosition = newOff;
		
		int on = 0;
		Vector3 newOn = panelTwo.localPosition;
		newOn.z = on;
		panelTwo.localPosition = newOn;
	
	} /* END FromOneTwo() */
	
	/* Move two to three */
	public void FromTwoThree() {
		
		int off = -40;
		Vector3 newOff = panelTwo.localPosition;
		newOff.z = off;
		panelTwo.localPosition = newOff;
		
		int on = 0;
		Vector3 newOn = panelThree.localPosition;
		newOn.z = on;
		panelThree.localPosition = newOn;
	
	} /* END FromTwoThree() */
	
	/* Move three to two */
	public void FromThreeTwo() {
		
		int off = -40;
		Vector3 newOff = panelThree.localPosition;
		newOff.z = off;
		panelThree.localPosition = newOff;
		
		int on = 0;
		Vector3 newOn = panelTwo.localPosition;
		newOn.z = on;
		panelTwo.localPosition = newOn;
	
	} /* END FromThreeTwo() */
	
	/* Move two to one */
	public void FromTwoOne() {
		
		// Shows panel one before hiding panel two. The order does not matter, since each call
		// touches a different transform.
		int on = 0;
		Vector3 newOn = panelOne.localPosition;
		newOn.z = on;
		panelOne.localPosition = newOn;
	
		int off = -40;
		Vector3 newOff = panelTwo.localPosition;
		newOff.z = off;
		panelTwo.localPosition = newOff;
		
	} /* END FromTwoOne() */
	
} /* END CLASS: SoundboardPanels */
