/*
 * Checks shooting and deaths on level 15: HUD and gun shots against each kind of health component,
 * the death animations and delayed removal of an alien and a boss, and a car that sparks, explodes
 * and hurts zombies near it. Deaths counts the death sounds in the captured output.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class CombatTests : Play
{
    int Deaths => Regex.Matches(Output.ToString(), @"\[audio\] enemy_death").Count;

    [Fact]
    public void HudFireKillsAZombieInTwoShotsAndLeavesAliensBe()
    {
        Level(15);
        GameObject zombie = Spawn("Zombie", new Vector3(0, 0, 5));
        // The far zombie in the car test keeps 200, so a zombie starts at 200; one HUD shot leaves
        // 100 and the second kills it.
        Do("LevelHandler Fire");
        Assert.Equal(100, zombie.GetComponent<Health>()._maximumHealth);
        Assert.True(ButtonClicks.isFireBtnPressed);
        Do("LevelHandler Fire");
        Assert.Equal("Untagged", zombie.tag);
        Assert.Equal(1, Deaths);
        // The zombie is gone within 0.85 s, and the fire flag is still set then but clear 0.1 s
        // later.
        Wait(0.85f);
        Assert.False(zombie);
        Assert.True(ButtonClicks.isFireBtnPressed);
        Wait(0.1f);
        Assert.False(ButtonClicks.isFireBtnPressed);
        GameObject alien = Spawn("Duddo", new Vector3(0, 0, 5));
        Do("LevelHandler Fire");
        Assert.Equal(300, alien.GetComponent<RabittHealth>()._maximumHealth);
    }

    [Fact]
    public void TheGunReachesEveryKindOfHealthAndZooms()
    {
        Level(15);
        GameObject alien = Spawn("Duddo", new Vector3(0, 0, 6));
        Do("Manager Shoot");
        Assert.Equal(200, alien.GetComponent<RabittHealth>()._maximumHealth);
        // Each target is moved behind the player after its shot, so the next shot along the same
        // line reaches only the new spawn.
        alien.transform.position = new Vector3(0, 0, -20);
        GameObject boss = Spawn("SmileZo", new Vector3(0, 0, 6));
        Do("Manager Shoot");
        Assert.Equal(400, boss.GetComponent<BossEnemyHealth>()._maximumHealth);
        boss.transform.position = new Vector3(0, 0, -30);
        GameObject zombie = Spawn("Zombie", new Vector3(0, 0, 6));
        Do("Manager Shoot");
        Assert.Equal(100, zombie.GetComponent<Health>()._maximumHealth);
        // Turning toward (10, 0, 12) aims the fourth shot at the car, and each of the four shots
        // must leave one fire sound.
        Find("Player").transform.rotation = Quaternion.LookRotation(new Vector3(10, 0, 12));
        Do("Manager Shoot");
        Assert.Equal(200, Find("Car").GetComponent<CarHealth>()._maximumHealth);
        Assert.Equal(4, Regex.Matches(Output.ToString(), @"\[audio\] fire").Count);
        // _Zoom switches the main camera's field of view from 60 to 30 and back.
        Do("Manager _Zoom");
        Assert.Equal(30, Camera.main.fieldOfView);
        Do("Manager _Zoom");
        Assert.Equal(60, Camera.main.fieldOfView);
    }

    [Fact]
    public void AnAlienDiesOnceWithADeathAnimationAndGoesTenSecondsLater()
    {
        Level(15);
        GameObject rabbit = Spawn("Rabbit", new Vector3(0, 0, -40)), boss = Spawn("SmileZo", new Vector3(0, 0, -60));
        Wait(0.1f);
        for (int i = 0; i < 4; i++) rabbit.GetComponent<RabittHealth>().Damage();
        for (int i = 0; i < 6; i++) boss.GetComponent<BossEnemyHealth>().Damage();
        Assert.Equal(2, Deaths);
        Assert.Equal("Untagged", rabbit.tag);
        Assert.Equal("Untagged", boss.tag);
        Animator animator = rabbit.GetComponent<Animator>();
        // Exactly one of the two death bools must be set, so one of two death animations is
        // chosen.
        Assert.True(animator.GetBool("death0") ^ animator.GetBool("death1"));
        Animation animation = boss.GetComponent<Animation>();
        Assert.True(animation.IsPlaying("die0") || animation.IsPlaying("die1"));
        // Both bodies must stay past 9.8 s and be gone by 10 s.
        Wait(9.8f);
        Assert.True(rabbit && boss);
        Wait(0.2f);
        Assert.False(rabbit || boss);
    }

    [Fact]
    public void TheCarSparksThenExplodesAndHurtsTheEnemiesNearIt()
    {
        Level(15);
        GameObject near = Spawn("Zombie", new Vector3(10, 0, 17)), far = Spawn("Zombie", new Vector3(10, 0, 25));
        Wait(0.05f);
        CarHealth car = Find("Car").GetComponent<CarHealth>();
        // Two hits only make sparks. The third explodes, taking 100 from the zombie near the car
        // and nothing from the one 8 units further along z.
        car.Damage();
        car.Damage();
        Assert.NotNull(Find("Spark(Clone)"));
        Assert.Null(Find("Explosion(Clone)"));
        car.Damage();
        Assert.Contains("[audio] explosion", Output.ToString());
        Assert.NotNull(Find("Explosion(Clone)"));
        Assert.Equal(100, near.GetComponent<Health>()._maximumHealth);
        Assert.Equal(200, far.GetComponent<Health>()._maximumHealth);
        Wait(0.3f);
        Assert.Null(Find("Car"));
        Wait(2);
        Assert.Null(Find("Explosion(Clone)"));
    }
}
