/*
 * Builds a strip of 16 normal and 3 limit markers from two prefabs, parents them under this object
 * at fixed local x positions, and drives them on command. turn plays each marker's own clip by
 * index and shows every marker except normal 0 and 1. turnTrable and over put all markers back at
 * their Awake positions and reset visibility, while stop and restart pause and resume the clips.
 * Marker i, its clip name, its paused flag and its saved time share index i across the parallel
 * arrays.
 */
using UnityEngine;

public class GamePartLine : MonoBehaviour {

    // 定数
    const int  ITEM_LINE_NORMAL = 16;      // ラインのアイテム数(通常)
    /// <summary>
    /// These counts size the object arrays and every loop; the position and clip-name arrays built
    /// in Awake must hold at least this many entries.
    /// </summary>
    const int  ITEM_LINE_LIMIT = 3;        // ラインのアイテム数(時間制限)

    // ポジション
    Vector3 [] POSITION_LINE_NORMAL;     // アイテムの表示座標(通常)
    /// <summary>
    /// The three limit slots reuse the x of normal slots 1, 13 and 14 (0.3, 4.14 and 4.78).
    /// </summary>
    Vector3 [] POSITION_LINE_LIMIT;      // アイテムの表示座標(時間制限)

    // リソース
    public GameObject  preLineNormal;                       // インスペクターからの参照
    public GameObject  preLineLimit;                        // インスペクターからの参照
    GameObject [] gLineNormal = new GameObject[ITEM_LINE_NORMAL];      // アイテム(通常)
    /// <summary>
    /// Field initializers run before Awake, so these arrays already exist when Awake fills them.
    /// </summary>
    GameObject [] gLineLimit = new GameObject[ITEM_LINE_LIMIT];        // アイテム(時間制限)

    // アニメーションの親文字列
    string []  ANIME_NAME_NORMAL;                      // アニメ名(通常)
    string []  ANIME_NAME_LIMIT;                       // アニメ名(時間制限)


    /* 一時停止の処理 */
    // アニメーション中断中
    bool []  bAnimeNormal;    // アニメフラグ(通常)
    /// <summary>
    /// Set by stop only for a clip that was playing at that moment, and cleared by restart.
    /// </summary>
    bool []  bAnimeLimit;     // アニメフラグ(時間制限)

    // アニメーション時間記憶
    float [] sTimeNormal;
    /// <summary>
    /// Clip time captured by stop for each marker and read back by restart.
    /// </summary>
    float []  sTimeLimit;

