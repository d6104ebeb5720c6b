using UnityEngine;

/// <summary>
/// Shows one record of the difficulty that the record screen pages to.
/// </summary>
public class RecordLabelController : MonoBehaviour {

    /// <summary>
    /// Record type.
    /// </summary>
    public RecordType RecordType;

    /// <summary>
    /// Label.
    /// </summary>
    UILabel label;

    /// <summary>
    /// Awake.
    /// </summary>
    void Awake() {
        label = GetComponent<UILabel>();
    }

    /// <summary>
    /// Start.
    /// </summary>
    void Start() {
        DifficultyKeeper.Changed += Draw;
    }

    /// <summary>
    /// OnDestroy.
    /// </summary>
    void OnDestroy() {
        DifficultyKeeper.Changed -= Draw;
    }

    /// <summary>
    /// OnEnable.
    /// </summary>
    void OnEnable() {
        Draw();
    }

    /// <summary>
    /// Shows the record, padded to three digits.
    /// </summary>
    void Draw() {
        label.text = RecordManager.GetRecord(DifficultyKeeper.Difficulty, RecordType).ToString("000");
    }
}
