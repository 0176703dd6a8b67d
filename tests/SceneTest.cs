using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in holds static state: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts on the scene that the example builds, and drives it with the example's commands.
public abstract class SceneTest
{
    protected SceneTest()
    {
        // xUnit makes a new instance for each test, so each test starts from a freshly built
        // scene.
        Host.Start();
    }

    protected static string text(string name)
    {
        return Host.find(name, 1, false).GetComponent<Text>().text;
    }

    protected static bool shown(string name)
    {
        return Host.find(name, 1, false).activeSelf;
    }

    protected static string sprite(string name)
    {
        return Host.find(name, 1, false).GetComponent<SpriteRenderer>().sprite.name;
    }

    protected static bool ticked(string name)
    {
        // A tick mark counts as shown when its renderer is enabled.
        return Host.find(name, 1, false).GetComponent<SpriteRenderer>().enabled;
    }

    protected static T script<T>(string name)
    {
        return Host.find(name, 1, false).GetComponent<T>();
    }

    protected static void chooseMac(string username)
    {
        // The same steps as choosing Mac by hand: the Mac box, the username, then confirming it.
        Host.Run("click macButton", "type " + username, "click usernameButton");
    }
}
