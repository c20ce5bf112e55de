/*
 * Checks the enemies of level 15 by spawning each kind near the player and stepping time. Zombies
 * walk up, bite and eat, chase a civilian first, or fall and then hunt. Aliens close to about 15
 * units and attack, and rabbits bite their set target until they are untagged. A boss's muzzle
 * fires missiles only while the boss keeps its tag.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.AI;
using Xunit;

public class EnemyTests : Play
{
    [Fact]
    public void ZombiesComeOnBiteAndEatThePlayer()
    {
        Level(15);
        GameObject biter = Spawn("Zombie", new Vector3(0, 0, 1.8f));
        GameObject idler = Spawn("Zombie", new Vector3(0, 0, 30));
        GameObject runner = Spawn("RunZombie", new Vector3(0, 0, -25));
        // With only idle0 to choose from, the idle check below knows which animation to expect.
        idler.GetComponent<EnemyMovement>().idleAnimationName = new[] { "idle0" };
        // The zombie at 1.8 units does no harm in the first 2.9 s and must have bitten once, for
        // 0.3, by 5.1 s.
        Wait(2.9f);
        Assert.Equal(1, Life.healthValue);
        Wait(2.2f);
        Assert.Equal(0.7f, Life.healthValue, 3);
        Assert.True(biter.GetComponent<Animation>().IsPlaying("attack"));
        Assert.Equal(30, idler.transform.position.z, 0);
        Assert.True(idler.GetComponent<Animation>().IsPlaying("idle0"));
        Assert.True(runner.transform.position.z > -20);
        Assert.True(runner.GetComponent<Animation>().IsPlaying("run"));
        // Zero health must fail the mission within 1.1 s and switch the biter to eating.
        Life.healthValue = 0;
        Wait(1.1f);
        Assert.True(Handler.GetComponent<ScoreScript>().isMissionFailed);
        Assert.True(biter.GetComponent<Animation>().IsPlaying("eat"));
    }

    [Fact]
    public void AZombieChasesTheCivilianThenThePlayer()
    {
        Level(15);
        GameObject zombie = Spawn("CivilianZombie", new Vector3(-10, 0, 20));
        NavMeshAgent agent = zombie.GetComponent<NavMeshAgent>();
        Wait(1.5f);
        // Destinations are compared as text. The zombie heads first for the civilian and, once the
        // civilian is gone, for the origin, then closes on it.
        Assert.Equal(Find("Civilian").transform.position.ToString(), agent.destination.ToString());
        Object.Destroy(Find("Civilian"));
        Wait(3);
        Assert.Equal(Vector3.zero.ToString(), agent.destination.ToString());
        float before = zombie.transform.position.magnitude;
        Wait(1);
        Assert.True(zombie.transform.position.magnitude < before - 0.5f);
    }

    [Fact]
    public void AFallingZombieFallsForFiveSecondsThenHunts()
    {
        Level(15);
        GameObject zombie = Spawn("FallingZombie", new Vector3(0, 0, 20));
        // For about five seconds the zombie falls under a ConstantForce to below y -2. By 5.1 s
        // its Rigidbody and force must be gone and that controller off, and by 6.1 s its
        // NavMeshAgent must be on.
        Wait(4.9f);
        Assert.True(zombie.transform.position.y < -2);
        Assert.NotNull(zombie.GetComponent<ConstantForce>());
        Wait(0.2f);
        Assert.Null(zombie.GetComponent<Rigidbody>());
        Assert.Null(zombie.GetComponent<ConstantForce>());
        Assert.False(zombie.GetComponent<ZombieAIWithoutMecanimController>().enabled);
        Wait(1);
        Assert.True(zombie.GetComponent<NavMeshAgent>().enabled);
        Vector3 fallen = zombie.transform.position;
        Wait(3);
        Assert.True(zombie.transform.position.magnitude < fallen.magnitude - 1);
        Assert.True(zombie.GetComponent<Animation>().IsPlaying("walk"));
    }

    [Fact]
    public void AliensRunToThePlayerAndAttackInRange()
    {
        Level(15);
        GameObject duddo = Spawn("Duddo", new Vector3(-5, 0, 30)), hero = Spawn("ActionHero", new Vector3(5, 0, 30));
        GameObject smileZo = Spawn("SmileZo", new Vector3(0, 0, -30));
        Wait(10);
        Assert.Equal(Find("Player"), duddo.GetComponent<DuddoAlienAI>().my_target);
        Assert.True(duddo.GetComponent<Animator>().GetBool("isAttack"));
        Assert.Equal(0, duddo.GetComponent<NavMeshAgent>().speed);
        // Both must stop within 15.1 units of the origin, which is 15 with a little slack.
        Assert.True(duddo.transform.position.magnitude <= 15.1f && hero.transform.position.magnitude <= 15.1f);
        GameObject heroPoint = hero.GetComponent<ActionHero>().firePoint;
        Assert.True(heroPoint.activeSelf && smileZo.GetComponent<SmileZo_Alien_AI>().firePoint.activeSelf);
        Assert.True(hero.GetComponent<Animation>().IsPlaying("ah_shoot"));
        // Moving the player out to z 60 must stop the hero shooting and send it walking again.
        Find("Player").transform.position = new Vector3(0, 0, 60);
        Wait(0.1f);
        Assert.False(heroPoint.activeSelf);
        Assert.True(hero.GetComponent<Animation>().IsPlaying("ah_walking"));
    }

    [Fact]
    public void RabbitsBiteAnAllyOrThePlayerUntilUntagged()
    {
        Level(15);
        Find("Player").transform.position = new Vector3(0, 0, 42);
        // Staying at z 42 for 2.1 s brings the allies out, and the player goes back to the origin
        // before the rabbits spawn.
        Wait(2.1f);
        Find("Player").transform.position = Vector3.zero;
        Collegue_Health ally = Find("ToonSoldier4(Clone)").GetComponent<Collegue_Health>();
        GameObject chooser = Spawn("Rabbit", new Vector3(0, 0, 80));
        GameObject allyBiter = Spawn("Rabbit", ally.transform.position + new Vector3(0, 0, 3));
        GameObject playerBiter = Spawn("Rabbit", new Vector3(0, 0, 3));
        allyBiter.GetComponent<RabbitAI>().my_target = ally.gameObject;
        playerBiter.GetComponent<RabbitAI>().my_target = Find("Player");
        Wait(1.05f);
        Assert.Contains(chooser.GetComponent<RabbitAI>().my_target.name, new[] { "Player", "ToonSoldier4(Clone)", "ToonSoldier5(Clone)" });
        Assert.True(playerBiter.GetComponent<Animator>().GetBool("isReached"));
        // After one bite each, the ally must go from 1000 to 700 and the player to 0.7.
        Assert.Equal(700, ally._maximumHealth);
        Assert.Equal(0.7f, Life.healthValue, 3);
        // Untagging the biters must stop their bites, so both values hold for the next two
        // seconds.
        allyBiter.tag = playerBiter.tag = "Untagged";
        Wait(2);
        Assert.Equal(700, ally._maximumHealth);
        Assert.Equal(0.7f, Life.healthValue, 3);
    }

    [Fact]
    public void AMuzzleFiresMissilesAtThePlayerUntilItsOwnerIsUntagged()
    {
        Level(15);
        GameObject smileZo = Spawn("SmileZo", new Vector3(0, 0, 8), 180);
        Wait(3);
        Assert.True(Life.healthValue < 1);
        // The health lost must be a whole number of 0.05 steps, one per missile hit.
        Assert.Equal(0, (1 - Life.healthValue) / 0.05f % 1, 2);
        smileZo.tag = "Untagged";
        // This second lets anything already fired land before the sound count and health are taken
        // as the baseline.
        Wait(1);
        int fired = Regex.Matches(Output.ToString(), @"enemy_fire").Count;
        float health = Life.healthValue;
        Wait(2);
        Assert.False(smileZo.GetComponent<SmileZo_Alien_AI>().firePoint.activeSelf);
        Assert.Equal(fired, Regex.Matches(Output.ToString(), @"enemy_fire").Count);
        Assert.Equal(health, Life.healthValue);
    }
}
