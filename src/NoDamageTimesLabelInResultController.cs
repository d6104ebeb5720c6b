/*
 * Writes the longest no-damage run each time the label is enabled, zero-padded to at least three
 * digits, so 7 shows as "007".
 */
using UnityEngine;

public class NoDamageTimesLabelInResultController : MonoBehaviour {

	private UILabel label;

	private void Awake(){
		label = GetComponent<UILabel>();
	}

	private void OnEnable () {
		label.text = DataManager.Instance.MaxNoDamageTime.ToString("000");
	}
}
