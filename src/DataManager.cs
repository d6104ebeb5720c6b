/*
 * Acts as the central game-data hub: it holds the keepers configured in the inspector, exposes
 * their values as read-only properties, and routes heart, monster-kill and monster-attack events
 * to them. Health, points and level are kept per colour, and the Current* properties pick the
 * active colour's set at the moment of each call. Each frame in the Game state it advances the
 * timers, clears the game once the time is up, and updates records. StartGame resets every
 * keeper in list order before starting the records.
 */
using UnityEngine;
using System.Collections.Generic;
using Assets.Scripts.Datas.Datas;

/// <summary>
/// データ管理クラス.
/// </summary>
public class DataManager : MonoBehaviour
{
    public TimeKeeper TimeKeeper;
    public PlayerColorKeeper PlayerColorKeeper;
    public PlayerDataKeeper BluePlayerDataKeeper;
    public PlayerDataKeeper RedPlayerDataKeeper;
    public KillCountKeeper KillCountKeeper;
    public ChainCountKeeper ChainCountKeeper;
    public RecoverCountKeeper RecoverCountKeeper;
    public NoDamageTimeKeeper NoDamageTimeKeeper;

    /// <summary>
    /// The colour is looked up on each access, so an event handled after a colour change goes to
    /// the new colour's keepers.
    /// </summary>
    private HealthKeeper CurrentHealthKeeper
    {
        get { return playerDataKeepers[PlayerColorKeeper.PlayerColor].HealthKeeper; }
    }

    private PointKeeper CurrentPointKeeper
    {
        get { return playerDataKeepers[PlayerColorKeeper.PlayerColor].PointKeeper; }
    }

    private LevelKeeper CurrentLevelKeeper
    {
        get { return playerDataKeepers[PlayerColorKeeper.PlayerColor].LevelKeeper; }
    }

    /// <summary>
    /// Blue and Red map to their PlayerDataKeeper; any other ColorType makes the per-colour getters
    /// throw KeyNotFoundException.
    /// </summary>
    private Dictionary<ColorType, PlayerDataKeeper> playerDataKeepers;
    /// <summary>
    /// Holds every keeper, the per-colour ones included, so that StartGame can reset them together.
    /// </summary>
    private List<IDataKeeper> dataKeepers;

    /// <summary>
    /// Instance.
    /// </summary>
    public static DataManager Instance { get; private set; }

    /// <summary>
    /// ElapsedTime.
    /// </summary>
    public float ElapsedTime
    {
        get { return TimeKeeper.ElapsedTime; }
    }

    /// <summary>
    /// RemainTime.
    /// </summary>
    public float RemainTime
    {
        get { return TimeKeeper.RemainTime; }
    }

    /// <summary>
    /// TimeAmount.
    /// </summary>
    public float TimeAmount
    {
        get { return TimeKeeper.Amount; }
    }

    /// <summary>
    /// IsEnd.
    /// </summary>
    public bool IsEnd
    {
        get { return TimeKeeper.IsEnd; }
    }

    /// <summary>
    /// PlayerColor.
    /// </summary>
    public ColorType PlayerColor
    {
        get { return PlayerColorKeeper.PlayerColor; }
    }

    /// <summary>
    /// KillCount.
    /// </summary>
    public int KillCount
    {
        get { return KillCountKeeper.KillCount; }
    }

    /// <summary>
    /// ChainCount.
    /// </summary>
    public int ChainCount
    {
        get { return ChainCountKeeper.ChainCount; }
    }

    /// <summary>
    /// MaxChainCount.
    /// </summary>
    public int MaxChainCount
    {
        get { return ChainCountKeeper.MaxChainCount; }
    }

    /// <summary>
    /// PointCorrection.
    /// </summary>
    public int PointCorrection
    {
        get { return ChainCountKeeper.PointCorrection; }
    }

    /// <summary>
    /// RecoverCount.
    /// </summary>
    public int RecoverCount
    {
        get { return RecoverCountKeeper.RecoverCount; }
    }

    /// <summary>
    /// NoDamageTime.
    /// </summary>
    public int NoDamageTime
    {
        get { return NoDamageTimeKeeper.NoDamageTime; }
    }

    /// <summary>
    /// MaxNoDamageTime.
    /// </summary>
    public int MaxNoDamageTime
    {
        get { return NoDamageTimeKeeper.MaxNoDamageTime; }
    }

    /// <summary>
    /// Awake.
    /// </summary>
    void Awake()
    {
        // The first DataManager becomes Instance, which PointKeeper and LevelKeeper read for the
        // chain bonus and levels. Later copies destroy their GameObject.
        if (Instance == null)
        {
            Instance = this;
        }
        else
        {
            Destroy(this.gameObject);
        }

        // PlayerDataKeepers.
        CreatePlayerDataKeepers();

        // DataKeepers.
        CreateDataKeepers();
    }

