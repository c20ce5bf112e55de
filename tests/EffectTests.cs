/*
 * Runs level 13's effects for about ten seconds. It checks an arrow rising, a projectile flying
 * along z and a laser whose end moves out to z 100 once its target leaves. It also expects the
 * music to fade to silence, blood to be removed after about two seconds and a dsLock message once
 * the player turns around.
 */
using UnityEngine;
using Xunit;

public class EffectTests : Play
{
    [Fact]
    public void TheLevelsEffectsBobFlyFadeAndDraw()
    {
        Level(13);
        Transform arrow = Find("Arrow").transform, projectile = Find("Projectile").transform;
        LineRenderer line = Find("Laser").GetComponent<LineRenderer>();
        Wait(1);
        Assert.Equal(2, arrow.position.y, 1);
        Assert.Equal(10, projectile.position.z, 1);
        Assert.Equal(9, line.GetPosition(1).z, 2);
        Wait(1);
        Assert.Equal(3, arrow.position.y, 0);
        Find("Shootable").transform.position = new Vector3(0, 0, -50);
        Wait(0.1f);
        Assert.Equal(100, line.GetPosition(1).z, 2);
        Assert.Equal(1, Find("Music").GetComponent<AudioSource>().volume);
        Wait(8);
        Assert.Equal(0, Find("Music").GetComponent<AudioSource>().volume);
        GameObject blood = Spawn("Blood", Vector3.zero);
        Wait(1.9f);
        Assert.True(blood);
        Wait(0.2f);
        Assert.False(blood);
        Assert.DoesNotContain("dsLock", Output.ToString());
        Find("Player").transform.Rotate(0, 180, 0);
        Wait(0.1f);
        Assert.Contains("dsLock", Output.ToString());
    }
}
