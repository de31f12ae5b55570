/*
 * Turns facade notifications into actions. It plays a clip loaded by name, resets the score and
 * shows the game screen, shows the panel named by the notification, opens the store page and notes
 * the time in RateDlg, or quits. Other names are ignored.
 */
using UnityEngine;

namespace IceEngine.Mediator {
	using IceEngine.Commands;
	using IceEngine.Interfaces;

	public class UIMediator : IMediator {
		public void HandleNotification(string name, object body) {
			switch (name) {
				case Commands.PLAYSOUND:
					// body must be a string resource path, or the cast throws.
					AudioSource.PlayClipAtPoint(Resources.Load((string)body) as AudioClip, Vector3.zero);
					break;
				case Commands.GAME_PLAY:
				case Commands.GAME_RESTART:
					GameUI.instance.score = 0;
					GameUI.instance.Show();
					break;
				case Commands.HELP:
				case Commands.RANK:
				case Commands.MAIN_MENU:
					GameObject.Find(name).GetComponent<BaseUI>().Show();
					break;
				case Commands.RATE:
					Application.OpenURL("market://details?id=" + Application.bundleIdentifier);
					RateDlg.rating = true;
					RateDlg.startRateTime = Time.realtimeSinceStartup;
					break;
				case Commands.EXIT:
					Application.Quit();
					break;
			}
		}
	}
}
