using UnityEngine;
using Xunit;

public class EngineTests
{
	[Fact]
	public void MenuSceneLoadsAsIndexZero()
	{
		TestSetup.Load("Menu");
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.Equal(0, Application.loadedLevel);
	}
}
