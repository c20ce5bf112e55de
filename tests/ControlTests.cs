/*
 * Checks the player controls on level 15. It scripts axes, the mouse, buttons and touches through
 * Do, then reads back the player's position and yaw, the gun's local rotation, the swipe label and
 * how a guard moves toward a zombie.
 */
using UnityEngine;
using Xunit;

public class ControlTests : Play
{
    static Transform Player => Find("Player").transform;

    [Fact]
    public void TheAxesWalkAndTurnThePlayerAndTheGunSways()
    {
        Level(15);
        Do("axis Vertical 1", "wait 1");
        // The last argument is the number of decimal places xUnit rounds to. One second of
        // Vertical 1 must move the player 5 units along z.
        Assert.Equal(5, Player.position.z, 1);
        Assert.True(Player.GetComponent<Animator>().GetBool("isRunning"));
        Do("axis Vertical 0", "axis Horizontal 1", "wait 0.5");
        Assert.Equal(5, Player.position.z, 1);
        Assert.True(Player.GetComponent<Animator>().GetBool("isRunning"));
        Do("axis Horizontal 0", "mouse 100 400", "axis Mouse X 1", "wait 1");
        Assert.Equal(30, Player.eulerAngles.y, 0);
        Do("mouse 1000 400", "wait 1");
        // The first second turns the player 30 degrees. With the mouse at x 1000, the next second
        // adds 180, for 210 in all.
        Assert.Equal(30 + 30 * 6, Player.eulerAngles.y, 0);
        Assert.True(Find("Gun").transform.localEulerAngles.y > 180);
        Time.timeScale = 0;
        // With time frozen, the gun's rotation must still be a number, not NaN.
        Wait(0.1f);
        Assert.False(float.IsNaN(Find("Gun").transform.localRotation.w));
        Time.timeScale = 1;
        Do("axis Mouse X 0", "button Jump 1", "wait 0.2", "button Jump 0");
        Assert.True(Player.position.y > 0.5f);
        Do("wait 1");
        Assert.Equal(0, Player.position.y);
    }

    [Fact]
    public void AVerticalSwipeTurnsThePlayer()
    {
        Level(15);
        // A drag of 100 pixels upward must read as an Up swipe and turn the player to 5 degrees.
        // The later drag down to 20 must read as Down and turn it back to 0.
        Do("touch Began 600 100", "wait 0.04", "touch Moved 600 200", "wait 0.04");
        Assert.Equal("Up", Find("SwipeText").GetComponent<UnityEngine.UI.Text>().text);
        Assert.Equal(5, Player.eulerAngles.y, 1);
        Do("touch Moved 600 80", "wait 0.04", "touch none");
        Assert.Equal(5, Player.eulerAngles.y, 1);
        Do("touch Moved 600 20", "wait 0.04");
        Assert.Equal("Down", Find("SwipeText").GetComponent<UnityEngine.UI.Text>().text);
        Assert.Equal(0, Player.eulerAngles.y, 1);
    }

    [Fact]
    public void TheGuardFacesAnEnemyAndClosesInToFifteen()
    {
        Level(15);
        Transform guard = Find("Guard").transform;
        GameObject zombie = Spawn("Zombie", new Vector3(20, 0, 40));
        Wait(1);
        Vector3 look = zombie.transform.position + new Vector3(0, 1, 0) - guard.position;
        Assert.Equal(0, Vector3.Distance(guard.forward, look.normalized), 2);
        Assert.Equal(-3, guard.position.z, 0);
        Wait(20);
        Assert.Equal(15, Vector3.Distance(guard.position, zombie.transform.position), 0);
    }
}
