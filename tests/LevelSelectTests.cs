/*
 * Runs the level select with SavedLevel1 set to 1, clicks one level's collider, and checks which
 * level loads and which locked and unlocked sprites and colliders are shown.
 */
using UnityEngine;
using Xunit;

namespace Tests
{
    // The level select, clicked where the camera sees each level's collider.
    public class LevelSelectTests
    {
        public LevelSelectTests()
        {
            // xUnit makes a new instance for each test, so prefs saved by one test cannot open
            // levels in the next.
            PlayerPrefs.DeleteAll();
        }

        [Fact]
        public void AClickOnAnOpenLevelLoadsIt()
        {
            TEST select = (TEST)Host.Run("TEST", "SavedLevel1=1", "@Level2Collider")[0].script;
            Assert.Equal("level2", Application.loadedLevelName);
            Assert.True(select.level2Unlocked.enabled && select.level2Collider.active);
            Assert.False(select.level2Locked.enabled);
        }

        [Fact]
        public void AClickOnALockedLevelLoadsNothing()
        {
            TEST select = (TEST)Host.Run("TEST", "SavedLevel1=1", "@Level3Collider")[0].script;
            // When no level loads, the loaded level name stays null.
            Assert.Null(Application.loadedLevelName);
            Assert.True(select.level3Locked.enabled);
            Assert.False(select.level3Unlocked.enabled || select.level3Collider.active);
        }
    }
}
