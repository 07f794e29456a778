/*
 * Exercises single behaviours on the empty scene None: each test adds named objects with
 * components through host commands, sets fields, advances time and reads back transforms,
 * GUITexture colours and textures, or the captured log. The classes group fades, menu props,
 * short-lived effects, collisions, and camera and input controls.
 */
using UnityEngine;
using Xunit;

public class FadeTests
{
    /// <summary>
    /// Reads only the alpha of the object's GUITexture colour; the tests start it at 0 under a grey
    /// tint.
    /// </summary>
    static float Alpha(string name) { return Play.Object(name).GetComponent<GUITexture>().color.a; }

    [Fact]
    public void GUIControlFadesInOnlyAfterFadeInAndStopsAtHalf()
    {
        Play.Start("002", "None");
        // Half a second without a call leaves alpha at 0; after FadeIn, 0.25 s brings it near
        // 0.25, and a second later it rests between 0.5 and 0.55.
        Play.Run("add Fader GUITexture GUIControl", "set Fader.GUITexture.color 0.5,0.5,0.5,0", "wait 0.5");
        Assert.Equal(0, Alpha("Fader"));
        Play.Run("call GUIControl.FadeIn", "wait 0.25");
        Assert.InRange(Alpha("Fader"), 0.2f, 0.3f);
        Play.Run("wait 1");
        Assert.InRange(Alpha("Fader"), 0.5f, 0.55f);
    }

    [Fact]
    public void GUIControlInOutPulsesUpAndDown()
    {
        Play.Start("002", "None");
        // Without any call, alpha reaches at least 0.5 by 0.52 s and falls to between 0.05 and 0.3
        // by 0.82 s.
        Play.Run("add Pulse GUITexture GUIControlInOut", "set Pulse.GUITexture.color 0.5,0.5,0.5,0", "wait 0.52");
        Assert.True(Alpha("Pulse") >= 0.5f);
        Play.Run("wait 0.3");
        Assert.InRange(Alpha("Pulse"), 0.05f, 0.3f);
    }

    [Fact]
    public void GUIControlInOutDemandWaitsForFadeIn()
    {
        Play.Start("002", "None");
        // A full second passes with alpha still 0 because nothing has called FadeIn yet.
        Play.Run("add Pulse GUITexture GUIControlInOutDemand", "set Pulse.GUITexture.color 0.5,0.5,0.5,0", "wait 1");
        Assert.Equal(0, Alpha("Pulse"));
        Play.Run("call GUIControlInOutDemand.FadeIn", "wait 0.25");
        Assert.InRange(Alpha("Pulse"), 0.2f, 0.3f);
    }
}

public class MenuPropTests
{
    [Fact]
    public void MenuDogIdlesThenPlaysTheSequenceClipByClip()
    {
        Play.Start("002", "None");
        // The idle clip must show, then applause and dancing after PlayAgain, but not the excited
        // clip within those 1.1 s.
        string log = Play.Run("add Dog Animation MenuDogControl", "wait 0.1", "call MenuDogControl.PlayAgain", "wait 1.1");
        Assert.Contains("CrossFade stands_idle", log);
        Assert.Contains("CrossFade applause", log);
        Assert.Contains("CrossFade dancing", log);
        Assert.DoesNotContain("CrossFade excited", log);
    }

    [Fact]
    public void MenuCarBobsAroundAPointBelowItsStart()
    {
        Play.Start("002", "None");
        // Started at y 1.1, the car is back at that height at 1.4 s and near 0, within 0.11, eight
        // seconds later.
        Play.Run("add Car MenuCarControl at=0,1.1,0", "wait 1.4");
        Assert.Equal(1.1f, Play.Object("Car").transform.position.y, 3);
        Play.Run("wait 8");
        Assert.InRange(Play.Object("Car").transform.position.y, -0.11f, 0.11f);
    }

