/*
 * Feeds typed commands to Scene.Run: set a field, call a method, wait 0.2 s, print a field and
 * show the scene. It then checks the log for each result and for no Error.
 */
using UnityEngine;
using Xunit;

public class StartTests : SceneTest
{
	[Fact]
	public void TypedCommandsRunFramesSetPrintAndShow()
	{
		Build();
		Scene.Run("SC_Manager.i_Coins 30");
		Scene.Run("SC_UIManager.STATIC_UpdateCoinsText");
		Scene.Run("wait 0.2");
		Scene.Run("SC_Manager.i_Coins");
		Scene.Run("show");
		Assert.Contains("30\n", Log.ToString());
		Assert.Contains("TXT_Coins \"30\"", Log.ToString());
		Assert.Contains("SC_BallAnimationReskin [0Ball]", Log.ToString());
		Assert.DoesNotContain("Error", Log.ToString());
	}
}
