/*
 * Refreshes the label with the recovery count on every enable, padded with leading zeros to three
 * digits, so 12 shows "012".
 */
using UnityEngine;

public class RecoverCountsLabelInResultController : MonoBehaviour {

	private UILabel label;

	private void Awake(){
		label = GetComponent<UILabel>();
	}

	private void OnEnable() {
		label.text = DataManager.Instance.RecoverCount.ToString("000");		
	}
}
