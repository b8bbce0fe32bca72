/*
 * Shows a full-screen cross-promotion ad for another game when the scene starts. Awake blocks
 * buttons, mutes audio and loads the bundled JSON list. Start then tries to download the same list
 * from s_ServerURL within one second. A successful download picks an entry and shows its bundled
 * or downloaded image; a timeout or failure picks from the bundled list instead. OpenStore opens
 * the chosen entry's store link, and CloseAd fades everything out, restores audio and buttons, and
 * deactivates the object.
 */
using UnityEngine;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using LitJson;


public class SC_CrossPromo : MonoBehaviour
{
    CrossPromoContainer _CrossContainerOnline;              //the container with all the datas of games to promote (from the web)
    CrossPromoContainer _CrossContainerLocal;               //the container with all the datas of games to promote (from the local file)
    public int i_ThisGameID;


    /// <summary>
    /// Position in Li_GamesList of the promoted entry. It is set by UseLocalDatas or
    /// LoadRandomCrossPromoAd and read by OpenStore, in whichever container b_UseLocalData selects.
    /// </summary>
    int i_AdID;

    public GameObject GO_GameWindow;
    public Image ImgGameToPromote;

    Image ImgBackground;

    /// <summary>
    /// When true, a successful list download also starts DownloadLocalImagesCoroutine, which writes
    /// the images and list under Application.dataPath/Resources.
    /// </summary>
    public bool b_ReDownloadEverything;

    public string s_ServerURL = "http://203.0.113.10/zennolix/crosspromo/"; //The server of the promotion list and its images



    bool b_IsAndroid; //We asbolutely need to know what device we're on (for store links)

    bool b_CrossPromoEnabled; //booleans to know if Cross promotion is enabled or disabled, and if we use downloaded datas or localdata.
    bool b_UseLocalData;


    /// <summary>
    /// Guards CloseAd so the fade coroutine starts only once, even if close is pressed repeatedly.
    /// </summary>
    bool b_AdClosed;


    // Use this for initialization
    void Awake ()
    {
        // Buttons stay blocked and audio stays muted until CloseAdCoroutine restores both at the
        // end of its fade.
        SC_ManagerButton.b_canPushButton = false;
        ImgBackground = GetComponent<Image>();
        FindDeviceOs();                                     
        AudioListener.volume = 0f;
        // Loaded in Awake so the bundled container exists before Start's coroutine can fall back
        // to it.
        LoadLocalContainer();
    }
    void Start()
    {
        GO_GameWindow.SetActive(true);

        // The banner stays transparent until an image is assigned; both ad loaders then set it to
        // opaque white.
        ImgGameToPromote.color = new Color(1f, 1f, 1f, 0f);
        ImgBackground.enabled = true;
        StartCoroutine("CheckCrossPromoData");
    }


    IEnumerator CheckCrossPromoData()
    {
        // The one-second limit counts from here. The loop also exits early on a download error,
        // which the final else branch handles.
        float f_StartTime = Time.timeSinceLevelLoad;
        WWW www = new WWW(s_ServerURL + "crosspromodata.txt");
        while (!www.isDone && www.error == null)
        {
            if (Time.timeSinceLevelLoad - f_StartTime > 1)
            {
                Debug.Log("Loading Aborded");
                UseLocalDatas();
                yield break;
            }
            yield return null;
        }
        if (www.error == null && www.text != null) //If you've downloaded something
        {
            // The parsed online list drives the ad choice; a null result falls back to the bundled
            // data.
            _CrossContainerOnline = JsonMapper.ToObject<CrossPromoContainer>(www.text);
            if (_CrossContainerOnline != null) //Well actually if it's a crosspromocontainer.
            {
                StartCoroutine("LoadRandomCrossPromoAd");
                // The image download runs alongside the ad coroutine, and both read
                // _CrossContainerOnline.
                if (b_ReDownloadEverything)
                {
                    StartCoroutine("DownloadLocalImagesCoroutine");
                }
            }
            else
            {
                UseLocalDatas();
            }

        }
        else
        {
            UseLocalDatas();
        }
    }

    void LoadLocalContainer()
    {
        TextAsset file = (TextAsset)Resources.Load("[Modules]/CrossPromotion/3.Assets/crosspromodata");
        _CrossContainerLocal = JsonMapper.ToObject<CrossPromoContainer>(file.text);

	}

