/*
 * Completes the level when a bullet hits this sphere collider. OnHit applies damage scaled by
 * DamageMult through the DamageManager found at Start, plays hit audio, runs the base hit
 * handling, and writes "complete" under level_failed_complete.
 */
using UnityEngine;

[RequireComponent(typeof(SphereCollider))]
public class level_12_failed1 : AS_BulletHiter {

	// Use this for initialization
	public DamageManager damageManage;
	public int Suffix=2;
	public float DamageMult  =3;
	void Start () {
		if (damageManage == null){
			damageManage = RootObject.GetComponent<DamageManager> ();
		}
	}
		
	
	public override void OnHit(RaycastHit hit, AS_Bullet bullet) {
		float dist = Vector3.Distance(bullet.pointShoot, hit.point);
		if (damageManage) {
			// With the default multiplier of 3, a bullet Damage of 10 applies 30.
			var damage = (int)(bullet.Damage * DamageMult);
			damageManage.ApplyDamage(damage, bullet.transform.forward * bullet.HitForce, dist,Suffix);
		}	
		AddAudio(hit.point);
		base.OnHit(hit,bullet);
		PlayerPrefs.SetString ("level_failed_complete", "complete");
	}


}
