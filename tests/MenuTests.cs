/*
 * Exercises the menu scene's components: menu1's panel switching, titles and language buttons,
 * Page_Control's start-up and buttons, the rotating menu dial, help popups, text alignment and
 * scene loading. Components find several Animators, Texts and panels by object name, so tests
 * create objects with those exact names, sometimes under a Canvas parent, before the first frame.
 * The language is stored under the PlayerPrefs key Lanquage, and first-run state under
 * App_Default, def and default. Engine.Reset is used when Start must run again in a fresh scene.
 */
using System.Linq;
using Cafebit;
using UnityEngine;
using UnityEngine.UI;
using UnityStandIn;
using Xunit;

public class MenuTests : SceneTest
{
    private static menu1 MakeMenu1()
    {
        menu1 m = Make<menu1>("Menu");
        m.anim = m.gameObject.AddComponent<Animator>();
        // These are the seven Animator bool names, by index: ShowPanel(i) sets name[i].
        m.name = new[] { "Ar", "help", "profile", "map", "quit", "bright", "translate" };
        m.title = m.gameObject.AddComponent<Text>();
        return m;
    }

    private static Page_Control MakePage()
    {
        Make<Animator>("About_p");
        Make<Animator>("Setting");
        Page_Control page = Make<Page_Control>("Page");
        page.contentPanel = new GameObject("Content");
        page.backgroundMusic = Make<AudioSource>("Music");
        page.backgroundMusic.Play();
        page.musicSource = Make<AudioSource>("Sound");
        page.languageDropdown = Make<Dropdown>("Language");
        page.img_Mute = Make<Image>("Mute");
        page.MuteTexture = new[] { new Sprite(), new Sprite() };
        Frames(1);
        return page;
    }

    private static menu MakeDial()
    {
        menu dial = Make<menu>("Dial");
        dial.rotationTarget = Make<Transform>("DialTarget");
        dial.Anim = new[] { Make<Animator>("SettingPanel"), Make<Animator>("ProfilePanel") };
        dial.L_Panel = Make<Transform>("L_Panel");
        dial.L_Panel.localScale = new Vector3(0, 0, 0);
        dial.img_Mute = Make<Image>("Mute");
        dial.close_Button = Make<Image>("Close");
        dial.MuteTexture = new[] { new Sprite(), new Sprite() };
        return dial;
    }

    private static Animator Help()
    {
        return Make<Animator>("help", new GameObject("Canvas"));
    }

    [Fact]
    public void ShowPanelTurnsOffThePreviousPanelAndWritesItsTitle()
    {
        PlayerPrefs.SetString("Lanquage", "English");
        menu1 m = MakeMenu1();
        // Index 3 is map; showing 6, translate, clears map, so only one panel bool stays on.
        m.ShowPanel(3);
        m.ShowPanel(6);
        Assert.False(m.anim.GetBool("map"));
        Assert.True(m.anim.GetBool("translate"));
        Assert.Equal("Lanquage", m.title.text);
        // 7 is past the last name and changes nothing: translate stays on, selectedIndex stays 6
        // and the title is kept.
        m.ShowPanel(7);
        Assert.True(m.anim.GetBool("translate"));
        Assert.Equal(6, m.selectedIndex);
        Assert.Equal("Lanquage", m.title.text);
    }

    [Fact]
    public void ShowHelpKeepsThePanelOnAndQuitQuits()
    {
        menu1 m = MakeMenu1();
        m.ShowPanel(2);
        // ShowHelp sets help without clearing the open panel or changing selectedIndex.
        m.ShowHelp();
        Assert.True(m.anim.GetBool("profile"));
        Assert.True(m.anim.GetBool("help"));
        Assert.Equal(2, m.selectedIndex);
        m.Quit();
        Assert.True(Engine.QuitRequested);
    }

    [Fact]
    public void EachLanguageIsStoredAndRetitlesAndAnUnknownOneKeepsTheTitle()
    {
        menu1 m = MakeMenu1();
        m.ShowPanel(1);
        // With no language stored, the title is empty.
        Assert.Equal("", m.title.text);
        // Each setter stores its value under Lanquage, with France and Turk spelled as shown, and
        // rewrites the open panel's title, here help, in that language.
        m.SetPersian();
        Assert.Equal(("Persian", "راهنما"), (PlayerPrefs.GetString("Lanquage"), m.title.text));
        m.SetFrench();
        Assert.Equal(("France", "Aidez-moi"), (PlayerPrefs.GetString("Lanquage"), m.title.text));
        m.SetTurkish();
        Assert.Equal(("Turk", "Yardım"), (PlayerPrefs.GetString("Lanquage"), m.title.text));
        m.SetEnglish();
        Assert.Equal(("English", "Help"), (PlayerPrefs.GetString("Lanquage"), m.title.text));
    }

