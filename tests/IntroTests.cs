/*
 * Checks the intro scene's licence flow: the intro video plays, then the app either opens the menu
 * for a registered install or shows a refusal toast, and the registration form posts its four
 * fields to a test server. A registered install is marked by PlayerPrefs regg = 1. Tests call
 * RunUntilIdle so that pending network work finishes before they assert.
 */
using System.Linq;
using Cafebit;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;
using UnityStandIn;
using Xunit;

public class IntroTests : SceneTest
{
    /// <summary>
    /// The refusal toast's exact text, compared as it stands.
    /// </summary>
    private const string Refusal = "برنامه غیرفعال می باشد!";

    private static IntroVideo MakeIntro()
    {
        IntroVideo intro = Make<IntroVideo>("Intro");
        intro.videoPlayer = intro.gameObject.AddComponent<VideoPlayer>();
        intro.anim = intro.gameObject.AddComponent<Animator>();
        return intro;
    }

    [Fact]
    public void IntroPlaysTenSecondsThenTheLicenceServerRefuses()
    {
        IntroVideo intro = MakeIntro();
        // The video still plays after 20 frames and has stopped on the 21st.
        Frames(20);
        Assert.True(intro.videoPlayer.isPlaying);
        Frames(1);
        Assert.False(intro.videoPlayer.isPlaying);
        RunUntilIdle();
        Assert.Equal(Refusal, AndroidToast.Instance.LastText);
        Assert.False(intro.anim.GetBool("anim"));
        Assert.Null(Engine.LoadedLevel);
    }

    [Fact]
    public void IntroOfARegisteredInstallLoadsTheMenu()
    {
        PlayerPrefs.SetInt("regg", 1);
        MakeIntro();
        Frames(1);
        // With regg already 1 no toast appears and menu loads.
        RunUntilIdle();
        Assert.Equal("menu", Engine.LoadedLevel);
        Assert.Null(AndroidToast.Instance.LastText);
    }

    [Fact]
    public void SkipIsRefusedByTheLicenceServer()
    {
        IntroVideo intro = MakeIntro();
        Frames(1);
        intro.OnSkipClicked();
        // The test polls in 0.01 s steps until the toast arrives; the video keeps playing and regg
        // stays 0.
        RunUntil(() => AndroidToast.Instance.LastText != null, 0.01f);
        Assert.True(intro.videoPlayer.isPlaying);
        Assert.Equal(Refusal, AndroidToast.Instance.LastText);
        Assert.Equal(0, PlayerPrefs.GetInt("regg"));
        Assert.Null(Engine.LoadedLevel);
    }

    [Fact]
    public void SaveSendsTheRegistrationAndOpensTheMenuOnlyOnceItIsKept()
    {
        server form = Make<server>("Register");
        form.inf = new[] { "Sara", "0912", "Tabriz", "30" }.Select(t =>
        {
            InputField field = form.gameObject.AddComponent<InputField>();
            field.text = t;
            return field;
        }).ToArray();
        form.link = Servers.Url + "/register.php";
        string down;
        // Disposing a server opened on port 0 leaves a URL that no longer answers; the first Save
        // runs while WWW_SERVER names that URL and must store nothing.
        using (Servers stopped = new Servers(0)) down = stopped.Url;
        System.Environment.SetEnvironmentVariable("WWW_SERVER", down);
        form.Save();
        RunUntilIdle();
        System.Environment.SetEnvironmentVariable("WWW_SERVER", Servers.Url);
        Assert.Equal(0, PlayerPrefs.GetInt("regg"));
        Assert.Null(Engine.LoadedLevel);
        // Counting first keeps the check apart from registrations made by other tests.
        int before = Servers.Registrations.Count;
        form.Save();
        RunUntilIdle();
        var kept = Servers.Registrations[before];
        // The server keeps the fields under these keys, in the form's field order.
        Assert.Equal(new[] { "Username", "Ph_num", "City", "Age" }, kept.Keys);
        Assert.Equal(new[] { "Sara", "0912", "Tabriz", "30" }, kept.Values);
        Assert.Equal(1, PlayerPrefs.GetInt("regg"));
        Assert.Equal("menu", Engine.LoadedLevel);
    }
}
