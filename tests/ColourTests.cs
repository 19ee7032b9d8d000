/*
 * Tests that run the colour, rim and decal scripts through Host, checking which textures end up on
 * renderers, which decal objects are active, what PlayerPrefs holds and which level was loaded.
 * Host, Input, PlayerPrefs and GameObject.scene are all static, so the tests must not run in
 * parallel and PlayerPrefs must be wiped before each test. Some tests call new Host and Frame
 * directly so they can change prefs or fields before the first frame, which is when Main and Start
 * are sent.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    // The colour, rim and decal scripts and the wipe of saved settings, run through the example's host.
    public class ColourTests
    {
        public ColourTests()
        {
            // xUnit makes a new instance of this class for each test, so every test starts with no
            // saved keys.
            PlayerPrefs.DeleteAll();
        }

        static Texture TextureOf(Renderer renderer)
        {
            // Null while no script has set a texture, since Host gives each Renderer a fresh
            // Material.
            return renderer.sharedMaterial.mainTexture;
        }

        [Fact]
        public void ColourScreenPaintsAndSavesTheClickedColourAndLoadsTheGameLevel()
        {
            // Red, then "Load Game Level"; the next colour screen starts with the saved Red.
            VehicleTextureManager screen = (VehicleTextureManager)Host.Run("VehicleTextureManager", "100,50", "20,100")[0].script;
            Assert.Same(screen.textures[1], TextureOf(screen.vehicle01));
            Assert.Equal(1, PlayerPrefs.GetInt("ChosenColor"));
            Assert.Equal("WorldScene", Application.loadedLevelName);
            // A new scene, but PlayerPrefs still holds the 1 saved by the first one.
            screen = (VehicleTextureManager)Host.Run("VehicleTextureManager")[0].script;
            Assert.Same(screen.textures[1], TextureOf(screen.vehicle01));
        }

        [Fact]
        public void GarageAppliesTheSavedColoursAndDecalAndPaintsTheBodyWithASound()
        {
            // Set before new Host and its first Frame, so the values are in place when Main and
            // Start are sent.
            PlayerPrefs.SetInt("ChosenColor", 4);
            PlayerPrefs.SetInt("jantRenk", 6);
            PlayerPrefs.SetInt("savedDecal", 5);
            Host host = new Host("VehicleGraphicsManager");
            VehicleGraphicsManager garage = (VehicleGraphicsManager)host.script;
            // "-" runs the first frame with no click.
            host.Frame("-");
            foreach (Renderer body in new[] { garage.vehicle01, garage.vehicle02, garage.vehicle03, garage.vehicle04 })
                Assert.Same(garage.textures[4], TextureOf(body));
            foreach (Renderer rim in new[] { garage.jantRenk01, garage.jantRenk02, garage.jantRenk03, garage.jantRenk04, garage.jantRenk05 })
                Assert.Same(garage.textures[6], TextureOf(rim));
            Assert.True(garage.decal05.active && garage.decal10.active && garage.decal15.active);
            Assert.False(garage.decal01.active || garage.decal06.active || garage.decal11.active);

            // Yellow, in body mode.
            StringWriter output = new StringWriter();
            TextWriter console = Console.Out;
            // PlayOneShot in the AudioSource stub writes to Console, so output is captured to see
            // the sound.
            Console.SetOut(output);
            host.Frame("430,60");
            Console.SetOut(console);
            Assert.Same(garage.textures[3], TextureOf(garage.vehicle03));
            Assert.Same(garage.textures[6], TextureOf(garage.jantRenk03));
            Assert.Equal(3, PlayerPrefs.GetInt("ChosenColor"));
            Assert.Contains("AudioSource plays Impact1", output.ToString());
        }

        [Fact]
        public void GarageRimModePaintsTheFiveRimsAndSavesOnlyTheRimColour()
        {
            Host host = Host.Run("VehicleGraphicsManager", "290,150", "370,60")[0];
            VehicleGraphicsManager garage = (VehicleGraphicsManager)host.script;
            foreach (Renderer rim in new[] { garage.jantRenk01, garage.jantRenk02, garage.jantRenk03, garage.jantRenk04, garage.jantRenk05 })
                Assert.Same(garage.textures[2], TextureOf(rim));
            Assert.Same(garage.textures[0], TextureOf(garage.vehicle01));
            Assert.Equal(2, PlayerPrefs.GetInt("jantRenk"));
            // 0 because the constructor wiped PlayerPrefs and GetInt gives 0 for a missing key.
            Assert.Equal(0, PlayerPrefs.GetInt("ChosenColor"));
        }

        [Fact]
        public void GarageKeepsEveryColourPickedWhenTheModeChanges()
        {
            // Red on the body, rim mode, Green on the rims, body mode, rim mode again, then the in-game car.
            Host car = Host.Run("VehicleGraphicsManager", "300,60", "290,150", "370,60", "180,150", "290,150", "VehicleColor")[1];
            Assert.Equal(1, PlayerPrefs.GetInt("ChosenColor"));
            Assert.Equal(2, PlayerPrefs.GetInt("jantRenk"));
            Assert.Same(((VehicleColor)car.script).textures[1], TextureOf(((VehicleColor)car.script).vehicle01));
        }

        [Fact]
        public void GarageDecalButtonShowsThatDecalInAllThreeSetsAndSavesIt()
        {
            VehicleGraphicsManager garage = (VehicleGraphicsManager)Host.Run("VehicleGraphicsManager", "440,150")[0].script;
            Assert.True(garage.decal02.active && garage.decal07.active && garage.decal12.active);
            Assert.False(garage.decal01.active || garage.decal03.active || garage.decal06.active || garage.decal11.active || garage.decal15.active);
            Assert.Equal(2, PlayerPrefs.GetInt("savedDecal"));
        }

        [Fact]
        public void VehicleColorPaintsTheSavedColourAndItsButtonLoadsMenuScene()
        {
            // "ChosenColor=2" has no dot, so it is saved in PlayerPrefs before the first frame,
            // "20,100", runs.
            Host host = Host.Run("VehicleColor", "ChosenColor=2", "20,100")[0];
            VehicleColor car = (VehicleColor)host.script;
            Assert.Same(car.textures[2], TextureOf(car.vehicle01));
            Assert.Equal("MenuScene", Application.loadedLevelName);
        }

        [Fact]
        public void AColourOutsideTheTexturesLeavesTheTextureAsItWas()
        {
            // Host gives nine textures (indices 0 to 8), so colour 9 is out of range and the fresh
            // material keeps its null texture.
            VehicleColor car = (VehicleColor)Host.Run("VehicleColor", "ChosenColor=9")[0].script;
            Assert.Null(TextureOf(car.vehicle01));

            PlayerPrefs.SetInt("ChosenColor", 5);
            Host host = new Host("VehicleGraphicsManager");
            VehicleGraphicsManager garage = (VehicleGraphicsManager)host.script;
            // Replaced before the first frame with two textures, so ChosenColor 5 is out of range,
            // while the rim colour, missing and therefore 0, is still in range.
            garage.textures = new Texture2D[] { new Texture2D(), new Texture2D() };
            host.Frame("-");
            Assert.Null(TextureOf(garage.vehicle01));
            Assert.Same(garage.textures[0], TextureOf(garage.jantRenk01));
        }

        [Fact]
        public void VehicleGraphicsPaintsAndShowsTheSavedDecalAndLoadsMenuScene()
        {
            VehicleGraphics car = (VehicleGraphics)Host.Run("VehicleGraphics", "ChosenColor=3", "savedDecal=3", "20,100")[0].script;
            Assert.Same(car.textures[3], TextureOf(car.vehicle01));
            Assert.True(car.decal03.active);
            Assert.False(car.decal01.active || car.decal02.active || car.decal04.active);
            Assert.Equal("MenuScene", Application.loadedLevelName);
        }

        [Fact]
        public void VehicleGraphicsFindsItsDecalsByNameAndShowsDecalOneForNothingSaved()
        {
            Host host = new Host("VehicleGraphics");
            VehicleGraphics car = (VehicleGraphics)host.script;
            // The objects Host made stay in the scene under "Decal01" to "Decal04"; only the
            // script's references are cleared before its first frame.
            car.decal01 = car.decal02 = car.decal03 = car.decal04 = null;
            host.Frame("-");
            Assert.Same(host.objects["Decal01"], car.decal01);
            Assert.Same(host.objects["Decal04"], car.decal04);
            Assert.True(car.decal01.active);
            Assert.False(car.decal02.active || car.decal03.active || car.decal04.active);
        }

        [Fact]
        public void NewBehaviourScriptAppliesTheSavedBodyRimAndDecal()
        {
            NewBehaviourScript car = (NewBehaviourScript)Host.Run("NewBehaviourScript", "ChosenColor=5", "jantRenk=7", "savedDecal=4")[0].script;
            Assert.Same(car.textures[5], TextureOf(car.vehicle04));
            Assert.Same(car.textures[7], TextureOf(car.jantRenk01));
            Assert.Same(car.textures[7], TextureOf(car.jantRenk02));
            Assert.True(car.decal04.active);
            Assert.False(car.decal01.active || car.decal02.active || car.decal03.active || car.decal05.active);
        }

        [Fact]
        public void DasdasdPaintsBodyAndRimsForOneColourAndShowsRimSetOne()
        {
            dasdasd car = (dasdasd)Host.Run("dasdasd", "ChosenColor=2", "jantRenk=2", "jantDecal=1")[0].script;
            Assert.Same(car.textures[2], TextureOf(car.vehicle04));
            Assert.Same(car.textures[2], TextureOf(car.jantRenk02));
            Assert.True(car.jant01.active && car.jant04.active);
            Assert.False(car.jant05.active || car.jant08.active);
        }

        [Fact]
        public void DasdasdPaintsNothingForTwoColoursAndShowsRimSetTwoAlone()
        {
            dasdasd car = (dasdasd)Host.Run("dasdasd", "ChosenColor=2", "jantRenk=3", "jantDecal=2")[0].script;
            Assert.Null(TextureOf(car.vehicle04));
            Assert.Null(TextureOf(car.jantRenk01));
            Assert.True(car.jant05.active && car.jant06.active && car.jant07.active && car.jant08.active);
            Assert.False(car.jant01.active || car.jant02.active || car.jant03.active || car.jant04.active);
        }

        [Fact]
        public void DeleteAllPrefsLeavesNoKeyBehind()
        {
            // "DeleteAllPrefs" has no "=", "@" or "," and is not "-", so it starts a second scene.
            // "SavedLevel1=1" is saved before that scene's only frame, which End runs with "-".
            Host.Run("VehicleTextureManager", "100,50", "DeleteAllPrefs", "SavedLevel1=1");
            Assert.Empty(PlayerPrefs.saved);
        }
    }
}