    [Fact]
    public void TheDropdownStoresTheLanguageAndStartShowsIt()
    {
        Page_Control page = MakePage();
        // Dropdown index 1 is stored as Persian and index 0 as English.
        page.languageDropdown.value = 1;
        page.SaveLanguagePreference();
        Assert.Equal("Persian", PlayerPrefs.GetString("Lanquage"));
        // Reset gives a fresh scene, so the Start of each new page reads the stored language
        // again: Persian selects 1 and France selects 0.
        Engine.Reset();
        PlayerPrefs.SetString("Lanquage", "Persian");
        Assert.Equal(1, MakePage().languageDropdown.value);
        PlayerPrefs.SetString("Lanquage", "France");
        Assert.Equal(0, MakePage().languageDropdown.value);
        // The first page still saves after Reset.
        page.languageDropdown.value = 0;
        page.SaveLanguagePreference();
        Assert.Equal("English", PlayerPrefs.GetString("Lanquage"));
    }

    [Fact]
    public void LanguageSwitcherWritesTheFourLabelsOfTheStoredLanguage()
    {
        // Labels named 1 to 4 sit under objects named Quit, Map, Setting and AR; switcher.txt
        // starts empty, so the labels are reached through these names.
        Text[] labels = new[] { "Quit", "Map", "Setting", "AR" }
            .Select((parent, i) => Make<Text>((i + 1).ToString(), new GameObject(parent))).ToArray();
        LanguageSwitcher switcher = Make<LanguageSwitcher>("Switcher");
        switcher.txt = new Text[4];
        switcher.lan_list = Enumerable.Range(0, 16).Select(i => "label" + i).ToList();
        // With no language stored the labels stay empty.
        switcher.change_lann();
        Assert.All(labels, l => Assert.Equal("", l.text));
        PlayerPrefs.SetString("Lanquage", "France");
        switcher.change_lann();
        // France takes the third block of four, lan_list[8] to lan_list[11].
        Assert.Equal(new[] { "label8", "label9", "label10", "label11" }, labels.Select(l => l.text));
    }

    [Fact]
    public void RandlAlignsPersianRightAndTheOthersLeft()
    {
        Text text = Make<Text>("Label");
        text.gameObject.AddComponent<randl>();
        PlayerPrefs.SetString("Lanquage", "Persian");
        // Start applies the alignment, and Persian goes to the right.
        Frames(1);
        Assert.Equal(TextAnchor.MiddleRight, text.alignment);
        randl r = text.GetComponent<randl>();
        PlayerPrefs.SetString("Lanquage", "Turk");
        r.ApplyAlignment();
        Assert.Equal(TextAnchor.MiddleLeft, text.alignment);
        text.alignment = TextAnchor.UpperCenter;
        // A language outside the known ones leaves the alignment as it was.
        PlayerPrefs.SetString("Lanquage", "Kurdish");
        r.ApplyAlignment();
        Assert.Equal(TextAnchor.UpperCenter, text.alignment);
    }

    [Fact]
    public void ArAndMapButtonsLoadTheirSceneWithRisingProgress()
    {
        SceneLoader loader = Make<SceneLoader>("Loader");
        loader.slider = Make<Slider>("Slider");
        loader.ProgressText = Make<Text>("Percent");
        // The Animator named Waiting under Canvas gets wait set when loading begins.
        Animator waiting = Make<Animator>("Waiting", new GameObject("Canvas"));
        menu1 m = MakeMenu1();
        // ARR loads scene index 2 at once; the slider then reports progress, 44 after four frames,
        // and 100 with the text 100% at the end.
        m.ARR();
        Assert.Equal(2, Engine.LoadedSceneIndex);
        Assert.True(waiting.GetBool("wait"));
        Frames(4);
        Assert.Equal(44, loader.slider.value);
        RunUntilIdle();
        Assert.Equal(100, loader.slider.value);
        Assert.Equal("100%", loader.ProgressText.text);
        // The map button loads scene index 3.
        m.LoadMapSceneFromMenu();
        Assert.Equal(3, Engine.LoadedSceneIndex);
    }

    [Fact]
    public void TheFirstRunOpensSettingsAndLaterRunsDoNot()
    {
        menu dial = MakeDial();
        // With App_Default unset, Start treats the run as the first: sprite 0 for unmuted, L_Panel
        // shown, close button hidden and settings open.
        Frames(1);
        Assert.Same(dial.MuteTexture[0], dial.img_Mute.sprite);
        Assert.Equal(new Vector3(1, 1, 1), dial.L_Panel.localScale);
        Assert.Equal(new Vector3(0, 0, 0), dial.close_Button.transform.localScale);
        Assert.True(dial.Anim[0].GetBool("setting"));
        Engine.Reset();
        // Once App_Default is 1, Start does the opposite on each of those four points.
        PlayerPrefs.SetInt("App_Default", 1);
        dial = MakeDial();
        Frames(1);
        Assert.Same(dial.MuteTexture[1], dial.img_Mute.sprite);
        Assert.Equal(new Vector3(0, 0, 0), dial.L_Panel.localScale);
        Assert.Equal(new Vector3(1, 1, 1), dial.close_Button.transform.localScale);
        Assert.False(dial.Anim[0].GetBool("setting"));
    }

