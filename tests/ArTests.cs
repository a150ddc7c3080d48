/*
 * Drives the AR-scene components through a simulated frame loop and checks where they put things
 * on screen, what they show and which engine calls they make. Each test builds objects with Make,
 * fills public fields, then advances time with Frames so that Start and Update run before the
 * assertions. On-screen placement is checked against Projected, which redoes the camera projection
 * by hand, so a marker that follows a target must sit at that target's screen point and keep its
 * depth in z. The chosen language is read from the PlayerPrefs key spelled Lanquage.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;
using UnityStandIn;
using Vuforia;
using Xunit;

public class ArTests : SceneTest
{
    /// <summary>
    /// Projected's numbers hold only for the camera returned here, so every test that checks
    /// placement takes its camera from this helper.
    /// </summary>
    private static Camera MakeCamera() => Make<Camera>("Main Camera");

    /// <summary>Where a camera at the origin, looking along +Z with a 60 degree view, shows p.</summary>
    private static Vector3 Projected(Vector3 p)
    {
        // Worked for (2, 1, 10): h is tan 30° ≈ 0.5774, so x = (2 / 10.264 + 1) / 2 × 1920 ≈
        // 1147.1 and y = (1 / 5.774 + 1) / 2 × 1080 ≈ 633.5, while z passes through as the depth.
        float h = (float)Math.Tan(Math.PI / 6), aspect = 1920f / 1080f;
        return new Vector3((p.x / (p.z * h * aspect) + 1) / 2 * 1920, (p.y / (p.z * h) + 1) / 2 * 1080, p.z);
    }

    private static Transform At(string name, float x, float y, float z, GameObject parent = null)
    {
        Transform t = Make<Transform>(name, parent);
        t.position = new Vector3(x, y, z);
        return t;
    }

    /// <summary>
    /// Target i sits at (i − 6, 3 − i, 10 + i), so every target is at least 10 units in front of
    /// the camera and each has its own screen point; Target0 is at (−6, 3, 10).
    /// </summary>
    private static Transform[] Targets(int count) =>
        Enumerable.Range(0, count).Select(i => At("Target" + i, i - 6, 3 - i, 10 + i)).ToArray();

    private static void AssertAt(Vector3 expected, Vector3 actual)
    {
        // Each axis is compared within 0.01, which absorbs float rounding in projected and angle
        // values.
        Assert.Equal(expected.x, actual.x, 0.01f);
        Assert.Equal(expected.y, actual.y, 0.01f);
        Assert.Equal(expected.z, actual.z, 0.01f);
    }

    /// <summary>
    /// The marker must be at the target's screen point with the target's depth, not at the target's
    /// world position.
    /// </summary>
    private static void AssertShowsOver(Transform marker, Transform target) => AssertAt(Projected(target.position), marker.position);

    [Fact]
    public void MatnnPromptsInTheStoredLanguageAndItsButtonsWork()
    {
        // The key and the French value are written exactly as the components under test look them
        // up; the French prompt asserted below depends on both.
        PlayerPrefs.SetString("Lanquage", "France");
        matnn ui = Make<matnn>("Ui");
        ui.scan = Make<Text>("Scan");
        ui.scann = ui.gameObject.AddComponent<Animator>();
        ui.img_Mute = Make<Image>("Mute");
        ui.MuteTexture = new[] { new Sprite(), new Sprite() };
        ui.soundEffect = ui.gameObject.AddComponent<AudioSource>();
        // One frame lets Start write the prompt and pick the unmuted sprite, index 1.
        Frames(1);
        Assert.Equal("Tenez la caméra sur la cible", ui.scan.text);
        Assert.Same(ui.MuteTexture[1], ui.img_Mute.sprite);
        ui.StartScanning();
        Assert.True(ui.scann.GetBool("scan"));
        ui.Found();
        Assert.False(ui.scann.GetBool("scan"));
        ui.Reload();
        Assert.True(ui.soundEffect.isPlaying);
        // Mutee toggles: the first call mutes and shows sprite 0, and the second unmutes and goes
        // back to sprite 1.
        ui.Mutee();
        Assert.True(ui.soundEffect.mute);
        Assert.Same(ui.MuteTexture[0], ui.img_Mute.sprite);
        ui.Mutee();
        Assert.False(ui.soundEffect.mute);
        Assert.Same(ui.MuteTexture[1], ui.img_Mute.sprite);
        // Quitting is observed through Engine.QuitRequested.
        ui.Exit_App();
        Assert.True(Engine.QuitRequested);
    }

    [Fact]
    public void LoadKatibeShowsTheInscriptionOfTheStoredLanguageOverItsTarget()
    {
        PlayerPrefs.SetString("Lanquage", "English");
        katibe k = Make<katibe>("Katibe");
        k.Cam = MakeCamera();
        k.thhis = Make<Transform>("Panel");
        k.Main_Text = Make<Text>("Text");
        k.targetTransforms = Targets(10).ToList();
        k.eng_Text = Enumerable.Range(0, 10).Select(i => "en" + i).ToList();
        k.far_Text = Enumerable.Range(0, 10).Select(i => "fr" + i).ToList();
        // load_Katibe counts from 1: 3 selects targetTransforms[2] and the third English text, and
        // it sets the panel to scale 0.7.
        k.load_Katibe(3);
        Assert.Same(k.targetTransforms[2], k.target);
        Assert.Equal(new Vector3(0.7f, 0.7f, 0.7f), k.thhis.localScale);
        Assert.Equal("en2", k.Main_Text.text);
        // The panel moves over its target only on the next frame, so its position is checked after
        // Frames.
        Frames(1);
        AssertShowsOver(k.thhis, k.target);
        // The language is read on each call, so switching to France before load_Katibe(10) gives
        // the tenth French text, fr9.
        PlayerPrefs.SetString("Lanquage", "France");
        k.load_Katibe(10);
        Assert.Equal("fr9", k.Main_Text.text);
        k.Hide();
        Assert.Equal(new Vector3(0, 0, 0), k.thhis.localScale);
    }

    [Fact]
    public void KatibeScGathersTheCanvasPointsAndFollowsItsTarget()
    {
        GameObject canvas = new GameObject("Canvas");
        // Ten transforms named 1 to 10 plus one named translate are made under an object called
        // Canvas; the component must gather exactly these, in this order, during its first frame.
        Transform[] points = Enumerable.Range(1, 10).Select(i => i.ToString()).Append("translate")
            .Select(n => Make<Transform>(n, canvas)).ToArray();
        katibe_sc sc = Make<katibe_sc>("Sc");
        sc.Cam = MakeCamera();
        // (2, 1, 10) projects to about (1147.1, 633.5) with depth 10.
        sc.target = At("Target", 2, 1, 10);
        Frames(1);
        Assert.Equal(points, sc.pointTransforms);
        AssertShowsOver(sc.transform, sc.target);
        // Hide and showw act on the gathered points, setting each scale to zero or to one.
        sc.Hide();
        Assert.All(points, p => Assert.Equal(new Vector3(0, 0, 0), p.localScale));
        sc.showw();
        Assert.All(points, p => Assert.Equal(new Vector3(1, 1, 1), p.localScale));
    }

    [Fact]
    public void MarkersFollowTheirTargetsOnlyWhileTracking()
    {
        target markers = Make<target>("Markers");
        markers.Cam = MakeCamera();
        // Twelve targets and twelve markers, paired by index: marker i follows target i.
        markers.targeta = Targets(12);
        markers.thiss = Enumerable.Range(0, 12).Select(i => Make<Transform>("Marker" + i)).ToArray();
        ScreenTargetFollower follower = Make<ScreenTargetFollower>("Follower");
        follower.Cam = markers.Cam;
        follower.targeta = markers.targeta[3];
        // While tracking and following are off, a frame leaves every marker at the origin.
        Frames(1);
        Assert.All(markers.thiss.Append(follower.transform), m => Assert.Equal(new Vector3(0, 0, 0), m.position));
        // Once both flags are set, one frame is enough for each marker to sit over its own target.
        markers.trackingEnabled = true;
        follower.followEnabled = true;
        Frames(1);
        for (int i = 0; i < 12; i++) AssertShowsOver(markers.thiss[i], markers.targeta[i]);
        AssertShowsOver(follower.transform, follower.targeta);
    }

    [Fact]
    public void TrgPoiFindsTheMainCameraAndFollows()
    {
        trg_poi poi = Make<trg_poi>("Poi");
        // The camera is made after the component, yet poi.Cam must be that camera, so the lookup
        // happens during the first frame rather than when the component is added.
        Camera cam = MakeCamera();
        poi.target = At("Target", -3, 2, 12);
        Frames(1);
        Assert.Same(cam, poi.Cam);
        AssertShowsOver(poi.transform, poi.target);
    }

    [Fact]
    public void TargetUiPicksItsTargetAndShowsOrHides()
    {
        tst_TargetUi ui = Make<tst_TargetUi>("Ui");
        ui.Cam = MakeCamera();
        ui.targetList = Targets(13).ToList();
        // The five named pickers map to indices 0 to 4; Change_ch covers the rest by number.
        var named = new (Action pick, int index)[] { (ui.Change_kool, 0), (ui.Change_bogh, 1), (ui.Change_kat, 2), (ui.Change_shahid, 3), (ui.Change_jan, 4) };
        foreach (var (pick, index) in named)
        {
            pick();
            Assert.Same(ui.targetList[index], ui.target);
        }
        for (int i = 5; i <= 12; i++)
        {
            ui.Change_ch(i);
            Assert.Same(ui.targetList[i], ui.target);
        }
        // 4 and 13 fall outside 5 to 12 and leave the target on targetList[12].
        ui.Change_ch(4);
        ui.Change_ch(13);
        Assert.Same(ui.targetList[12], ui.target);
        Frames(1);
        AssertShowsOver(ui.transform, ui.target);
        ui.showw();
        // showw sets a scale whose x is compared exactly, with no tolerance, to 0.5555556.
        Assert.Equal(0.5555556f, ui.transform.localScale.x);
        ui.Hide();
        Assert.Equal(new Vector3(0, 0, 0), ui.transform.localScale);
    }

    [Fact]
    public void TrgMainHidesItsPointsFollowsItsTargetAndControlsTheVideo()
    {
        // A transform named Play (1) under Canvas is the only point trg_main must gather, and its
        // Start hides it.
        Transform play = Make<Transform>("Play (1)", new GameObject("Canvas"));
        trg_main main = Make<trg_main>("Main");
        main.spriteRenderer = Make<Image>("Button");
        main.sprites = new[] { new Sprite(), new Sprite() };
        main.Cam = MakeCamera();
        main.temp = Targets(2);
        main.videoPlayer = main.gameObject.AddComponent<VideoPlayer>();
        main.audioOutput = main.gameObject.AddComponent<AudioSource>();
        // jannat_t picks temp[0] before the first frame; shahid_t later switches to temp[1].
        main.jannat_t();
        Frames(1);
        // Start shows sprite 0, the sprite used while the video plays.
        Assert.Same(main.sprites[0], main.spriteRenderer.sprite);
        Assert.Equal(new[] { play }, main.points);
        Assert.Equal(new Vector3(0, 0, 0), play.localScale);
        AssertShowsOver(main.transform, main.temp[0]);
        main.shahid_t();
        Frames(1);
        AssertShowsOver(main.transform, main.temp[1]);
        main.showw();
        Assert.Equal(new Vector3(1, 1, 1), play.localScale);
        main.Hide();
        Assert.Equal(new Vector3(0, 0, 0), play.localScale);
        main.reloadd();
        Assert.True(main.videoPlayer.isPlaying && main.audioOutput.isPlaying);
        // Stop_Video toggles: the first call stops video and audio and shows sprite 1, and the
        // second plays both again with sprite 0; stop_Video, in lower case, only stops.
        main.Stop_Video();
        Assert.False(main.videoPlayer.isPlaying || main.audioOutput.isPlaying);
        Assert.Same(main.sprites[1], main.spriteRenderer.sprite);
        main.Stop_Video();
        Assert.True(main.videoPlayer.isPlaying && main.audioOutput.isPlaying);
        Assert.Same(main.sprites[0], main.spriteRenderer.sprite);
        main.stop_Video();
        Assert.False(main.videoPlayer.isPlaying || main.audioOutput.isPlaying);
        Assert.Same(main.sprites[1], main.spriteRenderer.sprite);
    }

    [Fact]
    public void TrackingTurnsTheModelOnAndLosingItTurnsItOff()
    {
        TrackableBehaviour trackable = Make<TrackableBehaviour>("ImageTarget");
        // The handler sits on the tracked object and switches the Renderer, the Collider and the
        // WireframeBehaviour on its child model.
        trackable.gameObject.AddComponent<WireframeTrackableEventHandler>();
        GameObject model = Make<Transform>("Model", trackable.gameObject).gameObject;
        Renderer renderer = model.AddComponent<Renderer>();
        Collider collider = model.AddComponent<Collider>();
        WireframeBehaviour wireframe = model.AddComponent<WireframeBehaviour>();
        Func<bool[]> states = () => new[] { renderer.enabled, collider.enabled, wireframe.enabled };
        // A frame runs before any report so the handler can register; ReportStatus calls only the
        // handlers already in its list.
        Frames(1);
        trackable.ReportStatus(TrackableBehaviour.Status.NO_POSE);
        Assert.All(states(), Assert.False);
        trackable.ReportStatus(TrackableBehaviour.Status.TRACKED);
        Assert.All(states(), Assert.True);
        // DETECTED counts as found just as TRACKED does, so after a loss the parts come back on.
        trackable.ReportStatus(TrackableBehaviour.Status.NO_POSE);
        trackable.ReportStatus(TrackableBehaviour.Status.DETECTED);
        Assert.All(states(), Assert.True);
    }

    [Fact]
    public void SpawnLeavesOneVehicleTwoSecondsLater()
    {
        vehicle spawner = Make<vehicle>("Spawner");
        spawner.transform.position = new Vector3(1, 2, 3);
        spawner.Vehicle = Make<Transform>("Car");
        // Copies are counted by the name Car(Clone), the name Unity gives an instantiated copy of
        // Car.
        Func<int> copies = () => Engine.Objects.Count(g => g.name == "Car(Clone)");
        spawner.Spawn();
        // Three frames after Spawn there is no copy yet; the fourth frame brings one, placed at
        // the spawner's position and kept in temp.
        Frames(3);
        Assert.Equal(0, copies());
        Frames(1);
        Assert.Equal(1, copies());
        Assert.Equal(new Vector3(1, 2, 3), spawner.temp.position);
        // After a second Spawn the existing copy is gone within two frames.
        spawner.Spawn();
        Frames(2);
        Assert.Equal(0, copies());
        // A third Spawn while the second is still pending ends with one copy after four frames,
        // not two.
        spawner.Spawn();
        Frames(4);
        Assert.Equal(1, copies());
    }

    [Fact]
    public void MoveeJumpsToItsTargetAndTurnsOpaqueWhite()
    {
        TargetMover mover = Make<TargetMover>("Mover");
        mover.targeta = Targets(2);
        mover.targetIndex = 1;
        mover.targetMaterial = new Material();
        // movee copies the chosen target's position and sets the material to opaque white in the
        // same call, with no frame needed.
        mover.movee();
        Assert.Equal(mover.targeta[1].position, mover.transform.position);
        Assert.Equal(new Color(1, 1, 1, 1), mover.targetMaterial.color);
    }

    [Fact]
    public void AMovingTouchTurnsTheModels()
    {
        rot turntable = Make<rot>("Turntable");
        rotate model = Make<rotate>("Model");
        Frames(1);
        // A stationary touch must not turn anything, even though it carries a delta.
        Engine.Touches.Add(new Touch { phase = TouchPhase.Stationary, deltaPosition = new Vector2(10, 20) });
        Frames(1);
        AssertAt(new Vector3(0, 0, 0), turntable.transform.eulerAngles);
        AssertAt(new Vector3(0, 0, 0), model.transform.eulerAngles);
        Engine.Touches[0] = new Touch { phase = TouchPhase.Moved, deltaPosition = new Vector2(10, 20) };
        Frames(1);
        // Negative turns read back wrapped into 0 to 360: 359 is −1 and 355 is −5.
        AssertAt(new Vector3(2, 359, 0), turntable.transform.eulerAngles);
        AssertAt(new Vector3(10, 0, 355), model.transform.eulerAngles);
    }

    [Fact]
    public void SpinnersTurnEachFrame()
    {
        Transform[] spinners = { Make<AutoSpinner>("A").transform, Make<root>("B").transform, Make<root1>("C").transform };
        Frames(3);
        // Angles are rounded to three places to drop float noise; 339 is the same angle as −21.
        Assert.Equal(new[] { 6f, 21f, 339f }, spinners.Select(s => (float)Math.Round(s.eulerAngles.y, 3)));
    }

    [Fact]
    public void LookersFaceTheirTargets()
    {
        FaceTarget face = Make<FaceTarget>("Face");
        face.Target = At("T1", 10, 0, 0);
        look look = Make<look>("Look");
        look.GM = At("T2", 0, 0, -10);
        lookat lookat = Make<lookat>("LookAt");
        // lookat is given no target field; it finds the object named ARCamera.
        At("ARCamera", -10, 0, 0);
        Frames(1);
        // Yaw 90 faces +X, 180 faces −Z and 270 faces −X, which matches the three targets.
        Assert.Equal(90, face.transform.eulerAngles.y, 0.01f);
        Assert.Equal(180, look.transform.eulerAngles.y, 0.01f);
        Assert.Equal(270, lookat.transform.eulerAngles.y, 0.01f);
    }

    [Fact]
    public void RotationRateApplierScalesWholeDegreesByFrameTime()
    {
        RotationRateApplier applier = Make<RotationRateApplier>("Applier");
        applier.sourceTransform = At("Source", 0, 0, 0);
        applier.sourceTransform.eulerAngles = new Vector3(30.7f, 90.5f, 0);
        Frames(1);
        // The fractions are dropped: 30.7 and 90.5 give 15 and 45, half of the whole degrees 30
        // and 90.
        AssertAt(new Vector3(15, 45, 0), applier.transform.eulerAngles);
    }

    [Fact]
    public void LocationnGivesYouATenthOfItsAnglesEverySixTenths()
    {
        locationn compass = Make<locationn>("Compass");
        compass.temp = new int[3];
        compass.you = Make<Transform>("You");
        compass.transform.eulerAngles = new Vector3(45.5f, 95.5f, 0);
        // With 0.25 s frames nothing changes for three frames; the fourth writes a tenth of the
        // whole angles, rounded down: 45 / 10 = 4 and 95 / 10 = 9.
        Frames(3, 0.25f);
        AssertAt(new Vector3(0, 0, 0), compass.you.eulerAngles);
        Frames(1, 0.25f);
        AssertAt(new Vector3(4, 9, 0), compass.you.eulerAngles);
        compass.transform.eulerAngles = new Vector3(0, 205.5f, 0);
        // After a new angle, two frames keep the old result and the third writes 205 / 10 = 20.
        Frames(2, 0.25f);
        AssertAt(new Vector3(4, 9, 0), compass.you.eulerAngles);
        Frames(1, 0.25f);
        AssertAt(new Vector3(0, 20, 0), compass.you.eulerAngles);
    }

    [Fact]
    public void SmoothMovementGlidesToTheCameraFacesTheTargetAndTakesItsRoll()
    {
        smooth_movment view = Make<smooth_movment>("View");
        view.arcam = At("ARCamera", 8, 0, 0).gameObject;
        view.arcam.transform.eulerAngles = new Vector3(0, 0, 30);
        // The camera is at (8, 0, 0) with roll 30, and the target lies straight ahead of it at (8,
        // 0, 10).
        view.targett = At("Target", 8, 0, 10);
        Frames(1);
        // Each frame covers an eighth of the remaining way to the camera: 0 + 8 / 8 = 1, then 1 +
        // 7 / 8 = 1.875. Seen from (1, 0, 0) the target is at offset (7, 0, 10), so the yaw is
        // atan2(7, 10), about 35 degrees, and the roll is copied from the camera.
        AssertAt(new Vector3(1, 0, 0), view.transform.position);
        AssertAt(new Vector3(0, (float)(Math.Atan2(7, 10) * 180 / Math.PI), 30), view.transform.eulerAngles);
        Frames(1);
        Assert.Equal(1.875f, view.transform.position.x, 0.001f);
    }
}