    [Fact]
    public void MenuTruckSpinsAndNewPositionTurnsItOntoItsSide()
    {
        Play.Start("002", "None");
        Play.Run("add Truck MenuTruckRotate", "wait 3");
        // Three seconds of spinning give a yaw of 90, 30 degrees a second; NewPosition then sets
        // the roll to 180 at once, with no wait.
        Assert.Equal(90, Play.Object("Truck").transform.eulerAngles.y, 0);
        Play.Run("call MenuTruckRotate.NewPosition");
        Assert.Equal(180, Play.Object("Truck").transform.eulerAngles.z, 1);
    }

    [Fact]
    public void MenuLoadingJeepCyclesFourFrames()
    {
        Play.Start("002", "None");
        // Five textures are set, but f3 is showing at 0.44 s and f0 is back by 0.54 s, so f4 is
        // not shown in that span.
        Play.Run("add Jeep GUITexture MenuLoadingJeep", "set Jeep.MenuLoadingJeep.frames f0 f1 f2 f3 f4", "set Jeep.MenuLoadingJeep.mytexture Jeep", "wait 0.44");
        Assert.Equal("f3", Play.Object("Jeep").GetComponent<GUITexture>().texture.name);
        Play.Run("wait 0.1");
        Assert.Equal("f0", Play.Object("Jeep").GetComponent<GUITexture>().texture.name);
    }

    [Fact]
    public void IPadDetectPicksTheArtAndLayoutByScreenWidth()
    {
        Play.Start("002", "None");
        // The width is raised to 1024 only while the commands run and set back to 960 in finally,
        // so a failing command still leaves 960 for later tests.
        Screen.width = 1024;
        try
        {
            Play.Run("add Bg GUITexture", "add Layout iPadDetectCorrect", "set Layout.iPadDetectCorrect.background Bg", "set Layout.iPadDetectCorrect.frames a0 a1 a2 a3 a4 a5", "wait 0.1");
        }
        finally { Screen.width = 960; }
        GUITexture bg = Play.Object("Bg").GetComponent<GUITexture>();
        Assert.Equal("a0", bg.texture.name);
        // At width 1024 the background takes the first frame and an inset of 1024 by 768 centred
        // on its position, half of each size either way.
        Assert.Equal(new Rect(-512, -384, 1024, 768), bg.pixelInset);
    }
}

public class EffectTests
{
    [Fact]
    public void CoinSpinsAHundredDegreesASecond()
    {
        Play.Start("002", "None");
        Play.Run("add Coin CoinControl", "wait 0.5");
        // At 100 degrees a second, 0.5 s gives 50 on z, compared to zero decimal places.
        Assert.Equal(50, Play.Object("Coin").transform.eulerAngles.z, 0);
    }

    [Fact]
    public void PointsLabelRisesPlaysItsSoundAndGoesAfterTwoSeconds()
    {
        Play.Start("002", "None");
        string log = Play.Run("add Pts Points3DControl AudioSource", "set Pts.Points3DControl.timing 2", "wait 1");
        Assert.Contains("PlayOneShot pointssound", log);
        // With timing 2 the label plays its sound, sits near y 2 after one second and is gone by
        // 2.1 s.
        Assert.Equal(2, Play.Object("Pts").transform.position.y, 0);
        Play.Run("wait 1.1");
        Assert.Null(Play.Object("Pts"));
    }

    [Fact]
    public void DestroyInTimeRemovesTheObjectAfterTenSeconds()
    {
        Play.Start("002", "None");
        // The object still exists at 9.9 s and has been destroyed by 10.1 s.
        Play.Run("add Temp DestroyInTime", "wait 9.9");
        Assert.NotNull(Play.Object("Temp"));
        Play.Run("wait 0.2");
        Assert.Null(Play.Object("Temp"));
    }

    [Fact]
    public void GlassBreaksOnceWithParticlesSoundAndAPointsLabel()
    {
        Play.Start("002", "None");
        // BreakGlass is called twice, yet the emitter must hold one particle and the sound must be
        // logged once; a points3d clone reading $75 appears and the glass is gone within 3.1 s.
        string log = Play.Run("add Em1 ParticleEmitter", "add Glass GlassBreakControl AudioSource", "set Glass.GlassBreakControl.Emitter Em1",
            "call GlassBreakControl.BreakGlass", "call GlassBreakControl.BreakGlass");
        Assert.Equal(1, Play.Object("Em1").GetComponent<ParticleEmitter>().particleCount);
        Assert.Single(System.Text.RegularExpressions.Regex.Matches(log, "PlayOneShot glassbreak"));
        Assert.Equal("$75", Play.Object("points3d(Clone)").GetComponent<TextMesh>().text);
        Play.Run("wait 3.1");
        Assert.Null(Play.Object("Glass"));
    }

