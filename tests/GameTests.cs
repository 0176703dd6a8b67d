/*
 * Drives the bean counting game and the small helper scripts on the same scene. The long test
 * follows one round: spawning, counting, the repeat-click penalty, a bounce, and the end screen
 * after thirty seconds. The other tests reach scripts through call commands, Engine.Send or their
 * fields, and check the texts and colors they set.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests : SceneTest
{
    [Fact]
    public void theBeanGameCountsEachBeanOnceWithinThirtySeconds()
    {
        // One frame with the key pressed moves the camera to x -20 and leaves 29 seconds on the
        // clock.
        Host.Run("key DownArrow");
        Assert.Equal(-20, Host.find("cam").transform.position.x);
        Assert.False(script<Canvas>("canvas1").enabled);
        Assert.True(script<Canvas>("canvas2").enabled);
        Assert.False(shown("endScreen"));
        Assert.Equal("00:29", text("timeText"));
        management manager = script<management>("manager");
        // Spawned beans are found by the clone name they carry in the scene.
        beanBehavior[] beans = Engine.scene.Where(g => g.name == "bean(Clone)").Select(g => g.GetComponent<beanBehavior>()).ToArray();
        // The number spawned is one of the manager's allowed counts.
        Assert.Contains(beans.Length, manager.beanNumbers);
        Assert.All(beans, bean => Assert.Equal("bean" + bean.kind, bean.GetComponent<SpriteRenderer>().sprite.name));
        Assert.All(beans, bean => Assert.Equal(bean.radii[bean.kind], bean.GetComponent<CircleCollider2D>().radius));
        Assert.Equal("Bean Count: 0", text("countText"));

        Vector3 spawned = beans[0].transform.position;
        // Clicking counts a bean and moves it, as beans[0]'s changed x shows.
        Host.Run("click bean(Clone)");
        Assert.Equal("Bean Count: 1", text("countText"));
        Assert.NotEqual(spawned.x, beans[0].transform.position.x);
        // A second click on an already counted bean shows the penalty and takes the count from 1
        // back to 0.
        Host.Run("click bean(Clone)");
        Assert.Equal("That's the SAME BEAN!! -1!!", text("penalty"));
        Assert.Equal("Bean Count: 0", text("countText"));
        // The penalty text is cleared within 1.5 seconds.
        Host.Run("wait 1.5");
        Assert.Equal(string.Empty, text("penalty"));

        float vx = beans[0].GetComponent<Rigidbody2D>().velocity.x;
        // A collision reverses the horizontal velocity.
        Host.Run("collide bean(Clone)");
        Assert.Equal(-vx, beans[0].GetComponent<Rigidbody2D>().velocity.x);

        // Thirty more seconds end the round: no beans remain, and with none counted, every spawned
        // bean is reported as missed.
        Host.Run("wait 30");
        Assert.DoesNotContain(Engine.scene, g => g.name == "bean(Clone)");
        Assert.True(shown("endScreen"));
        Assert.Equal("0", text("countResultText"));
        Assert.Equal(beans.Length.ToString(), text("missedText"));
        Assert.Equal("You can't count for beans.", text("assessment"));

        // A second Down Arrow returns the camera to x 0 and the first canvas.
        Host.Run("key DownArrow");
        Assert.Equal(0, Host.find("cam").transform.position.x);
        Assert.True(script<Canvas>("canvas1").enabled);
    }

    [Fact]
    public void theEndScreenJudgesTheCount()
    {
        management manager = script<management>("manager");
        // With beanNumber 9, a count of 9 gives the top assessment, 6 and 2 give lower ones, and
        // -1 writes please. into missedText.
        manager.beanNumber = 9;
        manager.displayEndScreen(9, 9);
        Assert.Equal("Wholy bean stalks!", text("assessment"));
        manager.displayEndScreen(-1, 9);
        Assert.Equal("please.", text("missedText"));
        manager.displayEndScreen(6, 9);
        Assert.Equal("Underestimated them, eh?", text("assessment"));
        manager.displayEndScreen(2, 9);
        Assert.Equal("You can't count for beans.", text("assessment"));
    }

    [Fact]
    public void theHintShowsAndHides()
    {
        Host.Run("call hint show");
        Assert.Equal("Hit the Down Arrow.", text("hint"));
        Host.Run("call hint hide");
        Assert.Equal(string.Empty, text("hint"));
    }

    [Fact]
    public void theInstructionsHideAndShow()
    {
        Host.Run("call encoderInstructions off");
        Assert.False(shown("encoderInstructions"));
        Host.Run("call encoderInstructions on");
        Assert.True(shown("encoderInstructions"));
    }

    [Fact]
    public void theCommentButtonHoldsItsSubjectsCommentsAndShowsItsPress()
    {
        Assert.Equal(string.Empty, text("commentText"));
        genericButton button = script<genericButton>("genericButton");
        Assert.Equal(new[] { "sunny", "gross", "snowy", "sooooo COLD!" }, button.comments);
        // Engine.Send calls the mouse handlers on the button's scripts directly, without a Host
        // click.
        Engine.Send(button.gameObject, "OnMouseDown");
        Assert.Equal(button.clicked, button.GetComponent<SpriteRenderer>().color);
        Engine.Send(button.gameObject, "OnMouseUpAsButton");
        Assert.Equal(button.notClicked, button.GetComponent<SpriteRenderer>().color);
    }

    [Fact]
    public void theClipboardGoesThroughTheEnginesCopyBuffer()
    {
        // Setting and then reading the property returns the same string.
        ClipboardHelper.clipBoard = "604020";
        Assert.Equal("604020", ClipboardHelper.clipBoard);
    }
}
