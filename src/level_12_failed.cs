/*
 * Marks the level failed when a bullet hits this box collider. OnHit applies scaled damage through
 * the DamageManager found at Start, plays hit audio and runs the base hit handling. It then sets
 * the static hit_bomb flag, which Start clears, and writes "failed" under level_failed_complete.
 */
using UnityEngine;


[RequireComponent(typeof(BoxCollider))]
public class level_12_failed : AS_BulletHiter {

	public int Suffix;
	public DamageManager damageManage;
	public float DamageMult = 1;
	public static bool hit_bomb = false;

	// Use this for initialization
	void Start () {
		hit_bomb = false;
		if (damageManage == null){
			damageManage = RootObject.GetComponent<DamageManager> () ;
		}
	}
		
	public override void OnHit(RaycastHit hit, AS_Bullet bullet) {
		float dist = Vector3.Distance(bullet.pointShoot, hit.point);
		if (damageManage) {
			// The cast truncates: Damage 25 times DamageMult 1.5 gives 37.
			var damage = (int)(bullet.Damage * DamageMult);
			damageManage.ApplyDamage(damage, bullet.transform.forward * bullet.HitForce, dist,Suffix);
		}	
		AddAudio(hit.point);
		base.OnHit(hit,bullet);
		hit_bomb = true;
		PlayerPrefs.SetString ("level_failed_complete", "failed");
	}

	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Bullet") {
		}
	}
}
