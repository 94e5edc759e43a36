using System.Linq;
using UnityEngine;
using Xunit;

public class JobTests : GameTest
{
    [Fact]
    public void J1_Start()
    {
        Launch(1);
        Assert.Equal("InteractiveTutorial", Current);
        Assert.Equal(1, PlayerPrefs.GetInt("session_count"));
    }
}
