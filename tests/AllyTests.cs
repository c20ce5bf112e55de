/*
 * Checks an ally soldier's fighting and health on level 15. Moving the player to z 42 brings the
 * allies out. The tests then step time and assert what an ally does with and without an enemy
 * near, and how hits lower its health and bar until it dies and is removed.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.AI;
using Xunit;

public class AllyTests : Play
{
    static GameObject Allies()
    {
        Level(15);
        Find("Player").transform.position = new Vector3(0, 0, 42);
        Wait(0.1f);
        return Find("ToonSoldier4(Clone)");
    }

    [Fact]
    public void AlliesHuntAnEnemyFromSixSecondsFireInRangeAndRegroup()
    {
        GameObject ally = Allies();
        GameObject zombie = Spawn("Zombie", new Vector3(-3, 0, 3));
        // Collegue_Fire must still be off at 5.8 s and on by 6.8 s, so the ally opens fire only at
        // about six seconds.
        Wait(5.8f);
        Assert.False(ally.GetComponent<Collegue_Fire>().enabled);
        Wait(1);
        Assert.True(ally.GetComponent<Collegue_Fire>().enabled);
        Assert.True(ally.GetComponent<Animator>().GetBool("isFoundEnemy"));
        Assert.Equal(0, ally.GetComponent<NavMeshAgent>().speed);
        Assert.NotNull(Find("AllyBullet(Clone)"));
        Assert.Contains("[audio] collegue_fire", Output.ToString());
        Object.Destroy(zombie);
        Wait(2.5f);
        Assert.False(ally.GetComponent<Collegue_Fire>().enabled);
        Assert.True(ally.GetComponent<Animator>().GetBool("isRun"));
        Assert.True(ally.transform.position.z > 0);
        // The first press plays the fire sound but leaves isFireBtnPressed false. Only after
        // isRunBtnPressed is cleared does a press set it, and it must drop again within 0.6 s.
        Do("ToonSoldier4(Clone) btnFire");
        Assert.Contains("[audio] fire", Output.ToString());
        Assert.False(ButtonClicks.isFireBtnPressed);
        ButtonClicks.isRunBtnPressed = false;
        Do("ToonSoldier4(Clone) btnFire");
        Assert.True(ButtonClicks.isFireBtnPressed);
        Wait(0.6f);
        Assert.False(ButtonClicks.isFireBtnPressed);
    }

    [Fact]
    public void AnAllysHealthBarFallsWithEachHitAndItDiesAtZero()
    {
        Collegue_Health ally = Allies().GetComponent<Collegue_Health>();
        Wait(2);
        Assert.Equal(6, GameObject.FindGameObjectsWithTag("healthBarUI").Length);
        int[] bars = Enumerable.Range(1, 8).ToArray();
        Assert.All(bars, i => Assert.Equal(1, Bar(i)));
        ally.Damage();
        Assert.Equal(900, ally._maximumHealth);
        int bar = bars.Single(i => Bar(i) < 1);
        Assert.Equal(0.9f, Bar(bar));
        Assert.NotNull(Find("Blood(Clone)"));
        // The bar follows health out of 1000: 900 gives 0.9, and a 300 bite leaves 600, giving
        // 0.6.
        ally.BiteDamage(300);
        Assert.Equal(0.6f, Bar(bar));
        ally.BiteDamage(600);
        Assert.Equal("Untagged", ally.tag);
        Assert.Contains("[audio] enemy_death", Output.ToString());
        Animator animator = ally.GetComponent<Animator>();
        Assert.Single(Enumerable.Range(0, 4), i => animator.GetBool("death" + i));
        // A bite after death keeps health at 0, not below. The object must last past 5.9 s and be
        // gone by 6.1 s.
        ally.BiteDamage(100);
        Assert.Equal(0, ally._maximumHealth);
        Wait(5.9f);
        Assert.True(ally);
        Wait(0.2f);
        Assert.False(ally);
    }
}
