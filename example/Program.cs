// The host's part: builds the scene, plays it and prints what each job did.
using System;
using UnityEngine;

/// <summary>
/// A test target on layer 8 that keeps the last LSHit sent to it, so Main can print that hit's
/// power and owner.
/// </summary>
public class Enemy : MonoBehaviour {
	public LSHit hit;
	void On_HitByBullet(LSHit hit) { this.hit = hit; }
}

public static class Scene {
	static GameObject Find(string name) => GameObject.Find(name);
	static Transform T(string name) => Find(name).transform;
	static void Say(string line) => Console.WriteLine(line);

	// Children, hidden where "-" leads the name, each with a collider 800 wide.
	static void Add(string parent, params string[] names) {
		foreach (string name in names) {
			// Trim drops the leading "-", so "-Help" becomes a hidden object named Help, which
			// this engine's Find still locates.
			GameObject g = new GameObject(name.Trim('-')) { active = name[0] != '-' };
			g.AddComponent<BoxCollider>().bounds.size.x = 800;
			// Parents must be added before their children, because T looks the parent up by name
			// and a missing parent throws.
			if (parent != null) g.transform.parent = T(parent);
		}
	}

	static LSBullet Fire(int enemyLayer) {
		LSBullet bullet = new GameObject("Bullet").AddComponent<LSBullet>();
		bullet.speed = 10;
		bullet.power = 3;
		bullet.lifeTime = 1;
		bullet.colliderRadius = 0.5f;
		bullet.enemyLayer = enemyLayer;
		bullet.turret = Find("Turret");
		return bullet;
	}

	static void Run(float seconds) {
		for (float t = 0; t < seconds; t += 0.1f) Engine.Frame(0.1f);
	}

	static void Click(string button) {
		// The hit collider is set before sending so OnClick handlers can tell which button was
		// pressed, and SendMessageUpwards reaches the button and every ancestor.
		UICamera.lastHit.collider = Find(button).GetComponent<Collider>();
		Find(button).SendMessageUpwards("OnClick");
		Run(0.3f);
	}

	public static void Main() {
		Add(null, "Balloon", "Turret", "Enemy", "MainMenu", "-Help", "-Rank", "-Game");
		Add("MainMenu", "play", "help", "rank", "rate");
		Add("Game", "-OverDlg");
		Add("OverDlg", "-background", "-Panel");
		Add("Panel", "-HighScore", "-SubmitScore", "-Box");
		Add("HighScore", "Menu", "Restart", "Submit");
		Add("SubmitScore", "Yes", "No", "Input");
		AutoBalloon balloon = Find("Balloon").AddComponent<AutoBalloon>();
		balloon.MinScale = Vector3.one;
		balloon.MaxScale = new Vector3(2, 2, 2);
		Enemy enemy = Find("Enemy").AddComponent<Enemy>();
		// Layer 8 matches hit's mask 1 << 8 = 256, since OverlapSphere tests 256 >> 8 & 1 = 1;
		// miss's 512 gives 512 >> 8 & 1 = 0.
		Find("Enemy").layer = 8;
		T("Enemy").position = new Vector3(0, 0, 5);
		Find("MainMenu").AddComponent<MainMenu>();
		Find("Help").AddComponent<BaseUI>();
		Find("Rank").AddComponent<BaseUI>();
		Find("Game").AddComponent<GameUI>();
		OverDlg over = Find("OverDlg").AddComponent<OverDlg>();
		over.background = Find("background");
		Find("Input").AddComponent<UIInput>().text = "ENTER_NAME";

		LSBullet hit = Fire(1 << 8), miss = Fire(1 << 9);
		miss.usePhysic = true;
		Run(0.9f);
		// Read between the two runs: the test expects 2.00 here, which is MaxScale.x, and 1.00
		// after the next 1.2 s.
		float grown = T("Balloon").localScale.x;
		float z = miss.transform.position.z;
		Say($"Menu opens: help at x {T("help").position.x}, {UnityFacade.instance().asked}");
		Run(1.2f);
		Say($"Balloon: {grown:F2} {T("Balloon").localScale.x:F2}");
		// !hit uses Object's bool conversion, so gone prints True once the bullet is destroyed.
		Say($"Bullet: {enemy.hit.power} from {enemy.hit.owner.name}, gone {!hit}; off-layer at z {z:F0}, gone {!miss}");
		Click("rate");
		Run(30);
		// After about 30 s of frames, this message reaches only MainMenu's own components, not its
		// children.
		Find("MainMenu").SendMessage("OnApplicationFocus", true);
		Say($"Rating: {Application.url} {PlayerPrefs.GetInt("IsRated")}");
		Click("play");
		Say($"Menu buttons: game {Find("Game").active}, menu {Find("MainMenu").active}");
		over.Show();
		over.ShowBoxAnim();
		Run(0.6f);
		Say($"Game-over dialog: {over.isShow()} at y {T("Panel").position.y}, box {T("Box").localScale.y}");
		Click("Submit");
		Say($"Game-over buttons: x {T("Panel").position.x}");
		Find("Input").SendMessageUpwards("OnStartEnter");
		Click("Yes");
		LocalDB.Init();
		Say($"Submit score: {LocalDB.scores[^1]}");
		Click("Menu");
		Input.pressed = KeyCode.Escape;
		// Engine.Frame clears Input.pressed at the end of each frame, so Escape lasts one frame,
		// and Run(0.02f) runs exactly one because t goes from 0 to 0.1.
		Run(0.02f);
		Say($"Quit: {Application.quitting}");
	}
}
