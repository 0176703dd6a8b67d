// The host's part: builds the one scene that the scripts of src/Assets expect, as the Unity editor's scene would
// hold it, every object named after the field that holds it. Art is blank placeholder sprites.
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Creates every object of the scene by hand and sets the scripts' public fields to each other as
/// the editor would, then loads the list into Engine. make records each object in creation order,
/// and that order becomes Engine.scene's order, which find, GameObject.Find and screen follow. All
/// wiring and SetActive(false) calls come before Engine.Load, so Awake, which Load sends, already
/// sees the fields set and those objects already hidden. The bean prefab is built apart from the
/// list and enters the scene only as clones.
/// </summary>
public static class Scene
{
    /// <summary>
    /// Cleared at the start of Build so that a second Build does not load the first one's objects
    /// again.
    /// </summary>
    private static readonly List<GameObject> objects = new List<GameObject>();
    /// <summary>
    /// Both grey and white are given to every button that takes clicked and notClicked colours.
    /// </summary>
    private static readonly Color clicked = new Color(0.6f, 0.6f, 0.6f, 1);
    private static readonly Color notClicked = new Color(1, 1, 1, 1);

    public static void Build()
    {
        objects.Clear();
        // These names are what screen prints for a renderer showing them.
        Sprite emptyBox = new Sprite { name = "emptyBox" };
        Sprite filledBox = new Sprite { name = "filledBox" };

        // the summary screen
        GameObject canvas1 = make("canvas1");
        // A new Canvas is enabled, so canvas1 reads "on" while canvas2 is switched off below.
        canvas1.AddComponent<Canvas>();
        Text warning = text("warning");
        Text inputDisplay = text("inputDisplay");
        Text outputDisplay = text("outputDisplay");
        Text usernameDisplay = text("usernameDisplay");
        Text fileNameDisplay = text("fileNameDisplay");
        GameObject errorReport = make("errorReport");
        errorReport.AddComponent<panelBehavior>();
        // The text is a child of errorReport, so hiding the parent makes it inactive in the
        // hierarchy, though screen does not mark it hidden.
        Text errorReportText = text("errorReportText", errorReport.transform);
        errorReport.SetActive(false);

        summaryBoxBehavior summary = make("summary").AddComponent<summaryBoxBehavior>();
        textBoxBehavior textBox = make("textBox").AddComponent<textBoxBehavior>();
        // button gives each one a SpriteRenderer with no sprite, so screen shows nothing for it
        // until a script sets one.
        macClick macButton = button<macClick>("macButton");
        windowsClick windowsButton = button<windowsClick>("windowsButton");
        usernameClick usernameButton = button<usernameClick>("usernameButton");
        filenameClick filenameButton = button<filenameClick>("filenameButton");
        // Both mode boxes start with a tick child holding filledBox.
        encoderMode encoderMode = modeBox<encoderMode>("encoderMode", filledBox);
        decoderMode decoderMode = modeBox<decoderMode>("decoderMode", filledBox);
        encodeMessage encodeButton = button<encodeMessage>("encodeButton");
        decodeMessage decodeButton = button<decodeMessage>("decodeButton");
        // Starting inactive, decodeButton cannot be clicked by name until a script activates it,
        // though call still reaches it.
        decodeButton.gameObject.SetActive(false);
        GameObject encoderInstructions = make("encoderInstructions");
        encoderInstructions.AddComponent<instructionsBehavior>();
        GameObject decoderInstructions = make("decoderInstructions");
        decoderInstructions.AddComponent<instructionsBehavior>();
        decoderInstructions.SetActive(false);
        export exportButton = button<export>("exportButton");
        import importButton = button<import>("importButton");
        exportDecoded exportDecodedButton = button<exportDecoded>("exportDecodedButton");

        textBox.warning = warning;
        textBox.inputDisplay = inputDisplay;
        textBox.fileNameDisplay = fileNameDisplay;
        textBox.usernameDisplay = usernameDisplay;
        textBox.encoderMode = encoderMode.gameObject;
        textBox.summary = summary.gameObject;
        textBox.usernameButton = usernameButton.gameObject;

        macButton.summary = summary.gameObject;
        macButton.usernameButton = usernameButton.gameObject;
        macButton.windowsButton = windowsButton.gameObject;
        // Chained assignment gives all four buttons the same two Sprite instances.
        macButton.emptyBox = windowsButton.emptyBox = usernameButton.emptyBox = filenameButton.emptyBox = emptyBox;
        macButton.filledBox = windowsButton.filledBox = usernameButton.filledBox = filenameButton.filledBox = filledBox;
        windowsButton.summary = filenameButton.summary = summary.gameObject;
        windowsButton.macButton = macButton.gameObject;
        // Only windowsButton starts with a sprite, the empty box.
        windowsButton.GetComponent<SpriteRenderer>().sprite = emptyBox;

        // Both mode boxes share these targets, and each also holds the other.
        encoderMode.encodeButton = decoderMode.encodeButton = encodeButton.gameObject;
        encoderMode.decodeButton = decoderMode.decodeButton = decodeButton.gameObject;
        encoderMode.textBox = decoderMode.textBox = textBox.gameObject;
        encoderMode.decoderMode = decoderMode.gameObject;
        decoderMode.encoderMode = encoderMode.gameObject;
        encoderMode.encoderInstructions = decoderMode.encoderInstructions = encoderInstructions;
        encoderMode.decoderInstructions = decoderMode.decoderInstructions = decoderInstructions;

        // the encode and decode buttons share one input display and one output display, which export reads
        encodeButton.clicked = decodeButton.clicked = clicked;
        encodeButton.notClicked = decodeButton.notClicked = notClicked;
        encodeButton.inputDisplay = decodeButton.inputDisplay = inputDisplay;
        encodeButton.outputDisplay = decodeButton.outputDisplay = outputDisplay;
        encodeButton.textBox = decodeButton.textBox = textBox.gameObject;
        encodeButton.errorReportText = decodeButton.errorReportText = errorReportText;
        encodeButton.errorReport = decodeButton.errorReport = errorReport;

        exportButton.clicked = importButton.clicked = exportDecodedButton.clicked = clicked;
        exportButton.notClicked = importButton.notClicked = exportDecodedButton.notClicked = notClicked;
        // Both export buttons read the one output display.
        exportButton.exportText = exportDecodedButton.exportText = outputDisplay;
        exportButton.usernameDisplay = importButton.usernameDisplay = usernameDisplay;
        exportButton.errorReportText = importButton.errorReportText = errorReportText;
        exportButton.errorReport = importButton.errorReport = errorReport;
        // exportAndTextBox is given the encode button's object, not the text box.
        exportButton.exportAndTextBox = exportDecodedButton.exportAndTextBox = encodeButton.gameObject;
        exportButton.decodingButton = decodeButton.gameObject;
        exportButton.summary = importButton.summary = summary.gameObject;
        exportButton.encodingMode = encoderMode.gameObject;
        importButton.warningDisplay = warning;
        importButton.fileNameDisplay = fileNameDisplay;
        importButton.textBox = textBox.gameObject;
        // The decoded export goes to a fixed file name in the system's temporary folder.
        exportDecodedButton.path = Path.Combine(Path.GetTempPath(), "decodedMessage.txt");

        secretMessage hint = make("hint").AddComponent<secretMessage>();
        // The Text sits on the hint object itself, so screen shows its text on the hint line.
        hint.hint = hint.gameObject.AddComponent<Text>();
        GameObject commentBox = make("commentBox");
        // This builds the chain commentBox, commentBubble, commentText, each a child of the one
        // before.
        Text commentText = text("commentText", make("commentBubble", commentBox.transform).transform);
        commentText.text = "New Text";
        commentText.gameObject.AddComponent<acessText>().bubbleWords = commentText;
        // The comment button's object is named "genericButton", and that is the name to click.
        genericButton comment = button<genericButton>("genericButton");
        comment.subject = "weather";
        comment.clicked = clicked;
        comment.notClicked = notClicked;

        // the bean game
        GameObject canvas2 = make("canvas2");
        // Disabled, so screen shows canvas2 as "off" until a script enables it.
        canvas2.AddComponent<Canvas>().enabled = false;
        GameObject cam = make("cam");
        cam.AddComponent<Camera>();
        // screen prints this as "at (0, 0, -10)".
        cam.transform.position = new Vector3(0, 0, -10);
        Text penalty = text("penalty");
        penalty.gameObject.AddComponent<timedDisplay>();
        GameObject endScreen = make("endScreen");
        endScreen.AddComponent<panelBehavior>();

        GameObject manager = make("manager");
        management game = manager.AddComponent<management>();
        manager.AddComponent<keepingRecords>();
        // An Image adds nothing to screen, so greyScreen reads "shown".
        game.greyScreen = make("greyScreen").AddComponent<Image>();
        game.encoderMode = encoderMode.gameObject;
        game.decoderMode = decoderMode.gameObject;
        game.encoderButton = encodeButton.gameObject;
        game.decoderButton = decodeButton.gameObject;
        game.textBox = textBox.gameObject;
        game.endScreen = endScreen;
        game.cam = cam.GetComponent<Camera>();
        game.canvas1 = canvas1.GetComponent<Canvas>();
        game.canvas2 = canvas2.GetComponent<Canvas>();
        game.timeText = text("timeText");
        game.countText = text("countText");
        game.countResultText = text("countResultText", endScreen.transform);
        game.missedText = text("missedText", endScreen.transform);
        game.assessment = text("assessment", endScreen.transform);
        game.lastWords = text("lastWords", endScreen.transform);
        game.okayText = text("okayText", endScreen.transform);
        // Hidden only after its children are made; they keep their own active flags.
        endScreen.SetActive(false);
        game.beanNumbers = new int[] { 5, 8, 10, 12, 15 };
        // The prefab is kept in a field only, not in the scene list.
        game.beanPrefab = beanPrefab();

        // Load clears Engine's scene and held keys, adds these objects in order, then sends Awake
        // to each.
        Engine.Load(objects);
    }

