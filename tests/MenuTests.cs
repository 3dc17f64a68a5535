using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
    [Fact]
    public void PlayOpensTheLevelsMenuWithItsEightLevels()
    {
        Start(0, "frame", "click 600 380", "frame", "frame");
        Assert.Equal("levelmanue", Application.loadedLevelName);
        for (int level = 1; level <= 8; level++)
            Assert.True(Drawn("LevelsMenu/level" + level));
    }
}
