/*
 * Swaps the sprite to the name for the current player colour whenever PlayerColorKeeper raises
 * Changed, which it subscribes to in Start.
 */
using UnityEngine;
using Assets.Scripts.Datas.Datas;

public class PlayerIconSpriteController : MonoBehaviour {

	public string[] SpriteNames;
	private UISprite sprite;
	
	private void Awake() {
		sprite = GetComponent<UISprite>();
	}

	private void Start(){
		PlayerColorKeeper.Changed += OnChanged;
	}

	private void OnDestroy(){
		PlayerColorKeeper.Changed -= OnChanged;
	}

	private void OnChanged() {
		// The colour's numeric value indexes SpriteNames, so the array set in the inspector must
		// follow the colour order; a value of 2 selects the third name.
		sprite.spriteName = SpriteNames[(int)DataManager.Instance.PlayerColor];
	}
}