    void UseLocalDatas()
    {
        Debug.Log("Local Data Enabled");
        int i_GameID;
        // The entry is i_ID_LastGameReleased unless it is 99 or equals i_ThisGameID. Otherwise
        // random indices in [0, Count) are drawn until one differs from i_ThisGameID. Example:
        // Count 4, i_ThisGameID 2, draws 2 then 3, giving 3.
        if (_CrossContainerLocal.i_ID_LastGameReleased != 99 && _CrossContainerLocal.i_ID_LastGameReleased != i_ThisGameID)
        {
            i_GameID = _CrossContainerLocal.i_ID_LastGameReleased;
        }
        else
        {
            while (true) //We're trying to get a random game ID
            {
                i_GameID = UnityEngine.Random.Range(0, _CrossContainerLocal.Li_GamesList.Count);
                if (i_GameID != i_ThisGameID)
                {
                    break;
                }
            }
        }
        i_AdID = i_GameID; //We're storing the ID of the random game we're going to promote
        // Resources paths omit the file extension. Setting b_UseLocalData makes OpenStore read the
        // bundled links.
        Sprite _Spr_Promo = Resources.Load<Sprite>("[Modules]/CrossPromotion/3.Assets/" + _CrossContainerLocal.Li_GamesList[i_AdID].s_imageName);
        ImgGameToPromote.sprite = _Spr_Promo;
        ImgGameToPromote.color = Color.white; b_CrossPromoEnabled = true;
        b_UseLocalData = true;
    }
    public IEnumerator LoadRandomCrossPromoAd()
	{  // we have the list in _CrossContainer
        // Same selection rule as UseLocalDatas, applied to the online list. This start time also
        // bounds the image download below.
        float f_StartTime = Time.timeSinceLevelLoad;
        int i_GameID;
        if (_CrossContainerOnline.i_ID_LastGameReleased != 99 && _CrossContainerOnline.i_ID_LastGameReleased != i_ThisGameID)
        {
            i_GameID = _CrossContainerOnline.i_ID_LastGameReleased;
        }
        else
        {
            while (true) //We're trying to get a random game ID
            {
                i_GameID = UnityEngine.Random.Range(0, _CrossContainerOnline.Li_GamesList.Count);
                if (i_GameID != i_ThisGameID)
                {
                    break;
                }
            }
        }

        i_AdID = i_GameID;        //We're storing the ID of the random game we're going to promote
        Sprite _Spr_Promo;
		// For indices inside the bundled list, the image shown is the bundled entry's sprite at
		// that index. Only indices past the bundled count are downloaded.
		if (i_AdID < _CrossContainerLocal.Li_GamesList.Count) //We have the images in the application.
		{
			_Spr_Promo = Resources.Load<Sprite>("[Modules]/CrossPromotion/3.Assets/" + _CrossContainerLocal.Li_GamesList[i_AdID].s_imageName);

		}
		else //We have to download it.
		{

			WWW www = new WWW(s_ServerURL + "images/" + _CrossContainerOnline.Li_GamesList[i_AdID].s_imageName + ".png");
			while (!www.isDone && www.error == null)
			{
				if (Time.timeSinceLevelLoad - f_StartTime > 1) //Loading aborted because too long
				{
					Debug.Log("Loading Aborded");
					UseLocalDatas();
					yield break;
				}

				yield return null;
			}
			// On failure or timeout, UseLocalDatas picks its own entry and overwrites i_AdID.
			if (www.error != null) //Loading failed
			{
				UseLocalDatas();
				yield break;
			}

			// The rect covers the whole texture, and Vector2.zero puts the pivot at its
			// bottom-left corner.
			_Spr_Promo = Sprite.Create(www.texture, new Rect(0, 0, www.texture.width, www.texture.height), Vector2.zero);
		}
		ImgGameToPromote.sprite = _Spr_Promo;
        ImgGameToPromote.color = Color.white;
        // b_UseLocalData stays false here, so OpenStore reads the online links through
        // OpenBundledStoreURL.
        b_CrossPromoEnabled = true;
    }

    IEnumerator DownloadLocalImagesCoroutine() //downloading all the images and putting them in the application data
    {
        // Images are fetched one after another. Entries whose name yields no path, or whose
        // download fails, are skipped, and the list file is still written after the loop.
        for(int i = 0; i < _CrossContainerOnline.Li_GamesList.Count; i++)
        {              
            string s_ImagePath = ImagePathInFolder(Application.dataPath + "/Resources/[Modules]/CrossPromotion/3.Assets", _CrossContainerOnline.Li_GamesList[i].s_imageName);
            if (s_ImagePath == null)
            {
                continue;
            }
            WWW www = new WWW(s_ServerURL + "images/" + _CrossContainerOnline.Li_GamesList[i].s_imageName + ".png");
            yield return www;
            if (www.error != null)
            {
                continue;
            }
            System.IO.File.WriteAllBytes(s_ImagePath, www.texture.EncodeToPNG());
        }
        // This is the crosspromodata file that LoadLocalContainer reads through Resources, which
        // drops the extension.
        System.IO.File.WriteAllText(Application.dataPath + "/Resources/[Modules]/CrossPromotion/3.Assets/crosspromodata.txt", JsonMapper.ToJson(_CrossContainerOnline));
    }

