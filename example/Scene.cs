// The game's scene, built in code as Unity would load it from the scene file, with blank
// placeholders for art and sound.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the whole scene in one pass before the first frame. Managers sit at the root, where their
/// components run, and templates go under an inactive holder. Singleton&lt;T&gt;.Instance searches
/// the scene on first use, so each manager only has to exist before its first Instance call, in any
/// order.
/// </summary>
public static class Scene
{
    public static void Build()
    {
        // An orthographic size is half the view's height, so the view is 19.2 units tall. At 1920
        // pixels that is 100 pixels per unit, so with the camera at its default origin, pixel
        // (540, 960) maps to world (0, 0) and the view spans x from -5.4 to 5.4.
        new GameObject("Main Camera", typeof(Camera)).GetComponent<Camera>().orthographicSize = 9.6f;

        GameConfig config = new GameObject("GameConfig", typeof(GameConfig)).GetComponent<GameConfig>();
        config.m_TrisColors = new Color[]
        {
            new Color(0.94f, 0.33f, 0.31f), new Color(0.30f, 0.69f, 0.31f), new Color(0.13f, 0.59f, 0.95f),
            new Color(1.00f, 0.76f, 0.03f), new Color(0.61f, 0.15f, 0.69f), new Color(1.00f, 0.60f, 0.00f),
            new Color(0.00f, 0.74f, 0.83f), new Color(0.91f, 0.12f, 0.39f), new Color(0.55f, 0.76f, 0.29f),
            new Color(0.47f, 0.33f, 0.28f)
        };

        new GameObject("PlayerProfile", typeof(PlayerProfile));
        // Both AudioSources have the same type, so only their order tells them apart:
        // GetComponents returns them in the order the constructor added them.
        SoundManager sound = new GameObject("SoundManager", typeof(SoundManager), typeof(AudioSource), typeof(AudioSource)).GetComponent<SoundManager>();
        AudioSource[] sources = sound.gameObject.GetComponents<AudioSource>();
        sound.m_MusicSource = sources[0];
        sound.m_MusicSource.clip = new AudioClip();
        // Looping keeps the music going. SoundManager.RefreshMusic only calls Play when the music
        // state is 1 and the source is not already playing.
        sound.m_MusicSource.loop = true;
        sound.m_SoundSource = sources[1];
        // These clips are blank but not null, because SoundManager passes each one to PlayOneShot
        // whenever the sound state is 1.
        sound.m_ButtonClick = new AudioClip();
        sound.m_BoardFulfilled = new AudioClip();
        sound.m_SnapOnBoard = new AudioClip();
        sound.m_ReleaseBlock = new AudioClip();
        new GameObject("VelsazoLib", typeof(VelsazoLib)).GetComponent<VelsazoLib>().m_StoreUrl = "market://details?id=com.example.blockpuzzle";
        // Purchaser and FirebaseManager derive from Singleton, so being in the scene is what lets
        // their Instance find them.
        new GameObject("Purchaser", typeof(Purchaser));
        new GameObject("AdsManager", typeof(AdsManager));
        new GameObject("FirebaseManager", typeof(FirebaseManager));

        // Prefabs sit under an inactive holder, so, like Unity's prefab assets, they never run.
        GameObject prefabs = new GameObject("Prefabs");
        // Instantiate with no parent puts a copy at the root, so the copy takes the template's own
        // active flag, not the holder's. SimplePool.Preload therefore deactivates each copy
        // itself.
        prefabs.SetActive(false);
        BuildGame(prefabs);
        BuildUI(prefabs);

        for (int i = 0; i < 3; ++i)
        {
            // Positions step by (3, 6): i = 0 gives (-3, -8, 19), 1 gives (0, -2, 19) and 2 gives
            // (3, 4, 19), all inside the 10.8 by 19.2 view.
            new GameObject("Atom", typeof(SpriteRenderer), typeof(Atom)).transform.position = new Vector3(-3 + 3 * i, -8 + 6 * i, 19);
        }
    }

    /// <summary>
    /// Passing false to SetParent keeps the local position at zero, so each child starts at its
    /// parent's origin rather than at the world origin.
    /// </summary>
    private static GameObject Child(GameObject parent, string name, params System.Type[] components)
    {
        GameObject go = new GameObject(name, components);
        go.transform.SetParent(parent.transform, false);
        return go;
    }

    private static Text Label(GameObject parent, string name)
    {
        return Child(parent, name, typeof(RectTransform), typeof(Text)).GetComponent<Text>();
    }

