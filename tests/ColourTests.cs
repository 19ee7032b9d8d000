using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class ColourTests
    {
        public ColourTests()
        {
            PlayerPrefs.DeleteAll();
        }

        static Texture TextureOf(Renderer renderer)
        {
            return renderer.sharedMaterial.mainTexture;
        }

        [Fact]
        public void VehicleColorPaintsTheSavedColourAndItsButtonLoadsMenuScene()
        {
            Host host = Host.Run("VehicleColor", "ChosenColor=2", "20,100")[0];
            VehicleColor car = (VehicleColor)host.script;
            Assert.Same(car.textures[2], TextureOf(car.vehicle01));
            Assert.Equal("MenuScene", Application.loadedLevelName);
        }
    }
}