    [Fact]
    public void PowerTurnsTheDialThenActsAfterSixTenths()
    {
        menu dial = MakeDial();
        Frames(1);
        dial.close_sett();
        Assert.Equal(new Vector3(0, 0, 0), dial.L_Panel.localScale);
        Assert.False(dial.Anim[0].GetBool("setting"));
        // Power turns rotationTarget at once; its action follows later.
        dial.Power(5);
        Assert.Equal(225.3f, dial.rotationTarget.eulerAngles.z, 0.01f);
        // At 0.25 s per frame the action lands on the third frame: button 5 opens settings and
        // stores App_Default = 1.
        Frames(2, 0.25f);
        Assert.False(dial.Anim[0].GetBool("setting"));
        Frames(1, 0.25f);
        Assert.True(dial.Anim[0].GetBool("setting"));
        Assert.Equal(1, PlayerPrefs.GetInt("App_Default"));
        // Button 2 opens the profile panel and closes settings, 3 starts no coroutine, 4 loads map
        // and 1 quits.
        dial.Power(2);
        Frames(3, 0.25f);
        Assert.True(dial.Anim[1].GetBool("profile"));
        Assert.False(dial.Anim[0].GetBool("setting"));
        dial.Power(3);
        Assert.Equal(0, Engine.RunningCoroutines);
        dial.Power(4);
        Frames(3, 0.25f);
        Assert.Equal("map", Engine.LoadedLevel);
        dial.Power(1);
        Frames(3, 0.25f);
        Assert.True(Engine.QuitRequested);
    }

    [Fact]
    public void TheDialEasesTowardItsTarget()
    {
        menu dial = MakeDial();
        dial.Power(3);
        Frames(1);
        float first = dial.transform.eulerAngles.z;
        // In one frame the dial itself covers only part of the turn, between 5 and 15 degrees;
        // after 200 frames it rests at 134.5.
        Assert.InRange(first, 5, 15);
        Frames(200);
        Assert.Equal(134.5f, dial.transform.eulerAngles.z, 0.01f);
    }

    [Fact]
    public void PageStartFindsItsPanelsAndItsButtonsWork()
    {
        Page_Control page = MakePage();
        // Start finds About_p by its name.
        Assert.Same(GameObject.Find("About_p").GetComponent<Animator>(), page.about_A);
        Assert.Same(page.MuteTexture[1], page.img_Mute.sprite);
        // Start sets the content panel's x scale to zero and leaves y and z at one.
        Assert.Equal(new Vector3(0, 1, 1), page.contentPanel.transform.localScale);
        page.About();
        page.Setting();
        Assert.True(page.about_A.GetBool("about") && page.Setting_A.GetBool("Setting"));
        page.About_C();
        page.Setting_C();
        Assert.False(page.about_A.GetBool("about") || page.Setting_A.GetBool("Setting"));
        // insta and OpenTelegram open fixed profile addresses, read back through Engine.OpenedUrl.
        page.insta();
        Assert.Equal("https://www.instagram.com/sample_studio/", Engine.OpenedUrl);
        page.OpenTelegram();
        Assert.Equal("https://t.me/sample_studio", Engine.OpenedUrl);
        page.Mapop();
        // Mapop restores the panel before loading map.
        Assert.Equal(new Vector3(1, 1, 1), page.contentPanel.transform.localScale);
        Assert.Equal("map", Engine.LoadedLevel);
        page.Exitt();
        Assert.True(Engine.QuitRequested);
    }

    [Fact]
    public void ToggleMuteAlternatesSpriteAndMute()
    {
        Page_Control page = MakePage();
        // Start shows sprite 1 for unmuted; the first toggle mutes musicSource and shows sprite 0,
        // and the second undoes both.
        page.ToggleMute();
        Assert.Same(page.MuteTexture[0], page.img_Mute.sprite);
        Assert.True(page.musicSource.mute);
        page.ToggleMute();
        Assert.Same(page.MuteTexture[1], page.img_Mute.sprite);
        Assert.False(page.musicSource.mute);
    }

