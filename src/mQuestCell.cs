/// <summary>
/// One cell of a quest card: the keys it costs and the reward it pays.
/// </summary>
public class mQuestCell {
	public int key;
	// Any reward but CoinScore, which is the key purchase itself.
	public eDialogPrizeClick.PrizeType type;
	public int count;
}