    [Fact]
    public void SplashSpawnsForParticlesPastMaxEnergyAndEndsThem()
    {
        Play.Start("002", "None");
        Play.Run("add Fx ParticleEmitter SplashScript_Legacy", "wait 0.02");
        ParticleEmitter fx = Play.Object("Fx").GetComponent<ParticleEmitter>();
        // Of two particles, the test expects only the one with energy 2 to be past the limit: a
        // splash clone appears, that particle is ended leaving one, and the splash is gone half a
        // second later.
        fx.particles = new[] { new Particle { energy = 2 }, new Particle { energy = 0.5f } };
        Play.Run("wait 0.02");
        Assert.NotNull(Play.Object("splash(Clone)"));
        Assert.Equal(1, fx.particleCount);
        Play.Run("wait 0.5");
        Assert.Null(Play.Object("splash(Clone)"));
    }
}

public class ContactTests
{
    [Fact]
    public void SpringDownSinksWhenSomethingLandsOnIt()
    {
        Play.Start("002", "None");
        // The ball dropped from y 3 lands within 0.64 s, and the spring must then sit 0.1 below
        // its start.
        Play.Run("add Spring SpringDown BoxCollider", "add Ball Rigidbody BoxCollider at=0,3,0", "wait 0.64");
        Assert.Equal(-0.1f, Play.Object("Spring").transform.position.y, 3);
    }

    [Fact]
    public void ConstrainMotionCancelsTheVelocityOfTheFreeAxesOnly()
    {
        Play.Start("002", "None");
        Play.Run("add Box Rigidbody ConstrainMotion", "set Box.Rigidbody.useGravity false", "set Box.Rigidbody.velocity 1,2,3",
            "set Box.ConstrainMotion.yMotion false", "wait 0.1");
        // With gravity off and a velocity of 1,2,3, turning off yMotion must leave only the y
        // component, 2, after 0.1 s.
        Assert.Equal(new Vector3(0, 2, 0), Play.Object("Box").GetComponent<Rigidbody>().velocity);
    }

    [Fact]
    public void PlaySoundOnHitPlaysOnlyOnTheGround()
    {
        Play.Start("001", "None");
        string log = Play.Run("add Rock BoxCollider", "add Speaker AudioSource", "set Speaker.AudioSource.clip thud",
            "add Hit PlaySoundOnHit Rigidbody BoxCollider at=0,3,0", "set Hit.PlaySoundOnHit.MyAudio Speaker", "wait 1");
        // Landing on an untagged rock plays nothing; the second body, landing on an object tagged
        // Ground, must play the speaker's thud clip.
        Assert.DoesNotContain("Play thud", log);
        log = Play.Run("add Ground tag=Ground BoxCollider at=5,0,0", "add Hit2 PlaySoundOnHit Rigidbody BoxCollider at=5,3,0", "set Hit2.PlaySoundOnHit.MyAudio Speaker", "wait 1");
        Assert.Contains("Play thud", log);
    }
}

public class CameraAndControlTests
{
    [Fact]
    public void CameraFollowZOnlyRollsWithTheTilt()
    {
        Play.Start("002", "None");
        Play.Run("tilt 0 0.5 0", "add Cam CameraFollowZOnly", "wait 0.1");
        // A tilt of 0.5 on y must give the camera a roll of about 3.25 degrees within 0.1 s.
        Assert.Equal(3.25f, Play.Object("Cam").transform.eulerAngles.z, 1);
    }

