/*
 * A hint point that reports a touch to its controller only while active.
 */
using UnityEngine;

public class HintDesc : MonoBehaviour {
	public bool IsAcTive;
	public bool ShoutIconHint;
	public HintsSerialActivation HintsPos;
	void OnTriggerEnter (Collider hit) {
		if(IsAcTive)
			HintsPos.HintReached();
	}
}