    private static string ImagePathInFolder(string s_Folder, string s_ImageName)
    {
        if (string.IsNullOrEmpty(s_ImageName))
        {
            return null;
        }
        // The folder is normalised and ends with exactly one separator, so the prefix check cannot
        // match a sibling folder whose name merely starts the same. Example: the name "../x"
        // resolves to ".../CrossPromotion/x.png", fails StartsWith, and returns null.
        string s_BaseDir = Path.GetFullPath(s_Folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
        string s_FullPath = Path.GetFullPath(Path.Combine(s_BaseDir, s_ImageName + ".png"));
        return s_FullPath.StartsWith(s_BaseDir, System.StringComparison.Ordinal) ? s_FullPath : null;
    }




    public void FindDeviceOs()
    {
        // Because this is set true, OpenStore always takes the Android link fields.
        b_IsAndroid = true;

    }

    public void OpenStore()
    {
        // Nothing opens until an ad has been shown. b_UseLocalData picks which container i_AdID
        // indexes.
        if (b_CrossPromoEnabled)
        {
            if (!b_UseLocalData) //Using downloaded datas.
            {
                if (b_IsAndroid)
                {
                    OpenBundledStoreURL(_CrossContainerOnline.Li_GamesList[i_AdID].s_StoreLinkAndroid);
                }
                else
                {
                    OpenBundledStoreURL(_CrossContainerOnline.Li_GamesList[i_AdID].s_StoreLinkIos);
                }
            }
            else //Using localdatas.
            {
                if (b_IsAndroid)
                {
                    Application.OpenURL(_CrossContainerLocal.Li_GamesList[i_AdID].s_StoreLinkAndroid);
                }
                else
                {
                    Application.OpenURL(_CrossContainerLocal.Li_GamesList[i_AdID].s_StoreLinkIos);
                }
            }
        }
    }
    void OpenBundledStoreURL(string s_Link) //A downloaded link is opened only on a store that the bundled list links to
    {
        // A downloaded link opens only if its scheme and host equal those of some bundled link for
        // the current platform. The first match opens it, and no match opens nothing. A null
        // store, from an unparseable link, never matches.
        string s_Store = StoreOf(s_Link);
        foreach (GameToPromote _Game in _CrossContainerLocal.Li_GamesList)
        {
            if (s_Store != null && s_Store == StoreOf(b_IsAndroid ? _Game.s_StoreLinkAndroid : _Game.s_StoreLinkIos))
            {
                Application.OpenURL(s_Link);
                return;
            }
        }
    }

    private static string StoreOf(string s_Link) //The scheme and host of a link
    {
        System.Uri _Uri;
        // GetLeftPart(Authority) keeps the scheme, host and any non-default port, and drops the
        // path and query. Relative or malformed links give null.
        return System.Uri.TryCreate(s_Link, System.UriKind.Absolute, out _Uri) ? _Uri.GetLeftPart(System.UriPartial.Authority) : null;
    }

    public void CloseAd()
    {
        if (!b_AdClosed)
        {
            b_AdClosed = true;
            StartCoroutine("CloseAdCoroutine");
        }
    }

    IEnumerator CloseAdCoroutine()
    {
        // The fade lasts 0.5 seconds with t = elapsed / 0.5. At 0.25 s the banner alpha is 0.5,
        // the background is at half its starting alpha, and the volume is 0.5.
        float f_StartTime = Time.timeSinceLevelLoad;
        float f_Delay = 0.5f;
        Color CurrBannerColor = ImgGameToPromote.color;
        Color CurrBackColor = ImgBackground.color;
        float f_StartAlphaBack = CurrBackColor.a;
        while (Time.timeSinceLevelLoad < f_StartTime + f_Delay)
        {
            CurrBannerColor.a = Mathf.Lerp(1, 0, (Time.timeSinceLevelLoad - f_StartTime) / f_Delay);
            ImgGameToPromote.color = CurrBannerColor;
            CurrBackColor.a = Mathf.Lerp(f_StartAlphaBack, 0, (Time.timeSinceLevelLoad - f_StartTime) / f_Delay);
            ImgBackground.color = CurrBackColor;
            AudioListener.volume = Mathf.Lerp(0f, 1f, (Time.timeSinceLevelLoad - f_StartTime) / f_Delay);
            yield return null;
        }
        // The last loop frame usually ends with t below 1, so the end values are set explicitly
        // here.
        CurrBannerColor.a = 0;
        ImgGameToPromote.color = CurrBannerColor;
        ImgGameToPromote.sprite = null;
        CurrBackColor.a = 0f;
        ImgBackground.color = CurrBackColor;
        AudioListener.volume = 1f;
        SC_ManagerButton.b_canPushButton = true;
        GO_GameWindow.SetActive(false);
        gameObject.SetActive(false);
        // The banner sprite was cleared above, so an unreferenced promo sprite can be freed here.
        Resources.UnloadUnusedAssets();
    }
}
/// <summary>
/// Shape of the crosspromodata JSON. LitJson maps keys to these field names, and list positions are
/// compared against i_ThisGameID and i_ID_LastGameReleased.
/// </summary>
[System.Serializable]
public class CrossPromoContainer
{
    public List<GameToPromote> Li_GamesList;
    public int i_ID_LastGameReleased;
}
[System.Serializable]
public class GameToPromote
{
    public string s_name;
    public int i_GameID;
    public string s_imageName;
    public string s_StoreLinkAndroid;
    public string s_StoreLinkIos;
}
