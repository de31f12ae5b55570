/*
 * Shows or hides a UI panel by switching its GameObject's active flag; subclasses extend both
 * steps.
 */
using UnityEngine;

public class BaseUI : MonoBehaviour {
	public virtual void Show() {
		gameObject.active = true;
	}

	public virtual void Hide() {
		gameObject.active = false;
	}
}
