/// <summary>
/// Constants grouped by nested class and read as Global.AU_MAIN.click.
/// </summary>
public class Global {
	public class AU_MAIN {
		public const string click = "click";
	}
}
