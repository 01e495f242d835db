/*
 * When an object with a Bonus component enters this trigger, plays a sound, sends that object
 * giveBonus, and shows a cash label that tweens upward, then resets and hides.
 */
using UnityEngine;

public class BonusPickup : MonoBehaviour {
    public AudioClip CollectSound;
    public TextMesh CashText;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnTriggerEnter(Collider hit) {
        if (hit.transform.GetComponent<Bonus>() != null) {
            playSound(CollectSound);
            hit.transform.SendMessage("giveBonus", SendMessageOptions.DontRequireReceiver);
            int amount = hit.transform.GetComponent<Bonus>().value;
            // While a label is still animating, later pickups still pay out but show no new label.
            if (!CashText.gameObject.activeSelf) {
                CashText.text = "Silver " + amount;
                CashText.gameObject.SetActive(true);
                LeanTween.moveLocalY(CashText.gameObject, 6000, 1.0f).setOnComplete(HideCashText);
            }
        }
    }

    void HideCashText() {
        // Restores the starting position so the next tween begins from the same spot.
        CashText.gameObject.transform.localPosition = new Vector3(-43.9f, 5616, 9.82f);
        CashText.gameObject.SetActive(false);
    }

    void playSound(AudioClip sound) {
        if (sound != null) {
            gameObject.GetComponent<AudioSource>().PlayOneShot(sound);
        }
    }
}
