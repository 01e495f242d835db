/*
 * Activates hint points one at a time: Start enables the first, and each reached hint disables
 * itself and enables the next, raising the shared color flag each time.
 */
using UnityEngine;

public class HintsSerialActivation : MonoBehaviour {
	public GameObject[] Hints;
	public int currentHintnumber;
	void Start () {
		Hints[currentHintnumber].GetComponent<HintDesc>().IsAcTive=true;
		Constants.ColorChangedVariable=true;
	}
	public void HintReached () {
		HintDesc hint=Hints[currentHintnumber].GetComponent<HintDesc>();
		hint.IsAcTive=hint.ShoutIconHint=false;
		// At the last hint the index stays put, so after it is reached no hint is active and
		// further touches do nothing.
		if(currentHintnumber<Hints.Length-1)
			Hints[++currentHintnumber].GetComponent<HintDesc>().IsAcTive=true;
		Constants.ColorChangedVariable=true;
	}
}
