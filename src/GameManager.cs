using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Drives the play screen as a state machine over GameConst.SCENE_* values; each start step fans
/// out to the child groups by SendMessage, and the animation-end callbacks advance to the next
/// state.
/// </summary>
public class GameManager : MonoBehaviour {

    // グローバルデータ
    GameObject gGameData;
    CommonData common;

    /// <summary>
    /// Holds the same MainDataGame object as common.dataGame, so changes here are seen by every
    /// holder of that reference.
    /// </summary>
    MainDataGame data;

    // コンポーネント
    GameObject gBlack;      // 背景
    GameObject gMain;       // ゲームメイン
    GameObject gStop;       // ゲーム中止
    GameObject gStart;      // ゲームスタート
    GameObject gEnd;        // ゲーム終了

    /// <summary>
    /// The current state; Update compares it against SCENE_SAVE to decide when to leave the screen.
    /// </summary>
    int scene;

    // 最初フラグ
    bool theFirst = true;


    // BGM
    public AudioClip[] bgm;
    const int BGM_1 = 0;
    const int BGM_2 = 1;


    // 起動時のみ1回呼ばれ
    void Awake()
    {
        // Runs in Awake so that every child group has its manager reference before any Start or
        // init message reaches it.
        findGameObject();
    }

    // 最初の1回だけ呼ばれる
    void Start()
    {
        // Start relies on Awake having already filled in common and data, so init must not be
        // moved ahead of findGameObject.
        common.currentscreen = CommonConst.SCENE_GAME;   // 現在の画面を設定
        init();
        scene = GameConst.SCENE_IN;
        theFirst = true;
    }

    // 描画が呼ばれるたび呼ばれる
    void Update()
    {
        // The first transition is deferred to the first Update so that every object's Start has
        // run before the intro messages go out.
        if (theFirst)
        {
            theFirst = false;
            // The start, end and pause groups are hidden here rather than in Awake, because Awake
            // still needs them active for GameObject.Find to locate them.
            gameEnabledFalse();
            managerScene(GameConst.SCENE_IN);
        }

        // データ保存後の遷移
        if (scene == GameConst.SCENE_SAVE && common.bMessageOK)
        {
            common.bMessageOK = false;
            managerScene(GameConst.SCENE_CHANGE);
        }
    }


    /**
     *  ゲームオブジェクトの探索
     */
    void findGameObject()
    {
        gBlack = GameObject.Find("GameBlack");
        gMain = GameObject.Find("GameMain");
        gStop = GameObject.Find("GameStop");
        gStart = GameObject.Find("GameStart");
        gEnd = GameObject.Find("GameEnd");

        // Find returns null for inactive objects, so all five groups must be active in the scene
        // when Awake runs.
        gBlack.SendMessage("setManager", this);
        gMain.SendMessage("setManager", this);
        gStop.SendMessage("setManager", this);
        gStart.SendMessage("setManager", this);
        gEnd.SendMessage("setManager", this);

        gGameData = GameObject.Find("GameData");
        common = gGameData.GetComponent<CommonData>();
        data = common.dataGame; // 参照を作る
    }


    /**
     *  ゲームオブジェクトの無効化
     */
    void gameEnabledFalse()
    {
        gStart.SetActive(false);
        gEnd.SetActive(false);
        gStop.SetActive(false);
    }


	void init() {

        // Resets the per-play data before copying in the stage settings, so nothing is carried
        // over from a previous play.
        data.init ();
        data.stage = common.stage;
        data.time = common.dataStage[data.stage].time;
        data.clearsweet = common.dataStage[data.stage].sweet;
        data.clearcount = common.dataStage[data.stage].clear;
        // Card slots 0 to 2 take the three middle dishes and slot 3 takes the stage's sweet
        // target.
        data.card[0].id = common.dataStage [data.stage].middle1;
        data.card[1].id = common.dataStage [data.stage].middle2;
        data.card[2].id = common.dataStage [data.stage].middle3;
        data.card[3].id = common.dataStage [data.stage].sweet;

        for (int i = 0; i < CommonConst.ITEM_CARD; i++) {
            // An id of 0 marks an empty slot, which keeps its reset values.
            if (data.card [i].id == 0) {
                continue;
            }

            // Food ids start at 1, so the table index is id - 1; for example, id 5 reads
            // dataFood[4].
            data.card [i].point = common.dataFood [data.card [i].id - 1].point;

            for (int j = 0; j < CommonConst.ITEM_CARD_FOOD; j++) {
                data.card [i].food [j] = common.dataFood [data.card [i].id - 1].food [j];
            }

            // The card is shown only when the saved entry for that food is nonzero.
            if (common.dataSave.food [data.card [i].id - 1] != 0) {
                data.card [i].display = true;
            } else {
                data.card [i].display = false;
            }
        }

        // Each row of the stage table is five columns, copied into one int array and queued in row
        // order.
        for (int i = 0; i < common.dataStage [data.stage].stage.GetLength (0); i++) {
            data.dataNext.Enqueue (new int[]{ common.dataStage [data.stage].stage [i, 0], common.dataStage [data.stage].stage [i, 1], common.dataStage [data.stage].stage [i, 2], common.dataStage [data.stage].stage [i, 3], common.dataStage [data.stage].stage [i, 4] }); 
        }

        // The main and pause groups are initialised only after data is fully filled in, because
        // they receive common, which holds it.
        gMain.SendMessage ("init", common);
        gStop.SendMessage ("init", common);

        // Stages below STAGE_LIMIT_BGM play the first track; all later stages play the second.
        if (data.stage < MainData.STAGE_LIMIT_BGM) {
            GetComponent<AudioSource>().clip = bgm[BGM_1];
        } else {
            GetComponent<AudioSource>().clip = bgm[BGM_2];
        }
        GetComponent<AudioSource>().volume = GameConst.VOLUME_BGM;
        GetComponent<AudioSource>().Play();
    }


