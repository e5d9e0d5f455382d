using UnityEngine;

[RequireComponent(typeof(SphereCollider))]
public class Hit_Head : AS_BulletHiter {

	/// <summary>
	/// Static, so shared by every head in the scene; Gun clears it before each shot and
	/// level_failed_complete once it has paid for it.
	/// </summary>
	public static bool head_shot = false;
	public int Suffix = 2;
	/// <summary>
	/// Default triple damage, e.g. Damage 25 gives 75; fractional results are truncated.
	/// </summary>
	public float DamageMult = 3;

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
			int dmg = (int)(bullet.Damage * DamageMult);
			damageManage.ApplyDamage (dmg, bullet.transform.forward * bullet.HitForce, dist, Suffix);
			head_shot = true;
		}
		AddAudio (hit.point);
		base.OnHit (hit,bullet);
	}

	private void OnTriggerEnter(Collider col)
	{
		// struck makes sure Dead(0) runs only once per head, even if both trigger and collision
		// fire.
		if (col.gameObject.tag == "Bullet" && !struck) 
		{
			struck = true;
			head_shot = true;
			damageManage.Dead (0);
		}
		
	}

	void OnCollisionEnter(Collision col)
	{
		if(col.gameObject.tag == "Bullet" && !struck)
		{
			head_shot = true;
			struck = true;
			damageManage.Dead(0);
		}

	}
}
