/*
 * Runs the cross-promotion panel against a local HttpListener serving a game list and images, or
 * against no server. It checks which game is shown, which store link opens, what closing the panel
 * restores and what a forced re-download writes under Resources. Serve picks a free loopback port,
 * builds the file table, starts the listener thread and warms the first request. Dispose closes
 * the listener, which also ends that thread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

public class CrossPromoTests : SceneTest, IDisposable
{
	HttpListener Server = new HttpListener();
	SC_CrossPromo Promo { get { return Scene.Find<SC_CrossPromo>(); } }

	// A local server whose list names a game beyond the bundled ones, with its 2x3 image and links on s_Store; a missing file is a 404 page
	string Serve(string s_Store = "https://example.com", bool b_Listed = true)
	{
		// Port 0 makes the OS pick a free port, which is read and released so the HttpListener can
		// bind the same number.
		TcpListener port = new TcpListener(IPAddress.Loopback, 0);
		port.Start();
		string s_URL = "http://127.0.0.1:" + ((IPEndPoint)port.LocalEndpoint).Port + "/";
		port.Stop();
		byte[] png = new byte[24];
		png[19] = 2;
		png[23] = 3;
		// Games 0 to 3 come from this template with {0} replaced by their number, so game 3 is
		// Promo3 linking to s_Store/android/game3. The tests expect that game, the one named last
		// released, to be shown.
		string s_Game = "{\"s_imageName\":\"Promo{0}\",\"s_StoreLinkAndroid\":\"" + s_Store + "/android/game{0}\"}";
		Dictionary<string, byte[]> files = new Dictionary<string, byte[]>
		{
			{ "/crosspromodata.txt", Encoding.UTF8.GetBytes("{\"Li_GamesList\":[" + string.Join(",", new[] { 0, 1, 2, 3 }.Select(i => s_Game.Replace("{0}", i.ToString()))) + "],\"i_ID_LastGameReleased\":3}") },
			{ "/images/Promo3.png", png },
		};
		foreach (int i in new[] { 0, 1, 2 })
			files["/images/Promo" + i + ".png"] = png;
		// Without the list, its request gets the 404 page, which the tests expect to end in the
		// bundled list.
		if (!b_Listed)
			files.Remove("/crosspromodata.txt");
		Server.Prefixes.Add(s_URL);
		Server.Start();
		// Its own thread (GetContext throws there once closed): a pool thread held by it would leave the downloads waiting for another
		Task.Factory.StartNew(() =>
		{
			while (Server.IsListening)
			{
				HttpListenerContext context = Server.GetContext();
				byte[] body;
				// Only AbsolutePath is matched, so any query string is ignored.
				if (!files.TryGetValue(context.Request.Url.AbsolutePath, out body))
				{
					context.Response.StatusCode = 404;
					body = Encoding.UTF8.GetBytes("Not found");
				}
				context.Response.OutputStream.Write(body);
				// Closing the response sends it to the client.
				context.Response.Close();
			}
		}, TaskCreationOptions.LongRunning);
		// The process's first request is slow (code still to compile): make it before the game's one-second limit counts
		WWW www = new WWW(s_URL + "crosspromodata.txt");
		while (!www.isDone)
			Thread.Sleep(10);
		return s_URL;
	}

	public void Dispose() { Server.Close(); }

	[Fact]
	public void TheOnlineListIsUsedAndItsImageDownloaded()
	{
		Build(Serve());
		// Right after Build the panel has muted sound and blocked buttons, and
		// CloseAdGivesSoundAndButtonsBack checks that both come back.
		Assert.Equal(0, AudioListener.volume);
		Assert.False(SC_ManagerButton.b_canPushButton);
		// 2.5 s of frames lets the downloaded list and image take effect before the checks.
		Engine.Run(2.5f);
		Assert.Equal("Promo3", Promo.ImgGameToPromote.sprite.name);
		Assert.Equal(3, Promo.ImgGameToPromote.sprite.texture.height);
		Promo.OpenStore();
		Assert.Contains("OpenURL https://example.com/android/game3", Log.ToString());
	}

	[Fact]
	public void ALinkOffTheBundledStoresIsNotOpened()
	{
		// Same list, but its links are on example.org, not the bundled stores' example.com, so
		// OpenStore logs no OpenURL.
		Build(Serve("https://example.org"));
		Engine.Run(2.5f);
		Assert.Equal("Promo3", Promo.ImgGameToPromote.sprite.name);
		Promo.OpenStore();
		Assert.DoesNotContain("OpenURL", Log.ToString());
	}

	[Fact]
	public void NoServerOrNoListGivesTheBundledList()
	{
		// Port 1 has no server, so the bundled list applies and its game 2 is shown.
		Build();
		Engine.Run(1.5f);
		Assert.Equal("Promo2", Promo.ImgGameToPromote.sprite.name);
		Promo.OpenStore();
		Assert.Contains("OpenURL https://example.com/android/game2", Log.ToString());
		// In the same test, a live server without the list falls back to the bundled list too.
		Build(Serve(b_Listed: false));
		Engine.Run(1.5f);
		Assert.Equal("Promo2", Promo.ImgGameToPromote.sprite.name);
	}

	[Fact]
	public void CloseAdGivesSoundAndButtonsBack()
	{
		Build();
		Promo.CloseAd();
		Engine.Run(0.7f);
		Assert.Equal(1, AudioListener.volume);
		Assert.True(SC_ManagerButton.b_canPushButton);
		Assert.False(Promo.GO_GameWindow.activeInHierarchy);
	}

	[Fact]
	public void ReDownloadEverythingWritesTheImagesAndTheListUnderResources()
	{
		Build(Serve());
		// dataPath is pointed at a fresh temp folder so the written files can be read back.
		// SceneTest restores it for the next test.
		Application.dataPath = Directory.CreateTempSubdirectory().FullName;
		string s_Folder = Directory.CreateDirectory(Application.dataPath + "/Resources/[Modules]/CrossPromotion/3.Assets").FullName;
		Promo.b_ReDownloadEverything = true;
		Engine.Run(2.5f);
		// 24 bytes is the size of the served image, so the file was written whole.
		Assert.Equal(24, File.ReadAllBytes(s_Folder + "/Promo3.png").Length);
		Assert.Contains("game3", File.ReadAllText(s_Folder + "/crosspromodata.txt"));
	}
}