    // 起動時のみ1回呼ばれ
    void Awake()
    {
        // Slots sit 0.32 apart starting at -0.02, so x = -0.02 + 0.32 * i; slot 15 gives -0.02 +
        // 4.8 = 4.78.
        POSITION_LINE_NORMAL = new Vector3[] {new Vector3(-0.02f, 0.0f, 0.0f), new Vector3( 0.3f,  0.0f, 0.0f),
                                              new Vector3( 0.62f, 0.0f, 0.0f), new Vector3( 0.94f, 0.0f, 0.0f),
                                              new Vector3( 1.26f, 0.0f, 0.0f), new Vector3( 1.58f, 0.0f, 0.0f),
                                              new Vector3( 1.9f,  0.0f, 0.0f), new Vector3( 2.22f, 0.0f, 0.0f),
                                              new Vector3( 2.54f, 0.0f, 0.0f), new Vector3( 2.86f, 0.0f, 0.0f),
                                              new Vector3( 3.18f, 0.0f, 0.0f), new Vector3( 3.5f,  0.0f, 0.0f),
                                              new Vector3( 3.82f, 0.0f, 0.0f), new Vector3( 4.14f, 0.0f, 0.0f),
                                              new Vector3( 4.46f, 0.0f, 0.0f), new Vector3( 4.78f, 0.0f, 0.0f)};
 
        POSITION_LINE_LIMIT = new Vector3[] {new Vector3(0.3f, 0.0f, 0.0f), new Vector3(4.14f, 0.0f, 0.0f),
                                             new Vector3(4.78f, 0.0f, 0.0f)};
        
        for (int i = 0; i < ITEM_LINE_NORMAL; i++) {
            gLineNormal [i] = Instantiate(preLineNormal) as GameObject;
            // The parent is set before the local position: assigning parent keeps the world
            // position, so setting localPosition afterwards makes the coordinate relative to this
            // object.
            gLineNormal [i].transform.parent = transform;
            gLineNormal [i].transform.localPosition = POSITION_LINE_NORMAL[i];
        }

        for (int i = 0; i < ITEM_LINE_LIMIT; i++) {
            gLineLimit [i] = Instantiate(preLineLimit) as GameObject;
            gLineLimit [i].transform.parent = transform;
            gLineLimit [i].transform.localPosition = POSITION_LINE_LIMIT[i];
        }

        // Clip names pair with markers by index; marker i only ever plays entry i.
        ANIME_NAME_NORMAL = new string[] {"game_line_normal1",  "game_line_normal2",  "game_line_normal3",  "game_line_normal4",  
                                          "game_line_normal5",  "game_line_normal6",  "game_line_normal7",  "game_line_normal8",  
                                          "game_line_normal9",  "game_line_normal10", "game_line_normal11", "game_line_normal12", 
                                          "game_line_normal13", "game_line_normal14", "game_line_normal15", "game_line_normal16"};

        ANIME_NAME_LIMIT = new string[] {"game_line_limit1", "game_line_limit2", "game_line_limit3"};

        // The flag and time arrays take their sizes from the name arrays, 16 and 3 entries, which
        // match the counts that the loops in stop and restart use.
        bAnimeNormal = new bool [ANIME_NAME_NORMAL.Length];
        sTimeNormal = new float[ANIME_NAME_NORMAL.Length];
        for (int i = 0; i < ANIME_NAME_NORMAL.Length; i++) {
            bAnimeNormal [i] = false;
            sTimeNormal [i] = 0f;
        }

        bAnimeLimit = new bool [ANIME_NAME_LIMIT.Length];
        sTimeLimit = new float[ANIME_NAME_LIMIT.Length];
        for (int i = 0; i < ANIME_NAME_LIMIT.Length; i++) {
            bAnimeLimit [i] = false;
            sTimeLimit [i] = 0f;
        }
    }

    // 最初の1回だけ呼ばれる
    void Start()
    {
        // Normal markers 0 and 1 start hidden, the others keep the prefab's renderer state, and of
        // the limit markers only the last is shown; turnTrable sets the same five renderers.
        gLineNormal[0].GetComponent<Renderer>().enabled = false;
        gLineNormal[1].GetComponent<Renderer>().enabled = false;
        gLineLimit[0].GetComponent<Renderer>().enabled = false;
        gLineLimit[1].GetComponent<Renderer>().enabled = false;
        gLineLimit[2].GetComponent<Renderer>().enabled = true;
    }

    // 描画が呼ばれるたび呼ばれる
    void Update()
    {
    }


    /**
     *  グループの回転
     */
    void turn()
    {
        for (int i = 0; i < ITEM_LINE_NORMAL; i++) {
            CommonFunction.turnAnime (gLineNormal [i].GetComponent<Animation> (), ANIME_NAME_NORMAL [i]);
        }
        for (int i = 0; i < ITEM_LINE_LIMIT; i++) {
            CommonFunction.turnAnime (gLineLimit [i].GetComponent<Animation> (), ANIME_NAME_LIMIT [i]);
        }
        // After the clips start, normal markers 0 and 1 stay hidden while markers 2 to 15 and all
        // three limit markers are shown.
        gLineNormal[0].GetComponent<Renderer>().enabled = false;
        gLineNormal[1].GetComponent<Renderer>().enabled = false;

        for (int i = 2; i < ITEM_LINE_NORMAL; i++) {
            gLineNormal [i].GetComponent<Renderer> ().enabled = true;
        }
        for (int i = 0; i < ITEM_LINE_LIMIT; i++) {
            gLineLimit [i].GetComponent<Renderer> ().enabled = true;
        }
    }