    [Fact]
    public void ArIsRefusedUntilTheCheckHasPassed()
    {
        Page_Control page = MakePage();
        // Without a stored Crack value of 1 the check refuses: a toast appears, the music keeps
        // playing and no scene loads.
        page.ARR();
        RunUntilIdle();
        Assert.Equal("برنامه غیرفعال می باشد!", AndroidToast.Instance.LastText);
        Assert.True(page.backgroundMusic.isPlaying);
        Assert.Null(Engine.LoadedLevel);
        // With it, ARR stops the music, restores the content panel and loads tst.
        PlayerPrefs.SetInt("Crack", 1);
        page.ARR();
        RunUntilIdle();
        Assert.False(page.backgroundMusic.isPlaying);
        Assert.Equal(new Vector3(1, 1, 1), page.contentPanel.transform.localScale);
        Assert.Equal("tst", Engine.LoadedLevel);
    }

    [Fact]
    public void HelpOpensOnlyOnTheFirstRunAndHides()
    {
        // helpp reaches this Animator through the name help under Canvas.
        Animator help = Help();
        Make<helpp>("Tips");
        Frames(1);
        Assert.True(help.GetBool("help"));
        // The first helpp opens help and stores def = 1; a later one finds def set and leaves help
        // closed.
        Assert.Equal(1, PlayerPrefs.GetInt("def"));
        help.SetBool("help", false);
        Make<helpp>("Tips2");
        Frames(1);
        Assert.False(help.GetBool("help"));
        help.SetBool("help", true);
        Object.FindObjectOfType<helpp>().HideHelp();
        // HideHelp sets the speed float to 15 as it closes help.
        Assert.Equal(15, help.GetFloat("speed"));
        Assert.False(help.GetBool("help"));
    }

    [Fact]
    public void SetHelpTextWritesTheSectionsTipInTheStoredLanguage()
    {
        helpp tips = Make<helpp>("Tips");
        tips.txt = Make<Text>("Tip");
        PlayerPrefs.SetString("Lanquage", "English");
        tips.SetHelpText(3);
        Assert.Equal("This way you can access the augmented reality camera.", tips.txt.text);
        // Index 7 must give the same sentence as index 3.
        tips.SetHelpText(7);
        Assert.Equal("This way you can access the augmented reality camera.", tips.txt.text);
        PlayerPrefs.SetString("Lanquage", "Turk");
        tips.SetHelpText(5);
        Assert.Equal("Çıkmak için tıklayın.", tips.txt.text);
    }

    [Fact]
    public void HelpTextLoaderFillsTheTextsOnTheFirstRunOnly()
    {
        Animator help = Help();
        HelpTextLoader loader = Make<HelpTextLoader>("Loader");
        loader.txt = new[] { Make<Text>("a"), Make<Text>("b"), Make<Text>("c") };
        loader.str = Enumerable.Range(0, 12).Select(i => "tip" + i).ToArray();
        PlayerPrefs.SetString("Lanquage", "Persian");
        Frames(1);
        Assert.True(help.GetBool("hlp"));
        // Persian takes the second block of three, str[3] to str[5]; hlp is set and default = 1 is
        // stored.
        Assert.Equal(new[] { "tip3", "tip4", "tip5" }, loader.txt.Select(t => t.text));
        Assert.Equal(1, PlayerPrefs.GetInt("default"));
        help.SetBool("hlp", false);
        PlayerPrefs.SetString("Lanquage", "English");
        HelpTextLoader again = Make<HelpTextLoader>("Loader2");
        again.txt = loader.txt;
        again.str = loader.str;
        // Once default is stored, a second loader leaves hlp off and the texts as they were, even
        // with English stored.
        Frames(1);
        Assert.False(help.GetBool("hlp"));
        Assert.Equal("tip3", loader.txt[0].text);
    }

    [Fact]
    public void MenuLoaderRestoresTheRootAndLoadsTheMenu()
    {
        MenuLoader loader = Make<MenuLoader>("Back");
        loader.MenuRoot = new GameObject("MenuRoot");
        loader.MenuRoot.transform.localScale = new Vector3(0, 0, 0);
        loader.Menu();
        // The root's scale goes back to one before menu loads.
        Assert.Equal(new Vector3(1, 1, 1), loader.MenuRoot.transform.localScale);
        Assert.Equal("menu", Engine.LoadedLevel);
    }

    [Fact]
    public void TextAnimatorOpensOnlyWhenTheTitleHasText()
    {
        // The title has to be found by the name titr_Matn, under Panel, under Canvas.
        Text title = Make<Text>("titr_Matn", Make<Transform>("Panel", new GameObject("Canvas")).gameObject);
        TextAnimator matn = Make<TextAnimator>("Matn");
        Animator anim = matn.gameObject.AddComponent<Animator>();
        // Matn_O opens mt only when that title has text; Matn_C closes it.
        matn.Matn_O();
        Assert.False(anim.GetBool("mt"));
        title.text = "Inscription";
        matn.Matn_O();
        Assert.True(anim.GetBool("mt"));
        matn.Matn_C();
        Assert.False(anim.GetBool("mt"));
    }
}