    [Fact]
    public void SpringFollowCameraFollowsThenOrbitsAndItsMenuLoadsTheMenu()
    {
        Play.Start("002", "None");
        Play.Run("add Puppy", "add Over GUITexture GUIControl", "add Menu GUITexture GUIControl at=0.3,0.2,0 scale=0,0,1",
            "set Menu.GUITexture.pixelInset -50,-20,100,40", "add Cam Camera AudioSource SpringFollowCamera at=10,5,0",
            "set Cam.SpringFollowCamera.target Puppy", "set Cam.SpringFollowCamera.gameover Over", "set Cam.SpringFollowCamera.menu Menu", "wait 3");
        // Starting from 10,5,0, the camera settles at 4,1,0 within 3 s behind a puppy at the
        // origin.
        Assert.Equal(new Vector3(4, 1, 0), Play.Object("Cam").transform.position);
        Play.Run("call SpringFollowCamera.rotate", "wait 1.1");
        Assert.True(Play.Object("Over").GetComponent<GUITexture>().enabled);
        Play.Run("wait 2");
        // After rotate, the game-over texture shows within 1.1 s and the camera moves off z 0 as
        // it orbits; the menu is tapped after a further 8 s.
        Assert.NotEqual(0, Play.Object("Cam").transform.position.z, 1);
        Play.Run("wait 8", "tap Menu", "wait 0.6");
        Assert.Equal("Menu", Application.loadedLevelName);
    }

    [Fact]
    public void SpringFollowCameraMultiPlayerOrbitsAfterTotalDamage()
    {
        Play.Start("002", "None");
        Play.Run("add Puppy", "add Cam Camera SpringFollowCameraMultiPlayer at=10,5,0", "set Cam.SpringFollowCameraMultiPlayer.target Puppy", "wait 3");
        // The same follow distance as SpringFollowCamera holds, and TotalDamage must enable the
        // totaldamage texture and start the orbit within 2 s.
        Assert.Equal(new Vector3(4, 1, 0), Play.Object("Cam").transform.position);
        Play.Run("call SpringFollowCameraMultiPlayer.TotalDamage", "wait 2");
        Assert.True(Play.Object("totaldamage").GetComponent<GUITexture>().enabled);
        Assert.NotEqual(0, Play.Object("Cam").transform.position.z, 1);
    }

    [Fact]
    public void CubeRotatorTurnsUntilPaused()
    {
        Play.Start("001", "None");
        Play.Run("add Cube CubeRotator", "set Cube.CubeRotator.speed 30", "wait 1", "call CubeRotator.togglePauseRotation", "wait 1");
        // At 30 degrees a second, one second turns the cube to 30, and pausing holds it there for
        // the next second.
        Assert.Equal(30, Play.Object("Cube").transform.eulerAngles.z, 0);
    }

    [Fact]
    public void ResetCarPutsTheTargetBackOnR()
    {
        Play.Start("001", "None");
        Play.Run("add Car at=5,5,5", "add Resetter resetCar", "set Resetter.resetCar.target Car", "wait 0.1");
        Play.Object("Car").transform.rotation = Quaternion.Euler(0, 0, 90);
        // A single r key press must move the target from 5,5,5 to 0,0.2,0 and clear its 90 degree
        // roll.
        Play.Run("key r");
        Assert.Equal(new Vector3(0, 0.2f, 0), Play.Object("Car").transform.position);
        Assert.Equal(Quaternion.identity, Play.Object("Car").transform.rotation);
    }

    [Fact]
    public void SceneSelectGridLoadsTheSceneOfTheButtonTapped()
    {
        Play.Start("002", "None");
        // A tap at screen point 300, 30 falls on the button that loads Scene3.
        Play.Run("add Grid PELRIZOSceneSelect", "wait 0.1", "tap 300 30");
        Assert.Equal("Scene3", Application.loadedLevelName);
    }

    [Fact]
    public void BussGrabTexturesDressesEveryBodyWithTheFirstTexture()
    {
        Play.Start("002", "None");
        // Two textures are set on BussTextures, and the body must take the first, t0.
        Play.Run("add Tex BussTextures", "set Tex.BussTextures.MyMaterial t0 t1", "add Body MeshRenderer", "add Grab BussGrabTextures", "set Grab.BussGrabTextures.MyBody Body", "wait 0.02");
        Assert.Equal("t0", Play.Object("Body").GetComponent<Renderer>().material.mainTexture.name);
    }
}