    /// <summary>
    /// CreatePlayerDataKeepers.
    /// </summary>
    void CreatePlayerDataKeepers()
    {
        playerDataKeepers = new Dictionary<ColorType, PlayerDataKeeper>()
        {
            { ColorType.Blue, BluePlayerDataKeeper },
            { ColorType.Red, RedPlayerDataKeeper },
        };
    }

    /// <summary>
    /// CreateDataKeepers.
    /// </summary>
    void CreateDataKeepers()
    {
        // List order is the order in which StartGame resets them.
        dataKeepers = new List<IDataKeeper>()
        {
            TimeKeeper,
            PlayerColorKeeper,
            BluePlayerDataKeeper,
            RedPlayerDataKeeper,
            KillCountKeeper,
            ChainCountKeeper,
            RecoverCountKeeper,
            NoDamageTimeKeeper,
        };
    }

    /// <summary>
    /// Start.
    /// </summary>
    void Start()
    {
        // Heal.
        HeartController.Caught += (sender, e) => CurrentHealthKeeper.Heal();
        // The keepers skip both heart handlers outside the Game state. A heal at full health still
        // counts as a recovery.
        HeartController.Caught += (sender, e) => RecoverCountKeeper.Count();

        // Killed.
        MonsterController.Killed += (sender, e) => ChainCountKeeper.Count();
        MonsterController.Killed += (sender, e) => KillCountKeeper.Count();
        // Handlers run in subscription order, so this kill has already raised the chain count when
        // PointCorrection is read here. For example, the third kill in a chain, worth 3, adds 3 +
        // 2 = 5.
        MonsterController.Killed += (sender, e) => CurrentPointKeeper.Receive(e.Point);
        // This runs after the points are added, so CanLevelUp sees them. One kill can raise
        // several levels.
        MonsterController.Killed += (sender, e) => CurrentLevelKeeper.LevelUp();

        // Attacked.
        MonsterController.Attacked += (sender, e) => CurrentHealthKeeper.Damage();
        // A hit breaks the chain and restarts the no-damage timer but keeps both maximums.
        MonsterController.Attacked += (sender, e) => ChainCountKeeper.Reset();
        MonsterController.Attacked += (sender, e) => NoDamageTimeKeeper.Reset();
    }

    /// <summary>
    /// Update.
    /// </summary>
    void Update()
    {
        // Outside the Game state nothing advances, so time, no-damage time and records all pause.
        if (StateKeeper.State != StateType.Game)
        {
            return;
        }

        TimeKeeper.Update();
        NoDamageTimeKeeper.Update();

        // When the time is up the game is cleared, so the records below see the Fanfare state.
        if (IsEnd)
        {
            ScreenManager.Instance.ClearGame();
        }

        RecordManager.UpdateRecords();
    }

    /// <summary>
    /// StartGame.
    /// </summary>
    public void StartGame()
    {
        // Keepers reset in list order: time, then colour (set to Blue, which fires Changed), then
        // both colours' health, points and level, then the counters.
        dataKeepers.ForEach(dataKeeper => dataKeeper.StartGame());

        RecordManager.StartGame();
    }

    /// <summary>
    /// ChangePlayerColor.
    /// </summary>
    public void ChangePlayerColor()
    {
        // Flips between Blue and Red in any state. Later heal, kill and attack events go to the
        // other colour's keepers.
        PlayerColorKeeper.Change();
    }

    /// <summary>
    /// GetHealth.
    /// </summary>
    public int GetHealth(ColorType colorType)
    {
        // The per-colour getters read the requested colour's keeper rather than the active one.
        return playerDataKeepers[colorType].Health;
    }

    /// <summary>
    /// GetHealthAmount.
    /// </summary>
    public float GetHealthAmount(ColorType colorType)
    {
        return playerDataKeepers[colorType].HealthAmount;
    }

    /// <summary>
    /// IsPinch.
    /// </summary>
    public bool IsPinch(ColorType colorType)
    {
        return playerDataKeepers[colorType].IsPinch;
    }

    /// <summary>
    /// IsDead.
    /// </summary>
    public bool IsDead(ColorType colorType)
    {
        return playerDataKeepers[colorType].IsDead;
    }

    /// <summary>
    /// GetPoint.
    /// </summary>
    public int GetPoint(ColorType colorType)
    {
        return playerDataKeepers[colorType].Point;
    }

    /// <summary>
    /// CanLevelUp.
    /// </summary>
    public bool CanLevelUp(ColorType colorType)
    {
        // True while that colour's points reach its level x 5. LevelKeeper polls this to climb
        // levels.
        return playerDataKeepers[colorType].CanLevelUp;
    }

    /// <summary>
    /// GetLevel.
    /// </summary>
    public int GetLevel(ColorType colorType)
    {
        return playerDataKeepers[colorType].Level;
    }
}
