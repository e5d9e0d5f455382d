/*
 * Turns bullet hits on a body part into damage on the root object's DamageManager. A raycast hit
 * scales the bullet's damage by DamageMult and passes along the shot distance and Suffix. A
 * physical object tagged Bullet touching the collider calls Dead(0) directly. Both paths can set
 * the static body_shot flag, which every instance shares.
 */
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class Hit_Body : AS_BulletHiter {

	public static bool body_shot = false;
	public int Suffix = 0;
	public float DamageMult = 1;

	public DamageManager damageManage;
	bool struck;
	// Use this for initialization
	void Start () {
		struck = false;
		if (damageManage == null) {
			damageManage = RootObject.GetComponent<DamageManager> ();
		}
	}
	
	public override void OnHit(RaycastHit hit, AS_Bullet bullet) {
		float dist = Vector3.Distance(bullet.pointShoot, hit.point);

		if (damageManage) {
			// The cast truncates toward zero: Damage 25 with DamageMult 1.5 gives 37.5, applied as
			// 37.
			int dmg = (int)(bullet.Damage * DamageMult);
			damageManage.ApplyDamage (dmg, bullet.transform.forward * bullet.HitForce, dist, Suffix);
			body_shot = true;
		}
		AddAudio (hit.point);
		base.OnHit (hit,bullet);
	}

	private void OnTriggerEnter(Collider col)
	{
		// struck makes sure Dead(0) runs only once per part, even if both trigger and collision
		// fire.
		if (col.gameObject.tag == "Bullet" && !struck) 
		{
			struck = true;
			body_shot = true;
			damageManage.Dead (0);
		}

	}

	void OnCollisionEnter(Collision col)
	{
		if (col.gameObject.tag == "Bullet" && !struck) 
		{
			struck = true;
			body_shot = true;
			damageManage.Dead (0);
		}

	}
}
