/*
 * Tests exporting and importing messages through files on a Mac desktop made for each test. The
 * constructor creates that desktop after the base constructor has started the scene, and Dispose
 * deletes it again. Each test picks Mac with a username, then checks the file written or the
 * message in the error panel.
 */
using System;
using System.IO;
using Xunit;

// The scripts build Mac paths as /Users/USERNAME/Desktop: each test makes that Desktop for a username of its own.
public class DesktopTests : SceneTest, IDisposable
{
    private const string username = "pciphertester";
    private const string desktop = "/Users/" + username + "/Desktop/";
    /// <summary>
    /// Field initializers run before the constructor body, so this records whether /Users existed
    /// before the test created it; Dispose removes /Users only when the test made it.
    /// </summary>
    private readonly bool usersExisted = Directory.Exists("/Users");

    public DesktopTests()
    {
        // Creates /Users and the user folder too when they are missing.
        Directory.CreateDirectory(desktop);
    }

    public void Dispose()
    {
        // Recursive, so exported files and the written message.txt go with the folder.
        Directory.Delete("/Users/" + username, true);
        if (!usersExisted)
        {
            Directory.Delete("/Users");
        }
    }

    [Fact]
    public void exportWritesTheEncodedOrDecodedMessageToTheDesktop()
    {
        chooseMac(username);
        Host.Run("type abc", "click encodeButton", "click exportButton");
        // The file holds a heading line, the message and a newline; abc encodes to six digits.
        Assert.Equal("Here is your encoded message:\n604020\n", File.ReadAllText(desktop + "encodedMessage.txt"));
        Assert.Equal("Export successful!", text("errorReportText"));

        Host.Run("call errorReport off", "click decoderMode", "type 604020", "click decodeButton", "click exportButton");
        Assert.Equal("Here is your decoded message:\nabc \n", File.ReadAllText(desktop + "decodedMessage.txt"));
    }

    [Fact]
    public void exportErrorsShowInThePanel()
    {
        Host.Run("click exportButton");
        Assert.StartsWith("Neither OS is selected.", text("errorReportText"));
        chooseMac(username);
        Host.Run("click exportButton");
        Assert.Equal("You have nothin' to export!", text("errorReportText"));
        // Typing d after encoding leaves input that the output does not cover, which blocks the
        // export.
        Host.Run("type abc", "click encodeButton", "type d", "click exportButton");
        Assert.Equal("Some of what you have typed has not been encoded yet.", text("errorReportText"));

        // Restarts the scene so a second username can be chosen; nodesktop has no Desktop folder,
        // so the export path fails and nothing lands on the tester's desktop.
        Host.Start();
        chooseMac("nodesktop");
        Host.Run("type abc", "click encodeButton", "click exportButton");
        Assert.StartsWith("Cannot Export! Path is incorrect.", text("errorReportText"));
        Assert.False(File.Exists(desktop + "encodedMessage.txt"));
    }

    [Fact]
    public void importReadsTheNamedFileFromTheDesktop()
    {
        File.WriteAllText(desktop + "message.txt", "cipher beans");
        chooseMac(username);
        Host.Run("click filenameButton");
        // Confirming with no filename typed leaves the box empty and shows the warning.
        Assert.Equal("emptyBox", sprite("filenameButton"));
        Assert.Equal("Ay there! Please enter a filename. Make sure the file to import is on your desktop!", text("warning"));
        // The typed name gets .txt added, as the display shows.
        Host.Run("type message", "click filenameButton");
        Assert.Equal("message.txt", text("fileNameDisplay"));
        Host.Run("click importButton");
        Assert.Equal("cipher beans", text("inputDisplay"));
        Host.Run("click encodeButton");
        Assert.Equal("420121911140-4281407030", text("outputDisplay"));
    }

    [Fact]
    public void importErrorsShowInThePanel()
    {
        Host.Run("click importButton");
        Assert.StartsWith("Neither OS is selected.", text("errorReportText"));
        chooseMac(username);
        Host.Run("click filenameButton", "type missing", "click filenameButton", "click importButton");
        Assert.StartsWith("Cannot import! fileName is incorrect.", text("errorReportText"));

        Host.Start();
        chooseMac("nodesktop");
        Host.Run("click importButton");
        Assert.StartsWith("Cannot import! file path is incorrect.", text("errorReportText"));
    }

    [Fact]
    public void theOldExporterWritesTheEncodedMessageToItsPath()
    {
        string path = desktop + "old.txt";
        script<exportDecoded>("exportDecodedButton").path = path;
        // With nothing encoded yet, the click writes no file.
        Host.Run("click windowsButton", "click exportDecodedButton");
        Assert.False(File.Exists(path));
        Host.Run("type abc", "click encodeButton", "click exportDecodedButton");
        Assert.Equal("Here is your encoded message:\n604020\n", File.ReadAllText(path));

        // A path under a folder that does not exist writes nothing and does not create that
        // folder.
        script<exportDecoded>("exportDecodedButton").path = desktop + "missing/old.txt";
        Host.Run("click exportDecodedButton");
        Assert.False(Directory.Exists(desktop + "missing"));
    }
}
