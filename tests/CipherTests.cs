/*
 * Checks the cipher screen end to end. Each test begins on a freshly started scene and drives it
 * with Host.Run commands such as click, type, key and call. It then reads back the resulting
 * texts, sprites, ticks and script fields. The tests cover choosing an operating system and
 * username, encoding letters into digit groups, decoding them back, switching between encoder and
 * decoder modes, and the error panel.
 */
using Xunit;

public class CipherTests : SceneTest
{
    [Fact]
    public void firstFramesAskForAnOperatingSystem()
    {
        // Read right after Host.Start, before any command has run.
        Assert.Equal("Ay there! Please select an operating system.", text("warning"));
    }

    [Fact]
    public void macAsksForTheUsernameAndWindowsTakesOver()
    {
        Host.Run("click macButton");
        Assert.Equal("filledBox", sprite("macButton"));
        Assert.Equal("Now enter your computer's username. Click the question mark if you're confused.", text("warning"));
        // Backspace removes the last typed character, so Tester_12 leaves Tester_1.
        Host.Run("type Tester_12", "key Backspace");
        Assert.Equal("Tester_1", text("usernameDisplay"));
        Host.Run("click usernameButton");
        Assert.Equal("filledBox", sprite("usernameButton"));
        Assert.Equal(string.Empty, text("warning"));
        Assert.True(script<summaryBoxBehavior>("summary").macOS);

        // Picking Windows after Mac undoes the Mac choice: its box empties, the username button
        // stops taking clicks and the summary flags flip.
        Host.Run("click windowsButton");
        Assert.Equal("emptyBox", sprite("macButton"));
        Assert.False(script<usernameClick>("usernameButton").getClickable());
        Assert.False(script<summaryBoxBehavior>("summary").macOS);
        Assert.True(script<summaryBoxBehavior>("summary").windowsOS);
    }

    [Fact]
    public void encodeTurnsLettersIntoDigitGroups()
    {
        Host.Run("click windowsButton", "type hello world");
        Assert.Equal("hello world", text("inputDisplay"));
        Host.Run("click encodeButton");
        // Five letters give ten digits, two per letter, and the space between the words shows as
        // the dash.
        Assert.Equal("0261517090-9061127142", text("outputDisplay"));
    }

    [Fact]
    public void encodingNothingShowsTheErrorPanelUntilItIsClosed()
    {
        Host.Run("click windowsButton", "click encodeButton");
        Assert.True(shown("errorReport"));
        Assert.Equal("You have nothin' to encode yet!", text("errorReportText"));
        Host.Run("call errorReport off");
        Assert.False(shown("errorReport"));
    }

    [Fact]
    public void decoderModeTakesDigitsAndDecodesThem()
    {
        Host.Run("click windowsButton", "click decoderMode");
        Assert.False(ticked("encoderModeTick"));
        Assert.True(ticked("decoderModeTick"));
        Assert.False(shown("encoderInstructions"));
        Assert.True(shown("decoderInstructions"));
        Assert.False(shown("encodeButton"));
        Assert.True(shown("decodeButton"));
        Assert.Equal(string.Empty, text("inputDisplay"));
        // Only the digits and the dash reach the display; the typed letters and space are dropped
        // in decoder mode.
        Host.Run("type abc 0261517090-9061127142");
        Assert.Equal("0261517090-9061127142", text("inputDisplay"));
        Host.Run("click decodeButton");
        // Decoding gives each word back followed by a space.
        Assert.Equal("hello world ", text("outputDisplay"));
    }

    [Fact]
    public void decodingAnOddNumberOfDigitsShowsTheError()
    {
        // Three digits cannot split into two-digit letters.
        Host.Run("click windowsButton", "click decoderMode", "type 123", "click decodeButton");
        Assert.True(shown("errorReport"));
        Assert.StartsWith("There is an odd number of characters before, between, or after (a) dash(s).", text("errorReportText"));
    }

    [Fact]
    public void switchingBackRestoresTheEncodersInputAndOutput()
    {
        Host.Run("click windowsButton", "type hello world", "click encodeButton", "click decoderMode", "type 12", "click encoderMode");
        Assert.Equal("hello world", text("inputDisplay"));
        Assert.Equal("0261517090-9061127142", text("outputDisplay"));
        Assert.True(shown("encoderInstructions"));
        Assert.False(shown("decoderInstructions"));
    }

    [Fact]
    public void aCapitalEncodesAsItsSmallLetter()
    {
        Host.Run("click windowsButton");
        // Sets the input field directly rather than typing, so the capital reaches the encoder as
        // it is.
        script<textBoxBehavior>("textBox").input = "Hi";
        Host.Run("click encodeButton");
        Assert.Equal("1190", text("outputDisplay"));
        Host.Run("click decoderMode", "type 1190", "click decodeButton");
        Assert.Equal("hi ", text("outputDisplay"));
    }
}