    /**
     *  ゲーム状態の遷移
     */
    public void managerScene(int s)
    {
        // The state is stored before dispatch, so a start method that itself calls managerScene
        // leaves the later state in place.
        scene = s;
        switch (scene)
        {
            case GameConst.SCENE_IN:         // 開始演出
                startManagerIn();
                break;

            case GameConst.SCENE_START:      // プレイ開始
                startManagerStart();
                break;

            case GameConst.SCENE_GAME:       // プレイ中
                startManagerGame();
                break;

            case GameConst.SCENE_STOP:       // ゲーム中止
                startManagerStop();
                break;

            case GameConst.SCENE_RESTART:    // プレイ再開
                startManagerRestart();
                break;

            case GameConst.SCENE_OVER:       // プレイ終了
                startManagerOver();
                break;

            case GameConst.SCENE_END:        // 終了演出
                startManagerEnd();
                break;

            case GameConst.SCENE_END_AFTER:  // 終了演出後
                startManagerEndAfter();
                break;

            case GameConst.SCENE_OUT:        // 退場演出
                startManagerOut();
                break;

            case GameConst.SCENE_SAVE:       // データ保存
                startManagerSave();
                break;

            case GameConst.SCENE_CHANGE:     // 画面遷移
                startManagerChange();
                break;

            default:
                break;
        }
    }

    /**
     *  開始演出
     */
    void startManagerIn()
    {
        GetComponent<Animation>().Play(MainDataGame.ANIME_GAME_MANAGER_IN);
        gBlack.SendMessage("startManagerIn");
        gMain.SendMessage("startManagerIn");
    }
    /// <summary>
    /// Reached by message from the intro animation's end, which has no direct caller here.
    /// </summary>
    void endManagerIn()
    {
        managerScene(GameConst.SCENE_START);
    }

    /**
     *  プレイ開始
     */
    void startManagerStart()
    {
        GetComponent<Animation>().Play(MainDataGame.ANIME_GAME_MANAGER_START);
        gMain.SendMessage("startManagerStart");

        gStart.SetActive(true);
        gStart.SendMessage("startManagerStart");
    }
    void endManagerStart()
    {
        managerScene(GameConst.SCENE_GAME);
        // The start group is hidden only after the state has moved to SCENE_GAME.
        gStart.SetActive(false);
    }

    /**
     *  プレイ中
     */
    void startManagerGame()
    {
        gMain.SendMessage("startManagerGame");
    }

    /**
     *  ゲーム中止
     */
    void startManagerStop()
    {
        // While paused the music drops to VOLUME_BGM_STOP; restart sets it back to VOLUME_BGM.
        GetComponent<AudioSource>().volume = GameConst.VOLUME_BGM_STOP;
        gMain.SendMessage("startManagerStop");

        gStop.SetActive(true);
        gStop.SendMessage("startManagerStopIn");
    }

    /**
     *  プレイ再開
     */
    void startManagerRestart()
    {
        GetComponent<AudioSource>().volume = GameConst.VOLUME_BGM;
        gStop.SetActive(false);
        gMain.SendMessage("startManagerRestart");
    }

    /**
     *  プレイ終了
     */
    void startManagerOver()
    {
        GetComponent<Animation>().Play(MainDataGame.ANIME_GAME_MANAGER_OVER);
        gMain.SendMessage("startManagerOver");

        gEnd.SetActive(true);
        gEnd.SendMessage("startManagerOver");
    }

    /**
     *  終了演出
     */
    void startManagerEnd()
    {
        GetComponent<AudioSource>().Stop();
        GetComponent<Animation>().Play(MainDataGame.ANIME_GAME_MANAGER_END);
        gMain.SendMessage("startManagerEnd");
        // Passes the result so the end group can show the matching ending.
        gEnd.SendMessage("startManagerEnd", data.endresult);
    }
    void endManagerEnd()
    {
        managerScene(GameConst.SCENE_END_AFTER);
    }

    /**
     *  終了演出後
     */
    void startManagerEndAfter()
    {
        gMain.SendMessage("startManagerEndAfter");
    }

    /**
     *  退場演出
     */
    void startManagerOut()
    {
        // Back-to-menu and retry results share the stop-out animation; every other result uses the
        // normal exit animation.
        if (data.endresult == CommonConst.GAMEEND_RETMENU || data.endresult == CommonConst.GAMEEND_RESTART) {
            GetComponent<Animation>().Play(MainDataGame.ANIME_GAME_MANAGER_STOP_OUT);
        } else {
            GetComponent<Animation>().Play(MainDataGame.ANIME_GAME_MANAGER_OUT);
        }
        gBlack.SendMessage ("startManagerOut");
    }
    void endManagerOut()
    {
        managerScene(GameConst.SCENE_SAVE);
    }

    /**
     *  データ保存
     */
    void startManagerSave()
    {
        // Update watches for bMessageOK after this call and then moves to SCENE_CHANGE.
        common.saveGame ();
    }

    /**
     *  画面遷移
     */
    void startManagerChange()
    {

        // A restart result reloads the game scene, which starts the same stage again; every other
        // result returns to the menu with forscreen set to SCENE_GAME.
        if (data.endresult == CommonConst.GAMEEND_RESTART) {
            SceneManager.LoadScene ("game");
        } else {
            common.forscreen = CommonConst.SCENE_GAME;
            SceneManager.LoadScene ("menu");
        }
    }

}
