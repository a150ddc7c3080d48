/*
 * Exercises the map scene. Map_UI glides a place marker toward the point of a named location and
 * toggles map panels. RouteLine draws a LineRenderer route through numbered points, moves two
 * place markers along it and later shrinks it to its end. Points lie on the x axis, so every
 * position can be checked by x alone.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityStandIn;
using Xunit;

public class MapTests : SceneTest
{
    private static Map_UI MakeMap()
    {
        Map_UI map = Make<Map_UI>("Map");
        map.place = new GameObject("Place");
        map.points = Enumerable.Range(0, 7).Select(i => new GameObject("Point" + i)).ToList();
        // All seven points sit at x = 100, so the glide is measured along x from the origin.
        map.points.ForEach(p => p.transform.position = new Vector3(100, 0, 0));
        map.waitSeconds = 2;
        map.map_re = map.gameObject.AddComponent<Animator>();
        return map;
    }

    private static RouteLine MakeRoute()
    {
        RouteLine route = Make<LineRenderer>("Route").gameObject.AddComponent<RouteLine>();
        route.Points = Enumerable.Range(0, 16).Select(i => new GameObject("Point" + i)).ToList();
        // Point i is at x = 100 × i, so a drawn position's x divided by 100 gives back the point
        // number.
        route.Points.ForEach(p => p.transform.position = new Vector3(route.Points.IndexOf(p) * 100, 0, 0));
        route.Place = new GameObject("Place");
        route.Place_PO = new GameObject("Place_PO");
        route.txt_Titr = Make<Text>("Title");
        route.txt_Titr1 = Make<Text>("Title1");
        route.scaleTarget = new GameObject("Map");
        route.material = new Material();
        route.textures = new[] { new Texture(), new Texture() };
        return route;
    }

    [Fact]
    public void SelectLocationMovesThePlaceToItsPointUntilTheWaitEnds()
    {
        Map_UI map = MakeMap();
        // shahid maps to point 5.
        map.select_location("shahid");
        Assert.Equal(5, map.targetIndex);
        Frames(1);
        // Each frame covers 4% of the remaining distance: 0 + 100 × 0.04 = 4, then 4 + 96 × 0.04 =
        // 7.84.
        Assert.Equal(4, map.place.transform.position.x, 0.001f);
        Frames(1);
        Assert.Equal(7.84f, map.place.transform.position.x, 0.001f);
        // With waitSeconds at 2, movement has stopped two frames later and the place stays where
        // it is.
        Frames(2);
        Assert.False(map.isMoving);
        float stopped = map.place.transform.position.x;
        Frames(1);
        Assert.Equal(stopped, map.place.transform.position.x);
    }

    [Fact]
    public void EachLocationPicksItsPointAndAnUnknownOneNothing()
    {
        Map_UI map = MakeMap();
        var names = new[] { ("katibe", 1), ("boghe", 2), ("chini", 3), ("kooolah", 4), ("shahid", 5), ("jannat", 6) };
        foreach (var (name, index) in names)
        {
            map.select_location(name);
            Assert.Equal(index, map.targetIndex);
        }
        Frames(5);
        // An unknown name neither starts a glide nor changes targetIndex.
        map.select_location("garden");
        Assert.False(map.isMoving);
        Assert.Equal(6, map.targetIndex);
    }

    [Fact]
    public void MapButtonsToggleMediaAndSizeQuitAndGoBack()
    {
        Map_UI map = MakeMap();
        // Quitt reaches this Animator through its name, media.
        Animator media = Make<Animator>("media");
        map.Quitt();
        map.Map_Resize();
        Assert.True(media.GetBool("tst_menu") && map.map_re.GetBool("m_resize"));
        map.Quitt();
        map.Map_Resize();
        Assert.False(media.GetBool("tst_menu") || map.map_re.GetBool("m_resize"));
        map.LoadMenuScene();
        Assert.Equal("menu", Engine.LoadedLevel);
        map.QuitApplication();
        Assert.True(Engine.QuitRequested);
    }

    [Fact]
    public void StartDrawsTheDoorAndEachRouteDrawsItsPoints()
    {
        PlayerPrefs.SetString("Lanquage", "English");
        RouteLine route = MakeRoute();
        LineRenderer line = route.GetComponent<LineRenderer>();
        // Start draws a single position and titles it Door in English.
        Frames(1);
        Assert.Equal(1, line.positionCount);
        Assert.Equal("Door", route.txt_Titr.text);
        var routes = new (System.Action draw, int[] points, string title)[]
        {
            (route.katibe, new[] { 0, 1, 2, 3 }, "Inscription"),
            (route.koolah, new[] { 0, 1, 2, 3, 4 }, "Hat"),
            (route.boghe, new[] { 0, 1, 2, 9, 8 }, "tomb"),
            (route.shahid, new[] { 0, 1, 2, 9, 10, 11, 12, 7 }, "Martyrdom"),
            (route.chinii, new[] { 0, 1, 2, 3, 13, 14, 15, 5 }, "Chinese house"),
            (route.jannat, new[] { 0, 1, 2, 3, 6 }, "Heaven House"),
        };
        foreach (var (draw, points, title) in routes)
        {
            draw();
            // Read back by x, the line's positions must be exactly the route's points in order,
            // and Points_Select[EndPoint] must be the route's last point.
            Assert.Equal(points.Select(p => p * 100f), Enumerable.Range(0, line.positionCount).Select(i => line.GetPosition(i).x));
            Assert.Equal(points.Last() * 100f, route.Points_Select[route.EndPoint].transform.position.x);
            Assert.Equal(title, route.txt_Titr1.text);
        }
        PlayerPrefs.SetString("Lanquage", "Persian");
        // In Persian the title goes to txt_Titr and is compared with the fixed string.
        route.jannat();
        Assert.Equal("جنت سرا", route.txt_Titr.text);
    }

    [Fact]
    public void ThePlacesFollowTheRouteAndItShrinksToItsEndAfterFiveSeconds()
    {
        RouteLine route = MakeRoute();
        LineRenderer line = route.GetComponent<LineRenderer>();
        Frames(11);
        route.koolah();
        Frames(1);
        // One frame after koolah both places are at x = 16.
        Assert.Equal(16, route.Place.transform.position.x, 0.001f);
        Assert.Equal(16, route.Place_PO.transform.position.x, 0.001f);
        Frames(8);
        // The route stays five points long for nine frames after koolah. On the tenth it collapses
        // to one position at its end, point 4 at x = 400, which becomes Points_Select[0] with
        // EndPoint set to 0.
        Assert.Equal(5, line.positionCount);
        Frames(1);
        Assert.Equal(1, line.positionCount);
        Assert.Equal(400, line.GetPosition(0).x);
        Assert.Same(route.Points[4], route.Points_Select[0]);
        Assert.Equal(0, route.EndPoint);
    }

    [Fact]
    public void ChangePictureAlternatesTexturesAndExitGoesBack()
    {
        RouteLine route = MakeRoute();
        // Each call swaps the material between the two textures, beginning with textures[1].
        route.ChangePicture();
        Assert.Same(route.textures[1], route.material.mainTexture);
        route.ChangePicture();
        Assert.Same(route.textures[0], route.material.mainTexture);
        route.scaleTarget.transform.localScale = new Vector3(0, 0, 0);
        // Exit gives the map back its unit scale before loading menu.
        route.Exit();
        Assert.Equal(new Vector3(1, 1, 1), route.scaleTarget.transform.localScale);
        Assert.Equal("menu", Engine.LoadedLevel);
    }
}
