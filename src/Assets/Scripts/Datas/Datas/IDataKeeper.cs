namespace Assets.Scripts.Datas.Datas {
    /// <summary>
    /// データ保持者のインターフェイス
    /// </summary>
    public interface IDataKeeper {

        /// <summary>
        /// ゲーム開始時の処理
        /// </summary>
        void StartGame();
    }
}
