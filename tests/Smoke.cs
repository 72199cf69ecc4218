using UnityEngine;
using Xunit;

public class SmokeTests : World
{
    [Fact]
    public void TargetFrameRateIs60AfterAwake()
    {
        new GameObject("fps").AddComponent<SetTargetFPS>();
        Assert.Equal(60, Application.targetFrameRate);
    }
}