    /// <summary>
    /// The GameManager sits at the root so that it runs. The pieces it copies during play are made
    /// under the inactive holder and assigned to its prefab fields.
    /// </summary>
    private static void BuildGame(GameObject prefabs)
    {
        GameManager game = new GameObject("GameManager", typeof(GameManager)).GetComponent<GameManager>();

        GameObject tile = Child(prefabs, "Tile", typeof(SpriteRenderer), typeof(Tile));
        GameObject outline = Child(tile, "Outline", typeof(SpriteRenderer));
        // The outline starts hidden on the template, so every tile copied from it starts with the
        // outline hidden too.
        outline.SetActive(false);
        tile.GetComponent<Tile>().m_Outline = outline;
        game.m_TilePrefab = tile;
        game.m_BlockPrefab = Child(prefabs, "Block", typeof(Block));
        // Board.InitBoard spawns board tiles from a SimplePool pool named BoardTile.
        // SimplePool.Spawn looks that name up with no fallback, so the pool must be preloaded
        // before any level is built.
        game.m_BoardTilePrefab = Child(prefabs, "BoardTile", typeof(SpriteRenderer));
        game.m_HinderPrefab = Child(prefabs, "Hinder", typeof(SpriteRenderer));
        game.m_RewardPrefab = Child(prefabs, "Reward", typeof(SpriteRenderer));

        // Portrait 1080x1920 shows y from -9.6 to 9.6: the board above, the tray below.
        game.m_MainBoard = new GameObject("MainBoard", typeof(Board)).GetComponent<Board>();
        // Board.InitBoard centres its grid on this position, so the main board's cells sit around
        // y = 2.5.
        game.m_MainBoard.transform.position = new Vector3(0, 2.5f, 0);
        // The storage tray sits nine units below the main board (2.5 down to -6.5) and starts
        // inactive.
        game.m_StorageBoard = new GameObject("StorageBoard", typeof(Board)).GetComponent<Board>();
        game.m_StorageBoard.transform.position = new Vector3(0, -6.5f, 0);
        game.m_StorageBoard.gameObject.SetActive(false);

        game.m_AnchorTop = new GameObject("AnchorTop").transform;
        game.m_AnchorTop.position = new Vector3(0, 8, 0);
        game.m_AnchorMid = new GameObject("AnchorMid").transform;
        game.m_AnchorMid.position = new Vector3(0, -3, 0);
        game.m_AnchorBottom = new GameObject("AnchorBottom").transform;
        // -9.6 is minus the camera's orthographic size, so this anchor lies on the view's lower
        // edge.
        game.m_AnchorBottom.position = new Vector3(0, -9.6f, 0);
        game.m_LevelText = new GameObject("LevelText", typeof(RectTransform), typeof(Text)).GetComponent<Text>();

        game.m_BlockList = new List<Block>();
        game.m_ShadowBlockList = new List<Block>();
        game.m_HinderList = new List<Block>();
    }

