using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class hit_body_1 : AS_BulletHiter {
    //Suffix add to damage and using in manager.
    public int Suffix;
    public damage_manager_1 damageManage;
    public float DamageMult = 1f;

    void Start()
    {
        // Falls back to the root object's manager when none is set in the inspector.
        if (damageManage == null)
            damageManage = RootObject.GetComponent<damage_manager_1>();
    }

    // Методу передается информация о столкновении. 
    public override void OnHit(RaycastHit hit, AS_Bullet bullet)
    {
        float distance = Vector3.Distance(bullet.pointShoot, hit.point);
        if (damageManage)
        {
            // The cast drops the fraction: damage 25 with multiplier 0.5 gives 12.
            int add_damage = (int)(bullet.Damage * DamageMult);
            //Передаем информацию на нанесение урона.
            damageManage.ApplyDamage(add_damage, bullet.transform.forward * bullet.HitForce, distance, Suffix);

            body_shot = true;
        }
        //Добавляем аудио звук.
        AddAudio(hit.point);
        //Прокручиваем базовый метод.
        base.OnHit(hit, bullet);
    }

    /// <summary>
    /// Static, so one flag is shared by every hit zone. It stays true until a reader clears it.
    /// </summary>
    public static bool body_shot = false;
}