    // outside the scene: the bean prefab, with 19 placeholder sprites and the collider's radius and offset of each
    private static GameObject beanPrefab()
    {
        // Built with new rather than make, so it never enters objects; its clones enter the scene
        // as "bean(Clone)".
        GameObject bean = new GameObject("bean");
        bean.AddComponent<SpriteRenderer>();
        bean.AddComponent<Rigidbody2D>();
        bean.AddComponent<CircleCollider2D>();
        beanBehavior behavior = bean.AddComponent<beanBehavior>();
        behavior.sprites = new Sprite[19];
        behavior.radii = new float[19];
        behavior.offsets = new Vector2[19];
        for (int i = 0; i < 19; i++)
        {
            behavior.sprites[i] = new Sprite { name = "bean" + i };
            // Radii run from 0.4 at i = 0 to 0.58 at i = 18, and offsets rise from 0 to 0.18 in y.
            behavior.radii[i] = 0.4f + i * 0.01f;
            behavior.offsets[i] = new Vector2(0, i * 0.01f);
        }
        return bean;
    }

    private static GameObject make(string name, Transform parent = null)
    {
        GameObject gameObject = new GameObject(name);
        if (parent != null)
        {
            // Parenting only links the transforms; activeInHierarchy then follows the parent
            // chain.
            gameObject.transform.SetParent(parent);
        }
        // Recording here fixes the object's place in the scene order.
        objects.Add(gameObject);
        return gameObject;
    }

    private static Text text(string name, Transform parent = null)
    {
        return make(name, parent).AddComponent<Text>();
    }

    private static T button<T>(string name) where T : MonoBehaviour, new()
    {
        GameObject gameObject = make(name);
        gameObject.AddComponent<SpriteRenderer>();
        return gameObject.AddComponent<T>();
    }

    // a mode box, with a child 0 holding the tick
    private static T modeBox<T>(string name, Sprite tick) where T : MonoBehaviour, new()
    {
        GameObject gameObject = make(name);
        // As the first child made, the tick is the box's child 0.
        make(name + "Tick", gameObject.transform).AddComponent<SpriteRenderer>().sprite = tick;
        return gameObject.AddComponent<T>();
    }
}