    /**
     *  タイムグループの回転
     */
    void turnTrable()
    {
        // Moves every marker back to its Awake position, then restores the Start visibility of
        // normal markers 0 and 1 and of the limit markers; the other normal renderers keep their
        // current state.
        for (int i = 0; i < ITEM_LINE_NORMAL; i++) {
            gLineNormal [i].transform.localPosition = POSITION_LINE_NORMAL [i];
        }
        for (int i = 0; i < ITEM_LINE_LIMIT; i++) {
            gLineLimit [i].transform.localPosition = POSITION_LINE_LIMIT [i];
        }
        gLineNormal [0].GetComponent<Renderer> ().enabled = false;
        gLineNormal [1].GetComponent<Renderer> ().enabled = false;
        gLineLimit [0].GetComponent<Renderer> ().enabled = false;
        gLineLimit [1].GetComponent<Renderer> ().enabled = false;
        gLineLimit [2].GetComponent<Renderer> ().enabled = true;
    }


    /**
     *  アニメーションの停止
     */
    void stop()
    {
        for (int i = 0; i < ITEM_LINE_NORMAL; i++) {
            // Only clips playing right now are recorded; a marker whose clip has already ended
            // stays unflagged, and restart leaves it alone.
            if (gLineNormal [i].GetComponent<Animation> ().IsPlaying (ANIME_NAME_NORMAL [i])) {
                bAnimeNormal [i] = true;
                // The time is read before Stop because Stop rewinds the clip to its start.
                sTimeNormal [i] = gLineNormal [i].GetComponent<Animation>() [ANIME_NAME_NORMAL [i]].time;
                gLineNormal [i].GetComponent<Animation> ().Stop (ANIME_NAME_NORMAL [i]);
            }
        }
        for (int i = 0; i < ITEM_LINE_LIMIT; i++) {
            if (gLineLimit [i].GetComponent<Animation> ().IsPlaying (ANIME_NAME_LIMIT [i])) {
                bAnimeLimit [i] = true;
                sTimeLimit [i] = gLineLimit [i].GetComponent<Animation> () [ANIME_NAME_LIMIT [i]].time;
                gLineLimit [i].GetComponent<Animation> ().Stop (ANIME_NAME_LIMIT [i]);
            }
        }
    }


    /**
     *  アニメーションの再開
     */
    void restart()
    {
        for (int i = 0; i < ITEM_LINE_NORMAL; i++) {
            if (bAnimeNormal [i]) {
                // Clearing the flag first means a second restart with no new stop plays nothing.
                bAnimeNormal [i] = false;
                // Writing the saved time back before Play resumes the clip where stop left it, not
                // from the rewound start.
                gLineNormal [i].GetComponent<Animation> () [ANIME_NAME_NORMAL [i]].time = sTimeNormal [i];
                gLineNormal [i].GetComponent<Animation> ().Play (ANIME_NAME_NORMAL [i]);
            }
        }
        for (int i = 0; i < ITEM_LINE_LIMIT; i++) {
            if (bAnimeLimit [i]) {
                bAnimeLimit [i] = false;
                gLineLimit [i].GetComponent<Animation>() [ANIME_NAME_LIMIT [i]].time = sTimeLimit [i];
                gLineLimit [i].GetComponent<Animation>().Play(ANIME_NAME_LIMIT [i]);
            }
        }
    }


    /**
     *  アニメーションの終了
     */
    void over()
    {
        // Resets positions as turnTrable does and sets the three limit renderers, but leaves every
        // normal renderer as it is.
        for (int i = 0; i < ITEM_LINE_NORMAL; i++) {
            gLineNormal [i].transform.localPosition = POSITION_LINE_NORMAL [i];
        }
        for (int i = 0; i < ITEM_LINE_LIMIT; i++) {
            gLineLimit [i].transform.localPosition = POSITION_LINE_LIMIT [i];
        }

        gLineLimit [0].GetComponent<Renderer> ().enabled = false;
        gLineLimit [1].GetComponent<Renderer> ().enabled = false;
        gLineLimit [2].GetComponent<Renderer> ().enabled = true;
    }

}
