using System;
using System.IO;
using Soomla.Store;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts on an empty save folder with the stand-ins at their defaults, and reads the log
public abstract class SceneTest
{
	static string s_DataPath = Application.dataPath;
	protected StringWriter Log = new StringWriter();

	protected SceneTest()
	{
		Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
		Application.dataPath = s_DataPath;
		Advertisement.ready = true;
		Advertisement.result = ShowResult.Finished;
		Social.signInFails = false;
		Social.reported.Clear();
		StoreInventory.paid = false;
		Console.SetOut(Log);
	}

	// The example's own scene; port 1 has no server
	protected void Build(string s_ServerURL = "http://127.0.0.1:1/")
	{
		Scene.Build(s_ServerURL);
	}
}
