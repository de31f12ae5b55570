/// <summary>
/// A game screen whose Awake publishes it in instance, which UIMediator uses to reset score and
/// show it.
/// </summary>
public class GameUI : BaseUI {
	public static GameUI instance;
	public int score;

	void Awake () {
		instance = this;
	}
}
