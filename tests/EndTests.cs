using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class EndTests : Play
{
    [Fact]
    public void AMissileHurtsAnAllyThatAModeScriptMadeAndThePlayer()
    {
        Level(15);
        Find("Player").transform.position = new Vector3(0, 0, 42);
        Wait(3);
        GameObject ally = Find("ToonSoldier4(Clone)");
        Spawn("Missile", new Vector3(-3, 0, 0), 180).GetComponent<Rigidbody>().velocity = new Vector3(0, 0, -12);
        Spawn("Missile", new Vector3(0, 0, 45), 180).GetComponent<Rigidbody>().velocity = new Vector3(0, 0, -12);
        Wait(0.5f);
        Assert.Equal(900, ally.GetComponent<Collegue_Health>()._maximumHealth);
        Assert.Contains(0.9f, new[] { Bar(1), Bar(2) });
        Assert.Equal(0.95f, Life.healthValue, 3);
    }

    static float Bar(int i) => Find("HealthBar" + i).GetComponent<Image>().fillAmount;
}