    private static void BuildUI(GameObject prefabs)
    {
        GameObject canvas = new GameObject("Canvas", typeof(RectTransform));
        UIManager ui = Child(canvas, "UIManager", typeof(UIManager)).GetComponent<UIManager>();

        UIStarBar starBar = Child(canvas, "StarBar", typeof(RectTransform), typeof(UIStarBar)).GetComponent<UIStarBar>();
        starBar.m_TextStar = Label(starBar.gameObject, "TextStar");

        UIPackageSelect select = Child(canvas, "PackageSelect", typeof(RectTransform), typeof(UIPackageSelect)).GetComponent<UIPackageSelect>();
        select.m_PackInfoPrefab = PackRow(prefabs);
        select.m_Page1Content = Child(select.gameObject, "Page1Content", typeof(RectTransform)).transform;
        select.m_Page2Contect = Child(select.gameObject, "Page2Content", typeof(RectTransform)).transform;
        select.m_ScrollSnap = Child(select.gameObject, "ScrollSnap", typeof(RectTransform), typeof(HorizontalScrollSnap)).GetComponent<HorizontalScrollSnap>();
        select.m_WhiteDot = Child(select.gameObject, "WhiteDot", typeof(RectTransform)).GetComponent<RectTransform>();
        select.m_LeftAnchor = Child(select.gameObject, "LeftAnchor", typeof(RectTransform)).GetComponent<RectTransform>();
        // The two anchors mirror each other: x -40 and 40 at the same y of -900, which puts them
        // 80 units apart.
        select.m_LeftAnchor.anchoredPosition = new Vector2(-40, -900);
        select.m_RightANchor = Child(select.gameObject, "RightAnchor", typeof(RectTransform)).GetComponent<RectTransform>();
        select.m_RightANchor.anchoredPosition = new Vector2(40, -900);
        ui.m_PackageSelect = select;

        GameObject result = Popup(canvas, "Result", typeof(UIPanelResult));
        result.GetComponent<UIPopup>().m_AvoidBackKey = true;
        result.GetComponent<UIPanelResult>().m_CheerText = Label(result, "TextCheer");
        result.GetComponent<UIPanelResult>().m_PercentageText = Label(result, "TextPercentage");
        ui.m_PopupResult = result.GetComponent<UIPopup>();

        GameObject pause = Popup(canvas, "Pause", typeof(UIPanelPause));
        UIPanelPause panel = pause.GetComponent<UIPanelPause>();
        panel.m_ButtonMusic = Child(pause, "ButtonMusic", typeof(RectTransform), typeof(Image), typeof(Button)).GetComponent<Image>();
        panel.m_ButtonSound = Child(pause, "ButtonSound", typeof(RectTransform), typeof(Image), typeof(Button)).GetComponent<Image>();
        panel.m_ButtonNoti = Child(pause, "ButtonNoti", typeof(RectTransform), typeof(Image), typeof(Button)).GetComponent<Image>();
        panel.m_TextMusic = Label(pause, "TextMusic");
        panel.m_TextSound = Label(pause, "TextSound");
        panel.m_TextNoti = Label(pause, "TextNoti");
        panel.m_TextTitle = Label(pause, "TextTitle");
        // Each pair is ordered off then on, matching the 0 and 1 that PlayerProfile stores for
        // these settings.
        panel.m_MusicSprite = new[] { new Sprite { name = "MusicOff" }, new Sprite { name = "MusicOn" } };
        panel.m_SoundSprite = new[] { new Sprite { name = "SoundOff" }, new Sprite { name = "SoundOn" } };
        panel.m_NotiSprite = new[] { new Sprite { name = "NotiOff" }, new Sprite { name = "NotiOn" } };
        ui.m_PopupPause = pause.GetComponent<UIPopup>();

        ui.m_PopupStore = Popup(canvas, "Store", typeof(UIStore)).GetComponent<UIPopup>();

        GameObject unlock = Popup(canvas, "Unlock", typeof(UIUnlock));
        unlock.GetComponent<UIUnlock>().m_TextTitlte = Label(unlock, "TextTitle");
        unlock.GetComponent<UIUnlock>().m_TextPrice = Label(unlock, "TextPrice");
        ui.m_PopupUnlock = unlock.GetComponent<UIPopup>();

        // The rate popup is not stored on UIManager. Host.Call can still reach it by name, because
        // Resources.FindObjectsOfTypeAll also returns inactive objects.
        Popup(canvas, "Rate", typeof(UIRate));
    }

    /// <summary>
    /// A popup, hidden at the start, whose animator's trigger "Hide" leads to "PanelDisappear".
    /// </summary>
    private static GameObject Popup(GameObject canvas, string name, System.Type panel)
    {
        GameObject popup = Child(canvas, name, typeof(RectTransform), typeof(Animator), typeof(UIPopup), panel);
        Animator animator = popup.GetComponent<Animator>();
        // Both states last 0.25 seconds, and only the disappear state is bound to a trigger.
        animator.AddState("PanelAppear", 0.25f);
        animator.AddState("PanelDisappear", 0.25f, "Hide");
        popup.SetActive(false);
        return popup;
    }

    /// <summary>
    /// Builds a pack row template with five labels, a framed button image, three state markers, a
    /// cup image and three placeholder sprites that differ only by name.
    /// </summary>
    private static GameObject PackRow(GameObject prefabs)
    {
        GameObject row = Child(prefabs, "PackInfo", typeof(RectTransform), typeof(UIPackInfo));
        UIPackInfo info = row.GetComponent<UIPackInfo>();
        info.m_TextName = Label(row, "TextName");
        info.m_TextDescription = Label(row, "TextDescription");
        info.m_TextProgression = Label(row, "TextProgression");
        info.m_TextProgression1 = Label(row, "TextProgression1");
        info.m_TextPrice = Label(row, "TextPrice");
        info.m_ButtonImage = Child(row, "ImageFrame", typeof(RectTransform), typeof(Image), typeof(Button)).GetComponent<Image>();
        info.m_InComplete = Child(row, "InComplete", typeof(RectTransform));
        info.m_Completed = Child(row, "Completed", typeof(RectTransform));
        info.m_Locked = Child(row, "Locked", typeof(RectTransform));
        info.m_PackNotComplelted = new Sprite { name = "PackNotCompleted" };
        info.m_PackComplelted = new Sprite { name = "PackCompleted" };
        info.m_PackDisabled = new Sprite { name = "PackDisabled" };
        info.m_CupImage = Child(row, "CupImage", typeof(RectTransform), typeof(Image));
        return row;
    }
}
