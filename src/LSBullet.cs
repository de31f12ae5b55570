/*
 * Moves a projectile forward, in physics steps when usePhysic is set and in frames otherwise,
 * until lifeTime real seconds pass. After each move it checks a sphere for enemyLayer colliders,
 * sends an LSHit to the first one found and destroys itself.
 */
using UnityEngine;

public class LSBullet : MonoBehaviour {
	public float parentSpeed;
	public float speed;
	public float power;
	public float lifeTime;
	public GameObject turret;
	public LayerMask enemyLayer;
	public bool usePhysic;
	public float colliderRadius;
	private float start;

	void Start () {
		trans = transform;
		start = Time.realtimeSinceStartup;
	}
	void FixedUpdate () {
		if (usePhysic) {
			BulletUpdate ();
		}
	}
	void Update () {
		if (!usePhysic) {
			BulletUpdate ();
		}
	}

	private Transform trans;
	private void BulletUpdate(){
		// Age is measured in real time, so changing the time scale doesn't change the lifetime.
		if (Time.realtimeSinceStartup - start < lifeTime) {
			// When called from FixedUpdate, Time.deltaTime returns the fixed physics step.
			trans.Translate (Vector3.forward * (speed+parentSpeed) * (usePhysic ? Time.deltaTime : Time.smoothDeltaTime));
			Collider[] enemys = Physics.OverlapSphere (transform.position, colliderRadius, enemyLayer);
			if(enemys.Length > 0){
				LSHit hit = new LSHit();
				hit.power = power;
				hit.owner = turret;
				// Only the first collider found gets the hit, and objects without an
				// On_HitByBullet receiver are skipped without an error.
				enemys[0].gameObject.SendMessageUpwards("On_HitByBullet",hit, SendMessageOptions.DontRequireReceiver);
				Destroy(this.gameObject);
			}
		}else{
			Destroy(this.gameObject);
		}
	}
}
